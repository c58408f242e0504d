/*
 * Checks the part of the updater that runs inside the client: reading an ini file, listing update
 * zips from a web site or a folder, downloading one into the Updates folder and writing versions
 * back to the ini. Each test writes its own ini and builds its zips with DotNetZip in a fresh temp
 * folder. Web tests start NxServer as a child process that serves that folder. Dispose stops that
 * process and removes both the temp folder and the Updates folder, so later tests never see an
 * earlier test's download.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Ionic.Zip;
using WelraRix.Installer;
using Xunit;

namespace WelraRix.Tests.Updater
{
    using Installer = WelraRix.Installer.Helpers.Installer;

    // The client's versions tab (LogonForm) lists the update site's zips through Installer, fetches
    // the chosen one into the Updates folder below the program and puts the updater beside it.
    // Installer works below the running program, here the test's bin folder.
    public class InstallerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder holding the
        /// site zips, the server's data folder and the ini.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "welrarix-site-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Installer writes its downloads here. The folder is shared by all tests, so Dispose must
        /// remove it.
        /// </summary>
        private readonly string _updates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updates");
        private readonly string _ini;
        private Process _server;

        public InstallerTests()
        {
            Directory.CreateDirectory(Path.Combine(_root, "site"));
            Directory.CreateDirectory(Path.Combine(_root, "data"));
            _ini = Path.Combine(_root, "ibis.ini");
        }

        /// <summary>
        /// Kill only runs for the web tests, because _server is set only by StartSite.
        /// </summary>
        public void Dispose()
        {
            if (_server != null && !_server.HasExited)
            {
                _server.Kill();
            }
            Directory.Delete(_root, true);
            if (Directory.Exists(_updates))
            {
                Directory.Delete(_updates, true);
            }
        }

        private void MakeZip(string name, params string[] entries)
        {
            using (ZipFile zip = new ZipFile())
            {
                foreach (string entry in entries)
                {
                    zip.AddEntry(entry, "content of " + entry);
                }
                zip.Save(Path.Combine(_root, "site", name));
            }
        }

        /// <summary> The update site: NxServer on a free port, serving the site folder. </summary>
        private string StartSite()
        {
            // Binding to port 0 makes the OS pick a free port. The listener is stopped at once so
            // NxServer can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // CodeBase is a file URI, so LocalPath turns it into a path that Process.Start can
            // use.
            string exe = new Uri(typeof(global::NxServer.Program).Assembly.CodeBase).LocalPath;
            string args = "--port " + port + " --data \"" + Path.Combine(_root, "data") + "\" --updates \"" + Path.Combine(_root, "site") + "\"";
            // Under Mono a .NET exe cannot be started directly. The mono launcher is run instead,
            // with the quoted exe path as its first argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            _server = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args) { UseShellExecute = false, RedirectStandardOutput = true });
            // The loop tries for up to 10 seconds (200 tries 50 ms apart) until the server accepts
            // a TCP connection. The first success returns the /updates/ URL.
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return "http://127.0.0.1:" + port + "/updates/";
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            // If the server has already exited, its stdout is added to the message so a failed
            // start can be seen.
            throw new TimeoutException("NxServer did not start: " + exe + (_server.HasExited ? " " + _server.StandardOutput.ReadToEnd() : ""));
        }

        [Fact]
        public void VersionsTabListsTheSiteUpdatesAndFetchesOneWithTheUpdater()
        {
            MakeZip("WelraRix_5.60.12_Major.zip", "WelraRix.App.dll");
            MakeZip("WelraRix_5.60.13_Hotfix.zip", "WelraRix.App.dll", "sub/readme.txt");
            MakeZip("WelraRix_5.61.1_Test.zip", "WelraRix.App.dll");
            MakeZip("release-notes.zip", "notes.txt");
            // StartSite runs while the string is built, so the server is already listening before
            // the ini points at it. AppVersion 5.60.12 is what makes the Major zip count as the
            // current version.
            File.WriteAllText(_ini, "[Updater]\r\nAppVersion=5.60.12\r\nAppVersionMajor=5\r\nUpdateWebUrl=" + StartSite() + "\r\n");
            var installer = new Installer(_ini);

            var list = installer.GetUpdateFileList(isNxConnection: true);

            // The list is expected newest first: 5.61.1, then 5.60.13, then 5.60.12, so 13 sorts
            // above 12 as a number. release-notes.zip does not have the name_version_type form,
            // and it is expected to be left out.
            Assert.Equal(new[] { "WelraRix_5.61.1_Test.zip", "WelraRix_5.60.13_Hotfix.zip", "WelraRix_5.60.12_Major.zip" }, list.Select(p => p.FileName).ToArray());
            Assert.Equal(new[] { UpdaterFileType.Test, UpdaterFileType.Hotfix, UpdaterFileType.Major }, list.Select(p => p.UpdaterFileType).ToArray());
            Assert.Equal(new[] { false, false, true }, list.Select(p => p.CurrentVersion).ToArray());
            var hotfix = list[1];
            Assert.Equal("5.60.13", hotfix.VersionString);
            Assert.Equal(5, hotfix.Major);
            // Size must equal the byte length of the zip on the site, not a value worked out some
            // other way.
            Assert.Equal(new FileInfo(Path.Combine(_root, "site", hotfix.FileName)).Length, hotfix.Size);

            Assert.True(installer.GetInstallFile(hotfix, true));
            Assert.True(installer.ExtractUpdaterFiles(hotfix));

            Assert.Equal(File.ReadAllBytes(Path.Combine(_root, "site", hotfix.FileName)), File.ReadAllBytes(Path.Combine(_updates, hotfix.FileName)));
            // The zip holds no updater, so the installed one is put beside it.
            Assert.Equal(File.ReadAllBytes(typeof(Installer).Assembly.Location), File.ReadAllBytes(Path.Combine(_updates, "WelraRix.Updater.exe")));
            Assert.True(File.Exists(Path.Combine(_updates, "DotNetZip.dll")));
        }

        [Fact]
        public void TheZipsOwnUpdaterIsTakenBeforeTheInstalledOne()
        {
            MakeZip("WelraRix_5.62.0_Major.zip", "WelraRix.App.dll", "WelraRix.Updater.exe");
            // UpdatesFromPath reads the zips straight from a folder, so no server is started. The
            // list is fetched with false for the NxS flag.
            File.WriteAllText(_ini, "[Updater]\r\nUpdatesFromPath=True\r\nUpdateFilePath=" + Path.Combine(_root, "site") + "\r\n");
            var installer = new Installer(_ini);
            var update = installer.GetUpdateFileList(false).Single();

            Assert.True(installer.GetInstallFile(update, false));
            Assert.True(installer.ExtractUpdaterFiles(update));

            Assert.Equal("content of WelraRix.Updater.exe", File.ReadAllText(Path.Combine(_updates, "WelraRix.Updater.exe")));
        }

        [Fact]
        public void AnUnreachableSiteGivesAnEmptyList()
        {
            // The port is freed again before use, so nothing listens on it. The refused connection
            // must give an empty list, not an exception.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            File.WriteAllText(_ini, "[Updater]\r\nUpdateWebUrl=http://127.0.0.1:" + port + "/updates/\r\n");

            Assert.Empty(new Installer(_ini).GetUpdateFileList(true));
        }

        [Fact]
        public void BuiltInSiteAddressesSwapToTheirNxSCounterpartAndBack()
        {
            File.WriteAllText(_ini, "[Client]\r\nDefaultServer=LOCAL\r\n");
            var installer = new Installer(_ini);

            // With no UpdateWebUrl set, the built-in address is used, and true adds the NxS/
            // folder to it.
            Assert.Equal("https://downloads.example/app/NxS/", installer.ResolveDownloadURL(true));
            Assert.Equal("https://downloads.example/app/", installer.ResolveDownloadURL(false));
            // The file is rewritten after the Installer was built, so the next call is expected to
            // read the new file. A set URL gets a trailing slash and no NxS folder.
            File.WriteAllText(_ini, "[Updater]\r\nUpdateWebUrl=http://127.0.0.1:8405/updates\r\n");
            Assert.Equal("http://127.0.0.1:8405/updates/", installer.ResolveDownloadURL(true));
        }

        [Fact]
        public void UpdateIniFileRecordsTheZipsVersionAndKeepsTheRest()
        {
            File.WriteAllText(_ini, "; shipped\r\n[Updater]\r\nAppVersion=5.50.55\r\nUpdatesFromWeb=True\r\n\r\n[Client]\r\nDefaultServer=LOCAL\r\n");
            var installer = new Installer(_ini);

            installer.UpdateIniFile("WelraRix_6.1.2_Hotfix.zip");

            // AppVersion is replaced where it stands, and AppVersionMajor is added at the end of
            // the [Updater] section, before its blank line. The comment line and the [Client]
            // section stay as they were.
            Assert.Equal(new[] { "; shipped", "[Updater]", "AppVersion=6.1.2", "UpdatesFromWeb=True", "AppVersionMajor=6", "", "[Client]", "DefaultServer=LOCAL" }, File.ReadAllLines(_ini));
            // A name with no version part in it is rejected with InvalidDataException.
            Assert.Throws<InvalidDataException>(() => installer.UpdateIniFile("WelraRix-latest.zip"));
        }

        [Fact]
        public void VersionNumbersOrderAsTheVersions()
        {
            Assert.True(UpdaterFileInfo.VersionStringToInt("5.50.55") < UpdaterFileInfo.VersionStringToInt("5.60.1"));
            // 5.99.999 stays below 6.0.0, so the major part must outweigh any minor and build
            // values. An empty string and text with no numbers both give 0.
            Assert.True(UpdaterFileInfo.VersionStringToInt("5.99.999") < UpdaterFileInfo.VersionStringToInt("6.0.0"));
            Assert.Equal(0, UpdaterFileInfo.VersionStringToInt(""));
            Assert.Equal(0, UpdaterFileInfo.VersionStringToInt("five"));
        }
    }
}
