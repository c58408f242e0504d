/*
 * Asks for the user code of the person counting and, on OK, writes the trimmed code into the
 * StockCount passed in. The box starts with that count's current code.
 */
using DevExpress.XtraEditors;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Utility;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Stock
{
    /// <summary>
    /// Asks for the user code of the person counting; OK writes it to the StockCount given.
    /// </summary>
    public class popAddStockCountPerson : popBase
    {
        private readonly StockCount _StockCount;
        private readonly TextEdit txtUserCode;

        public popAddStockCountPerson(StockCount stockCount)
        {
            this._StockCount = stockCount;
            this.Text = "Stock count person";
            this.txtUserCode = new TextEdit();
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.EditValue = stockCount.UserCode;
            this.SetMessage("User code of the person counting:");
            this.SetEditor(this.txtUserCode, 330, 24);
        }

        protected override bool ValidateInput()
        {
            // A null text counts as empty, and "  AB1 " becomes "AB1".
            string userCode = (this.txtUserCode.Text ?? "").Trim();
            if (userCode.Length == 0)
            {
                MessageBox.Show(this, "Enter the user code of the person counting.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The StockCount is changed only once the input has passed the check.
            this._StockCount.UserCode = userCode;
            return true;
        }
    }
}
