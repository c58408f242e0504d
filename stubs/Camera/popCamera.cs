// Stand-in for WelraRix.App.Forms.Customer.popCamera, the client's camera window that takes a
// customer's photo from a web camera (not in the tree). There is no camera here: the camera is a
// picture file, WELRARIX_CAMERA_FILE, or welrarix-camera.jpg (or .png, .bmp) in the temp folder.
// The window shows the file as the camera's view; "Take picture" takes what the file holds at that
// moment into Image, and OK hands it back. Without the file the window says no camera was found.
// The client compiles this file in by a link.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Customer
{
    public class popCamera : Form
    {
        private readonly PictureBox _view = new PictureBox();
        private readonly Label _status = new Label();
        private readonly Button _take = new Button();
        private readonly Button _ok = new Button();
        private readonly Button _cancel = new Button();

        public popCamera()
        {
            this.Text = "Camera";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(360, 330);

            _view.Location = new Point(12, 12);
            _view.Size = new Size(336, 252);
            _view.SizeMode = PictureBoxSizeMode.Zoom;
            _view.BorderStyle = BorderStyle.FixedSingle;
            _status.Location = new Point(12, 268);
            _status.Size = new Size(336, 20);
            _take.Text = "Take picture";
            _take.Location = new Point(12, 292);
            _take.Width = 100;
            _take.Click += (s, e) => TakePicture();
            _ok.Text = "OK";
            _ok.Location = new Point(192, 292);
            _ok.Enabled = false;
            _ok.DialogResult = DialogResult.OK;
            _cancel.Text = "Cancel";
            _cancel.Location = new Point(273, 292);
            _cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { _view, _status, _take, _ok, _cancel });
            this.AcceptButton = _ok;
            this.CancelButton = _cancel;

            _status.Text = CameraFile() == null ? "No camera was found." : "Camera ready.";
            _take.Enabled = CameraFile() != null;
        }

        /// <summary>
        /// The picture taken; null until "Take picture" succeeds.
        /// </summary>
        public Image Image { get; private set; }

        /// <summary>
        /// The file standing in for the camera, or null when there is none.
        /// </summary>
        public static string CameraFile()
        {
            var named = Environment.GetEnvironmentVariable("WELRARIX_CAMERA_FILE");
            if (!string.IsNullOrEmpty(named))
                return File.Exists(named) ? named : null;
            return new[] { ".jpg", ".png", ".bmp" }
                .Select(ext => Path.Combine(Path.GetTempPath(), "welrarix-camera" + ext))
                .FirstOrDefault(File.Exists);
        }

        private void TakePicture()
        {
            var file = CameraFile();
            if (file == null)
            {
                _status.Text = "No camera was found.";
                return;
            }
            try
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(file)))
                using (var picture = Image.FromStream(stream))
                {
                    Image = new Bitmap(picture);
                }
                _view.Image = Image;
                _status.Text = "Picture taken.";
                _ok.Enabled = true;
            }
            catch (Exception ex)
            {
                _status.Text = "The camera gave no picture: " + ex.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Image != null)
                Image.Dispose();
            base.Dispose(disposing);
        }
    }
}
