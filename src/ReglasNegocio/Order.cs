/*
 * Prices and stores orders: the tax reads an existing summary SubTotal, the shipping reads the
 * item quantities, and InsertOrder writes the header first to get the id that its items and
 * summary need.
 */
using System;
using System.Data;
using PryEcommerce.AccesoDatos;
using PryEcommerce.Comun.Data;

namespace PryEcommerce.ReglasNegocio
{
	public class Order
	{
		public decimal CalculateTax( OrderData order )
		{
			// Rounds to cents with midpoints going to even; for example, a subtotal of 34.00 gives
			// 4.08.
			return Math.Round( (decimal)order.Tables["OrderSummary"].Rows[0]["SubTotal"] * 0.12m, 2 );
		}

		public decimal CalculateShipping( OrderData order )
		{
			decimal shipping = 0;
			// For example, quantities 2 and 1 give 4.50.
			foreach( DataRow row in order.Tables["OrderItems"].Rows ) shipping += (int)row["Quantity"] * 1.50m;
			return shipping;
		}

		public void InsertOrder( OrderData order )
		{
			using( DataAccess data = new DataAccess() )
			{
				int orderId = data.Insert( order.Tables["Orders"] );
				foreach( string name in new string[] { "OrderItems", "OrderSummary" } )
				{
					foreach( DataRow row in order.Tables[name].Rows ) row["OrderId"] = orderId;
					data.Insert( order.Tables[name] );
				}
			}
		}
	}
}
