/*
 * Looks up membership cards for a card reference and shows each one as a card in a layout view,
 * with name, dates, status and photo. The constructor stores the reference, and the Load event
 * then calls RefreshData, which fetches the cards through MembershipAPI and binds them to
 * BsPersonCard. A timer then loads each photo in one pass. The discount and promotion buttons set
 * SearchSelection and UsePromo and return OK after CheckValidity passes. FormClosing rejects a
 * close requested within two seconds of construction unless a button handler set UserClicked
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout.Events;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.DTO.Application;
using WelraRix.DTO.System;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.MembershipBO;
using Newtonsoft.Json;

namespace WelraRix.App.Forms.Membership {
    public partial class MembershipLookupForm : NxForm {

        /// <summary>
        /// The row that was current when a button was pressed; a caller reads it together with
        /// UsePromo after an OK result.
        /// </summary>
        public PersonCard SearchSelection { get; set; }
        private bool UserClicked { get; set; }

        private DateTime ShownDateTime = DateTime.MaxValue;

        private string _CardRef = "";

        public MembershipLookupForm(string cardRef) {

            InitializeComponent();

            StartPosition = FormStartPosition.CenterParent;

            _CardRef = cardRef;

            FormClosing += MembershipLookupForm_FormClosing;

            // The two-second close guard counts from construction, not from when the form first
            // appears on screen.
            ShownDateTime = DateTime.Now;

            LayoutView.CustomFieldValueStyle += LayoutView_CustomFieldValueStyle;
            BsPersonCard.CurrentChanged += BsPersonCard_CurrentChanged;
        }

        /// <summary>
        /// Colours the Status field by StatusE: below zero is red and bold, zero is orange, above
        /// zero is green. These are the same thresholds used by CheckValidity and
        /// BsPersonCard_CurrentChanged.
        /// </summary>
        private void LayoutView_CustomFieldValueStyle(object sender, LayoutViewFieldValueStyleEventArgs e) {
            if(e.Column == colStatus) {
                PersonCard row = LayoutView.GetRow(e.RowHandle) as PersonCard;
                if(row != null) {
                    if(row.StatusE < 0) {
                        e.Appearance.ForeColor = Color.Red;
                    }
                    if(row.StatusE == 0) {
                        e.Appearance.ForeColor = Color.Orange;
                    }
                    if(row.StatusE > 0) {
                        e.Appearance.ForeColor = Color.Green;
                    }
                    if(row.StatusE < 0) {
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }

            }
        }

        private void MembershipLookupForm_FormClosing(object sender, FormClosingEventArgs e) {
            // A close request 1.5 s after construction with no button click is cancelled; at 2.5 s
            // it goes through. The flag is cleared on every close request, so each later close
            // also needs its own click.
            if((DateTime.Now - ShownDateTime).TotalSeconds < 2 && !UserClicked) {
                e.Cancel = true;
            }

            UserClicked = false;
        }

        public bool UsePromo { get; set; }

        private async void MembershipLookupForm_Load(object sender, EventArgs e) {
            await RefreshData();
        }

        /// <summary>
        /// Sends a synchronous image request and decodes the Base64 reply into an Image; an empty
        /// ImageAsBase64 gives null, which leaves the picture field blank.
        /// </summary>
        private Image GetImage(string imageName) {

            // call the api and get the image and return an image object
            ImageDTO requestDTO = (ImageDTO)App.Communication.PopulateBaseDTO(new ImageDTO());
            requestDTO.ImageName = imageName;
            NxBaseResponse response = App.Communication.DoAppRequest(requestDTO, AppRoutes.NxSystem_GetImage, true, true);

            ImageDTO imageDTO = (ImageDTO)response.ResponseDTO;
            if(imageDTO.ImageAsBase64.Empty()) {
                return null;
            }

            var bytes = Convert.FromBase64String(imageDTO.ImageAsBase64);
            var stream = new MemoryStream(bytes);
            var image = Image.FromStream(stream);

            return image;
        }

        private void timerLoadPictures_Tick(object sender, EventArgs e) {
            // Disabling the timer first makes this a single pass, and each photo request blocks
            // the UI thread while it runs.
            timerLoadPictures.Enabled = false;

            // Expects RefreshData to have bound a List<PersonCard>.
            foreach (PersonCard personOnCard in BsPersonCard.DataSource as List<PersonCard>) {
                // Passes PhotoRef and a fallback name built from the person key, e.g. psn-42 for
                // Fk_Person 42.
                string photoRef = StringEx.FirstWithValue(personOnCard.PhotoRef, $"psn-{personOnCard.Fk_Person}");
                var img = GetImage(photoRef);
                personOnCard.Image = img;
                // Resetting inside the loop makes each photo show as soon as it arrives rather
                // than after all of them load.
                BsPersonCard.ResetBindings(false);
            }
        }

        private void btnUseDiscount_Click(object sender, EventArgs e) {
            // Set before the early returns, so a close that follows a failed check is not blocked
            // by the two-second guard.
            UserClicked = true;

            SearchSelection = BsPersonCard.Current as PersonCard;
            if(SearchSelection == null) {
                return;
            }

            if(!CheckValidity("Discount")) {
                return;
            }
            UsePromo = false;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void UsePromotionButton_Click(object sender, EventArgs e) {
            UserClicked = true;

            SearchSelection = BsPersonCard.Current as PersonCard;
            if(SearchSelection == null) {
                return;
            }

            if(!CheckValidity("Promotion")) {
                return;
            }

            UsePromo = true;
            DialogResult = DialogResult.OK;
        }

        //Validate the membership card.
        //Read the card and check if the discount has expired.
        private bool CheckValidity(string discOrPromoText) {

            if(SearchSelection.EndDate < DateTime.Today) {
                string message = $"The selected membership '{ SearchSelection.MembershipName }' for '{ SearchSelection.FullName }' expired on" +
                          string.Format(" {0:ddd d MMM yyyy}", SearchSelection.EndDate) +
                          $"\r\n\r\n{ discOrPromoText } cannot be used";
                NxDialogExtra.Critical(this, message, "Membership Expired");
                return false;
            }

            if(SearchSelection.StatusE <= 0) {
                string message = $"The selected membership '{ SearchSelection.MembershipName }' for '{ SearchSelection.FullName }' is of status '{ SearchSelection.Status}'" +
                              $"\r\n\r\n{ discOrPromoText } cannot be used";
                NxDialogExtra.Critical(this, message, "Inactive Membership Status");
                return false;
            }

            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            UserClicked = true;

            DialogResult = DialogResult.Cancel;
        }

        private MembershipAPI _MembershipAPI = new MembershipAPI(App_Session.HttpClientApi);
        private ImageAPI _ImageAPI = new ImageAPI(App_Session.HttpClientApi);

        private void btnScan_Click(object sender, EventArgs e) {
            UserClicked = true;

            SearchSelection = BsPersonCard.Current as PersonCard;
            if(SearchSelection == null) {
                return;
            }
            GateScanHelper gateScanHelper = new GateScanHelper();
            // For a membership id of 17 the scan contents are pm=17.
            string contents = $"pm={SearchSelection.Fk_PersonMembership}";
            gateScanHelper.CheckGateScan(this, contents, true);

            // The form returns Cancel even after a scan, so a caller acting only on OK ignores
            // SearchSelection here.
            DialogResult = DialogResult.Cancel;
        }

        private async System.Threading.Tasks.Task RefreshData() {
            // A reference such as ...fk_PersonMembership=123 gives 123, which loads cards by that
            // id; when no positive number results, the whole reference is sent as a search.
            var personMembership = _CardRef.TextAfter("fk_PersonMembership=")._Int();
            
            // try person membership id
            if (personMembership > 0) {
                var data = await _MembershipAPI.Get_PersonCards(personMembership);
                // When nothing is found, the dialog is shown and Cancel is clicked, but the empty
                // list is still bound and the timer is still started.
                if(!data.Any()) {
                    CardNotFound(data, $"A card could not be found for the Person Membership # :{personMembership}");
                }
                BsPersonCard.DataSource = data;
            }
            else {
                // search by the card reference
                var data = await _MembershipAPI.Get_PersonCards_Search(_CardRef);
                if(!data.Any()) {
                    CardNotFound(data, $"A card could not be found for the reference :{_CardRef}");
                }
                BsPersonCard.DataSource = data;
            }

            // Photos are fetched 200 ms after the cards are bound.
            timerLoadPictures.Interval = 200;
            timerLoadPictures.Enabled = true;
        }

        private void CardNotFound(List<PersonCard> data, string msg)
        {
            NxDialogExtra.Critical(this, msg, "Card Not Found");
            // PerformClick runs btnCancel_Click, which sets UserClicked, so the two-second guard
            // does not stop this close.
            btnCancel.PerformClick();
        }

        private void BsPersonCard_CurrentChanged(object sender, EventArgs e) {
            PersonCard card = BsPersonCard.Current as PersonCard;
            // Promotion and discount are offered only for a status above zero, matching
            // CheckValidity; the gate scan button stays enabled.
            BtnPromotion.Enabled = card != null && card.StatusE > 0;
            BtnDiscount.Enabled = card != null && card.StatusE > 0;
        }
    }
    }
