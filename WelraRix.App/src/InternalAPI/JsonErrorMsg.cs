using System.Net.Http;
using Newtonsoft.Json;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// The JSON body of a refused InternalAPI call, {"Message": "..."}.
    /// </summary>
    public class JsonErrorMsg : WelraRix.App.App_API.JsonResponse
    {
        /// <summary>
        /// The error in a failure body; when the body is empty or not a JSON error with a Message
        /// (a proxy's page, a gateway error), one whose Message names the status.
        /// </summary>
        public static JsonErrorMsg Read(string body, HttpResponseMessage response)
        {
            JsonErrorMsg error = null;
            try { error = JsonConvert.DeserializeObject<JsonErrorMsg>(body); } catch (JsonException) { }
            return error?.Message != null ? error : new JsonErrorMsg { Message = $"Error code {(int)response.StatusCode}: {response.ReasonPhrase}" };
        }
    }
}
