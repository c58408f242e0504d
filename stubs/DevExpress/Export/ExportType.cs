// Stand-in for DevExpress.Export (not served here): how a grid is exported.
namespace DevExpress.Export
{
    public enum ExportType
    {
        Default,
        DataAware,
        WYSIWYG
    }
}
