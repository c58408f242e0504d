// Stand-in for DevExpress.XtraLayout (not served here): LayoutControlItem (one control with its caption),
// EmptySpaceItem and SplitterItem.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private ContentAlignment controlAlignment = ContentAlignment.MiddleCenter;

        public LayoutControlItem()
        {
        }

        public Control Control
        {
            get { return control; }
            set { control = value; OnChanged(); }
        }

        // Set to place the control at its own size within the item instead of filling it.
        public ContentAlignment ControlAlignment
        {
            get { return controlAlignment; }
            set { controlAlignment = value; ControlAlignmentSet = true; OnChanged(); }
        }

        internal bool ControlAlignmentSet { get; private set; }

        public VertAlignment ContentVertAlignment { get; set; }
        public HorzAlignment ContentHorzAlignment { get; set; }
        public bool FillControlToClientArea { get; set; } = true;
    }

    public class EmptySpaceItem : LayoutControlItem
    {
        private bool textVisible;

        public EmptySpaceItem()
        {
        }

        public EmptySpaceItem(LayoutControlGroup parent)
        {
            Parent = parent;
        }

        public override bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; OnChanged(); }
        }
    }

    public class SplitterItem : BaseLayoutItem
    {
        public SplitterItem()
        {
            TextVisible = false;
        }
    }
}
