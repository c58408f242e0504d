/*
 * Bitmap utilities that scale an image down to a maximum side, recompress it as JPEG, convert it
 * to grey pixel by pixel, and guess a stream's image format from its leading bytes. Compact builds
 * on ResizeImage, and GetImageFormat uses IsImage to confirm each candidate format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace WelraRix.Base.Helpers
{
  public class ImageHelper
  {
    /// <summary>
    /// Resizes an image so that its larger side matches maxDimension.
    /// Images that are clearly smaller than maxDimension are returned as an unscaled copy.
    /// </summary>
    public static Bitmap ResizeImage(Image srcImage, int maxDimension)
    {
      // The factor comes from the larger side, so both sides stay within maxDimension and the
      // aspect ratio is kept: 3000x2000 with 1200 gives 0.4 and 1200x800. Factors up to 1.05 still
      // scale, so a 1000-pixel side with a maximum of 1040 is enlarged to 1040.
      int largerSide = Math.Max(srcImage.Width, srcImage.Height);

      decimal resizeAmountDecimal = (decimal)maxDimension / largerSide;
      if (resizeAmountDecimal > 1.05m)
      {
        return new Bitmap(srcImage);
      }

      // ToInt32 truncates toward zero, so a side never exceeds the scaled value.
      int newWidth = decimal.ToInt32(srcImage.Width * resizeAmountDecimal);
      int newHeight = decimal.ToInt32(srcImage.Height * resizeAmountDecimal);

      Bitmap newImage = new Bitmap(newWidth, newHeight);
      using (Graphics gr = Graphics.FromImage(newImage))
      {
        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        gr.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
        gr.DrawImage(srcImage, new Rectangle(0, 0, newWidth, newHeight));
      }
      return newImage;
    }

    public static Bitmap Compact(Image image, int maxDimension)
    {
      var ms = new MemoryStream();
      // Resizing and re-encoding as JPEG is what reduces the size. The stream stays open because a
      // Bitmap built from a stream needs it for its whole lifetime.
      using (var resized = ResizeImage(image, maxDimension))
      {
        resized.Save(ms, ImageFormat.Jpeg);
      }

      return new Bitmap(ms);
    }

    /// <summary>
    /// Alpha is kept. The channel weights sum to 1, so luma stays within 0 to 255. GetPixel and
    /// SetPixel are called once per pixel.
    /// </summary>
    public static Bitmap ToGreyScale(Bitmap bmp)
    {
      Bitmap res = new Bitmap(bmp.Width, bmp.Height);

      for (int x = 0; x < bmp.Width; x++)
      {
        for (int y = 0; y < bmp.Height; y++)
        {
          var pixel = bmp.GetPixel(x, y);
          int luma = (int)((pixel.R * 0.3) + (pixel.G * 0.59) + (pixel.B * 0.11));
          var greyPixel = Color.FromArgb(pixel.A, luma, luma, luma);
          res.SetPixel(x, y, greyPixel);
        }
      }
      return res;
    }

    /// <summary>
    /// The stream must be seekable. It is rewound first and left just past the bytes read. An empty
    /// stream makes ReadByte return -1, whose hex text matches no case, and any unmatched input
    /// falls back to Bmp.
    /// </summary>
    public static ImageFormat GetImageFormat(Stream stream)
    {
     stream.Seek(0, SeekOrigin.Begin);

      string hexResult = stream.ReadByte().ToString("X2");
      switch (hexResult)
      {
        case JPG:
          if (IsImage(stream, jpg))
            return ImageFormat.Jpeg;
          break;

        case BMP:
          IsImage(stream, bmp);
          return ImageFormat.Bmp;

        case GIF:
          if (IsImage(stream, gif))
            return ImageFormat.Gif;
          break;

        case PNG:
          if (IsImage(stream, png))
            return ImageFormat.Png;
          break;
      }
     return ImageFormat.Bmp;

    }
    private const string JPG = "FF";
    private const string BMP = "42";
    private const string GIF = "47";
    private const string PNG = "89";
    private static List<string> jpg = new List<string> { JPG, "D8" };
    private static List<string> bmp = new List<string> { BMP, "4D" };
    private static List<string> gif = new List<string> { GIF, "49", "46" };
    private static List<string> png = new List<string> { PNG, "50", "4E", "47", "0D", "0A", "1A", "0A" };

    /// <summary>
    /// Rewinds, then compares the stream's bytes in order against the list as two-digit uppercase
    /// hex, stopping at the first mismatch.
    /// </summary>
    public static bool IsImage(Stream stream, List<string> comparer)
    {
      stream.Seek(0, SeekOrigin.Begin);

      foreach (var se in comparer)
      {
        string hexResult = stream.ReadByte().ToString("X2");
        if (String.Compare(hexResult, se) != 0)
        {
          return false;
        }
      }
      return true;
    }
  }
}
