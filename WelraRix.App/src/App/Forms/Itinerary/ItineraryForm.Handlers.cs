/*
 * Runs the itinerary workspace. It builds the itinerary tree from the server's itinerary and shows
 * the chosen row's booking, package, person or payment on the right-hand tabs. On the left it
 * keeps a search list and the day's notes, and it hands lines to the till, emailer and other
 * screens. Other screens send their work through PokeAsync, which first waits for the one-time
 * preparation. The fields _Itinerary, _Meta, _AddPersonPending and the two reschedule markers
 * carry state between a button pressed here and the screen that answers it. SaveBooking and
 * SavePackage end by reading the itinerary again, so the tree and the tab stay in step after a
 * save.
 */
using DevExpress.Utils.Menu;
using WelraRix.App.Forms.Booking;
using WelraRix.App.Forms.Pos;
using WelraRix.App.Forms.Service;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.InternalAPI;
using WelraRix.Server.Database.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static WelraRix.Server.Database.BusinessObjects.ItineraryBO;

namespace WelraRix.App.Forms.Itinerary
{
    using Account = BookingBO.Account;
    using Booking = BookingBO.Booking;
    using BookItem = BookingBO.BookItem;
    using DepartureMeta = BookingBO.DepartureMeta;
    using PackageInstance = BookingBO.PackageInstance;

    /// <summary>
    /// The screen's work: the itinerary in the middle (its people, bookings, packages, retail and
    /// payments), found by the search on the left beside the day's notes, and on the right the tab
    /// of what is chosen in it: a booking of a departure, a package of its template, a person or a
    /// receipt. Other screens send it the person, departure or booking to work on (Poke).
    /// </summary>
    public partial class ItineraryForm : NxForm
    {
        /// <summary>
        /// Codes of the booking options that are no departure option: kept on a booking while they
        /// carry an amount (see InflateBooking).
        /// </summary>
        public const string OptionCode_Promotion = "PROMO";
        /// <summary>
        /// OptionCode_Promotion is the only one of these codes read in this file: Remove promotion
        /// drops the booking lines whose code matches it.
        /// </summary>
        public const string OptionCode_Cancel = "CANCEL";
        public const string OptionCode_Transport = "TRANSPORT";

        /// <summary>
        /// These are compared with a booking's BookStatusE. A new booking starts at 10. The booking
        /// search's status filter tests only for 20, so any other status counts as not cancelled.
        /// </summary>
        private const int BookStatus_Active = 10;
        private const int BookStatus_Cancelled = 20;

        /// <summary>
        /// Both clients are made once per form over the session's HttpClientApi, so every call on
        /// this screen goes through that one client.
        /// </summary>
        private readonly BookingAPI _BookingAPI = new BookingAPI(App_Session.HttpClientApi);
        private readonly ItineraryAPI _ItineraryAPI = new ItineraryAPI(App_Session.HttpClientApi);

        /// <summary>
        /// Set once a booking's departure details are on the screen; until then the pickup and
        /// dropoff lists' changes leave the booking's times alone.
        /// </summary>
        private bool _BookingInEditMode;

        /// <summary>
        /// Stays null until LoadItinerary first runs. LoadItinerary then replaces it whole with the
        /// server's copy, so a local change to it lasts only until the next load.
        /// </summary>
        private ItineraryEx _Itinerary;
        /// <summary>
        /// Read once in PrepareForm for the session's business unit. It feeds the account,
        /// extra-info and marketing lists and the default account of new bookings and packages.
        /// </summary>
        private BookingBO.BookingMeta _Meta;

        /// <summary>Set by Add person: the next person the People screen sends joins this itinerary.</summary>
        private bool _AddPersonPending;

        /// <summary>Set by the booking's Reschedule: the next departure sent here becomes this booking's.</summary>
        private int _RescheduleFk_TourBooking;

        /// <summary>Set by the package tab's Reschedule: the next package departure sent here becomes this package's.</summary>
        private string _RescheduleNxID_Package;

        /// <summary>
        /// Holds the display choices read on this screen: search mode, tree grouping, the left
        /// panel, the day notes, and the booking name and marketing fields.
        /// </summary>
        public Defaults FormDefaults { get; } = new Defaults();

        #region Start and pokes

        /// <summary>
        /// Starts PrepareForm only on the first call and hands every later caller the same task.
        /// Load and an early poke therefore share one preparation, and a failed preparation stays
        /// failed for all of them.
        /// </summary>
        private Task Prepared()
        {
            if (this._PrepareFormTask == null)
            {
                this._PrepareFormTask = PrepareForm();
            }
            return this._PrepareFormTask;
        }

        private async void ItineraryForm_Load(object sender, EventArgs e)
        {
            try
            {
                await Prepared();
            }
            catch (Exception)
            {
                // CheckPrepareFormTask tells the user of the failed load.
            }
            // This runs after the await whether preparation succeeded or threw, so it always sees
            // a finished task.
            CheckPrepareFormTask();
        }

        /// <summary>
        /// The lists of the booking and package tabs (accounts, extra info, marketing regions,
        /// statuses), the menus, the day's notes and the search of the working date.
        /// </summary>
        private async Task PrepareForm()
        {
            // The right-hand captions start empty until a row is chosen.
            lblRhsTop.Text = "";
            lblRhsLower.Text = "";
            LayoutBookingChange.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Each drop-down button gets a menu built from its enum. Every item's Tag holds the
            // enum key, which the click handlers cast back to their enum.
            BtnItineraryToPos.DropDownControl = Menu<ePosButtonMenu>(PosMenu_Click);
            BtnItineraryFunctions.DropDownControl = Menu<eItineraryFunctionsMenu>(ItineraryFunctionsMenu_Click);
            BtnEditBooking.DropDownControl = Menu<eBookingEditMenu>(BookingEditMenu_Click);
            BtnBookFunctions.DropDownControl = Menu<eBookingFunctionsMenu>(BookingFunctionsMenu_Click);
            // Bookings are shared with the Departures and check-in screens, so a booking may come checked in or completed.
            ListBookStatus._SetLookup(EnumEx.ToDictionary<WelraRix.Server.Database.TourBooking.eStatus>().ToList(), "Key", "Value");
            ListSaleType._SetLookup(EnumEx.ToDictionary<WelraRix.Server.Database.TourBooking.eSaleType>().ToList(), "Key", "Value");

            // The meta is asked for the session's business unit, or 0 when there is none. Accounts
            // are bound as sent, while extra info and regions fall back to empty lists when the
            // server sends null.
            _Meta = await _BookingAPI.Get_Meta(App.Session.BusinessUnit?.Fk_BusinessUnit ?? 0);
            ListAccount._SetLookup(_Meta.Accounts, "Fk_Account", "Name");
            ListPackageAccount._SetLookup(_Meta.Accounts, "Fk_Account", "Name");
            ListExtraInfo._SetLookup(_Meta.ExtraInfo ?? new List<BookingBO.MetaData>(), "Name", "Name");
            ListPackageExtraInfo._SetLookup(_Meta.ExtraInfo ?? new List<BookingBO.MetaData>(), "Name", "Name");
            ListMarketingRegion._SetLookup(_Meta.MarketingRegions ?? new List<BookingBO.MetaData>(), "Name", "Name");
            // One setting shows or hides the marketing region and the booking name items together.
            LayoutMarketing.Visibility = LayoutBookingName.Visibility = FormDefaults.ShowBookingNameMarketing
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            LayoutDayNotes.Visibility = FormDefaults.ShowDayNotes ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The left column is 21 wide, or 0 when HideLeftPanel is set. The Hide left panel menu
            // item applies the same expression.
            tableLayoutPanel1.ColumnStyles[0].Width = FormDefaults.HideLeftPanel ? 0 : 21;

            // Day notes and the first search load before the notes timer starts. If either throws,
            // the timer stays stopped and the error stays in the prepare task.
            await LoadDayNotes();
            await RunSearch();
            TimerDayNotes.Start();
        }

        /// <summary>
        /// Builds a popup with one item per entry of EnumEx.ToDictionary&lt;T&gt;. Each item is
        /// captioned with the entry's value, or with the enum member name for its key when the
        /// value is empty. All items share one click handler and are told apart by Tag.
        /// </summary>
        private DXPopupMenu Menu<T>(EventHandler click)
        {
            var menu = new DXPopupMenu();
            foreach (var item in EnumEx.ToDictionary<T>())
            {
                menu.Items.Add(new DXMenuItem(item.Value._HasValue() ? item.Value : typeof(T).GetEnumName(item.Key), click) { Tag = item.Key });
            }
            return menu;
        }

        /// <summary>
        /// The task is discarded, so the sender returns at once. PokeAsync catches and shows its
        /// own errors.
        /// </summary>
        public override void Poke(Form sender, object data, object result)
        {
            _ = PokeAsync(sender, data, result);
        }

        /// <summary>
        /// A person (from the People screen) starts an itinerary for them, or joins this one after
        /// Add person; a departure (Departures, Availability) starts a booking of it, or of its
        /// package; a booking to edit (Departures, check-in, Scheduler) is shown in its itinerary; a
        /// Scheduler slot starts a booking of its product at that time.
        /// </summary>
        public override async Task PokeAsync(Form sender, object data, object result)
        {
            try
            {
                // Every poke waits for preparation first, so a poke that arrives while the form is
                // still loading works on filled lists and a read _Meta.
                await Prepared();
                switch (data)
                {
                    case Poke_Person person:
                        // A person joins the open itinerary only after Add person. The flag is
                        // cleared before the call, so the next person sent starts a new itinerary
                        // of their own.
                        if (_AddPersonPending && _Itinerary != null)
                        {
                            _AddPersonPending = false;
                            await _ItineraryAPI.Put_ItineraryPerson(_Itinerary.Fk_Itinerary, person.Fk_Person);
                            await LoadItinerary(_Itinerary.Fk_Itinerary);
                        }
                        else
                        {
                            await NewItinerary(person.Fk_Person);
                        }
                        break;
                    // Case order matters. A waiting booking reschedule is tested before a waiting
                    // package reschedule, and only when neither is set does a departure start a
                    // new booking or package.
                    case Poke_Departure departure when _RescheduleFk_TourBooking > 0:
                        await RescheduleBooking(departure.DepartureKey);
                        break;
                    case Poke_Departure departure when _RescheduleNxID_Package._HasValue():
                        await ReschedulePackage(departure.DepartureKey);
                        break;
                    case Poke_Departure departure:
                        await NewFromDeparture(departure.DepartureKey);
                        break;
                    case Poke_EditBooking edit:
                        await EditBooking(edit.Fk_TourBooking);
                        break;
                    case Poke_New_Scheduler slot:
                        // A Scheduler slot is turned into a departure key from its start time and
                        // product code, typed Hire or Scheduler, and then handled like any other
                        // departure.
                        await NewFromDeparture(new DepartureKeyHelper(slot.StartDateTime, slot.ProdCode, prodType: slot.IsHire ? DepartureKeyHelper.DepartureType.Hire : DepartureKeyHelper.DepartureType.Scheduler).ToString());
                        break;
                    case Poke_Refresh _:
                        // With no itinerary shown, a refresh does nothing.
                        if (_Itinerary != null)
                            await LoadItinerary(_Itinerary.Fk_Itinerary);
                        break;
                }
            }
            catch (Exception ex)
            {
                // GetBaseException gives the innermost exception, so the box shows the underlying
                // error rather than a wrapper's message.
                NxDialog.Exclamation(this, ex.GetBaseException().Message, Text);
            }
        }

        #endregion

        #region Itinerary

        /// <summary>A new itinerary, with the person (if any) as its owner; it is shown, and a reschedule waiting for a departure is dropped.</summary>
        private async Task NewItinerary(int fk_Person)
        {
            DropReschedule();
            // The itinerary starts at the working date's value. The server returns its key, which
            // the person link and the reload both use.
            int fk_Itinerary = await _ItineraryAPI.Put_Itinerary(new ItineraryBO.Itinerary { StartDateTime = DateWorking.DateTime });
            // A person key of 0 comes from the New itinerary button or from a departure arriving
            // with nothing open; it leaves the itinerary without a person.
            if (fk_Person > 0)
            {
                await _ItineraryAPI.Put_ItineraryPerson(fk_Itinerary, fk_Person);
            }
            await LoadItinerary(fk_Itinerary);
        }

        /// <summary>
        /// Reads the itinerary from the server and rebinds everything built from it: the number,
        /// the internal note, the tree, and the person lists of the booking and package tabs. Most
        /// changes on this screen end by calling it.
        /// </summary>
        private async Task LoadItinerary(int fk_Itinerary)
        {
            _Itinerary = await _ItineraryAPI.Get(fk_Itinerary);
            TxtItineraryNum.EditValue = _Itinerary.Fk_Itinerary;
            NoteInternal.EditValue = _Itinerary.InternalNote;
            TreeItinerary.DataSource = ItineraryNodes(_Itinerary, FormDefaults.ItineraryDisplayMode);
            TreeItinerary.ExpandAll();
            ListBookPerson._SetLookup(_Itinerary.Persons, "Fk_Person", "FullName");
            ListPackagePerson._SetLookup(_Itinerary.Persons, "Fk_Person", "FullName");
        }

        /// <summary>
        /// The rows of the itinerary tree: the itinerary, its people, then its live components
        /// grouped by the display mode (date, person and date, or date and person), packages
        /// holding their own components, then the cancelled ones and the payments. Only component
        /// rows carry value and balance, so the footer sums the itinerary.
        /// </summary>
        internal static List<ItineraryTreeNode> ItineraryNodes(ItineraryEx itinerary, eItineraryDisplayMode mode)
        {
            var nodes = new List<ItineraryTreeNode>();
            // Node IDs are paths. The root is "I" and the caption rows are "P", "X" and "S". Group
            // builds parent + "/" + key, so the same person or date under two different parents
            // gives two separate nodes.
            nodes.Add(new ItineraryTreeNode { ID = "I", Caption = $"Itinerary #{itinerary.Fk_Itinerary}", NodeType = ItineraryTreeNode.eNodeType.Itinerary, Tag = itinerary });
            nodes.Add(new ItineraryTreeNode { ID = "P", ParentID = "I", Caption = "People", NodeType = ItineraryTreeNode.eNodeType.Caption });
            foreach (var person in itinerary.Persons)
            {
                nodes.Add(new ItineraryTreeNode { ID = "P" + person.Fk_Person, ParentID = "P", Caption = person.FullName, NodeType = ItineraryTreeNode.eNodeType.Person, Tag = new PersonWrapper(person) });
            }

            // The name comes from the itinerary's people, then from the name stored on the line,
            // then falls back to "Unassigned". The name is also the group key, so two people with
            // the same full name share one group.
            Func<ItineraryComponentEx, string> personName = c => itinerary.Persons.FirstOrDefault(p => p.Fk_Person == c.Fk_Person)?.FullName ?? c.PersonName ?? "Unassigned";
            // Only live lines are placed here, ordered by DateTime. Lines with no date sort first,
            // because LINQ orders a null DateTime before any value, and they fall under one "No
            // date" group.
            foreach (var comp in itinerary.Items.Where(p => !p.IsCancelled).OrderBy(p => p.DateTime))
            {
                string parent = "I";
                var date = comp.DateTime?.Date;
                string dateCaption = date.HasValue ? $"{date:ddd d MMM yyyy}" : "No date";
                // A line for person N on date D sits under I/NN/DD in PersonDatePackageBooking
                // mode and under I/DD/NN in DatePersonPackageBooking mode. In any other mode it
                // sits just under I/DD.
                if (mode == eItineraryDisplayMode.PersonDatePackageBooking)
                {
                    parent = Group(nodes, parent, "N" + personName(comp), personName(comp), ItineraryTreeNode.eNodeType.Person, new PersonWrapper(comp));
                }
                parent = Group(nodes, parent, "D" + dateCaption, dateCaption, ItineraryTreeNode.eNodeType.Date, new DateWrapper(comp));
                if (mode == eItineraryDisplayMode.DatePersonPackageBooking)
                {
                    parent = Group(nodes, parent, "N" + personName(comp), personName(comp), ItineraryTreeNode.eNodeType.Person, new PersonWrapper(comp));
                }
                // A package line gets one more level, keyed by its instance NxID, so the lines of
                // one package share a node within the same date and person group. A package that
                // spans two dates appears under both.
                if (comp.PackageInstanceNxID._HasValue())
                {
                    parent = Group(nodes, parent, "K" + comp.PackageInstanceNxID, comp.PackageName ?? "Package", ItineraryTreeNode.eNodeType.Package, new PackageWrapper(comp));
                    // The package group is marked with its NxID so that selecting it opens the
                    // package. Single finds exactly one match because Group keeps IDs unique.
                    nodes.Single(p => p.ID == parent).PackageInstanceNxID = comp.PackageInstanceNxID;
                }
                // Component nodes are keyed by the component number, so each line appears once in
                // the tree.
                nodes.Add(ComponentNode(comp, parent));
            }

            // Cancelled lines sit flat under "X", in the order the itinerary lists them, whatever
            // the display mode.
            var cancelled = itinerary.Items.Where(p => p.IsCancelled).ToList();
            if (cancelled.Any())
            {
                nodes.Add(new ItineraryTreeNode { ID = "X", ParentID = "I", Caption = "Cancelled", NodeType = ItineraryTreeNode.eNodeType.Caption, Tag = new CancelledWrapper() });
                // Cancelled lines are listed without value or balance, so the footer leaves them out.
                nodes.AddRange(cancelled.Select(p => ComponentNode(p, "X")).Select(p => { p.ValueInc = p.BalanceInc = null; return p; }));
            }
            // Payments sit under "S", keyed by POS transaction and captioned with their summary
            // and amount in currency format.
            if (itinerary.Settlements.Any())
            {
                nodes.Add(new ItineraryTreeNode { ID = "S", ParentID = "I", Caption = "Payments", NodeType = ItineraryTreeNode.eNodeType.Caption });
                nodes.AddRange(itinerary.Settlements.Select(p => new ItineraryTreeNode
                {
                    ID = "S" + p.Fk_PosTransaction, ParentID = "S", Caption = $"{p.Summary} {p.Amount:c}", NodeType = ItineraryTreeNode.eNodeType.Settlement, Tag = new SettlementWrapper(p),
                }));
            }
            return nodes;
        }

        /// <summary>
        /// Adds a group node only when its path ID is not present yet, and returns the ID either
        /// way so the caller can nest under it. The group's Tag comes from whichever component
        /// created it first.
        /// </summary>
        private static string Group(List<ItineraryTreeNode> nodes, string parent, string key, string caption, ItineraryTreeNode.eNodeType type, object tag)
        {
            string id = parent + "/" + key;
            if (!nodes.Any(p => p.ID == id))
            {
                nodes.Add(new ItineraryTreeNode { ID = id, ParentID = parent, Caption = caption, NodeType = type, Tag = tag });
            }
            return id;
        }

        private static ItineraryTreeNode ComponentNode(ItineraryComponentEx comp, string parent)
        {
            // A line counts as retail only when it has a retail item and no tour booking, so a
            // line with both shows as a booking. Retail rows put units in PaxUnits, and booking
            // rows put pax there.
            bool retail = comp.Fk_RetailItem > 0 && !(comp.Fk_TourBooking > 0);
            // The time is shown only when it is not exactly midnight, so date-only lines show no
            // 00:00.
            string time = comp.DateTime.HasValue && comp.DateTime.Value.TimeOfDay.Ticks > 0 ? $"{comp.DateTime:HH:mm} " : "";
            return new ItineraryTreeNode
            {
                ID = "C" + comp.Fk_ItineraryComponent,
                ParentID = parent,
                Caption = retail ? $"{comp.RetailItemName ?? comp.Summary}" : $"{time}{comp.ProdName ?? comp.ItemName}: {comp.Summary}",
                NodeType = retail ? ItineraryTreeNode.eNodeType.Retail : ItineraryTreeNode.eNodeType.Booking,
                Tag = retail ? (object)new RetailWrapper(comp) : new BookingWrapper(comp),
                PaxUnits = retail ? comp.RetailUnits : comp.Pax,
                ValueInc = comp.ValueInc,
                BalanceInc = comp.BalanceInc,
                Fk_TourBooking = comp.Fk_TourBooking,
                PackageInstanceNxID = comp.PackageInstanceNxID,
            };
        }

        private async void TreeItinerary_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Rows whose record is not an ItineraryTreeNode change nothing.
            if (!(TreeItinerary.GetDataRecordByNode(e.Node) is ItineraryTreeNode node))
                return;
            try
            {
                // Case order matters. A booking row with a tour booking opens the booking tab. A
                // package row, or a booking row with no tour booking but a package, opens the
                // package. Itinerary, date and caption rows change nothing.
                switch (node.NodeType)
                {
                    case ItineraryTreeNode.eNodeType.Booking when node.Fk_TourBooking > 0:
                        await ShowBooking(await _BookingAPI.Get_Booking(node.Fk_TourBooking.Value));
                        break;
                    case ItineraryTreeNode.eNodeType.Package:
                    case ItineraryTreeNode.eNodeType.Booking when node.PackageInstanceNxID._HasValue():
                        ShowPackage(await _BookingAPI.Get_PackageInstance(node.PackageInstanceNxID), false);
                        break;
                    case ItineraryTreeNode.eNodeType.Person when node.Tag is PersonWrapper person && person.Person != null:
                        TabsRHS.SelectedTabPage = TabPerson;
                        lblRhsTop.Text = person.Person.FullName;
                        lblRhsLower.Text = person.Person.Email;
                        // History is not read here. The timer is restarted instead, so it fires
                        // only once focus has settled, and its tick reads this key: the last
                        // person chosen.
                        _HistoryFk_Person = person.Person.Fk_Person;
                        TimerPersonHistory.Stop();
                        TimerPersonHistory.Start();
                        await PersonCtrl.LoadPerson(person.Person.Fk_Person);
                        break;
                    case ItineraryTreeNode.eNodeType.Retail:
                        TabsRHS.SelectedTabPage = TabRetailItem;
                        // Retail rows make no server call; the tab shows only what the tree row
                        // already holds.
                        LblRetailItem.Text = $"<b>{node.Caption}</b><br>{node.PaxUnits} units  {node.ValueInc:c}";
                        break;
                    case ItineraryTreeNode.eNodeType.Settlement:
                        TabsRHS.SelectedTabPage = TabReceipt;
                        lblRhsTop.Text = node.Caption;
                        break;
                }
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, Text);
            }
        }

        /// <summary>A person's row offers to take them off the itinerary.</summary>
        private void TreeItinerary_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            // Rows whose tag is not a PersonWrapper, or whose wrapper holds no Person, get no menu
            // items.
            if (!(TreeItinerary.GetDataRecordByNode(e.HitInfo.Node) is ItineraryTreeNode node) || !(node.Tag is PersonWrapper person) || person.Person == null)
                return;
            foreach (var item in EnumEx.ToDictionary<eItineraryTreeMenu>())
            {
                // Each item carries the person in its Tag for the click handler.
                e.Menu.Items.Add(new DXMenuItem(item.Value, ItineraryTreeMenu_Click) { Tag = person.Person });
            }
        }

        private async void ItineraryTreeMenu_Click(object sender, EventArgs e)
        {
            // The person comes from the menu item rather than the focused row, so the person
            // removed is the one right-clicked.
            var person = (ItineraryBO.Person)((DXMenuItem)sender).Tag;
            if (NxDialog.YesNo(this, $"Remove {person.FullName} from this itinerary?", "Remove person") != DialogResult.Yes)
                return;
            try
            {
                // The removal runs only after the user confirms, and the itinerary is read again
                // after it.
                await _ItineraryAPI.Delete_ItineraryPerson(_Itinerary.Fk_Itinerary, person.Fk_Person);
                await LoadItinerary(_Itinerary.Fk_Itinerary);
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, "Remove person");
            }
        }

        /// <summary>
        /// Null when nothing is focused or when the focused row is not an itinerary node.
        /// </summary>
        private ItineraryTreeNode FocusedItineraryNode => TreeItinerary.GetDataRecordByNode(TreeItinerary.FocusedNode) as ItineraryTreeNode;

        private async void BtnNewItinerary_Click(object sender, EventArgs e)
        {
            try
            {
                await NewItinerary(0);
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, Text);
            }
        }

        /// <summary>Opens the People screen; the person it sends back joins this itinerary.</summary>
        private void BtnAddPerson_Click(object sender, EventArgs e)
        {
            if (_Itinerary == null)
            {
                NxDialog.Exclamation(this, "Open or start an itinerary first.", "Add person");
                return;
            }
            // The flag is set before the People screen opens, and PokeAsync reads it when a person
            // comes back. It stays set if none comes back, so the next person sent from anywhere
            // still joins this itinerary.
            _AddPersonPending = true;
            App.Forms.PokeForm(this, eNxForms.Person, new Person.PersonForm.Poke_Search(), null, true, true);
        }

        /// <summary>Opens the Departures screen on the working date; its booking comes back here. Its closing drops a reschedule waiting for a departure.</summary>
        private void BtnAvailability_Click(object sender, EventArgs e)
        {
            App.Forms.PokeForm(this, eNxForms.Departures, new DeparturesForm.Poke_SetDate { WorkingDate = DateWorking.DateTime }, null, true, true);
            // The closed handler is removed and then added again, so opening Departures repeatedly
            // never subscribes it twice. Only the first open DeparturesForm is hooked.
            var departures = Application.OpenForms.OfType<DeparturesForm>().FirstOrDefault();
            if (departures != null)
            {
                departures.FormClosed -= Departures_FormClosed;
                departures.FormClosed += Departures_FormClosed;
            }
        }

        private void Departures_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When Departures closes, any reschedule still waiting is dropped, so a departure sent
            // later from elsewhere starts a new booking instead.
            DropReschedule();
        }

        /// <summary>Drops a booking's or package's reschedule waiting for a departure.</summary>
        private void DropReschedule()
        {
            _RescheduleFk_TourBooking = 0;
            _RescheduleNxID_Package = null;
        }

        private void BtnItineraryFunctions_Click(object sender, EventArgs e)
        {
            BtnItineraryFunctions.ShowDropDown();
        }

        private async void ItineraryFunctionsMenu_Click(object sender, EventArgs e)
        {
            // The Tag holds the key stored by Menu<T>; it is unboxed as int and then cast to the
            // enum.
            var choice = (eItineraryFunctionsMenu)(int)((DXMenuItem)sender).Tag;
            try
            {
                switch (choice)
                {
                    case eItineraryFunctionsMenu.HideLeftPanel:
                        // Flips the setting and applies the same width rule as PrepareForm.
                        FormDefaults.HideLeftPanel = !FormDefaults.HideLeftPanel;
                        tableLayoutPanel1.ColumnStyles[0].Width = FormDefaults.HideLeftPanel ? 0 : 21;
                        break;
                    case eItineraryFunctionsMenu.MoveBooking:
                        var number = InputBox.Show("Number of the booking to move to this itinerary", "Move booking", "");
                        // Nothing happens with no itinerary open, with the box cancelled, or when
                        // _Int of the text is not above 0. After a move, the itinerary is read
                        // again.
                        if (_Itinerary != null && number.OK && number.Text._Int() > 0)
                        {
                            await _ItineraryAPI.Method_MoveBooking(_Itinerary.Fk_Itinerary, number.Text._Int());
                            await LoadItinerary(_Itinerary.Fk_Itinerary);
                        }
                        break;
                    case eItineraryFunctionsMenu.SendEmail:
                    case eItineraryFunctionsMenu.SendEmailAll:
                        // SendEmail takes only the focused row's booking, and SendEmailAll takes
                        // every live booking line. Cancelled lines and lines with no booking are
                        // left out. With no itinerary, or no booking left, nothing opens.
                        var bookings = _Itinerary?.Items.Where(p => p.Fk_TourBooking > 0 && !p.IsCancelled && (choice == eItineraryFunctionsMenu.SendEmailAll || p.Fk_TourBooking == FocusedItineraryNode?.Fk_TourBooking)).Select(p => p.Fk_TourBooking.Value).ToList();
                        if (bookings != null && bookings.Any())
                            App.Forms.PokeForm(this, eNxForms.EmailerAndText, new EmailerAndTextForm.Poke_Bookings(bookings, App_API.TextMessage.TextMessageBO.eTemplateType.BookingConfirmation, WelraRix.App.App_API.Email.EmailMessageBO.eTemplateName.BookingConfirmationEmail), null, true, true);
                        break;
                    case eItineraryFunctionsMenu.ProformaInvoice:
                        if (_Itinerary == null)
                            break;
                        // The pro-forma is shown in the tab's PDF viewer.
                        var proforma = await new InvoicingAPI(App_Session.HttpClientApi).Get_ItineraryProformaInvoicePDF(_Itinerary.Fk_Itinerary, (BsBooking.DataSource as Booking)?.Fk_Account ?? 0, App.Session.BusinessUnit?.Fk_BusinessUnit ?? 0);
                        // The pro-forma is built for the account of the booking on the tab, or
                        // account 0 when the tab holds none. The server sends the PDF as base64,
                        // which is decoded into a memory stream for the viewer on the gift voucher
                        // tab.
                        PdfViewer.LoadDocument(new System.IO.MemoryStream(Convert.FromBase64String(proforma.PDF_Base64)));
                        TabsRHS.SelectedTabPage = TabGiftVoucher;
                        break;
                    case eItineraryFunctionsMenu.ShowComponentPricing:
                        // Calls the package inspector button, which does nothing unless a package
                        // is on the package tab.
                        BtnInspector_Click(sender, e);
                        break;
                    default:
                        // Menu items with no case here are still offered, but they only say they
                        // are unavailable.
                        NxDialog.Exclamation(this, $"'{choice.GetDescription()}' is not available on this screen.", Text);
                        break;
                }
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, Text);
            }
        }

        /// <summary>The internal note is saved on the itinerary when the user leaves it.</summary>
        private async void NoteInternal_Leave(object sender, EventArgs e)
        {
            // Both sides treat null as empty, so leaving an empty note untouched saves nothing.
            if (_Itinerary == null || (NoteInternal.Text ?? "") == (_Itinerary.InternalNote ?? ""))
                return;
            try
            {
                // Only InternalNote is sent, as a patch. The local copy changes only after the
                // server accepts it, so a failed save still differs and is tried again the next
                // time the note is left.
                await _ItineraryAPI.Put_Patch(_Itinerary.Fk_Itinerary, new Dictionary<string, string> { { "InternalNote", NoteInternal.Text } });
                _Itinerary.InternalNote = NoteInternal.Text;
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, Text);
            }
        }

        #endregion

        #region To the till

        /// <summary>
        /// The itinerary's unpaid lines as the till takes them: all of them, or only those of the
        /// booking or package chosen in the tree.
        /// </summary>
        private async Task<PosForm.Poke_Items> PosItems(bool selectedOnly, string packageNxID = null)
        {
            // The server lists the itinerary's lines for the till.
            var items = await _ItineraryAPI.Get_ToPosItems(_Itinerary.Fk_Itinerary);
            var node = FocusedItineraryNode;
            // A package NxID keeps that package's lines. Otherwise selectedOnly keeps the focused
            // row's booking lines, or the focused package's lines. With nothing focused, or a
            // focused row with neither a booking nor a package, nothing is kept.
            if (packageNxID._HasValue())
                items = items.Where(p => p.PackageNxID._Same(packageNxID, true)).ToList();
            else if (selectedOnly)
                items = items.Where(p => node != null && (node.Fk_TourBooking > 0 ? p.Fk_TourBooking == node.Fk_TourBooking : node.PackageInstanceNxID._HasValue() && p.PackageNxID._Same(node.PackageInstanceNxID, true))).ToList();
            // Per-unit price example: 3 units owing 90.00 give PriceInc 30.00, so the till's 3 ×
            // 30.00 gives back the 90.00. With 0 units the whole amount becomes the price.
            var poke = new PosForm.Poke_Items();
            poke.Items.AddRange(items.Select(p => new PosForm.Poke_Items.Item
            {
                PluCode = p.PluCode,
                Units = p.Units,
                // One till line carries the whole amount owing for its units.
                PriceInc = p.Units == 0 ? p.ToPosAmount : p.ToPosAmount / p.Units,
                Fk_ItineraryComponent = p.Fk_ItineraryComponent,
                Fk_TourBooking = p.Fk_TourBooking,
                BookingDateTime = p.ProductDateTime,
                BookingDescription = $"{p.ProdName} {p.ItemDescription}".Trim(),
            }));
            return poke;
        }

        private async Task SendToPos(bool selectedOnly, string packageNxID = null)
        {
            // With no itinerary open nothing happens, and no message is shown.
            if (_Itinerary == null)
                return;
            try
            {
                var poke = await PosItems(selectedOnly, packageNxID);
                // An empty list stops before the till opens, whether nothing is owing or the
                // filter kept nothing.
                if (!poke.Items.Any())
                {
                    NxDialog.Exclamation(this, "Nothing is owing on this itinerary.", "To POS");
                    return;
                }
                App.Forms.PokeForm(this, eNxForms.NxPos, poke, null, true, true);
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, "To POS");
            }
        }

        private async void BtnItineraryToPos_Click(object sender, EventArgs e)
        {
            await SendToPos(false);
        }

        private async void PosMenu_Click(object sender, EventArgs e)
        {
            // Selected sends only the focused booking or package; the other menu item sends the
            // whole itinerary.
            await SendToPos((ePosButtonMenu)(int)((DXMenuItem)sender).Tag == ePosButtonMenu.Selected);
        }

        private void BtnBookingToPOS_Click(object sender, EventArgs e)
        {
            // This sends the booking by its key rather than as lines. An empty tab, or an unsaved
            // booking with key 0, sends nothing.
            var booking = BsBooking.DataSource as Booking;
            if (booking == null || booking.Fk_TourBooking == 0)
                return;
            var poke = new PosForm.Poke_Bookings();
            poke.PK_TourBookings.Add(booking.Fk_TourBooking);
            App.Forms.PokeForm(this, eNxForms.NxPos, poke, null, true, true);
        }

        private async void BtnPackageToPOS_Click(object sender, EventArgs e)
        {
            // Sends only that package's lines, found by its NxID. A package with no NxID sends
            // nothing.
            if (BsPackage.DataSource is PackageInstance package && package.NxID._HasValue())
                await SendToPos(true, package.NxID);
        }

        #endregion

        #region Search and day notes

        /// <summary>
        /// Itineraries (or, in booking view, their bookings) found for the search text, or those
        /// of the working date when there is none, under their date; bookings are filtered by the
        /// Active / Cancelled / All choice.
        /// </summary>
        private async Task RunSearch()
        {
            // The debounce timer is stopped first, so a tick still waiting does not run the same
            // search again.
            TimerSearch.Stop();
            var found = FormDefaults.SearchMode_Booking
                ? await _ItineraryAPI.Get_SearchBooking(DateWorking.DateTime, TextSearch.Text, App.Session.BusinessUnit?.Fk_BusinessUnit ?? 0)
                : await _ItineraryAPI.Get_Search(DateWorking.DateTime, TextSearch.Text, App.Session.BusinessUnit?.Fk_BusinessUnit ?? 0);
            // The status filter applies only in booking mode. Cancelled keeps status 20 only,
            // Active keeps every other status, and All keeps everything.
            if (FormDefaults.SearchMode_Booking && !RadioBtnAll.Checked)
                found = found.Where(p => (p.BookStatusE == BookStatus_Cancelled) == RadioBtnXld.Checked).ToList();
            BsSearchTree.DataSource = SearchNodes(found);
            TreeSearch.ExpandAll();
        }

        internal static List<ItineraryTreeNode> SearchNodes(List<SearchItem> found)
        {
            var nodes = new List<ItineraryTreeNode>();
            // Items are grouped by start date, ascending. Within a date they keep the server's
            // order and get the IDs D{yyyyMMdd}.{index}, which are unique only within one search.
            foreach (var date in found.GroupBy(p => p.StartDate).OrderBy(p => p.Key))
            {
                string dateID = "D" + date.Key.ToString("yyyyMMdd");
                nodes.Add(new ItineraryTreeNode { ID = dateID, Caption = $"{date.Key:ddd d MMM yyyy}", NodeType = ItineraryTreeNode.eNodeType.Date });
                // Rows with a booking show the time, person and booking number. The other rows
                // show the person and the itinerary number.
                nodes.AddRange(date.Select((p, i) => new ItineraryTreeNode
                {
                    ID = $"{dateID}.{i}",
                    ParentID = dateID,
                    Caption = p.Fk_TourBooking > 0 ? $"{p.StartDateTime:HH:mm} {p.PersonName} #{p.Fk_TourBooking}" : $"{p.PersonName} (itinerary {p.Fk_Itinerary})",
                    NodeType = p.Fk_TourBooking > 0 ? ItineraryTreeNode.eNodeType.Booking : ItineraryTreeNode.eNodeType.Itinerary,
                    Fk_TourBooking = p.Fk_TourBooking,
                    Tag = p,
                }));
            }
            return nodes;
        }

        private async void TreeSearch_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (!(TreeSearch.GetDataRecordByNode(e.Node) is ItineraryTreeNode node) || !(node.Tag is SearchItem item))
                return;
            try
            {
                // A booking row opens the booking inside its itinerary. An itinerary row loads
                // only the itinerary and leaves the right-hand tab as it was.
                if (item.Fk_TourBooking > 0)
                    await EditBooking(item.Fk_TourBooking);
                else
                    await LoadItinerary(item.Fk_Itinerary);
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, Text);
            }
        }

        /// <summary>
        /// Lets event handlers start a search without awaiting it; an error shows as a box titled
        /// Search instead of escaping the handler.
        /// </summary>
        private async void SearchNow()
        {
            try
            {
                await RunSearch();
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, "Search");
            }
        }

        private void TextSearch_EditValueChanged(object sender, EventArgs e)
        {
            // Each change restarts the timer, so the search runs once, after typing pauses for the
            // timer's interval.
            TimerSearch.Stop();
            TimerSearch.Start();
        }

        private void TextSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches at once. The timer may still be running, but RunSearch stops it
            // before searching.
            if (e.KeyCode == Keys.Enter)
                SearchNow();
        }

        private void TextSearch_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Any button searches again. The delete button clears the text first, so the search
            // lists the working date's items.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                TextSearch.EditValue = null;
            SearchNow();
        }

        private void TimerSearch_Tick(object sender, EventArgs e)
        {
            SearchNow();
        }

        private void RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // The event fires for the radio being unchecked as well as the one being checked; only
            // the checked one searches. It waits until preparation has started, because
            // _PrepareFormTask is null before then.
            if (((RadioButton)sender).Checked && _PrepareFormTask != null)
                SearchNow();
        }

        private async void DateWorking_EditValueChanged(object sender, EventArgs e)
        {
            // Changes made while the form is still being set up, before preparation starts, are
            // ignored.
            if (_PrepareFormTask == null)
                return;
            SearchNow();
            // The day notes follow the working date too.
            await LoadDayNotesShown();
        }

        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh reads the search, the day notes and the open itinerary again. The search is
            // not awaited, so it overlaps the other two reads.
            SearchNow();
            await LoadDayNotesShown();
            if (_Itinerary != null)
                await LoadItinerary(_Itinerary.Fk_Itinerary);
        }

        /// <summary>The notes from the working date on, under their date.</summary>
        private async Task LoadDayNotes()
        {
            // Notes are grouped by date, ascending. Each note row carries its DayNote in Tag for
            // editing, and its caption adds the user code in brackets.
            var notes = await _ItineraryAPI.Get_DayNotes(DateWorking.DateTime);
            var nodes = new List<ItineraryTreeNode>();
            foreach (var day in notes.GroupBy(p => p.Date).OrderBy(p => p.Key))
            {
                string dateID = "D" + day.Key.ToString("yyyyMMdd");
                nodes.Add(new ItineraryTreeNode { ID = dateID, Caption = $"{day.Key:ddd d MMM}", NodeType = ItineraryTreeNode.eNodeType.Date });
                nodes.AddRange(day.Select(p => new ItineraryTreeNode { ID = "N" + p.Fk_DayNote, ParentID = dateID, Caption = $"{p.Note} ({p.UserCode})", Tag = p }));
            }
            BsDayNotes.DataSource = nodes;
            TreeDayNotes.ExpandAll();
        }

        private async Task LoadDayNotesShown()
        {
            try
            {
                await LoadDayNotes();
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, "Day notes");
            }
        }

        /// <summary>
        /// The timer keeps the notes current while the screen is open. Errors are swallowed so that
        /// a lost connection does not raise a box on every tick.
        /// </summary>
        private async void TimerDayNotes_Tick(object sender, EventArgs e)
        {
            try
            {
                await LoadDayNotes();
            }
            catch (Exception)
            {
                // The next tick tries again.
            }
        }

        private async void BtnAddDayNote_Click(object sender, EventArgs e)
        {
            // A new note is dated on the working date, with the time cleared.
            await EditDayNote(new DayNote { DateTime = DateWorking.DateTime.Date });
        }

        private async void TreeDayNotes_DoubleClick(object sender, EventArgs e)
        {
            // Only note rows open the editor; date rows have no DayNote tag.
            if (TreeDayNotes.GetDataRecordByNode(TreeDayNotes.FocusedNode) is ItineraryTreeNode node && node.Tag is DayNote note)
                await EditDayNote(note);
        }

        private async Task EditDayNote(DayNote note)
        {
            using (var pop = new popDayNote())
            {
                // The list is read again only when the popup returns OK.
                if (pop.ShowAsDialogue(note, this) == DialogResult.OK)
                    await LoadDayNotesShown();
            }
        }

        #endregion

        #region Bookings

        /// <summary>
        /// A departure sent by another screen: a package departure opens its package on the
        /// package tab, any other a new booking of it on the booking tab. Either goes on the
        /// itinerary shown, or on a new one when there is none.
        /// </summary>
        private async Task NewFromDeparture(string departureKey)
        {
            // With no itinerary open, a new empty one is made first, so every new booking or
            // package lands on an itinerary.
            if (_Itinerary == null)
                await NewItinerary(0);
            DepartureKeyHelper.DepartureType type;
            // A key DepartureKeyHelper cannot read is handled as a plain product departure rather
            // than failing.
            try
            {
                type = new DepartureKeyHelper(departureKey).Type;
            }
            catch (Exception)
            {
                type = DepartureKeyHelper.DepartureType.ProductDeparture;
            }
            if (type == DepartureKeyHelper.DepartureType.Package)
            {
                // The template is read with the same arguments as in ReschedulePackage. It is then
                // tied to the shown itinerary, its owner, and the default account, or 0 when there
                // is none.
                var template = await _BookingAPI.Get_PackageTemplate(departureKey, 2, true);
                template.NxID_Itinerary = _Itinerary.NxID;
                template.Fk_Person = _Itinerary.Fk_Person;
                template.Fk_Account = _Meta?.Defaults?.Fk_Account ?? 0;
                ShowPackage(template, true);
                return;
            }
            // The owner is looked up among the itinerary's people for the booking name; when the
            // owner is not in that list, the name stays null.
            var owner = _Itinerary.Persons.FirstOrDefault(p => p.Fk_Person == _Itinerary.Fk_Person);
            // The new booking has key 0 until it is saved, so the booking menus and the booking's
            // till button ignore it until then.
            await ShowBooking(new Booking
            {
                DepartureCode = departureKey,
                NxID_Itinerary = _Itinerary.NxID,
                Fk_Person = _Itinerary.Fk_Person,
                BookName = owner?.FullName,
                Fk_Account = _Meta?.Defaults?.Fk_Account ?? 0,
                BookStatusE = BookStatus_Active,
            });
        }

        /// <summary>A saved booking, in its itinerary (read again, also when it is the one shown).</summary>
        private async Task EditBooking(int fk_TourBooking)
        {
            // The booking's itinerary is loaded only when the server gives a key above 0;
            // otherwise the tree keeps what it showed.
            int fk_Itinerary = await _BookingAPI.Get_ItineraryID(fk_TourBooking);
            if (fk_Itinerary > 0)
                await LoadItinerary(fk_Itinerary);
            await ShowBooking(await _BookingAPI.Get_Booking(fk_TourBooking));
        }

        /// <summary>
        /// The booking being rescheduled moves to the departure sent, at its time, keeping the units
        /// of the options that departure sells, and is saved, so its places leave the old run.
        /// </summary>
        private async Task RescheduleBooking(string departureKey)
        {
            // The booking is read fresh, so unsaved edits on the tab are not carried over.
            var booking = await _BookingAPI.Get_Booking(_RescheduleFk_TourBooking);
            booking.DepartureCode = departureKey;
            // Both the product time and the start time take the new departure's time. The pickup
            // time is reset to its default rather than keeping the old run's pickup.
            booking.ProdDateTime = booking.StartDateTime = (await _BookingAPI.Get_DepartureMeta(departureKey)).ProdDateTime;
            booking.PickupDateTime = default;
            // ShowBooking clears the reschedule marker, which is why the booking was read by that
            // key before this call.
            await ShowBooking(booking);
            string refusal = await SaveBooking();
            if (refusal != null)
            {
                NxDialog.Exclamation(this, refusal, "Reschedule");
                // On a refusal the saved booking is read again, which puts the tab back on its old
                // departure.
                await EditBooking(booking.Fk_TourBooking);
            }
        }

        /// <summary>The booking on the booking tab, its items refreshed from its departure; a reschedule waiting for a departure is dropped.</summary>
        private async Task ShowBooking(Booking booking)
        {
            DropReschedule();
            // Edit mode is off while the tab fills, so the person and account lists' change events
            // do not overwrite the booking's name or sale type as they bind.
            _BookingInEditMode = false;
            BsBooking.DataSource = booking;
            // When InflateBooking returns null, the booking is bound, but the tree, captions and
            // places left are not refreshed.
            var meta = await InflateBooking(booking);
            if (meta == null)
                return;
            BsBooking.ResetBindings(false);
            BsBookTree.DataSource = BookingNodes(booking);
            TreeBooking.ExpandAll();
            TextAccountInfo.EditValue = (ListAccount._Selected as Account)?.Note;
            // An unsaved booking shows an empty number box rather than 0.
            TxtBookID.EditValue = booking.Fk_TourBooking > 0 ? (object)booking.Fk_TourBooking : null;
            lblRhsTop.Text = $"{meta.ProdName}  {booking.ProdDateTime:ddd d MMM yyyy HH:mm}";
            // A saved booking's meta leaves its own places out of those taken; the departure's are asked for apart.
            ShowPlacesLeft(booking.Fk_TourBooking > 0 ? await _BookingAPI.Get_DepartureMeta(booking.DepartureCode) : meta);
            TabsRHS.SelectedTabPage = TabBooking;
        }

        /// <summary>The booking tree: one row per option, then the booking's payments.</summary>
        internal static List<BookingTreeNode> BookingNodes(Booking booking)
        {
            // Option rows are ordered by ListOrder and get the IDs B0, B1 and so on. Payments
            // follow as T0, T1 and so on, in the order given. The IDs come from positions, so they
            // shift when a list changes.
            var nodes = booking.Items.OrderBy(p => p.ListOrder).Select((p, i) => new BookingTreeNode
            {
                ID = "B" + i, Caption = p.Name, NodeType = BookingTreeNode.eNodeType.Detail, BookItem = p,
            }).ToList();
            nodes.AddRange(booking.Transactions.Select((p, i) => new BookingTreeNode
            {
                ID = "T" + i, Caption = $"{p.TransDateTime:d MMM} {p.Note}", NodeType = BookingTreeNode.eNodeType.Settlement, BookTransaction = p,
            }));
            return nodes;
        }

        private void ShowPlacesLeft(DepartureMeta meta)
        {
            lblRhsLower.Text = $"{meta.AvailPlaces} places left";
        }

        /// <summary>A customer picked for the booking gives it their name.</summary>
        private void ListBookPerson_EditValueChanged(object sender, EventArgs e)
        {
            // This only runs once edit mode is on, so binding a saved booking keeps its stored
            // name.
            if (_BookingInEditMode && BsBooking.DataSource is Booking booking && ListBookPerson._Selected is ItineraryBO.Person person)
                booking.BookName = person.FullName;
        }

        /// <summary>An account picked for the booking gives it the sale type of its account type, as the scheduler's booking popup does.</summary>
        private void ListAccount_EditValueChanged(object sender, EventArgs e)
        {
            if (!_BookingInEditMode)
                return;
            var account = ListAccount._Selected as Account;
            TextAccountInfo.EditValue = account?.Note;
            if (account != null && BsBooking.DataSource is Booking booking)
                ListSaleType.EditValue = booking.SaleTypeE = (int)BookingBO.SaleTypeFromAccountType(account.AccountSaleType);
        }

        /// <summary>
        /// Saves the booking on the tab (its items as edited in the tree) on the itinerary; returns
        /// the server's refusal, or null when it was saved and the itinerary shown again.
        /// </summary>
        private async Task<string> SaveBooking()
        {
            var booking = BsBooking.DataSource as Booking;
            if (booking == null)
                return "There is no booking to save.";
            // The tree editor is closed and the binding's pending edit is ended first, so a value
            // still being typed is part of what is sent.
            TreeBooking.CloseEditor();
            BsBooking.EndEdit();
            try
            {
                booking.UserCode = App.CurrentUserCode;
                // The returned key is stored on the booking, so a new booking carries its key for
                // later saves and for the booking menus.
                booking.Fk_TourBooking = await _BookingAPI.Put_Booking(booking, App.CurrentUserCode);
            }
            catch (Exception ex)
            {
                // A failed save is returned as text rather than thrown, so each caller decides how
                // to show it; Reschedule also restores the old booking.
                return ex.GetBaseException().Message;
            }
            TxtBookID.EditValue = booking.Fk_TourBooking;
            // After a save, the itinerary, the places left and the search are read again in turn.
            // Unlike the save itself, an error in these reads is not turned into text.
            await LoadItinerary(_Itinerary.Fk_Itinerary);
            ShowPlacesLeft(await _BookingAPI.Get_DepartureMeta(booking.DepartureCode));
            await RunSearch();
            return null;
        }

        private async void BtnSaveBooking_Click(object sender, EventArgs e)
        {
            string refusal = await SaveBooking();
            if (refusal != null)
                NxDialog.Exclamation(this, refusal, "Save booking");
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Its arrow is merged into the button (DropDownArrowStyle.Show), so a click opens its menu by itself.
        }

        private async void BookingEditMenu_Click(object sender, EventArgs e)
        {
            var booking = BsBooking.DataSource as Booking;
            // Every choice needs a saved booking; an empty tab, or a booking with key 0, ignores
            // the menu.
            if (booking == null || booking.Fk_TourBooking == 0)
                return;
            switch ((eBookingEditMenu)(int)((DXMenuItem)sender).Tag)
            {
                case eBookingEditMenu.ReSchedule:
                    // The departure picked in the Departures screen comes back here and becomes this booking's.
                    BtnAvailability_Click(sender, e);
                    // PokeAsync checks this marker to send the next departure to
                    // RescheduleBooking.
                    _RescheduleFk_TourBooking = booking.Fk_TourBooking;
                    break;
                case eBookingEditMenu.ToScheduler:
                    App.Forms.PokeForm(this, eNxForms.Scheduler, new Scheduler.SchedulerForm.Poke_Open { Fk_TourBooking = booking.Fk_TourBooking }, null, true, true);
                    break;
                case eBookingEditMenu.EditDepositAmount:
                    // The box starts with the current deposit at two decimals. Text that
                    // decimal.TryParse rejects changes nothing, and a valid amount is saved at
                    // once.
                    var amount = InputBox.Show("Deposit amount", "Deposit", $"{booking.DepositAmount:0.00}");
                    if (amount.OK && decimal.TryParse(amount.Text, out var deposit))
                    {
                        booking.DepositAmount = deposit;
                        string refusal = await SaveBooking();
                        if (refusal != null)
                            NxDialog.Exclamation(this, refusal, "Deposit");
                    }
                    break;
                case eBookingEditMenu.SplitBooking:
                    // The people ticked move to a new booking, as on the flight check-in screen.
                    try
                    {
                        // Only people holding places are offered for the split.
                        var people = (await new AviationAPI(App_Session.HttpClientApi).Get_Booking(booking.Fk_TourBooking)).BookingPersons.Where(p => p.Places > 0).ToList();
                        using (var frm = new Aviation.popSplitBooking())
                        {
                            frm.ShowAsDialogue(people);
                            // A dialog that does not return OK leaves the split undone; the break
                            // leaves the switch after the using block disposes the form.
                            if (frm.DialogResult != DialogResult.OK)
                                break;
                        }
                        // The keys of the ticked people are sent. Afterwards the itinerary and the
                        // original booking are read again.
                        await new ReservationAPI(App_Session.HttpClientApi).Post_SplitBookingByPerson(new ReservationBO.SplitByPerson { Fk_TourBooking = booking.Fk_TourBooking, Fk_TourBookPersons = people.Where(p => p.Selected).Select(p => p.Fk_TourBookPerson).ToList() });
                        await LoadItinerary(_Itinerary.Fk_Itinerary);
                        await EditBooking(booking.Fk_TourBooking);
                    }
                    catch (Exception ex)
                    {
                        NxDialog.Exclamation(this, ex.GetBaseException().Message, "Split booking");
                    }
                    break;
                default:
                    NxDialog.Exclamation(this, "This is not available on this screen.", "Edit booking");
                    break;
            }
        }

        private void BtnBookFunctions_Click(object sender, EventArgs e)
        {
            BtnBookFunctions.ShowDropDown();
        }

        private async void BookingFunctionsMenu_Click(object sender, EventArgs e)
        {
            var booking = BsBooking.DataSource as Booking;
            // As in the edit menu, only a saved booking reaches these functions.
            if (booking == null || booking.Fk_TourBooking == 0)
                return;
            try
            {
                switch ((eBookingFunctionsMenu)(int)((DXMenuItem)sender).Tag)
                {
                    case eBookingFunctionsMenu.BookingListEmail:
                        App.Forms.PokeForm(this, eNxForms.EmailerAndText, new EmailerAndTextForm.Poke_Bookings(new List<int> { booking.Fk_TourBooking }, App_API.TextMessage.TextMessageBO.eTemplateType.BookingConfirmation, WelraRix.App.App_API.Email.EmailMessageBO.eTemplateName.BookingConfirmationEmail), null, true, true);
                        break;
                    case eBookingFunctionsMenu.History:
                        var history = await _BookingAPI.Get_History(booking.Fk_TourBooking);
                        // History entries are joined one per line, as day, month, time and text.
                        NxDialog.Info(this, string.Join("\n", history.Select(p => $"{p.DateTime:d MMM HH:mm} {p.HistoryTxt}")), $"Booking #{booking.Fk_TourBooking}");
                        break;
                    case eBookingFunctionsMenu.PrintTicket:
                        Printing.ThermalReport.Print(new Communication.UrlTemplates.ReportsUrl_Ticket(booking.Fk_TourBooking, false), true, App.Session.SettingsMachine.ReceiptPrinter);
                        break;
                    case eBookingFunctionsMenu.ClearPostings:
                        // The server's answer text is shown as it comes, and the itinerary is read
                        // again so the tree shows the change.
                        NxDialog.Info(this, await _BookingAPI.Put_ResetInvoicePostings(booking.Fk_TourBooking, App.CurrentUserCode), $"Booking #{booking.Fk_TourBooking}");
                        await LoadItinerary(_Itinerary.Fk_Itinerary);
                        break;
                    case eBookingFunctionsMenu.TourDriverGuide:
                        var guides = await _BookingAPI.Get_TourDriverGuide(booking.Fk_TourBooking);
                        NxDialog.Info(this, guides.Any() ? string.Join("\n", guides.Select(p => $"{p.Role}: {p.FullName} {p.PhoneMobile} {p.Note}".Trim())) : "No driver or guide is set for this booking.", $"Booking #{booking.Fk_TourBooking}");
                        break;
                    case eBookingFunctionsMenu.RemovePromotion:
                        // Removes the promotion lines from the booking on the tab only; nothing is
                        // stored until the booking is saved.
                        booking.Items.RemoveAll(p => p.Code._Same(OptionCode_Promotion, true));
                        BsBookTree.DataSource = BookingNodes(booking);
                        break;
                    case eBookingFunctionsMenu.ApplyPromotion:
                        // The promotions form is loaded for the booking and then disposed. The
                        // itinerary and the booking are then read again.
                        using (var frm = new Scheduler.PromotionsForm())
                        {
                            frm.LoadPromosForBooking(booking.Fk_TourBooking, true);
                        }
                        await LoadItinerary(_Itinerary.Fk_Itinerary);
                        await EditBooking(booking.Fk_TourBooking);
                        break;
                    case eBookingFunctionsMenu.Checkin:
                        var controller = new Data.Booking.BookingController();
                        // The check-in data comes from the booking controller. Only when the popup
                        // returns OK are its entries collected, the status set to CheckedIn and
                        // the booking updated.
                        var checkinData = controller.GetBookingCheckin(booking.Fk_TourBooking);
                        using (var frm = new popCheckin())
                        {
                            if (frm.ShowAsDialogue(checkinData, this) != DialogResult.OK)
                                break;
                            frm.CollectData(checkinData);
                        }
                        checkinData.BookStatusE = (int)WelraRix.Server.Database.TourBooking.eStatus.CheckedIn;
                        controller.UpdateBooking(checkinData);
                        await EditBooking(booking.Fk_TourBooking);
                        break;
                    case eBookingFunctionsMenu.ProFormaInvoiceEmail:
                        var invoicing = new InvoicingAPI(App_Session.HttpClientApi);
                        // The pro-forma covers the whole itinerary for this booking's account, and
                        // the email call's answer is shown as it comes.
                        var proforma = await invoicing.Get_ItineraryProformaInvoicePDF(_Itinerary.Fk_Itinerary, booking.Fk_Account, App.Session.BusinessUnit?.Fk_BusinessUnit ?? 0);
                        NxDialog.Info(this, await invoicing.Post_EmailProformaInvoice(proforma), $"Booking #{booking.Fk_TourBooking}");
                        break;
                    case eBookingFunctionsMenu.PostToInvoice:
                        using (var frm = new Operations.PostToInvoiceForm())
                        {
                            // The posting form is given the booking through ExecuteMethod. The
                            // itinerary and the booking are read again only when the form closes
                            // with OK.
                            frm.ExecuteMethod(this, "welrarix.posttoaccount", "LoadBooking", booking.Fk_TourBooking);
                            frm.ShowAsDialogue();
                            if (frm.DialogResult != DialogResult.OK)
                                break;
                        }
                        await LoadItinerary(_Itinerary.Fk_Itinerary);
                        await EditBooking(booking.Fk_TourBooking);
                        break;
                    case eBookingFunctionsMenu.ReversePostings:
                        // The reversal goes through the app request route, with the booking key as
                        // its ID. Any error text is shown, and the itinerary is read again either
                        // way.
                        var reversal = App.Communication.DoAppRequest(new WelraRix.DTO.System.AppBaseDTO { ID = booking.Fk_TourBooking }, WelraRix.DTO.Application.AppRoutes.Application_ReverseBookAccPosting).ResponseDTO;
                        if (!string.IsNullOrEmpty(reversal.Error))
                            NxDialog.Exclamation(this, reversal.Error, $"Booking #{booking.Fk_TourBooking}");
                        await LoadItinerary(_Itinerary.Fk_Itinerary);
                        break;
                    default:
                        NxDialog.Exclamation(this, "This is not available on this screen.", "Booking functions");
                        break;
                }
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, Text);
            }
        }

        #endregion

        #region Packages

        /// <summary>The package on the package tab: its components, each with the items to choose from; a reschedule waiting for a departure is dropped.</summary>
        private void ShowPackage(PackageInstance package, bool isNew)
        {
            DropReschedule();
            BsPackage.DataSource = package;
            BsPackageItems.DataSource = PackageNodes(package);
            GridPackageOptions.DataSource = package.Options;
            TreeComponents.ExpandAll();
            lblRhsTop.Text = package.PackageName;
            // A new package shows "New package", since it has no NxID yet; a saved one shows its
            // NxID.
            lblRhsLower.Text = isNew ? "New package" : package.NxID;
            // Only the caption follows isNew; SavePackage sends the package the same way in both
            // cases.
            BtnCreatePackage.Text = isNew ? "Create package" : "Update package";
            // The booking number box is cleared, so it never shows a booking's number beside a
            // package.
            TxtBookID.EditValue = null;
            TabsRHS.SelectedTabPage = TabPackage;
        }

        internal static List<PackageTreeNode> PackageNodes(PackageInstance package)
        {
            var nodes = new List<PackageTreeNode>();
            // Each component becomes a parent row C{primary component key}, with its items as
            // children C{key}.{item ID}. Retail items show their unit price, and product items
            // show the places left.
            foreach (var comp in package.Components)
            {
                string compID = "C" + comp.Fk_PackageComponent_Primary;
                nodes.Add(new PackageTreeNode { ID = compID, Caption = comp.Name, PackageComp = comp, NodeType = PackageTreeNode.eNodeType.Component });
                nodes.AddRange(comp.Items.Select(p => new PackageTreeNode
                {
                    ID = compID + "." + p.ID,
                    ParentID = compID,
                    Caption = p.Fk_RetailItem > 0 ? $"{p.Name} {p.RetailUnitPriceInc:c}" : $"{p.Name} ({p.SpaceAvail} left)",
                    PackageComp = comp,
                    PackageItem = p,
                    NodeType = p.Fk_RetailItem > 0 ? PackageTreeNode.eNodeType.Retail : PackageTreeNode.eNodeType.Product,
                }));
            }
            return nodes;
        }

        private void TreeComponents_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // A check on an item row sets that item's Selected to true and redraws the tree.
            // Component rows have no item and are left alone.
            if (TreeComponents.GetDataRecordByNode(e.Node) is PackageTreeNode node && node.PackageItem != null)
            {
                node.Selected = true;
                TreeComponents.LayoutChanged();
            }
        }

        /// <summary>
        /// Saves the package on the tab on the itinerary; returns the server's refusal, or null when
        /// it was saved and the itinerary shown again.
        /// </summary>
        private async Task<string> SavePackage()
        {
            var package = BsPackage.DataSource as PackageInstance;
            if (package == null)
                return "There is no package to save.";
            // The options grid's editor and the package binding's pending edit are ended first, so
            // typed units are sent.
            GridViewPackageOptions.CloseEditor();
            BsPackage.EndEdit();
            int fk_ItineraryComponent;
            try
            {
                fk_ItineraryComponent = await _BookingAPI.Put_Package(package, App.CurrentUserCode);
            }
            catch (Exception ex)
            {
                return ex.GetBaseException().Message;
            }
            // The itinerary is read first, because the NxID lookup below searches its fresh lines.
            await LoadItinerary(_Itinerary.Fk_Itinerary);
            // A new package is known by the number its save gave its first line; saving it again
            // updates it.
            package.NxID = _Itinerary.Items.FirstOrDefault(p => p.Fk_ItineraryComponent == fk_ItineraryComponent)?.PackageInstanceNxID ?? package.NxID;
            // Read again, so its runs show the places left after this save.
            ShowPackage(await _BookingAPI.Get_PackageInstance(package.NxID), false);
            return null;
        }

        private async void BtnCreatePackage_Click(object sender, EventArgs e)
        {
            string refusal = await SavePackage();
            if (refusal != null)
                NxDialog.Exclamation(this, refusal, "Package");
        }

        private async void BtnCancelPackage_Click(object sender, EventArgs e)
        {
            // Only a saved package, one with an NxID, can be cancelled.
            if (!(BsPackage.DataSource is PackageInstance package) || !package.NxID._HasValue())
                return;
            // A cancel reason of 0 stops here without cancelling anything.
            int fk_CancelReason = new Helpers.CancelBookingHelper().GetCancellationReason();
            if (fk_CancelReason == 0)
                return;
            try
            {
                await _BookingAPI.Put_PackageCancelled(package.NxID, fk_CancelReason, App.CurrentUserCode);
                // Only the tree is read again; the package tab keeps showing the package as it was
                // before.
                await LoadItinerary(_Itinerary.Fk_Itinerary);
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, "Cancel package");
            }
        }

        /// <summary>Opens the Departures screen; the package departure chosen there comes back here and becomes this saved package's.</summary>
        private void BtnPackageReschedule_Click(object sender, EventArgs e)
        {
            BtnAvailability_Click(sender, e);
            // The marker is the package's NxID, which PokeAsync checks before it starts anything
            // new from a departure.
            _RescheduleNxID_Package = (BsPackage.DataSource as PackageInstance)?.NxID;
        }

        /// <summary>
        /// The package being rescheduled becomes the package of the departure sent, keeping its
        /// itinerary, person, account and option units, and is saved, so its places leave the old runs.
        /// </summary>
        private async Task ReschedulePackage(string departureKey)
        {
            var old = await _BookingAPI.Get_PackageInstance(_RescheduleNxID_Package);
            // Each option of the new template takes the units of the old option with the same
            // code. Codes the old package lacked get 0, and old options missing from the template
            // are dropped. Example: old ADULT 2 and CHILD 1, with a new template of ADULT and
            // SENIOR, give ADULT 2 and SENIOR 0.
            var package = await _BookingAPI.Get_PackageTemplate(departureKey, 2, true);
            package.NxID = old.NxID;
            package.NxID_Itinerary = old.NxID_Itinerary;
            package.Fk_Person = old.Fk_Person;
            package.Fk_Account = old.Fk_Account;
            package.Options.ForEach(p => p.Units = old.Options.FirstOrDefault(o => o.Code == p.Code)?.Units ?? 0);
            // ShowPackage clears the package reschedule marker; the marker was already used above
            // to read the old package.
            ShowPackage(package, false);
            string refusal = await SavePackage();
            if (refusal != null)
            {
                NxDialog.Exclamation(this, refusal, "Reschedule");
                // On a refusal the old package is shown again from the copy read first; nothing is
                // read again from the server.
                ShowPackage(old, false);
            }
        }

        private async void BtnInspector_Click(object sender, EventArgs e)
        {
            if (!(BsPackage.DataSource is PackageInstance package))
                return;
            // The inspector opens as a child of the same MDI parent, for the package's
            // availability code.
            var inspector = new PackageInspectorForm { MdiParent = MdiParent };
            await inspector.ShowForm(package.AvailCode);
        }

        /// <summary>Shows or hides the package's option prices beside its components.</summary>
        private void BtnShowPackageDetail_Click(object sender, EventArgs e)
        {
            LCG_PackageOptions.Visibility = LCG_PackageOptions.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion

        #region People and receipts

        private async void BtnSavePerson_Click(object sender, EventArgs e)
        {
            try
            {
                // The person control saves its current person. The itinerary is read again so the
                // names in the tree and the lists follow.
                await PersonCtrl.SaveCurrent(false);
                if (_Itinerary != null)
                    await LoadItinerary(_Itinerary.Fk_Itinerary);
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, "Save person");
            }
        }

        /// <summary>
        /// The person whose history the timer loads; it is set when a person row is focused.
        /// </summary>
        private int _HistoryFk_Person;

        /// <summary>
        /// The history of the person last chosen in the tree (loaded a moment after, so moving
        /// through the tree does not ask for each one), newest first.
        /// </summary>
        private async void TimerPersonHistory_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so it fires once for each person chosen.
            TimerPersonHistory.Stop();
            try
            {
                // Each entry becomes one row: the date, time and area as its caption, the
                // description in the second column, and the note as its preview.
                var history = await new PersonAPI(App_Session.HttpClientApi).Get_History(_HistoryFk_Person);
                BsPersonHistory.DataSource = history.Select(p => new PersonHistoryTreeNode { Caption = $"{p.DateTime:d MMM yyyy HH:mm} {p.Area}", Col2 = p.Description, PreviewText = p.Note }).ToList();
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, "Person history");
            }
        }

        /// <summary>
        /// Person rows under People and the person group rows both carry a PersonWrapper, so the
        /// handlers below also check its Person for null.
        /// </summary>
        private PersonWrapper FocusedPerson => FocusedItineraryNode?.Tag as PersonWrapper;

        /// <summary>Gives the person of the tab the identifier (card or wristband) scanned or typed.</summary>
        private async void BtnSetPersonIdentifier_Click(object sender, EventArgs e)
        {
            if (FocusedPerson?.Person == null)
                return;
            // The box starts with the current identifier. A cancelled or blank entry changes
            // nothing, and the entry is trimmed before it is stored.
            var scan = InputBox.Show($"Scan or type the identifier for {FocusedPerson.Person.FullName}", "Set identifier", FocusedPerson.Person.Identifier);
            if (scan.OK && scan.Text._HasValue())
                await SetIdentifier(scan.Text.Trim());
        }

        /// <summary>Check-out: the person of the tab gives back their identifier.</summary>
        private async void btnClearPersonIdentifier_Click(object sender, EventArgs e)
        {
            // Check-out stores an empty identifier for the focused person.
            if (FocusedPerson?.Person != null)
                await SetIdentifier("");
        }

        private async Task SetIdentifier(string identifier)
        {
            try
            {
                // FocusedPerson is read again here, so the identifier goes to whoever is focused
                // when the call is made. The itinerary is read again afterwards.
                await new PersonAPI(App_Session.HttpClientApi).Put_Identifier(FocusedPerson.Person.Fk_Person, identifier);
                await LoadItinerary(_Itinerary.Fk_Itinerary);
            }
            catch (Exception ex)
            {
                NxDialog.Exclamation(this, ex.GetBaseException().Message, "Identifier");
            }
        }

        /// <summary>Stores a card for the person chosen in the tree, or the itinerary's owner, on the payment gateway's page.</summary>
        private void BtnStoreCC_Click(object sender, EventArgs e)
        {
            // The focused person comes first, then the itinerary's owner; with neither, the key is
            // 0 and nothing opens.
            int fk_Person = FocusedPerson?.Person?.Fk_Person ?? _Itinerary?.Fk_Person ?? 0;
            if (fk_Person == 0)
                return;
            using (var pop = new popPxPay())
            {
                // The popup shows the store-card page for that person and is disposed when it
                // closes.
                pop.ShowForm(new Communication.UrlTemplates.AppFormsUrls_StoreCreditCard_PersonPxPay(fk_Person));
            }
        }

        private SettlementWrapper FocusedSettlement => FocusedItineraryNode?.Tag as SettlementWrapper;

        /// <summary>Reprints the receipt of the payment chosen in the tree on the receipt printer.</summary>
        private void BtnReceipt_Click(object sender, EventArgs e)
        {
            // The reprint passes an empty string and a REPRINTED line stamped with the current
            // local time.
            if (FocusedSettlement != null)
                Printing.ThermalReport.Print(new Communication.UrlTemplates.ReportsUrl_SaleReceipt(FocusedSettlement.Settlement.Fk_PosTransaction, "", $"REPRINTED on {DateTime.Now}"), true, App.Session.SettingsMachine.ReceiptPrinter);
        }

        private void BtnReceiptToPOS_Click(object sender, EventArgs e)
        {
            // The till opens the sale of the chosen payment's transaction.
            if (FocusedSettlement != null)
                App.Forms.PokeForm(this, eNxForms.NxPos, new PosForm.Poke_OpenSale { PK_PosTransaction = FocusedSettlement.Settlement.Fk_PosTransaction }, null, true, true);
        }

        private void BtnReceiptToEmail_Click(object sender, EventArgs e)
        {
            if (FocusedSettlement == null)
                return;
            // The address defaults to the itinerary owner's. With no owner in the people list, it
            // is left null.
            var owner = _Itinerary?.Persons.FirstOrDefault(p => p.Fk_Person == _Itinerary.Fk_Person);
            using (var frm = new EmailerForm())
            {
                frm.Poke(this, new EmailerForm.Poke_SaleReceipt { PK_PosTransaction = FocusedSettlement.Settlement.Fk_PosTransaction, SendToEmail = owner?.Email });
                // The emailer is shown modally and disposed when it closes.
                frm.ShowDialog(this);
            }
        }

        #endregion
    }
}
