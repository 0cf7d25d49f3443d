using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZvitClientInterface.Client;

namespace ZvitClientInterface
{
    /// <summary>
    /// The settings the client keeps for its user: named sets of key and value (the layout of a
    /// window, the last folder, the filters of a register), each kept in a file of its own under the
    /// user's local settings.
    /// </summary>
    public static class UserConfig
    {
        private static readonly object _Lock = new object();

        /// <summary>
        /// The settings saved under the name; empty when none were saved.
        /// </summary>
        public static Dictionary<string, string> GetConfig(string name)
        {
            Dictionary<string, string> config = new Dictionary<string, string>();
            string file = ConfigFile(name);
            lock (_Lock)
            {
                if (!File.Exists(file))
                    return config;
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlElement param in doc.DocumentElement.SelectNodes("param"))
                    config[param.GetAttribute("key")] = param.GetAttribute("value");
            }
            return config;
        }

        /// <summary>
        /// Saves the settings under the name, replacing those saved before.
        /// </summary>
        public static void SaveConfig(string name, Dictionary<string, string> config)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("config");
            doc.AppendChild(root);
            foreach (KeyValuePair<string, string> pair in config)
            {
                XmlElement param = doc.CreateElement("param");
                param.SetAttribute("key", pair.Key);
                param.SetAttribute("value", pair.Value ?? String.Empty);
                root.AppendChild(param);
            }
            string file = ConfigFile(name);
            lock (_Lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                doc.Save(file);
            }
        }

        /// <summary>
        /// The settings of a register of tax invoices, saved under the name of its section.
        /// </summary>
        public static Dictionary<string, string> GetNaklConfigurationSectionConfig(string section)
        {
            return GetConfig(section);
        }

        /// <summary>
        /// Saves the settings of a register of tax invoices under the name of its section.
        /// </summary>
        public static void SaveNaklConfigurationSectionConfig(string section, Dictionary<string, string> config)
        {
            SaveConfig(section, config);
        }

        /// <summary>
        /// True when settings were saved under the name.
        /// </summary>
        public static bool IsConfigExists(string name)
        {
            return File.Exists(ConfigFile(name));
        }

        /// <summary>
        /// Reads the value of the key; false (and a null value) when the settings lack it.
        /// </summary>
        public static bool GetParam(Dictionary<string, string> config, string key, out string value)
        {
            value = null;
            return config != null && key != null && config.TryGetValue(key, out value);
        }

        /// <summary>
        /// Sets the value of the key as text.
        /// </summary>
        public static void SetParam(Dictionary<string, string> config, string key, object value)
        {
            config[key] = Convert.ToString(value);
        }

        /// <summary>
        /// Reads one value of the settings saved under the name.
        /// </summary>
        public static bool GetConfigValue(string name, string key, out string value)
        {
            return GetParam(GetConfig(name), key, out value);
        }

        /// <summary>
        /// Sets one value of the settings saved under the name and saves them.
        /// </summary>
        public static void SetConfigValue(string name, string key, string value)
        {
            Dictionary<string, string> config = GetConfig(name);
            SetParam(config, key, value);
            SaveConfig(name, config);
        }

        private static string ConfigFile(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString(), name + ".xml");
        }
    }
}
