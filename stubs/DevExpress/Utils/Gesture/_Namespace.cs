// Stand-in for DevExpress.Utils.Gesture (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Utils.Gesture
{
    public static class NamespacePlaceholder
    {
    }
}
