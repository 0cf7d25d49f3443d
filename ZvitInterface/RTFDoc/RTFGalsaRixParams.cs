using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RTFGalsaRixParams
	{
		public ZvitInterface.DocSendStt[] DocSendStts;
		public ZvitInterface.DocStatus[] DocStatuses;
		public System.Collections.Generic.List<ZvitInterface.SDoc> DocTypeFilterList;
		public long IDOrg;
		public ZvitInterface.NaklSendDpaStatus[] NaklSendDpaStatuses;
		public System.DateTime DateBeg;
		public System.DateTime DateEnd;
		public ZvitInterface.RTFDoc.RTFDocPart PartCode;
		public ZvitInterface.RTFDoc.RTFDocRoute? Route;
		public bool IsJournalAutoProc;
		public bool IsFromFB;
		public bool InTrash;
		public bool ExcludeWaitNNDocStan;
		public long UserID;
		public ZvitInterface.RTFDoc.WaitNNDocStan WaitNNDocStanFlag;
		public ZvitInterface.SDoc DocTypeCode;
		/// <summary>Ask only for the count of the documents (PrimaryDocInfoList.AllDocsCount), not for them.</summary>
		public bool ReturnCount;
		/// <summary>Conditions of the register's filter: a column (CompareName) equal to a value.</summary>
		public System.Collections.Generic.List<ZvitInterface.DocNaklFilterCondition> FilterConditionList;

		/// <summary>
		/// The filter's conditions as SQL joined by "and", each column equal to its parameter (paramPrefix and
		/// FLTR with the condition's number); withAlias puts alias and a dot before the columns.
		/// </summary>
		public string GetSqlConditionAcordingToFilter(string alias, char paramPrefix, bool withAlias)
		{
			System.Text.StringBuilder sql = new System.Text.StringBuilder();
			for (int i = 0; i < FilterConditionList.Count; i++)
			{
				if (sql.Length > 0)
					sql.Append(" and ");
				if (withAlias && !string.IsNullOrEmpty(alias))
					sql.Append(alias).Append('.');
				sql.Append(FilterConditionList[i].CompareName).Append(" = ").Append(paramPrefix).Append("FLTR").Append(i);
			}
			return sql.ToString();
		}

		/// <summary>The values of the parameters that GetSqlConditionAcordingToFilter names.</summary>
		public System.Collections.Generic.Dictionary<string, object> GetSqlParamsAcordingToFilter(bool withAlias)
		{
			System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
			for (int i = 0; i < FilterConditionList.Count; i++)
				values.Add("FLTR" + i, FilterConditionList[i].CompareValue ?? System.DBNull.Value);
			return values;
		}
	}
}
