/*
 * Plain data holder for three maxima, two of them float and one int.
 */
using System;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class PropMaxItemInfo
	{
		public float MaxCommentLength;
		public float MaxCaptionLength;
		public int MaxValLength;
	}
}
