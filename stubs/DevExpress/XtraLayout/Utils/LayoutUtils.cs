// Stand-in for DevExpress.XtraLayout.Utils (not served here): the layout's own Padding (left, right, top, bottom)
// and the visibility and insert-position enums.
namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all)
            : this(all, all, all, all)
        {
        }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        internal int Width { get { return Left + Right; } }
        internal int Height { get { return Top + Bottom; } }
    }

    public enum LayoutVisibility
    {
        Always,
        Never,
        OnlyInCustomization,
        OnlyInRuntime
    }

    public enum InsertType
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
