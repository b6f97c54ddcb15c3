/*
 * Tests the CapaNegocio facades end to end on SQLite. Each test builds a fresh database from
 * PryEcommerce.sql, registers two customers, calls the facades and checks the results through
 * later facade calls or through raw SQL via Scalar. The checks fix the contracts that callers rely
 * on: several lookups return null when nothing matches, several invalid inputs throw
 * ApplicationException, and writes report success as a bool.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using PryEcommerce.AccesoDatos;
using PryEcommerce.CapaNegocio;
using PryEcommerce.Comun.Data;
using Xunit;
using static PryEcommerce.Comun.Data.ProductData;

// DataAccess.ConnectionString is static
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace PryEcommerce.Tests
{
	// each test on a new database from the script, with the customers a@x (1) and b@x (2)
	public class FacadeTests
	{
		CustomerSystem customers = new CustomerSystem();
		GroupSystem groups = new GroupSystem();
		ContactCustomerSystem contacts = new ContactCustomerSystem();
		ProductSystem catalog = new ProductSystem();
		OrderSystem orders = new OrderSystem();
		/// <summary>
		/// Holds the second registration, b@x, once the constructor ends.
		/// </summary>
		CustomerData registered;

		public FacadeTests()
		{
			// xUnit builds a new instance for each test, so each test gets its own empty temp
			// file, which SQLite opens as a new database.
			DataAccess.ConnectionString = "Data Source=" + Path.GetTempFileName();
			Scalar( File.ReadAllText( "PryEcommerce.sql" ) );
			customers.CreateCustomer( "a@x", "pw", "Ana", "Main St", "ES", "555", "", out registered );
			customers.CreateCustomer( "b@x", "pw", "", "", "", "", "", out registered );
		}

		object Scalar( string sql )
		{
			using( SqliteConnection connection = new SqliteConnection( DataAccess.ConnectionString ) )
			{
				connection.Open();
				// ExecuteScalar runs every statement and returns the first value; integers come
				// back as Int64 and reals as double, which is why later checks compare with 2L and
				// 42.58.
				return new SqliteCommand( sql, connection ).ExecuteScalar();
			}
		}

		static object First( DataSet data, string column )
		{
			return data.Tables[0].Rows[0][column];
		}

		[Fact]
		public void RegisterCustomer()
		{
			// The stored password differs from the plain one, and the database rejects a repeated
			// email.
			Assert.Equal( 2, First( registered, "PKId" ) );
			Assert.NotEqual( "pw", Scalar( "SELECT Password FROM Customers" ) );
			Assert.Throws<SqliteException>( () => customers.CreateCustomer( "a@x", "pw", "", "", "", "", "", out registered ) );
		}

		[Fact]
		public void LogIn()
		{
			Assert.Equal( "Ana", First( customers.GetCustomerByEmail( "a@x", "pw" ), "Name" ) );
			// A wrong password and an unknown email both give null, while an empty email throws.
			Assert.Null( customers.GetCustomerByEmail( "a@x", "bad" ) );
			Assert.Null( customers.GetCustomerByEmail( "c@x", "pw" ) );
			Assert.Throws<ApplicationException>( () => customers.GetCustomerByEmail( "", "pw" ) );
		}

		[Fact]
		public void UpdateCustomer()
		{
			CustomerData data = customers.GetCustomerByEmail( "a@x", "pw" );
			data.Tables[0].Rows[0]["Address"] = "New St";
			Assert.True( customers.UpdateCustomer( data ) );
			Assert.Equal( "New St", First( customers.GetCustomerByEmail( "a@x", "pw" ), "Address" ) );
		}

		[Fact]
		public void VerifyTwoCustomers()
		{
			// Either argument order and either facade works, but one unknown email gives null.
			Assert.NotNull( customers.VerificaCustomersByEmail( "a@x", "b@x" ) );
			Assert.NotNull( groups.VerificaCustomersByEmail( "b@x", "a@x" ) );
			Assert.Null( customers.VerificaCustomersByEmail( "a@x", "c@x" ) );
		}

		[Fact]
		public void CreateAndLookUpGroup()
		{
			int id = 0;
			// The new IdGrupo comes back through ref id, and the next id has no group.
			Assert.True( groups.CreateGroupCustomer( 1, 2, new DateTime( 2026, 5, 1 ), "Lima", "555", ref id ) );
			Assert.Equal( new DateTime( 2026, 5, 1 ), First( groups.VerificaGroupbyId( id ), "Fecha" ) );
			Assert.Null( groups.VerificaGroupbyId( id + 1 ) );
		}

		[Fact]
		public void UpdateGroup()
		{
			int id = 0;
			groups.CreateGroupCustomer( 1, 2, DateTime.Today, "Lima", "555", ref id );
			DataSet data = groups.VerificaGroupbyId( id );
			data.Tables[0].Rows[0]["Lugar"] = "Cusco";
			Assert.True( groups.UpdateGroup( (GroupData)data ) );
			Assert.Equal( "Cusco", First( groups.VerificaGroupbyId( id ), "Lugar" ) );
		}

		bool Remind( int id, string list, string name, string date, string days )
		{
			return contacts.CreateContactCustomer( id, list, name, date, "Call", days, out ContactCustomerData data );
		}

		[Fact]
		public void AddReminder()
		{
			Assert.True( Remind( 1, "Family", "Eva", "2026-05-10", "3" ) );
			Assert.Equal( 3, First( contacts.GetSearchContactCustomer( "a@x", "Eva", "", 1 ), "DayToRemind" ) );
			// A non-numeric day count throws ArgumentException or a type derived from it.
			Assert.ThrowsAny<ArgumentException>( () => Remind( 1, "Family", "Leo", "2026-05-10", "three" ) );
		}

		[Fact]
		public void RemindersDue()
		{
			Remind( 1, "Family", "Eva", "2026-05-10", "3" );
			Remind( 1, "Work", "Tom", "2026-05-08", "0" );
			// Eva is due from 2026-05-07 to 2026-05-10 and Tom only on 2026-05-08, so both match
			// on that day and only Work contains Wor. Neither matches on 2026-05-06 or 2026-05-11.
			Assert.Equal( 2, contacts.GetContactCustomerByEmail( "a@x", "", "2026-05-08" ).Tables[0].Rows.Count );
			Assert.Equal( "Tom", First( contacts.GetContactCustomerByEmail( "a@x", "Wor", "2026-05-08" ), "Name" ) );
			Assert.Null( contacts.GetContactCustomerByEmail( "a@x", "", "2026-05-06" ) );
			Assert.Null( contacts.GetContactCustomerByEmail( "a@x", "", "2026-05-11" ) );
			Assert.Throws<ApplicationException>( () => contacts.GetContactCustomerByEmail( "", "", "2026-05-08" ) );
		}

		[Fact]
		public void SearchReminders()
		{
			Remind( 1, "Family", "Eva", "2026-05-10", "3" );
			Remind( 2, "Family", "Eva", "2026-05-10", "3" );
			// Both customers have an Eva reminder, so the email decides which PKId comes back;
			// option 2 searches by exact date and ignores the text.
			Assert.Equal( 1, First( contacts.GetSearchContactCustomer( "a@x", "Ev", "", 1 ), "PKId" ) );
			Assert.Equal( 2, First( contacts.GetSearchContactCustomer( "b@x", "", "2026-05-10", 2 ), "PKId" ) );
			Assert.Null( contacts.GetSearchContactCustomer( "a@x", "Zoe", "", 1 ) );
		}

		[Fact]
		public void UpdateReminder()
		{
			Remind( 1, "Family", "Eva", "2026-05-10", "3" );
			DataSet found = contacts.GetSearchContactCustomer( "a@x", "Eva", "", 1 );
			found.Tables[0].Rows[0]["CauseRemind"] = "Party";
			// Update finds the row by PKId, ListName and Name, so only CauseRemind changes.
			Assert.True( contacts.UpdateContactCustomer( (ContactCustomerData)found ) );
			Assert.Equal( "Party", First( contacts.GetSearchContactCustomer( "a@x", "Eva", "", 1 ), "CauseRemind" ) );
		}

		static int[] Ids( DataSet data )
		{
			return data.Tables[0].Rows.Cast<DataRow>().Select( row => (int)row[0] ).ToArray();
		}

		[Fact]
		public void BrowseCategories()
		{
			// Parent 0 lists categories 1 and 2 from the script, and a negative id throws.
			Assert.Equal( new[] { 1, 2 }, Ids( catalog.GetCategories( 0 ) ) );
			Assert.Throws<ApplicationException>( () => catalog.GetCategories( -1 ) );
		}

		[Fact]
		public void CategoryItems()
		{
			Assert.Equal( new[] { 3, 4 }, Ids( catalog.GetCategoryItems( 2 ) ) );
			Assert.Equal( new[] { 2 }, Ids( catalog.GetDailyPickItems( 3 ) ) );
			Assert.Throws<ApplicationException>( () => catalog.GetDailyPickItems( 0 ) );
		}

		[Fact]
		public void ItemById()
		{
			Assert.Equal( 9.50m, First( catalog.GetItemById( 2 ), "Price" ) );
		}

		[Fact]
		public void Search()
		{
			// Origin must match whole, so E finds nothing.
			Assert.Equal( new[] { 2, 3 }, Ids( catalog.GetSearchItems( SearchTypeEnum.OriginNumber, "ES" ) ) );
			Assert.Empty( Ids( catalog.GetSearchItems( SearchTypeEnum.OriginNumber, "E" ) ) );
			Assert.Equal( new[] { 4 }, Ids( catalog.GetSearchItems( SearchTypeEnum.IdReference, "TY-4" ) ) );
			Assert.Equal( new[] { 1, 4 }, Ids( catalog.GetSearchItems( SearchTypeEnum.Subject, "world" ) ) );
			// A double quote survives both the facade's doubling and the undoing in Products.
			Assert.Single( Ids( catalog.GetSearchItems( SearchTypeEnum.Subject, "\"w" ) ) );
			Assert.Equal( new[] { 2, 3 }, Ids( catalog.GetSearchItems( SearchTypeEnum.SubjectName, "Owl" ) ) );
			Assert.Throws<ApplicationException>( () => catalog.GetSearchItems( SearchTypeEnum.Subject, "" ) );
		}

		[Fact]
		public void Assistant()
		{
			// owl finds Owl because SQLite LIKE ignores ASCII case. Zeros leave filters off, so a
			// price from 10 with an age from 4 to 10 leaves only product 4.
			Assert.Equal( new[] { 2, 3 }, Ids( catalog.GetSearchItemsAsistent( "owl", 0, 0, 0, 0, 0 ) ) );
			Assert.Equal( new[] { 3 }, Ids( catalog.GetSearchItemsAsistent( "", 2, 0, 20, 0, 0 ) ) );
			Assert.Equal( new[] { 4 }, Ids( catalog.GetSearchItemsAsistent( "", 0, 10, 0, 4, 10 ) ) );
		}

		// customer 2: 2 x 9.50 and 1 x 15.00
		OrderData Order()
		{
			OrderData order = new OrderData();
			order.Tables["Orders"].Rows.Add( null, 2 );
			order.Tables["OrderItems"].Rows.Add( null, 2, 2, 9.50m, 19.00m );
			order.Tables["OrderItems"].Rows.Add( null, 3, 1, 15.00m, 15.00m );
			// Returns the order with its summary row filled in.
			return orders.GetOrderSummary( order );
		}

		[Fact]
		public void OrderSummary()
		{
			// Skip(1) drops OrderId: the subtotal is 34.00, tax is 34.00 x 0.12 = 4.08, shipping
			// is 3 units x 1.50 = 4.50, and the total is 42.58.
			Assert.Equal( new object[] { 34.00m, 4.08m, 4.50m, 42.58m }, Order().Tables["OrderSummary"].Rows[0].ItemArray.Skip( 1 ) );
			Assert.Throws<ApplicationException>( () => orders.GetOrderSummary( null ) );
		}

		[Fact]
		public void AddOrder()
		{
			// On a fresh database the order gets id 1, and both item rows are stamped with it.
			Assert.Equal( 1, orders.AddOrder( Order() ).Tables["OrderItems"].Rows[1]["OrderId"] );
			Assert.Equal( 2L, Scalar( "SELECT CustomerId FROM Orders WHERE OrderId = 1" ) );
			Assert.Equal( 2L, Scalar( "SELECT COUNT(*) FROM OrderItems WHERE OrderId = 1" ) );
			Assert.Equal( 42.58, Scalar( "SELECT Total FROM OrderSummary WHERE OrderId = 1" ) );
		}
	}
}
