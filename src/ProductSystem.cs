/*
 * Read-only access to the product catalog, exposed as a MarshalByRefObject. Each method checks its
 * argument, opens a Categories or Products data-access object in a using block and returns what
 * that object yields, so the object is disposed once the result is obtained. Free-text searches
 * have every double quote doubled before reaching the data layer; GetSearchItems then picks a
 * lookup method by search type.
 */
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

		/// <summary>
		/// A categoryId of 0 passes this check.
		/// </summary>
		public CategoryData GetCategories( int categoryId )
		{
			// Precondition(s)
			ApplicationAssert.CheckCondition( categoryId >= 0
				, "Invalid Category Id"
				, ApplicationAssert.LineNumber
				);
			
			using( Categories categories = new Categories() )
			{
				return categories.GetCategories(categoryId);
			}
		}
		/// <summary>
		/// Uses the same data call as GetDailyPickItems; the only difference is that this method
		/// accepts 0, which GetDailyPickItems rejects.
		/// </summary>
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

		/// <summary>
		/// An itemId of 0 passes the check.
		/// </summary>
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
			
			// For example ab"c becomes ab""c.
			searchText = new StringBuilder(searchText).Replace( "\"", "\"\"" ).ToString();

			using( Products products = new Products() )
			{
				// If the default branch is reached and execution continues past the check, items
				// stays null and null is returned.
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


		/// <summary>
		/// Unlike GetSearchItems there is no precondition here, so an empty searchText reaches
		/// GetProductsByAsistent, with the numeric ranges passed on as given.
		/// </summary>
		public ProductData GetSearchItemsAsistent( string searchText, int categoryId, int priceFrom, int priceTo, int ageFrom, int ageTo)
		{
			searchText = new StringBuilder(searchText).Replace( "\"", "\"\"" ).ToString();
			ProductData items=null;

			using( Products products = new Products() )
			{
			
				items= products.GetProductsByAsistent( searchText, categoryId, priceFrom, priceTo, ageFrom, ageTo);
				 
			}
			// items is returned after the using block has disposed the Products object.
			return items;
		}

	
	}



}
