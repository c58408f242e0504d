// Stand-in for the client's server (NxServer): api/app/Pos. Here only the till that a machine
// gets when its user works in a chosen business unit (collection tills); the POS area adds the rest.
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class PosRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            routes.Map("PUT", "api/app/Pos/MultiBusinessUnitTill", MultiBusinessUnitTill);
        }

        /// <summary>
        /// The till name of this session's machine in the business unit; a machine new to the unit
        /// gets the next till of it, named "CODE-n".
        /// </summary>
        private static object MultiBusinessUnitTill(Request r)
        {
            int unitId = r.QInt("fk_BusinessUnit");
            var unit = r.Store["businessUnits"].Find("Fk_BusinessUnit", unitId);
            if (unit == null) throw new ApiError(400, $"No business unit {unitId}.");
            var machineName = Json.Str(r.RequireSession(), "MachineName");
            var tills = r.Store["tills"];
            lock (tills)
            {
                var till = tills.First(p => Json.Int(p, "Fk_BusinessUnit") == unitId && Json.Same(p, "MachineName", machineName));
                if (till == null)
                {
                    int number = tills.Where(p => Json.Int(p, "Fk_BusinessUnit") == unitId).Count() + 1;
                    till = tills.Add(new JObject { ["Fk_BusinessUnit"] = unitId, ["MachineName"] = machineName, ["TillName"] = $"{Json.Str(unit, "Code")}-{number}" }, "Fk_Till");
                }
                return Json.Str(till, "TillName");
            }
        }
    }
}
