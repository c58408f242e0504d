// Stand-in for the client's server (NxServer): the route registry.
//
// How a route file plugs in (one file per route root, in stubs/NxServer/Routes/; the csproj
// compiles every .cs file, and every class that implements IRouteFile is found at start):
//
//     namespace NxServer.Routes
//     {
//         // Stand-in for the client's server (NxServer): the routes of api/app/Gate.
//         public class GateRoutes : IRouteFile
//         {
//             public void Register(RouteTable routes)
//             {
//                 // A REST route: verb and path as the client's API class builds them; {name}
//                 // matches one path segment (r.RouteValues["name"]), case is ignored.
//                 routes.Map("GET", "api/app/Gate/List", r => r.Store["gates"].Filter(r.Query));
//                 routes.Map("PUT", "api/app/Gate", r => r.Store["gates"].Save(r.BodyObject, "Fk_Gate"));
//
//                 // A DTO route that App.Communication.DoAppRequest(dto, AppRoutes.X) sends:
//                 // the route name, with or without its "_" turned into "/"; give every name the
//                 // client may use for it. The reply is the DTO, its Error set on a refusal.
//                 routes.Rpc(r => { var dto = r.BodyObject; ...; return dto; }, "OperationsGateScanCheck");
//             }
//         }
//     }
//
// A handler returns what is sent back as JSON (a JObject, JArray, list, number, string or
// null), or a Reply for another content type. Throw ApiError(status, message) to refuse: the
// client reads the JSON {"Message": "..."} of any non-404 failure. Keep each handler a few lines
// against r.Store (see Store.cs); seed data goes in data/<collection>.json.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NxServer.Server
{
    public interface IRouteFile
    {
        void Register(RouteTable routes);
    }

    public class RouteTable
    {
        private class Route
        {
            public string Verb;
            public string[] Segments;
            public Func<Request, object> Handler;
        }

        private readonly List<Route> _routes = new List<Route>();
        private readonly Dictionary<string, Func<Request, object>> _rpc = new Dictionary<string, Func<Request, object>>();

        public int Count => _routes.Count + _rpc.Count;

        /// <summary>
        /// A table holding the routes of every IRouteFile class in this assembly.
        /// </summary>
        public static RouteTable Discover()
        {
            var table = new RouteTable();
            var files = typeof(RouteTable).Assembly.GetTypes()
                .Where(t => typeof(IRouteFile).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface)
                .OrderBy(t => t.FullName);
            foreach (var type in files)
            {
                ((IRouteFile)Activator.CreateInstance(type)).Register(table);
            }
            return table;
        }

        public void Map(string verb, string path, Func<Request, object> handler)
        {
            _routes.Add(new Route { Verb = verb.ToUpperInvariant(), Segments = Split(path), Handler = handler });
        }

        public void Rpc(Func<Request, object> handler, params string[] routeNames)
        {
            foreach (var name in routeNames)
            {
                _rpc[RpcKey(name)] = handler;
            }
        }

        /// <summary>
        /// The handler for the verb and path, or null. REST routes come first; then any path
        /// whose segments joined give a DTO route name (any verb).
        /// </summary>
        public Func<Request, object> Resolve(string verb, string path, Dictionary<string, string> routeValues)
        {
            var segments = Split(path);
            foreach (var route in _routes.Where(r => r.Verb == verb && r.Segments.Length == segments.Length))
            {
                routeValues.Clear();
                bool match = true;
                for (int i = 0; i < segments.Length && match; i++)
                {
                    var pattern = route.Segments[i];
                    if (pattern.StartsWith("{") && pattern.EndsWith("}"))
                        routeValues[pattern.Trim('{', '}')] = Uri.UnescapeDataString(segments[i]);
                    else
                        match = pattern.Equals(segments[i], StringComparison.OrdinalIgnoreCase);
                }
                if (match) return route.Handler;
            }
            routeValues.Clear();
            // The Director's routes answer at the root and under Director/, whichever DirectorURL names.
            Func<Request, object> rpc;
            if (_rpc.TryGetValue(RpcKey(path), out rpc)) return rpc;
            return segments.Length > 1 && segments[0].Equals("Director", StringComparison.OrdinalIgnoreCase) && _rpc.TryGetValue(RpcKey(string.Join("/", segments.Skip(1))), out rpc) ? rpc : null;
        }

        private static string[] Split(string path)
        {
            return path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string RpcKey(string name)
        {
            return name.Replace("/", "").Replace("_", "").ToLowerInvariant();
        }
    }

    /// <summary>
    /// A refusal: sent as the status with {"Message": message}.
    /// </summary>
    public class ApiError : Exception
    {
        public ApiError(int status, string message) : base(message)
        {
            Status = status;
        }

        public int Status { get; private set; }
    }

    /// <summary>
    /// A reply that is not JSON (an HTML page, a file).
    /// </summary>
    public class Reply
    {
        public string ContentType { get; set; }
        public byte[] Body { get; set; }
    }
}
