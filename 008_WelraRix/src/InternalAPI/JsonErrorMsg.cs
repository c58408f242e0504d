namespace WelraRix.InternalAPI
{
    /// <summary>
    /// The JSON body of a refused InternalAPI call, {"Message": "..."}.
    /// </summary>
    public class JsonErrorMsg : WelraRix.App.App_API.JsonResponse
    {
    }
}
