// Stand-in for DevExpress.XtraEditors (not served here): TextEdit hosting a TextBox (display format when not
// focused, numeric/date/regular-expression masks on typing) and ButtonEdit, a TextEdit with buttons beside it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        private readonly TextBoxMaskBox box = new TextBoxMaskBox();
        private readonly Label prompt = new Label { ForeColor = SystemColors.GrayText, Visible = false, AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty };
        private bool updating;
        private bool editing;

        public TextEdit()
        {
            box.BorderStyle = BorderStyle.FixedSingle;
            box.Dock = DockStyle.Fill;
            box.TextChanged += Box_TextChanged;
            // Mono still reports the old focus state while Enter and Leave run, so these say which text to show.
            box.Enter += (s, e) => { editing = true; UpdateDisplay(); };
            box.Leave += (s, e) => { editing = false; UpdateDisplay(); };
            prompt.Click += (s, e) => box.Focus();
            box.Resize += (s, e) => UpdatePrompt();
            box.Controls.Add(prompt);
            InnerControl = box;
            Height = box.PreferredHeight;
        }

        // The grey NullValuePrompt text over an empty box that has no focus.
        private void UpdatePrompt()
        {
            string text = Properties.NullValuePrompt;
            bool show = !string.IsNullOrEmpty(text) && box.Visible && box.Text.Length == 0 && !editing && !box.Multiline;
            prompt.Text = text ?? "";
            prompt.BackColor = box.BackColor;
            prompt.Font = box.Font;
            prompt.Bounds = new Rectangle(2, 2, Math.Max(0, box.ClientSize.Width - 4), Math.Max(0, box.ClientSize.Height - 4));
            prompt.Visible = show;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        protected TextBoxMaskBox MaskBox
        {
            get { return box; }
        }

        public override string Text
        {
            get { return box.Text; }
            set { EditValue = ParseText(value ?? ""); }
        }

        public int SelectionStart
        {
            get { return box.SelectionStart; }
            set { box.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return box.SelectionLength; }
            set { box.SelectionLength = value; }
        }

        public string SelectedText
        {
            get { return box.SelectedText; }
            set { box.SelectedText = value; }
        }

        public void Select(int start, int length)
        {
            box.Select(start, length);
        }

        public void DeselectAll()
        {
            box.DeselectAll();
        }

        public void ScrollToCaret()
        {
            box.ScrollToCaret();
        }

        protected override void UpdateDisplay()
        {
            string text = editing ? GetEditText(EditValue) : GetDisplayText(EditValue);
            if (box.Text == text)
            {
                UpdatePrompt();
                return;
            }
            updating = true;
            try
            {
                box.Text = text;
            }
            finally
            {
                updating = false;
            }
            UpdatePrompt();
        }

        // The text shown while the user edits: the value written by a numeric mask (DevExpress then leaves the edit
        // format unused), the edit format, or the value as it is.
        protected virtual string GetEditText(object value)
        {
            if (value == null)
            {
                return "";
            }
            string masked = Properties.IsNumericMask ? Properties.FormatByMask(value) : null;
            if (masked != null)
            {
                return masked;
            }
            if (!Properties.EditFormat.IsEmpty && !Properties.IsNumericMask)
            {
                return Properties.EditFormat.GetDisplayText(value);
            }
            if (value is DateTime && Properties.IsDateMask && Properties.EffectiveEditMask.Length > 0)
            {
                return ((DateTime)value).ToString(Properties.EffectiveEditMask, CultureInfo.CurrentCulture);
            }
            if (value is DateTime)
            {
                return GetDisplayText(value);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            SetEditValue(ParseText(box.Text), false);
            UpdatePrompt();
            OnTextChanged(e);
        }

        // Turns typed text into a value: numbers and dates for masks or when the value was one, else the text.
        protected virtual object ParseText(string text)
        {
            object old = EditValue;
            bool numeric = Properties.IsNumericMask || IsNumber(old);
            bool date = Properties.IsDateMask || old is DateTime;
            if (text.Length == 0)
            {
                return numeric || date ? null : (old == null ? null : "");
            }
            if (numeric)
            {
                decimal d;
                if (decimal.TryParse(text.Replace(CultureInfo.CurrentCulture.NumberFormat.PercentSymbol, ""), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                {
                    // A percent mask writes the value times 100 (as the display text does), so what is typed is read back as a hundredth.
                    if (Properties.IsNumericMask && Properties.EffectiveEditMask.StartsWith("p", StringComparison.OrdinalIgnoreCase))
                    {
                        d /= 100;
                    }
                    if (old != null && IsNumber(old))
                    {
                        try
                        {
                            return Convert.ChangeType(d, old.GetType(), CultureInfo.CurrentCulture);
                        }
                        catch (OverflowException)
                        {
                            return d;
                        }
                    }
                    return d;
                }
                return IsNumber(old) ? old : null;
            }
            if (date)
            {
                DateTime dt;
                string mask = Properties.EffectiveEditMask;
                if (mask.Length > 1 && DateTime.TryParseExact(text, mask, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                {
                    return dt;
                }
                if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                {
                    return dt;
                }
                return text;
            }
            return text;
        }

        private static bool IsNumber(object value)
        {
            return value is decimal || value is int || value is long || value is double || value is float || value is short || value is byte;
        }

        protected override void OnInnerKeyPress(KeyPressEventArgs e)
        {
            base.OnInnerKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || box.ReadOnly)
            {
                return;
            }
            string candidate = box.Text.Substring(0, box.SelectionStart) + e.KeyChar + box.Text.Substring(box.SelectionStart + box.SelectionLength);
            bool allowed;
            // Under a numeric mask, this stub checks each typed character on its own rather than
            // the text it would make. A second decimal separator, or a sign in the middle, still
            // gets through. A DevExpress numeric mask keeps the text a valid number.
            if (Properties.IsNumericMask)
            {
                var nf = CultureInfo.CurrentCulture.NumberFormat;
                string c = e.KeyChar.ToString();
                allowed = char.IsDigit(e.KeyChar) || c == nf.NumberDecimalSeparator || c == nf.NegativeSign
                    || c == nf.NumberGroupSeparator || c == nf.CurrencySymbol || c == nf.PercentSymbol;
            }
            else
            {
                allowed = Properties.IsTextAllowed(candidate);
            }
            if (!allowed)
            {
                e.Handled = true;
                if (Properties.BeepOnError || Properties.Mask.BeepOnError)
                {
                    System.Media.SystemSounds.Beep.Play();
                }
            }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var p = Properties;
            // DevExpress reads a MaxLength of 0 as no limit. This stub caps such input at 32767
            // characters, which is the TextBox default.
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.PasswordChar = p.PasswordChar;
            box.UseSystemPasswordChar = p.UseSystemPasswordChar;
            box.CharacterCasing = p.CharacterCasing;
            box.ReadOnly = p.ReadOnly;
            box.TextAlign = p.Appearance.Options.UseTextOptions ? ToHorizontal(p.Appearance.TextOptions.HAlignment) : HorizontalAlignment.Left;
            UpdateDisplay();
        }

        private static HorizontalAlignment ToHorizontal(DevExpress.Utils.HorzAlignment h)
        {
            return h == DevExpress.Utils.HorzAlignment.Center ? HorizontalAlignment.Center
                : h == DevExpress.Utils.HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly Panel rightPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
        private readonly Panel leftPanel = new Panel { Dock = DockStyle.Left, Width = 0 };
        private readonly List<EditorButton> hooked = new List<EditorButton>();

        public ButtonEdit()
        {
            Controls.Add(rightPanel);
            Controls.Add(leftPanel);
            BuildButtons();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        // Clicks a button as the user would.
        public void PerformClick(EditorButton button)
        {
            OnClickButton(button);
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            // This stub raises both events on one click, with ButtonPressed first. In DevExpress,
            // ButtonPressed comes when the button is pushed down, and ButtonClick comes only after
            // it is released over the button.
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, args);
            Properties.RaiseButtonPressed(this, args);
            ButtonClick?.Invoke(this, args);
            Properties.RaiseButtonClick(this, args);
            button.RaiseClick();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (rightPanel != null)
            {
                BuildButtons();
            }
        }

        private void BuildButtons()
        {
            foreach (var b in hooked)
            {
                b.Changed -= Button_Changed;
            }
            hooked.Clear();
            ClearPanel(rightPanel);
            ClearPanel(leftPanel);
            var p = Properties;
            bool hideText = p.TextEditStyle == TextEditStyles.HideTextEditor;
            MaskBox.Visible = !hideText;
            if (p.TextEditStyle == TextEditStyles.DisableTextEditor)
            {
                MaskBox.ReadOnly = true;
            }
            int rightWidth = 0, leftWidth = 0;
            List<EditorButton> shown = GetDisplayButtons();
            // Docked controls added later sit further in, so adding left to right keeps the caller's order.
            for (int i = 0; i < shown.Count; i++)
            {
                EditorButton eb = shown[i];
                eb.Changed += Button_Changed;
                hooked.Add(eb);
                if (!eb.Visible)
                {
                    continue;
                }
                var btn = new EditorButtonControl
                {
                    Kind = eb.Kind,
                    HasCaption = !string.IsNullOrEmpty(eb.Caption),
                    Image = eb.Image,
                    Enabled = eb.Enabled && Enabled,
                    TabStop = false,
                    Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right,
                    UseVisualStyleBackColor = true,
                    Padding = Padding.Empty,
                    Margin = Padding.Empty,
                    Tag = eb
                };
                btn.Text = btn.IsGlyph || eb.Image != null ? "" : eb.DisplayCaption;
                btn.Width = eb.Width > 0 ? eb.Width : Math.Max(22, TextRenderer.MeasureText(btn.Text, Font).Width + 10);
                btn.Click += (s, e) => OnClickButton((EditorButton)((Control)s).Tag);
                if (!string.IsNullOrEmpty(eb.ToolTip))
                {
                    ButtonTips.SetToolTip(btn, eb.ToolTip);
                }
                if (eb.IsLeft)
                {
                    leftPanel.Controls.Add(btn);
                    leftWidth += btn.Width;
                }
                else
                {
                    rightPanel.Controls.Add(btn);
                    rightWidth += btn.Width;
                }
            }
            if (hideText)
            {
                rightPanel.Dock = DockStyle.Fill;
            }
            else
            {
                rightPanel.Dock = DockStyle.Right;
                rightPanel.Width = rightWidth;
            }
            leftPanel.Width = leftWidth;
        }

        // The buttons drawn beside the text, left to right; editors may show built-in ones.
        protected virtual List<EditorButton> GetDisplayButtons()
        {
            return new List<EditorButton>(Properties.Buttons);
        }

        private static readonly ToolTip ButtonTips = new ToolTip();

        private static void ClearPanel(Panel panel)
        {
            while (panel.Controls.Count > 0)
            {
                Control c = panel.Controls[0];
                panel.Controls.RemoveAt(0);
                c.Dispose();
            }
        }

        private void Button_Changed(object sender, EventArgs e)
        {
            BuildButtons();
        }
    }

    // A button beside an editor's text; predefined kinds draw their glyph, others their caption.
    internal class EditorButtonControl : Button
    {
        public ButtonPredefines Kind { get; set; }
        public bool HasCaption { get; set; }

        public bool IsGlyph
        {
            get { return Image == null && !HasCaption && Kind != ButtonPredefines.Glyph; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsGlyph)
            {
                return;
            }
            Brush brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
            int cx = Width / 2, cy = Height / 2;
            using (var pen = new Pen(brush, 1.6f))
            {
                switch (Kind)
                {
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown:
                    case ButtonPredefines.Down:
                    case ButtonPredefines.SpinDown:
                        e.Graphics.FillPolygon(brush, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
                        break;
                    case ButtonPredefines.Up:
                    case ButtonPredefines.SpinUp:
                        e.Graphics.FillPolygon(brush, new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) });
                        break;
                    case ButtonPredefines.Left:
                    case ButtonPredefines.SpinLeft:
                        e.Graphics.FillPolygon(brush, new[] { new Point(cx + 2, cy - 4), new Point(cx + 2, cy + 4), new Point(cx - 2, cy) });
                        break;
                    case ButtonPredefines.Right:
                    case ButtonPredefines.SpinRight:
                        e.Graphics.FillPolygon(brush, new[] { new Point(cx - 2, cy - 4), new Point(cx - 2, cy + 4), new Point(cx + 2, cy) });
                        break;
                    case ButtonPredefines.Ellipsis:
                        for (int i = -1; i <= 1; i++)
                        {
                            e.Graphics.FillRectangle(brush, cx + i * 4 - 1, cy + 1, 2, 2);
                        }
                        break;
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear:
                        e.Graphics.DrawLine(pen, cx - 3, cy - 3, cx + 3, cy + 3);
                        e.Graphics.DrawLine(pen, cx - 3, cy + 3, cx + 3, cy - 3);
                        break;
                    case ButtonPredefines.Plus:
                        e.Graphics.DrawLine(pen, cx - 4, cy, cx + 4, cy);
                        e.Graphics.DrawLine(pen, cx, cy - 4, cx, cy + 4);
                        break;
                    case ButtonPredefines.Minus:
                        e.Graphics.DrawLine(pen, cx - 4, cy, cx + 4, cy);
                        break;
                    case ButtonPredefines.OK:
                        e.Graphics.DrawLines(pen, new[] { new Point(cx - 4, cy), new Point(cx - 1, cy + 3), new Point(cx + 4, cy - 3) });
                        break;
                    case ButtonPredefines.Search:
                        e.Graphics.DrawEllipse(pen, cx - 4, cy - 4, 6, 6);
                        e.Graphics.DrawLine(pen, cx + 1, cy + 1, cx + 4, cy + 4);
                        break;
                }
            }
        }
    }
}
