// Stand-in for DevExpress.XtraEditors.Frames (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraEditors.Frames
{
    public static class NamespacePlaceholder
    {
    }
}
