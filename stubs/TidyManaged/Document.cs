// A stand-in for TidyManaged (HTML Tidy): cleans HTML into well-formed XHTML, without the native Tidy library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace TidyManaged
{
    /// <summary>An HTML document to clean: CleanAndRepair closes open elements, drops stray end tags, quotes
    /// attribute values and writes empty elements as XHTML does; Save gives the result.</summary>
    public class Document : IDisposable
    {
        private static readonly HashSet<string> Empty = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "br", "hr", "img", "input", "meta", "link", "col", "area", "base", "param", "wbr" };
        private static readonly HashSet<string> ClosedBySibling = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "p", "li", "td", "th", "tr", "option", "dt", "dd" };
        private static readonly Regex Token = new Regex(@"<!--.*?-->|<!\[CDATA\[.*?\]\]>|<![^>]*>|<\?[^>]*>|</?\s*([A-Za-z][A-Za-z0-9:-]*)((?:\s+[^\s=/>]+(?:\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>]+))?)*)\s*(/?)>|[^<]+|<", RegexOptions.Singleline);
        private static readonly Regex Attribute = new Regex(@"([^\s=/>]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");

        private readonly string _html;
        private string _result;

        private Document(string html) { _html = html ?? ""; }

        public static Document FromString(string html) { return new Document(html); }

        public static Document FromStream(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8, true, 4096, true)) return new Document(reader.ReadToEnd());
        }

        public static Document FromFile(string path) { return new Document(File.ReadAllText(path)); }

        /// <summary>
        /// This stub never reads OutputXhtml, MaximumErrors or ForceOutput, and its output is
        /// always XHTML-style markup. In TidyManaged they set the matching Tidy options.
        /// </summary>
        public bool OutputXhtml { get; set; }

        public int MaximumErrors { get; set; } = 6;

        public bool ForceOutput { get; set; }

        public AutoBool OutputBodyOnly { get; set; } = AutoBool.No;

        public void CleanAndRepair()
        {
            var sb = new StringBuilder();
            var open = new List<string>();
            foreach (Match m in Token.Matches(_html))
            {
                string t = m.Value;
                if (!m.Groups[1].Success)
                {
                    if (t == "<") sb.Append("&lt;");
                    else if (t.StartsWith("<!--") || t.StartsWith("<![CDATA[")) sb.Append(t);
                    else if (t.StartsWith("<!") || t.StartsWith("<?")) continue;
                    else sb.Append(WebUtility.HtmlEncode(WebUtility.HtmlDecode(t)));
                    continue;
                }
                string name = m.Groups[1].Value.ToLowerInvariant();
                if (t.StartsWith("</"))
                {
                    int at = open.LastIndexOf(name);
                    if (at < 0) continue;
                    for (int i = open.Count - 1; i >= at; i--) sb.Append("</").Append(open[i]).Append('>');
                    open.RemoveRange(at, open.Count - at);
                    continue;
                }
                if (ClosedBySibling.Contains(name) && open.Count > 0 && open[open.Count - 1] == name)
                {
                    sb.Append("</").Append(name).Append('>');
                    open.RemoveAt(open.Count - 1);
                }
                sb.Append('<').Append(name);
                foreach (Match a in Attribute.Matches(m.Groups[2].Value))
                {
                    string value = a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Success ? a.Groups[4].Value : a.Groups[1].Value;
                    sb.Append(' ').Append(a.Groups[1].Value.ToLowerInvariant()).Append("=\"").Append(WebUtility.HtmlEncode(WebUtility.HtmlDecode(value))).Append('"');
                }
                if (Empty.Contains(name) || m.Groups[3].Value == "/") sb.Append(" />");
                else { sb.Append('>'); open.Add(name); }
            }
            for (int i = open.Count - 1; i >= 0; i--) sb.Append("</").Append(open[i]).Append('>');
            string xhtml = sb.ToString();
            if (OutputBodyOnly == AutoBool.Yes)
            {
                Match body = Regex.Match(xhtml, @"<body[^>]*>(.*)</body>", RegexOptions.Singleline);
                if (body.Success) xhtml = body.Groups[1].Value;
                else xhtml = Regex.Replace(xhtml, @"<head>.*?</head>|</?(html|body)[^>]*>", "", RegexOptions.Singleline);
            }
            else if (!xhtml.Contains("<html"))
                xhtml = "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title></title></head><body>" + xhtml + "</body></html>";
            _result = xhtml.Trim();
        }

        /// <summary>The cleaned document.</summary>
        public string Save()
        {
            if (_result == null) CleanAndRepair();
            return _result;
        }

        public void Save(Stream stream)
        {
            byte[] data = Encoding.UTF8.GetBytes(Save());
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// This stub frees nothing here, unlike TidyManaged, which releases its native Tidy
        /// document.
        /// </summary>
        public void Dispose() { }
    }
}
