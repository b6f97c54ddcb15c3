/*
 * Loads the categories whose ParentCategoryId equals the given id into a new CategoryData.
 */
using PryEcommerce.Comun.Data;

namespace PryEcommerce.AccesoDatos
{
	public class Categories : DataAccess
	{
		public CategoryData GetCategories( int categoryId )
		{
			return Fill( new CategoryData(), "SELECT * FROM Categories WHERE ParentCategoryId = @p0", categoryId );
		}
	}
}
