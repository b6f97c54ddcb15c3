/*
 * Inserts or updates Customers rows on a connection opened for each call; each method returns
 * false when the returned id or row count is 0.
 */
using PryEcommerce.AccesoDatos;
using PryEcommerce.Comun.Data;

namespace PryEcommerce.ReglasNegocio
{
	public class Customer
	{
		public bool Insert( CustomerData customer )
		{
			using( Customers data = new Customers() )
			{
				return data.Insert( customer.Tables["Customers"] ) > 0;
			}
		}

		public bool Update( CustomerData customer )
		{
			using( Customers data = new Customers() )
			{
				return data.Update( customer.Tables["Customers"], "PKId" ) > 0;
			}
		}
	}
}
