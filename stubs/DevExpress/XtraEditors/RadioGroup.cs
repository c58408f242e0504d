// Stand-in for DevExpress.XtraEditors (not served here): RadioGroup (a panel of RadioButtons whose edit value is
// the checked item's value), SearchControl (a text box that passes its text to its client) and
// MarqueeProgressBarControl (a marquee ProgressBar).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : BaseEdit
    {
        /// <summary>
        /// Each item here is a WinForms RadioButton on this bordered Panel, while the DevExpress
        /// RadioGroup paints its items itself, so here the items look like standard WinForms radio
        /// buttons rather than the library's skin.
        /// </summary>
        private readonly Panel panel = new Panel();
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private bool updating;

        public RadioGroup()
        {
            panel.Dock = DockStyle.Fill;
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.Resize += (s, e) => LayoutButtons();
            InnerControl = panel;
            Size = new Size(100, 96);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        public new RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)base.Properties; }
            set { AttachProperties(value); }
        }

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        public event EventHandler SelectedIndexChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            int index = SelectedIndex;
            updating = true;
            try
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Checked = i == index;
                }
            }
            finally
            {
                updating = false;
            }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (buttons.Count != Properties.Items.Count || ItemsChanged())
            {
                BuildButtons();
            }
            foreach (var b in buttons)
            {
                b.AutoCheck = !Properties.ReadOnly;
            }
            LayoutButtons();
            UpdateDisplay();
        }

        private bool ItemsChanged()
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].Tag != Properties.Items[i] || buttons[i].Text != Properties.Items[i].Description)
                {
                    return true;
                }
            }
            return false;
        }

        private void BuildButtons()
        {
            foreach (var b in buttons)
            {
                panel.Controls.Remove(b);
                b.Dispose();
            }
            buttons.Clear();
            foreach (var item in Properties.Items)
            {
                var rb = new RadioButton { Text = item.Description, Tag = item, Enabled = item.Enabled, AutoSize = false };
                rb.CheckedChanged += RadioButton_CheckedChanged;
                buttons.Add(rb);
                panel.Controls.Add(rb);
            }
        }

        private void LayoutButtons()
        {
            if (buttons.Count == 0)
            {
                return;
            }
            int columns = Properties.Columns > 0 ? Properties.Columns : buttons.Count;
            if (Properties.ItemsLayout == RadioGroupItemsLayout.Flow)
            {
                int x = 2, y = 2, rowHeight = 0;
                foreach (var b in buttons)
                {
                    Size pref = b.GetPreferredSize(Size.Empty);
                    if (x + pref.Width > panel.ClientSize.Width && x > 2)
                    {
                        x = 2;
                        y += rowHeight;
                        rowHeight = 0;
                    }
                    b.Bounds = new Rectangle(x, y, pref.Width, pref.Height);
                    x += pref.Width + 6;
                    rowHeight = Math.Max(rowHeight, pref.Height);
                }
                return;
            }
            int rows = (buttons.Count + columns - 1) / columns;
            int w = Math.Max(1, panel.ClientSize.Width / columns);
            int h = Math.Max(1, panel.ClientSize.Height / rows);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].Bounds = new Rectangle((i % columns) * w, (i / columns) * h, w, h);
                buttons[i].TextAlign = Properties.ItemHorzAlignment == RadioItemHorzAlignment.Center ? ContentAlignment.MiddleCenter
                    : Properties.ItemHorzAlignment == RadioItemHorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            var rb = (RadioButton)sender;
            if (updating || !rb.Checked)
            {
                return;
            }
            SetEditValue(((RadioGroupItem)rb.Tag).Value, false);
        }
    }

    // A control that SearchControl can pass its text to (a grid filtering its rows).
    public interface ISearchControlClient
    {
        void ApplyFindFilter(string filterText);
    }

    public class SearchControl : ButtonEdit
    {
        private readonly Timer findTimer = new Timer();

        public SearchControl()
        {
            findTimer.Tick += (s, e) =>
            {
                findTimer.Stop();
                ApplyFilter();
            };
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSearchControl();
        }

        public new RepositoryItemSearchControl Properties
        {
            get { return (RepositoryItemSearchControl)base.Properties; }
            set { AttachProperties(value); }
        }

        /// <summary>
        /// DevExpress types Client as ISearchControlClient, so only a search client can be assigned
        /// there; this stub accepts any object, and ApplyFilter does nothing for one that does not
        /// implement the stub's ISearchControlClient.
        /// </summary>
        public object Client
        {
            get { return Properties.Client; }
            set { Properties.Client = value; }
        }

        protected override List<EditorButton> GetDisplayButtons()
        {
            var list = base.GetDisplayButtons();
            if (list.Count == 0 && Properties.ShowClearButton)
            {
                list.Add(new ClearButton());
            }
            return list;
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.Clear || button.Kind == ButtonPredefines.Close || button.Kind == ButtonPredefines.Delete)
            {
                EditValue = null;
                ApplyFilter();
            }
            else if (button.Kind == ButtonPredefines.Search)
            {
                ApplyFilter();
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            findTimer.Stop();
            findTimer.Interval = Math.Max(1, Properties.FindDelay);
            findTimer.Start();
        }

        private void ApplyFilter()
        {
            (Client as ISearchControlClient)?.ApplyFindFilter(Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                findTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        /// <summary>
        /// The marquee here is a WinForms ProgressBar drawn by the system, while DevExpress draws
        /// its own marquee; a speed of 0, set when Stopped is true, halts the WinForms marquee.
        /// </summary>
        private readonly ProgressBar bar = new ProgressBar();

        public MarqueeProgressBarControl()
        {
            bar.Dock = DockStyle.Fill;
            bar.Style = ProgressBarStyle.Marquee;
            InnerControl = bar;
            Size = new Size(100, 18);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMarqueeProgressBar();
        }

        public new RepositoryItemMarqueeProgressBar Properties
        {
            get { return (RepositoryItemMarqueeProgressBar)base.Properties; }
            set { AttachProperties(value); }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Math.Max(1, Properties.MarqueeAnimationSpeed);
        }
    }
}
