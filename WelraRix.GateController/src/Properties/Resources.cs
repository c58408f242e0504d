using System.Drawing;
using System.IO;

namespace WelraRix.GateController.Properties
{
    /// <summary> The screen images, embedded from Properties/Images as "WelraRix.GateController.Properties.&lt;name&gt;.png". </summary>
    internal static class Resources
    {
        internal static Image CheckTime { get { return GetImage("CheckTime"); } }
        internal static Image FaceUp { get { return GetImage("FaceUp"); } }
        internal static Image FatGreenScanArrow3 { get { return GetImage("FatGreenScanArrow3"); } }
        internal static Image PleaseProceed { get { return GetImage("PleaseProceed"); } }
        internal static Image Question { get { return GetImage("Question"); } }
        internal static Image ScanFaceDown2 { get { return GetImage("ScanFaceDown2"); } }

        private static Image GetImage(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("WelraRix.GateController.Properties." + name + ".png"))
            {
                // Bitmap keeps reading its stream, so the image is copied before the stream closes.
                using (var image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
        }
    }
}
