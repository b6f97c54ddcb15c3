/*
 * Writes reminder rows through a Contacts connection opened for each call. Update matches rows on
 * PKId, ListName and Name together, so those three columns identify a reminder and are not changed
 * by it.
 */
using PryEcommerce.AccesoDatos;
using PryEcommerce.Comun.Data;

namespace PryEcommerce.ReglasNegocio
{
	public class ContactCustomer
	{
		public bool Insert( ContactCustomerData contact )
		{
			using( Contacts data = new Contacts() )
			{
				return data.Insert( contact.Tables["ContactReminder"] ) > 0;
			}
		}

		public bool Update( ContactCustomerData contact )
		{
			using( Contacts data = new Contacts() )
			{
				return data.Update( contact.Tables["ContactReminder"], "PKId", "ListName", "Name" ) > 0;
			}
		}
	}
}
