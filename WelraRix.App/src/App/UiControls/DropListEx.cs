using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using WelraRix.Base.Classes;
using WelraRix.Base.Extensions;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// The screens' drop list: a LookUpEdit filled in one call from a list, an enum, name/value
    /// pairs or the installed printers, with optional add, clear and more buttons.
    /// </summary>
    public class DropListEx : LookUpEdit
    {
        private const string KeyMember = "Key", ValueMemberDefault = "Value";
        private readonly FocusHighlighter _highlighter;
        private bool _addButton, _clearButton, _moreButton;

        public DropListEx()
        {
            this._highlighter = new FocusHighlighter(this);
            this.Properties.ShowHeader = false;
            this.Properties.ShowFooter = false;
            this.Properties.NullText = string.Empty;
            this.CloseUp += this.DropListEx_CloseUp;
        }

        #region Designer flags

        public bool HighlightIfFocused
        {
            get { return this._highlighter.Enabled; }
            set { this._highlighter.Enabled = value; }
        }

        /// <summary>Shows a plus button; its click comes through ButtonClick (Kind Plus).</summary>
        public bool _AddButton
        {
            get { return this._addButton; }
            set { this._addButton = value; this.SetButton(ButtonPredefines.Plus, value); }
        }

        /// <summary>Shows a button that empties the list's value.</summary>
        public bool _ClearButton
        {
            get { return this._clearButton; }
            set { this._clearButton = value; this.SetButton(ButtonPredefines.Delete, value); }
        }

        /// <summary>Shows an ellipsis button; its click comes through ButtonClick (Kind Ellipsis).</summary>
        public bool _MoreButton
        {
            get { return this._moreButton; }
            set { this._moreButton = value; this.SetButton(ButtonPredefines.Ellipsis, value); }
        }

        /// <summary>Validates the value as soon as the drop-down closes.</summary>
        public bool _ValidateOnCloseup { get; set; }

        /// <summary>While true, value changes raise no EditValueChanged.</summary>
        public bool _DisableEvents { get; set; }

        #endregion

        #region Value

        /// <summary>The data-source row of the current value; setting it selects that row.</summary>
        public object _Selected
        {
            get { return this.GetSelectedDataRow(); }
            set
            {
                if (value == null)
                {
                    this.EditValue = null;
                    return;
                }
                string member = this.Properties.ValueMember;
                if (string.IsNullOrEmpty(member))
                {
                    this.EditValue = value;
                    return;
                }
                var prop = value.GetType().GetProperty(member);
                this.EditValue = prop != null ? prop.GetValue(value, null) : value;
            }
        }

        public int _Int
        {
            get
            {
                object value = this.EditValue;
                if (value == null)
                    return 0;
                if (value is Enum)
                    return Convert.ToInt32(value);
                int result;
                return int.TryParse(value.ToString(), out result) ? result : 0;
            }
        }

        public string _String
        {
            get { return this.EditValue == null ? null : this.EditValue.ToString(); }
        }

        protected override void OnEditValueChanged()
        {
            if (this._DisableEvents)
                return;
            base.OnEditValueChanged();
        }

        #endregion

        #region Fill

        /// <summary>Key/Value pairs: the Key is the value, the Value is shown.</summary>
        public void _SetLookup(object dataSource, string nullText = null)
        {
            this._SetLookup(dataSource, KeyMember, ValueMemberDefault, nullText);
        }

        public void _SetLookup(object dataSource, string valueMember, string displayMember, string nullText = null)
        {
            this.Properties.Columns.Clear();
            this.Properties.ValueMember = valueMember;
            this.Properties.DisplayMember = displayMember;
            this.Properties.Columns.Add(new LookUpColumnInfo(displayMember, displayMember, 100));
            this.Properties.NullText = nullText ?? string.Empty;
            this.Properties.DataSource = dataSource;
        }

        /// <summary>An enum's values by their descriptions.</summary>
        public void _SetLookup<T>(string nullText)
        {
            this._SetLookup(EnumEx.ToNameValuePair<T>(), nameof(EnumNameValuePair.Value), nameof(EnumNameValuePair.Name), nullText);
        }

        public void _SetFromEnum<T>(bool sortByName = false)
        {
            this._SetLookup(EnumEx.ToNameValuePair<T>(sortByName), nameof(EnumNameValuePair.Value), nameof(EnumNameValuePair.Name));
        }

        public void _SetFromEnum<T>(List<T> values, bool sortByName = false)
        {
            this._SetLookup(EnumEx.ToNameValuePair<T>(values, sortByName), nameof(EnumNameValuePair.Value), nameof(EnumNameValuePair.Name));
        }

        /// <summary>Only the listed enum values, with nullText for no value.</summary>
        public void _SetLookupWithInclude<T>(string nullText, List<T> include)
        {
            this._SetLookup(EnumEx.ToNameValuePair<T>(include), nameof(EnumNameValuePair.Value), nameof(EnumNameValuePair.Name), nullText);
        }

        public void _SetNameValuePair(List<EnumNameValuePair> items, string nullText = null)
        {
            this._SetLookup(items, nameof(EnumNameValuePair.Value), nameof(EnumNameValuePair.Name), nullText);
        }

        /// <summary>Rows keyed by their PrimaryKey property.</summary>
        public void _SetPrimaryKeyLookup(object dataSource, string displayMember, string nullText = null)
        {
            this._SetLookup(dataSource, "PrimaryKey", displayMember, nullText);
        }

        /// <summary>
        /// Binds to dataSource (an empty list of itemType when null); with no displayMember the
        /// one already set stays.
        /// </summary>
        public void _SetDataSource(Type itemType, string valueMember, string displayMember, object dataSource)
        {
            if (dataSource == null && itemType != null)
                dataSource = Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
            if (string.IsNullOrEmpty(displayMember))
                displayMember = string.IsNullOrEmpty(this.Properties.DisplayMember) ? valueMember : this.Properties.DisplayMember;
            this._SetLookup(dataSource, valueMember, displayMember, this.Properties.NullText);
        }

        /// <summary>Adds a column to the drop-down.</summary>
        public void _AddColumn(string fieldName, int width, string caption = null)
        {
            this.Properties.Columns.Add(new LookUpColumnInfo(fieldName, caption ?? fieldName, width));
        }

        /// <summary>
        /// Lists the installed printers by name. selectDefault picks the system's default printer
        /// when no value is set; addBlank puts an empty entry first; noneText adds an entry of
        /// that text for printing nothing.
        /// </summary>
        public void _ListPrinters(bool selectDefault = false, bool addBlank = false, string selected = null, string noneText = null)
        {
            var names = new List<string>();
            if (addBlank)
                names.Add(string.Empty);
            if (!string.IsNullOrEmpty(noneText))
                names.Add(noneText);
            try
            {
                names.AddRange(PrinterSettings.InstalledPrinters.Cast<string>().OrderBy(p => p));
            }
            catch (Exception)
            {
                // No print system on this machine: only the fixed entries are offered.
            }

            var items = names.Select(p => new KeyValuePair<string, string>(p, p)).ToList();
            this._SetLookup(items);

            if (!string.IsNullOrEmpty(selected))
                this.EditValue = selected;
            else if (selectDefault && this.EditValue == null)
            {
                string defaultPrinter = null;
                try
                {
                    defaultPrinter = new PrinterSettings().PrinterName;
                }
                catch (Exception)
                {
                }
                if (names.Contains(defaultPrinter))
                    this.EditValue = defaultPrinter;
            }
        }

        #endregion

        private void SetButton(ButtonPredefines kind, bool show)
        {
            EditorButton button = this.Properties.Buttons.Cast<EditorButton>().FirstOrDefault(p => p.Kind == kind);
            if (show && button == null)
                this.Properties.Buttons.Add(new EditorButton(kind));
            else if (!show && button != null)
                this.Properties.Buttons.Remove(button);
        }

        protected override void OnClickButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Delete && this._clearButton)
                this.EditValue = null;
            base.OnClickButton(button);
        }

        private void DropListEx_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (this._ValidateOnCloseup)
                this.BeginInvoke((Action)(() => this.DoValidate()));
        }
    }
}
