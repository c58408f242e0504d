using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using WelraRix.App.Data.Customer;
using WelraRix.App.Data.POS;
using WelraRix.Base.Extensions;
using WelraRix.App.Forms.Customer;
using WelraRix.Components.Classes;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;
using WelraRix.DTO.Public;
using WelraRix.Eftpos;
using WelraRix.Server;
using WelraRix.Server.Database;
using WelraRix.Utility;
using WelraRix.Data;
using WelraRix.DTO.System;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Media;
using System.Net.Http;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    public partial class PosForm : WelraRix.App.Forms.Shell.NxForm
    {
        private void ApplyDiscount(WelraRix.Server.Database.RetailItem itemDiscount, string rate)
        {
            // itemDiscount in this case is a reference to a RetailItem company object of type Discount when called from
            // Discount UI with a json of some information in the 'rate' field of business object RetailItem.
            // The rate field contains:
            // "10%" - which points to a discount of 10% on the membership deal say
            // "$20" - which points to a discount of $20 off the membership deal e.g.
            // "10%cost" - which points to a discount based on a commission to be paid say to the customer lead in/close

            var gotDollar = rate.Contains('$');
            var gotCost = rate._Contains("cost");

            // A cost-based rate and a dollar rate exclude each other. The combination is rejected
            // before any discount is cleared or applied.
            if (gotCost & gotDollar)
            {
                this.Transaction.Error_LastAction = "You cannot have a cost plus $ discount. Check discount set up";
                return;
            }

            // If discountSale, we are applying the discount to all discountable items
            if (itemDiscount.ItemType == WelraRix.Server.Database.RetailItem.eItemType.DiscountSale)
            {
                // A whole-sale discount replaces any earlier item or sale discount. Clearing first
                // means a failed check below leaves the sale with no discounts rather than a mix.
                ClearDiscounts();

                // A negative gift voucher line is a redemption. A whole-sale discount is refused
                // while one is on the sale.
                if (Transaction.Items.Where(p => p.RetailItem.ItemType == RetailItem.eItemType.GiftVoucher && p.LineTotalInc < 0).ToList().Any())
                {
                    this.Transaction.Error_LastAction = "Discounts cannot be applied to a Gift Voucher redemption.";
                    return;
                }
                if (!Transaction.Items.Where(p => p.RetailItem.AllowDiscount).ToList().Any())
                {
                    this.Transaction.Error_LastAction = "There are no discountable items in the sale";
                    return;
                }
                // Case 1 - discount cost
                // This is where a certain value of money is being discounted from
                // the sale possibly as a repayment of sale value to the customer e.g.

                if (gotDollar)
                {
                    decimal totalDiscountValue = rate.Val();
                    // How much discount should we apply the whole sale?
                    if (totalDiscountValue > this.Transaction.TotalValue)
                    {
                        this.Transaction.Error_LastAction = "A sale discount cannot be applied that is greater than the value of the sale";
                        return;
                    }
                    // Converted to ex tax because the discountable totals it is divided by are
                    // ex-tax line values.
                    decimal totalDiscountValueEx = App.Session.TaxCalculator.RemoveTax(totalDiscountValue);

                    // Total ex tax of all sale items that allow discount
                    decimal totalOfNonDiscountedItemValues = Transaction.Items.Where(p => p.RetailItem.AllowDiscount).Sum(p => p.LineTotalEx);

                    // Guards the division below. A sale whose discountable items add up to $0 ex
                    // cannot take a pro-rata share.
                    if (totalOfNonDiscountedItemValues == 0)
                    {
                        this.Transaction.Error_LastAction = "The total of discountable items is $0";
                        return;
                    }

                    // Share of the discountable ex-tax total taken by the discount. For example,
                    // with "$20", a 10% tax rate and $100 ex of discountable items, 18.18 / 100
                    // gives 0.1818, so an item at $55 inc receives "$10.00" and one at $55 inc
                    // another "$10.00".
                    decimal percent = (totalDiscountValueEx / totalOfNonDiscountedItemValues);

                    // Distribute discount pro rata
                    foreach (WelraRix.App.Data.POS.PosTransactionObj.Item item in Transaction.Items.Where(p => p.RetailItem.AllowDiscount))
                    {
                        // Each item's share is passed as a dollar string built from its inc-tax
                        // line total. The requested total is passed along as well, so the item
                        // carries the whole-sale amount it belongs to.
                        Transaction.ApplyDiscountToItem(item, "$" + (item.LineTotalInc * percent).ToString(), itemDiscount, true, false, false, totalDiscountValue);
                        Transaction.RecalcItem(item);
                    }

                    // The discount should equal the amount specified in the costed discount
                    // but if the attempt to do so has caused rounding errors
                    // there may be a small difference between the total discounts ex tax
                    // and the amount specified in the discount

                    // So get a count of how of the discounted greater than or less than the amount set out in the discount
                    decimal discountTotalInc = Transaction.Items.Sum(p => Math.Round(App.Session.TaxCalculator.AddTax(p.LineDiscountEx), 2));
                    // Sum of per-item discounts, each rounded to cents after tax is added back,
                    // compared with the requested amount. Pro-rata splitting and rounding can
                    // leave a few cents over or under, for example 20.00 - 19.99 = 0.01.
                    decimal discountVariance = totalDiscountValue - discountTotalInc;

                    // Take this variance and apply same variance to last discount to make up the 99% perfect figure
                    WelraRix.App.Data.POS.PosTransactionObj.Item itemWithDiscount = Transaction.Items.Where(p => p.RetailItem.AllowDiscount).Last();
                    if (itemWithDiscount != null)
                    {
                        // Puts the whole rounding variance on one item, in inc-tax terms, so the
                        // discounts across the sale add up to the requested dollar amount. It is
                        // converted back to ex because the item stores its discount ex tax.
                        decimal amountToDiscount = App.Session.TaxCalculator.AddTax(itemWithDiscount.LineDiscountEx) + discountVariance;
                        itemWithDiscount.LineDiscountEx = App.Session.TaxCalculator.RemoveTax(amountToDiscount);
                        Transaction.RecalcItem(itemWithDiscount);
                    }
                }

                // where the discount is a straight discount based on a percentage of the value of the item
                else
                {
                    foreach (WelraRix.App.Data.POS.PosTransactionObj.Item item in Transaction.Items.Where(p => p.RetailItem.AllowDiscount))
                    {
                        // The percentage path passes the rate string through unchanged, so each
                        // item works out its own discount. No rounding reconciliation is done
                        // here.
                        Transaction.ApplyDiscountToItem(item, rate, itemDiscount, gotDollar, gotCost);
                    }
                }
            }
            else
            {
                // A non-sale discount applies only to the highlighted line. With no line selected,
                // nothing changes and no error is set.
                if (this.SelectedItem != null)
                {
                    Transaction.ApplyDiscountToItem(this.SelectedItem, rate, itemDiscount, gotDollar, gotCost, true);
                }
            }
        }

        private void ClearDiscounts()
        {
            // Reset existing discounts
            // This is the case where we are overriding previous discount settings
            foreach (WelraRix.App.Data.POS.PosTransactionObj.Item item in Transaction.Items)
            {
                // An empty rate with no discount item resets the line's discount.
                Transaction.ApplyDiscountToItem(item, "", null, false, false, true);
            }
            // Redrawn here because the early returns in ApplyDiscount would otherwise leave the
            // grid showing the discounts that were just cleared.
            this.RefreshDisplay();
        }



        /// <summary>
        /// Respond to events from other forms about new data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data"></param>
        /// <param name="result"></param>
        public override void Poke(System.Windows.Forms.Form sender, object data, object result)
        {
            var nxsender = sender as WelraRix.App.Forms.Shell.NxForm;
            var nxform = sender as WelraRix.Components.GUI.FormEx;

            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_OpenSale) != null)
            {
                if (this.CurrentTransactionClosed)
                {
                    // A new sale is loaded only when the current one is closed. Otherwise the
                    // request is ignored and the open sale is kept.
                    this.GetTransaction(((WelraRix.App.Forms.Pos.PosForm.Poke_OpenSale)data).PK_PosTransaction, null);
                    // Opening a sale always raises the pending-voucher check, so the check on show
                    // is skipped.
                    this.SkipTransactionCheckOnShow = true;
                    // There is a check for pending vouchers triggered when thr form opens
                    // this will always be the case if we just opened the transaction so skip
                }
            }

            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_AddItem) != null)
            {
                var t = (data as WelraRix.App.Forms.Pos.PosForm.Poke_AddItem);
                this.AddItemByPluOrBarCode(t.PluOrBarcode, t.Units.ToString(), t.Pk_Person, t.VoucherReference);
            }

            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_Items) != null)
            {
                var d = (data as WelraRix.App.Forms.Pos.PosForm.Poke_Items);
                if (!CheckTransactionStatus())
                {
                    return;
                }
                foreach (var pokeItem in d.Items)
                {

                    if (pokeItem.Fk_TourBooking > 0 && d.Items.First(p => p.Fk_TourBooking == pokeItem.Fk_TourBooking) == pokeItem)
                    {
                        // Any lines already on the sale for this booking are removed first, at the
                        // booking's first item only, so its later items keep the lines just added.
                        // Re-sending a booking then replaces its lines instead of duplicating
                        // them.
                        Transaction.RemoveBookingItems(pokeItem.Fk_TourBooking);
                    }

                    var retailItem = App.Cache.DB.RetailItem.Where(p => p.PLUcode == pokeItem.PluCode && p.Active).FirstOrDefault();
                    if (retailItem != null)
                    {
                        // A number of tests here regarding the manual addition of an item
                        // which should be blocked if these tests fail

                        if (!CheckUserForAddItem())
                        {
                            // A failed user check stops the remaining items as well, and it also
                            // skips the display refresh at the end of Poke.
                            return;
                        }

                        // Inserted just after the selected row, so the new line appears where the
                        // user is working.
                        var item = Transaction.AddItem(retailItem, pokeItem.Units, null, this.SelectedRowSequenceNumber + 1, true);
                        // The incoming price is tax inclusive and the line stores ex-tax prices.
                        // RecalcItem below rebuilds the totals from it.
                        item.UnitListPriceEx = App.Session.TaxCalculator.RemoveTax(pokeItem.PriceInc);
                        item.Pk_ItineraryComponent = pokeItem.Fk_ItineraryComponent;

                        if (pokeItem.Fk_TourBooking > 0)
                        {
                            item.Pk_TourBooking = pokeItem.Fk_TourBooking;
                            item.BookDateTime = pokeItem.BookingDateTime;
                            item.Description = pokeItem.BookingDescription;
                        }
                        Transaction.RecalcItem(item);
                    }
                }
            }


            // Don't accept the customer if item has clicked away from PosSales form
            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_SetCustomer) != null)
            {

                // A customer poke is accepted only while this form asked for one. A stale pick
                // from another screen is dropped, and the display is not refreshed.
                if (!LookingForCustomer)
                {
                    return;
                }
                var d = (data as WelraRix.App.Forms.Pos.PosForm.Poke_SetCustomer);

                this.SetCustomerReference(d.Pk_Customer);
                // Marks the poke as handled so the sender knows this form consumed it.
                d.PokeUsed = true;
                LookingForCustomer = false;
            }

            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_SetPerson) != null)
            {

                var person = (data as WelraRix.App.Forms.Pos.PosForm.Poke_SetPerson);
                bool okToChange = true;

                // A completing, completed or void sale cannot take a new person directly.
                // RefreshIfNew decides whether it can be replaced, and the person is set only if
                // it allows that.
                if (Transaction.Status >= PosTransaction.eStatus.Completed || Transaction.IsVoid)
                {
                    okToChange = RefreshIfNew(true);
                }

                if (okToChange)
                {
                    this.Transaction.Pk_Person = person.Fk_Person;
                    this.RefreshCustomerInfo();
                }
            }

            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_SetCustomerLoyalty) != null)
            {
                var d = (data as WelraRix.App.Forms.Pos.PosForm.Poke_SetCustomerLoyalty);
                ApplyCustomerLoyaltyDiscount(d.PluDiscount, d.Pk_Customer, d.Pk_CustomerLoyalty);
                d.PokeUsed = true;
                LookingForCustomer = false;
            }

            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_MembershipLookup) != null)
            {
                var d = (data as WelraRix.App.Forms.Pos.PosForm.Poke_MembershipLookup);
                // The lookup is started by another screen, so the password prompt is skipped for
                // it.
                SkipPasswordCheck = true;
                ShowCustomerLookupForm(d.SearchString, "");
            }

            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_PersonSettlement) != null)
            {
                AddPersonSettlement((data as WelraRix.App.Forms.Pos.PosForm.Poke_PersonSettlement));
            }

            // Redeem Gift Voucher/Multi Use Money
            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_RedeemTransItem) != null)
            {
                // Redemption goes ahead only when the sale is in a state that
                // CheckTransactionStatus accepts.
                if (CheckTransactionStatus())
                {
                    RedeemGV((data as WelraRix.App.Forms.Pos.PosForm.Poke_RedeemTransItem).VoucherRef);
                }
            }

            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_Bookings) != null)
            {
                var bookings = (data as WelraRix.App.Forms.Pos.PosForm.Poke_Bookings);
                // Booking numbers are wrapped in the legacy shape so both booking pokes go through
                // one loader. No prices are supplied here, so amounts come from the server.
                var legacyBookings = bookings.PK_TourBookings.Select(p => new WelraRix.App.Forms.Pos.PosForm.LegacyBookingData() { BookNum = p }).ToList();

                this.LoadBookings(legacyBookings, DTO.Application.BookingForPos2DTO.eBookingIDType.TourBookID);

                if (nxform != null)
                {
                    // FormEx is tested before NxForm, so a sender that is both takes focus details
                    // from the FormEx side. CallBackScreen is set only when the sender asks for
                    // focus back.
                    FormDataChangeObj.FocusForm = (eNxForms)nxform.NxFormEnum;
                    if (bookings.ReturnFocus)
                    {
                        CallBackScreen = nxform.ScreenKey;
                    }
                }
                else if (nxsender != null)
                {
                    FormDataChangeObj.FocusForm = nxsender.NxFormEnum;
                    if (bookings.ReturnFocus)
                    {
                        CallBackScreen = nxsender.ScreenKey;
                    }
                }
            }

            if ((data as List<WelraRix.App.Forms.Pos.PosForm.LegacyBookingData>) != null)
            {
                var bookings = (data as List<WelraRix.App.Forms.Pos.PosForm.LegacyBookingData>);
                // Legacy lists carry their own inc-tax prices, which override the server amounts.
                this.LoadBookings(bookings, DTO.Application.BookingForPos2DTO.eBookingIDType.TourBookID, true);
            }

            if ((data as WelraRix.App.Forms.Pos.PosForm.Poke_TourBookAccount) != null)
            {
                var d = (data as WelraRix.App.Forms.Pos.PosForm.Poke_TourBookAccount);
                // Account lines are added only when the sale is in a state that
                // CheckTransactionStatus accepts.
                if (!this.CheckTransactionStatus())
                {
                    return;
                }

                // Falls back to the default PLU when the commission PLU is not configured.
                var refundItem = App.Cache.DB.RetailItem.Where(p => p.PLUcode == App.Session.SysSettings.Pos_CashCommissionPLU)
                    .FirstOrDefault();
                if (refundItem == null)
                {
                    refundItem = App.Cache.DB.RetailItem.Where(p => p.PLUcode == App.Session.SysSettings.Pos_DefaultPLU).FirstOrDefault();
                }

                foreach (var item in d.TourBookAccountRecords)
                {
                    // The account amount is negated, so a positive account balance becomes a
                    // refund line. Its ex value uses the current tax rate, not the rate at booking
                    // time.
                    var priceEx = App.Session.TaxCalculator.RemoveTax(-item.AmountInc); // convert to Ex with current tax rate
                    var itemAdded = this.Transaction.AddItem(refundItem, 1, priceEx, 1, false);
                    if (itemAdded != null)
                    {
                        itemAdded.Pk_TourBooking = item.Pk_TourBooking;
                        itemAdded.BookDateTime = item.ProductDateTime;
                        itemAdded.Description = item.BookAccDesc;
                        // Links the line to the account record so settlement can match it.
                        itemAdded.Pk_TourBookAccount = item.Pk_TourBookAccount;  // Used by sales settlement
                    }
                }
                if (nxform != null)
                {
                    FormDataChangeObj.FocusForm = (eNxForms)nxform.NxFormEnum;
                    if (d.ReturnFocus)
                    {
                        CallBackScreen = nxform.ScreenKey;
                    }
                }
                else if (nxsender != null)
                {
                    FormDataChangeObj.FocusForm = nxsender.NxFormEnum;
                    if (d.ReturnFocus)
                    {
                        CallBackScreen = nxsender.ScreenKey;
                    }
                }
            }

            this.RefreshDisplay();
        }


        private void LoadBookings(List<WelraRix.App.Forms.Pos.PosForm.LegacyBookingData> bookings, DTO.Application.BookingForPos2DTO.eBookingIDType bookingIDType,
            bool useAmountInLegacyData = false)
        {
            // Set first because loading bookings has the same effect as opening a sale, so the
            // show-time check would be redundant.
            this.SkipTransactionCheckOnShow = true;

            // An unfinished EFTPOS payment must be resolved before items change. Otherwise nothing
            // is loaded.
            if (!RecoverEftposTransaction())
            {
                return;
            }

            var firstUserCode = bookings.Where(p => p.UserCode.HasValue()).Select(p => p.UserCode).FirstOrDefault();
            if (firstUserCode.HasValue())
            {
                // The first booking that carries a user code switches the current user before the
                // status check runs.
                App.Forms.MdiParent.SetCurrentUser(firstUserCode);
            }

            if (!CheckTransactionStatus())
            {
                return;
            }

            var bookingRequest = new DTO.Application.BookingForPos2DTO(bookingIDType);
            bookingRequest.BookingIDs = bookings.Select(p => p.BookNum).ToList();
            //Remove existing items with this
            var bookingdto = (DTO.Application.BookingForPos2DTO)App.Communication.DoAppRequest(bookingRequest, DTO.Application.AppRoutes.Application_BookingForPos2, true, true, 0).ResponseDTO;

            // All existing lines for every returned booking are removed before any are added. A
            // booking with several lines is then not deleted partway through being added.
            foreach (var posItem in bookingdto.PosItems)
            {
                this.Transaction.RemoveBookingItems(posItem.Pk_TourBooking);
            }

            foreach (var item in bookingdto.PosItems)
            {
                var retailItem = App.Cache.DB.RetailItem.Where(p =>  p.PLUcode == item.PluCode && p.Active).FirstOrDefault();
                // An unknown or inactive PLU still loads the booking under the default PLU. The
                // message keeps only the last missing code.
                if (retailItem == null)
                {
                    retailItem = App.Cache.DB.RetailItem.Where(p => p.PLUcode == App.Session.SysSettings.Pos_DefaultPLU).FirstOrDefault();
                    this.Transaction.Error_LastAction = "Product PLU {0} missing or inactive. Default used".FormatEx(item.PluCode);
                }
                decimal priceInc;

                if (useAmountInLegacyData)
                {
                    // Single throws if the booking number appears more than once or is missing
                    // from the legacy list.
                    priceInc = bookings.Where(p => p.BookNum == item.Pk_TourBooking).Select(p => p.PriceInc).Single();
                }
                else
                {
                    priceInc = item.AmountToPOSInc;
                }

                var priceEx = App.Session.TaxCalculator.RemoveTax(priceInc);
                var itemAdded = this.Transaction.AddItem(retailItem, 1, priceEx, 1, false);
                if (itemAdded != null)
                {
                    itemAdded.Pk_TourBooking = item.Pk_TourBooking;  
                    itemAdded.BookDateTime = item.ProductDateTime;
                    itemAdded.Description = item.ItemDescription;
                }
            }

            // Zero from the server means no link, so an existing customer or person on the sale is
            // kept.
            if (bookingdto.Pk_Customer > 0)
            {
                this.Transaction.Pk_Customer = bookingdto.Pk_Customer;
            }
            if (bookingdto.Fk_Person > 0)
            {
                this.Transaction.Pk_Person = bookingdto.Fk_Person;
            }

            // Run after all lines and the customer are set, because a refund charge depends on
            // what was loaded.
            CheckForRefundCharge();
            this.RefreshDisplay();
        }

        /// <summary>
        /// Applies the specified customer to the sale.
        /// <para>Applies customer level discounts or voucher level discounts in the case of a voucher which is customer specific.</para>
        /// </summary>
        public void SetCustomerReference(int pk_Customer, int pk_CustomerLoyalty = 0)
        {
            // Make sure user wishes to chance the customer link
            if (this.Transaction.Status == PosTransaction.eStatus.Posted || this.Transaction.Status == PosTransaction.eStatus.Completed)
            {
                string question = "Are you sure you want to link the selected customer to the current POS transaction? ";
                // A posted or completed sale needs confirmation and a successful customer link
                // before anything changes.
                if (NxDialogExtra.YesNo(this, question, "Link to Transaction ?", true, null, null, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // if need to give voucher for sale set up the voucher link
                if (!SetCustomerForPosTransaction(pk_Customer))
                {
                    return;
                }
            }

            // Sequence 1, or a sale with no customer yet, sets the sale-level customer. Other
            // sequence numbers change only their own line.
            if (this._SetCustomerItemSequenceNum == 1 || this.Transaction.Pk_Customer == 0)
            {
                this.Transaction.Pk_Customer = pk_Customer;
            }

            // Set changing item customer in line with
            var itemToChange = this.Transaction.Items.Where(p => p.SequenceNum == this._SetCustomerItemSequenceNum).FirstOrDefault();
            if (itemToChange != null)
            {
                itemToChange.Pk_Customer = pk_Customer;
                itemToChange.Pk_CustomerLoyalty = pk_CustomerLoyalty;
            }

            // Update any vouchers on the sale that don't yet have a Pk_Customer value
            // if we don't then RemoveCustomerRates() one day will be relying on the discount customer references to be correctly set
            foreach (var item in this.Transaction.Items.Where(p => p.ItemType == RetailItem.eItemType.MultiUseRetailVoucher && p.Pk_Customer == 0 | p.Pk_CustomerLoyalty == 0))
            {
                // Retail vouchers are brought in line with the chosen customer and loyalty record,
                // so later removal of customer rates can find them.
                item.Pk_Customer = pk_Customer;
                item.Pk_CustomerLoyalty = pk_CustomerLoyalty;
            }
        }

        private void RefreshCustomerInfo()
        {
            // Get customer records
            var customerIds = this.Transaction.Items.Where(p => p.Pk_Customer > 0).Select(p => p.Pk_Customer).ToList();
            if (this.Transaction.Pk_Customer > 0)
            {
                customerIds.Add(this.Transaction.Pk_Customer);
            }
            var existingCustomerIds = Transaction.Customers.Select(p => p.Pk_Customer).ToList();

            // Get person records
            var personIds = this.Transaction.Items.Where(p => p.Pk_Person > 0).Select(p => p.Pk_Person).ToList();
            if (this.Transaction.Pk_Person > 0)
            {
                personIds.Add(this.Transaction.Pk_Person);
            }
            var existingPersonIds = Transaction.Persons.Select(p => p.Pk_Person).ToList();

            // The server is queried only when some id is not already cached. A lookup replaces
            // both lists, not just the new entries.
            if ((customerIds.Except(existingCustomerIds).ToList().Count > 0) | (personIds.Except(existingPersonIds).ToList().Count) > 0)
            {
                var data = new WelraRix.App.Data.Customer.CustomerSearchObj();
                // Customer ids go as a comma-joined key and person ids as a list.
                data.Key = customerIds._Join(",");
                data.PersonIDs = personIds;

                data = this._CustomerController.SearchCustomers(data);
                this.Transaction.Customers = data.Customers.Select(
                    c => new WelraRix.App.Data.POS.PosTransactionObj.Customer()
                    {
                        Pk_Customer = c.ID,
                        FirstName = c.FirstName,
                        LastName = c.LastName,
                        Email = c.Email,
                        Phone = c.Phone,
                        PostalAddress = c.PostAddress,
                        HasStoredCC = c.HasStoredCC
                    }).ToList();

                this.Transaction.Persons = data.Persons.Select(
                        p => new WelraRix.App.Data.POS.PosTransactionObj.Person()
                        {
                            Pk_Person = p.Pk_Person,
                            FullName = p.FullName,
                            FirstName = p.FirstName,
                            LastName = p.LastName,
                            Email = p.Email,
                            Phone = p.Phone,
                            PostalAddress = p.PostAddress,
                            HasStoredCC = p.HasStoredCC
                        }).ToList();
            }

            if (Transaction.Pk_Person > 0)
            {
                // Single expects the person to be present exactly once after the refresh above.
                // Person takes priority over customer for display.
                WelraRix.App.Data.POS.PosTransactionObj.Person person = this.Transaction.Persons.Where(p => p.Pk_Person == this.Transaction.Pk_Person).Single();
                bsCustomer.DataSource = person;
                // Show Name Address if we have selected a primary customer
                this.tableLayoutPanel1.ColumnStyles[0].Width = 20;

                lblImportantNote.Text = person.HasStoredCC ? "Stored CC" : "";
                layoutImportantNote.Visibility = person.HasStoredCC ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else if (Transaction.Pk_Customer > 0)
            {
                WelraRix.App.Data.POS.PosTransactionObj.Customer customer = this.Transaction.Customers.Where(p => p.Pk_Customer == this.Transaction.Pk_Customer).Single();
                bsCustomer.DataSource = customer;

                this.tableLayoutPanel1.ColumnStyles[0].Width = 20;

                lblImportantNote.Text = customer.HasStoredCC ? "Stored CC" : "";
                layoutImportantNote.Visibility = customer.HasStoredCC ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                this.tableLayoutPanel1.ColumnStyles[0].Width = App.Session.SysSettings.POS_AlwaysShowCustomerPanel ? 20 : 0;
            }
        }

        private bool CurrentTransactionClosed
        {
            get
            {
                // No sale, a new sale and a completed sale count as closed. Any other status asks
                // VoidTransaction, which may void the open sale.
                if (Transaction == null)
                {
                    return true;
                }
                if (Transaction.Status == PosTransaction.eStatus.New)
                {
                    return true;
                }
                if (PosTransaction.Status_Completed.Contains(Transaction.Status))
                {
                    return true;
                }
                return VoidTransaction(false, false, GetCompletedOrVoidWording());
            }
        }
    }
}
