/*
 * Business-layer access to customer contact reminders, exposed as a MarshalByRefObject so remoting
 * clients can call it by reference. The two read methods open a Contacts data-access object in a
 * using block and return the loaded DataSet only when its ContactReminder table has at least one
 * row, and null otherwise. The write methods hand a ContactCustomerData to a new ContactCustomer
 * rules object and return its Update or Insert result unchanged.
 */
using System;
using System.Data;
using PryEcommerce.AccesoDatos;
using PryEcommerce.Comun.Data;
using PryEcommerce.ReglasNegocio;
using PryEcommerce.SystemFramework;


namespace PryEcommerce.CapaNegocio
{

	public class ContactCustomerSystem : MarshalByRefObject 
	{
		public ContactCustomerSystem(){}

		/// <summary>
		/// Only emailAddress is checked; txtsearch and datetoday go to LoadCustomerByEmail exactly
		/// as given.
		/// </summary>
		public DataSet GetContactCustomerByEmail( string emailAddress, string txtsearch, string datetoday)
		{
			 // Precondition(s)
			ApplicationAssert.CheckCondition( emailAddress != string.Empty
				, "Email address is required"
				, ApplicationAssert.LineNumber
				);
			
		

			DataSet dsContactcus;
			// Retrieve the data
			using( Contacts contact = new Contacts() )
			{
				dsContactcus = contact.LoadCustomerByEmail( emailAddress, txtsearch, datetoday );
			}
			
			// Validate the data
			DataRowCollection rows = dsContactcus.Tables["ContactReminder"].Rows;

			// An empty result becomes null, so callers must test for null rather than count rows:
			// 0 rows gives null, 3 rows gives the whole DataSet.
			if( rows.Count >= 1 ) return dsContactcus; else return null;
		}


		/// <summary>
		/// Filtering by TextSearch, TxtDateRemind and ValOpcion is done entirely inside
		/// LoadSearchCustomer; this method only applies the non-empty email check and the same
		/// empty-to-null rule.
		/// </summary>
		public DataSet GetSearchContactCustomer( string emailAddress, string TextSearch, string TxtDateRemind, int ValOpcion )
		{
			 // Precondition(s)
			ApplicationAssert.CheckCondition( emailAddress != string.Empty
				, "Email address is required"
				, ApplicationAssert.LineNumber
				);
			
		

			DataSet dsContactcus;
			// Retrieve the data
			using( Contacts contact = new Contacts() )
			{
				dsContactcus = contact.LoadSearchCustomer( emailAddress, TextSearch, TxtDateRemind, ValOpcion);

			}
			
			// Validate the data
			DataRowCollection rows = dsContactcus.Tables["ContactReminder"].Rows;


			if( rows.Count >= 1 ) return dsContactcus; else return null;

		}
		


		public bool UpdateContactCustomer( ContactCustomerData contactcustomer )
		{
			ApplicationAssert.CheckCondition( contactcustomer != null
				, "contactcustomer is required"
				, ApplicationAssert.LineNumber
				);		

			return new ContactCustomer().Update(contactcustomer);		
		}


		/// <summary>
		/// contactcustData is assigned before Insert runs, so the caller gets the one-row dataset
		/// back even when Insert returns false.
		/// </summary>
		public bool CreateContactCustomer(int VarPkId, string VarNameList, string VarNameContact, string VarFecha, string VarMotivo, string VarDiasantes, out ContactCustomerData contactcustData)
		{
			contactcustData = new ContactCustomerData();
			DataTable reminders = contactcustData.Tables["ContactReminder"];
			// NewRow only creates a detached row with the table's schema; it is not part of the
			// table until it is added below.
			DataRow row = reminders.NewRow();
			row["PKId"] = VarPkId;
			row["ListName"] = VarNameList;
			row["Name"] = VarNameContact;
			row["DateRemind"] = VarFecha;
			row["CauseRemind"] = VarMotivo;
			row["DayToRemind"] = VarDiasantes;

			// Without this Add the table handed to Insert would hold no rows.
			reminders.Rows.Add( row );

			return new ContactCustomer().Insert(contactcustData);
		}

	}

}
