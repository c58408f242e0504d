using WelraRix.App.Communication.UrlTemplates;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// The online payment page of the server: it is opened in the browser and the dialog stays
    /// until the operator says the customer has finished.
    /// </summary>
    public class popPxPay : popPosDialog
    {
        public popPxPay() : base("Online payment")
        {
        }

        public DialogResult ShowForm(UrlTemplateBase url)
        {
            string address = url.ToString();
            AddLabel("Complete the payment on the page opened in the browser, then press OK.");
            AddText("Address", address).ReadOnly = true;
            try
            {
                Process.Start(address);
            }
            catch (Exception)
            {
                // No browser on this machine: the address above can be opened by hand.
            }
            return ShowDialog(App.Forms.MdiParent);
        }
    }
}
