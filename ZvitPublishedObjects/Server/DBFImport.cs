using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using ZvData;
using ZvitInterface;
using ZvitInterface.DBF;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The imports from DBF files, published for IDBFImport: the files come up into the server's temporary folder
	/// (IUniImp.SaveFile) and are read by ZvitInterface.DBF.TDBFImport. ImportRNN fills the register of tax invoices
	/// (FJ1201501) of a period, type and portion from a DBF whose fields are named as the register's lines' columns:
	/// a row with a TAB2_ value is an outgoing line (FJ1201501_TAB2), any other an incoming one (TAB1); the register's
	/// card is made (IReps.CreateDocument) when the portion has none. The other members throw NotImplementedException.
	/// </summary>
	public class DBFImport : MarshalByRefObject, IDBFImport
	{
		public (long CardCode, string Result_message) ImportRNN(string p1, string txtExtension, DocNaklRstParam prmNN, Guid at_id, object currentFirm, object currentFirmEDRPOU, object userID, object isCurrFirmJur, CodePage cP, ref long cardCode, ref string result_message, ImpRNNType impRnnType)
		{
			if (txtExtension != ".DBF")
				throw new NotImplementedException(); // no file shows the text file's layout
			DataTable rows;
			try
			{
				rows = TDBFImport.GetDataTable(p1, cP);
			}
			finally
			{
				System.IO.File.Delete(p1); // the uploaded copy
			}
			var lines = new Dictionary<string, DataTable>();
			foreach (string tab in new[] { "TAB1", "TAB2" })
				DB.FillTableNC(lines[tab] = new DataTable(), "SELECT * FROM FJ1201501_" + tab + " WHERE 1 = 0");
			bool any = false;
			foreach (DataColumn column in rows.Columns)
				any |= column.ColumnName.StartsWith("TAB1_") || column.ColumnName.StartsWith("TAB2_");
			if (!any)
				return (0, "У файлі немає полів рядків реєстру (TAB1_..., TAB2_...)");

			bool jur = Convert.ToBoolean(isCurrFirmJur);
			int portion = prmNN.PortionRNN == null ? 1 : prmNN.PortionRNN.PortionNum;
			// the register anew (NEWPORTION: the client left the period's last portion alone) fills that portion's card as
			// the first; a new portion (REPLACE) or rows added (INSERT) the card of their portion
			cardCode = impRnnType == ImpRNNType.NEWPORTION
				? new Nakl().GetCardcodeByPeriodAndNaklType_LastPortion(prmNN.PerDate, (int)prmNN.PerType, prmNN.IDOrg, (long)prmNN.RstType, jur)
				: TypedRows.Long(DB.ExecuteScalarNC("SELECT M.CARDCODE FROM FJ1201501_MAIN M, CARD C WHERE C.CODE = M.CARDCODE AND C.IDORG = @org AND C.PERTYPE = @type"
				+ " AND C.PERDATE = @date AND M.RSTTYPE = @rst AND COALESCE(M.HNP, 1) = @hnp AND COALESCE(C.DELETED, 0) <> 1 AND COALESCE(C.MOVETYPE, 0) = 0 ORDER BY M.CARDCODE DESC",
				"org", prmNN.IDOrg, "type", (int)prmNN.PerType, "date", prmNN.PerDate, "rst", (int)prmNN.RstType, "hnp", portion));
			if (cardCode == 0)
			{
				cardCode = new Reps().CreateDocument(new DocCrtParam { FormCode = NaklFunction.GetNaklRstFormCodeLast(prmNN.RstType, prmNN.PerDate, jur), PerType = prmNN.PerType,
					PerDate = prmNN.PerDate, IDOrg = prmNN.IDOrg, OrgEDRPOU = Convert.ToString(currentFirmEDRPOU), CrtUserId = Convert.ToInt64(userID), Flags = 1, CtrlSum = -1 });
				DB.ExecuteNC("INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@card, @rst, 0, @hnp)", "card", cardCode, "rst", (int)prmNN.RstType, "hnp", portion);
			}
			else if (impRnnType != ImpRNNType.INSERT)
			{
				foreach (string tab in lines.Keys) // a new or replaced portion holds the file's lines alone
					DB.ExecuteNC("DELETE FROM FJ1201501_" + tab + " WHERE CARDCODE = @card", "card", cardCode);
				DB.ExecuteNC("UPDATE FJ1201501_MAIN SET HNP = @hnp WHERE CARDCODE = @card", "hnp", portion, "card", cardCode);
			}

			var progress = new Progress().GetProgressParam(at_id);
			if (progress != null)
				progress.ProgressMax = rows.Rows.Count;
			foreach (DataRow row in rows.Rows)
			{
				string tab = "TAB1";
				foreach (DataColumn column in rows.Columns)
					if (column.ColumnName.StartsWith("TAB2_") && !row.IsNull(column))
						tab = "TAB2";
				var names = new StringBuilder("CARDCODE, RECNO");
				var values = new StringBuilder("@CARDCODE, @RECNO");
				var prms = new List<object> { "CARDCODE", cardCode, "RECNO",
					TypedRows.Long(DB.ExecuteScalarNC("SELECT COALESCE(MAX(RECNO), 0) + 1 FROM FJ1201501_" + tab + " WHERE CARDCODE = @card", "card", cardCode)) };
				foreach (DataColumn column in rows.Columns)
				{
					DataColumn target = lines[tab].Columns[column.ColumnName];
					if (target == null || !column.ColumnName.StartsWith(tab + "_") || row.IsNull(column))
						continue;
					names.Append(", " + target.ColumnName);
					values.Append(", @" + column.ColumnName);
					prms.Add(column.ColumnName);
					prms.Add(target.DataType == typeof(string) ? Convert.ToString(row[column], CultureInfo.InvariantCulture).Trim()
						: Convert.ChangeType(row[column], target.DataType, CultureInfo.InvariantCulture));
				}
				DB.ExecuteNC("INSERT INTO FJ1201501_" + tab + " (" + names + ") VALUES (" + values + ")", prms.ToArray());
				if (progress != null)
					progress.ProgressCur++;
			}
			result_message = String.Empty;
			return (cardCode, result_message);
		}

		/// <summary>The rows of a DBF file on the server in the code page given.</summary>
		public (DataTable, string) GetDBFTable(object serverFileName, CodePage currCodePage, ref string errors, bool p4)
		{
			return (TDBFImport.GetDataTable(Convert.ToString(serverFileName), currCodePage), errors);
		}
		public string Import1DFDocumentList(List<FileNamesSrv> files, string currentFirmEDRPOU, long userId, long currentFirm, bool isCurrFirmJur, bool demoMode) { throw new NotImplementedException(); }
		public (string, string) ImportESVDBF(Guid progressParamId, string[] serverPathes, CodePage encoding, bool autoCalc1, bool autoCalc2, bool autoCalc3, bool recalcTab1, bool recalcTab2, bool recalcTab3, long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, long userID, EPeriodType perType, DateTime perDate, ref string message, bool p17) { throw new NotImplementedException(); }
		public DataTable Import5_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { throw new NotImplementedException(); }
		public DataTable Import5_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { throw new NotImplementedException(); }
		public DataTable Import6_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { throw new NotImplementedException(); }
		public DataTable Import6_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { throw new NotImplementedException(); }
		public DataTable Import7_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { throw new NotImplementedException(); }
		public DataTable Import7_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { throw new NotImplementedException(); }
		public DataTable Import8_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { throw new NotImplementedException(); }
		public DataTable Import8_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { throw new NotImplementedException(); }
		public DataTable Import9_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { throw new NotImplementedException(); }
		public DataTable Import9_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { throw new NotImplementedException(); }
		public void ImportGIOCAct(DateTime? p1, DateTime? p2, DateTime? p3, ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid iD, System.IO.FileStream p6, System.IO.FileStream p7, object p8) { throw new NotImplementedException(); }
		public byte ImportPossibleMsg(object serverFileName, object currentFirmEDRPOU) { throw new NotImplementedException(); }
		public void ImportVodokanal(DocCrtParam p, Guid id, string fioBuch, string iPN, System.IO.FileStream p5, System.IO.FileStream p6, System.IO.FileStream p7, System.IO.FileStream p8, System.IO.FileStream p9, System.IO.FileStream p10, System.IO.FileStream p11, System.IO.FileStream p12, System.IO.FileStream p13, System.IO.FileStream p14, System.IO.FileStream p15, System.IO.FileStream p16, System.IO.FileStream p17, System.IO.FileStream p18, System.IO.FileStream p19, int edition, object @checked, object p22) { throw new NotImplementedException(); }
		public void ImportVodokanal2(DocCrtParam docParam, Guid iD, string fioBuch, string iPN, System.IO.FileStream p5, System.IO.FileStream p6, System.IO.FileStream p7, System.IO.FileStream p8, System.IO.FileStream p9, System.IO.FileStream p10, System.IO.FileStream p11, System.IO.FileStream p12, System.IO.FileStream p13, System.IO.FileStream p14, System.IO.FileStream p15, System.IO.FileStream p16, object p17, object @checked) { throw new NotImplementedException(); }
		public void ImportVodokanalAct(DateTime perDate, ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid iD, string fioBuch, System.IO.FileStream p5, System.IO.FileStream p6, System.IO.FileStream p7, System.IO.FileStream p8, System.IO.FileStream p9, System.IO.FileStream p10, System.IO.FileStream p11, System.IO.FileStream p12, System.IO.FileStream p13, System.IO.FileStream p14, System.IO.FileStream p15, object p16, object @checked, bool lim0, bool lim1, bool lim9) { throw new NotImplementedException(); }
		public void ImportVodokanalAct776(DateTime perDate, ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid iD, System.IO.FileStream[] all, string[] fileNames) { throw new NotImplementedException(); }
		public void ImportVodokanalPD802(DateTime perDate, ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid progressId, System.IO.FileStream[] all, string[] fileNames, bool lim0, bool lim1, bool lim9) { throw new NotImplementedException(); }
		public void ImportVodokanalRah(ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid id, System.IO.FileStream[] all, string[] fileNames, bool lim0, bool lim1, bool lim9) { throw new NotImplementedException(); }
		public (string, string) ImportEsv1Df(long? existingYrCode, Guid progressParamId, Esv1DfDbfFile[] files, CodePage encoding, bool autoCalcYr1, bool autoCalcYr2, long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, long userID, EPeriodType perType, DateTime perDate, DocFlags newFlags, long? pNum, ref string message) { throw new NotImplementedException(); }
		public string ImportEsv1DF_1DF_Document(long cardCode, DataTable table, Esv1DfDbfFile file, string currentFirmEDRPOU, long userID, long currentFirm, bool isCurrFirmJur, bool demoMode, bool p9) { throw new NotImplementedException(); }
		public Tuple<int, string, List<string>> ImportPartnerDBF(List<string> srvFiles, Guid id, int currentGrpCode, long currentFirm, int codePage, int tableCnt, ref int duplicatesCount, ref string resultMessage, ref List<string> lstDuplicates, long userID, bool canUseBankStatementsFeatures) { throw new NotImplementedException(); }
	}
}
