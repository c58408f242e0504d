// Stand-in for DevExpress.Mvvm.Native (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Mvvm.Native
{
    public static class NamespacePlaceholder
    {
    }
}
