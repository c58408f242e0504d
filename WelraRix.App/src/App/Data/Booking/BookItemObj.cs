/*
 * Holds one booked item's key, name, description, code and unit count as plain settable
 * properties.
 */
namespace WelraRix.App.Data.Booking
{
    public class BookItemObj
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        public int Units { get; set; }
    }
}
