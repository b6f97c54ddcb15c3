/*
 * Holds one Customers table with an integer PKId; every other column is a string.
 */
namespace PryEcommerce.Comun.Data
{
	public class CustomerData : TypedData
	{
		public CustomerData()
		{
			AddTable( "Customers", "PKId:Int32 Email Password Name Address Country PhoneNumber Fax" );
		}
	}
}
