// Stand-in for DevExpress.XtraEditors.Repository (not served here): RepositoryItem, the settings object behind
// every editor (editor.Properties) that grids and trees also use on their own as a column's editor.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private string nullText = "";
        private int initCount;
        private FormatInfo displayFormat = new FormatInfo();
        private FormatInfo editFormat = new FormatInfo();

        public RepositoryItem()
        {
            displayFormat.Changed += (s, e) => OnPropertiesChanged();
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        // Raised when a setting the editors show changes; editors that use this item re-apply it.
        public event EventHandler PropertiesChanged;

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool AllowMouseWheel { get; set; } = true;
        public bool UseReadOnlyAppearance { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public Padding Padding { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public bool IsLoading { get { return initCount > 0; } }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public string NullText
        {
            get { return nullText; }
            set { nullText = value ?? ""; OnPropertiesChanged(); }
        }

        public FormatInfo DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat.Assign(value); }
        }

        public FormatInfo EditFormat
        {
            get { return editFormat; }
            set { editFormat.Assign(value); }
        }

        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        public event EventHandler EditValueChanged;
        public event EventHandler Click;
        public event EventHandler Modified;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event CancelEventHandler Validating;

        internal void RaiseEditValueChanged(object sender, EventArgs e)
        {
            EditValueChanged?.Invoke(sender, e);
        }

        internal void RaiseModified(object sender, EventArgs e)
        {
            Modified?.Invoke(sender, e);
        }

        internal void RaiseClick(object sender, EventArgs e)
        {
            Click?.Invoke(sender, e);
        }

        internal void RaiseKeyDown(object sender, KeyEventArgs e)
        {
            KeyDown?.Invoke(sender, e);
        }

        internal void RaiseKeyUp(object sender, KeyEventArgs e)
        {
            KeyUp?.Invoke(sender, e);
        }

        internal void RaiseKeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress?.Invoke(sender, e);
        }

        internal void RaiseValidating(object sender, CancelEventArgs e)
        {
            Validating?.Invoke(sender, e);
        }

        protected void OnPropertiesChanged()
        {
            if (initCount == 0)
            {
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // The text a cell or an editor shows for a value.
        public virtual string GetDisplayText(object editValue)
        {
            return DisplayFormat.GetDisplayText(editValue);
        }

        // Without a format of its own the editor's text is shown (a lookup's display member).
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            return format != null && !format.IsEmpty ? format.GetDisplayText(editValue) : GetDisplayText(editValue);
        }

        // Makes an editor that uses this item, for grids and trees that edit a cell in place.
        public virtual BaseEdit CreateEditor()
        {
            var edit = new TextEdit();
            edit.AttachProperties(this);
            return edit;
        }

        public virtual void BeginInit()
        {
            initCount++;
        }

        public virtual void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
            {
                OnPropertiesChanged();
            }
        }

        public void BeginUpdate()
        {
            BeginInit();
        }

        public void EndUpdate()
        {
            EndInit();
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        public RepositoryItem this[string name]
        {
            get
            {
                foreach (var item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                return null;
            }
        }
    }
}
