/*
 * Plain data objects for retail stock work: purchases and supplier credits, stock adjustments,
 * transfers between locations and stock takes, each with its lines, plus suppliers, contacts,
 * locations, items, lookup lists and labels. Each header keeps its lines in an Items list, and its
 * calculated properties rebuild totals from those lines every time they are read, so nothing is
 * cached. Stored integer codes are turned into enums from the WelraRix.Server.Database types
 * through the _CastToEnumErr extension. Purchase totals build on each other in order:
 * ItemSubTotalNoTax, then SubTotalNoTax, then Tax (from App.Session's tax calculator), then
 * GrandTotal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WelraRix.Base.Extensions;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class StockBO
    {
        /// <summary>
        /// Header of one purchase or supplier credit; every total below is worked out from Items on
        /// each read, so edits to lines or costs show up at once.
        /// </summary>
        public class RetailPurchase
        {
            #region   Row Values ---------------------------------------------------------------------------

            // - (Table) -

            public int Fk_RetailPurchase { get; set;}
            public int Fk_Contact {  get; set; }
            public int Fk_Location { get; set; }

            // (Access)
            public string NxID { get; set; }

            // (Access)
            public Nullable<DateTime> OrderDate { get; set; }

            // (Access)
            public string Reference { get; set; }

            /// <summary>
            /// Raw stored status code; Status converts it on each read.
            /// </summary>
            public int PurchaseStatusE { get; set; }

            // (Access)
            public string UserCode { get; set; }
            /// <summary>
            /// Stored count kept apart from Items; no code in this class recomputes it from the
            /// lines, so it can differ from their sum.
            /// </summary>
            public int UnitsTotal { get; set; }

            // (Access)
            public string PurchaseNote { get; set; }

            // (Access)
            public decimal AmountInc { get; set; }

            // (Access)
            public decimal AmountGst { get; set; }

            // (Access)
            public Nullable<DateTime> CompletedDate { get; set; }

            public Nullable<DateTime> DeliveryDate { get; set; }

            // (Access)
            public decimal DiscountEx { get; set; }

            // (Access)
            public bool IsCredit { get; set; }

            // (Access)
            public decimal ItemCostEx { get; set; }

            // (Access)
            public decimal PostageEx { get; set; }

            // (Common sense)
            public bool NonTaxSupplier { get; set; }


            /// <summary>
            /// Converted on every read through the _CastToEnumErr extension; the &gt;= Delivered
            /// test in ItemSubTotalNoTax depends on the numeric order of the eStatus values.
            /// </summary>
            public WelraRix.Server.Database.RetailPurchase.eStatus Status {
                get {
                    return PurchaseStatusE._CastToEnumErr<WelraRix.Server.Database.RetailPurchase.eStatus>();
                }
            }
            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------

            // Summary
            // -------
            // There are two types of Retail Purchases.
            // -----
            // This one deals with 
            //   1. Returns (Credits) and 
            //   2. "Lost Sales"

            public decimal? ItemSubTotalNoTax
            {
                // The switch is on IsCredit or status: credits and purchases at Delivered or later
                // are costed on units delivered, the rest on units ordered. For example 3 lines of
                // 10 ordered at 2.00 with 4 delivered give 60.00 before delivery and 24.00 once
                // Delivered.
                get
                {
                    // Over an empty Items list either Sum gives 0, so a new purchase has a
                    // subtotal of 0 rather than null.
                    return 
                        // Credits:: This one deals with RETURNS TO SUPPLIERS
                        this.IsCredit || this.Status >= WelraRix.Server.Database.RetailPurchase.eStatus.Delivered
                        ? Items.Sum(p => p.UnitCostEx * p.UnitsDelivered)

                        // This one deals with "LOST SALES" 
                        : Items.Sum(p => p.UnitCostEx * p.UnitsOrdered);
                }
            }


            /// <summary>
            /// Postage is added and discount taken off after the item subtotal; for example items
            /// 60.00, postage 5.00 and discount 3.00 give 62.00.
            /// </summary>
            public decimal SubTotalNoTax { get { return ((ItemSubTotalNoTax ?? 0) + PostageEx - DiscountEx); } }
            /// <summary>
            /// A supplier flagged NonTaxSupplier gets 0 tax; otherwise the session's tax calculator
            /// works the tax out from SubTotalNoTax, so the result depends on App.Session being set
            /// up.
            /// </summary>
            public decimal? Tax { get {
                return (!NonTaxSupplier) ? WelraRix.App.App.Session.TaxCalculator.TaxToAdd(SubTotalNoTax) : 0; } }
            /// <summary>
            /// Lifted decimal addition: GrandTotal is null only when Tax is null, otherwise it is
            /// SubTotalNoTax plus Tax.
            /// </summary>
            public decimal? GrandTotal { get { return (SubTotalNoTax + Tax); } }
            #endregion ---------------------------------------------------------------------------------------

            /// <summary>
            /// Starts as an empty list so the totals work on a new object; setting it to null makes
            /// the Sum calls throw.
            /// </summary>
            public List<RetailPurchaseItem> Items { get; set; } = new List<RetailPurchaseItem>();
        }


        /// <summary>
        /// Header of one stock adjustment at a single location; its lines carry signed unit
        /// changes.
        /// </summary>
        public class RetailAdjustment
        {
            #region   Row Values ---------------------------------------------------------------------------
            public int Fk_RetailAdjustment { get; set; }
            public string NxID { get; set; }
            public int Fk_Location { get; set; }
            public Nullable<DateTime> AdjustmentDate { get; set; }
            public int AdjustmentStatusE { get; set; }
            public string AdjustmentNote { get; set; }       // Note Text
            public string UserCode { get; set; }// Entered BY
            /// <summary>
            /// Raw stored type code; unlike the status code it has no enum property here.
            /// </summary>
            public int AdjustmentTypeE { get; set; }
            public int UnitsTotal { get; set; }

            /// <summary>
            /// Converted from AdjustmentStatusE on every read through the _CastToEnumErr extension.
            /// </summary>
            public WelraRix.Server.Database.RetailAdjustment.eStatus Status {
                get {
                    return AdjustmentStatusE._CastToEnumErr<WelraRix.Server.Database.RetailAdjustment.eStatus>();
                }
            }
            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            // Common sense 
            public int? TotalUnits   { get { return (Items.Sum(p => p.UnitsChange)); } }
            /// <summary>
            /// Signed changes net out in both totals; lines of +5 at 2.00 and -2 at 3.00 give
            /// TotalUnits 3 and TotalCost 4.00, and an empty list gives 0 for both.
            /// </summary>
            public decimal? TotalCost { get { return (Items.Sum(p => p.UnitCostEx * p.UnitsChange)); } }


            #endregion ---------------------------------------------------------------------------------------

            /// <summary>
            /// Starts empty so TotalUnits and TotalCost work on a new object.
            /// </summary>
            public List<RetailAdjustItem> Items { get; set; } = new List<RetailAdjustItem>();

        }

        /// <summary>
        /// Input for a stock take: a date, a location, a filter string and the items counted.
        /// </summary>
        public class StockTake
        {
            public DateTime ForDate { get; set; }
            /// <summary>
            /// Created up front so Location is never null on a new stock take.
            /// </summary>
            public StockBO.Location Location { get; set; } = new StockBO.Location();
            public string Filter { get; set; }

            public List<RetailItem> Items { get; set; } = new List<RetailItem>();
        }

        /// <summary>
        /// Header of one move of stock from Fk_Location_From to Fk_Location_To; TotalUnits adds up
        /// Units over Items.
        /// </summary>
        public class RetailTransfer
        {
            #region   Row Values ---------------------------------------------------------------------------
            public int Fk_RetailTransfer { get; set; }       // Table Key
            public string NxID { get; set; }          // Caption
            public int Fk_Location_From { get; set; }
            public int Fk_Location_To { get; set; }
            public int TransferStatusE { get; set; }
            public string UserCode { get; set; }
            public Nullable<DateTime> TransferDate { get; set; }
            public string TransferNote { get; set; }
            public int UnitsTotal { get; set; }
            /// <summary>
            /// Converted from TransferStatusE on every read through the _CastToEnumErr extension.
            /// </summary>
            public WelraRix.Server.Database.RetailTransfer.eStatus Status {
                get {
                    return TransferStatusE._CastToEnumErr<WelraRix.Server.Database.RetailTransfer.eStatus>();
                }
            }
            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            // Common sense 
            public int? TotalUnits { get { return (Items.Sum(p => p.Units)); } }
            #endregion ---------------------------------------------------------------------------------------

            /// <summary>
            /// Starts empty so TotalUnits is 0 on a new transfer.
            /// </summary>
            public List<RetailTransferItem> Items { get; set; } = new List<RetailTransferItem>();
        }


        /// <summary>
        /// One line of an adjustment: the units held before it, and the signed change it makes.
        /// </summary>
        public class RetailAdjustItem
        {
            #region   Row Values ---------------------------------------------------------------------------
            public int Fk_RetailAdjustItem { get; set; }
            public int Fk_RetailItem { get; set; }
            public string NxID { get; set; }
            public int PluCode { get; set; }
            /// <summary>
            /// Base count that UnitsResult is measured from.
            /// </summary>
            public int UnitsOriginal { get; set; }
            public int UnitsChange { get; set; }
            public decimal UnitCostEx { get; set; }
            public decimal Amount { get; set; }
            public int ItemLocationID { get; set; }
            public int LedgerBatchID { get; set; }
            public int Fk_RetailAdjustment { get; set; }

            public string ItemName { get; set; }
            public string Supplier { get; set; }
            public string SupplierCode { get; set; }
            public string ItemGroup { get; set; }
            public bool Active { get; set; }
            /// <summary>
            /// Only stored here; the adjustment totals still include lines with this flag set.
            /// </summary>
            public bool _RemoveLine { get; set; }

            /// <summary>
            /// Shows the count after the change; with UnitsOriginal 10 and UnitsChange -3 it reads
            /// 7.
            /// </summary>
            public int UnitsResult {
                get {
                    return UnitsOriginal + UnitsChange;
                }
                // Stores only the difference, so set UnitsOriginal first; changing UnitsOriginal
                // afterwards keeps UnitsChange and moves the result.
                set {
                    UnitsChange = value - UnitsOriginal;
                }
            }
            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            #endregion ---------------------------------------------------------------------------------------
        }

        /// <summary>
        /// One line of a purchase or credit, with ordered and delivered counts kept apart so the
        /// header can cost either one.
        /// </summary>
        public class RetailPurchaseItem
        {
            #region   Row Values ---------------------------------------------------------------------------
            public int Fk_RetailPurchase { get; set; }
            public int ItemLocationID { get; set; }
            public int LedgerBatchID { get; set; }
            public int Fk_RetailPurchaseItem { get; set; }
            public int Fk_RetailItem { get; set; }
            public int PluCode { get; set; }
            public int UnitsOrdered { get; set; }
            public int UnitsDelivered { get; set; }
            public bool ReOrdered { get; set; }
            public decimal UnitCostEx { get; set; }
            public string ItemNote { get; set; }
            /// <summary>
            /// Stored apart from CostExEdit, which neither reads nor writes it.
            /// </summary>
            public decimal CostEx { get; set; }

            public string ItemName { get; set; }
            public string SupplierCode { get; set; }
            public int ItemTypeE { get; set; }
            public bool Active { get; set; }
            public bool _RemoveLine { get; set; }
            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            /// <summary>
            /// Line cost from the delivered count; 4 delivered at 6.25 reads 25.00.
            /// </summary>
            public decimal CostExEdit {
                get { return UnitCostEx * UnitsDelivered; }
                // Works back to a unit cost, so 25.00 entered with 4 delivered sets UnitCostEx to
                // 6.25; with 0 delivered the entry is dropped, so set UnitsDelivered first.
                set {
                    if (UnitsDelivered != 0) UnitCostEx = value / UnitsDelivered;                     
                }
            }
            /// <summary>
            /// Writing the ordered count also overwrites UnitsDelivered with the same value, so a
            /// different delivered count has to be set after this.
            /// </summary>
            public int UnitsOrderedEdit {
                get { return UnitsOrdered; }
                set { UnitsOrdered = value; UnitsDelivered = value; }
            }

            #endregion ---------------------------------------------------------------------------------------
        }

        /// <summary>
        /// One line of a transfer; it has a location ID for each end and no adjustment-style result
        /// property.
        /// </summary>
        public class RetailTransferItem
        {
            #region   Row Values ---------------------------------------------------------------------------
            public int Fk_RetailTransferItem { get; set; }
            public int Fk_RetailItem { get; set; }
            public int PluCode { get; set; }
            public int? UnitsOriginalFrom { get; set; }     // only used by Transfers ...set to null for others
            public int? UnitsOriginalTo { get; set; }       // only used by Transfers ...set to null for others
            /// <summary>
            /// Summed by RetailTransfer.TotalUnits.
            /// </summary>
            public int Units { get; set; }
            public decimal UnitCostEx { get; set; }
            public int Fk_RetailTransfer { get; set; }
            public int ItemLocationIDFrom { get; set; }
            public int ItemLocationIDTo { get; set; }
            public int LedgerBatchID { get; set; }
            public int TransferID { get; set; }
            public string ItemName { get; set; }
            public string ItemGroup { get; set; }
            public bool Active { get; set; }
            public bool _RemoveLine { get; set; }
            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            #endregion ---------------------------------------------------------------------------------------
        }


        /// <summary>
        /// Flat row listing purchases, credits, adjustments and transfers together; which key is
        /// filled shows what kind of transaction the row is.
        /// </summary>
        public class RetailSummary
        {
            public Nullable<int> Fk_RetailPurchase { get; set; }
            public Nullable<int> Fk_RetailAdjustment { get; set; }
            public Nullable<int> Fk_RetailTransfer { get; set; }
            public Nullable<DateTime> OrderDate { get; set; }
            public string Source { get; set; }
            public string Destination { get; set; }
            public int StatusE { get; set; }
            public string Status { get; set; }
            public string UserCode { get; set; }
            public Nullable<int> Units { get; set; }
            public Nullable<decimal> Amount { get; set; }
            public string Reference { get; set; }
            public bool Purchase_IsCredit { get; set; }
            public string LineType { get; set; }

            /// <summary>
            /// Tests run in order: a purchase key with the credit flag gives Credit, then an
            /// adjustment key gives Adjustment, then a transfer key gives Transfer; anything else,
            /// including a row with no key, counts as Purchase.
            /// </summary>
            public StockProcessE ItemType {
                get {
                    return
                        Fk_RetailPurchase.HasValue && Purchase_IsCredit ? StockProcessE.Credit :
                        Fk_RetailAdjustment.HasValue ? StockProcessE.Adjustment :
                        Fk_RetailTransfer.HasValue ? StockProcessE.Transfer :
                                                     StockProcessE.Purchase;
                }
            }

            /// <summary>
            /// Returns the first key that has a value, checking purchase, then adjustment, then
            /// transfer; if none is set it returns Fk_RetailPurchase, which is then null.
            /// </summary>
            public int? TransactionID
            {
                get {
                    return
                        Fk_RetailPurchase.HasValue ? Fk_RetailPurchase :
                        Fk_RetailAdjustment.HasValue ? Fk_RetailAdjustment :
                        Fk_RetailTransfer.HasValue ? Fk_RetailTransfer :
                                                     Fk_RetailPurchase;
                }
            }

            // Calculated
            public string Caption { get; set; }
        }



        /// <summary>
        /// Kinds of stock transaction, used by RetailSummary.ItemType.
        /// </summary>
        public enum StockProcessE { Purchase = 1, Credit = 2, Transfer = 3, Adjustment = 4 }

        /// <summary>
        /// Supplier contact details with its tax-registration flag.
        /// </summary>
        public class Supplier
        {
            public int Fk_Contact { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
            public string Phone { get; set; }
            public string EmailAddress { get; set; }
            public bool NotTaxRegistered { get; set; }
            public bool Active { get; set; }
        }


        public class Contact
        {
            public int Fk_Contact { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
            public string Phone { get; set; }
            public string EmailAddress { get; set; }
            public string Add1 { get; set; }
            public string Add2 { get; set; }
            public string Add3 { get; set; }
        }

        public class Location
        {
            public int Fk_Location { get; set; }
            public int Fk_Contact { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public bool Active { get; set; }
        }


        /// <summary>
        /// One stock item at one location, with its supplier, cost and unit levels.
        /// </summary>
        public class RetailItem
        {
            public int Fk_RetailItem { get; set; }
            public int Fk_Contact_Supplier { get; set; }
            public int Fk_Location { get; set; }
            public int PluCode { get; set; }
            public string Name { get; set; }
            public string ItemGroup { get; set; }
            public string SubGroup { get; set; }
            public string SupplierCode { get; set; }
            public int ItemTypeE { get; set; }
            public decimal CostEx { get; set; }
            public Nullable<int> Units { get; set; }
            public Nullable<int> MinUnits { get; set; }
            public bool Active { get; set; }

            /// <summary>
            /// Converted from ItemTypeE on every read through the _CastToEnumErr extension.
            /// </summary>
            public WelraRix.Server.Database.RetailItem.eItemType ItemType {
                get {
                    return ItemTypeE._CastToEnumErr<WelraRix.Server.Database.RetailItem.eItemType>();
                }
            }
        }


        /// <summary>
        /// Item row with the supplier's name and the units at the location; it keeps ItemTypeE only
        /// as a raw code.
        /// </summary>
        public class StockItem
        {
            public int Fk_RetailItem { get; set; }
            public int Fk_Contact_Supplier { get; set; }
            public int Fk_Location { get; set; }
            public int PluCode { get; set; }
            public string SupplierName { get; set; }
            public string Name { get; set; }
            public string Group { get; set; }
            public string SubGroup { get; set; }
            public string SupplierCode { get; set; }
            public decimal CostEx { get; set; }
            public Nullable<int> UnitsAtLocation { get; set; }
            public Nullable<int> MinUnits { get; set; }
            public bool Active { get; set; }
            public int ItemTypeE { get; set; }
        }


        /// <summary>
        /// One entry of a pick list: an ID, display text, extra text fields and a disabled flag.
        /// </summary>
        public class ListItem
        {
            public int ID { get; set; }
            public string Value { get; set; }
            public string Data1 { get; set; }
            public string Data3 { get; set; }
            public bool Disabled { get; set; }
        }



        /// <summary>
        /// Holds one purchase, adjustment and transfer key together with the purchase credit flag.
        /// </summary>
        public class NumberQuery
        {
            public int Fk_Purchase { get; set; }
            public int Fk_Adjustment { get; set; }
            public int Fk_Transfer { get; set; }
            public bool Purchase_IsCredit { get; set; }
        }

        /// <summary>
        /// Status and type pick lists, each starting empty.
        /// </summary>
        public class Enumerations
        {
            public List<ListItem> PurchaseStatus { get; set; } = new List<ListItem>();
            public List<ListItem> TransferStatus { get; set; } = new List<ListItem>();
            public List<ListItem> AdjustmentStatus { get; set; } = new List<ListItem>();
            public List<ListItem> AdjustmentType { get; set; } = new List<ListItem>();
        }


        /// <summary>
        /// Data printed on an item label: PLU code, description, price, barcode and a count of
        /// labels.
        /// </summary>
        public class Label
        {
            public int Pk_RetailItem { get; set; }
            public int PluCode { get; set; }
            public string Description { get; set; }
            public int Units { get; set; }   // Now shown on request for Multiple Labels
            public decimal SellPrice { get; set; }
            public string BarCode { get; set; }    // Now shown on request for PLU Check
        }
    }
}
