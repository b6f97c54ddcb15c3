/*
 * Holds one Groups table keyed by IdGrupo, with a DateTime Fecha.
 */
namespace PryEcommerce.Comun.Data
{
	public class GroupData : TypedData
	{
		public GroupData()
		{
			AddTable( "Groups", "IdGrupo:Int32 PKId1:Int32 PKId2:Int32 Fecha:DateTime Lugar Telefono" );
		}
	}
}
