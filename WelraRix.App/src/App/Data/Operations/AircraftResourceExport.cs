/*
 * Maps comma-delimited records of reference, resource manager and item code, in that order.
 */
using FileHelpers;

namespace WelraRix.App.Data.Operations
{
    [DelimitedRecord(",")]
    class AircraftResourceExport
    {
        [FieldOrder(1)]
        public string Reference;
        [FieldOrder(2)]
        public string ResManager;
        [FieldOrder(3)]
        public string ItemCode;
    }
}
