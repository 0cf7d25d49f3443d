/*
 * Loads the client XML settings once, at construction, from
 * config\MELVILIA.AppServer.client.config under the application base directory, and answers XPath
 * queries against its MELVILIA element. Both GetNode overloads evaluate paths with that element as
 * the context node, so relative paths address its descendants.
 */
using System.Xml;
using System.IO;
using System;
using System.Collections;

namespace MELVILIA.Config
{
    public class ClientConfig
    {
        private readonly XmlNode _prCfg;

        public ClientConfig()
        {
            var doc = new XmlDocument();
            string fname = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config\\MELVILIA.AppServer.client.config");
            // When the file is absent, the constructor returns early and _prCfg stays null.
            if (!File.Exists(fname))
                return;
            doc.Load(fname);
            // The leading "//" matches a MELVILIA element at any depth; the first in document
            // order wins.
            _prCfg = doc.SelectSingleNode("//MELVILIA");
        }

        /// <summary>
        /// Returns, in document order, the nodes at path whose attribute equals val exactly
        /// (case-sensitive); nodes without the attribute are skipped, and an empty array means no
        /// match.
        /// </summary>
        public XmlNode[] GetNode(string path, string attribute, string val)
        {
            var ndList = _prCfg.SelectNodes(path);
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
            return _prCfg.SelectNodes(path);
        }

    }
}
