// Stand-in for DevExpress.XtraEditors.Repository (not served here): settings of text and button editors.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        private string nullValuePrompt;
        private MaskProperties mask = new MaskProperties();

        public override string EditorTypeName { get { return "TextEdit"; } }

        public MaskProperties Mask
        {
            get { return mask; }
            set { mask = value ?? new MaskProperties(); OnPropertiesChanged(); }
        }

        public MaskSettings MaskSettings { get; } = new MaskSettings();

        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get; set; }
        public string NullValuePrompt { get { return nullValuePrompt; } set { nullValuePrompt = value; OnPropertiesChanged(); } }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool BeepOnError { get; set; }
        public System.Windows.Forms.CharacterCasing CharacterCasing { get; set; }

        // The kind of mask from either the old Mask or the newer MaskSettings.
        internal MaskType EffectiveMaskType
        {
            get
            {
                if (mask.MaskType != MaskType.None)
                {
                    return mask.MaskType;
                }
                Type manager = MaskSettings.MaskManagerType;
                if (manager == typeof(DevExpress.Data.Mask.NumericMaskManager))
                {
                    return MaskType.Numeric;
                }
                if (manager == typeof(DevExpress.Data.Mask.DateTimeMaskManager))
                {
                    return MaskType.DateTime;
                }
                if (manager == typeof(DevExpress.Data.Mask.RegExpMaskManager))
                {
                    return MaskType.RegEx;
                }
                return MaskType.None;
            }
        }

        internal string EffectiveEditMask
        {
            get { return !string.IsNullOrEmpty(mask.EditMask) ? mask.EditMask : MaskSettings.MaskExpression ?? ""; }
        }

        internal bool IsNumericMask { get { return EffectiveMaskType == MaskType.Numeric; } }

        internal bool IsDateMask
        {
            get { return EffectiveMaskType == MaskType.DateTime || EffectiveMaskType == MaskType.DateTimeAdvancingCaret; }
        }

        // Whether a whole text fits a regular-expression mask (other masks are checked as the value is parsed).
        internal bool IsTextAllowed(string text)
        {
            if (EffectiveMaskType != MaskType.RegEx && EffectiveMaskType != MaskType.Regular || string.IsNullOrEmpty(text))
            {
                return true;
            }
            string pattern = EffectiveEditMask;
            if (string.IsNullOrEmpty(pattern))
            {
                return true;
            }
            try
            {
                return Regex.IsMatch(text, "^(?:" + pattern + ")$");
            }
            catch (ArgumentException)
            {
                return true;
            }
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull)
            {
                return "";
            }
            // Here a numeric edit mask formats the display text even when UseMaskAsDisplayFormat
            // is false; in DevExpress, display text follows the edit mask only when
            // UseMaskAsDisplayFormat is true, for numeric masks as well as date masks.
            if (DisplayFormat.IsEmpty && (IsNumericMask || mask.UseMaskAsDisplayFormat && IsDateMask))
            {
                string text = FormatByMask(editValue);
                if (text != null)
                {
                    return text;
                }
            }
            return base.GetDisplayText(editValue);
        }

        // The value written by the edit mask, or null where the mask does not format it.
        internal string FormatByMask(object value)
        {
            var f = value as IFormattable;
            if (f != null && EffectiveEditMask.Length > 0)
            {
                try
                {
                    return f.ToString(EffectiveEditMask, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
            }
            return null;
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new TextEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnPropertiesChanged(); }
        }

        public BorderStyles ButtonsStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(sender, e);
        }

        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            ButtonPressed?.Invoke(sender, e);
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new ButtonEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }
}
