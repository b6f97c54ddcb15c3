/*
 * Writes Groups rows through a Customers connection opened for each call; Insert passes the last
 * inserted IdGrupo out through idGrupo, and Update matches rows on IdGrupo.
 */
using PryEcommerce.AccesoDatos;
using PryEcommerce.Comun.Data;

namespace PryEcommerce.ReglasNegocio
{
	public class Group
	{
		public bool Insert( GroupData group, ref int idGrupo )
		{
			using( Customers data = new Customers() )
			{
				idGrupo = data.Insert( group.Tables["Groups"] );
			}
			return idGrupo > 0;
		}

		public bool Update( GroupData group )
		{
			using( Customers data = new Customers() )
			{
				return data.Update( group.Tables["Groups"], "IdGrupo" ) > 0;
			}
		}
	}
}
