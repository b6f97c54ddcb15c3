/*
 * Computes an order's summary figures and stores orders, exposed as a MarshalByRefObject.
 * GetOrderSummary writes its results into the OrderData it receives and returns that same
 * instance, as does AddOrder after insertion.
 */
using System;
using PryEcommerce.AccesoDatos;
using PryEcommerce.ReglasNegocio;
using PryEcommerce.Comun.Data;
using PryEcommerce.SystemFramework;
using System.Data;
namespace PryEcommerce.CapaNegocio
{

	public class OrderSystem : MarshalByRefObject 
	{
		public OrderSystem(){}

		public OrderData GetOrderSummary( OrderData order )
		{
			// Precondition(s)
			ApplicationAssert.CheckCondition( order != null
				, "Order is required"
				, ApplicationAssert.LineNumber
				);
			
			decimal orderSubTotal = 0;
			// Each Extended value must be a boxed decimal; a DBNull or other type makes the cast
			// throw. Items of 10.00 and 5.50 give a subtotal of 15.50.
			foreach( DataRow row in order.Tables["OrderItems"].Rows ) orderSubTotal += (decimal)row["Extended"];

			DataTable orderSummary = order.Tables["OrderSummary"];
			DataRowCollection orderSummaryRows = orderSummary.Rows;
			// Clearing first keeps a single summary row even when the summary is recalculated on
			// the same order.
			orderSummaryRows.Clear();
			DataRow orderSummaryRow = orderSummary.NewRow();
			orderSummaryRow["SubTotal"] = orderSubTotal;
			// The row is added before tax and shipping are calculated, so the order passed to
			// those calls already holds its SubTotal.
			orderSummaryRows.Add( orderSummaryRow );

			// retrieve tax, shipping, total
			Order orderReglas = new Order();
			orderSummaryRow["Tax"] = orderReglas.CalculateTax( order );
			orderSummaryRow["ShippingHandling"] = orderReglas.CalculateShipping( order );
			// With subtotal 15.50, shipping 4.00 and tax 1.24 the total is 20.74.
			orderSummaryRow["Total"] = orderSubTotal + (decimal)orderSummaryRow["ShippingHandling"] + (decimal)orderSummaryRow["Tax"];
			return order;
		}

		public OrderData AddOrder( OrderData order )
		{
			// Precondition(s)
			ApplicationAssert.CheckCondition( order != null
				, "Order is required"
				, ApplicationAssert.LineNumber
				);
			
			// The result of InsertOrder is not used; the caller gets the same order object back.
			new Order().InsertOrder(order);

			return order;
		}
	}
}
