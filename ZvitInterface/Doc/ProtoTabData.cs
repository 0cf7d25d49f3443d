/*
 * Serializable pair that ties one ProtoItemData to a ProtoTabKind, with no logic.
 */
using System;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class ProtoTabData
	{
		public ZvitInterface.Doc.ProtoItemData ItemData;
		public ZvitInterface.Doc.ProtoTabKind Kind;
	}
}
