// Stand-in for DevExpress.XtraScheduler.Forms (not served here): the scheduler's print form, a preview of
// the painted scheduler with the printer choice of a PrintDialog.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler.Forms
{
    public class PageSetupForm : Form
    {
        private readonly SchedulerControl _control;
        private readonly PrintDocument _document = new PrintDocument();

        public PageSetupForm(SchedulerControl control)
        {
            _control = control;
            Text = "Print";
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            _document.DefaultPageSettings.Landscape = true;
            _document.PrintPage += Document_PrintPage;
            var preview = new PrintPreviewControl { Dock = DockStyle.Fill, Document = _document };
            var print = new Button { Text = "Print...", Dock = DockStyle.Bottom };
            print.Click += (s, e) =>
            {
                using (var dialog = new PrintDialog { Document = _document })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        _document.Print();
                        DialogResult = DialogResult.OK;
                    }
                }
            };
            Controls.Add(preview);
            Controls.Add(print);
        }

        /// <summary>
        /// This stub prints a bitmap of the control as it is on screen, scaled to fit the margins.
        /// The real scheduler prints its data through print styles instead.
        /// </summary>
        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            var size = _control.ClientSize;
            if (size.Width <= 0 || size.Height <= 0)
            {
                return;
            }
            using (var bitmap = new Bitmap(size.Width, size.Height))
            {
                _control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, size));
                var area = e.MarginBounds;
                var scale = System.Math.Min((float)area.Width / size.Width, (float)area.Height / size.Height);
                e.Graphics.DrawImage(bitmap, area.Left, area.Top, size.Width * scale, size.Height * scale);
            }
        }
    }
}
