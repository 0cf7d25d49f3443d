using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocNaklRstParam
	{
		public long? CardCode;
		public System.Collections.Generic.List<ZvitInterface.DocNaklFilterCondition> FilterConditionCollection;
		public ZvitInterface.NaklMoveType? MoveType;
		public System.DateTime PerDate;
		public ZvitInterface.EPeriodType PerType;
		public ZvitInterface.RNNPortionVal PortionRNN;
		public ZvitInterface.NaklGalsaRixType RstType;
		public bool FillFirstTable;
		public bool AllRows;
		public bool OnlyVATAmounts;
		public decimal FetchRowCount;
		public int VATAmountsTable;
		public int VATAmountsLine;
		public int Page;
		public long RNNCardCode;
		public long VATDocCardCode;
		public string SortFiled;
		public string VATAmountsFieldName;
	}
}
