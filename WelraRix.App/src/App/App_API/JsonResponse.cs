/*
 * Body of a failed API reply; CheckHttpResponse throws its Message.
 */
namespace WelraRix.App.App_API
{
    public class JsonResponse
    {
        public string Message { get; set; }
        public string RedirectUrl { get; set; } 
    }
}
