/*
 * Customer login, pair checks, updates and sign-up, exposed as a MarshalByRefObject for remoting.
 * Reads open a Customers data-access object in a using block and keep the result only when the row
 * count matches what is expected, otherwise returning null. Passwords are never compared as
 * stored: login decodes the stored value with MetsCrypDecryp and CreateCustomer encodes with it,
 * and both calls receive the customer's email as their first argument. Updates and inserts go
 * through a new Customer rules object.
 */
using System;
using System.Data;
using PryEcommerce.AccesoDatos;
using PryEcommerce.Comun.Data;
using PryEcommerce.ReglasNegocio;
using PryEcommerce.SystemFramework;


namespace PryEcommerce.CapaNegocio
{

	public class CustomerSystem : MarshalByRefObject 
	{
		public CustomerSystem(){}

		public CustomerData GetCustomerByEmail(string emailAddress, string password)
		{
			 // Precondition(s)
			ApplicationAssert.CheckCondition( emailAddress != string.Empty
				, "Email address is required"
				, ApplicationAssert.LineNumber
				);
			
			 // Precondition(s)
			ApplicationAssert.CheckCondition( password != string.Empty
				, "Password is required"
				, ApplicationAssert.LineNumber
				);  

			CustomerData dsCustomer;
			// Retrieve the data
			using( Customers customer = new Customers() )
			{
				dsCustomer = customer.LoadCustomerByEmail( emailAddress );
			}
			
			// Validate the data
			DataRowCollection rows = dsCustomer.Tables["Customers"].Rows;
			// Zero rows (unknown email) or duplicate rows both fail the login, and this guard also
			// keeps rows[0] below from being read on an empty table.
			if( rows.Count != 1 ) return null;

			// The stored Password column is decoded using the same email that was passed at
			// sign-up.
			string pwdRpt = MetsCrypDecryp.DeEncryptarValorPassword(emailAddress,rows[0]["Password"].ToString());

			// rows.Count is already known to be 1 here; string.Equals is ordinal, so the password
			// match is case-sensitive.
			if( rows.Count == 1	&& pwdRpt.Equals(password) ) return dsCustomer;
			else return null;

		}


		/// <summary>
		/// Succeeds only when the lookup returns exactly two rows, for example when both addresses
		/// belong to existing customers; any other count gives null.
		/// </summary>
		public CustomerData VerificaCustomersByEmail(string emailAddress1, string emailAddress2)
		{
			 // Precondition(s)
			ApplicationAssert.CheckCondition( emailAddress1 != string.Empty
				, "Email address is required"
				, ApplicationAssert.LineNumber
				);
			
			 // Precondition(s)
			ApplicationAssert.CheckCondition( emailAddress2 != string.Empty
				, "Email address is required"
				, ApplicationAssert.LineNumber
				); 

			CustomerData dsCustomer;
			// Retrieve the data
			using( Customers customer = new Customers() )
			{
				dsCustomer = customer.Load2CustomerByEmail( emailAddress1, emailAddress2 );
			}
			
			// Validate the data
			DataRowCollection rows = dsCustomer.Tables[0].Rows;

			if( rows.Count == 2  ) return dsCustomer;
			else return null;

		}
		


		public bool UpdateCustomer( CustomerData customer )
		{
			ApplicationAssert.CheckCondition( customer != null
				, "Customer is required"
				, ApplicationAssert.LineNumber
				);		

			return new Customer().Update(customer);		
		}


		/// <summary>
		/// custData is assigned before Insert, so the caller receives the filled dataset whatever
		/// Insert returns.
		/// </summary>
		public bool CreateCustomer(string emailAddress, string password, string name, string address, string country, string phoneNumber, string fax, out CustomerData custData)
		{
			custData = new CustomerData();


			DataTable customers = custData.Tables["Customers"];
			DataRow row = customers.NewRow();
			row["Email"] = emailAddress;
			// Only the encoded value is written to the row; the plain password never reaches the
			// dataset.
			string pwdEncr = MetsCrypDecryp.EncryptarValorPassword(emailAddress,password);
			row["Password"] = pwdEncr;
			row["Name"] = name;
			row["Address"] = address;
			row["Country"] = country;
			row["PhoneNumber"] = phoneNumber;
			row["Fax"] = fax;

			customers.Rows.Add( row );

			return new Customer().Insert(custData);
		}


	}

}
