// Stand-in for DevExpress.Utils.Svg (not served here): an SVG image kept as its bytes; nothing here draws it.
using System.IO;

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
        public SvgImage()
        {
        }

        public SvgImage(Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                Data = ms.ToArray();
            }
        }

        public byte[] Data { get; private set; }

        public static SvgImage FromStream(Stream stream)
        {
            return new SvgImage(stream);
        }

        public static SvgImage FromFile(string path)
        {
            using (var fs = File.OpenRead(path))
            {
                return new SvgImage(fs);
            }
        }
    }
}
