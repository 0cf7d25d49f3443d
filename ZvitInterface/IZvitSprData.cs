/*
 * Declares the store of reference tables described by ZvitSprDesc: rows come back as DataTables or
 * name-to-value dictionaries and are inserted, updated or deleted, with most calls scoped by the
 * organisation id idOrg.
 */
using System;

namespace ZvitInterface
{
	public interface IZvitSprData
	{
		void DeleteRow(long idOrg, string selectedRowNumber, ZvitInterface.ZvitSprDesc sprDesc);
		System.Data.DataTable GetDictionaryFromDB(ZvitInterface.ZvitSprDesc sprDesc, System.Collections.Generic.List<ZvitInterface.ZvitSprDesc> refDicts, System.Collections.ArrayList filter, long idOrg, bool isAllRows, bool ignoreIDOrg, bool onlyShema);
		System.Data.DataTable GetRecordDirect(string tableNameDictionary, string colNumName, string num);
		System.Data.DataTable GetRecordDirectByParams(string tableNameDictionary, System.Collections.Generic.Dictionary<string, object> param);
		long InsertRow(ZvitInterface.ZvitSprDesc sprDesc, System.Data.DataTable dt, long idOrg);
		bool IsColumnExsit(string tableNameDictionary, string preferRows);
		bool CheckCreateHBDEPART(long idorg, string num, string name);
		System.Data.DataTable GetDictionaryRowHBDEPART(long idorg, string num);
		System.Data.DataTable GetSprCERTIFbyParam(string filter);
		/// <summary>
		/// Takes the row chosen by selectedRowNumber and its new values in dt, and returns a long,
		/// as InsertRow does.
		/// </summary>
		long UpdateRow(long idOrg, string selectedRowNumber, ZvitInterface.ZvitSprDesc sprDesc, System.Data.DataTable dt);
		System.Collections.Generic.Dictionary<string, string> GetSprRowByName(string name, string tableName);
		/// <summary>
		/// The same lookup as the overload above, with one more field name and value to match.
		/// </summary>
		System.Collections.Generic.Dictionary<string, string> GetSprRowByName(string name, string tableName, string findFieldName, string findVal);
	}
}
