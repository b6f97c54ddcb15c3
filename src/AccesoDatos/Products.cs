/*
 * Searches Products through one Select that appends the WHERE clause and turns doubled double
 * quotes in string values back into single ones.
 */
using PryEcommerce.Comun.Data;

namespace PryEcommerce.AccesoDatos
{
	public class Products : DataAccess
	{
		// the facade doubles quotes for SQL text; parameters take them single
		ProductData Select( string where, params object[] values )
		{
			// For example, two double quotes followed by w become one double quote followed by w;
			// non-string values pass through unchanged.
			return Fill( new ProductData(), "SELECT * FROM Products WHERE " + where, System.Array.ConvertAll( values, v => v is string s ? s.Replace( "\"\"", "\"" ) : v ) );
		}

		public ProductData GetDailyPickProductosByCategoryId( int categoryId )
		{
			return Select( "CategoryId = @p0", categoryId );
		}

		public ProductData GetProductoById( int id )
		{
			return Select( "PKId = @p0", id );
		}

		public ProductData GetProductsByOrigin( string text )
		{
			return Select( "Origin = @p0", text );
		}

		public ProductData GetProductsByIdRef( string text )
		{
			return Select( "IdReference = @p0", text );
		}

		public ProductData GetProductosBySubject( string text )
		{
			// Subject and name searches match substrings, while origin and reference must match
			// whole.
			return Select( "Subject LIKE @p0", "%" + text + "%" );
		}

		public ProductData GetProductsByName( string text )
		{
			return Select( "Name LIKE @p0", "%" + text + "%" );
		}

		public ProductData GetProductsByAsistent( string text, int categoryId, int priceFrom, int priceTo, int ageFrom, int ageTo )
		{
			// A zero turns its filter off, and @p0 serves both LIKE tests. For example, ("", 2, 0,
			// 20, 0, 0) keeps products in category 2 priced at most 20 whose Name or Subject is
			// not null.
			return Select( "( Name LIKE @p0 OR Subject LIKE @p0 ) AND ( @p1 = 0 OR CategoryId = @p1 ) AND ( @p2 = 0 OR Price >= @p2 )"
				+ " AND ( @p3 = 0 OR Price <= @p3 ) AND ( @p4 = 0 OR Age >= @p4 ) AND ( @p5 = 0 OR Age <= @p5 )"
				, "%" + text + "%", categoryId, priceFrom, priceTo, ageFrom, ageTo );
		}
	}
}
