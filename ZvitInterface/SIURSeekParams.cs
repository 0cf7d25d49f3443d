using System;
using System.Collections.Generic;
using System.Data;

namespace ZvitInterface
{
	/// <summary>What the SIUR lists' Excel export hands the server: the rows of the flow meter and tank gauge lists, the
	/// firm, and the sorting of the grid's columns.</summary>
	[Serializable]
	public class SIURSeekParams
	{
		public DataTable tablePump;
		public DataTable tableTank;
		public long IdFirm;
		public Dictionary<string, SrvSortOrder> ColumnsSorting;
	}
}
