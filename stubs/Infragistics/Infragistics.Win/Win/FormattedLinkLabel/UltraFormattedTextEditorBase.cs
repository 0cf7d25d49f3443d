// Stand-in for the Infragistics control suite (Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditorBase): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>Shows formatted text (a small subset of HTML: links, line breaks, tags dropped) with clickable links.</summary>
    public abstract class UltraFormattedTextEditorBase : LinkLabel
    {
        /// <summary>The markup (links, breaks, other tags, entities) and the spaces at a line's end, which are dropped as HTML drops them: kept, they make libgdiplus measure
        /// the characters after them out of place, and LinkLabel, which clips its text to those measures, would draw scattered letters.</summary>
        private static readonly Regex Markup = new Regex("<a\\s+[^>]*href\\s*=\\s*[\"']([^\"']*)[\"'][^>]*>(.*?)</a>|<br\\s*/?>|</p>|<[^>]+>|&nbsp;|&amp;|&lt;|&gt;|&quot;|[ \\t]+(?=(?:<[^>]+>)*(?:<br|</p>|\\r?\\n))", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private object value;
        private Appearance appearance;

        protected UltraFormattedTextEditorBase()
        {
            LinkBehavior = LinkBehavior.HoverUnderline;
        }

        public TreatValueAs TreatValueAs { get; set; }
        public Appearance LinkAppearance { get; set; } = new Appearance();
        public Appearance VisitedLinkAppearance { get; set; } = new Appearance();
        public Appearance ActiveLinkAppearance { get; set; } = new Appearance();
        public Appearance HotTrackLinkAppearance { get; set; } = new Appearance();
        public bool ShowFocusRect { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public new UIElementBorderStyle BorderStyle { get; set; }
        public bool WrapText { get; set; } = true;
        public DefaultableBoolean UnderlineLinks { get; set; }
        public Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle ScrollBarDisplayStyle { get; set; }

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                appearance = value;
                if (value == null) return;
                value.Changed += delegate { value.ApplyTo(this); };
                value.ApplyTo(this);
            }
        }

        /// <summary>The formatted text; links become clickable, other tags are dropped.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Render(value == null ? string.Empty : value.ToString());
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set { Value = value; }
        }

        /// <summary>Raised when a link is clicked; when OpenLink stays set, a web or mail link opens.</summary>
        public new event LinkClickedEventHandler LinkClicked;

        private void Render(string formatted)
        {
            // Mono keeps the index of the link a click focused over a new set of links, and reads it when the focus leaves.
            if (monoFocusedIndex != null) monoFocusedIndex.SetValue(this, -1);
            if (TreatValueAs == TreatValueAs.URL)
            {
                base.Text = formatted;
                Links.Clear();
                Links.Add(0, formatted.Length, formatted);
                return;
            }
            StringBuilder text = new StringBuilder();
            List<LinkLabel.Link> links = new List<LinkLabel.Link>();
            int last = 0;
            foreach (Match match in Markup.Matches(formatted))
            {
                text.Append(formatted, last, match.Index - last);
                last = match.Index + match.Length;
                string tag = match.Value.ToLowerInvariant();
                if (match.Groups[1].Success)
                {
                    string linkText = Regex.Replace(match.Groups[2].Value, "<[^>]+>", string.Empty);
                    links.Add(new LinkLabel.Link(text.Length, linkText.Length, match.Groups[1].Value));
                    text.Append(linkText);
                }
                else if (tag.StartsWith("<br") || tag == "</p>") text.Append(Environment.NewLine);
                else if (tag == "&nbsp;") text.Append(' ');
                else if (tag == "&amp;") text.Append('&');
                else if (tag == "&lt;") text.Append('<');
                else if (tag == "&gt;") text.Append('>');
                else if (tag == "&quot;") text.Append('"');
            }
            text.Append(formatted, last, formatted.Length - last);
            base.Text = text.ToString();
            Links.Clear();
            foreach (LinkLabel.Link link in links) Links.Add(link);
        }

        /// <summary>Mono's LinkLabel lays its text's pieces out in the client area less the padding and then moves them by the padding
        /// once more, so where a link answers and what the painted text is clipped to lay a padding lower and further right than
        /// the text (tops cut, a click running the link above); and it adds a link's new pieces to its old ones, which go on
        /// answering. Each set of pieces it makes is moved back once before use, and its links keep only these.</summary>
        private static readonly FieldInfo monoPieces = typeof(LinkLabel).GetField("pieces", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly FieldInfo monoLinkPieces = typeof(LinkLabel.Link).GetField("pieces", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly FieldInfo monoFocusedIndex = typeof(LinkLabel).GetField("focused_index", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly FieldInfo monoSortedLinks = typeof(LinkLabel).GetField("sorted_links", BindingFlags.Instance | BindingFlags.NonPublic);
        private object placedPieces;

        private void PlacePieces()
        {
            // With no text Mono sorts no links, and the mouse's handlers then read the missing list.
            if (monoSortedLinks != null && Links.Count == 0 && monoSortedLinks.GetValue(this) == null) monoSortedLinks.SetValue(this, new LinkLabel.Link[0]);
            Array pieces = monoPieces == null ? null : monoPieces.GetValue(this) as Array;
            if (pieces == null || pieces == placedPieces) return;
            placedPieces = pieces;
            foreach (LinkLabel.Link link in Links) ((System.Collections.ArrayList)monoLinkPieces.GetValue(link)).Clear();
            foreach (object piece in pieces)
            {
                ((Region)piece.GetType().GetField("region").GetValue(piece)).Translate(-Padding.Left, -Padding.Top);
                LinkLabel.Link link = (LinkLabel.Link)piece.GetType().GetField("link").GetValue(piece);
                if (link != null) ((System.Collections.ArrayList)monoLinkPieces.GetValue(link)).Add(piece);
            }
        }

        protected override void OnPaint(PaintEventArgs e) { PlacePieces(); base.OnPaint(e); }
        protected override void OnMouseMove(MouseEventArgs e) { PlacePieces(); base.OnMouseMove(e); }
        protected override void OnMouseDown(MouseEventArgs e) { PlacePieces(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { PlacePieces(); base.OnMouseUp(e); }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            string linkRef = e.Link.LinkData as string ?? string.Empty;
            LinkClickedEventArgs args = new LinkClickedEventArgs(linkRef, base.Text.Substring(e.Link.Start, e.Link.Length));
            LinkClicked?.Invoke(this, args);
            e.Link.Visited = true;
            if (args.OpenLink && (linkRef.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || linkRef.StartsWith("https://", StringComparison.OrdinalIgnoreCase) || linkRef.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase)))
            {
                try { System.Diagnostics.Process.Start(linkRef); }
                catch (Exception) { }
            }
        }
    }
}
