/*
 * Holds one ContactReminder table; PKId carries the customer id and DayToRemind is an integer.
 */
namespace PryEcommerce.Comun.Data
{
	public class ContactCustomerData : TypedData
	{
		public ContactCustomerData()
		{
			AddTable( "ContactReminder", "PKId:Int32 ListName Name DateRemind CauseRemind DayToRemind:Int32" );
		}
	}
}
