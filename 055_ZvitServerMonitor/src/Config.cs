/*
 * Reads the program's settings from two XML files and exposes them through static properties: a
 * main config beside the assembly and a per-user user.config under the local application data
 * folder. The static constructor resolves both paths first. Only when Program.IsNetVersion()
 * returns true does it then patch older per-user files, load the main config and load the per-user
 * config, creating that file if it is missing. All values live in shared static fields. Load
 * failures show a message and request application exit, while save failures only show a message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace ZvitServerMonitor
{
    /// <summary>
    /// Жорстка конфигурація програми 
    /// </summary>
    static class Config
    {
        /// <summary>
        /// These fields are filled only by Load and LoadLocalCfg; if the static constructor skips
        /// loading, the string fields stay null and _logLevel stays 0.
        /// </summary>
        private static string _protocol;
        private static string _remoteServer;
        private static string _advancedErrInfo;
        private static string _lastUserLogin;
        /// <summary>
        /// Holds the login from the per-user file, kept apart from _lastUserLogin, which comes from
        /// the main config.
        /// </summary>
        private static string _lastUserLoginLocal;
        private static string _appDisplayName;
        private static int _logLevel;
        /// <summary>
        /// Load and Save use _pathConfig; LoadLocalCfg and SaveLocalCfg use _userPathConfig.
        /// </summary>
        private static string _pathConfig;
        private static string _userPathConfig;

        static Config()
        {
            // Both paths are resolved before any load, because every read and write depends on
            // them. GetPathUserCfg also creates the ZvitServerMonitor folder that ListFolder
            // enumerates later.
            _pathConfig = GetPathCfg();
            _userPathConfig = GetPathUserCfg();
            // When this returns false, no settings file is read, but both paths are still resolved
            // and the per-user directory still exists afterwards.
            if (Program.IsNetVersion())
            {
                // Runs before Load so that older per-user files already carry a configSections
                // block before any reading happens.
                UpdateUserCfg();
                Load();
                LoadLocalCfg();
            }
        }
        private static string GetPathUserCfg()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZvitServerMonitor", Path.GetFileName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)));

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return Path.Combine(path, "user.config");
        }
        /// <summary>
        /// Prefers config\ZvitServerMonitor.client.config next to the assembly and falls back to
        /// ZvitServerMonitor.exe.config without checking that it exists. It assigns _pathConfig
        /// itself as well as returning the path.
        /// </summary>
        private static string GetPathCfg()
        {
            string dir = Path.GetDirectoryName(typeof(Config).Assembly.Location);
            _pathConfig = Path.Combine(dir, @"config\ZvitServerMonitor.client.config");

            if (!File.Exists(_pathConfig))
            {
                _pathConfig = Path.Combine(dir, @"ZvitServerMonitor.exe.config");
            }
            return _pathConfig;
        }

        /// <summary>
        /// Завантаження конфігурації
        /// </summary>
        private static void Load()
        {
            // A missing file, a missing settings section (its node is then null and the next call
            // throws) or a non-numeric LogLevel all end in the catch below.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(_pathConfig);
                XmlNode xnSetting = doc.SelectSingleNode("/configuration/applicationSettings/ZvitServerMonitor.Properties.Settings");
                // The ?. and ?? pair supplies a default only when a single setting node is absent;
                // an absent applicationSettings section is an exception instead.
                _protocol = xnSetting.SelectSingleNode("setting[@name='Protocol']/value")?.InnerText ?? "tcp";
                _remoteServer = xnSetting.SelectSingleNode("setting[@name='RemoteServer']/value")?.InnerText ?? "localhost:9996";
                _advancedErrInfo = xnSetting.SelectSingleNode("setting[@name='AdvancedErrInfo']/value")?.InnerText ?? "0";
                // int.Parse takes the text as found; for example, "3" gives 3 and "abc" throws
                // FormatException, which leads to the error message and exit.
                _logLevel = int.Parse(xnSetting.SelectSingleNode("setting[@name='LogLevel']/value")?.InnerText ?? "3");

                xnSetting = doc.SelectSingleNode("/configuration/userSettings/ZvitServerMonitor.Properties.Settings");
                _lastUserLogin = xnSetting.SelectSingleNode("setting[@name='LastUserLogin']/value")?.InnerText ?? "Admin";
                _appDisplayName = xnSetting.SelectSingleNode("setting[@name='AppDisplayName']/value")?.InnerText ?? "Моніторинг користувачів";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Помилка завантаження конфігурації. " + ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Application.Exit asks the message loops to close and returns, so any fields
                // after the failing line keep their previous values.
                Application.Exit();
            }
        }
        /// <summary>
        /// Creates the directory and a default file when either is missing; an existing file is
        /// left as it is, whatever its content.
        /// </summary>
        private static void CheckhLocalCfg(string path)
        {
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                CreateUserCfg(path);
            }
            else if (!File.Exists(path))
            {
                CreateUserCfg(path);
            }
        }
        private static void LoadLocalCfg()
        {
            string path = _userPathConfig;
            CheckhLocalCfg(path);
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode xnSetting = doc.SelectSingleNode("/configuration/userSettings/ZvitServerMonitor.Properties.Settings");
                // Falls back to "Admin" when the setting node is absent, the same value
                // CreateUserCfg writes.
                _lastUserLoginLocal = xnSetting.SelectSingleNode("setting[@name='LastUserLogin']/value")?.InnerText ?? "Admin";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Помилка завантаження конфігурації. " + ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }
        /// <summary>
        /// Writes configuration &gt; configSections plus userSettings &gt;
        /// ZvitServerMonitor.Properties.Settings &gt; setting(name=LastUserLogin,
        /// serializeAs=String) &gt; value "Admin". Save overwrites any file already at that path.
        /// </summary>
        private static void CreateUserCfg(string path)
        {
            XmlDocument userConfig = new XmlDocument();

            XmlDeclaration declaration = userConfig.CreateXmlDeclaration("1.0", "UTF-8", null);
            userConfig.AppendChild(declaration);

            XmlElement config = userConfig.CreateElement("configuration");

            XmlElement userSettings = userConfig.CreateElement("userSettings");
            XmlElement settings = userConfig.CreateElement("ZvitServerMonitor.Properties.Settings");
            XmlElement setting = userConfig.CreateElement("setting");

            XmlAttribute nameAt = userConfig.CreateAttribute("name");
            nameAt.Value = "LastUserLogin";
            setting.Attributes.Append(nameAt);

            XmlAttribute serializeAs = userConfig.CreateAttribute("serializeAs");
            serializeAs.Value = "String";
            setting.Attributes.Append(serializeAs);

            XmlElement value = userConfig.CreateElement("value");
            value.InnerText = "Admin";
            setting.AppendChild(value);

            settings.AppendChild(setting);
            userSettings.AppendChild(settings);
            // configSections is appended before userSettings because .NET configuration requires
            // configSections to be the first child of configuration.
            config.AppendChild(AddSectionGroup(userConfig));
            config.AppendChild(userSettings);
            userConfig.AppendChild(config);
            userConfig.Save(path);
        }
        /// <summary>
        /// Builds a configSections element that declares the userSettings group and the
        /// ZvitServerMonitor.Properties.Settings section, using the document passed in so the
        /// result can be appended to it. It is shared by CreateUserCfg and UpdateUserCfg.
        /// </summary>
        private static XmlElement AddSectionGroup(XmlDocument userConfig)
        {
            XmlElement configSections = userConfig.CreateElement("configSections");

            XmlElement sectionGroup = userConfig.CreateElement("sectionGroup");
            XmlAttribute nameAt = userConfig.CreateAttribute("name");
            nameAt.Value = "userSettings";
            sectionGroup.Attributes.Append(nameAt);

            XmlAttribute typeAt = userConfig.CreateAttribute("type");
            typeAt.Value = "System.Configuration.UserSettingsGroup, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            sectionGroup.Attributes.Append(typeAt);

            XmlElement section = userConfig.CreateElement("section");
            nameAt = userConfig.CreateAttribute("name");
            nameAt.Value = "ZvitServerMonitor.Properties.Settings";
            section.Attributes.Append(nameAt);
            typeAt = userConfig.CreateAttribute("type");
            typeAt.Value = "System.Configuration.ClientSettingsSection, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            section.Attributes.Append(typeAt);
            XmlAttribute allowAt = userConfig.CreateAttribute("allowExeDefinition");
            allowAt.Value = "MachineToLocalUser";
            section.Attributes.Append(allowAt);
            XmlAttribute requireAt = userConfig.CreateAttribute("requirePermission");
            requireAt.Value = "false";
            section.Attributes.Append(requireAt);

            sectionGroup.AppendChild(section);
            configSections.AppendChild(sectionGroup);

            return configSections;
        }
        /// <summary>
        /// Підготовка конфігурації користувачів до нової версія програми
        /// </summary>
        public static void UpdateUserCfg()
        {
            foreach (string item in ListFolder())
            {
                string path = Path.Combine(item, "1.0.0.0", "user.config");
                if (File.Exists(path))
                {
                    XmlDocument userConfig = new XmlDocument();
                    try
                    {
                        userConfig.Load(path);
                        XmlNode configuration = userConfig.SelectSingleNode("/configuration");
                        if (configuration != null)
                        {
                            XmlNode configSections = userConfig.SelectSingleNode("/configuration/configSections");
                            XmlNode userSettings = userConfig.SelectSingleNode("/configuration/userSettings");
                            // Rewrites only files with no configSections. userSettings is removed
                            // and appended again so that it ends up after the new configSections
                            // element.
                            if (configSections == null && userSettings.Name == "userSettings")
                            {
                                XmlElement configElement = AddSectionGroup(userConfig);
                                configuration.RemoveChild(userSettings);
                                configuration.AppendChild(configElement);
                                configuration.AppendChild(userSettings);
                            }
                            else
                            {
                                // A file that already has configSections is left untouched and is
                                // not saved again.
                                continue;
                            }
                        }
                        // This is also reached when the file has no /configuration root, in which
                        // case it is saved back unchanged.
                        userConfig.Save(path);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Both handlers show the same form with the folder path and let the loop
                        // move on to the next folder.
                        FormExceptionUsr.ShowExceptionEx(item);
                    }
                    catch (Exception)
                    {
                        FormExceptionUsr.ShowExceptionEx(item);
                    }
                }
            }
        }
        private static List<string> ListFolder()
        {
            // Directory.GetDirectories throws if this folder is missing; the constructor has
            // already created it through GetPathUserCfg before UpdateUserCfg runs.
            string[] labels = Directory.GetDirectories(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZvitServerMonitor"));
            List<string> res = new List<string>();
            foreach (string item in labels)
            {
                if (item.Contains("_Url_"))
                {
                    res.Add(item);
                }
            }
            return res;
        }
        /// <summary>
        /// Changes the main config only when the named setting's value node already exists;
        /// otherwise nothing is written and no error is shown. settingName is placed directly into
        /// the XPath.
        /// </summary>
        private static void Save(string settingName, string value)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(_pathConfig);
                XmlNode xnSetting = doc.SelectSingleNode("/configuration/userSettings/ZvitServerMonitor.Properties.Settings")
                    .SelectSingleNode($"setting[@name='{settingName}']/value");
                if (xnSetting != null)
                {
                    xnSetting.InnerText = value;
                    doc.Save(_pathConfig);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Помилка збереження конфігурації. " + ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private static void SaveLocalCfg(string settingName, string value)
        {
            string path = _userPathConfig;
            // Recreates the per-user file first if it was deleted after startup, so the lookup
            // below finds the default LastUserLogin node.
            CheckhLocalCfg(path);
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode xnSetting = doc.SelectSingleNode("/configuration/userSettings/ZvitServerMonitor.Properties.Settings")
                    .SelectSingleNode($"setting[@name='{settingName}']/value");
                if (xnSetting != null)
                {
                    xnSetting.InnerText = value;
                    doc.Save(path);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Помилка збереження конфігурації. " + ex.Message, "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Read-only; this value, like RemoteServer, AdvancedErrInfo and AppDisplayName, changes
        /// only through Load at startup.
        /// </summary>
        public static string Protocol
        {
            get { return _protocol; }
        }
        public static string RemoteServer
        {
            get { return _remoteServer; }
        }
        public static string AdvancedErrInfo
        {
            get { return _advancedErrInfo; }
        }
        /// <summary>
        /// The setter updates memory before saving, so a failed save leaves the new value in memory
        /// while the file keeps the old one.
        /// </summary>
        public static string LastUserLogin
        {
            get { return _lastUserLogin; }
            set
            {
                _lastUserLogin = value;
                Save("LastUserLogin", value);
            }
        }
        /// <summary>
        /// Uses the same setting name, LastUserLogin, but writes it to the per-user file instead of
        /// the main config.
        /// </summary>
        public static string LastUserLoginLocal
        {
            get { return _lastUserLoginLocal; }
            set
            {
                _lastUserLoginLocal = value;
                SaveLocalCfg("LastUserLogin", value);
            }
        }
        public static string AppDisplayName
        {
            get { return _appDisplayName; }
        }
        /// <summary>
        /// Defaults to 3 when the LogLevel node is absent, and reads as 0 when loading was skipped.
        /// </summary>
        public static int LogLevel
        {
            get { return _logLevel; }
        }
    }
}
