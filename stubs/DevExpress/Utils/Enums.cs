// Stand-in for DevExpress.Utils (not served here): the enums the client names.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom,
        Far
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    public enum HKeyPrefix
    {
        Default,
        None,
        Show,
        Hide
    }

    public enum Locations
    {
        Default,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum ToolTipAnchor
    {
        Default,
        Object,
        Cursor
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public enum ToolTipType
    {
        Default,
        Standard,
        SuperTip,
        Flyout
    }

    public enum ToolTipIconType
    {
        None,
        Application,
        Asterisk,
        Error,
        Exclamation,
        Hand,
        Information,
        Question,
        Warning
    }

    public enum GroupElementLocation
    {
        Default,
        BeforeText,
        AfterText
    }

    public enum GroupStyle
    {
        Default,
        Inherited,
        Title,
        Light,
        Card
    }
}
