/*
 * Serializable set of register query parameters. Apart from FetchRowCount, every field starts at
 * its type's default, and CardCode and MoveType are nullable so that "not set" can be told apart
 * from any value.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocNaklRstParam
	{
		public bool AllRows;
		public long? CardCode;
		// the register's page of lines the views count their pages and a line's page by (PositionByLine)
		public int FetchRowCount = 100;
		public bool FillFirstTable;
		/// <summary>
		/// Starts as null, not as an empty list, until the caller assigns one.
		/// </summary>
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
