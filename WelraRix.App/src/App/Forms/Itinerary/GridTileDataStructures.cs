/*
 * Plain data carriers for the itinerary screens: a departure entry, the grid cell under the mouse,
 * and a booking tree node that wraps either a BookItem or a BookTransaction. BookingTreeNode's
 * computed properties read through to whichever of the two is set, and return null where a value
 * does not apply. ID and ParentID link nodes into a hierarchy. Setting Units or Price writes back
 * into the wrapped BookItem.
 */
using static WelraRix.Server.Database.BusinessObjects.BookingBO;
using System;

namespace WelraRix.App.Forms.Itinerary
{
    public class DepartureItem
    {
        public DateTime StartDateTime { get; set; }
        public string DepartureCode { get; set; }
        public string Caption { get; set; }
        public int? TransportAvail { get; set; }
        public string Resources { get; set; }
    }
    public class MouseHotTrack
    {
        public DevExpress.XtraGrid.Views.Grid.GridView GridView { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn GridColumn { get; set; }
        /// <summary>
        /// Together with GridColumn, this row handle pins down a single cell within GridView.
        /// </summary>
        public int RowHandle { get; set; }
    }
    public class BookingTreeNode
    {
        public enum eNodeType
        {
            Header,
            Detail,
            Settlement,
        }
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Returns null whenever no BookItem is attached, including on transaction nodes.
        /// </summary>
        public string Resource
        {
            get
            {
                if (BookItem != null)
                    return BookItem.ResourceName;
                return null;
            }
        }
        /// <summary>
        /// Uses the item's code first, and falls back to the transaction's account code.
        /// </summary>
        public string Code
        {
            get
            {
                if (BookItem != null)
                    return BookItem.Code;
                if (BookTransaction != null)
                    return BookTransaction.AccountCode;
                return null;
            }
        }
        public int? PlacesPerUnit
        {
            get
            {
                if (BookItem == null)
                    return null;
                // A place count of zero per unit is reported as null, not 0.
                if (BookItem.PlacesPerUnit == 0)
                    return null;
                return BookItem.PlacesPerUnit;
            }
        }
        public int? Places
        {
            get
            {
                if (BookItem == null)
                    return null;
                if (BookItem.PlacesPerUnit == 0)
                    return null;
                // For example, 4 places per unit × 3 units gives 12; zero units gives null.
                var places = BookItem.PlacesPerUnit * BookItem.Units;
                if (places == 0)
                    return null;
                return places;
            }
        }
        public decimal? Price
        {
            get
            {
                if (BookItem != null)
                    return BookItem.UnitPriceInc;
                return null;
            }
            // The value is dropped when there is no BookItem or its price is not editable; a null
            // value stores 0.
            set
            {
                if (BookItem != null && BookItem.IsPriceEditable)
                {
                    BookItem.UnitPriceInc = value ?? 0m;
                }
            }
        }
        public int? Units
        {
            get
            {
                // Header nodes show no units even when a BookItem is attached.
                if (NodeType == eNodeType.Header)
                    return null;
                if (BookItem != null)
                    return BookItem.Units;
                return null;
            }
            set
            {
                if (BookItem != null)
                {
                    // A null value stores 0 units, and every write stamps LastEdited with local
                    // time, even if the value is unchanged.
                    BookItem.Units = value ?? 0;
                    LastEdited = DateTime.Now;                
                }
            }
        }
        public decimal? LineTotal
        {
            get
            {
                // Headers give null; an item gives units × unit price (3 × 25.00 = 75.00); a
                // transaction gives its Amount; a node with neither gives 0.
                if (NodeType == eNodeType.Header)
                    return null;
                if (BookItem != null)
                    return BookItem.Units * BookItem.UnitPriceInc;
                if (BookTransaction != null)
                    return BookTransaction.Amount;
                return 0m;
            }
        }

        public eNodeType NodeType { get; set; }
        public BookItem BookItem { get; set; }
        public BookTransaction BookTransaction { get; set; }
        public bool UseCheckbox { get; set; }
        public DateTime LastEdited { get; set; }
    }
}
