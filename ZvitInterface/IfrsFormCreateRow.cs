/*
 * One form to create: its decimal code, InPacket value and character code.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class IfrsFormCreateRow
	{
		public decimal FormCode;
		public int InPacket;
		public string CharCode;
	}
}
