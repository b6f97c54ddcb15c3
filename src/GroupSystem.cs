/*
 * Business-layer operations for pairing two customers into a group, exposed as a
 * MarshalByRefObject. VerificaCustomersByEmail repeats the two-row check from CustomerSystem, and
 * VerificaGroupbyId returns a group's data only when exactly one row comes back, null otherwise.
 * CreateGroupCustomer builds a one-row Groups table and passes it to a new Group rules object for
 * insertion.
 */
using System;
using System.Data;
using PryEcommerce.AccesoDatos;
using PryEcommerce.Comun.Data;
using PryEcommerce.ReglasNegocio;
using PryEcommerce.SystemFramework;


namespace PryEcommerce.CapaNegocio
{

	public class GroupSystem : MarshalByRefObject 
	{
		public GroupSystem(){}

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

		/// <summary>
		/// No precondition here, so any int, zero or negative included, reaches
		/// Load2CustomerByIdGroup.
		/// </summary>
		public DataSet VerificaGroupbyId(int IdGrupo)
		{

			DataSet dsGroup;
			// Retrieve the data
			using( Customers customer = new Customers() )
			{
				dsGroup = customer.Load2CustomerByIdGroup( IdGrupo);
			}
			
			// Validate the data
			DataRowCollection rows = dsGroup.Tables[0].Rows;

			// No match or more than one match both give null.
			if( rows.Count == 1  ) return dsGroup;
			else return null;

		}

		public bool UpdateGroup( GroupData group )
		{
			ApplicationAssert.CheckCondition( group != null
				, "Customeres are required"
				, ApplicationAssert.LineNumber
				);		

			return new Group().Update(group);		
		}


		/// <summary>
		/// IdGrupo is passed by ref to Group.Insert, so the caller's variable can be overwritten
		/// with a value set during the insert.
		/// </summary>
		public bool CreateGroupCustomer(int PKId1, int PKId2, DateTime Fecha, string Lugar, string Telefono, ref int IdGrupo)
		{
			GroupData custData = new GroupData();
			DataTable Gruposcust = custData.Tables["Groups"];
			DataRow row = Gruposcust.NewRow();
			row["PKId1"] = PKId1;
			row["PKId2"] = PKId2;
			// Fecha is stored as a DateTime.
			row["Fecha"] = Fecha;
			row["Lugar"] = Lugar;
			row["Telefono"] = Telefono;

			Gruposcust.Rows.Add( row );

			return new Group().Insert(custData, ref IdGrupo);
		}
	}

}
