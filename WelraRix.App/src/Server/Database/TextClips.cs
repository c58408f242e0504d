/*
 * Declares the text clip type codes 0 to 3.
 */
namespace WelraRix.Server.Database
{
    public class TextClips
    {
        public enum eClipType
        {
            Undefined = 0,
            WordMerge = 1,
            Email = 2,
            Logging = 3
        }
    }
}
