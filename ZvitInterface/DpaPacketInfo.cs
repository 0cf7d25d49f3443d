/*
 * Serializable data: a main form, its appendix codes and a table of parent forms.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class DpaPacketInfo
	{
		public System.Collections.Generic.List<long> Appendixes;
		public long MainForm;
		public System.Data.DataTable ParentFormsTable;
	}
}
