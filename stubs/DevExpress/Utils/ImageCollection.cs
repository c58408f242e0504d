// Stand-in for DevExpress.Utils (not served here): ImageCollection, a keyed list of images like an ImageList.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace DevExpress.Utils
{
    [Serializable]
    public class ImageCollectionStreamer : ISerializable
    {
        public ImageCollectionStreamer()
        {
        }

        /// <summary>
        /// This stub reads nothing here and GetObjectData writes nothing, so a streamer passed
        /// through serialization comes back with an empty Images list. The DevExpress streamer
        /// carries the image data through that round trip, for example from a form's resources.
        /// </summary>
        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
        {
        }

        public List<Image> Images { get; } = new List<Image>();

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
    }

    public class ImageCollectionImages : List<Image>
    {
        private readonly List<string> keys = new List<string>();

        public void SetKeyName(int index, string name)
        {
            while (keys.Count <= index)
            {
                keys.Add(null);
            }
            keys[index] = name;
        }

        public Image this[string key]
        {
            get
            {
                int i = keys.IndexOf(key);
                return i >= 0 && i < Count ? this[i] : null;
            }
        }

        public IList<string> Keys { get { return keys; } }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private ImageCollectionStreamer imageStream;

        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get { return imageStream; }
            set
            {
                imageStream = value;
                if (value != null)
                {
                    Images.AddRange(value.Images);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
