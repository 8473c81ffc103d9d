/*
 * Tests PluginSettings against a comma-separated file whose path is the test assembly's location
 * with ".config" appended. Each line holds a key, a comma and the rest as the value. Both tests
 * use that same path, and the assembly-wide attribute that disables test parallelization keeps
 * them from running at the same time.
 */
using System;
using System.IO;
using QuariRen.Utility.PluginSettings;
using Xunit;

namespace Tests.Utility
{
    public class PluginSettingsTests
    {
        /// <summary>
        /// CodeBase is a URI; LocalPath turns it into a file path.
        /// </summary>
        static readonly string SettingsPath =
            new Uri(typeof(PluginSettings).Assembly.CodeBase).LocalPath + ".config";

        [Fact]
        public void ReadsAndWritesBackTheFileBesideTheAssembly()
        {
            // The blank line is dropped when the file is written back, and "hosts" keeps
            // everything after its first comma, "a,b".
            File.WriteAllText(SettingsPath, "server,alpha\n\nport,81\nhosts,a,b\n");
            try
            {
                var settings = new PluginSettings();
                Assert.True(settings.have_settings);
                Assert.Equal("alpha", settings.GetSetting("server"));
                Assert.Equal("a,b", settings.GetSetting("hosts"));
                Assert.Equal("", settings.GetSetting("missing"));

                Assert.True(settings.UpdateSetting("port", "82"));
                Assert.Equal("server,alpha\nport,82\nhosts,a,b\n", File.ReadAllText(SettingsPath));
                Assert.Equal("82", new PluginSettings().GetSetting("port"));
            }
            finally
            {
                File.Delete(SettingsPath);
            }
        }

        [Fact]
        public void NoFileGivesEmptyValuesAndNoUpdate()
        {
            // Deleting first removes any file left by the other test; without a file,
            // UpdateSetting returns false and creates nothing.
            File.Delete(SettingsPath);
            var settings = new PluginSettings();

            Assert.False(settings.have_settings);
            Assert.Equal("", settings.GetSetting("server"));
            Assert.False(settings.UpdateSetting("server", "beta"));
            Assert.False(File.Exists(SettingsPath));
        }
    }
}
