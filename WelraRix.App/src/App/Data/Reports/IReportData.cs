/*
 * Declares an empty report data class with no members.
 */
namespace WelraRix.App.Data.Reports
{
    public class IReportData
    {
    }
}
