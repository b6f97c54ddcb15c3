/*
 * Holds one Products table with a decimal Price; SearchTypeEnum names the kinds of search that
 * callers choose from.
 */
namespace PryEcommerce.Comun.Data
{
	public class ProductData : TypedData
	{
		public enum SearchTypeEnum { OriginNumber, IdReference, Subject, SubjectName }

		public ProductData()
		{
			AddTable( "Products", "PKId:Int32 CategoryId:Int32 Name Subject Origin IdReference Price:Decimal Age:Int32" );
		}
	}
}
