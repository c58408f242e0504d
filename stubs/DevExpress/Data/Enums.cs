// Stand-in for DevExpress.Data (not served here): sort, summary and unbound-column enums, and the callback of
// asynchronous operations.
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }

    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }

    public delegate void OperationCompleted(object arguments);
}
