/*
 * Reads one customer's reminders, joining reminder PKId to customer PKId and filtering on the
 * customer's email.
 */
using PryEcommerce.Comun.Data;

namespace PryEcommerce.AccesoDatos
{
	public class Contacts : DataAccess
	{
		const string ByEmail = "SELECT r.* FROM ContactReminder r JOIN Customers c ON c.PKId = r.PKId WHERE c.Email = @p0 AND ";

		// the reminders due on dateToday, in the lists whose name contains listName
		public ContactCustomerData LoadCustomerByEmail( string email, string listName, string dateToday )
		{
			// A reminder is due from DayToRemind days before DateRemind through DateRemind itself;
			// for example, 2026-05-10 with 3 days spans 2026-05-07 to 2026-05-10. Dates compare as
			// text.
			return Fill( new ContactCustomerData(), ByEmail + "r.ListName LIKE @p1 AND date( r.DateRemind, -r.DayToRemind || ' days' ) <= @p2 AND @p2 <= r.DateRemind"
				, email, "%" + listName + "%", dateToday );
		}

		public ContactCustomerData LoadSearchCustomer( string email, string text, string dateRemind, int option )
		{
			// Option 1 matches Name; any other value matches DateRemind exactly.
			return Fill( new ContactCustomerData(), ByEmail + ( option == 1 ? "r.Name LIKE @p1" : "r.DateRemind = @p2" ), email, "%" + text + "%", dateRemind );
		}
	}
}
