/*
 * Asks for the customer's country of origin and one extra piece of information through two combo
 * boxes whose typed length is capped by the constructor's limit. Validation trims both texts and
 * always accepts them, so blank entries come back as empty strings.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// The customer's country of origin and one extra piece of information for the sale.
    /// </summary>
    public class popCountryExtraInfo : popPosDialog
    {
        private readonly int _maxLength;
        private ComboBox cboCountry;
        private ComboBox cboExtraInfo;

        public popCountryExtraInfo(int maxLength) : base("Country of origin")
        {
            _maxLength = maxLength;
        }

        public string Country { get; private set; }
        public string ExtraInfo { get; private set; }

        public DialogResult ShowAsDialogue(List<string> countries, List<string> extraInfo)
        {
            cboCountry = AddCombo("Country", countries, null, true);
            cboExtraInfo = AddCombo("Extra information", extraInfo, null, true);
            // In WinForms, MaxLength caps only text typed into the editable part of a combo box;
            // the supplied list items are not shortened.
            cboCountry.MaxLength = _maxLength;
            cboExtraInfo.MaxLength = _maxLength;
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            // Surrounding spaces are removed, so "  France " is stored as "France".
            Country = cboCountry.Text.Trim();
            ExtraInfo = cboExtraInfo.Text.Trim();
            return true;
        }
    }
}
