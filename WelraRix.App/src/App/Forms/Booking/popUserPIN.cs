using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.StaffBO;

namespace WelraRix.App.Forms.Booking
{
    /// <summary>
    /// Asks the person at the desk for their PIN and finds the till user it belongs to.
    /// </summary>
    public class popUserPIN : popBase
    {
        private readonly StaffAPI _StaffAPI = new StaffAPI(App_Session.HttpClientApi);
        private readonly TextEdit txtPIN;

        /// <param name="showPIN">Show the PIN as it is typed instead of masking it.</param>
        public popUserPIN(bool showPIN)
        {
            this.Text = "User PIN";
            this.txtPIN = new TextEdit { Name = "txtPIN" };
            this.txtPIN.Properties.PasswordChar = showPIN ? '\0' : '*';
            this.SetMessage("Enter your PIN");
            this.SetEditor(this.txtPIN, 200, 24);
        }

        /// <summary>The user of the PIN once OK was pressed.</summary>
        public TillUser TillUser { get; private set; }

        public DialogResult ShowAsDialogue(Form owner)
        {
            return this.ShowOver(owner);
        }

        protected override bool ValidateInput()
        {
            int pin;
            if (!int.TryParse(this.txtPIN.Text.Trim(), out pin))
            {
                this.SetMessage("The PIN is a number.");
                return false;
            }
            try
            {
                this.TillUser = System.Threading.Tasks.Task.Run(() => _StaffAPI.Get_UserForPIN(pin)).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                this.TillUser = null;
                this.SetMessage(ex.GetBaseException().Message);
                return false;
            }
            if (this.TillUser == null || this.TillUser.Fk_SysUser == 0)
            {
                this.SetMessage("No user has that PIN.");
                this.txtPIN.EditValue = null;
                return false;
            }
            return true;
        }
    }
}
