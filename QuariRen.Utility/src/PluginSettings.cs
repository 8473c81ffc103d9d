using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic;

namespace QuariRen.Utility
{
    namespace PluginSettings
    {
        /// <summary>
        /// Reads and writes comma-separated key/value lines in a file named after the plugin
        /// assembly plus ".config", kept in the same folder as the assembly.
        /// </summary>
        public class PluginSettings
        {
            // the settings file name
            static UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            /// <summary>
            /// Worked out once per process from where the assembly was loaded.
            /// </summary>
            static string settings_filename = Path.GetFileName(uri.Uri.LocalPath) + ".config";

            // the plugin settings
            Dictionary<string, string> plugin_settings;

            // do we have any settings at all?
            public bool have_settings { get; set; }

            // constructor
            public PluginSettings()
            {
                // The returned path is thrown away here; LoadSettings looks it up again.
                this.GetSettingsFilePath();
                plugin_settings = new Dictionary<string, string>();
                have_settings = false;
                if (LoadSettings())
                {
                    have_settings = true;
                }
            }

            // get settings
            public string GetSetting(string key)
            {
                // If no settings file was loaded, every key reads as an empty string, so a missing
                // key and an empty value look the same.
                if (have_settings)
                {
                    if (plugin_settings.ContainsKey(key))
                    {
                        return (plugin_settings[key]);
                    }
                    else
                    {
                        // no such key, return something
                        return ("");
                    }
                }
                else
                {
                    // not got a settings file, return something
                    return ("");
                }

            }

            // update settings
            public bool UpdateSetting(string key, string value)
            {
                // if we have settings
                if (have_settings)
                {
                    // update and save
                    plugin_settings[key] = value;
                    // Changes are written out on every update, and a failed write still leaves the
                    // new value in memory.
                    if (SaveSettings())
                        return (true);
                    else
                        return (false);
                }
                // Without a loaded settings file nothing is stored and no file gets created.
                return (false);
            }

            // get the path to our settings file based on where the plugin is
            private string GetSettingsFilePath()
            {
                // is there a settings file
                var settingspath = Path.Combine(Path.GetDirectoryName(uri.Uri.LocalPath), settings_filename);
                // An empty string means no file, and the callers check for that.
                if (File.Exists(settingspath))
                    return (settingspath);
                else
                    return ("");
            }


            // load settings
            public bool LoadSettings()
            {
                Dictionary<string, string> settings = new Dictionary<string, string>();

                try 
                {
                    // have we config file anywhere in our exe folder with the name it should have?
                    var filepath = this.GetSettingsFilePath();
                    
                    if (filepath == "")
                    {
                        have_settings = false;
                        return (false);
                    }

                    // load the file and parse the settings
                    string[] loaded_settings = File.ReadAllLines(filepath);

                    // The key ends at the first comma and the value keeps any later commas; a later
                    // line with the same key wins.
                    foreach (string setting in loaded_settings)
                    {
                        string[] pair = setting.Split(new[] { ',' }, 2);
                        // A line with no comma, such as a blank line, holds no setting.
                        if (pair.Length < 2) continue;
                        settings[pair[0]] = pair[1];
                    }

                    have_settings = true;
                    // The loaded settings replace the old ones only once the whole file has been
                    // read.
                    plugin_settings = settings;
                    return (true);
                }
                catch (System.Exception)
                {
                    have_settings = false;
                    return (false);
                }

            }

            // save settings
            private bool SaveSettings()
            {
                StringBuilder saveset = new StringBuilder();

                foreach (string key in plugin_settings.Keys)
                {
                    // Values are written without escaping, so a newline in a value will not read
                    // back the same.
                    saveset.AppendFormat("{0},{1}\n", key, plugin_settings[key]);
                }

                try
                {
                    // The path is looked up again here; if the file has disappeared it comes back
                    // empty, the write throws and false is returned.
                    File.WriteAllText(this.GetSettingsFilePath(), saveset.ToString());
                    return (true);
                }
                catch (System.Exception)
                {
                    return (false);
                }
            }
        }
    }
}
