/*
 * Handles the POS form's action text box and item grid: keystrokes either move the grid focus,
 * change the selected line's quantity, delete it, or act as single-key menu shortcuts. Enter sends
 * the whole typed line to one of several routes: "/"-escaped function commands, "$" price entry,
 * "*" multipliers, PLU or barcode lookup, and finally membership or customer text. Adding an item
 * looks the code up in App.Cache.DB.RetailItem and then branches on item type for discounts, event
 * tickets, surcharges, gift vouchers and ordinary goods. Most paths report problems by writing
 * Transaction.Error_LastAction and then calling RefreshDisplay, which moves that text into
 * ScreenMsg once, rebinds the grid and rebuilds the status label.
 */
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.Data.POS;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.Server.Database;
using System;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    public partial class PosForm : NxForm
    {
        #region what makes the form a pos form

        /// <summary>
        /// Rebuilds the whole screen from Transaction; selectedItemSequenceNum is -1 unless a
        /// caller wants a particular line, such as a newly added item, focused after the rebind.
        /// </summary>
        void RefreshDisplay(int selectedItemSequenceNum = -1)
        {
            // Read before the grid's data source is replaced so the formatter and second display
            // can be told which row had focus.
            var selectedRow = gridView3.FocusedRowHandle;
            // Keeps the type in step with the total's sign: a Sale totalling -12.50 becomes a
            // Refund, and a Refund whose total is 0 or more becomes a Sale again unless it is a
            // reverse sale.
            if (Transaction.TotalValue < 0)
            {
                if (Transaction.TransactionType == PosTransaction.eTransactionType.Sale) Transaction.TransactionType = PosTransaction.eTransactionType.Refund;
            }
            else
            {
                if (Transaction.TransactionType == PosTransaction.eTransactionType.Refund && !Transaction.IsReverseSale) Transaction.TransactionType = PosTransaction.eTransactionType.Sale;
            }

            if (Transaction.Error_LastAction._HasValue())
            {
                ScreenMsg = new ScreenMessage()
                {
                    Message = Transaction.Error_LastAction,
                    IsError = true
                };
                // The error is consumed here so it shows only once; the next refresh without a
                // fresh error sets ScreenMsg to null.
                Transaction.Error_LastAction = null;
            }
            else
            {
                ScreenMsg = null;
            }

            RefreshCustomerInfo();

            // The same list feeds the grid, the formatter's row count and the second display, so
            // all three agree.
            var list = Transaction.DisplayData();
            gridPos.DataSource = list;
            gridPos.RefreshDataSource();
            PosGridViewHelper.FormatPosGridView(gridView3, list.Count, selectedItemSequenceNum, selectedRow, Transaction, txtAction);

            // Two status lines: transaction id, type, status and user, then till and the
            // transaction date, e.g. "3 Mar 2024" followed by the short time; tour code, a void
            // marker and the Eftpos provider are appended after these.
            lblStatus.Text = $"TransID:<b>{Transaction.Pk_PosTransaction}</b>  Type:<b>{Transaction.TransactionType}</b>  Status:<b>{Transaction.Status}</b>  User:<b>{Transaction.UserCode}</b>";
            lblStatus.Text += Environment.NewLine + $"Till:<b>{Transaction.TillName}</b>  Date:<b>{Transaction.TransDateTime:d MMM yyyy} {Transaction.TransDateTime:t}</b>";
            if (Transaction.TourCode._HasValue())
            {
                lblStatus.Text += "  TourCode:<b>" + Transaction.TourCode + "</b>";
            }

            if (Transaction.IsVoid) lblStatus.Text += "  <b>*** VOID ***</b>";

            lblStatus.Text += $"  Eftpos:<b>{EftposHelper.EftposProviderName}</b>";

            // The customer display gets the same row count and selection values as the main grid
            // formatter.
            RefreshSecondDisplay(list.Count, selectedItemSequenceNum, selectedRow, Transaction);
        }

        #endregion

        #region navigation through text box and grid

        /// <summary>
        /// Up and Down move the grid focus by one row while typing continues in the box; Escape
        /// only empties the box here, and the same key also arrives in txtAction_KeyPress as a
        /// character, where it runs ClearTransaction.
        /// </summary>
        private void txtAction_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)Keys.Up:
                    MoveSelection(-1);
                    break;
                case (int)Keys.Down:
                    MoveSelection(+1);
                    break;
                case (int)Keys.Escape:
                    TryClear();
                    break;
                case (int)Keys.Delete:
                    DeleteItem();
                    break;
            }
        }

        void ClearTransaction()
        {
            // The flag is true when either panel is in a submenu, so a reset is only offered when
            // both panels were already at their root menu before being sent back to root.
            var inSubMenu = !buttonPanelRight.AtRootMenu | !buttonPanelBottom.AtRootMenu;
            // Both panels are returned to their root menu whatever the flag says; the flag only
            // decides whether a reset is offered.
            buttonPanelBottom.ToRootMenu();
            buttonPanelRight.ToRootMenu();


            if (!inSubMenu)
            {
                // Only do the Reset when already on root menu
                if (Transaction.Status == PosTransaction.eStatus.AddingItems && Transaction.Items.Count > 0)
                {
                    // Items are removed only while the sale is still adding items, has at least
                    // one line, and the user confirms.
                    if (NxDialogExtra.YesNo(this, "Remove items from sale ?", "Reset sale") == DialogResult.Yes)
                    {
                        Transaction.Items.Clear();
                        RefreshDisplay();
                    }
                }
            }


        }

        /// <summary>
        /// Filters characters typed into the action box: digits always go through, some characters
        /// act as commands, and the rest may trigger a menu shortcut.
        /// </summary>
        private void txtAction_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Always allow numbers
            if (Char.IsNumber(e.KeyChar))
            {
                return;
            }

            // Enter is character 13, which Char.IsWhiteSpace treats as white space, so it is
            // excluded here to reach the switch below; spaces and tabs are simply swallowed.
            if (Char.IsWhiteSpace(e.KeyChar) && e.KeyChar != (char)Keys.Enter)
            {
                e.Handled = true;
            }
            else
            {
                // If we're not doing as command, chage letters to the option
                switch (e.KeyChar)
                {
                    case (char)Keys.Escape:
                        ClearTransaction();
                        txtAction.EditValue = null;
                        break;
                    // '!' and '"' step the grid focus down and up, matching Down and Up in
                    // txtAction_KeyDown.
                    case '!':
                        MoveSelection(+1);
                        e.Handled = true;
                        break;
                    case '"':
                        MoveSelection(-1);
                        e.Handled = true;
                        break;
                    case (char)Keys.Enter:
                        // Enter on an empty box does nothing but is still marked handled.
                        if (!txtAction.Text.Empty()) ProcessEnterKey();
                        e.Handled = true;
                        break;
                    // '+' and '-' change the selected line's units by one instead of being typed.
                    case '+':
                        ChangeItemCount(+1);
                        e.Handled = true;
                        break;
                    case '-':
                        ChangeItemCount(-1);
                        e.Handled = true;
                        break;
                }

                // See it the key matches a key...
                if (!e.Handled && !IsActionEscaped(txtAction.Text))
                {
                    ScreenMsg = null;
                    // The text typed so far, before this character, is passed as the menu action's
                    // argument; e.g. typing "5" then a menu key hands "5" to that menu item.
                    var processed = ProcessMenuFromCharacter(e.KeyChar, txtAction.Text);
                    if (processed)
                    {
                        e.Handled = true;
                        // When a menu consumed the key, the character is not inserted and the box
                        // is cleared.
                        txtAction.EditValue = null;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a single character to a menu item; the right panel is searched first, so a key
        /// defined on both panels uses the right panel's item.
        /// </summary>
        bool ProcessMenuFromCharacter(char menuCodeChar, string text)
        {
            var menuCode = menuCodeChar.ToString();
            bool processed = false;
            // First check root menu that is always 
            var menuItem = buttonPanelRight.GetMenuItemForKey(menuCode);
            if (menuItem == null)
            {
                menuItem = buttonPanelBottom.GetMenuItemForKey(menuCode);
            }

            if (menuItem != null)
            {
                processed = ProcessMenuEvent(buttonPanelRight, menuItem, text, menuCode);
            }
            return processed;
        }

        /// <summary>
        /// Empty text returns false before StartsWith is reached.
        /// </summary>
        bool IsActionEscaped(string txt)
        {
            if (txt.Empty()) return false;
            return txt.StartsWith("/");
        }

        /// <summary>
        /// Removes every "/", not just the leading one; "/ab/c" becomes "abc".
        /// </summary>
        string InputWithoutEscapeChar(string details)
        {
            return details.Replace("/", "");
        }

        #endregion

        #region process text based input

        /// <summary>
        /// Runs when Enter is pressed with text in the box; all white space is removed first, so "3
        /// * 1234" is handled as "3*1234".
        /// </summary>
        void ProcessEnterKey()
        {
            ScreenMsg = null;
            var text = txtAction.Text._RemoveAllWhiteSpace();

            // Escaped text and text beginning with the LegacyTicketRetail description followed by
            // "=" both go to ProcessFunctionCommand.
            if (IsActionEscaped(text) || text._StartsWith($"{ePosCommand.LegacyTicketRetail.GetDescription()}="))
            {
                ProcessFunctionCommand(text);
            }
            else
            {
                // Order of precedence: "$" sets the selected line's price (only when a line is
                // selected), text with "*" is a multiplier, otherwise the text is tried as a PLU
                // or barcode for one unit.
                if      (text.StartsWith("$") && SelectedItem != null)       SetItemPrice(SelectedItem, text);
                else if (text.Contains("*"))                                 ProcessMultiplier(text);
                else if (!AddItemByPluOrBarCode(text, "1"))
                {
                    // Escaped text took the first branch, so isEscaped is false on this path and
                    // membership prefixes with a trailing letter can still reach the menu route.
                    var isEscaped = IsActionEscaped(text);
                    ProcessMembershipText(text, isEscaped);
                }
            }

            // When the last action left an error on screen the typed text is kept so it can be
            // corrected, and no second refresh happens here.
            if (!(ScreenMsg?.IsError ?? false))
            {
                txtAction.EditValue = null;
                RefreshDisplay();
            }
        }

        /// <summary>
        /// Interprets text that was not a retail item: a URL or a membership-style code opens the
        /// customer lookup, and a trailing letter can act as a menu key applied to the rest.
        /// </summary>
        void ProcessMembershipText(string text, bool isEscaped)
        {
            // First and Last need at least one character, so this expects non-empty text.
            var lastChar = text.ToUpper().ToCharArray().Last();
            var firstChar = text.ToUpper().ToCharArray().First();

            var processed = false;
            // For a URL only the last path segment is used as the lookup key; ".../card/ABC123"
            // looks up "ABC123".
            if (text.IsUrl())
            {
                var lastSegment = text.Split('/')?.Last();
                Transaction.Error_LastAction = null;
                RefreshDisplay();

                ShowCustomerLookupForm(lastSegment, "");
                processed = true;
            }
            else
            {
                // Text starting with M, P or "|" and ending in a letter, when not escaped, runs
                // that letter as a menu key on the rest; otherwise the whole text goes to the
                // customer lookup.
                switch (firstChar)
                {
                    case 'M':
                    case 'P':
                    case '|':
                        if (Char.IsLetter(lastChar) && !isEscaped)
                        {
                            processed = ProcessCommandWithoutLastChar(text, lastChar);
                            break;
                        }

                        ShowCustomerLookupForm(text, "");
                        processed = true;
                        break;
                    // Any other leading character is handled only when the text ends in a letter;
                    // all-digit text leaves processed false and nothing is refreshed.
                    default:
                        if (Char.IsLetter(lastChar))
                        {
                            processed = ProcessCommandWithoutLastChar(text, lastChar);
                        }

                        break;
                }
            }

            // The error is cleared only after something handled the text, so an unhandled entry
            // keeps any error set earlier.
            if (processed)
            {
                Transaction.Error_LastAction = null;
                RefreshDisplay();
            }
        }

        /// <summary>
        /// Handles a command line of the form "/NAME=options": the part before "=" with slashes
        /// removed is the command and the part after is the options.
        /// </summary>
        void ProcessFunctionCommand(string instruction)
        {
            var command = InputWithoutEscapeChar(instruction.TextBefore("="));
            var options = instruction.TextAfter("=");
            var lastChar = instruction.ToCharArray().Last();

            // The command is upper-cased and matched against the enum descriptions, falling back
            // to ePosCommand.Unknown.
            var posCommand = command.ToUpper().GetValueFromDescription(ePosCommand.Unknown);
            switch (posCommand)
            {
                // Recognised commands without a case here are ignored.
                default:
                    return;
                case ePosCommand.Unknown:
                    // Unrecognised commands starting with "%" are voucher scans; other non-empty
                    // text goes to membership handling with the escape flag of the original line,
                    // so "/M123X" goes to the customer lookup rather than running menu key X.
                    if (command.StartsWith("%"))
                    {
                        DoVoucherScan(command);
                    }
                    else if (!command.Empty())
                    {
                        var isEscaped = IsActionEscaped(instruction);
                        ProcessMembershipText(command, isEscaped);
                    }
                    break;
                case ePosCommand.TicketEvent:
                    NxDialogExtra.Exclamation(this, "Tickets for Events cannot be scanned in the POS screen", "POS scan");
                    break;
                case ePosCommand.TicketsSaleAdmission:
                    RedeemAdmissionTickets(instruction);
                    break;
                case ePosCommand.TicketRetail:
                case ePosCommand.LegacyTicketRetail:
                    // Retail ticket scans pass the whole instruction without slashes, not just the
                    // options.
                    DoVoucherScan(InputWithoutEscapeChar(instruction));
                    break;
                case ePosCommand.PromotionVoucher:
                case ePosCommand.LegacyPromo:
                case ePosCommand.LegacyVoucher:
                    ApplyPromotion(InputWithoutEscapeChar(instruction));
                    break;
                case ePosCommand.GiftVoucher:
                    // Gift voucher redemption receives only the text after "=".
                    RedeemGiftVoucher(options);
                    break;
                case ePosCommand.Receipt:
                    // A receipt is loaded only when the current transaction is closed; the options
                    // are read as its number.
                    if (CurrentTransactionClosed)
                    {
                        GetTransaction(options._Int());
                    }
                    break;
                case ePosCommand.Membership:
                    var isEscapedInstruction = IsActionEscaped(instruction);
                    ProcessMembershipText(InputWithoutEscapeChar(instruction), isEscapedInstruction);
                    break;
            }
        }

        /// <summary>
        /// Splits off the final character as a menu key; "1234X" runs key 'X' with "1234" as its
        /// argument.
        /// </summary>
        bool ProcessCommandWithoutLastChar(string command, char lastChar)
        {
            var newCommand = command.Remove(command.Length - 1);
            return ProcessMenuFromCharacter(lastChar, newCommand);
        }

        /// <summary>
        /// Treats a digit group longer than three characters as an item code and the other as
        /// units: "3*12345" and "12345*3" both add item 12345 with 3 units, while "5*" or "*5" set
        /// the selected line's quantity to 5.
        /// </summary>
        void ProcessMultiplier(string txt)
        {
            var firstPart = txt.NumbersAtStart();
            var lastPart = txt.NumbersAfter('*');

            if (firstPart.Length > 3)
            {
                AddItemByPluOrBarCode(firstPart, lastPart);
            }
            else if (lastPart.Length > 3)
            {
                AddItemByPluOrBarCode(lastPart, firstPart);
            }
            else if (firstPart.HasValue())
            {
                SetQuantity(firstPart._Int());
            }
            else if (lastPart.HasValue())
            {
                SetQuantity(lastPart._Int());
            }

            // The box is cleared whichever branch ran, including when none did.
            txtAction.EditValue = null;
        }

        /// <summary>
        /// Returns false when a rule refuses the price or the prompt is cancelled; it returns true
        /// without changing anything when item or its RetailItem is null.
        /// </summary>
        bool SetItemPrice(PosTransactionObj.Item item, string txt, string caption = "Set item sell price")
        {
            // Only set prices on prompt or retricted items
            if (item != null && item.RetailItem != null && item.RetailItem.PriceType != RetailItem.ePriceType.Fixed)
            {
                // Negative units on a gift voucher mean it is being redeemed, so its value is
                // locked.
                if (item.ItemType== RetailItem.eItemType.GiftVoucher && item.Units <0)
                {
                    Transaction.Error_LastAction = "You cannot change the gift voucher price when redeeming";
                    return false;
                }

                // A positive value from the command line is applied without a dialog; zero or
                // less, including the empty text used after adding an item, opens the amount
                // prompt.
                decimal amount = txt.Val();

                if (amount > 0)
                {
                    // From cmd line so no dialogue
                    item.UnitListPriceEx = Math.Round(App.Session.TaxCalculator.RemoveTax(amount), 4);
                }
                else
                {
                    // The prompt shows the current price with tax added, rounded to 2 places; the
                    // entered amount is stored without tax, rounded to 4 places.
                    using (var f = new popAmount())
                    {
                        f.ShowAsDialogue(App.Session.TaxCalculator.AddTax(item.UnitListPriceEx, 2), caption);
                        // This check runs before the dialog result, so a zero or negative amount
                        // on an issued gift voucher is refused even when the dialog was cancelled.
                        if (f.Amount <= 0 && item.ItemType == RetailItem.eItemType.GiftVoucher && item.Units > 0)
                        {
                            Transaction.Error_LastAction = "You cannot issue a Gift Voucher for a zero or negative amount ";
                            return false;
                        }
                        else
                        if (f.DialogResult == DialogResult.OK)
                        {
                            item.UnitListPriceEx = Math.Round(App.Session.TaxCalculator.RemoveTax(f.Amount), 4);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // Line totals are recalculated after either price path.
                Transaction.RecalcItem(item);
            }
            else if (item != null && item.RetailItem != null && item.RetailItem.PriceType == RetailItem.ePriceType.Fixed)
            {
                // Fixed-price items refuse a price change and report the item's description.
                Transaction.Error_LastAction = $"You cannot set the sale price for '{item.RetailItem.ItemDesc}'. It has a fixed price.";
                return false;
            }

            return true;
        }
        #endregion

        #region processing fo items added

        /// <summary>
        /// Runs the current-user selection; when a user code is then present the error is cleared,
        /// and the result is true only when no error remains.
        /// </summary>
        bool CheckUserForAddItem()
        {
            SelectCurrentUser();
            if (Transaction.UserCode._HasValue())
            {
                Transaction.Error_LastAction = null;
                RefreshDisplay();
            }
            return Transaction.Error_LastAction.Empty();
        }

        /// <summary>
        /// Returns whether a retail item was found, not whether a line was added, so
        /// ProcessEnterKey tries membership handling only for unknown codes.
        /// </summary>
        bool AddItemByPluOrBarCode(string pluOrBarCode, string units, int Pk_Person = 0, string voucherReference = null)
        {
            var wasRetailItem = false;
            Transaction.Error_LastAction = null;

            if (!CheckTransactionStatus()) return wasRetailItem;
            if (!CheckUserForAddItem()) return wasRetailItem;

            int pluCode = 0;
            RetailItem retailItem = null;
            // Lookup order is active PLU, active barcode, inactive PLU, inactive barcode, taking
            // the first match; "0012" is tried as PLU 12 and as barcode "0012".
            if (Int32.TryParse(pluOrBarCode, out pluCode))
            {
                retailItem = App.Cache.DB.RetailItem.Where(p => (p.PLUcode == pluCode && p.Active)).FirstOrDefault();
            }

            if (retailItem == null)
            {
                retailItem = App.Cache.DB.RetailItem.Where(p => (p.BarCode == pluOrBarCode && p.Active)).FirstOrDefault();
            }

            if (retailItem == null && Int32.TryParse(pluOrBarCode, out pluCode))
            {
                retailItem = App.Cache.DB.RetailItem.Where(p => (p.PLUcode == pluCode && !p.Active)).FirstOrDefault();
            }

            if (retailItem == null)
            {
                retailItem = App.Cache.DB.RetailItem.Where(p => (p.BarCode == pluOrBarCode && !p.Active)).FirstOrDefault();
            }

            var newSeq = -1; // sequence of new item so selection can happen after
            if (retailItem == null)
            {
                Transaction.Error_LastAction = $"No retail item could be found with a PLU or Barcode = {pluOrBarCode}";
            }
            else
            {
                wasRetailItem = true;
                // Restricted items require the password from system settings; cancelling returns
                // true with nothing added.
                if (retailItem.PriceType == RetailItem.ePriceType.Restricted)
                {
                    using (var f = new popPassword(false))
                    {
                        f.ShowAsDialogue(App.Session.SysSettings.POS_RestrictedItemPassword, "Restricted item password required", false, "A password has been set for this retail item.Please enter to continue", null);
                        if (f.DialogResult != DialogResult.OK) return wasRetailItem;
                    }
                }

                var extraInfo = (string)null;
                // When extra information is required, cancelling or leaving it empty stops the
                // add; the text is later appended to the line description.
                if (retailItem.ExtraInfoRequired == true)
                {
                    var result = InputBox.Show("Extra information required: " + retailItem.ExtraInfo, "Extra information required");
                    if (!result.OK) return wasRetailItem;
                    if (result.Text._NullOrEmpty()) return wasRetailItem;
                    extraInfo = result.Text;
                }

                PosTransactionObj.Item newItem = null;
                // Discount and event-ticket items are handled by their own routines and leave
                // newItem null, so nothing below applies to them.
                if (retailItem.ItemType == RetailItem.eItemType.DiscountSale || retailItem.ItemType == RetailItem.eItemType.DiscountLine)
                {
                    ProcessDiscountItem(retailItem, false);
                }
                else if (retailItem.ItemType == RetailItem.eItemType.EventTicket)
                {
                    AddEventItems();
                }
                else if (retailItem.ItemType == RetailItem.eItemType.Surcharge)
                {
                    // Surcharge amount comes from the item description: one starting with "$" is
                    // that amount, and one containing "%" is that rate of the balance, e.g. 10
                    // with a balance of 80 gives 10 × 80 × 0.01 = 8.
                    decimal val = 0;
                    if (retailItem.ItemDesc.StartsWith("$"))
                    {
                        val = retailItem.ItemDesc.Val();
                    }
                    else if (retailItem.ItemDesc.Contains("%"))
                    {
                        val = retailItem.ItemDesc.Val() * Transaction.Balance * 0.01m;
                    }
                    // A zero surcharge adds no line.
                    if (val != 0)
                    {
                        retailItem.PriceInc = val;
                        Transaction.AddItem(retailItem, 1);
                    }
                }
                else if (retailItem.ItemType == RetailItem.eItemType.GiftVoucher)
                {
                    // Fixed-price gift vouchers must have a positive price before one is added.
                    if (retailItem.PriceType == RetailItem.ePriceType.Fixed && retailItem.PriceInc <= 0)
                    {
                        Transaction.Error_LastAction = "You cannot issue a fixed price Gift Voucher with a zero or negative amount.";
                    }
                    else
                    {
                        newItem = Transaction.AddItem(retailItem, 1);
                        if (newItem != null)
                        {
                            if (retailItem.PriceType == RetailItem.ePriceType.Prompt)
                            {
                                // A prompt-price voucher whose description mentions "reissue" or
                                // "re-issue" is preset to the negative of the balance without tax
                                // before the price prompt opens.
                                if (newItem.Description._Contains("reissue") || newItem.Description._Contains("re-issue"))
                                {
                                    if (newItem.ItemType == RetailItem.eItemType.GiftVoucher)
                                        newItem.UnitListPriceEx = -Math.Round(App.Session.TaxCalculator.RemoveTax(Transaction.Balance), 4);
                                }
                                // Cancelling or refusing the voucher amount removes the line just
                                // added.
                                if (!SetItemPrice(newItem, "", "Set the gift voucher amount"))
                                {
                                    Transaction.Items.Remove(newItem);
                                    newItem = null;
                                }
                            }
                            if (newItem != null)
                            {
                                using (var f = new popGiftVoucherInfo())
                                {
                                    // Expiry starts from the settings duration, replaced by the
                                    // item's ExtraInfo when that is a valid duration string; six
                                    // months from today is kept if extending the date throws.
                                    var duration = App.Session.SysSettings.GiftVoucher_DefaultDuration;
                                    if (DateTimeEx.IsValidTimeSpanString(retailItem.ExtraInfo)) duration = retailItem.ExtraInfo;
                                    DateTime dt = DateTime.Today.AddMonths(6);
                                    try
                                    {
                                        dt = DateTimeEx.ExtendDateByValidityString(DateTime.Today, duration);
                                    }
                                    catch
                                    {

                                    }

                                    f.ShowAsDialogue(Transaction.Pk_Person, Transaction.Pk_Person, null, dt);
                                    if (f.DialogResult == DialogResult.OK)
                                    {
                                        if (newItem != null)
                                        {
                                            // The recipient is written to the line, the purchaser
                                            // becomes the transaction's person, and a chosen
                                            // recipient person is linked to the line.
                                            newItem.DiscountNote = $"gv-to:{f.RecipientName}|";
                                            newItem.VoucherTo = f.RecipientName;
                                            newItem.VoucherToFirstName = f.ToFirstName;
                                            newItem.VoucherToLast = f.ToLastName;
                                            Transaction.Pk_Person = f.Purchaser.Pk_Person;
                                            newItem.VoucherMessage = f.VoucherMessage;
                                            newItem.VoucherExpiry = f.ExpiryDate;
                                            if (f.Recipient != null)
                                            {
                                                newItem.Pk_Person = f.Recipient.Pk_Person;
                                            }
                                            RefreshCustomerInfo();
                                        }
                                    }
                                    else
                                    {
                                        // Cancelling the voucher details removes the line.
                                        Transaction.Items.Remove(newItem);
                                        newItem = null;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Ordinary items: a units value of 0 becomes 1.
                    int unitsPassed = units._Int();
                    if (unitsPassed == 0) unitsPassed = 1;
                    if (Transaction.TransactionType == PosTransaction.eTransactionType.Exchange)
                    {
                        // In an exchange a "Yes" makes the units negative, so 2 becomes -2.
                        if (NxDialogExtra.YesNo(this, "Is this item being returned ?", "Item Exchange") == DialogResult.Yes) unitsPassed = -Math.Abs(unitsPassed);
                    }

                    // The line is inserted after the selected row; with no selection
                    // SelectedRowSequenceNumber is 0, giving position 1.
                    newItem = Transaction.AddItem(retailItem, unitsPassed, null, SelectedRowSequenceNumber + 1);

                    // Prompt-price items ask for a price straight away and are removed if that is
                    // cancelled or refused.
                    if (newItem != null && retailItem.PriceType == RetailItem.ePriceType.Prompt)
                    {
                        if (!SetItemPrice(newItem, ""))
                        {
                            Transaction.Items.Remove(newItem);
                            newItem = null;
                        }
                    }
                }

                // A person passed by the caller is attached to the transaction only when it has
                // none yet.
                if (Transaction.Pk_Person == 0) Transaction.Pk_Person = Pk_Person;

                if (newItem != null)
                {
                    // Gift vouchers keep a recipient person from the voucher dialog unless the
                    // caller supplied one.
                    if (Pk_Person != 0 || newItem.ItemType != RetailItem.eItemType.GiftVoucher) newItem.Pk_Person = Pk_Person;
                    newItem.VoucherReference = voucherReference;

                    // Lines still without a person: membership items and multi-use vouchers
                    // without a customer require the customer form, and cancelling removes the
                    // line.
                    if (newItem.Pk_Person == 0)
                    {
                        if (newItem.ItemType == RetailItem.eItemType.MultiUseRetailVoucher && newItem.Pk_Customer == 0)
                        {
                            var ok = ShowCustomerForm(newItem.SequenceNum, true, newItem.ItemType);
                            if (!ok)
                            {
                                Transaction.Items.Remove(newItem);
                            }
                        }
                        else if (newItem.ItemType == RetailItem.eItemType.Membership)
                        {
                            var ok = ShowCustomerForm(newItem.SequenceNum, true, newItem.ItemType);
                            if (!ok)
                            {
                                Transaction.Items.Remove(newItem);
                            }
                        }
                        else if (newItem.ItemType == RetailItem.eItemType.MultiUseRetailVoucher)
                        {
                            // A multi-use voucher that already has a customer asks for the card to
                            // be scanned; cancelling keeps the existing reference.
                            var result = InputBox.Show("Scan multi use card", "Multi use voucher", newItem.VoucherReference);
                            if (result.OK) newItem.VoucherReference = result.Text.Trim();
                        }
                    }
                    // The new item's line is selected on the following refresh.
                    newSeq = newItem.SequenceNum;
                    if (extraInfo.HasValue())
                    {
                        // E.g. "Cap" with extra info "Blue" becomes "Cap (Blue)".
                        newItem.Description = newItem.Description + " (" + extraInfo + ")";
                    }
                }

                txtAction.EditValue = null;
                txtAction.Focus();
            }

            // Runs whether or not an item was found, so a lookup error is shown; newSeq is -1 when
            // no line was added.
            RefreshDisplay(newSeq);

            return wasRetailItem;
        }

        #endregion

        #region Grid handling process grid selection and double click

        /// <summary>
        /// Returns the transaction line behind the focused grid row, or null when no row is focused
        /// or the handle is not below Items.Count.
        /// </summary>
        PosTransactionObj.Item SelectedItem
        {
            get
            {
                var posGridView = gridPos.MainView as GridView;
                var selectedRow = posGridView.FocusedRowHandle;
                if (selectedRow >= 0 && selectedRow < Transaction.Items.Count)
                {
                    return ((posGridView.GetRow(selectedRow) as PosTransactionObj.DisplayItem).Obj as PosTransactionObj.Item);
                }
                return null;
            }
        }

        /// <summary>
        /// Adds change to the focused row handle; the range of that handle is left to the grid.
        /// </summary>
        void MoveSelection(int change)
        {
            var posGridView = gridPos.MainView as GridView;
            posGridView.FocusedRowHandle = posGridView.FocusedRowHandle + change;
        }

        /// <summary>
        /// Sequence numbers are renumbered before reading so the value matches the current order; 0
        /// means no selection.
        /// </summary>
        int SelectedRowSequenceNumber
        {
            get
            {
                Transaction.ResetSequenceNumbers();
                var item = SelectedItem;
                if (item == null) return 0;
                else return item.SequenceNum;
            }
        }

        #endregion

        #region grid input processing
        void TryClear()
        {
            txtAction.EditValue = null;
        }

        /// <summary>
        /// '+' on a line of 3 units gives 4; '-' on 1 unit asks for 0, which SetQuantity ignores.
        /// </summary>
        void ChangeItemCount(int change)
        {
            var selectedItem = SelectedItem;
            if (selectedItem != null)
            {
                SetQuantity(selectedItem.Units + change);
            }
        }

        /// <summary>
        /// The entered amount is truncated to whole units, and 0 or a cancelled dialog leaves the
        /// line as it is.
        /// </summary>
        void DoSetUnits()
        {
            var selectedItem = SelectedItem;
            if (selectedItem == null) return;
            using (var f = new popAmount())
            {
                f.ShowAsDialogue(selectedItem.Units, "Change units", false, true);
                if (f.DialogResult == DialogResult.OK && f.Amount != 0)
                {
                    SetQuantity((int)f.Amount);
                }
            }
        }

        /// <summary>
        /// Lines of non-combining item types, or lines tied to a promotion voucher, keep their
        /// quantity.
        /// </summary>
        bool CanQuantityChange(PosTransactionObj.Item item)
        {
            bool can = true;
            if (RetailItem.ItemTypes_DontCombine.Contains(item.ItemType) || item.Pk_PromotionVocher > 0)
            {
                can = false;
            }
            return can;
        }

        /// <summary>
        /// Changes the selected line's units only when the sale allows changes and the new value is
        /// non-zero with the same sign, so 2 to -1 is refused and a sale line cannot become a
        /// return here.
        /// </summary>
        void SetQuantity(int units)
        {
            if (!Transaction.AllowChangeItems)
            {
                Transaction.Error_LastAction = "Items cannot be changed in the current sale";
            }
            else
            {
                var selectedItem = SelectedItem; // get this before we change the quantity
                if (selectedItem != null && CanQuantityChange(selectedItem))
                {
                    if (units != 0 && Math.Sign(selectedItem.Units) == Math.Sign(units))
                    {
                        if (CheckUserForAddItem())
                        {
                            RetailItem itemDiscount = null;
                            // A line with a discount has ApplyDiscountToItem called with an empty
                            // value before the unit change, then the discount item is processed
                            // again with recalcDiscount set, which re-prompts for custom rates or
                            // amounts.
                            if (selectedItem.Pk_Item_Discount > 0)
                            {
                                itemDiscount = App.Cache.DB.RetailItem.Where(p => p.PrimaryKey == selectedItem.Pk_Item_Discount).FirstOrDefault();
                                Transaction.ApplyDiscountToItem(selectedItem, "");
                            }

                            Transaction.SetUnits(selectedItem, units);

                            if (itemDiscount != null)
                            {
                                ProcessDiscountItem(itemDiscount, false, true);
                            }
                        }
                    }
                }
            }

            // The display is refreshed even when nothing changed, to show any error set above.
            RefreshDisplay();
        }

        /// <summary>
        /// Deletion is blocked when the sale does not allow item changes or once payments are being
        /// added.
        /// </summary>
        void DeleteItem()
        {
            if (!Transaction.AllowChangeItems)
            {
                Transaction.Error_LastAction = "Items cannot be changed in the current sale";
            }
            else if (Transaction.Status == PosTransaction.eStatus.AddingPayments)
            {
                Transaction.Error_LastAction = "Items cannot be deleted when adding payments";
            }
            else
            {
                var selectedItem = SelectedItem;
                if (selectedItem != null) Transaction.Items.Remove(selectedItem);
            }
            RefreshDisplay();
        }

        /// <summary>
        /// ExtraInfo decides the value: "%" prompts for a rate, "$" prompts for an amount, and
        /// anything else is passed to ApplyDiscount unchanged; returns false only when a prompt is
        /// cancelled.
        /// </summary>
        bool ProcessDiscountItem(RetailItem itemDiscount, bool refreshDisplay = true, bool recalcDiscount = false)
        {
            var value = itemDiscount.ExtraInfo;
            if (value._SameTim("%", false))
            {
                var f = InputBox.Show(recalcDiscount ? "Please re-enter the discount % rate as the units have changed" : "Please enter the discount % rate", "Custom percentage discount");
                if (!f.OK) return false;
                value = f.Text;
                // A bare rate gets a percent sign, so "15" becomes "15%".
                if (!value.Contains('%')) value += "%";
            }
            else if (value._SameTim("$", false))
            {
                using (var f = new popAmount())
                {
                    var txt = recalcDiscount ? "Please re-enter the discount amount" : "Please enter the discount amount";
                    f.ShowAsDialogue(0, txt, true, false);
                    if (f.DialogResult != DialogResult.OK) return false;
                    // The amount is formatted as currency text, so 5 becomes "$5.00".
                    value = f.Amount.ToString("$0.00");
                }
            }
            ApplyDiscount(itemDiscount, value);
            if (refreshDisplay) RefreshDisplay();
            return true;
        }
        #endregion

    }
}
