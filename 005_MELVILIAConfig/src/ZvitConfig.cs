using System;
using System.IO;
using System.Xml;

namespace MELVILIA.Config
{
  /// <summary>
  /// Reads and writes the global settings file (config\global.xml below the program folder): an
  /// items element whose children each hold their setting in a value attribute, e.g.
  /// &lt;items&gt;&lt;ConnectionType value="FB"/&gt;&lt;/items&gt;.
  /// </summary>
  public static class ZvitConfig
  {
    public const string GblConfigFile = @"config\global.xml";

    /// <summary>
    /// The settings file below dir, or null when it does not exist.
    /// </summary>
    public static XmlDocument GetConfig(string dir, string fileName)
    {
      var path = Path.Combine(dir, fileName);
      if (!File.Exists(path))
        return null;
      return XmlUtils.Load(path);
    }

    public static XmlDocument GetGblConfig(string dir)
    {
      return GetConfig(dir, GblConfigFile);
    }

    public static XmlDocument GetGblConfig()
    {
      return GetGblConfig(AppDomain.CurrentDomain.BaseDirectory);
    }

    /// <summary>
    /// The value attribute of the named item; null when the document, the item or its value is
    /// missing.
    /// </summary>
    public static string GetGblValue(XmlDocument doc, string name)
    {
      var node = doc?.SelectSingleNode("//items/" + name);
      return node?.Attributes?.GetNamedItem("value")?.Value;
    }

    /// <summary>
    /// Sets the value of the named item in the global file below dir, as its value attribute and
    /// its text, adding the file, the item or the attribute where they are missing.
    /// </summary>
    public static void SetGblValue(string dir, string name, string value)
    {
      var doc = GetGblConfig(dir);
      if (doc == null)
      {
        doc = new XmlDocument();
        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
      }

      var items = doc.SelectSingleNode("//items");
      if (items == null)
        items = doc.AppendChild(doc.CreateElement("items"));

      var node = items.SelectSingleNode(name) as XmlElement;
      if (node == null)
        node = (XmlElement) items.AppendChild(doc.CreateElement(name));
      node.SetAttribute("value", value);
      // The updater reads such items by their text, the other programs by the value attribute.
      node.InnerText = value;

      var path = Path.Combine(dir, GblConfigFile);
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      doc.Save(path);
    }
  }
}
