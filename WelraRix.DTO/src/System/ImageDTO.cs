/*
 * Carries one image's numeric ID, its name and its content as a string.
 */
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
    public class ImageDTO : BaseDTO
    {
        public int ImageID { set; get; }
        public string ImageName  { set; get; }
        public string ImageAsBase64 { set; get; }
    }
}
