// Stand-in for DevExpress.XtraEditors.Mask (not served here): mask settings an editor checks typed text against,
// and TextBoxMaskBox, the TextBox inside a text editor.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        Numeric,
        RegEx,
        Regular,
        Simple,
        Custom,
        TimeSpan
    }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
    }

    public class MaskSettings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void Set(string name, object value)
        {
            values[name] = value;
        }

        public object Get(string name)
        {
            object v;
            return values.TryGetValue(name, out v) ? v : null;
        }

        public string MaskExpression
        {
            get { return Get("mask") as string; }
            set { Set("mask", value); }
        }

        public Type MaskManagerType
        {
            get { return Get("MaskManagerType") as Type; }
            set { Set("MaskManagerType", value); }
        }
    }

    /// <summary>
    /// This is a plain TextBox with no mask applied to typed text, unlike the DevExpress
    /// TextBoxMaskBox, which enforces the editor's mask settings as the user types.
    /// </summary>
    public class TextBoxMaskBox : TextBox
    {
    }
}
