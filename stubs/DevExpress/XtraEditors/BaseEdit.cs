// Stand-in for DevExpress.XtraEditors (not served here): BaseEdit, a Control hosting one WinForms control, with
// EditValue and EditValueChanged (so Binding("EditValue", ...) works) and the RepositoryItem in Properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        private static readonly ToolTip toolTips = new ToolTip();
        private RepositoryItem properties;
        private object editValue;
        private Control inner;
        private string toolTip;
        private string toolTipTitle;
        private bool entered;
        private bool leaving;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.PropertiesChanged += Properties_PropertiesChanged;
            Size = new Size(100, 20);
            // An empty editor (EditValue null) writes null back to what it is bound to: Mono's Binding would write
            // DataSourceNullValue (DBNull), which an object's string property refuses, and a closing form under Mono
            // validates every bound editor, so the close would be cancelled.
            DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Action == CollectionChangeAction.Add && e.Element is Binding binding)
                {
                    binding.DataSourceNullValue = null;
                }
            };
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties
        {
            get { return properties; }
        }

        // Lets an editor use a repository item that a grid or tree column holds.
        internal void AttachProperties(RepositoryItem item)
        {
            if (item == null || item == properties)
            {
                return;
            }
            properties.PropertiesChanged -= Properties_PropertiesChanged;
            properties = item;
            properties.PropertiesChanged += Properties_PropertiesChanged;
            OnPropertiesChanged();
        }

        private void Properties_PropertiesChanged(object sender, EventArgs e)
        {
            OnPropertiesChanged();
        }

        // The hosted WinForms control.
        protected Control InnerControl
        {
            get { return inner; }
            set
            {
                if (inner != null)
                {
                    Controls.Remove(inner);
                }
                inner = value;
                if (inner != null)
                {
                    inner.KeyDown += (s, e) => OnInnerKeyDown(e);
                    inner.KeyUp += (s, e) => OnKeyUp(e);
                    inner.KeyPress += (s, e) => OnInnerKeyPress(e);
                    inner.MouseClick += (s, e) => OnMouseClick(e);
                    inner.MouseDown += (s, e) => OnMouseDown(e);
                    inner.MouseUp += (s, e) => OnMouseUp(e);
                    inner.Click += (s, e) => OnInnerClick(e);
                    inner.DoubleClick += (s, e) => OnDoubleClick(e);
                    inner.GotFocus += (s, e) => OnGotFocus(e);
                    inner.LostFocus += (s, e) => OnLostFocus(e);
                    Controls.Add(inner);
                    ApplyToolTip();
                }
            }
        }

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        // Stores a new value; when it differs, the shown value follows (if asked) and EditValueChanged is raised.
        protected void SetEditValue(object value, bool updateDisplay)
        {
            if (value is DBNull)
            {
                value = null;
            }
            if (Equals(editValue, value))
            {
                return;
            }
            editValue = value;
            if (updateDisplay)
            {
                UpdateDisplay();
            }
            IsModified = true;
            OnEditValueChanged();
        }

        // For grids and trees that open an in-place editor on a cell: shows the cell's value without raising
        // EditValueChanged.
        internal void SetEditValueSilent(object value)
        {
            editValue = value is DBNull ? null : value;
            UpdateDisplay();
            IsModified = false;
        }

        protected virtual void UpdateDisplay()
        {
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
            properties.RaiseModified(this, EventArgs.Empty);
        }

        [Browsable(false)]
        public bool IsModified { get; set; }

        /// <summary>
        /// StyleController is stored but never read, so its appearance is not applied, whereas
        /// DevExpress applies the controller's appearance to the editor.
        /// </summary>
        public IStyleController StyleController { get; set; }

        public bool EnterMoveNextControl { get; set; }

        /// <summary>
        /// ToolTipIconType is stored but never read, so hints show no icon, whereas DevExpress
        /// draws the chosen icon in the hint.
        /// </summary>
        public ToolTipIconType ToolTipIconType { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ApplyToolTip(); }
        }

        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            set { toolTipTitle = value; ApplyToolTip(); }
        }

        public virtual bool ReadOnly
        {
            get { return properties.ReadOnly; }
            set { properties.ReadOnly = value; }
        }

        public new bool Focused
        {
            get { return ContainsFocus; }
        }

        public virtual string EditorTypeName
        {
            get { return properties.EditorTypeName; }
        }

        public override string Text
        {
            get { return properties.GetDisplayText(EditValue); }
            set { EditValue = value; }
        }

        public virtual void Reset()
        {
            EditValue = null;
        }

        public bool DoValidate()
        {
            entered = true;
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel)
            {
                OnValidated(EventArgs.Empty);
            }
            return !e.Cancel;
        }

        public virtual void SelectAll()
        {
            var tb = inner as TextBoxBase;
            tb?.SelectAll();
        }

        protected virtual void OnPropertiesChanged()
        {
            if (inner != null)
            {
                ApplyAppearance(inner);
                inner.Enabled = Enabled;
            }
        }

        protected void ApplyAppearance(Control target)
        {
            AppearanceObject app = properties.Appearance;
            target.Font = app.Options.UseFont ? app.Font : Font;
            if (app.Options.UseForeColor && !app.ForeColor.IsEmpty)
            {
                target.ForeColor = app.ForeColor;
            }
            if (app.Options.UseBackColor && !app.BackColor.IsEmpty)
            {
                target.BackColor = app.BackColor;
            }
            else if (BackColor != DefaultBackColor)
            {
                target.BackColor = BackColor;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (inner != null)
            {
                inner.BackColor = BackColor;
            }
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            if (inner != null)
            {
                inner.ForeColor = ForeColor;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnPropertiesChanged();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            OnPropertiesChanged();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (inner != null && inner.CanFocus && !inner.Focused)
            {
                inner.Focus();
                return;
            }
            base.OnGotFocus(e);
        }

        protected virtual void OnInnerKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Control && !e.Shift && !e.Alt)
            {
                Parent?.SelectNextControl(this, true, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected virtual void OnInnerKeyPress(KeyPressEventArgs e)
        {
            OnKeyPress(e);
            properties.RaiseKeyPress(this, e);
        }

        protected virtual void OnInnerClick(EventArgs e)
        {
            OnClick(e);
            properties.RaiseClick(this, e);
        }

        protected override void OnEnter(EventArgs e)
        {
            entered = true;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            leaving = true;
            base.OnLeave(e);
        }

        // A closing form validates only its focused control under .NET but every control under Mono: Validated is
        // raised only for an editor entered since it was last validated, as the user would see it under .NET. Mono
        // validates an editor being left while it still holds the focus, so one left is no longer entered.
        protected override void OnValidated(EventArgs e)
        {
            if (entered)
            {
                entered = ContainsFocus && !leaving;
                base.OnValidated(e);
            }
            leaving = false;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            properties.RaiseValidating(this, e);
        }

        private void ApplyToolTip()
        {
            string text = string.IsNullOrEmpty(toolTip) ? null : toolTip;
            toolTips.SetToolTip(this, text);
            if (inner != null)
            {
                toolTips.SetToolTip(inner, text);
            }
        }

        // The value's text after the editor's display format.
        protected string GetDisplayText(object value)
        {
            return properties.GetDisplayText(value);
        }
    }
}
