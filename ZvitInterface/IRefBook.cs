/*
 * Declares the contract for reference books. Whole books are read as DataTables through four
 * GetSpr overloads, and single records as field-name to value dictionaries. A book's configuration
 * comes back as ZvitSprDesc. Other members edit rows, tags and document forms, and import DBF data
 * already loaded into a DataTable. The GetSpr overloads differ in how the book is named (int or
 * object) and in their filter and flag arguments. Each of them hands back at least one string
 * through an out parameter.
 */
using System;

namespace ZvitInterface
{
	public interface IRefBook
	{
		void AddHbTag(object currentFirm, string sName, string sDescr);
		/// <summary>
		/// Returns an int for the new version of the form named by parentFormCode.
		/// </summary>
		int AddNewVersionSprDoc(int parentFormCode, string userDomen);
		/// <summary>
		/// The appendix, parent-form, add, update and delete members all take a userDomen string
		/// alongside the form codes.
		/// </summary>
		void AddSprAppendixDoc(int parentFormCode, int num, string zVIT_TYPE, string sORTNUM, bool c_DOC_SET, string userDomen);
		void AddSprParentDoc(int num, string zVIT_TYPE, string pERIOD_COD, bool c_DOC_SET, string userDomen);
		void ClearSprTable(string tableName);
		void DeleteHbTag(object currentFirm, int item1);
		void DeleteRow(object currentFirm, string code, int p3);
		void DeleteSprAppendixDoc(int parentFormCode, int appendixFormCode, string userDomen);
		void DeleteSprParentDoc(int parentFormCode, string userDomen);
		System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> GetAttributeSprBySprName(string dicName);
		string GetDictCaptionByName(string p1);
		System.Collections.Generic.Dictionary<string, string> GetDictParamByCode(int dictParam);
		System.Data.DataTable GetDictionaryHBPARTNERBNK(long currentFirm, string p2);
		System.Data.DataTable GetDictionaryORGBNK(long currentFirm);
		System.Data.DataTable GetDictionaryRowHBDEPART(object currentFirm, object deptPdr);
		System.Collections.Generic.List<string> GetLibraryClassParam(object dictID);
		System.Data.DataSet GetMedicalInstitutionsCard(long currentFirm);
		byte[] GetNaklDogPdf(System.DateTime dateDog, string numDog);
		System.Data.DataSet GetPacketForms(int? partCode, int? grpCode);
		/// <summary>
		/// num, dateEnd, filterID and p6 may be left out; each is then null.
		/// </summary>
		System.Collections.Generic.Dictionary<string, object> GetRecord(object dictName, object code, object num = default, System.DateTime? dateEnd = default, object filterID = default, object p6 = default);
		/// <summary>
		/// This overload takes the filter as a single string, whereas the other matches a
		/// dictionary of field values within one firm.
		/// </summary>
		System.Collections.Generic.Dictionary<string, object> GetRecordByFilter(int code, string filter);
		/// <summary>The record of the firm's book whose fields hold the given values; empty when none does.</summary>
		System.Collections.Generic.Dictionary<string, object> GetRecordByFilter(int code, long firm, System.Collections.Generic.Dictionary<string, object> fieldValues);
		System.Collections.Generic.Dictionary<string, object> GetRecordDirect(string p1, string p2, string cITYTYPE);
		/// <summary>
		/// This is the only GetSpr overload that hands back sprName through an out parameter.
		/// </summary>
		System.Data.DataTable GetSpr(int cd, object p2, object currentFirm, bool p4, bool p5, bool p6, out string sprName);
		System.Data.DataTable GetSpr(int classId, long currentFirm, bool p3, bool p4, out string err);
		/// <summary>
		/// This overload hands back two strings through out parameters, p9 and errcode.
		/// </summary>
		System.Data.DataTable GetSpr(int key, System.Collections.ArrayList filter, long currentFirm, bool p4, bool p5, object p6, bool p7, bool p8, out string p9, out string errcode, object p11);
		System.Data.DataTable GetSpr(object dictId, System.Collections.ArrayList arrayFilter, long currentFirm, bool isOnlyActualData, bool isAddEnabled, out string filter);
		System.Data.DataTable GetSprCERTIFbyParam(string filter);
		System.Collections.Generic.Dictionary<string, string> GetSprRowByName(string rayon, string p2, string p3 = default, string p4 = default);
		/// <summary>
		/// When field_ORG and currentFirm are left out they are null.
		/// </summary>
		System.Data.DataTable GetSprTable(string tableName, string field_ORG = default, object currentFirm = default);
		System.Data.DataTable GetSprTableSchema(object code);
		object GetUkraineCode();
		bool GetZvitExists(int code);
		/// <summary>
		/// ZvitSprDesc can be had by int id here, or by name through this member's neighbour and
		/// GetZvitSprDescByName.
		/// </summary>
		ZvitInterface.ZvitSprDesc GetZvitSprConfigById(int id);
		ZvitInterface.ZvitSprDesc GetZvitSprConfigByName(string sprName);
		/// <summary>
		/// Returns a two-level dictionary: a string key leading to string-to-string pairs.
		/// </summary>
		System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> GetZvitSprList();
		/// <summary>
		/// Reports the imported and failed row counts through out parameters, which are set however
		/// the call goes.
		/// </summary>
		void ImportFromDBF(System.Data.DataTable dt, string tableName, bool p3, object currentFirm, out int nImport, out int nError);
		void ImportHBDEPARTFromDBF(object p1, object currentFirm, out int countAllRecords, out int countFail);
		/// <summary>
		/// Returns the new row's key as a long; when currentFirm is left out it is 0.
		/// </summary>
		long InsertRow(object sprId, System.Data.DataTable streetDT, long currentFirm = default);
		System.Data.DataSet SaveMedicalInstitutionsCard(System.Data.DataSet ds);
		void UpdateHbTag(int code, string sName, string sDescr);
		void UpdateRow(object currentFirm, string code, int dictID, System.Data.DataTable dt);
		void UpdateSprAppendixDoc(int parentFormCode, int appendixFormCode, string zVIT_TYPE, string sORTNUM, bool c_DOC_SET, string userDomen);
		void UpdateSprParentDoc(int parentFormCode, string zVIT_TYPE, string pERIOD_COD, bool c_DOC_SET, string userDomen);
		ZvitInterface.ZvitSprDesc GetZvitSprDescByName(string name);
		System.Data.DataTable GetHbTag(long currentFirm);
		string GetValueByFilter(string tableName, string fieldName, string filter);
	}
}
