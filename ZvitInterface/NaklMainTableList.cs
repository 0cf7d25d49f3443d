using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>The main-table data of tax invoices, one item a document.</summary>
	[Serializable]
	public class NaklMainTableList : List<NaklMainTableItem>
	{
		public NaklMainTableList()
		{
		}

		/// <summary>The items of the documents of those card codes, as the server gives them.</summary>
		public NaklMainTableList(List<long> cardCodes, INakl nakl)
			: base(nakl.GetMainTableDataList(cardCodes))
		{
		}
	}
}
