/*
 * Declares server-side imports of DBF and other files into a firm's reports and documents. Results
 * come back as tuples, strings or tables, and several methods also fill ref parameters for the
 * same message or code. Many imports take a Guid for progress. Files arrive either as server path
 * strings or as open FileStream objects. The TAB1 imports come in pairs of overloads with the same
 * name.
 */
using System;

namespace ZvitInterface
{
	public interface IDBFImport
	{
		(System.Data.DataTable, string) GetDBFTable(object serverFileName, ZvitInterface.CodePage currCodePage, ref string errors, bool p4);
		/// <summary>
		/// Takes the file list, firm identifiers, the user id and two flags, and reports only
		/// through the returned string.
		/// </summary>
		string Import1DFDocumentList(System.Collections.Generic.List<ZvitInterface.FileNamesSrv> files, string currentFirmEDRPOU, long userId, long currentFirm, bool isCurrFirmJur, bool demoMode);
		/// <summary>Imports whole contribution reports of the period from the DBF files on the server; the error message and the message.</summary>
		(string, string) ImportESVDBF(System.Guid progressParamId, string[] serverPathes, ZvitInterface.CodePage encoding, bool autoCalc1, bool autoCalc2, bool autoCalc3, bool recalcTab1, bool recalcTab2, bool recalcTab3, long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, long userID, ZvitInterface.EPeriodType perType, System.DateTime perDate, ref string message, bool p17);
		/// <summary>
		/// Each of the five TAB1 imports has two overloads. One takes a DBF table and a target
		/// table; the other adds an int form code and takes a result table and an output table.
		/// Both forms write text into the StringBuilder and return a DataTable.
		/// </summary>
		System.Data.DataTable Import5_TAB1(object cardCode, System.Data.DataTable dbfTable, System.Text.StringBuilder sB, System.Data.DataTable tab1);
		System.Data.DataTable Import5_TAB1(object cardCode, int formCode, System.Data.DataTable tblRst, System.Text.StringBuilder sB, System.Data.DataTable tblOutData);
		System.Data.DataTable Import6_TAB1(object cardCode, System.Data.DataTable dbfTable, System.Text.StringBuilder sB, System.Data.DataTable tab1);
		System.Data.DataTable Import6_TAB1(object cardCode, int formCode, System.Data.DataTable tblRst, System.Text.StringBuilder sB, System.Data.DataTable tblOutData);
		System.Data.DataTable Import7_TAB1(object cardCode, System.Data.DataTable dbfTable, System.Text.StringBuilder sB, System.Data.DataTable tab1);
		System.Data.DataTable Import7_TAB1(object cardCode, int formCode, System.Data.DataTable tblRst, System.Text.StringBuilder sB, System.Data.DataTable tblOutData);
		System.Data.DataTable Import8_TAB1(object cardCode, System.Data.DataTable dbfTable, System.Text.StringBuilder sB, System.Data.DataTable tab1);
		System.Data.DataTable Import8_TAB1(object cardCode, int formCode, System.Data.DataTable tblRst, System.Text.StringBuilder sB, System.Data.DataTable tblOutData);
		System.Data.DataTable Import9_TAB1(object cardCode, System.Data.DataTable dbfTable, System.Text.StringBuilder sB, System.Data.DataTable tab1);
		System.Data.DataTable Import9_TAB1(object cardCode, int formCode, System.Data.DataTable tblRst, System.Text.StringBuilder sB, System.Data.DataTable tblOutData);
		/// <summary>
		/// All three dates are nullable, so any of them may be left unset. The call returns
		/// nothing.
		/// </summary>
		void ImportGIOCAct(System.DateTime? p1, System.DateTime? p2, System.DateTime? p3, ZvitInterface.RTFDoc.RTFDocCrtParam par, System.Guid iD, System.IO.FileStream p6, System.IO.FileStream p7, object p8);
		/// <summary>
		/// The result is a byte rather than a bool, so it can carry more than a yes/no outcome.
		/// </summary>
		byte ImportPossibleMsg(object serverFileName, object currentFirmEDRPOU);
		(long CardCode, string Result_message) ImportRNN(string p1, string txtExtension, ZvitInterface.DocNaklRstParam prmNN, System.Guid at_id, object currentFirm, object currentFirmEDRPOU, object userID, object isCurrFirmJur, ZvitInterface.CodePage cP, ref long cardCode, ref string result_message, ZvitInterface.ImpRNNType impRnnType);
		/// <summary>
		/// Takes fifteen FileStream arguments, p5 through p19, told apart only by position, so
		/// callers must keep their order exactly.
		/// </summary>
		void ImportVodokanal(ZvitInterface.DocCrtParam p, System.Guid id, string fioBuch, string iPN, System.IO.FileStream p5, System.IO.FileStream p6, System.IO.FileStream p7, System.IO.FileStream p8, System.IO.FileStream p9, System.IO.FileStream p10, System.IO.FileStream p11, System.IO.FileStream p12, System.IO.FileStream p13, System.IO.FileStream p14, System.IO.FileStream p15, System.IO.FileStream p16, System.IO.FileStream p17, System.IO.FileStream p18, System.IO.FileStream p19, int edition, object @checked, object p22);
		/// <summary>
		/// Takes twelve positional FileStream arguments, p5 through p16, three fewer than
		/// ImportVodokanal.
		/// </summary>
		void ImportVodokanal2(ZvitInterface.DocCrtParam docParam, System.Guid iD, string fioBuch, string iPN, System.IO.FileStream p5, System.IO.FileStream p6, System.IO.FileStream p7, System.IO.FileStream p8, System.IO.FileStream p9, System.IO.FileStream p10, System.IO.FileStream p11, System.IO.FileStream p12, System.IO.FileStream p13, System.IO.FileStream p14, System.IO.FileStream p15, System.IO.FileStream p16, object p17, object @checked);
		/// <summary>
		/// Takes eleven positional streams, p5 through p15, plus the lim0, lim1 and lim9 flags that
		/// the array-based imports below also take.
		/// </summary>
		void ImportVodokanalAct(System.DateTime perDate, ZvitInterface.RTFDoc.RTFDocCrtParam par, System.Guid iD, string fioBuch, System.IO.FileStream p5, System.IO.FileStream p6, System.IO.FileStream p7, System.IO.FileStream p8, System.IO.FileStream p9, System.IO.FileStream p10, System.IO.FileStream p11, System.IO.FileStream p12, System.IO.FileStream p13, System.IO.FileStream p14, System.IO.FileStream p15, object p16, object @checked, bool lim0, bool lim1, bool lim9);
		/// <summary>
		/// This and the next two imports take an array of streams with a separate array of file
		/// names, instead of fixed stream slots.
		/// </summary>
		void ImportVodokanalAct776(System.DateTime perDate, ZvitInterface.RTFDoc.RTFDocCrtParam par, System.Guid iD, System.IO.FileStream[] all, string[] fileNames);
		void ImportVodokanalPD802(System.DateTime perDate, ZvitInterface.RTFDoc.RTFDocCrtParam par, System.Guid progressId, System.IO.FileStream[] all, string[] fileNames, bool lim0, bool lim1, bool lim9);
		void ImportVodokanalRah(ZvitInterface.RTFDoc.RTFDocCrtParam par, System.Guid id, System.IO.FileStream[] all, string[] fileNames, bool lim0, bool lim1, bool lim9);
		/// <summary>Imports the joint report (ЄСВ and 1ДФ) of the period from its appendixes' DBF files on the server, into the
		/// existing report or a new one of the given flags and number; the error message and the message.</summary>
		(string, string) ImportEsv1Df(long? existingYrCode, System.Guid progressParamId, ZvitInterface.Esv1DfDbfFile[] files, ZvitInterface.CodePage encoding, bool autoCalcYr1, bool autoCalcYr2, long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, long userID, ZvitInterface.EPeriodType perType, System.DateTime perDate, ZvitInterface.DocFlags newFlags, long? pNum, ref string message);
		/// <summary>Imports the rows of a DBF table into the 1ДФ appendix (appendix 4) of the card; the import's protocol.</summary>
		string ImportEsv1DF_1DF_Document(long cardCode, System.Data.DataTable table, ZvitInterface.Esv1DfDbfFile file, string currentFirmEDRPOU, long userID, long currentFirm, bool isCurrFirmJur, bool demoMode, bool p9);
		/// <summary>
		/// Reports through the returned tuple as well as the ref duplicate count, message and
		/// duplicate list. The code page here is a plain int, unlike the CodePage enum the other
		/// imports use.
		/// </summary>
		System.Tuple<int, string, System.Collections.Generic.List<string>> ImportPartnerDBF(System.Collections.Generic.List<string> srvFiles, System.Guid id, int currentGrpCode, long currentFirm, int codePage, int tableCnt, ref int duplicatesCount, ref string resultMessage, ref System.Collections.Generic.List<string> lstDuplicates, long userID, bool canUseBankStatementsFeatures);
	}
}
