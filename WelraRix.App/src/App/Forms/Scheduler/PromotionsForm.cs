using DevExpress.XtraEditors;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.PromotionBO;

namespace WelraRix.App.Forms.Scheduler
{
    /// <summary>
    /// Applies a promotion to a booking: lists the active promotions, and the one picked is
    /// applied to the booking on the server before LoadPromosForBooking returns.
    /// </summary>
    public class PromotionsForm : popBase
    {
        private readonly ListBoxControl lstPromotions;
        private readonly PromotionAPI _PromotionAPI = new PromotionAPI(App_Session.HttpClientApi);

        public PromotionsForm()
        {
            this.Text = "Apply Promotion";
            this.lstPromotions = new ListBoxControl();
            this.lstPromotions.Name = "lstPromotions";
            this.lstPromotions.DisplayMember = nameof(Promotion.Name);
            this.lstPromotions.DoubleClick += (s, e) => this.btnOK.PerformClick();
            this.SetEditor(this.lstPromotions, 340, 260);
        }

        /// <summary>
        /// Shows the active promotions for the booking when showForm is set, and applies the one
        /// picked. The API calls run off the UI thread so the caller can wait for them here.
        /// </summary>
        public void LoadPromosForBooking(int fk_TourBooking, bool showForm)
        {
            var promotions = Task.Run(() => _PromotionAPI.Get_List()).Result;
            this.lstPromotions.DataSource = promotions.Where(p => p.Active).OrderBy(p => p.Name).ToList();
            this.SetMessage("Select the promotion to apply to booking {0}".Replace("{0}", fk_TourBooking.ToString()));
            if (!showForm || this.ShowOver(null) != DialogResult.OK)
                return;
            var promo = (Promotion)this.lstPromotions.SelectedItem;
            Task.Run(() => _PromotionAPI.Put_ApplyTobooking(fk_TourBooking, promo.Fk_Promotion)).Wait();
        }

        protected override bool ValidateInput()
        {
            if (this.lstPromotions.SelectedItem is Promotion)
                return true;
            NxDialogExtra.Exclamation(this, "Please select a promotion.", this.Text);
            return false;
        }
    }
}
