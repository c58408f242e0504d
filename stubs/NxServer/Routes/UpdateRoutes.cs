// Stand-in for the client's update site (ibis.ini [Updater] UpdateWebUrl, read by
// WelraRix.Installer.Helpers.Installer): GET updates/ lists the update zips of a folder, one a
// line as "name<TAB>size in bytes<TAB>yyyy-MM-dd HH:mm:ss"; GET updates/{file} sends one of them.
// The folder is given as "--updates <folder>" on the command line, else "updates" (in the current
// folder, or beside NxServer.exe). Point ibis.ini at it with UpdateWebUrl=http://127.0.0.1:<port>/updates/
using System;
using System.IO;
using System.Linq;
using System.Text;
using NxServer.Server;

namespace NxServer.Routes
{
    public class UpdateRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            routes.Map("GET", "updates", r => ListUpdates());
            routes.Map("GET", "updates/{file}", r => SendUpdate(r.Q("file")));
        }

        private static string UpdatesFolder
        {
            get
            {
                var args = Environment.GetCommandLineArgs();
                int i = Array.IndexOf(args, "--updates");
                var folder = i >= 0 && i < args.Length - 1 ? args[i + 1] : "updates";
                if (!Path.IsPathRooted(folder) && !Directory.Exists(folder))
                {
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                }
                return folder;
            }
        }

        private static Reply ListUpdates()
        {
            var folder = new DirectoryInfo(UpdatesFolder);
            if (!folder.Exists) throw new ApiError(404, "No updates folder: " + folder.FullName);
            var lines = folder.GetFiles("*.zip").OrderBy(f => f.Name)
                .Select(f => f.Name + "\t" + f.Length + "\t" + f.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
            return new Reply { ContentType = "text/plain; charset=utf-8", Body = Encoding.UTF8.GetBytes(string.Join("\r\n", lines)) };
        }

        private static Reply SendUpdate(string fileName)
        {
            var file = Path.Combine(UpdatesFolder, fileName);
            if (Path.GetFileName(fileName) != fileName || !fileName.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) || !File.Exists(file))
            {
                throw new ApiError(404, "No such update file: " + fileName);
            }
            return new Reply { ContentType = "application/zip", Body = File.ReadAllBytes(file) };
        }
    }
}
