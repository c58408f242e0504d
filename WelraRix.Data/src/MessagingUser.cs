/*
 * Mutable data holder for a user's code and name, its server's code and name, and online status.
 */
namespace WelraRix.Data
{
    public  class MessagingUser
    {
        public string SvrCode { get; set; }
        public string SvrName { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public bool IsOnline { get; set; }
    }

}
