using System;

namespace ZvitInterface
{
	[Serializable]
	public class DpaPacketInfo
	{
		public System.Collections.Generic.List<long> Appendixes;
		public decimal MainForm;
		public System.Data.DataTable ParentFormsTable;
	}
}
