using System;
using PryEcommerce.AccesoDatos;
using PryEcommerce.Comun.Data;
using PryEcommerce.SystemFramework;
using System.Text;



namespace PryEcommerce.CapaNegocio
{
	public class ProductSystem : MarshalByRefObject 
	{
		public ProductSystem(){}

		public CategoryData GetCategories( int categoryId )
		{
			// Precondition(s)
			ApplicationAssert.CheckCondition( categoryId >= 0
				, "Invalid Category Id"
				, ApplicationAssert.LineNumber
				);
			
			using( Categories products = new Categories() )
			{
				return products.GetCategories(categoryId);
			}
		}
		public ProductData GetCategoryItems( int categoryId )
		{
			// Precondition(s)
			ApplicationAssert.CheckCondition( categoryId >= 0
				, "Invalid Category Id"
				, ApplicationAssert.LineNumber
				);
			
			using( Products products = new Products() )
			{
				return products.GetDailyPickProductosByCategoryId(categoryId);
			}
		}


		public ProductData GetDailyPickItems( int categoryId )
		{			
			// Precondition(s)
			ApplicationAssert.CheckCondition( categoryId > 0
				, "Invalid Category Id"
				, ApplicationAssert.LineNumber
				);
			
			using( Products products = new Products() )
			{
				return products.GetDailyPickProductosByCategoryId(categoryId);
			}
		}

		public ProductData GetItemById( int itemId )
		{
			// Precondition(s)
			ApplicationAssert.CheckCondition( itemId >= 0
				, "Invalid Item Id"
				, ApplicationAssert.LineNumber
				);
			
			using( Products products = new Products() )
			{
				return products.GetProductoById(itemId);
			}
		}

		
		public ProductData GetSearchItems( ProductData.SearchTypeEnum searchType, string searchText )
		{
			// Precondition(s)
			ApplicationAssert.CheckCondition( searchText != string.Empty
				, "searchText is required"
				, ApplicationAssert.LineNumber
				);
			
			searchText = new StringBuilder(searchText).Replace( "\"", "\"\"" ).ToString();

			using( Products products = new Products() )
			{
				ProductData items = null;
				switch( searchType )
				{
					case ProductData.SearchTypeEnum.OriginNumber:
						
						items= products.GetProductsByOrigin( searchText );
						break;

					case ProductData.SearchTypeEnum.IdReference:
						items = products.GetProductsByIdRef( searchText );
						break;
					
					case ProductData.SearchTypeEnum.Subject:
						items = products.GetProductosBySubject( searchText );
						break;

					case ProductData.SearchTypeEnum.SubjectName:
						
						items = products.GetProductsByName(searchText);
						break;
					
					default:
						ApplicationAssert.Check( false, string.Format("searchType {0} is not valid", searchType.ToString()), ApplicationAssert.LineNumber );
						break;
				}
				return items;
			}
		}


		public ProductData GetSearchItemsAsistent( string searchText1, int searchText2, int searchText3, int searchText4, int searchText5, int searchText6)
		{
			searchText1 = new StringBuilder(searchText1).Replace( "\"", "\"\"" ).ToString();
			ProductData items=null;

			using( Products products = new Products() )
			{
			
				items= products.GetProductsByAsistent( searchText1, searchText2, searchText3, searchText4, searchText5, searchText6);
				 
			}
			return items;
		}

	
	}



}
