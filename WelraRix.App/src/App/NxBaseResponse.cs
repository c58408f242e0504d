using WelraRix.DTO.Public;

namespace WelraRix.App
{
    /// <summary>
    /// What a DTO request to the server gives back: the DTO that was sent and the one that came
    /// back (the reply, or on a failed connection the sent DTO with its Error set).
    /// </summary>
    public class NxBaseResponse
    {
        public BaseDTO RequestDTO { get; set; }
        public BaseDTO ResponseDTO { get; set; }
    }
}
