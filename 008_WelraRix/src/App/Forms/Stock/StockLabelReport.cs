using DevExpress.XtraReports.UI;

namespace WelraRix.App.Forms.Stock
{
    /// <summary>
    /// The stock label layout; SaveCommandHandler saves the layout the user designed to its file.
    /// </summary>
    public class StockLabelReport : XtraReport
    {
    }
}
