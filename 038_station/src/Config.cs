/*
 * Reads the remote server address once, from the static constructor, out of an XML config beside
 * the executable. It uses config\station.client.config when that exists and station.exe.config
 * otherwise. It scans the applicationSettings entries of station.Properties.Settings for one whose
 * name upper-cases to REMOTESERVER.
 */
using System;
using System.IO;
using System.Xml;

namespace station
{
    static class Config
    {
        static string _RemoteServer;

        static private string GetPathConfig()
        {
            string pathConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\station.client.config");
            if (!File.Exists(pathConfig))
            {
                pathConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "station.exe.config");
            }
            return pathConfig;
        }

        static Config()
        {
            Load();
        }

        private static void Load()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(GetPathConfig());

                XmlNodeList settingsNodes = doc.SelectNodes("/configuration/applicationSettings/station.Properties.Settings/setting");

                if (settingsNodes != null)
                {
                    foreach (XmlNode nsetting in settingsNodes)
                    {
                        XmlAttribute nameAttribut = nsetting.Attributes.GetNamedItem("name") as XmlAttribute;

                        if (nameAttribut != null && nameAttribut.Value.ToUpper() == "REMOTESERVER")
                        {
                            // Проверка наличия вложенных узлов
                            if (nsetting.FirstChild != null && nsetting.FirstChild.FirstChild != null)
                            {
                                // The text node under the setting's first child is taken, which is
                                // the content of value in the standard settings layout; a setting
                                // without it gets the localhost:9996 default below.
                                _RemoteServer = nsetting.FirstChild.FirstChild.Value;
                            }
                            else
                            {
                                _RemoteServer = "localhost:9996"; // Значение по умолчанию
                            }
                        }
                    }
                }
            }
            catch
            {
                // Обработка ошибок, если что-то пошло не так
            }
        }

        /// <summary>
        /// Null when the file is missing or malformed, or when no REMOTESERVER setting exists,
        /// because load errors are swallowed and the default is set only for a present but empty
        /// setting.
        /// </summary>
        public static string RemoteServer { get { return _RemoteServer; } }
    }
}
