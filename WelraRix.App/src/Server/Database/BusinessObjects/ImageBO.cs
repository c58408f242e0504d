/*
 * Holds two image data shapes: a listing row that describes a required image and has DbTable and
 * PrimaryKey fields, and the image content itself as base64 text with its sizes and dimensions.
 */
using System;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class ImageBO
    {
        public ImageBO() { }

        public class ImageRequired
        {
            /// <summary>
            /// Derived from Size on each read: 0 (the default) or any negative value gives false,
            /// and 1 or more gives true.
            /// </summary>
            public bool Exists
            {
                get
                {
                    return Size > 0;
                }
            }

            public string Category { get; set; }
            public string Description { get; set; }
            public string Grouping { get; set; }
            public string Name { get; set; }
            public string FileFormat { get; set; }
            public string DbTable { get; set; }
            public int PrimaryKey { get; set; }
            public int Size { get; set; }
            public DateTime? EditDateTime { get; set; }
            public int ItemTypeE { get; set; }
        }

        public class ImageData
        {
            public int Fk_ImageLibrary { get; set; }
            public string Name { get; set; }
            public string Format { get; set; }
            public string Data_Base64 { get; set; }
            public DateTime EditDateTime { get; set; }
            /// <summary>
            /// Marked Obsolete without the error flag, so using it compiles with a warning.
            /// FileSize and DataSize are separate fields and are not filled from Size.
            /// </summary>
            [Obsolete("Use either DataSize or FileSize")]
            public int Size { get; set; }
            public int FileSize { get; set; }
            public int DataSize { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
        }
    }
}
