/*
 * Declares universal import. Templates are found by int code or character code, read and saved as
 * a DataSet, and their parameters filled from UniversalImportDocPrms. Files reach the server
 * through SaveFile, which takes a list of FileNamesSrv and returns one, and DeleteFiles takes such
 * a list. ImportDoc runs from UniversalImportDocPrms and answers a string.
 */
using System;

namespace ZvitInterface
{
	public interface IUniImp
	{
		bool CheckExistsTmplCode(int codeTmpl);
		void DeleteFiles(System.Collections.Generic.List<ZvitInterface.FileNamesSrv> lstFileNames);
		bool ExistsUserPrimaryDocTmpl(object charCode, object globalTmplGUID, object currentFirm);
		object GetDocTypToImport();
		int GetDocTypeByFormcode(int fr);
		object GetDocsToImport(int docType, object currentFirm, object currentFirmEDRPOU);
		System.Data.DataSet GetTemplateByCode(int codeTmpl);
		/// <summary>The universal import's templates the firm may use (its own and the system ones): CODE and NAME a row.</summary>
		System.Data.DataTable GetTemplateList(long currentFirm);
		/// <summary>
		/// Takes a UniversalImportDocPrms and returns an object of the same type.
		/// </summary>
		ZvitInterface.UniversalImportDocPrms GetTemplateParams(ZvitInterface.UniversalImportDocPrms uidp);
		System.Data.DataTable GetTmplFormCodeAndFileType(int tmplCode);
		int GetTmplTabCnt(int tmplCode);
		string ImportDoc(ZvitInterface.UniversalImportDocPrms importDocParams);
		/// <summary>
		/// Takes the buffer, a long byte count, an int marker and the current FileNamesSrv list,
		/// and returns a list a caller can pass to the next call or to DeleteFiles.
		/// </summary>
		System.Collections.Generic.List<ZvitInterface.FileNamesSrv> SaveFile(string p1, byte[] fileBuffer, long readbyte, int firstLastFileNM, System.Collections.Generic.List<ZvitInterface.FileNamesSrv> lstFNs);
		void UpdateTemplate(System.Data.DataSet dsTmpl);
		/// <summary>
		/// Maps a character code to the int template code the other members take.
		/// </summary>
		int GetTmplCodeByCharCode(string tmplCharCode);
	}
}
