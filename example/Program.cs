/*
 * Rebuilds PryEcommerce.db from the PryEcommerce.sql script beside the executable, then drives the
 * facades as a shop front end would: it registers and logs in a customer, lists the top-level
 * categories, finds a product, prices an order and places it.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;
using PryEcommerce.AccesoDatos;
using PryEcommerce.CapaNegocio;
using PryEcommerce.Comun.Data;

// plays the front end on a fresh PryEcommerce.db made from the script
File.Delete( "PryEcommerce.db" );
// This must be set before any DataAccess object exists, because each one opens its connection from
// this static field when it is constructed.
DataAccess.ConnectionString = "Data Source=PryEcommerce.db";
SqliteConnection connection = new SqliteConnection( DataAccess.ConnectionString );
connection.Open();
new SqliteCommand( File.ReadAllText( Path.Combine( AppContext.BaseDirectory, "PryEcommerce.sql" ) ), connection ).ExecuteNonQuery();
connection.Close();

CustomerSystem customers = new CustomerSystem();
Console.WriteLine( "Registered: " + customers.CreateCustomer( "ana@mail.test", "secret", "Ana", "Main St 1", "ES", "555", "", out CustomerData registered ) );
DataRow customer = customers.GetCustomerByEmail( "ana@mail.test", "secret" ).Tables[0].Rows[0];
Console.WriteLine( "Logged in: " + customer["Name"] );

ProductSystem catalog = new ProductSystem();
foreach( DataRow row in catalog.GetCategories( 0 ).Tables[0].Rows ) Console.WriteLine( "Category: " + row["Name"] );
DataRow product = catalog.GetSearchItems( ProductData.SearchTypeEnum.SubjectName, "Owl" ).Tables[0].Rows[0];
Console.WriteLine( "Found: {0} at {1}", product["Name"], product["Price"] );

OrderData order = new OrderData();
// OrderId stays null so that Insert leaves it out of the SQL and writes the generated id back into
// the row.
order.Tables["Orders"].Rows.Add( null, customer["PKId"] );
order.Tables["OrderItems"].Rows.Add( null, product["PKId"], 2, product["Price"], 2 * (decimal)product["Price"] );
OrderSystem orders = new OrderSystem();
// ItemArray[1..] skips OrderId.
Console.WriteLine( "Summary (subtotal, tax, shipping, total): " + string.Join( ", ", orders.GetOrderSummary( order ).Tables["OrderSummary"].Rows[0].ItemArray[1..] ) );
Console.WriteLine( "Placed: order " + orders.AddOrder( order ).Tables["Orders"].Rows[0]["OrderId"] );
