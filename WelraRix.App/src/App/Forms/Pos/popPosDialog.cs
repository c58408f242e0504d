/*
 * Base for the till's small dialogs. A subclass calls the Add helpers to stack labelled rows in a
 * two-column table and then shows the form. OK runs ValidateInput and closes the form with OK only
 * when it passes, while Cancel closes it at once. Static helpers fetch a server page as plain text
 * and read a money amount from typed text.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// The plain layout of the till's small dialogs: labelled fields one under the other and OK and
    /// Cancel along the bottom.
    /// </summary>
    public class popPosDialog : Form
    {
        private readonly TableLayoutPanel _fields;
        protected readonly Button btnOK;
        protected readonly Button btnCancel;

        public popPosDialog(string caption)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Font = new Font("Segoe UI", 10f);
            Size = new Size(480, 320);

            // The label column is fixed at 150 pixels and the field column takes the rest of the
            // width.
            _fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 44, Padding = new Padding(4) };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(100, 32) };
            btnOK = new Button { Text = "OK", Size = new Size(100, 32) };
            btnOK.Click += (s, e) =>
            {
                if (ValidateInput())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            // In a right-to-left flow the control added first sits at the far right, so Cancel is
            // on the right and OK is to its left.
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            // The Fill table is added before the Bottom button strip because docking lays out the
            // last-added control first; the strip takes the bottom 44 pixels and the table fills
            // what remains.
            Controls.Add(_fields);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Checked when OK is pressed; the dialog stays open while it returns false.
        /// </summary>
        protected virtual bool ValidateInput()
        {
            return true;
        }

        protected T AddField<T>(string label, T control, int height = 0) where T : Control
        {
            // RowCount++ hands back the old count as the new row's index, e.g. the third field
            // goes in row 2.
            int row = _fields.RowCount++;
            // A height of 0 sizes the row to its content; a positive height fixes the row at that
            // many pixels.
            _fields.RowStyles.Add(new RowStyle(height > 0 ? SizeType.Absolute : SizeType.AutoSize, height));
            if (label != null)
            {
                _fields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top, Margin = new Padding(3, 6, 3, 3) }, 0, row);
                _fields.Controls.Add(control, 1, row);
            }
            else
            {
                // With no label the control spans both columns, as a full-width grid or a plain
                // label needs.
                _fields.Controls.Add(control, 0, row);
                _fields.SetColumnSpan(control, 2);
            }
            control.Dock = DockStyle.Fill;
            return control;
        }

        protected TextBox AddText(string label, string value = null, bool multiline = false)
        {
            var text = new TextBox { Text = value ?? "", Multiline = multiline, ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None };
            // Multiline boxes get a fixed 80-pixel row with a vertical scroll bar; single-line
            // boxes size to their content.
            return AddField(label, text, multiline ? 80 : 0);
        }

        protected ComboBox AddCombo(string label, IList items, string displayMember = null, bool editable = false)
        {
            var combo = new ComboBox { DropDownStyle = editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
            if (displayMember != null) combo.DisplayMember = displayMember;
            foreach (var item in items) combo.Items.Add(item);
            // A fixed list with items starts on its first item, so a selection is there when OK is
            // pressed; an editable combo starts blank.
            if (combo.Items.Count > 0 && !editable) combo.SelectedIndex = 0;
            return AddField(label, combo);
        }

        protected ListBox AddList(string label, IList items, string displayMember = null, int height = 160)
        {
            var list = new ListBox { IntegralHeight = false };
            if (displayMember != null) list.DisplayMember = displayMember;
            foreach (var item in items) list.Items.Add(item);
            if (list.Items.Count > 0) list.SelectedIndex = 0;
            // Double-clicking an item presses OK, which still runs ValidateInput.
            list.DoubleClick += (s, e) => btnOK.PerformClick();
            return AddField(label, list, height);
        }

        protected Label AddLabel(string text)
        {
            // The width is capped at 440 pixels so long text wraps; a height of 0 leaves the
            // height unlimited.
            return AddField(null, new Label { Text = text, AutoSize = true, MaximumSize = new Size(440, 0) });
        }

        /// <summary>
        /// The text of a page the server renders (a report or receipt), its markup taken out.
        /// </summary>
        protected static string DownloadPageText(string url)
        {
            using (var client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                return PageText(client.DownloadString(url));
            }
        }

        internal static string PageText(string html)
        {
            var doc = new HtmlAgilityPack.HtmlDocument();
            // Block and row end tags get a newline, and cell ends get a tab, before the markup is
            // stripped, so InnerText keeps the layout: "<tr><td>Tea</td><td>$4</td></tr>" becomes
            // "Tea\t$4\t" on its own line. Only these exact lowercase spellings are matched.
            doc.LoadHtml(html.Replace("<br>", "\n").Replace("<br/>", "\n").Replace("</tr>", "</tr>\n").Replace("</p>", "</p>\n").Replace("</h1>", "</h1>\n").Replace("</h2>", "</h2>\n").Replace("</div>", "</div>\n").Replace("</td>", "</td>\t"));
            // Entities such as &amp; are decoded after stripping; carriage returns are dropped
            // first so that each line break becomes exactly one Environment.NewLine.
            return WebUtility.HtmlDecode(doc.DocumentNode.InnerText).Replace("\r", "").Replace("\n", Environment.NewLine);
        }

        protected static decimal ParseAmount(string text)
        {
            decimal value;
            // A dollar sign and the surrounding spaces are removed and the rest is parsed in the
            // current culture: " $12.50 " gives 12.50, while null, empty or unparseable text gives
            // 0.
            return decimal.TryParse((text ?? "").Replace("$", "").Trim(), out value) ? value : 0m;
        }
    }
}
