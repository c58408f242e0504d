/*
 * Holds an Item and a RetailItem together as two settable properties; the constructor sets
 * neither.
 */
using static WelraRix.Server.Database.BusinessObjects.PosBO;

namespace WelraRix.App.Data.POS
{
    public class ItemObject
    {
        public Item PosItem { get; set; }
        public RetailItem RetailItem { get; set; }

        public ItemObject()
        {
        }
    }
}
