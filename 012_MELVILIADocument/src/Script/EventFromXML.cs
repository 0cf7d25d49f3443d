/*
 * Reads script event definitions from two XML resources embedded in this assembly: EventClass.xml
 * for document classes and EventProperty.xml for properties. Each getter caches its result in its
 * own static field, so every resource is parsed once per getter on first use and never again after
 * a successful read. The two event getters map each Event element's name attribute to an EventInfo
 * that holds its title and the inner XML of its begin and end children. The other four getters
 * return the inner XML of the top or bottom node of the matching resource.
 */
using System.Collections.Generic;
using System.Xml;
using MELVILIA.Config;
using MELVILIA.Document.Script;

namespace MELVILIA.Document.Script
{
  public static class EventFromXML
  {
    private static Dictionary<string, EventInfo> prClassEvent;
    private static Dictionary<string, EventInfo> prPropertyEvent;
    private static string prBeginClassScript;
    private static string prEndClassScript;
    private static string prBeginPropertyScript;
    private static string prEndPropertyScript;

    public static Dictionary<string, EventInfo> GetClassEvent()
    {
      if (prClassEvent != null) return prClassEvent;

      prClassEvent = new Dictionary<string, EventInfo>();
      // The resource name carries the full namespace prefix, and events are read from
      // ClassInfo/Events/Event.
      XmlNode rootNode = XmlUtils.Load(typeof(EventFromXML).Assembly.GetManifestResourceStream("MELVILIA.Document.Script.EventClass.xml"));
      XmlNodeList nodeList = rootNode.SelectNodes("ClassInfo/Events/Event");
      foreach (XmlNode node in nodeList)
      {
        // Each entry starts from a default value, and its fields are filled before it is stored.
        EventInfo evn = default(EventInfo);
        evn.name = node.Attributes["name"].Value;
        evn.title = node.Attributes["title"].Value;
        XmlNode nd = node.SelectSingleNode("begin");
        evn.begin = nd.InnerXml;
        nd = node.SelectSingleNode("end");
        evn.end = nd.InnerXml;
        // A later Event with the same name replaces an earlier one instead of throwing.
        prClassEvent[evn.name] = evn;
      }
      return prClassEvent;
    }

    public static string GetBeginClassScript()
    {
      // Caching is keyed on null, so an empty top node is cached as an empty string, while a load
      // that throws leaves the field null and is retried on the next call.
      if (prBeginClassScript != null) return prBeginClassScript;
      XmlNode rootNode = XmlUtils.Load(typeof(EventFromXML).Assembly.GetManifestResourceStream("MELVILIA.Document.Script.EventClass.xml"));
      prBeginClassScript = rootNode.SelectSingleNode("ClassInfo/top").InnerXml;
      return prBeginClassScript;
    }

    public static string GetEndClassScript()
    {
      if (prEndClassScript != null) return prEndClassScript;
      XmlNode rootNode = XmlUtils.Load(typeof(EventFromXML).Assembly.GetManifestResourceStream("MELVILIA.Document.Script.EventClass.xml"));
      prEndClassScript = rootNode.SelectSingleNode("ClassInfo/bottom").InnerXml;
      return prEndClassScript;
    }

    //------------------------------- Property

    public static string GetBeginPropertyScript()
    {
      if (prBeginPropertyScript != null) return prBeginPropertyScript;
      // The property resource uses PropertyInfo as its root element, unlike the class resource's
      // ClassInfo.
      XmlNode rootNode = XmlUtils.Load(typeof(EventFromXML).Assembly.GetManifestResourceStream("MELVILIA.Document.Script.EventProperty.xml"));
      prBeginPropertyScript = rootNode.SelectSingleNode("PropertyInfo/top").InnerXml;
      return prBeginPropertyScript;
    }

    public static string GetEndPropertyScript()
    {
      if (prEndPropertyScript != null) return prEndPropertyScript;
      XmlNode rootNode = XmlUtils.Load(typeof(EventFromXML).Assembly.GetManifestResourceStream("MELVILIA.Document.Script.EventProperty.xml"));
      prEndPropertyScript = rootNode.SelectSingleNode("PropertyInfo/bottom").InnerXml;
      return prEndPropertyScript;
    }

    public static Dictionary<string, EventInfo> GetPropertyEvent()
    {
      if (prPropertyEvent != null) return prPropertyEvent;

      prPropertyEvent = new Dictionary<string, EventInfo>();
      XmlNode rootNode = XmlUtils.Load(typeof(EventFromXML).Assembly.GetManifestResourceStream("MELVILIA.Document.Script.EventProperty.xml"));
      // Entries are built the same way as in GetClassEvent, and duplicate names keep the last
      // entry.
      XmlNodeList nodeList = rootNode.SelectNodes("PropertyInfo/Events/Event");
      foreach (XmlNode node in nodeList)
      {
        EventInfo evn = default(EventInfo);
        evn.name = node.Attributes["name"].Value;
        evn.title = node.Attributes["title"].Value;
        XmlNode nd = node.SelectSingleNode("begin");
        evn.begin = nd.InnerXml;
        nd = node.SelectSingleNode("end");
        evn.end = nd.InnerXml;
        prPropertyEvent[evn.name] = evn;
      }
      return prPropertyEvent;
    }
  }
}
