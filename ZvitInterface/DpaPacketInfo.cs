using System;

namespace ZvitInterface
{
	[Serializable]
	public class DpaPacketInfo
	{
		public decimal MainForm;
		public System.Data.DataTable ParentFormsTable;
	}
}
