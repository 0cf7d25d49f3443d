/*
 * Holds the node kind, field name and drag type carried when a tree node is dragged; ToString
 * always returns an empty string.
 */
namespace EvreTix.RTFDoc.RTFDsgn
{
	internal class DragTreeNodeFieldStruct
	{
		public ZvitShared.TextControl.RTFTreeNodeKind RtfTreeNodeKind
		{
			get;
			set;
		}

		public string RtfFieldName
		{
			get;
			set;
		}

		public TreeNodeDragType DragType
		{
			get;
			set;
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
}
