/*
 * Gives each subclass its own open SQLite connection, which the caller disposes, plus SQL built
 * from the shape of a DataTable. The table name is used as the SQL table, and Insert and Update
 * use only each row's non-null columns, which Valued finds and Command binds.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace PryEcommerce.AccesoDatos
{
	public class DataAccess : IDisposable
	{
		public static string ConnectionString = "Data Source=PryEcommerce.db";

		/// <summary>
		/// Reads the static ConnectionString when the object is constructed, so later changes to
		/// that field do not affect existing objects.
		/// </summary>
		SqliteConnection connection = new SqliteConnection( ConnectionString );

		// commands end with the connection
		public DataAccess()
		{
			connection.Open();
		}

		public void Dispose()
		{
			connection.Dispose();
		}

		// fills the first table; values are @p0, @p1, ...
		protected T Fill<T>( T data, string sql, params object[] values ) where T : DataSet
		{
			SqliteCommand command = new SqliteCommand( sql, connection );
			for( int i = 0; i < values.Length; i++ ) command.Parameters.AddWithValue( "@p" + i, values[i] );
			data.Tables[0].Load( command.ExecuteReader() );
			return data;
		}

		// an empty first column is the key and receives the new id
		public int Insert( DataTable table )
		{
			int id = 0;
			foreach( DataRow row in table.Rows )
			{
				string[] names = Valued( row );
				// For example, an Orders row (null, 2, null) becomes INSERT INTO Orders (
				// CustomerId ) VALUES ( @CustomerId ) RETURNING rowid.
				id = Convert.ToInt32( Command( row, names, string.Format( "INSERT INTO {0} ( {1} ) VALUES ( @{2} ) RETURNING rowid"
					, table.TableName, string.Join( ", ", names ), string.Join( ", @", names ) ) ).ExecuteScalar() );
				if( row.IsNull( 0 ) ) row[0] = id;
			}
			// Returns the last row's id, or 0 for an empty table.
			return id;
		}

		public int Update( DataTable table, params string[] keys )
		{
			int count = 0;
			foreach( DataRow row in table.Rows )
			{
				string[] names = Valued( row );
				// Key columns also appear in SET, and a null value leaves its column unchanged;
				// the count sums the affected rows over all rows.
				count += Command( row, names, string.Format( "UPDATE {0} SET {1} WHERE {2}", table.TableName
					, string.Join( ", ", names.Select( name => name + " = @" + name ) )
					, string.Join( " AND ", keys.Select( name => name + " = @" + name ) ) ) ).ExecuteNonQuery();
			}
			return count;
		}

		static string[] Valued( DataRow row )
		{
			return row.Table.Columns.Cast<DataColumn>().Where( column => !row.IsNull( column ) ).Select( column => column.ColumnName ).ToArray();
		}

		SqliteCommand Command( DataRow row, string[] names, string sql )
		{
			SqliteCommand command = new SqliteCommand( sql, connection );
			foreach( string name in names ) command.Parameters.AddWithValue( "@" + name, row[name] );
			return command;
		}
	}
}
