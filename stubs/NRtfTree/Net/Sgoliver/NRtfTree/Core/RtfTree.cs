// A stand-in for NRtfTree's RtfTree (Net.Sgoliver.NRtfTree.Core), whose files the first commit lacks; only the
// members that the RTF converter and the document template call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace Net.Sgoliver.NRtfTree.Core
{
    /// <summary>An RTF document read into a tree of nodes, with its code page, font table and colour table.</summary>
    public class RtfTree
    {
        public RtfTreeNode RootNode { get; private set; }

        /// <summary>Reads the whole RTF text of reader into RootNode; returns 0, or -1 when the braces do not match.</summary>
        public int LoadRtfFromReader(TextReader reader)
        {
            string rtf = reader.ReadToEnd();
            RootNode = new RtfTreeNode(RtfNodeType.Root, "ROOT", false, 0);
            RtfTreeNode current = RootNode;
            var text = new StringBuilder();
            int i = 0;
            while (i < rtf.Length)
            {
                char c = rtf[i];
                if (c == '{' || c == '}' || c == '\\')
                {
                    if (text.Length > 0)
                    {
                        current.AppendChild(new RtfTreeNode(RtfNodeType.Text, text.ToString(), false, 0));
                        text.Clear();
                    }
                }
                if (c == '{')
                {
                    var group = new RtfTreeNode(RtfNodeType.Group, "GROUP", false, 0);
                    current.AppendChild(group);
                    current = group;
                    i++;
                }
                else if (c == '}')
                {
                    if (current.ParentNode == null)
                        return -1;
                    current = current.ParentNode;
                    i++;
                }
                else if (c == '\\')
                {
                    i = ReadControl(rtf, i + 1, current);
                }
                else
                {
                    if (c != '\r' && c != '\n')
                        text.Append(c);
                    i++;
                }
            }
            if (text.Length > 0)
                current.AppendChild(new RtfTreeNode(RtfNodeType.Text, text.ToString(), false, 0));
            return current == RootNode ? 0 : -1;
        }

        private static int ReadControl(string rtf, int i, RtfTreeNode current)
        {
            if (i >= rtf.Length)
                return i;
            if (!char.IsLetter(rtf[i]))
            {
                // A control symbol: \'hh carries the character's code, the others are the symbol alone.
                char symbol = rtf[i];
                if (symbol == '\'' && i + 2 < rtf.Length)
                {
                    current.AppendChild(new RtfTreeNode(RtfNodeType.Control, "'", true, Convert.ToInt32(rtf.Substring(i + 1, 2), 16)));
                    return i + 3;
                }
                if (symbol == '\\' || symbol == '{' || symbol == '}')
                    current.AppendChild(new RtfTreeNode(RtfNodeType.Text, symbol.ToString(), false, 0));
                else if (symbol != '\r' && symbol != '\n')
                    current.AppendChild(new RtfTreeNode(RtfNodeType.Control, symbol.ToString(), false, 0));
                else
                    current.AppendChild(new RtfTreeNode(RtfNodeType.Keyword, "par", false, 0));
                return i + 1;
            }
            int start = i;
            while (i < rtf.Length && char.IsLetter(rtf[i]))
                i++;
            string key = rtf.Substring(start, i - start);
            int paramStart = i;
            if (i < rtf.Length && rtf[i] == '-')
                i++;
            while (i < rtf.Length && char.IsDigit(rtf[i]))
                i++;
            bool hasParameter = i > paramStart && !(i == paramStart + 1 && rtf[paramStart] == '-');
            if (!hasParameter)
                i = paramStart;
            int parameter = hasParameter ? int.Parse(rtf.Substring(paramStart, i - paramStart)) : 0;
            // One space after a keyword only delimits it.
            if (i < rtf.Length && rtf[i] == ' ')
                i++;
            current.AppendChild(new RtfTreeNode(RtfNodeType.Keyword, key, hasParameter, parameter));
            return i;
        }

        /// <summary>The document's code page (\ansicpgN), or the system's when it names none.</summary>
        public Encoding GetEncoding()
        {
            RtfTreeNode codePage = FindKeyword(RootNode, "ansicpg", false);
            return codePage != null && codePage.HasParameter ? Encoding.GetEncoding(codePage.Parameter) : Encoding.Default;
        }

        /// <summary>The font names by font number (\fN) from the font table.</summary>
        public string[] GetFontTable()
        {
            var fonts = new List<string>();
            RtfTreeNode table = FindKeyword(RootNode, "fonttbl", true);
            if (table != null)
                foreach (RtfTreeNode font in table.ParentNode.ChildNodes)
                {
                    if (font.NodeType != RtfNodeType.Group)
                        continue;
                    RtfTreeNode number = FindKeyword(font, "f", false);
                    if (number == null)
                        continue;
                    var name = new StringBuilder();
                    foreach (RtfTreeNode child in font.ChildNodes)
                        if (child.NodeType == RtfNodeType.Text)
                            name.Append(child.NodeKey);
                    while (fonts.Count <= number.Parameter)
                        fonts.Add(null);
                    fonts[number.Parameter] = name.ToString().Trim().TrimEnd(';');
                }
            return fonts.ToArray();
        }

        /// <summary>The colours of the colour table in order; an entry without components is the default (black).</summary>
        public Color[] GetColorTable()
        {
            var colors = new List<Color>();
            RtfTreeNode table = FindKeyword(RootNode, "colortbl", true);
            if (table != null)
            {
                int red = 0, green = 0, blue = 0;
                foreach (RtfTreeNode child in table.ParentNode.ChildNodes)
                {
                    if (child.NodeType == RtfNodeType.Keyword)
                    {
                        if (child.NodeKey == "red") red = child.Parameter;
                        else if (child.NodeKey == "green") green = child.Parameter;
                        else if (child.NodeKey == "blue") blue = child.Parameter;
                    }
                    else if (child.NodeType == RtfNodeType.Text)
                    {
                        foreach (char c in child.NodeKey)
                            if (c == ';')
                            {
                                colors.Add(Color.FromArgb(red, green, blue));
                                red = green = blue = 0;
                            }
                    }
                }
            }
            return colors.ToArray();
        }

        /// <summary>The first keyword key under node, depth first; with firstInGroup only one that opens its group.</summary>
        private static RtfTreeNode FindKeyword(RtfTreeNode node, string key, bool firstInGroup)
        {
            if (node == null || node.ChildNodes == null)
                return null;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                RtfTreeNode child = node.ChildNodes[i];
                if (child.NodeType == RtfNodeType.Keyword && child.NodeKey == key && (!firstInGroup || i == 0 || (i == 1 && node.ChildNodes[0].NodeKey == "*")))
                    return child;
                RtfTreeNode found = FindKeyword(child, key, firstInGroup);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
