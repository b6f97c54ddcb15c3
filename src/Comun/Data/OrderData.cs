/*
 * Holds header, item and summary tables linked by OrderId, which InsertOrder copies from the
 * inserted header to the other two.
 */
namespace PryEcommerce.Comun.Data
{
	public class OrderData : TypedData
	{
		public OrderData()
		{
			AddTable( "Orders", "OrderId:Int32 CustomerId:Int32 OrderDate" );
			AddTable( "OrderItems", "OrderId:Int32 PKId:Int32 Quantity:Int32 Price:Decimal Extended:Decimal" );
			AddTable( "OrderSummary", "OrderId:Int32 SubTotal:Decimal Tax:Decimal ShippingHandling:Decimal Total:Decimal" );
		}
	}
}
