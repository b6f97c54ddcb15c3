using System;
using System.Data;

namespace PryEcommerce.Comun.Data
{
	public class TypedData : DataSet
	{
		// columns as "Name Name:Type ...", a System type, strings where untyped
		protected void AddTable( string name, string columns )
		{
			DataTable table = Tables.Add( name );
			foreach( string column in columns.Split( ' ' ) )
			{
				string[] parts = ( column + ":String" ).Split( ':' );
				table.Columns.Add( parts[0], Type.GetType( "System." + parts[1] ) );
			}
		}
	}
}
