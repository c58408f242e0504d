// Stand-in for DevExpress.XtraEditors (not served here): editor enums and IStyleController.
namespace DevExpress.XtraEditors
{
    // What an editor's StyleController points at (a LayoutControl or a StyleController component).
    public interface IStyleController
    {
    }

    public enum ImageLocation
    {
        Default,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    public enum DropDownArrowStyle
    {
        Default,
        Show,
        SplitButton,
        Hide
    }

    public enum FormBorderEffect
    {
        Default,
        None,
        Shadow,
        Glow
    }

    public enum HighlightStyle
    {
        Default,
        Plain,
        Skinned
    }

    public enum ImageAlignToText
    {
        None,
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightTop,
        RightCenter,
        RightBottom,
        TopLeft,
        TopCenter,
        TopRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public enum LabelLineOrientation
    {
        Default,
        Horizontal,
        Vertical
    }

    public enum LineLocation
    {
        Default,
        Top,
        Center,
        Bottom,
        Left,
        Right
    }

    public enum PopupWidthMode
    {
        Default,
        ContentWidth,
        UseEditorWidth
    }

    public enum RadioGroupItemsLayout
    {
        Default,
        Column,
        Flow
    }

    public enum RadioItemHorzAlignment
    {
        Near,
        Center,
        Far
    }
}
