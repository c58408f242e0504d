/*
 * Holds one till sale and works out its money: each line's ex-tax total, tax and rounding to two
 * places, the sale total, and the balance left after payments. Lines and payments are added
 * through AddItem and AddPayment, which number them, recalculate and move the status forward;
 * every change made through the Status setter raises _StatusChange with the new and old values.
 * Discount and unit changes go through methods that call RecalcItem, so LineTax and LineRounding
 * keep up with LineTotalEx. DisplayData and SummaryForVoucher turn the lists into grid rows and
 * voucher text. A payment's behaviour may be looked up in App.Cache.DB.
 */
using WelraRix.Base.Extensions;
using WelraRix.Server.Database;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.App.Data.POS
{
    /// <summary>
    /// The sale on the till: its lines, payments, customers and persons. It is mapped to and from
    /// PosTransactionDTO by PosTransactionController; the totals are worked out here.
    /// </summary>
    public class PosTransactionObj
    {
        #region Types

        public enum eEmailPrintReceipt
        {
            /// <summary>
            /// The zero value is what EmailOrPrintReceipt holds until a choice is set.
            /// </summary>
            _Invalid = 0,
            Unselected = 1,
            NoReceipt = 10,
            PrintReceipt = 20,
            EmailReceipt = 30
        }

        public enum eItemType
        {
            /// <summary>
            /// The number is taken from RetailItem's Admission value, so this enum and ItemTypeE
            /// compare as equal numbers.
            /// </summary>
            AdmissionTicket = RetailItem.eItemType.Admission
        }

        public class Item
        {
            public int Pk_PosTransItem { get; set; }
            public int Pk_RetailItem { get; set; }
            public int Pk_TourBooking { get; set; }
            public int Pk_CustomerLoyalty { get; set; }
            public int Pk_Customer { get; set; }
            public int Pk_TourBookAccount { get; set; }
            public int Pk_EventItem { get; set; }
            public int Pk_Person { get; set; }
            public string NxGuid { get; set; }
            public int PluCode { get; set; }
            public int SequenceNum { get; set; }
            public string Description { get; set; }
            public int ItemTypeE { get; set; }
            public int Pk_Item_Discount { get; set; }
            public int Pk_PromotionVocher { get; set; }
            public string DiscountNote { get; set; }
            public string VoucherReference { get; set; }
            public string VoucherMessage { get; set; }
            public string VoucherTo { get; set; }
            public string VoucherToFirstName { get; set; }
            public string VoucherToLast { get; set; }
            public DateTime? VoucherExpiry { get; set; }
            public decimal UnitListPriceEx { get; set; }
            public decimal LineTax { get; set; }
            public decimal LineDiscountEx { get; set; }
            public decimal LineRounding { get; set; }
            public int Units { get; set; }
            public int Pk_PosTransItem_Redeem { get; set; }
            public int Pk_ItineraryComponent { get; set; }
            public int Pk_PosTransaction_Redeem { get; set; }
            public int Fk_Promotion { get; set; }
            public DateTime? BookDateTime { get; set; }

            /// <summary>
            /// The cached retail item of the line (PosTransactionController.LoadRetailItems).
            /// </summary>
            public RetailItem RetailItem { get; set; }

            public RetailItem.eItemType ItemType
            {
                // ItemTypeE holds the number itself; this property only casts it to and from
                // RetailItem.eItemType.
                get { return (RetailItem.eItemType)ItemTypeE; }
                set { ItemTypeE = (int)value; }
            }

            public decimal LineTotalEx
            {
                // The discount is taken off the whole line, not per unit: 2 units at 10.00 less a
                // 3.00 discount gives 17.00.
                get { return UnitListPriceEx * Units - LineDiscountEx; }
            }

            public decimal LineTotalInc
            {
                // LineTax and LineRounding are only as current as the last RecalcItem on this
                // line.
                get { return LineTotalEx + LineTax + LineRounding; }
            }
        }

        public class Payment
        {
            public int Pk_PosTransPayment { get; set; }
            public string NxGuid { get; set; }
            public int SequenceNum { get; set; }
            public decimal ForexAmount { get; set; }
            public decimal ForexRate { get; set; }
            public decimal Amount { get; set; }
            public DateTime PayDateTime { get; set; }
            public string AccountCode { get; set; }
            public string PayCode { get; set; }
            public string Reference { get; set; }
            public string TxnRef { get; set; }
            public string ReportGroup { get; set; }
            public string AuthCode { get; set; }
            public string CardHolderName { get; set; }
            public string MerchantRef { get; set; }
            public int Fk_Person { get; set; }
            public int Fk_Account { get; set; }

            /// <summary>
            /// This field stays null until it is first read or set; a null means the pay type has
            /// not been looked up yet.
            /// </summary>
            private PosPayType.eBehaviour? _payBehaviour;

            /// <summary>
            /// How the pay type behaves (cash, EFTPOS, …): given when the payment is added, else
            /// that of the cached pay type of its PayCode.
            /// </summary>
            public PosPayType.eBehaviour PayBehaviour
            {
                get
                {
                    if (_payBehaviour == null)
                    {
                        // The first cached pay type with the same PayCode is used.
                        var payType = App.Cache.DB.PosPayType.Where(p => p.PayCode == PayCode).ToList().FirstOrDefault();
                        // When no pay type matches, Undefined is stored, so the lookup is not
                        // repeated on later reads and later cache changes are not seen.
                        _payBehaviour = payType?.Behaviour ?? PosPayType.eBehaviour.Undefined;
                    }
                    return _payBehaviour.Value;
                }
                set { _payBehaviour = value; }
            }
        }

        public class Customer
        {
            public int Pk_Customer { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string PostalAddress { get; set; }
            public bool HasStoredCC { get; set; }
        }

        public class Person
        {
            public int Pk_Person { get; set; }
            public string FullName { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string PostalAddress { get; set; }
            public bool HasStoredCC { get; set; }
        }

        /// <summary>
        /// One row of the till's grid.
        /// </summary>
        public class DisplayItem
        {
            public int SequenceNum { get; set; }
            public string PLU { get; set; }
            public string Item { get; set; }
            public decimal Price { get; set; }
            public int Units { get; set; }
            public decimal LineTotal { get; set; }
            public string LineType { get; set; }
            public string Discount { get; set; }
            /// <summary>
            /// This links a grid row back to its line; it is null on payment and total rows.
            /// </summary>
            public Item Obj { get; set; }
        }

        #endregion

        public delegate void StatusChangeHandler(object sender, PosTransaction.eStatus newStatus, PosTransaction.eStatus oldStatus);

        /// <summary>
        /// The event is raised only by the Status setter; assigning PosStatusE directly raises
        /// nothing.
        /// </summary>
        public event StatusChangeHandler _StatusChange;

        public PosTransactionObj()
        {
            // All four lists start empty, so the totals and Any() calls below work on a new sale.
            Items = new List<Item>();
            Payments = new List<Payment>();
            Customers = new List<Customer>();
            Persons = new List<Person>();
        }

        public PosTransactionObj(PosTransaction.eTransactionType type) : this()
        {
            PosTransE = (int)type;
            // An Invalid transaction type gets an Invalid status; any other type starts as New.
            PosStatusE = (int)(type == PosTransaction.eTransactionType.Invalid ? PosTransaction.eStatus.Invalid : PosTransaction.eStatus.New);
            NxGuid = Guid.NewGuid().ToString();
            // A new sale's PosGuid is the same string as its NxGuid.
            PosGuid = NxGuid;
            TransDateTime = DateTime.Now;
            // The null-conditional calls let a sale be built with no session, machine settings or
            // user, leaving TillName and UserCode null.
            TillName = App.Session?.SettingsMachine?.TillName;
            UserCode = App.Session?.User?.UserCode;
        }

        #region Fields of PosTransactionDTO

        public int Pk_PosTransaction { get; set; }
        public string PosGuid { get; set; }
        public string NxGuid { get; set; }
        public string TillName { get; set; }
        public int PosStatusE { get; set; }
        public int PosTransE { get; set; }
        public bool IsVoid { get; set; }
        public int Pk_Customer { get; set; }
        public int Pk_Person { get; set; }
        public string CountryOrigin { get; set; }
        public string ExtraInfo { get; set; }
        public string Note { get; set; }
        public string Voucher { get; set; }
        public string PurchaserDetails { get; set; }
        public int PrintCount { get; set; }
        public string TourCode { get; set; }
        public string PromotionCode { get; set; }
        public string CalculationResult { get; set; }
        public DateTime TransDateTime { get; set; }
        public int Pk_PosTransaction_ReversalOf { get; set; }
        public int Pk_PosTransaction_ReversedBy { get; set; }
        public List<Item> Items { get; set; }
        public List<Payment> Payments { get; set; }

        #endregion

        public List<Customer> Customers { get; set; }
        public List<Person> Persons { get; set; }
        public string UserCode { get; set; }
        public string Error_LastAction { get; set; }
        public bool SaveHadErrors { get; set; }
        public eEmailPrintReceipt EmailOrPrintReceipt { get; set; }

        public bool IsReverseSale { get; set; }

        public PosTransaction.eStatus Status
        {
            get { return (PosTransaction.eStatus)PosStatusE; }
            set
            {
                var oldStatus = Status;
                // Setting the status it already has raises no event.
                if (oldStatus == value) return;
                PosStatusE = (int)value;
                // The new value is stored before the event is raised, so a handler that reads
                // Status sees the new one.
                _StatusChange?.Invoke(this, value, oldStatus);
            }
        }

        public PosTransaction.eTransactionType TransactionType
        {
            get { return (PosTransaction.eTransactionType)PosTransE; }
            set { PosTransE = (int)value; }
        }

        public Person PrimaryPerson
        {
            // This returns the person whose key matches Pk_Person, otherwise the first person, and
            // null when the list is empty or null.
            get { return Persons?.FirstOrDefault(p => p.Pk_Person == Pk_Person) ?? Persons?.FirstOrDefault(); }
        }

        /// <summary>
        /// Lines can change until payments are taken or the sale is finished.
        /// </summary>
        public bool AllowChangeItems
        {
            // Any payment, even one of 0, blocks further line changes; so do a completed status
            // and a voided sale.
            get { return !PosTransaction.Status_Completed.Contains(Status) && !Payments.Any() && !IsVoid; }
        }

        public decimal TotalValue
        {
            get { return Items.Sum(p => p.LineTotalInc); }
        }

        /// <summary>
        /// What is still owed: the total less the payments. Below zero, change is due.
        /// </summary>
        public decimal Balance
        {
            // With a total of 17.83 and payments of 20.00, the balance is -2.17, shown in the grid
            // as Change of 2.17.
            get { return TotalValue - Payments.Sum(p => p.Amount); }
        }

        #region Items

        /// <summary>
        /// The line's tax is worked out whatever the callers' last flag says: a line priced from an
        /// amount with tax (a voucher redeemed, a booking) comes back to that amount.
        /// </summary>
        public Item AddItem(RetailItem retailItem, int units = 1, decimal? unitListPriceEx = null, int sequenceNum = 0, bool recalc = true)
        {
            // When no unitListPriceEx is given, the retail item's PriceEx is used; the retail item
            // must not be null, because its PrimaryKey is read here.
            var item = new Item
            {
                NxGuid = Guid.NewGuid().ToString(),
                RetailItem = retailItem,
                Pk_RetailItem = retailItem.PrimaryKey,
                PluCode = retailItem.PLUcode,
                Description = retailItem.ItemDesc,
                ItemTypeE = retailItem.ItemTypeE,
                Units = units,
                UnitListPriceEx = unitListPriceEx ?? retailItem.PriceEx
            };
            // A sequenceNum from 1 to Items.Count inserts the line before the line now at that
            // position; 0, a negative number or a larger one appends it. For example, 2 among
            // three lines makes the new line the second one.
            if (sequenceNum > 0 && sequenceNum <= Items.Count)
            {
                Items.Insert(sequenceNum - 1, item);
            }
            else
            {
                Items.Add(item);
            }
            // After an insert the later lines shift, so every line is renumbered from 1 in list
            // order.
            ResetSequenceNumbers();
            RecalcItem(item);
            // A sale that was Invalid or New becomes a Sale when its first line is added; any
            // other type is kept.
            if (TransactionType == PosTransaction.eTransactionType.Invalid || TransactionType == PosTransaction.eTransactionType.New)
            {
                TransactionType = PosTransaction.eTransactionType.Sale;
            }
            if (Status == PosTransaction.eStatus.Invalid || Status == PosTransaction.eStatus.New)
            {
                Status = PosTransaction.eStatus.AddingItems;
            }
            return item;
        }

        public void RecalcItem(Item item)
        {
            // Tax is kept to four places. For example, if TaxToAdd returns 0.4995 for a line of
            // 3.33, LineTax is 0.4995.
            item.LineTax = Math.Round(App.Session.TaxCalculator.TaxToAdd(item.LineTotalEx), 4);
            // LineRounding is the amount that brings the line total to two places. Continuing the
            // example, 3.33 + 0.4995 = 3.8295, which rounds to 3.83, so LineRounding is 0.0005 and
            // LineTotalInc is 3.83. Math.Round's default midpoint rule rounds halves to even.
            item.LineRounding = Math.Round(item.LineTotalEx + item.LineTax, 2) - item.LineTotalEx - item.LineTax;
        }

        public void RecalcAllItems()
        {
            foreach (var item in Items)
            {
                RecalcItem(item);
            }
        }

        public void SetUnits(Item item, int units)
        {
            // Units is stored as given, and then the tax and rounding are worked out again for the
            // new line total.
            item.Units = units;
            RecalcItem(item);
        }

        public void ResetSequenceNumbers()
        {
            // Numbers follow the list order, starting at 1.
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].SequenceNum = i + 1;
            }
        }

        public void RemoveBookingItems(int fk_TourBooking)
        {
            // This removes every line with that booking key. A key of 0 removes every line that is
            // not tied to a booking, because 0 is the default key.
            Items.RemoveAll(p => p.Pk_TourBooking == fk_TourBooking);
            ResetSequenceNumbers();
        }

        /// <summary>
        /// Sets a line's discount from a rate: "10" or "10%" is a percentage of the line, "$5" an
        /// amount including tax, "10%cost" a percentage above the item's cost. An empty rate clears
        /// the discount. A line whose retail item allows no discount keeps none.
        /// </summary>
        public void ApplyDiscountToItem(Item item, string rate, RetailItem itemDiscount = null, bool gotDollar = false, bool gotCost = false, bool clearFirst = false, decimal saleDiscountInc = 0)
        {
            // The kind of discount is chosen by the gotDollar and gotCost flags, not by the
            // symbols in the text. Without clearFirst and with a rate given, the old
            // Pk_Item_Discount is kept unless itemDiscount replaces it.
            if (clearFirst || !rate._HasValue())
            {
                item.LineDiscountEx = 0;
                item.Pk_Item_Discount = 0;
                item.DiscountNote = null;
            }
            // A line with no cached retail item may still be discounted.
            if (rate._HasValue() && (item.RetailItem == null || item.RetailItem.AllowDiscount))
            {
                // The symbols "$", "%" and "cost" are stripped, and Val turns what is left into a
                // number.
                decimal value = rate.Replace("$", "").Replace("%", "").Replace("cost", "").Val();
                decimal gross = item.UnitListPriceEx * item.Units;
                if (gotDollar)
                {
                    // A dollar value is treated as including tax, and RemoveTax gives the ex-tax
                    // discount kept on the line.
                    item.LineDiscountEx = Math.Round(App.Session.TaxCalculator.RemoveTax(value), 4);
                }
                else if (gotCost && item.RetailItem != null)
                {
                    // A cost discount prices the line at cost plus value percent. For example,
                    // with CostEx 6.00, 2 units and 50, the target is 18.00; from a gross of 20.00
                    // that gives a discount of 2.00. A target above the gross gives 0. With
                    // gotCost set but no retail item, the percentage branch below is used instead.
                    decimal target = item.RetailItem.CostEx * item.Units * (1 + value / 100m);
                    item.LineDiscountEx = Math.Max(0, Math.Round(gross - target, 4));
                }
                else
                {
                    // A percentage is taken of the gross before any discount: 10 on 20.00 gives
                    // 2.0000.
                    item.LineDiscountEx = Math.Round(gross * value / 100m, 4);
                }
                item.Pk_Item_Discount = itemDiscount?.PrimaryKey ?? item.Pk_Item_Discount;
                // The note is the discount item's description followed by either the sale discount
                // amount or the rate as typed. Trim removes the leading space when there is no
                // discount item.
                item.DiscountNote = saleDiscountInc != 0 ? $"{itemDiscount?.ItemDesc} ${saleDiscountInc:0.00}".Trim() : $"{itemDiscount?.ItemDesc} {rate}".Trim();
            }
            // RecalcItem runs in every case, including when the rate is empty.
            RecalcItem(item);
        }

        public void ApplyDiscountToItem(Item item, decimal lineDiscountEx, int pk_Item_Discount, string discountNote)
        {
            // The discount is stored as given, with no check against the item's AllowDiscount.
            item.LineDiscountEx = lineDiscountEx;
            item.Pk_Item_Discount = pk_Item_Discount;
            item.DiscountNote = discountNote;
            RecalcItem(item);
        }

        /// <summary>
        /// The grid's rows: the lines ("Items"), the payments ("Payments", their sequence after the
        /// lines) and the sale's total and balance ("Totals").
        /// </summary>
        public List<DisplayItem> DisplayData()
        {
            // Price is the unit price including tax before any discount, rounded to two places; a
            // line of 0 units shows 0 rather than dividing by zero.
            var list = Items.OrderBy(p => p.SequenceNum).Select(p => new DisplayItem
            {
                SequenceNum = p.SequenceNum,
                PLU = p.PluCode.ToString(),
                Item = p.Description,
                Price = p.Units == 0 ? 0 : Math.Round((p.UnitListPriceEx * p.Units + App.Session.TaxCalculator.TaxToAdd(p.UnitListPriceEx * p.Units)) / p.Units, 2),
                Units = p.Units,
                LineTotal = Math.Round(p.LineTotalInc, 2),
                LineType = "Items",
                Discount = p.LineDiscountEx == 0 ? "" : p.DiscountNote,
                Obj = p
            }).ToList();
            // Payment rows continue the numbering after the lines. For example, three lines and
            // two payments give payments 4 and 5, Total 6 and Balance 7.
            int sequence = list.Count;
            foreach (var payment in Payments.OrderBy(p => p.SequenceNum))
            {
                list.Add(new DisplayItem { SequenceNum = ++sequence, Item = $"{payment.PayCode} {payment.Reference}".Trim(), LineTotal = payment.Amount, LineType = "Payments" });
            }
            // A sale with no lines and no payments gets no Total or Balance rows.
            if (Items.Any() || Payments.Any())
            {
                list.Add(new DisplayItem { SequenceNum = ++sequence, Item = "Total", LineTotal = Math.Round(TotalValue, 2), LineType = "Totals" });
                // The label is chosen by the sign, and the amount is shown without it: a balance
                // of -2.17 gives Change of 2.17.
                list.Add(new DisplayItem { SequenceNum = ++sequence, Item = Balance < 0 ? "Change" : "Balance", LineTotal = Math.Round(Math.Abs(Balance), 2), LineType = "Totals" });
            }
            return list;
        }

        /// <summary>
        /// The lines of the sale as printed on a voucher: units, description and, unless noPrice,
        /// the line's total.
        /// </summary>
        public List<string> SummaryForVoucher(bool noPrice)
        {
            // The line totals here include tax and rounding, and are not rounded again before
            // printing.
            return Items.OrderBy(p => p.SequenceNum)
                .Select(p => noPrice ? $"{p.Units} x {p.Description}" : $"{p.Units} x {p.Description}  {p.LineTotalInc:$0.00}")
                .ToList();
        }

        #endregion

        #region Payments

        public Payment AddPayment(PosPayType payType, decimal amount, string reference = null, string accountCode = null, int? fk_Person = null, int? fk_Account = null)
        {
            // The new payment is numbered one past the current count; earlier payments are not
            // renumbered. PayBehaviour is set from the pay type here, so no cache lookup is
            // needed.
            var payment = new Payment
            {
                NxGuid = Guid.NewGuid().ToString(),
                SequenceNum = Payments.Count + 1,
                Amount = amount,
                PayDateTime = DateTime.Now,
                PayCode = payType.PayCode,
                ReportGroup = payType.ReportGroup,
                Reference = reference,
                AccountCode = accountCode,
                Fk_Person = fk_Person ?? 0,
                Fk_Account = fk_Account ?? 0,
                PayBehaviour = payType.Behaviour
            };
            Payments.Add(payment);
            // A completed sale keeps its status when a payment is added; any other status becomes
            // AddingPayments.
            if (!PosTransaction.Status_Completed.Contains(Status))
            {
                Status = PosTransaction.eStatus.AddingPayments;
            }
            return payment;
        }

        /// <summary>
        /// A payment in a foreign currency: the amount kept is the local value at the rate given.
        /// </summary>
        public Payment AddPayment(PosPayType payType, decimal forexAmount, decimal exchangeRate)
        {
            // The local amount is the foreign amount divided by the rate, rounded to two places:
            // 100 at a rate of 0.5 gives 200.00. A rate of 0 gives 0. The cast of null selects the
            // overload with the string reference parameter.
            var payment = AddPayment(payType, exchangeRate == 0 ? 0 : Math.Round(forexAmount / exchangeRate, 2), (string)null);
            payment.ForexAmount = forexAmount;
            payment.ForexRate = exchangeRate;
            return payment;
        }

        #endregion
    }
}
