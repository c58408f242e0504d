// Stand-in for DevExpress.XtraPrinting.BarCode.Native (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraPrinting.BarCode.Native
{
    public static class NamespacePlaceholder
    {
    }
}
