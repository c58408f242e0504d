// Stand-in for DevExpress.Utils.Controls (not served here): enums the layout groups name.
namespace DevExpress.Utils.Controls
{
    public enum ExpandButtonMode
    {
        Normal,
        Inverted
    }
}
