/*
 * Lets the operator change one PosMenu button in place. ShowAsDialogue builds a row for each
 * setting from the button's current values. When OK is pressed, ValidateInput checks the two
 * numeric fields and then writes every field back to that same PosMenu object. Cancel leaves the
 * object as it was, since nothing is written until validation passes.
 */
using WelraRix.Server.Database;
using System;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Edits one button of the till's menu panel: its caption, what it does (the item's PLU, the
    /// pay code, the sub-menu or the system action in MenuCode), its size, colour and icon.
    /// </summary>
    public class popEditButton : popPosDialog
    {
        private readonly DevExpress.Utils.ImageCollection _images;
        private PosMenu _posMenu;
        private TextBox txtCaption;
        private ComboBox cboType;
        private TextBox txtCode;
        private ComboBox cboSize;
        private TextBox txtColour;
        private TextBox txtIcon;
        private TextBox txtKeyCode;
        private TextBox txtPassword;

        public popEditButton(DevExpress.Utils.ImageCollection images) : base("Edit button")
        {
            _images = images;
            Height = 420;
        }

        public DialogResult ShowAsDialogue(PosMenu posMenu)
        {
            _posMenu = posMenu;
            txtCaption = AddText("Caption", posMenu.MenuCaption);
            cboType = AddCombo("Type", Enum.GetValues(typeof(PosMenu.eType)).Cast<object>().ToList());
            cboType.SelectedItem = posMenu.MenuType;
            txtCode = AddText("PLU / pay code / action", posMenu.MenuCode);
            cboSize = AddCombo("Size", Enum.GetValues(typeof(PosMenu.eButtonSize)).Cast<object>().ToList());
            cboSize.SelectedItem = posMenu.Size;
            txtColour = AddText("Colour (ARGB)", posMenu.Color.ToString());
            // The hint shows the valid icon indexes from the image collection, e.g. 12 images give
            // "Icon (0-11, -1 none)"; with no collection the count is taken as 0.
            txtIcon = AddText($"Icon (0-{(_images?.Images.Count ?? 0) - 1}, -1 none)", posMenu.IconID.ToString());
            txtKeyCode = AddText("Key", posMenu.KeyCode);
            txtPassword = AddText("Password", posMenu.Password);
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            int colour, icon;
            // Both numbers are parsed before anything is written, so a bad colour or icon leaves
            // the button wholly unchanged rather than half updated.
            if (!int.TryParse(txtColour.Text, out colour) || !int.TryParse(txtIcon.Text, out icon))
            {
                MessageBox.Show(this, "The colour and the icon are numbers.", Text);
                return false;
            }
            _posMenu.MenuCaption = txtCaption.Text;
            // The chosen enum value is stored as its int in MenuTypeE; SizeE below is filled the
            // same way.
            _posMenu.MenuTypeE = (int)(PosMenu.eType)cboType.SelectedItem;
            // The code is trimmed so that stray spaces around a PLU or pay code are not kept.
            _posMenu.MenuCode = txtCode.Text.Trim();
            _posMenu.SizeE = (int)(PosMenu.eButtonSize)cboSize.SelectedItem;
            _posMenu.Color = colour;
            _posMenu.IconID = icon;
            _posMenu.KeyCode = txtKeyCode.Text;
            _posMenu.Password = txtPassword.Text;
            return true;
        }
    }
}
