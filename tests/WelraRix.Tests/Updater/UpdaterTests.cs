/*
 * Runs the real updater exe as a separate mono process against a throwaway install folder, then
 * checks which files that folder holds afterwards. The constructor builds the install: an ini at
 * 5.50.55, files the update must replace or remove, files it must keep, and a 6.1.2 zip in Updates
 * with the updater and DotNetZip beside it. RunUpdater waits until one of the expected message-box
 * titles shows on the display. Only then do the tests read the files. Dispose kills the processes
 * and clears the lock flags so the folder can be deleted.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Ionic.Zip;
using Xunit;

namespace WelraRix.Tests.Updater
{
    using Installer = WelraRix.Installer.Helpers.Installer;

    // WelraRix.Updater.exe, started from the Updates folder of an install on an update zip, as the
    // client's versions tab starts it. It runs as its own process on an X display (an Xvfb started
    // here when DISPLAY is not set); its message boxes are read off the display by title.
    public class UpdaterTests : IDisposable
    {
        private readonly string _install = Path.Combine(Path.GetTempPath(), "welrarix-install-" + Guid.NewGuid().ToString("N"));
        private readonly string _updates;
        private Process _xvfb;
        private Process _updater;
        /// <summary>
        /// This is null or empty when DISPLAY is unset. The first RunUpdater call then starts Xvfb
        /// and stores its display here.
        /// </summary>
        private string _display = Environment.GetEnvironmentVariable("DISPLAY");

        public UpdaterTests()
        {
            _updates = Path.Combine(_install, "Updates");
            Directory.CreateDirectory(_updates);
            // The assembly that holds Installer is copied in as the updater exe, the same file
            // InstallerTests expects to be installed.
            File.Copy(new Uri(typeof(Installer).Assembly.CodeBase).LocalPath, Path.Combine(_updates, "WelraRix.Updater.exe"));
            File.Copy(new Uri(typeof(ZipFile).Assembly.CodeBase).LocalPath, Path.Combine(_updates, "DotNetZip.dll"));
            File.WriteAllText(Path.Combine(_install, "ibis.ini"), "[Updater]\r\nAppVersion=5.50.55\r\nAppVersionMajor=5\r\n\r\n[Client]\r\nDefaultServer=LOCAL\r\n");
            File.WriteAllText(Path.Combine(_install, "WelraRix.App.dll"), "old");
            // The zip has no stale.dll, so this file shows whether the update removes old files.
            // wordbuilder.dll and client.log must survive it.
            File.WriteAllText(Path.Combine(_install, "stale.dll"), "old");
            File.WriteAllText(Path.Combine(_install, "wordbuilder.dll"), "kept");
            File.WriteAllText(Path.Combine(_install, "client.log"), "kept");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("WelraRix.App.dll", "new");
                zip.AddEntry("sub/readme.txt", "added");
                zip.Save(Path.Combine(_updates, "WelraRix_6.1.2_Major.zip"));
            }
        }

        public void Dispose()
        {
            // The updater is killed before Xvfb, and each kill waits up to 5 seconds for the
            // process to exit.
            foreach (Process process in new[] { _updater, _xvfb })
            {
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
            }
            // The locked-file test sets the immutable flag and the read-only attribute. Both must
            // be cleared, or Directory.Delete fails on that file.
            Run("chattr", "-i \"" + Path.Combine(_install, "WelraRix.App.dll") + "\"");
            File.SetAttributes(Path.Combine(_install, "WelraRix.App.dll"), FileAttributes.Normal);
            Directory.Delete(_install, true);
        }

        private static void Run(string program, string arguments)
        {
            try
            {
                // Any failure to start the program is swallowed, and the run is given at most 5
                // seconds.
                Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardError = true }).WaitForExit(5000);
            }
            catch (Exception)
            {
                // chattr is missing where the file system has no such flag.
            }
        }

        /// <summary>
        /// Starts the updater on the zip and returns the title of the first of the given message
        /// boxes that it shows.
        /// </summary>
        private string RunUpdater(string zipName, params string[] titles)
        {
            if (string.IsNullOrEmpty(_display))
            {
                // This picks the first display from 90 to 129 that has no X lock file. First
                // throws if all 40 are taken.
                int display = Enumerable.Range(90, 40).First(n => !File.Exists("/tmp/.X" + n + "-lock"));
                _xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + display + " -screen 0 1280x1024x24 -nolisten tcp") { UseShellExecute = false });
                _display = ":" + display;
                // The loop waits up to 5 seconds (100 × 50 ms) for Xvfb's socket, so the updater
                // does not start before the display exists.
                for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + display); i++)
                {
                    Thread.Sleep(50);
                }
            }

            string exe = Path.Combine(_updates, "WelraRix.Updater.exe");
            // The zip is passed by name only. The updater runs with Updates as its working
            // directory, as it does when the client starts it.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + zipName) { UseShellExecute = false, WorkingDirectory = _updates };
            start.EnvironmentVariables["DISPLAY"] = _display;
            _updater = Process.Start(start);

            // Every half second, for up to 60 seconds, xwininfo lists the window tree. A window
            // whose quoted name equals a title counts as shown.
            for (int i = 0; i < 120; i++)
            {
                Thread.Sleep(500);
                var xwininfo = new ProcessStartInfo("xwininfo", "-display " + _display + " -root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
                string windows;
                using (Process process = Process.Start(xwininfo))
                {
                    windows = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                }
                // Titles are checked in the order given, so if two are shown at once, the earlier
                // one is returned.
                string shown = titles.FirstOrDefault(t => windows.Contains("\"" + t + "\""));
                if (shown != null)
                {
                    return shown;
                }
            }
            throw new TimeoutException("The updater showed none of: " + string.Join(", ", titles));
        }

        private string Read(string name)
        {
            return File.ReadAllText(Path.Combine(_install, name));
        }

        [Fact]
        public void ApplyingAnUpdateReplacesTheFilesUpdatesIbisIniAndRestartsTheClient()
        {
            // RunUpdater returns only after a box is shown, so the file checks below run after the
            // updater has finished its work.
            string shown = RunUpdater("WelraRix_6.1.2_Major.zip", "Cannot Update", "Unexpected Error");

            Assert.Equal("new", Read("WelraRix.App.dll"));
            Assert.Equal("added", Read("sub/readme.txt"));
            Assert.False(File.Exists(Path.Combine(_install, "stale.dll")));
            Assert.Equal("kept", Read("wordbuilder.dll"));
            Assert.Equal("kept", Read("client.log"));
            Assert.Contains("AppVersion=6.1.2", Read("ibis.ini"));
            Assert.Contains("AppVersionMajor=6", Read("ibis.ini"));
            Assert.Contains("DefaultServer=LOCAL", Read("ibis.ini"));
            // Last it starts WelraRix.App.exe in the install folder; this install has none, so it
            // says "Unable to find WelraRix" under this title.
            Assert.Equal("Unexpected Error", shown);
        }

        [Fact]
        public void ALockedFileStopsTheUpdateAndChangesNothing()
        {
            string locked = Path.Combine(_install, "WelraRix.App.dll");
            File.SetAttributes(locked, FileAttributes.ReadOnly);
            // Where chattr is missing or the file system has no immutable flag, only the read-only
            // attribute locks the file.
            Run("chattr", "+i \"" + locked + "\"");

            string shown = RunUpdater("WelraRix_6.1.2_Major.zip", "Cannot Update", "Unexpected Error");

            Assert.Equal("Cannot Update", shown);
            Assert.Equal("old", Read("WelraRix.App.dll"));
            // stale.dll still being there and no sub folder existing show that nothing was removed
            // or added before the lock stopped the update.
            Assert.Equal("old", Read("stale.dll"));
            Assert.False(File.Exists(Path.Combine(_install, "sub", "readme.txt")));
            Assert.Contains("AppVersion=5.50.55", Read("ibis.ini"));
        }
    }
}
