// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace TXTextControl
{
    /// <summary>HTML as the control keeps it: the text of the page, one paragraph to a line.</summary>
    internal static class HtmlText
    {
        internal static string ToPlainText(string html)
        {
            if (string.IsNullOrEmpty(html)) return "";
            string s = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<\s*(br|/p|/div|/tr|/h[1-6]|/li)\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<\s*/t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            return WebUtility.HtmlDecode(s).Trim();
        }

        internal static string FromPlainText(string text)
        {
            var sb = new StringBuilder("<html><body>");
            foreach (string line in (text ?? "").Split('\n'))
                sb.Append("<p>").Append(WebUtility.HtmlEncode(line.TrimEnd('\r'))).Append("</p>");
            return sb.Append("</body></html>").ToString();
        }
    }
}
