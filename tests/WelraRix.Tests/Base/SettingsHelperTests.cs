/*
 * Runs SettingsHelper against a temp key=value file: reading fills a settings object's properties,
 * taking DefaultValue attributes for keys the file lacks, ListChanges reports what changed since
 * the read, SaveSettings writes the object back, and problems collect in the helper's errors. Each
 * test instance gets its own file name, which Dispose removes.
 */
using System;
using System.ComponentModel;
using System.IO;
using WelraRix.Base.Helpers;
using Xunit;

namespace WelraRix.Tests.Base
{
    // The Gate Controller keeps its settings in a key=value file through SettingsHelper.
    public class SettingsHelperTests : IDisposable
    {
        public enum GateMode { Entry, Exit }

        public class GateSettings
        {
            [DefaultValue("Gate1")]
            public string GateName { get; set; }
            [DefaultValue(3)]
            public int OpenSeconds { get; set; }
            public GateMode Mode { get; set; }
            public bool Enabled { get; set; }
        }

        private readonly string _path = Path.Combine(Path.GetTempPath(), "welrarix-" + Guid.NewGuid().ToString("N") + ".txt");

        public void Dispose()
        {
            File.Delete(_path);
        }

        [Fact]
        public void SettingsReadFromFileAreSavedAndChangesListed()
        {
            // A line starting with an apostrophe is skipped, and keys and enum values match
            // whatever their case.
            File.WriteAllText(_path, "' gate at the front desk\r\nmode=exit\r\nENABLED=True\r\n");
            var helper = new SettingsHelper();
            var settings = new GateSettings();

            helper.ReadFile(settings, _path);
            Assert.Equal("Gate1", settings.GateName);
            Assert.Equal(3, settings.OpenSeconds);
            Assert.Equal(GateMode.Exit, settings.Mode);
            Assert.True(settings.Enabled);

            settings.OpenSeconds = 5;
            // Changes are keyed by property name and give the new value as text.
            Assert.Equal("5", helper.ListChanges(settings)["OpenSeconds"]);
            Assert.True(helper.SaveSettings(settings, _path));

            var reread = new GateSettings();
            new SettingsHelper().ReadFile(reread, _path);
            Assert.Equal(5, reread.OpenSeconds);
            Assert.Equal(GateMode.Exit, reread.Mode);
        }

        [Fact]
        public void DuplicateKeysAndFailedSavesAreReported()
        {
            File.WriteAllText(_path, "GateName=North\r\ngatename=South\r\n");
            var helper = new SettingsHelper();
            var settings = new GateSettings();

            helper.ReadFile(settings, _path);
            // On a repeated key the first value stays and the repeat is recorded as an error, with
            // the key named as the file writes it.
            Assert.Equal("North", settings.GateName);
            Assert.True(helper.HasErrors);

            // The folder does not exist, so saving fails and returns false; errors add up, so the
            // earlier duplicate-key error is still listed.
            Assert.False(helper.SaveSettings(settings, Path.Combine(_path + ".missing", "settings.txt")));
            Assert.Contains("Duplicate key: gatename", helper.ErrorsString);
            Assert.Contains("Unexpected error saving settings", helper.ErrorsString);
        }
    }
}
