/*
 * Picks a source and a target price season for copying pricing. ShowAsDialogue lists the same
 * seasons in both combos, ordered by start date, preselects the source season and shows the form.
 * It copies the chosen IDs and the overwrite flag into the public properties only when the result
 * is OK. The ValidateInput override requires two selected seasons with different IDs.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.Components.Classes;
using WelraRix.Server.Database;

namespace WelraRix.App.Forms.Agent
{
    /// <summary>
    /// Asks which price season's pricing to copy into which other season, and whether pricing
    /// already in the target season is overwritten. FromPriceSeasonID and ToPriceSeasonID stay 0
    /// unless the user accepts two different seasons.
    /// </summary>
    public class popCopyPriceSeason : popBase
    {
        private readonly ComboBoxEdit cboFrom = new ComboBoxEdit { Name = "cboFrom" };
        private readonly ComboBoxEdit cboTo = new ComboBoxEdit { Name = "cboTo" };
        private readonly CheckEdit chkOverwrite = new CheckEdit { Name = "chkOverwrite" };

        public popCopyPriceSeason()
        {
            this.Text = "Copy price season";
            var panel = new Panel();
            panel.Controls.Add(new LabelControl { Text = "Copy pricing from", Location = new Point(0, 6) });
            panel.Controls.Add(new LabelControl { Text = "To season", Location = new Point(0, 38) });
            this.cboFrom.SetBounds(130, 2, 200, 24);
            this.cboTo.SetBounds(130, 34, 200, 24);
            this.cboFrom.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Disabling the text editor limits both combos to the listed SeasonItem entries.
            this.cboTo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.chkOverwrite.Text = "Overwrite pricing already in the target season";
            this.chkOverwrite.SetBounds(0, 68, 330, 24);
            panel.Controls.Add(this.cboFrom);
            panel.Controls.Add(this.cboTo);
            panel.Controls.Add(this.chkOverwrite);
            this.SetEditor(panel, 335, 96);
        }

        public int FromPriceSeasonID { get; private set; }
        public int ToPriceSeasonID { get; private set; }
        public bool OverwritePricing { get; private set; }

        /// <summary>
        /// Shows the seasons (by start date in dateFormat), with the season priceSeasonID as the
        /// one copied from.
        /// </summary>
        public DialogResult ShowAsDialogue(List<PriceSeason> seasons, int priceSeasonID, string dateFormat, Form owner = null)
        {
            // A null list is treated as empty, so neither combo has an entry and ValidateInput
            // cannot pass.
            var items = (seasons ?? new List<PriceSeason>()).OrderBy(p => p.SeasonStart)
                .Select(p => new SeasonItem(p.PriceSeasonID, p.SeasonStart.ToString(dateFormat))).ToList();
            foreach (var item in items)
            {
                // The same SeasonItem objects go into both combos, so seasons are told apart by
                // ID, not by text.
                this.cboFrom.Properties.Items.Add(item);
                this.cboTo.Properties.Items.Add(item);
            }
            // When priceSeasonID is not among the seasons, the source starts unselected. The
            // target always starts unselected.
            this.cboFrom.SelectedItem = items.FirstOrDefault(p => p.ID == priceSeasonID);
            var result = this.ShowOver(owner);
            if (result == DialogResult.OK)
            {
                // The direct casts rely on both combos holding a SeasonItem, which ValidateInput
                // checks.
                this.FromPriceSeasonID = ((SeasonItem)this.cboFrom.SelectedItem).ID;
                this.ToPriceSeasonID = ((SeasonItem)this.cboTo.SelectedItem).ID;
                this.OverwritePricing = this.chkOverwrite.Checked;
            }
            return result;
        }

        protected override bool ValidateInput()
        {
            var from = this.cboFrom.SelectedItem as SeasonItem;
            var to = this.cboTo.SelectedItem as SeasonItem;
            if (from == null || to == null)
            {
                NxDialogExtra.Exclamation(this, "Please select the season to copy from and the season to copy to.", this.Text);
                return false;
            }
            // IDs are compared here, so choosing the same season in both lists is refused. For
            // example, from 5 to 5 shows the message.
            if (from.ID == to.ID)
            {
                NxDialogExtra.Exclamation(this, "The season to copy to must differ from the season copied from.", this.Text);
                return false;
            }
            return true;
        }

        private class SeasonItem
        {
            public SeasonItem(int id, string text)
            {
                ID = id;
                Text = text;
            }

            public int ID { get; }
            public string Text { get; }

            /// <summary>
            /// The combos show this formatted start date for each season.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }
    }
}
