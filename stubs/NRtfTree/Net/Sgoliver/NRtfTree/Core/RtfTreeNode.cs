// A stand-in for NRtfTree's RtfTreeNode (Net.Sgoliver.NRtfTree.Core), whose files the first commit lacks; only the
// members that the RTF converter calls.
using System.Collections.Generic;
using System.Text;

namespace Net.Sgoliver.NRtfTree.Core
{
    /// <summary>
    /// A node of an RTF document's tree: a keyword (\b, \fs24: key and parameter), a control symbol (\' with the
    /// character's code as parameter, \~, \*, ...), a run of text, or a group ({...}) holding its child nodes.
    /// </summary>
    public class RtfTreeNode
    {
        private readonly List<RtfTreeNode> _ChildNodes;

        public RtfTreeNode(RtfNodeType nodeType, string nodeKey, bool hasParameter, int parameter)
        {
            NodeType = nodeType;
            NodeKey = nodeKey;
            HasParameter = hasParameter;
            Parameter = parameter;
            if (nodeType == RtfNodeType.Group || nodeType == RtfNodeType.Root)
                _ChildNodes = new List<RtfTreeNode>();
        }

        public RtfNodeType NodeType { get; private set; }

        public string NodeKey { get; private set; }

        public bool HasParameter { get; private set; }

        public int Parameter { get; private set; }

        /// <summary>The child nodes of a group or of the root; null for the other nodes.</summary>
        public List<RtfTreeNode> ChildNodes
        {
            get { return _ChildNodes; }
        }

        public RtfTreeNode ParentNode { get; private set; }

        public RtfTreeNode FirstChild
        {
            get { return _ChildNodes != null && _ChildNodes.Count > 0 ? _ChildNodes[0] : null; }
        }

        public RtfTreeNode NextSibling
        {
            get
            {
                if (ParentNode == null)
                    return null;
                int index = ParentNode._ChildNodes.IndexOf(this);
                return index + 1 < ParentNode._ChildNodes.Count ? ParentNode._ChildNodes[index + 1] : null;
            }
        }

        public void AppendChild(RtfTreeNode node)
        {
            node.ParentNode = this;
            _ChildNodes.Add(node);
        }

        /// <summary>The node written back as RTF.</summary>
        public string Rtf
        {
            get
            {
                var rtf = new StringBuilder();
                WriteRtf(rtf);
                return rtf.ToString();
            }
        }

        private void WriteRtf(StringBuilder rtf)
        {
            switch (NodeType)
            {
                case RtfNodeType.Keyword:
                    rtf.Append('\\').Append(NodeKey);
                    if (HasParameter)
                        rtf.Append(Parameter);
                    break;
                case RtfNodeType.Control:
                    rtf.Append('\\').Append(NodeKey);
                    if (NodeKey == "'")
                        rtf.Append(Parameter.ToString("x2"));
                    break;
                case RtfNodeType.Text:
                    foreach (char c in NodeKey)
                    {
                        if (c == '\\' || c == '{' || c == '}')
                            rtf.Append('\\');
                        rtf.Append(c);
                    }
                    break;
                case RtfNodeType.Group:
                case RtfNodeType.Root:
                    if (NodeType == RtfNodeType.Group)
                        rtf.Append('{');
                    RtfNodeType previous = RtfNodeType.None;
                    foreach (RtfTreeNode child in _ChildNodes)
                    {
                        // A keyword's parameter ends at the first character that is not a digit, so text after it
                        // needs the delimiting space back.
                        if (previous == RtfNodeType.Keyword && child.NodeType == RtfNodeType.Text)
                            rtf.Append(' ');
                        child.WriteRtf(rtf);
                        previous = child.NodeType;
                    }
                    if (NodeType == RtfNodeType.Group)
                        rtf.Append('}');
                    break;
            }
        }

        public override string ToString()
        {
            return "[" + NodeType + ", " + NodeKey + ", " + HasParameter + ", " + Parameter + "]";
        }
    }
}
