/*
 * Every reader made here is built from Settings or gets the same two assignments, so DTDs are
 * ignored and nothing external is resolved. The Load overloads pass file, byte-array and string
 * input down to the stream or text-reader path, and that path also sets the document's own
 * XmlResolver to null before loading.
 */
using System.IO;
using System.Xml;

namespace MELVILIA.Config
{
  /// <summary>
  /// Loads XML documents through one reader setting: no DTD processing and no external resolver.
  /// </summary>
  public static class XmlUtils
  {
    private static XmlReaderSettings Settings()
    {
      // A new object is built on each call, so one caller's changes never reach another's reader.
      return new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
    }

    public static XmlReader CreateReader(TextReader reader)
    {
      return XmlReader.Create(reader, Settings());
    }

    public static XmlReader CreateReader(Stream stream)
    {
      return XmlReader.Create(stream, Settings());
    }

    /// <summary>
    /// A reader with the caller's settings, that like the others reads no DTD and resolves nothing outside.
    /// </summary>
    public static XmlReader CreateReader(Stream stream, XmlReaderSettings settings)
    {
      // The caller's settings object is changed in place, so the caller sees these two values
      // afterwards.
      settings.DtdProcessing = DtdProcessing.Ignore;
      settings.XmlResolver = null;
      return XmlReader.Create(stream, settings);
    }

    public static XmlTextReader CreateXmlTextReader(Stream stream)
    {
      return new XmlTextReader(stream) { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
    }

    public static void Load(XmlDocument doc, TextReader reader)
    {
      doc.XmlResolver = null;
      using (var xr = CreateReader(reader))
        doc.Load(xr);
    }

    public static void Load(XmlDocument doc, Stream stream)
    {
      doc.XmlResolver = null;
      // Disposing the reader leaves the caller's stream open, since XmlReaderSettings.CloseInput
      // defaults to false.
      using (var xr = CreateReader(stream))
        doc.Load(xr);
    }

    public static void Load(XmlDocument doc, string fileName)
    {
      // A missing file throws from File.OpenRead; the file is closed once the document is built.
      using (var stream = File.OpenRead(fileName))
        Load(doc, stream);
    }

    public static XmlDocument Load(Stream stream)
    {
      var doc = new XmlDocument();
      Load(doc, stream);
      return doc;
    }

    public static XmlDocument Load(byte[] data)
    {
      using (var stream = new MemoryStream(data))
        return Load(stream);
    }

    public static XmlDocument Load(string fileName)
    {
      var doc = new XmlDocument();
      Load(doc, fileName);
      return doc;
    }

    public static void LoadXml(XmlDocument doc, string xml)
    {
      using (var reader = new StringReader(xml))
        Load(doc, reader);
    }

    public static XmlDocument LoadXml(string xml)
    {
      var doc = new XmlDocument();
      LoadXml(doc, xml);
      return doc;
    }
  }
}
