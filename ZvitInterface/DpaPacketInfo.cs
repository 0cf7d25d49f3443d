using System;

namespace ZvitInterface
{
	[Serializable]
	public class DpaPacketInfo
	{
		public System.Data.DataTable ParentFormsTable;
		public decimal MainForm;
	}
}
