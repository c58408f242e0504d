using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.XtraReports.UI;
using static WelraRix.Server.Database.BusinessObjects.StockBO;

namespace WelraRix.App.Forms.Stock
{
    /// <summary>
    /// The stock label layout; SaveCommandHandler saves the layout the user designed to its file.
    /// Its data source is a list of Label; there is no label printer here, so the labels are
    /// printed to a file in the print folder, one label (description, PLU, price, bar code) for
    /// each of a label's Units.
    /// </summary>
    public class StockLabelReport : XtraReport
    {
        /// <summary>
        /// WELRARIX_PRINT_DIR, or the temp folder when it is not set.
        /// </summary>
        public static string PrintFolder()
        {
            string folder = Environment.GetEnvironmentVariable("WELRARIX_PRINT_DIR");
            if (string.IsNullOrWhiteSpace(folder))
                folder = Path.GetTempPath();
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Prints the labels to a new file and returns its path.
        /// </summary>
        public string PrintToFile()
        {
            var labels = (DataSource as IEnumerable<Label>) ?? Enumerable.Empty<Label>();
            var text = new StringBuilder();
            foreach (Label label in labels)
            {
                for (int i = 0; i < label.Units; i++)
                {
                    text.AppendLine(label.Description);
                    text.AppendLine($"PLU {label.PluCode}   {label.SellPrice:C2}");
                    text.AppendLine(label.BarCode ?? "");
                    text.AppendLine(new string('-', 32));
                }
            }
            string file = Path.Combine(PrintFolder(), $"StockLabels_{DateTime.Now:yyyyMMdd_HHmmssfff}.txt");
            File.WriteAllText(file, text.ToString());
            return file;
        }
    }
}
