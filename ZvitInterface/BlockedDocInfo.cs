/*
 * A blocked document's card code, with its blocking message.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class BlockedDocInfo
	{
		public string BlockingMessage;
		public int CardCode;
	}
}
