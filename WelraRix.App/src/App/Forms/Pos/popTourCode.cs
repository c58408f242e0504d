using System;
using System.Windows.Forms;
using WelraRix.App.Session;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// The tour code a sale is credited to (for the tour's commission).
    /// </summary>
    public class popTourCode : popPosDialog
    {
        private readonly TextBox txtTourCode;
        private int _Pk_PosTransaction;

        public popTourCode() : base("Tour code")
        {
            txtTourCode = AddText("Tour code");
        }

        public string TourCode { get; private set; }

        public DialogResult ShowAsDialogue(int pk_PosTransaction, string tourCode)
        {
            _Pk_PosTransaction = pk_PosTransaction;
            txtTourCode.Text = tourCode ?? "";
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            TourCode = txtTourCode.Text.Trim();
            if (_Pk_PosTransaction == 0)
                return true;
            PutTourCode();
            return false;
        }

        /// <summary>
        /// A sale already saved (a finished one) keeps its tour code on the server, which reckons the
        /// tour's commission from it; the dialog closes once it is kept. An open sale carries the code
        /// until it is saved.
        /// </summary>
        private async void PutTourCode()
        {
            try
            {
                await new PosAPI(App_Session.HttpClientApi).Put_TourCode(_Pk_PosTransaction, TourCode);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.GetBaseException().Message, "Tour code");
            }
        }
    }
}
