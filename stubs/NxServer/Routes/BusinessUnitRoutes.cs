// Stand-in for the client's server (NxServer): api/app/BusinessUnit, the business units
// (collection businessUnits) and which unit each machine works in (collection machines).
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class BusinessUnitRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            routes.Map("GET", "api/app/BusinessUnit/List", r => r.Store["businessUnits"].All().OrderBy(p => Json.Str(p, "Name")).ToList());
            routes.Map("PUT", "api/app/BusinessUnit/MachineBusinessUnit", MachineBusinessUnit);
        }

        /// <summary>
        /// Sets the machine's own unit and/or its override (whichever the model carries) and
        /// answers with the MachineID.
        /// </summary>
        private static object MachineBusinessUnit(Request r)
        {
            var model = r.BodyObject;
            var machineName = Json.Str(model, "MachineName");
            if (string.IsNullOrEmpty(machineName)) throw new ApiError(400, "No machine name was sent.");
            var machine = ApplicationRoutes.Machine(r, machineName, null);
            long machineId = Json.Long(machine, "MachineID");
            foreach (var field in new[] { "Fk_BusinessUnit", "Fk_BusinessUnit_Override" })
            {
                var unitId = Json.Get(model, field);
                if (unitId == null || unitId.Type == JTokenType.Null) continue;
                if (r.Store["businessUnits"].Find("Fk_BusinessUnit", (int)unitId) == null) throw new ApiError(400, $"No business unit {unitId}.");
                r.Store["machines"].Update(p => Json.Long(p, "MachineID") == machineId, p => Json.Set(p, field, (int)unitId));
            }
            return machineId;
        }
    }
}
