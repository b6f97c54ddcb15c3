/*
 * Fills a fresh typed set by one email, by a pair of emails, or by IdGrupo from Groups; the pair
 * query returns one row per existing email.
 */
using PryEcommerce.Comun.Data;

namespace PryEcommerce.AccesoDatos
{
	public class Customers : DataAccess
	{
		public CustomerData LoadCustomerByEmail( string email )
		{
			return Fill( new CustomerData(), "SELECT * FROM Customers WHERE Email = @p0", email );
		}

		public CustomerData Load2CustomerByEmail( string email1, string email2 )
		{
			return Fill( new CustomerData(), "SELECT * FROM Customers WHERE Email IN ( @p0, @p1 )", email1, email2 );
		}

		public GroupData Load2CustomerByIdGroup( int idGrupo )
		{
			return Fill( new GroupData(), "SELECT * FROM Groups WHERE IdGrupo = @p0", idGrupo );
		}
	}
}
