using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.App_API.Image;
using static WelraRix.Server.Database.BusinessObjects.ImageBO;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// PictureEdit for a record's photo kept in the server's image library: LoadFromServer shows
    /// a stored image by name, a double click picks a new one from a file (unless NoEdit), and
    /// SaveToServer uploads it under CurrentName, no larger than _MaxDimension on either side.
    /// </summary>
    public class PictureEx : PictureEdit
    {
        public enum eImageType
        {
            Person
        }

        private readonly ImageAPI _imageAPI = new ImageAPI();

        public PictureEx()
        {
            this._MaxDimension = 400;
            this.DoubleClick += this.PictureEx_DoubleClick;
        }

        public bool _AutoSave { get; set; }
        public int _MaxDimension { get; set; }
        public int ImageSize { get; set; }

        public bool NoEdit
        {
            get { return this.ReadOnly; }
            set { this.ReadOnly = value; }
        }

        /// <summary>True once the user has picked a new image that is not saved yet.</summary>
        public bool Edited { get; private set; }

        /// <summary>The image-library name of the image shown.</summary>
        public string CurrentName { get; private set; }

        public static string GenerateImageName(eImageType imageType, int primaryKey)
        {
            return string.Format("{0}_{1}", imageType, primaryKey);
        }

        public void ClearImage()
        {
            this.EditValue = null;
            this.CurrentName = null;
            this.Edited = false;
        }

        /// <summary>
        /// Shows the stored image called name, or nothing when the library has none.
        /// </summary>
        public async Task LoadFromServer(string name)
        {
            this.ClearImage();
            this.CurrentName = name;
            if (string.IsNullOrEmpty(name))
                return;

            ImageData data = await this._imageAPI.Get(name);
            if (name != this.CurrentName || data == null || string.IsNullOrEmpty(data.Data_Base64))
                return;

            byte[] bytes = Convert.FromBase64String(data.Data_Base64);
            using (var ms = new MemoryStream(bytes))
            {
                this.EditValue = new Bitmap(ms);
            }
            this.Edited = false;
        }

        /// <summary>
        /// Uploads the edited image under CurrentName as a JPEG.
        /// </summary>
        public async Task SaveToServer()
        {
            Image image = this.Image;
            if (!this.Edited || image == null || string.IsNullOrEmpty(this.CurrentName))
                return;

            byte[] bytes;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                bytes = ms.ToArray();
            }
            var data = new ImageData
            {
                Name = this.CurrentName,
                Format = "jpg",
                Data_Base64 = Convert.ToBase64String(bytes),
                EditDateTime = DateTime.Now,
                DataSize = bytes.Length,
                FileSize = bytes.Length,
                Width = image.Width,
                Height = image.Height
            };
            await this._imageAPI.Put(data);
            this.Edited = false;
        }

        private void PictureEx_DoubleClick(object sender, EventArgs e)
        {
            if (this.NoEdit)
                return;

            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All files|*.*";
                if (dlg.ShowDialog(this.FindForm()) != DialogResult.OK)
                    return;
                using (var picked = Image.FromFile(dlg.FileName))
                {
                    this.EditValue = this.Shrink(picked);
                }
            }
            this.Edited = true;
        }

        private Image Shrink(Image source)
        {
            int max = this._MaxDimension;
            double scale = max > 0 ? Math.Min(1.0, Math.Min((double)max / source.Width, (double)max / source.Height)) : 1.0;
            int width = Math.Max(1, (int)(source.Width * scale));
            int height = Math.Max(1, (int)(source.Height * scale));
            var result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(source, 0, 0, width, height);
            }
            return result;
        }
    }
}
