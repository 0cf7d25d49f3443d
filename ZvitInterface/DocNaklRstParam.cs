using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocNaklRstParam
	{
		public bool AllRows;
		public long? CardCode;
		public int FetchRowCount;
		public bool FillFirstTable;
		public System.Collections.Generic.List<ZvitInterface.DocNaklFilterCondition> FilterConditionCollection;
		public long IDOrg;
		public bool IsJur;
		public ZvitInterface.NaklMoveType? MoveType;
		public bool OnlyVATAmounts;
		public int Page;
		public System.DateTime PerDate;
		public ZvitInterface.EPeriodType PerType;
		public ZvitInterface.RNNPortionVal PortionRNN;
		public long RNNCardCode;
		public ZvitInterface.NaklGalsaRixType RstType;
		public string SortFiled;
		public ZvitInterface.DocNaklRstSortType SortType;
		public string VATAmountsFieldName;
		public int VATAmountsLine;
		public int VATAmountsTable;
		public long VATDocCardCode;
	}
}
