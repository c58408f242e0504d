/*
 * Lets the user send emails and text messages to the recipients of a set of bookings. Poke takes a
 * Poke_Bookings message carrying the IDs and default template types. It loads recipients for the
 * visible tab only, and the other tab loads when it is first opened. The template-type drop lists
 * drive template loading: SMS templates come back already merged for the focused recipient, and
 * email templates are server views rendered to HTML in the browser for the focused recipient. The
 * send buttons post the checked recipients and write each result back to its grid row, which the
 * RowStyle handlers colour by status. IgnoreFocusedRowChange and the GotEmailDetails/GotSmsDetails
 * flags are shared state that keep rebinding and tab switching from triggering extra reloads.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.App_API.Email;
using WelraRix.App.App_API.TextMessage;
using WelraRix.App.Helpers;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppRoutes = WelraRix.DTO.Application.AppRoutes;
#pragma warning disable CS8625

namespace WelraRix.App.Forms.Shell
{
    public partial class EmailerAndTextForm : NxForm
    {
        //=====================================================
        #region Constants and Variables
        //=====================================================
        public class PokeMessageBase
        {
            /// <summary>
            /// Stores the booking IDs and the default template types. SetSmsDetails and
            /// SetEmailDetails later push these types into the drop lists, and that starts template
            /// loading.
            /// </summary>
            public PokeMessageBase(List<int> idList, TextMessageBO.eTemplateType smsTemplateType, EmailMessageBO.eTemplateName emailTemplateName)
            {
                IDList = idList;
                SMSTemplateType = smsTemplateType;
                EmailTemplateType = emailTemplateName;
            }

            /// <summary>
            /// Passed as is to Get_EmailDetailsForBookings and Get_PhoneDetailsForBookings to fetch
            /// the recipient rows.
            /// </summary>
            public List<int> IDList { get; private set; }
            public bool ShowAsModal { get; set; }
            public TextMessageBO.eTemplateType SMSTemplateType { get; private set; }
            public EmailMessageBO.eTemplateName EmailTemplateType { get; private set; }
        }

        /// <summary>
        /// The only message type Poke accepts. It maps to eCommunicationType.Booking, and any other
        /// PokeMessageBase subclass makes Poke throw.
        /// </summary>
        public class Poke_Bookings : PokeMessageBase
        {
            public Poke_Bookings(List<int> pk_TourBookings, TextMessageBO.eTemplateType smsTemplateType, EmailMessageBO.eTemplateName emailTemplateName) : base(pk_TourBookings, smsTemplateType, emailTemplateName)
            {
            }
        }

        /// <summary>
        /// Stays null until Poke runs. SetEmailDetails and SetSmsDetails read its IDList and
        /// template types, so Poke must come before any tab load.
        /// </summary>
        private PokeMessageBase? PokeMessage { get; set; }
        /// <summary>
        /// Booking is the only value that the switches below act on. For any other value the grids
        /// stay empty and the captions and email types stay unset.
        /// </summary>
        private TextMessageBO.eCommunicationType CommunicationType { get; set; } = TextMessageBO.eCommunicationType.Booking;
        /// <summary>
        /// Set only after a load succeeds. Tab switches pass regetDetails false and so skip a tab
        /// already loaded, while Poke passes true and refetches the current tab.
        /// </summary>
        private bool GotEmailDetails { get; set; }
        private bool GotSmsDetails { get; set; }
        /// <summary>
        /// True while a grid's DataSource is being replaced. Rebinding moves the focused row, which
        /// would otherwise fetch SMS templates or render an email for a grid that is only half
        /// loaded.
        /// </summary>
        private bool IgnoreFocusedRowChange { get; set; }

        /// <summary>
        /// The order must match the tab order in tabbedControlGroup.TabPages. The designer adds the
        /// SMS group first and Emails second, so SmsMessages is 0 and Emails is 1, which
        /// SetTabDetails compares against SelectedTabPageIndex.
        /// </summary>
        private enum eTabs {SmsMessages, Emails }
        #endregion

        //=====================================================
        #region Constructors / Startup / Init / Dispose etc.
        //=====================================================
        public EmailerAndTextForm()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            // Overrides the CenterParent start position set in the designer.
            StartPosition = FormStartPosition.CenterScreen;
            // Clears the designer's placeholder label text, so the note shows only while an email
            // is rendering.
            txtEmailNote.Text = null;
            btnPrint.ArrowButtonClick += btnPrint_ArrowButtonClick;
            // Limits the SMS type list to BookingConfirmation plus a "<Not selected>" entry. The
            // email type list is filled later by SetEmailTemplateTypes, once CommunicationType is
            // known.
            dlbSMSTemplateType._SetLookupWithInclude("<Not selected>", new List<TextMessageBO.eTemplateType>{ TextMessageBO.eTemplateType.BookingConfirmation});
            // Templates and previews belong to the focused recipient, so a focus change in either
            // grid refreshes them.
            gridViewSMSMessage.FocusedRowChanged += GridViewSMSMessage_FocusedRowChanged;
            gridViewEmail.FocusedRowChanged += GridViewEmail_FocusedRowChanged;
            gridViewEmail.RowStyle += GridViewEmail_RowStyle; //This works for both active and non focused
            // Both grids colour rows by send status, which the send methods update.
            gridViewSMSMessage.RowStyle += GridViewSMSMessage_RowStyle;
            // Typing SMS merge text rebuilds the preview at once. The email merge text is read
            // only when CreateEmailDTO builds a request.
            memoExMergeTextSms.TextChanged += MemoExMergeText_TextChanged;
            // Browser setup waits until the form is shown rather than running in the constructor.
            Shown += EmailerAndTextForm_Shown;
        }

        private async void EmailerAndTextForm_Shown(object? sender, EventArgs e)
        {
            InitialiseBrowser();
        }
        #endregion
        //=====================================================
        #region De-Init UI / Clean-up
        //=====================================================
        private async Task InitialiseBrowser()
        {
            // Creates CoreWebView2, which btnPrint_Click and SelectPrinter_Click use for
            // ShowPrintUI.
            await nxWebBrowser.EnsureCoreWebView2Async();
            if (nxWebBrowser != null)
            {
                var w = nxWebBrowser.CoreWebView2;
            }
        }
        #endregion
        //=====================================================
        #region Behavours and event handlers
        //=====================================================
        private Color Color_Pending { get => ColorTranslator.FromHtml("#CCFF66"); }
        private Color Color_Sent { get => ColorTranslator.FromHtml("#4CBD71"); }    //Fresh green
        /// <summary>
        /// Shared by every failure-like status of both message kinds, so any red row means the send
        /// did not succeed.
        /// </summary>
        private Color Color_FailedOrUnknown { get => ColorTranslator.FromHtml("#C72E2E"); }
        private Color Color_NotSentYet { get => ColorTranslator.FromHtml("#FDF86C"); }

        /// <summary>
        /// Maps an email row's MessageStatus to a back colour. A status with no case keeps the
        /// default colour, but HighPriority is still set.
        /// </summary>
        private void GridViewEmail_RowStyle(object? sender, RowStyleEventArgs e)
        {
            var view = (sender as DevExpress.XtraGrid.Views.Grid.GridView);
            var row = view?.GetRow(e.RowHandle) as EmailMessageBO.CommunicationDetail;
            if (row != null)
            {
                switch (row.MessageStatus)
                {
                    case EmailMessageBO.eMessageStatus.Pending:
                        e.Appearance.BackColor = Color_Pending;
                        break;
                    case EmailMessageBO.eMessageStatus.SentOK:
                        e.Appearance.BackColor = Color_Sent;
                        break;
                    case EmailMessageBO.eMessageStatus.Failed:
                    case EmailMessageBO.eMessageStatus.SentFailed:
                    case EmailMessageBO.eMessageStatus.UnknowResult:
                        e.Appearance.BackColor = Color_FailedOrUnknown;
                        break;
                    case EmailMessageBO.eMessageStatus.NotSentYet:
                        e.Appearance.BackColor = Color_NotSentYet;
                        break;
                }
                e.HighPriority = true;  //This ensures they shows even if not focused
            }
        }

        /// <summary>
        /// The SMS version of the email row colouring: Delivered gets the same green as an email's
        /// SentOK, and Failed, Undelivered and Other all get red.
        /// </summary>
        private void GridViewSMSMessage_RowStyle(object? sender, RowStyleEventArgs e)
        {
            var view = (sender as DevExpress.XtraGrid.Views.Grid.GridView);
            var row = view?.GetRow(e.RowHandle) as TextMessageBO.CommunicationDetail;
            if (row != null)
            {
                switch (row.TextMessageStatus)
                {
                    case TextMessageBO.eMessageStatus.Failed:
                    case TextMessageBO.eMessageStatus.Undelivered:
                    case TextMessageBO.eMessageStatus.Other:
                        e.Appearance.BackColor = Color_FailedOrUnknown;
                        break;
                    case TextMessageBO.eMessageStatus.Pending:
                        e.Appearance.BackColor = Color_Pending;
                        break;
                    case TextMessageBO.eMessageStatus.Delivered:
                        e.Appearance.BackColor = Color_Sent;
                        break;
                    case TextMessageBO.eMessageStatus.NotSentYet:
                        e.Appearance.BackColor = Color_NotSentYet;
                        break;
                }
                e.HighPriority = true;  //This ensures they shows even if not focused
            }
        }

        /// <summary>
        /// Only Booking fills the email type list. For other communication types the list is left
        /// as it was.
        /// </summary>
        private void SetEmailTemplateTypes()
        {
            switch (CommunicationType)
            {
                case TextMessageBO.eCommunicationType.Booking:
                    dlbEmailTemplateType._SetLookupWithInclude("<Not selected>", EmailMessageBO.BookingTemplateTypes);
                    return;
            }
        }

        private void MemoExMergeText_TextChanged(object? sender, EventArgs e)
        {
            SetMesageText();
        }

        public override async void Poke(Form sender, object data, object result)
        {
            // The cast throws for data that is not a PokeMessageBase, and a PokeMessageBase other
            // than Poke_Bookings reaches the explicit exception below.
            PokeMessage = (PokeMessageBase)data;
            if (PokeMessage is Poke_Bookings)
                CommunicationType = TextMessageBO.eCommunicationType.Booking;
            else throw new Exception($"This screen does not handle type '{PokeMessage.GetType()}'");
            // Only the tab selected at Poke time is filled here; the other tab loads when
            // SelectedPageChanged fires. A failed load is shown as the program's other errors are.
            await SetTabDetails(true);
        }

        /// <summary>
        /// Loads the tab now showing, using the eTabs order. For example, with the Emails tab
        /// selected the index is 1, so only SetEmailDetails runs.
        /// </summary>
        private async Task SetTabDetails(bool regetDetails)
        {
            switch (tabbedControlGroup.SelectedTabPageIndex)
            {
                case (int)eTabs.SmsMessages:
                    await SetSmsDetails(regetDetails);
                    break;
                case (int)eTabs.Emails:
                    await SetEmailDetails(regetDetails);
                    break;
            }
        }

        /// <summary>
        /// Builds the request for one email action. Every action carries the current email merge
        /// text, and each case adds only what that action needs.
        /// </summary>
        private EmailDTO CreateEmailDTO(EmailDTO.eAction action)
        {
            var dto = new EmailDTO();
            dto.Action = (int)action;
            dto.AdHocMergeText = memoExMergeTextEmail.Text;
            switch (action)
            {
                // Listing the template views needs only the action and the merge text.
                case EmailDTO.eAction.GetViews:
                    break;
                case EmailDTO.eAction.Render:
                    // View needs a focused row; LoadEmailTemplate renders only when there is one.
                    var focusedRow = gridViewEmail.GetRow(gridViewEmail.FocusedRowHandle) as EmailMessageBO.CommunicationDetail;
                    dto.ID = focusedRow.ID;
                    dto.FullName = focusedRow.PersonName;
                    dto.SendToAddress = focusedRow.EmailAddress;
                    break;
                case EmailDTO.eAction.Send:
                    // Adds only checked rows that have an address. For example, with three rows
                    // where one is unchecked and one has no address, the DTO gets one detail.
                    // btnSend_Click then marks the row with no address as failed.
                    foreach (var recipient in (bsEmailRecipients.DataSource as List<EmailMessageBO.CommunicationDetail>).Where(p => p.Selected && !StringEx.Empty(p.EmailAddress)).ToList())
                    {
                        dto.AddEmailDetail(recipient.ID, recipient.UniqueID, recipient.PersonName, recipient.EmailAddress);
                    }
                    break;
                default:
                    // Any action without a case fails loudly instead of sending a partly filled
                    // DTO.
                    throw new Exception($"Action:'{action}' has not been implemented");
            }
            return dto;
        }

        /// <summary>
        /// Returns early when this tab is already loaded and no refetch is asked for. The whole
        /// layout is disabled during the load, and the catch block re-enables it before rethrowing
        /// so the form stays usable.
        /// </summary>
        private async Task SetEmailDetails(bool regetDetails)
        {
            if (GotEmailDetails && !regetDetails)
                return;
            try
            {
                using (new HourGlassII())
                {
                    // Stops the focus changes caused by rebinding from rendering an email before
                    // loading finishes.
                    IgnoreFocusedRowChange = true;
                    layoutControlGroup1.Enabled = false;
                    switch (CommunicationType)
                    {
                        case TextMessageBO.eCommunicationType.Booking:
                            var api = new EmailMessageAPI();
                            var recipients = await api.Get_EmailDetailsForBookings(PokeMessage.IDList);
                            // The new list replaces the old one, and SetEmailGridLayout then hides
                            // and captions columns of the rebound grid.
                            bsEmailRecipients.DataSource = recipients;
                            SetEmailGridLayout();
                            break;
                    }
                    IgnoreFocusedRowChange = false;
                    // The type list is filled after the grid is loaded. Setting EditValue then
                    // fires dlbEmailTemplateType_EditValueChanged, which lists templates and
                    // renders one for the focused recipient, who now exists.
                    SetEmailTemplateTypes();
                    // The lookup holds integer values, so the enum is cast to int to match an
                    // entry.
                    dlbEmailTemplateType.EditValue = (int)PokeMessage.EmailTemplateType;
                    layoutControlGroup1.Enabled = true;
                    // Set only on success. After an exception it stays false, and the next tab
                    // switch tries the load again.
                    GotEmailDetails = true;
                }
            }
            catch (Exception)
            {
                layoutControlGroup1.Enabled = true;
                throw;
            }
        }

        /// <summary>
        /// Follows SetEmailDetails step for step. The SMS type list needs no refill here because
        /// the constructor set it.
        /// </summary>
        private async Task SetSmsDetails(bool regetDetails)
        {
            try
            {
                if (GotSmsDetails && !regetDetails)
                    return;
                using (new HourGlassII())
                {
                    IgnoreFocusedRowChange = true;
                    layoutControlGroup1.Enabled = false;
                    switch (CommunicationType)
                    {
                        case TextMessageBO.eCommunicationType.Booking:
                            var api = new TextMessageApi();
                            var recipients = await api.Get_PhoneDetailsForBookings(PokeMessage.IDList);
                            bsSMSRecipients.DataSource = recipients;
                            SetSmsGridLayout();
                            break;
                    }
                    IgnoreFocusedRowChange = false;
                    // Setting the type fires dlbSMSTemplateType_EditValueChanged, which fetches
                    // the templates merged for the focused recipient.
                    dlbSMSTemplateType.EditValue = (int)PokeMessage.SMSTemplateType;
                    layoutControlGroup1.Enabled = true;
                    GotSmsDetails = true;
                }
            }
            catch (Exception)
            {
                layoutControlGroup1.Enabled = true;
                throw;
            }
        }

        private void SetEmailGridLayout()
        {
            // Columns are named after the row properties, so every recipient starts out checked.
            SetCommonGridProperties(grdEmailRecipients, gridViewEmail, "Selected", "UniqueID", "ID", "GroupName");
            gridViewEmail.SelectAll();
        }

        private void SetSmsGridLayout()
        {
            // Uses the same column names as the email grid, because both row types have the same
            // properties.
            SetCommonGridProperties(grdSMSRecipients, gridViewSMSMessage, "Selected", "UniqueID", "ID", "GroupName");
            gridViewSMSMessage.SelectAll();
        }

        /// <summary>
        /// Each column name must exist in the bound row type, since the Columns lookups below are
        /// used without a null check. ForceInitialize runs first so the columns exist before they
        /// are hidden or captioned.
        /// </summary>
        private void SetCommonGridProperties(GridEx grid, DevExpress.XtraGrid.Views.Grid.GridView gridView, string selectedColumnName, string uniqueIDColumnName, string idColumnName, string groupColumnName)
        {
            grid.ForceInitialize();
            grid._Initialise();
            grid._EditableWhite = false;
            grid._AllowColorOverride = true;
            grid._IbisLayout = IbisLayouts.CheckBoxSelect;
            gridView.OptionsView.ShowGroupPanel = false;
            // Names Selected as the checkbox field. Both send paths filter recipients on that
            // property.
            grid._CheckBoxSelectorFieldName = selectedColumnName;
            grid.MakeFocusedRowHighlighted(gridView, true);
            gridView.Columns[selectedColumnName].Visible = false;
            gridView.Columns[uniqueIDColumnName].Visible = false;
            var IDColumn = gridView.Columns[idColumnName];
            IDColumn.Width = 50;  //Reduce ID column width because it does not seem to honour srcolumnparameters etc. 
            switch (CommunicationType)
            {
                case TextMessageBO.eCommunicationType.Booking:
                    // The ID column holds the booking key for booking communications, so it and
                    // the group column get booking captions.
                    IDColumn.Caption = "Book#";
                    gridView.Columns[groupColumnName].Caption = "Booking name";
                    break;
            }
            gridView.SelectAll();
        }
        #endregion
        //=====================================================
        #region Email Methods
        //=====================================================
        private void GridViewEmail_FocusedRowChanged(object? sender, FocusedRowChangedEventArgs e)
        {
            // Re-renders the selected template for the newly focused recipient. The same index is
            // passed in, so SetSelectedEmailTemplate loads it directly.
            if (IgnoreFocusedRowChange) return;
            SetSelectedEmailTemplate(listBoxEmailTemplates.SelectedIndex);
        }

        private async void GridViewSMSMessage_FocusedRowChanged(object? sender, FocusedRowChangedEventArgs e)
        {
            if (IgnoreFocusedRowChange) return;
            // SMS templates come back merged for one recipient, so a new focused row needs a fresh
            // fetch.
            await GetSMSTemplatesForPerson();
        }

        private async void dlbSMSTemplateType_EditValueChanged(object? sender, EventArgs e)
        {
            // A new template type means a different set of templates, fetched for the focused
            // recipient.
            await GetSMSTemplatesForPerson();
        }

        private void dlbEmailTemplateType_EditValueChanged(object? sender, EventArgs e)
        {
            // A cleared type has no route to load templates from, so its list is cleared instead.
            if (dlbEmailTemplateType.EditValue == null)
                listBoxEmailTemplates.DataSource = null;
            else
                LoadEmailTemplates();
        }

        private async Task GetSMSTemplatesForPerson()
        {
            // Stays null for a type with no case, and passing null to DisplaySMSTemplates empties
            // the list.
            var messages = null as List<TextMessageBO.TextMessageDetail>;
            var focusedRow = gridViewSMSMessage.GetRow(gridViewSMSMessage.FocusedRowHandle) as TextMessageBO.CommunicationDetail;
            // The templates are merged for the focused recipient, so an empty grid fetches none.
            if (dlbSMSTemplateType.EditValue != null && focusedRow != null)
            {
                var api = new TextMessageApi();
                switch (EnumEx._CastToEnum<TextMessageBO.eTemplateType>((int)dlbSMSTemplateType.EditValue))
                {
                    case TextMessageBO.eTemplateType.BookingConfirmation:
                        messages = await api.Get_MessagesForBookingConfirmationII(focusedRow.ID, focusedRow.PersonName, focusedRow.PhoneNumber);
                        break;
                }
                DisplaySMSTemplates(messages);
            }
        }

        /// <summary>
        /// This method will populate the precompiled and saved templates
        /// It runs on a separate thread, so we need to invoke to update UI elements
        /// We also preserve the selected index (if any)
        /// </summary>
        /// <param name="templates"></param>
        private void DisplaySMSTemplates(List<TextMessageBO.TextMessageDetail> templates)
        {
            // Invoke moves the update onto the UI thread when this is called from another thread.
            if (InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    SetSMSDisplay(templates);
                }));
            }
            else
                SetSMSDisplay(templates);
        }

        private void SetSMSDisplay(List<TextMessageBO.TextMessageDetail> templates)
        {
            // Read before the DataSource is replaced, because rebinding resets the selection. For
            // example, with the second template selected and a new list of three, index 1 is
            // restored, while a new list of one keeps the first template.
            var currentIndex = listBoxSmsTemplates.SelectedIndex;
            listBoxSmsTemplates.DataSource = templates;
            listBoxSmsTemplates.DisplayMember = "TemplateName";
            // Re-applies the previous index only when the new list still has it; otherwise the
            // first template, which the new data source selects, stays selected.
            if (templates != null && currentIndex >= 0 && currentIndex < templates.Count)
            {
                listBoxSmsTemplates.SelectedIndex = currentIndex;
            }
        }

        private void listBoxSmsTemplates_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // The preview follows whichever template is selected.
            SetMesageText();
        }

        /// <summary>
        /// Display message segments and setup of message for mail merge if selected
        /// </summary>
        private void SetMesageText()
        {
            // With no template selected, the preview and the segment label are both cleared.
            var template = listBoxSmsTemplates.SelectedItem as TextMessageBO.TextMessageDetail;
            if (template == null)
            {
                memoExSmsText.Text = "";
                lblNumberOfMessages.Text = "";
                return;
            }
            var mergeText = memoExMergeTextSms.Text;
            // Replaces the merge placeholder with the memo text, or with the placeholder itself
            // when the memo is empty, so the placeholder stays visible. For example, a template
            // "Dear guest, <placeholder>" with merge text "meet at 9" becomes "Dear guest, meet at
            // 9".
            memoExSmsText.Text = template.Text.Replace(TextMessageBO.ParameterName_MergeText, StringEx.Empty(mergeText) ? TextMessageBO.ParameterName_MergeText : mergeText);
            // The count is the template's stored NumberOfSegments, read as it is.
            lblNumberOfMessages.Text = $"This text has {template.NumberOfSegments} segment(s). Charges are on a per segment basis.";
            lblNumberOfMessages.Font = new System.Drawing.Font(lblNumberOfMessages.Font, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Maps the chosen email type to the route that serves its views. Types with no mapping
        /// throw, and callers reach this only when EditValue is not null.
        /// </summary>
        private WelraRix.DTO.Application.AppRoutes GetAppRouteForEmailTemplate()
        {
            var appRouteEnum = default(AppRoutes);
            var templateType = (EmailMessageBO.eTemplateName)dlbEmailTemplateType.EditValue;
            switch (templateType)
            {
                case EmailMessageBO.eTemplateName.AgentVouchersEmail:
                    appRouteEnum = AppRoutes.Email_AgentVouchers;
                    break;
                case EmailMessageBO.eTemplateName.BookingConfirmationEmail:
                    appRouteEnum = AppRoutes.Email_BookingConfirmation;
                    break;
                case EmailMessageBO.eTemplateName.BookingThankyouEmail:
                    appRouteEnum = AppRoutes.Email_BookingThankyou;
                    break;
                case EmailMessageBO.eTemplateName.ProformaInvoiceEmail:
                    appRouteEnum = AppRoutes.Email_ProformaInvoice;
                    break;
                case EmailMessageBO.eTemplateName.SaleReceiptEmail:
                    appRouteEnum = AppRoutes.Email_SaleReceipt;
                    break;
                default: throw new Exception($"Code has not been implemented for the Email template type '{templateType}'");
            }
            return appRouteEnum;
        }

        /// <summary>
        /// Blocks the list's SelectedIndexChanged handler while the list is rebuilt, so the render
        /// happens once through SetSelectedEmailTemplate.
        /// </summary>
        private bool IgnoreEmailTemplateChange { get; set; }
        /// <summary>
        /// This method will populate the precompiled and saved templates
        /// We also preserve the selected index (if any)
        /// </summary>
        private void LoadEmailTemplates()
        {
            // Makes a synchronous server request on the UI thread, with the layout disabled for
            // its duration.
            using (new HourGlassII())
            {
                layoutControlGroup1.Enabled = false;
                // Read before the list is rebuilt, so the user's position can be restored.
                var currentIndex = listBoxEmailTemplates.SelectedIndex;
                var dto = CreateEmailDTO(EmailDTO.eAction.GetViews);
                var appRouteEnum = GetAppRouteForEmailTemplate();
                var responseDto = (EmailDTO)App.Communication.DoAppRequest(dto, appRouteEnum, true, true).ResponseDTO;
                var templates = new List<EmailTemplate>();
                IgnoreEmailTemplateChange = true;
                listBoxEmailTemplates.Items.Clear();
                // Wraps each returned view name in an EmailTemplate, whose ToString supplies the
                // text the list shows.
                foreach (var template in responseDto.Templates)
                {
                    templates.Add(new EmailTemplate{ViewName = template.ViewName});
                }
                listBoxEmailTemplates.DataSource = templates;
                IgnoreEmailTemplateChange = false;
                // Restores the old index or renders directly. For example, if the old index was 2
                // and the new list has two items, the index is out of range and the current
                // selection is rendered as is.
                SetSelectedEmailTemplate(currentIndex);
                layoutControlGroup1.Enabled = true;
            }
        }

        /// <summary>
        /// Renders the preview exactly once. A negative index, one past the end of the list or an
        /// unchanged index loads the selected template directly, because setting SelectedIndex to
        /// its current value raises no change event. A different index is assigned and the change
        /// event does the load.
        /// </summary>
        private void SetSelectedEmailTemplate(int currentIndex)
        {
            // Nothing renders while no template list is bound, for instance after the type was
            // cleared.
            if (listBoxEmailTemplates.DataSource != null)
            {
                if (currentIndex < 0 || currentIndex >= listBoxEmailTemplates.ItemCount)
                {
                    LoadEmailTemplate();
                    return;
                }
                if (listBoxEmailTemplates.SelectedIndex == currentIndex)
                {
                    LoadEmailTemplate();
                    return;
                }
                listBoxEmailTemplates.SelectedIndex = currentIndex;
            }
        }

        private void listBoxEmailTemplates_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (IgnoreEmailTemplateChange) return;
            LoadEmailTemplate();
        }

        private void LoadEmailTemplate()
        {
            var template = listBoxEmailTemplates.SelectedItem as EmailTemplate;
            // The preview is the focused recipient's, so an empty recipient grid shows none.
            if (template != null && gridViewEmail.GetRow(gridViewEmail.FocusedRowHandle) != null)
            {
                using (new HourGlassII())
                {
                    layoutControlGroup1.Enabled = false;
                    txtEmailNote.Text = "Loading and rendering email.Please wait.....";
                    // The render request below blocks the UI thread, so the note is painted now or
                    // it would never be seen.
                    txtEmailNote.Refresh();
                    // Placeholder HTML shown until the rendered email arrives.
                    nxWebBrowser.NavigateToString("<h3>Loading. Please wait.....<h3/>");
                    var dto = CreateEmailDTO(EmailDTO.eAction.Render);
                    dto.ViewName = template.ViewName;
                    var appRouteEnum = GetAppRouteForEmailTemplate();
                    // Renders the chosen view for the focused recipient, using the ID, name and
                    // address taken from that row.
                    var response = (EmailDTO)App.Communication.DoAppRequest(dto, appRouteEnum, true, true).ResponseDTO;
                    nxWebBrowser.NavigateToString(response.EmailAsHtml);
                    txtEmailNote.Text = null;
                    layoutControlGroup1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The email list sets no DisplayMember, so ToString supplies each item's text.
        /// </summary>
        private class EmailTemplate
        {
            public string ViewName { get; set; }

            public override string ToString()
            {
                return ViewName;
            }
        }
        #endregion

        //=====================================================
        #region Button and Event Handlers
        //=====================================================
        private void btnSend_Click(object? sender, EventArgs e)
        {
            // Sends the selected template to the checked recipients and writes each result back to
            // its row, then marks rows that have no address as failed.
            using (new HourGlassII())
            {
                layoutControlGroup1.Enabled = false;
                var template = listBoxEmailTemplates.SelectedItem as EmailTemplate;
                if (template != null)
                {
                    var dto = CreateEmailDTO(EmailDTO.eAction.Send);
                    // The send request is made only when the DTO holds a detail list.
                    if (dto.EmailDetails != null)
                    {
                        var appRouteEnum = GetAppRouteForEmailTemplate();
                        dto.ViewName = template.ViewName;
                        var responseDto = (EmailDTO)App.Communication.DoAppRequest(dto, appRouteEnum, true, false, 120).ResponseDTO;
                        foreach (var result in responseDto.EmailDetails)
                        {
                            // Results are matched to rows by UniqueID. Single throws when zero or
                            // several rows match, so UniqueID must be unique within the recipient
                            // list.
                            var gridRow = ((bsEmailRecipients.DataSource as List<EmailMessageBO.CommunicationDetail>).Where(p => p.UniqueID == result.UniqueID)).Single();
                            // Line breaks become full stops so the result fits on one line in a
                            // grid cell.
                            gridRow.SendResultDetails = result.SendResultDetails.Replace(Environment.NewLine, ".");
                            // The raw status is converted to the enum, with UnknowResult passed as
                            // the fallback.
                            gridRow.MessageStatus = EnumEx._CastToEnum<EmailMessageBO.eMessageStatus>(result.MessageStatusE, EmailMessageBO.eMessageStatus.UnknowResult);
                        }
                    }

                    //Assign error to any invalid email addresses
                    foreach (var invalidAddress in (bsEmailRecipients.DataSource as List<EmailMessageBO.CommunicationDetail>).Where(p => StringEx.Empty(p.EmailAddress)))
                    {
                        // Applies to every row with no address, checked or not, and on every send.
                        invalidAddress.SendResultDetails = "There is no email address set !";
                        invalidAddress.MessageStatus = EmailMessageBO.eMessageStatus.Failed;
                    }
                    //Refresh UI
                    gridViewEmail.RefreshData();
                }
                // Re-enabled even when no template was selected and nothing was sent.
                layoutControlGroup1.Enabled = true;
            }
        }

        /// <summary>
        /// Both Close buttons, one on each tab, share this handler.
        /// </summary>
        private void btnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        private void btnPrint_Click(object? sender, EventArgs e)
        {
            // Prints whatever the browser shows, which is normally the rendered email.
            nxWebBrowser.CoreWebView2.ShowPrintUI();
        }

        private void btnPrint_ArrowButtonClick(object? sender, System.EventArgs e)
        {
            // The drop-down arrow shows a menu with a single entry, and that entry opens the same
            // print dialog.
            var menu = new ContextMenu();
            menu.MenuItems.Add(new MenuItem("Select printer", SelectPrinter_Click)); 
            menu.Show(btnPrint, new System.Drawing.Point(0, btnPrint.Height));
        }

        private void SelectPrinter_Click(object? sender, EventArgs e)
        {
            nxWebBrowser.CoreWebView2.ShowPrintUI();
        }

        //Send SMS messages ------------------------------------------------
        private async void btnSendSmsText_Click(object? sender, EventArgs e)
        {
            await SendTextMessages();
        }

        /// <summary>
        /// Sends the selected SMS template to the checked recipients who have a phone number. With
        /// no template or no such recipient, the API call is skipped, but rows with no phone number
        /// are still marked failed.
        /// </summary>
        private async Task SendTextMessages()
        {
            using (new HourGlassII())
            {
                layoutControlGroup1.Enabled = false;
                var recipientList = (bsSMSRecipients.DataSource as List<TextMessageBO.CommunicationDetail>)
                    .Where(p => p.Selected && !StringEx.Empty(p.PhoneNumber)).ToList();
                var template = listBoxSmsTemplates.SelectedItem as TextMessageBO.TextMessageDetail;
                if (template != null && recipientList.Any() )
                { 
                    var mergeText = memoExMergeTextSms.Text;
                    var api = new TextMessageApi();
                    // Sends the template key and the raw merge text rather than the preview text.
                    var results = await api.Put_SendMultipleTextMessages(recipientList, template.Pk_TextMessageTemplate, mergeText, CommunicationType);
                    foreach (var result in results)
                    {
                        // Matched by UniqueID just as in the email send, and Single throws unless
                        // exactly one row matches.
                        var gridRow = ((bsSMSRecipients.DataSource as List<TextMessageBO.CommunicationDetail>).Where(p => p.UniqueID == result.UniqueID)).Single();
                        gridRow.SendResultDetails = result.SendResultDetails.Replace(Environment.NewLine, ".");
                        gridRow.TextMessageStatus = result.TextMessageStatus;
                    }
                }

                //Assign error to any invalid phone numbers
                foreach (var invalidPhone in (bsSMSRecipients.DataSource as List<TextMessageBO.CommunicationDetail>).Where(p => StringEx.Empty(p.PhoneNumber)))
                {
                    invalidPhone.SendResultDetails = "There is no phone number set !";
                    invalidPhone.TextMessageStatus = TextMessageBO.eMessageStatus.Failed;
                }
                //Refresh UI
                gridViewSMSMessage.RefreshData();
                layoutControlGroup1.Enabled = true;
            }
        }

        //General
        private async void tabbedControlGroup_SelectedPageChanged(object? sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            // Passes false, so a tab is fetched on its first visit only and cached after that.
            await SetTabDetails(false);
        }

        private void nxWebBrowser_Navigating(Object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            //This is to prevent navigation so hosted pages or links actually work
            if (e.Url.OriginalString.StartsWith("about:")) return;
            // Cancels every URL that is not an about: URL. For example, about:blank proceeds,
            // while a clicked web link is cancelled.
            e.Cancel = true;
        }

        private void btnRefreshEmail_Click(object? sender, EventArgs e)
        {
            // Re-renders the current template for the focused recipient, which picks up edits to
            // the email merge text.
            LoadEmailTemplate();
        }
        #endregion
    }
}
