namespace WelraRix.App.Data
{
    /// <summary>
    /// Base of the client's view objects that AutoMapper fills from a server DTO and back.
    /// </summary>
    public class BaseObj
    {
    }
}
