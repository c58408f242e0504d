// Stand-in for the client's server (NxServer): api/app/serverconfig, the server's own settings
// (its tax model, from the collection system).
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class ServerConfigRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            // SettingType 0 is ServerConfigBO.eSettingType.TaxModel.
            routes.Map("GET", "api/app/serverconfig/settings", r => r.Store["system"].All().Take(1)
                .Select(s => new JObject { ["SettingType"] = 0, ["SettingValue"] = Json.Str(s, "TaxCodeE") }).ToList());
        }
    }
}
