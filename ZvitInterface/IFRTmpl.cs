/*
 * Declares template management by int ids: adding, copying, deleting, reading and saving
 * templates. It also declares raw table queries built from a command string and named values.
 */
using System;

namespace ZvitInterface
{
	public interface IFRTmpl
	{
		/// <summary>
		/// Returns an int, as AddTmpl and CopyTmpl also do.
		/// </summary>
		int AddSystemTmpl(ZvitInterface.SubSystems subSys, string charCode, string name, int p4);
		int AddTmpl(int idTmpl, string charCode, string name);
		int CopyTmpl(int idTmpl, int system);
		void DelTmpl(int idTmpl);
		string GetEDRPOUByGrpId(object gRPPARENT);
		System.Data.DataTable GetRst(bool p1);
		System.Data.DataTable GetTable(string selectCommand, System.Collections.Generic.Dictionary<string, object> dictionary);
		/// <summary>
		/// Shares its signature with GetTable. The dictionary maps names to values that go with the
		/// command text.
		/// </summary>
		System.Data.DataTable GetTableSchema(string selectCommand, System.Collections.Generic.Dictionary<string, object> dictionary);
		System.Data.DataTable GetTmpl(int iDTmpl, int system);
		/// <summary>
		/// Opens by char code, firm, template Guid string, user and owner code. SaveRTFTemplate
		/// takes the same ZRTFTemplateImplData type back.
		/// </summary>
		ZvitInterface.RTFDoc.ZRTFTemplateImplData OpenRTFTemplate(string charcode, object currentFirm, string templateGuid, object userID, string ownerEDRPOU);
		ZvitData.RdFldTransferDS SaveFldTransferSettinsg(ZvitData.RdFldTransferDS ds);
		void SaveRTFTemplate(ZvitInterface.RTFDoc.ZRTFTemplateImplData tmplData);
		void SaveTmpl(System.Data.DataTable dataTable);
		void SaveTmplStan(int currentIDTmpl, bool p2, bool p3);
	}
}
