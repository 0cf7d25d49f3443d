/*
 * Reads MELVILIA configuration XML, either from a section of the application's config file through
 * ConfigurationSection or from a separate XML file, and exposes XPath lookups on it through
 * AppConfig. Every lookup evaluates its path with the MELVILIA element as the context node, so a
 * relative path such as "Db" addresses its children. Two settings, the interfaces config file name
 * and the application culture, are static and shared by all instances.
 */
using System;
using System.Xml;
using System.IO;
using System.Configuration;
using System.Collections;

namespace MELVILIA.Config
{
    /// <summary>
    /// Configuration section handler: returning a clone gives callers their own copy of the
    /// section's XML, which AppConfig() receives through ConfigurationManager.GetSection.
    /// </summary>
    public class ConfigurationSection : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            if (section == null)
                return null;

            return section.Clone();
        }
    }

    public class AppConfig
    {
        private readonly XmlNode prCfg;
        private static string _IfacesConfig;
        private static System.Globalization.CultureInfo _AppCulture;
        private readonly object lockObject = new object();

        /// <summary>
        /// Reads the MELVILIA section of the application's own config file; prCfg is null when that
        /// section is not declared.
        /// </summary>
        public AppConfig()
        {
            prCfg = ConfigurationManager.GetSection("MELVILIA") as XmlNode;
        }

        public AppConfig(string filename)
            : this(filename, false)
        {
        }

        public AppConfig(string filename, bool isFullPath)
        {
            var doc = new XmlDocument();

            if (isFullPath)
                XmlUtils.Load(doc, filename);
            else
                XmlUtils.Load(doc, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filename));

            // Accepts either a bare MELVILIA root or one nested under configuration; if neither
            // exists prCfg stays null.
            prCfg = doc.SelectSingleNode("MELVILIA");
            if (prCfg == null)
                prCfg = doc.SelectSingleNode("//configuration/MELVILIA");
        }

        /// <summary>
        /// Falls back to "ifaces.config" while nothing, or an empty string, has been assigned.
        /// </summary>
        public static string IFacesConfigFile
        {
            get
            {
                if (String.IsNullOrEmpty(_IfacesConfig))
                    return "ifaces.config";
                else
                    return _IfacesConfig;
            }
            set { _IfacesConfig = value; }
        }

        /// <summary>
        /// Created on first read as uk-UA; because the field is static, a culture created through
        /// any instance is returned by all of them.
        /// </summary>
        public System.Globalization.CultureInfo AppCulture
        {
            get
            {
                if (_AppCulture == null)
                {
                    lock (lockObject)
                    {
                        if (_AppCulture == null)
                            _AppCulture = new System.Globalization.CultureInfo("uk-UA");
                    }
                }

                return _AppCulture;
            }
        }

        /// <summary>
        /// Повертає значення атрибуту для путі path зі файлу конфігурації
        /// </summary>
        public string GetValue(string path, string attribute)
        {
            // Only the first matching node's attribute is returned: with <Db conn="x"/><Db
            // conn="y"/>, GetValue("Db", "conn") gives "x".
            if (prCfg == null) return "";
            XmlNodeList ndList = prCfg.SelectNodes(path);
            if (ndList != null && ndList.Count > 0)
            {
                string res;
                try
                {
                    // A missing attribute makes the indexer return null and the .Value access
                    // throw; the catch turns that into an empty string, the same result as a
                    // missing section or no match.
                    res = ndList[0].Attributes[attribute].Value;
                }
                catch
                {
                    res = "";
                }
                return res;
            }
            return "";
        }

        /// <summary>
        /// Same filtering as in ClientConfig: an exact, case-sensitive match on the attribute
        /// value, with document order kept and an empty array when nothing matches.
        /// </summary>
        public XmlNode[] GetNode(string path, string attribute, string val)
        {
            var ndList = prCfg.SelectNodes(path);
            var arr = new ArrayList();
            if (ndList != null && ndList.Count > 0)
            {
                for (int i = 0; i < ndList.Count; i++)
                {
                    if (ndList[i].Attributes[attribute] != null &&
                        ndList[i].Attributes[attribute].Value == val)
                        arr.Add(ndList[i]);
                }
                var res = new XmlNode[arr.Count];
                for (int i = 0; i < arr.Count; i++)
                {
                    res[i] = arr[i] as XmlNode;
                }
                return res;
            }
            return new XmlNode[0];
        }

        /// <summary>
        /// Повертає вузли для путі path зі файлу конфігурації
        /// </summary>
        public XmlNodeList GetNode(string path)
        {
            return prCfg.SelectNodes(path);
        }

    }
}
