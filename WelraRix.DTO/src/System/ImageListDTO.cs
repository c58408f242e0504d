/*
 * Lists images as ID, name and size entries without their content. The constructor starts Images
 * as an empty list, so callers can add to it at once.
 */
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
    public class ImageListDTO : BaseDTO
    {
        public ImageListDTO()
        {
            Images = new List<Image>();
        }

        public List<Image> Images { set; get; }

        public class Image
        {
            public int ID { set; get; }
            public string Name { set; get; }
            public int Size { set; get; }
        }
    }
}
