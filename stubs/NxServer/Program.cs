// Stand-in for the client's server (NxServer), its Director service and its update site: one
// console program on 127.0.0.1 that answers the client's routes from an in-memory store.
using System;
using System.IO;
using System.Threading;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer
{
    public static class Program
    {
        /// <summary>
        /// NxServer.exe [--port N] [--data folder]. The port and the seed folder come from
        /// NxServer.settings.json beside the exe; the arguments override them.
        /// </summary>
        public static int Main(string[] args)
        {
            var exeFolder = AppDomain.CurrentDomain.BaseDirectory;
            int port = 8405;
            string dataFolder = "data";

            var settingsFile = Path.Combine(exeFolder, "NxServer.settings.json");
            if (File.Exists(settingsFile))
            {
                var settings = JObject.Parse(File.ReadAllText(settingsFile));
                port = (int?)settings["Port"] ?? port;
                dataFolder = (string)settings["DataFolder"] ?? dataFolder;
            }

            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--data") dataFolder = args[++i];
            }
            if (!Path.IsPathRooted(dataFolder) && !Directory.Exists(dataFolder))
            {
                dataFolder = Path.Combine(exeFolder, dataFolder);
            }

            var store = new Store();
            store.LoadSeed(dataFolder);
            var routes = RouteTable.Discover();

            var host = new HttpHost(port, store, routes);
            host.Start();
            Console.WriteLine($"NxServer listening on http://127.0.0.1:{port}/ ({routes.Count} routes, seed from {Path.GetFullPath(dataFolder)})");

            // Runs until Ctrl+C or a signal ends the process.
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            host.Stop();
            return 0;
        }
    }
}
