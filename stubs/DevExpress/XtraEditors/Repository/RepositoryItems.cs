// Stand-in for DevExpress.XtraEditors.Repository (not served here): the settings of the popup, lookup, date,
// time, spin, memo, check, combo, list, radio and other editors.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView
    {
        Default,
        Classic,
        Vista,
        TouchUI
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupShadow { get; set; } = true;
        public int PopupWidth { get; set; }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }

        public event EventHandler BeforePopup;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;

        internal void RaiseBeforePopup(object sender)
        {
            BeforePopup?.Invoke(sender, EventArgs.Empty);
        }

        internal void RaisePopup(object sender)
        {
            Popup?.Invoke(sender, EventArgs.Empty);
        }

        internal void RaiseCloseUp(object sender, CloseUpEventArgs e)
        {
            CloseUp?.Invoke(sender, e);
        }

        internal void RaiseClosed(object sender, ClosedEventArgs e)
        {
            Closed?.Invoke(sender, e);
        }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string valueMember = "";
        private string displayMember = "";

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnPropertiesChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; OnPropertiesChanged(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; OnPropertiesChanged(); }
        }

        public SearchMode SearchMode { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public PopupWidthMode PopupWidthMode { get; set; }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int index;
            return ListDataHelper.FindRow(dataSource, valueMember, keyValue, out index);
        }

        public object GetDisplayValueByKeyValue(object keyValue)
        {
            object row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : ListDataHelper.GetFieldValue(dataSource, row, DisplayFieldName);
        }

        public object GetKeyValueByDisplayValue(object displayValue)
        {
            int index;
            object row = ListDataHelper.FindRow(dataSource, DisplayFieldName, displayValue, out index);
            return row == null ? null : ListDataHelper.GetFieldValue(dataSource, row, valueMember);
        }

        internal virtual string DisplayFieldName
        {
            get { return displayMember.Length > 0 ? displayMember : valueMember; }
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull)
            {
                return NullText;
            }
            if (dataSource == null)
            {
                return base.GetDisplayText(editValue);
            }
            object row = GetDataSourceRowByKeyValue(editValue);
            if (row == null)
            {
                return valueMember.Length == 0 ? base.GetDisplayText(editValue) : NullText;
            }
            return base.GetDisplayText(ListDataHelper.GetFieldValue(dataSource, row, DisplayFieldName));
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Columns.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "LookUpEdit"; } }

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public int DropDownRows { get; set; } = 7;

        /// <summary>
        /// Empty in this stub, so the column widths stay as they are; in DevExpress this method
        /// sizes the dropdown's columns to fit their content.
        /// </summary>
        public void BestFit()
        {
        }

        public void PopulateColumns()
        {
            Columns.Clear();
            var list = ListDataHelper.GetList(DataSource);
            if (list == null)
            {
                return;
            }
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(list))
            {
                Columns.Add(new LookUpColumnInfo(pd.Name));
            }
        }

        internal override string DisplayFieldName
        {
            get
            {
                if (DisplayMember.Length > 0)
                {
                    return DisplayMember;
                }
                foreach (var c in Columns)
                {
                    if (c.Visible)
                    {
                        return c.FieldName;
                    }
                }
                return ValueMember;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new LookUpEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "DateEdit"; } }

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public CalendarView CalendarView { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public bool VistaEditTime { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;

        public override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime && DisplayFormat.IsEmpty)
            {
                string mask = Mask.UseMaskAsDisplayFormat && EffectiveEditMask.Length > 0 ? EffectiveEditMask : "d";
                return ((DateTime)editValue).ToString(mask, CultureInfo.CurrentCulture);
            }
            return base.GetDisplayText(editValue);
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new DateEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }

        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }

        public override string GetDisplayText(object editValue)
        {
            if (DisplayFormat.IsEmpty)
            {
                string fmt = Mask.UseMaskAsDisplayFormat && EffectiveEditMask.Length > 0 ? EffectiveEditMask : "t";
                if (editValue is DateTime)
                {
                    return ((DateTime)editValue).ToString(fmt, CultureInfo.CurrentCulture);
                }
                if (editValue is TimeSpan)
                {
                    return DateTime.Today.Add((TimeSpan)editValue).ToString(fmt, CultureInfo.CurrentCulture);
                }
            }
            return base.GetDisplayText(editValue);
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new TimeEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue;
        private decimal maxValue;

        public override string EditorTypeName { get { return "SpinEdit"; } }

        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get; set; } = true;
        public decimal Increment { get; set; } = 1m;

        public override BaseEdit CreateEditor()
        {
            var edit = new SpinEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
        public int Precision { get; set; } = 6;
    }

    public class RepositoryItemColorPickEdit : RepositoryItemPopupBase
    {
        public bool StoreColorAsInteger { get; set; }

        public override string GetDisplayText(object editValue)
        {
            if (editValue is int)
            {
                editValue = Color.FromArgb((int)editValue);
            }
            return editValue is Color ? ((Color)editValue).Name : base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName { get { return "MemoEdit"; } }

        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public int LinesCount { get; set; }
        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;

        public override BaseEdit CreateEditor()
        {
            var edit = new MemoEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public bool ShowIcon { get; set; } = true;
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public override string EditorTypeName { get { return "CheckEdit"; } }

        public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public HorzAlignment ContentAlignment { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public CheckBoxStyle CheckStyle { get { return CheckBoxOptions.Style; } set { CheckBoxOptions.Style = value; } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }

        // The check state a value stands for.
        public CheckState GetCheckState(object value)
        {
            if (ListDataHelper.ValuesEqual(value, ValueChecked))
            {
                return CheckState.Checked;
            }
            if (ListDataHelper.ValuesEqual(value, ValueUnchecked))
            {
                return CheckState.Unchecked;
            }
            if (value is bool)
            {
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            }
            return AllowGrayed && (value == null || ListDataHelper.ValuesEqual(value, ValueGrayed)) ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        public object GetValueByState(CheckState state)
        {
            return state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        }

        public override string GetDisplayText(object editValue)
        {
            CheckState s = GetCheckState(editValue);
            return s == CheckState.Checked ? "Checked" : s == CheckState.Unchecked ? "Unchecked" : "";
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new CheckEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";

        public override string GetDisplayText(object editValue)
        {
            return GetCheckState(editValue) == CheckState.Checked ? OnText : OffText;
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new ToggleSwitch();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public bool CycleOnDblClick { get; set; } = true;

        public override BaseEdit CreateEditor()
        {
            var edit = new ComboBoxEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public bool SelectAllItemVisible { get; set; } = true;
        public bool ItemAutoHeight { get; set; }
        public char SeparatorChar { get; set; } = ',';

        // The text for a value that lists the checked items' values.
        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull || Convert.ToString(editValue).Length == 0)
            {
                return NullText;
            }
            var parts = Convert.ToString(editValue).Split(SeparatorChar);
            var shown = new System.Collections.Generic.List<string>();
            foreach (var raw in parts)
            {
                string part = raw.Trim();
                string text = part;
                foreach (var item in Items)
                {
                    if (Convert.ToString(item.Value) == part)
                    {
                        text = item.ToString();
                        break;
                    }
                }
                shown.Add(text);
            }
            return string.Join(SeparatorChar + " ", shown);
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new CheckedComboBoxEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "HyperLinkEdit"; } }
        public string Caption { get; set; }
        public bool SingleClick { get; set; }
    }

    public class RepositoryItemHypertextLabel : RepositoryItem
    {
        public override string EditorTypeName { get { return "HypertextLabel"; } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public override string EditorTypeName { get { return "PictureEdit"; } }
        public PictureSizeMode SizeMode { get; set; }
        public bool ShowMenu { get; set; } = true;

        public override string GetDisplayText(object editValue)
        {
            return "";
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new PictureEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public RadioItemHorzAlignment ItemHorzAlignment { get; set; }
        public RadioGroupItemsLayout ItemsLayout { get; set; }

        public override string GetDisplayText(object editValue)
        {
            int i = Items.GetItemIndexByValue(editValue);
            return i >= 0 ? Items[i].Description : base.GetDisplayText(editValue);
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new RadioGroup();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "SearchControl"; } }
        public object Client { get; set; }
        public bool ShowClearButton { get; set; } = true;
        public bool ShowSearchButton { get; set; } = true;
        public int FindDelay { get; set; } = 1000;
    }

    public class ClearButton : EditorButton
    {
        public ClearButton()
            : base(ButtonPredefines.Clear)
        {
        }
    }

    public class SearchButton : EditorButton
    {
        public SearchButton()
            : base(ButtonPredefines.Search)
        {
        }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public bool Stopped { get; set; }
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool ShowTitle { get; set; }
    }
}
