/*
 * Reads and writes a temp ini file through SimpleIniFile: sections and keys match without case,
 * spaces around the equals sign are trimmed, new keys go into their existing section, and lines
 * the helper does not set stay as written. Each test gets its own file, removed by Dispose.
 */
using System;
using System.IO;
using WelraRix.Base.Classes;
using Xunit;

namespace WelraRix.Tests.Base
{
    // Connection and client settings live in ini files read and written through SimpleIniFile.
    public class SimpleIniFileTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "welrarix-" + Guid.NewGuid().ToString("N") + ".ini");

        public void Dispose()
        {
            File.Delete(_path);
        }

        [Fact]
        public void ValuesWrittenAreReadBackAndOtherLinesAreKept()
        {
            File.WriteAllText(_path, "; shipped settings\r\n[Client]\r\nServerCode = WLG\r\n\r\n[Pos]\r\nTill=1\r\n");
            var ini = new SimpleIniFile { IniFilePath = _path };

            // Client already exists under another case, so the key joins that section rather than
            // a new one and lands before [Pos].
            ini.SetValue("client", "NxConnectionURL", "http://127.0.0.1:8080");
            ini.SetValue("Pos", "Till", "2");
            ini.SetDateTime("Updater", "LastCheck", new DateTime(2024, 3, 5, 9, 30, 0));

            var reread = new SimpleIniFile { IniFilePath = _path };
            Assert.Equal("WLG", reread.GetValue("CLIENT", "servercode"));
            Assert.Equal("http://127.0.0.1:8080", reread.GetValue("Client", "NxConnectionURL"));
            Assert.Equal(2, reread.GetValueAsInt("Pos", "Till"));
            Assert.Equal(new DateTime(2024, 3, 5, 9, 30, 0), reread.GetValueDateTime("Updater", "LastCheck", null));
            string text = File.ReadAllText(_path);
            Assert.StartsWith("; shipped settings", text);
            Assert.True(text.IndexOf("NxConnectionURL", StringComparison.Ordinal) < text.IndexOf("[Pos]", StringComparison.Ordinal));
        }

        [Fact]
        public void MissingKeyGivesItsDefaultAndStoresIt()
        {
            var ini = new SimpleIniFile { IniFilePath = _path };

            // The file does not exist yet; a default passed to GetValue is returned and also
            // written, which creates the file.
            Assert.Equal("Nx", ini.GetValue("Client", "ConnectionMethod", "Nx"));
            // With no default given the boolean reads false and nothing is stored.
            Assert.False(ini.GetValueAsBoolean("Client", "UseBaseForm"));
            Assert.False(ini.TagExists("Client", "UseBaseForm"));
            Assert.Equal("[Client]\r\nConnectionMethod=Nx\r\n", File.ReadAllText(_path));
        }
    }
}
