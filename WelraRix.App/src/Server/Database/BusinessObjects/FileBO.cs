/*
 * Holds two nested data shapes for stored files: Data, with content as Text and its DataSize, and
 * Header, with naming, category and size fields but no content.
 */
using System;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class FileBO
    {
        public FileBO() { }

        public class Data
        {
            public int Fk_ImageLibrary { get; set; }
            public string Name { get; set; }
            public string Format { get; set; }
            public string Text { get; set; }
            public DateTime EditDateTime { get; set; }
            public int DataSize { get; set; }
        }

        public class Header
        {
            public string Category { get; set; }
            public string Description { get; set; }
            public string Name { get; set; }
            public string Path { get; set; }
            public int PrimaryKey { get; set; }
            public int Size { get; set; }
            /// <summary>
            /// Nullable here but not in Data, where an unset EditDateTime reads as
            /// DateTime.MinValue.
            /// </summary>
            public DateTime? EditDateTime { get; set; }
        }
    }
}
