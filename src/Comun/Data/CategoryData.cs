/*
 * Holds one Categories table with integer CategoryId and ParentCategoryId and a string Name.
 */
namespace PryEcommerce.Comun.Data
{
	public class CategoryData : TypedData
	{
		public CategoryData()
		{
			AddTable( "Categories", "CategoryId:Int32 ParentCategoryId:Int32 Name" );
		}
	}
}
