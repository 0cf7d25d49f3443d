/*
 * Maps document form codes to filter factories, read once from an embedded XML resource when the
 * class is first used. Each factory is created lazily on first lookup, from a library and type
 * name, and then makes a new journal view filter for every document passed to GetFilter.
 */
using System;
using System.IO;
using System.Collections.Generic;

using System.Xml;

using MELVILIA.Config;

using ZvitInterface;

using ZvitClientInterface.Client;

namespace EvreTix.Doc
{
  internal static class DocJrnFilters
  {
    static DocJrnFilters()
    {
      m_Filters = new Dictionary<long, FilterData>();

      PreloadConfig();
    }

    static void PreloadConfig()
    {
      m_Filters = new Dictionary<long, FilterData>();

      using (Stream str = typeof(DocJrnFilters).Assembly.GetManifestResourceStream(@"EvreTix.Doc.docjrnfilters.xml"))
      {
        XmlDocument doc = XmlUtils.Load(str);

        XmlNodeList nl = doc.SelectNodes(@"/filterfactories/factory");
        // Entries whose form is missing or not a number, or that lack a library or type attribute,
        // are skipped. A repeated form code makes Dictionary.Add throw inside the static
        // constructor.
        foreach (XmlNode node in nl)
        {
          FilterData fd = new FilterData();

          XmlNode xn = node.Attributes.GetNamedItem("form");

          long formCode;

          if (xn == null || xn.Value == null || !long.TryParse(xn.Value, out formCode))
            continue;

          xn = node.Attributes.GetNamedItem("library");
          if (xn == null || xn.Value == null)
            continue;

          fd.Library = xn.Value;

          xn = node.Attributes.GetNamedItem("type");
          if (xn == null || xn.Value == null)
            continue;

          fd.TypeName = xn.Value;

          fd.Instance = null;

          m_Filters.Add(formCode, fd);
        }
      }
    }

    /// <summary>
    /// Returns null when the document's form code has no entry or when its factory could not be
    /// created.
    /// </summary>
    public static IDocJrnViewFilter GetFilter(ZvitInterface.ZDocumentImplData doc)
    {
      FilterData fd;

      if (!m_Filters.TryGetValue(doc.FormCode, out fd))
      {
        return null;
      }

      IDocJrnViewFilterFactory func = fd.Instance;

      if (func == null)
        return null;

      return func.CreateFilter(doc);
    }

    static Dictionary<long, FilterData> m_Filters;

    /// <summary>
    /// Holds one configured factory; the setters turn null into an empty string, so Library and
    /// TypeName are never null.
    /// </summary>
    class FilterData
    {
      public FilterData()
      {
        m_Library = string.Empty;
        m_TypeName = string.Empty;
        m_Instance = null;
      }

      public string Library
      {
        get { return m_Library; }
        set
        {
          if (value != null)
            m_Library = value;
          else
            m_Library = string.Empty;
        }
      }

      public string TypeName
      {
        get { return m_TypeName; }
        set
        {
          if (value != null)
            m_TypeName = value;
          else
            m_TypeName = string.Empty;
        }
      }

      public IDocJrnViewFilterFactory Instance
      {
        get
        {
          // If creation fails, m_Instance stays null, and the type lookup is retried on every
          // later access.
          if (m_Instance == null)
            CreateInstance();

          return m_Instance;
        }
        set
        {
          m_Instance = value;
        }
      }

      void CreateInstance()
      {
        Type t = Globals.MainWindow.RetrieveType(Library, TypeName);
        if (t == null)
        {
          return;
        }

        // Activator needs a public parameterless constructor; the as cast yields null for a type
        // that does not implement IDocJrnViewFilterFactory.
        m_Instance = Activator.CreateInstance(t) as IDocJrnViewFilterFactory;
      }

      string
        m_Library,
        m_TypeName;

      IDocJrnViewFilterFactory m_Instance;
    }
  }
}
