/*
 * Represents one row of a package selection tree, holding a component and, on item rows, one of
 * its items. Selected reads and changes which item that component has chosen.
 */
using static WelraRix.Server.Database.BusinessObjects.BookingBO;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Forms.Itinerary
{
    public class PackageTreeNode
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string Caption { get; set; }
        public PackageComp PackageComp { get; set; }
        public PackageItem PackageItem { get; set; }

        /// <summary>
        /// Returns null on rows without a PackageItem; otherwise it compares the component's
        /// SelectedItemID with this item's ID via _Same. PackageComp must be set whenever
        /// PackageItem is.
        /// </summary>
        public bool? Selected
        {
            get
            {
                if (PackageItem != null)
                {
                    return (PackageComp.SelectedItemID._Same(PackageItem.ID, true));
                }
                else
                {
                    return null;
                }
            }

            // The assigned value is not read. Any assignment on an item row makes this item the
            // component's selection, replacing whichever sibling was chosen before; on component
            // rows it does nothing.
            set
            {
                if (PackageItem != null)
                {
                    PackageComp.SelectedItemID = PackageItem.ID;
                }
            }
        }

        public eNodeType NodeType { get; set; }

        public enum eNodeType
        {
            Component,
            Product,
            Time,
            Retail
        }

    }
}
