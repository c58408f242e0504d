/*
 * Pairs a staff name and an option with a count.
 */
namespace WelraRix.App.Data.Operations
{
    public class StaffActivity
    {
        public string StaffName {get;set;}
        public string Option {get;set;}
        public int Count { get; set; }



    }
}
