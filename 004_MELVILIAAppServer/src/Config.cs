/*
 * Reads the log level and the immediate-logging flag once, when the static constructor runs on
 * first use, and exposes them as read-only properties. Load looks for
 * config\MELVILIA.AppServer.client.config next to the assembly and falls back to
 * MELVILIA.AppServer.exe.config. It scans the setting elements under applicationSettings. Any
 * exception ends the scan, and the catch keeps whatever values were already assigned, starting
 * from Debug and false.
 */
using System;
using System.IO;
using System.Xml;
using MELVILIA.Config;

namespace MELVILIA.AppServer
{
    /// <summary>
    /// Configuration of client part.
    /// </summary>
    internal static class Config
    {
        private static LogLevel _LogLevel = LogLevel.Debug;
        private static bool _LogImmediatley = false;

        public static LogLevel LogLevel { get { return _LogLevel; } }
        public static bool LogImmediatley { get { return _LogImmediatley; } }

        static Config()
        {
            Load();
        }

        private static void Load()
        {
            try
            {
                string module = System.IO.Path.GetDirectoryName(typeof(Config).Assembly.Location);
                string configFileName = System.IO.Path.Combine(module, "config\\MELVILIA.AppServer.client.config");
                if (!System.IO.File.Exists(configFileName))
                    configFileName = System.IO.Path.Combine(module, "MELVILIA.AppServer.exe.config");

                XmlDocument doc = new XmlDocument();
                XmlUtils.Load(doc, configFileName);
                XmlNodeList nodes = doc.SelectNodes("/configuration/applicationSettings/MELVILIA.AppServer.Properties.Settings/setting");    // selects the parameters specified in the configuration file.
                if(nodes != null)
                    foreach(XmlNode paramnode in nodes)                    // reads all settings stored in the element <applicationSettings>
                    {
                        XmlAttribute attr = paramnode.Attributes.GetNamedItem("name") as XmlAttribute;
                        if(attr == null) continue;
                        switch(attr.Value.ToUpper())   // fetches the desired value accordingly
                        {
                            case "LOGLEVEL": 
                                // Each setting element is expected to hold a value element whose
                                // text node carries the number; if either child is missing, this
                                // setting is skipped.
                                if (paramnode.FirstChild == null || paramnode.FirstChild.FirstChild == null) continue;
                                // The integer is cast straight to LogLevel, so "3" becomes
                                // (LogLevel)3. Non-numeric text makes int.Parse throw, which ends
                                // the loop in the catch, so settings after this one are not read.
                                _LogLevel = (LogLevel)(int.Parse(paramnode.FirstChild.FirstChild.Value));
                                break;
                            case "LOGIMMEDIATELY":
                                bool logImmediately;
                                // Trim plus bool.TryParse accepts " True " or "false" in any
                                // letter case; any other text leaves the flag unchanged instead of
                                // throwing.
                                if (paramnode.FirstChild != null && paramnode.FirstChild.FirstChild != null && bool.TryParse(paramnode.FirstChild.FirstChild.Value.Trim(), out logImmediately))
                                    _LogImmediatley = logImmediately;
                                break;

                        }  //switch
                    } // foreach
                    
            }
            catch
            {
            }
        }

    }
}
