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
	/// card is made (IReps.CreateDocument) when the portion has none. ImportPossibleMsg and Import1DFDocumentList check
	/// and import the tax office's 1DF files as 1DF reports, ImportEsv1DF_1DF_Document one into a joint ESV/1DF report's appendix 4;
	/// Import5..9_TAB1 the contribution report's and the ESV/1DF appendixes' tables from files of their columns, ImportESVDBF the
	/// contribution report from the files of its tables, ImportEsv1Df the ESV/1DF report's appendixes, ImportPartnerDBF the partners' tables. The other members
	/// throw NotImplementedException.
	/// </summary>
	public class DBFImport : MarshalByRefObject, IDBFImport
	{
		public (long CardCode, string Result_message) ImportRNN(string p1, string txtExtension, DocNaklRstParam prmNN, Guid at_id, object currentFirm, object currentFirmEDRPOU, object userID, object isCurrFirmJur, CodePage cP, ref long cardCode, ref string result_message, ImpRNNType impRnnType)
		{
			if (txtExtension != ".DBF")
				throw new NotImplementedException(); // no file shows the text file's layout
			DataTable rows = Uploaded(p1, cP);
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
				if (DB.DbKind == ZvitServerData.RDBMS.FB) // Firebird's lines take their CODE from the generator (PostgreSQL's are serial)
					using (var con = DB.NewConnect())
					{
						names.Append(", CODE");
						values.Append(", @CODE");
						prms.AddRange(new object[] { "CODE", DB.Gen_Id(con, "GEN_FJ1201501_" + tab + "_ID") });
					}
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
		/// <summary>The fields a 1DF file (the tax office's DBF of the form 1ДФ) must have, as DocManager.AddRows1DFDocument checks them.</summary>
		private static readonly string[] Fields1DF = { "NP", "PERIOD", "RIK", "KOD", "TYP", "TIN" };

		/// <summary>Reads an uploaded file (in the code page given, unknown: as the file marks it) and deletes it.</summary>
		private static DataTable Uploaded(string serverFileName, CodePage codePage = CodePage.CP_Unknown)
		{
			try
			{
				return TDBFImport.GetDataTable(serverFileName, codePage);
			}
			finally
			{
				System.IO.File.Delete(serverFileName);
			}
		}

		/// <summary>Whether a 1DF file may be imported: 2 it lacks a 1DF field, 1 its first row's KOD is not the firm's EDRPOU,
		/// 4 nothing found against it (3, no FoxPro driver, is not given: the file is read without one).</summary>
		public byte ImportPossibleMsg(object serverFileName, object currentFirmEDRPOU)
		{
			DataTable rows = Uploaded(Convert.ToString(serverFileName));
			foreach (string field in Fields1DF)
				if (!rows.Columns.Contains(field))
					return 2;
			if (rows.Rows.Count > 0 && Convert.ToString(rows.Rows[0]["KOD"]).Trim() != Convert.ToString(currentFirmEDRPOU))
				return 1;
			return 4;
		}

		/// <summary>
		/// Makes a 1DF report of each file: the form of its year (RIK) as the client's import of rows chooses it (J0500104 from
		/// 2014, J0500103 from 2011, J0500102 before; F... for a person), of the quarter PERIOD, its TAB1 a row a person (NP up to
		/// 99990) with the columns that import fills; saved through Reps. The protocol names each file's document or fault.
		/// </summary>
		public string Import1DFDocumentList(List<FileNamesSrv> files, string currentFirmEDRPOU, long userId, long currentFirm, bool isCurrFirmJur, bool demoMode)
		{
			var proto = new StringBuilder();
			var reps = new Reps();
			foreach (FileNamesSrv file in files)
			{
				string name = System.IO.Path.GetFileName(file.clientFileName);
				DataTable rows = Uploaded(file.serverFileName);
				if (rows.Rows.Count == 0 || Array.Exists(Fields1DF, f => !rows.Columns.Contains(f)))
				{
					proto.AppendLine(name + ": не є файлом 1ДФ");
					continue;
				}
				int year = Convert.ToInt32(rows.Rows[0]["RIK"]), quarter = Convert.ToInt32(rows.Rows[0]["PERIOD"]);
				string charCode = year >= 2014 ? (isCurrFirmJur ? "J0500104" : "F0500104") : year >= 2011 ? (isCurrFirmJur ? "J0500103" : "F0500103") : "J0500102";
				long form = TypedRows.Long(DB.ExecuteScalarNC("SELECT MIN(CODE) FROM FORM WHERE CHARCODE = @charcode", "charcode", charCode));
				if (form == 0)
				{
					proto.AppendLine(name + ": немає форми " + charCode);
					continue;
				}
				long card = reps.CreateDocument(new DocCrtParam { IDOrg = currentFirm, OrgEDRPOU = currentFirmEDRPOU, FormCode = form, PerType = EPeriodType.Quarter,
					PerDate = new DateTime(year, (quarter - 1) * 3 + 1, 1), CrtUserId = userId });
				int count;
				using (ZDocumentImplData doc = reps.OpenDocument(card, true))
				{
					count = Rows1DF(doc.GetDocumentDS().Tables["TAB1"], rows);
					reps.Save(doc, false);
				}
				proto.AppendLine(String.Format("{0}: імпортовано {1}, {2} квартал {3} року, рядків {4}", name, charCode, quarter, year, count));
			}
			return proto.ToString();
		}

		/// <summary>A 1DF file's rows into a document's TAB1: a row a person (NP up to 99990) with the columns the client's import of
		/// rows fills (DocManager.AddRows1DFDocument) that the form has; gives the rows' count.</summary>
		private static int Rows1DF(DataTable tab, DataTable rows)
		{
			int count = 0;
			foreach (DataRow r in rows.Rows)
			{
				if (!r.IsNull("NP") && Convert.ToInt32(r["NP"]) > 99990)
					continue;
				DataRow line = tab.Rows.Add();
				Set(line, "TAB1_A2", Convert.ToString(r["TIN"]).Trim());
				Set(line, "TAB1_A3", Value(r, "S_DOX"));
				Set(line, "TAB1_A31", Value(r, "S_NAR"));
				Set(line, "TAB1_A41", Value(r, "S_TAXN"));
				Set(line, "TAB1_A4", rows.Columns.Contains("S_TAXP") ? Value(r, "S_TAXP") : Value(r, "S_TAX"));
				int dox = Convert.ToInt32(Value(r, "OZN_DOX") == DBNull.Value ? 0 : r["OZN_DOX"]);
				Set(line, "TAB1_A5", dox);
				Set(line, "TAB1_A51", dox.ToString("00"));
				Set(line, "TAB1_A6", Value(r, "D_PRIYN"));
				Set(line, "TAB1_A7", Value(r, "D_ZVILN"));
				int pilg = Convert.ToInt32(Value(r, "OZN_PILG") == DBNull.Value ? 0 : r["OZN_PILG"]);
				Set(line, "TAB1_A8", pilg);
				Set(line, "TAB1_A81", pilg >= 1 ? pilg.ToString("00") : "-");
				count++;
			}
			return count;
		}

		private static object Value(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
		}

		/// <summary>A value into the document's column, when its template has it.</summary>
		private static void Set(DataRow line, string column, object value)
		{
			if (line.Table.Columns.Contains(column) && value != DBNull.Value)
				line[column] = Convert.ChangeType(value, line.Table.Columns[column].DataType, CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Table 5 ... 9 of the contribution report (FE0405C01 ... FE0409C01) or an appendix of the joint ESV/1DF report
		/// from a DBF file whose fields are named as the table's columns (as the registers' lists of the file's fields and
		/// the forms' grids name them; SEASON read as SEAZON, as the registers accept it): each row into the card's table
		/// the client hands, numbered from 1. A row the table refuses is named in the protocol, and, as the monthly
		/// personification's import of the same files (ImportMonthPers) does, one such row cancels the table.
		/// </summary>
		private static DataTable Rows(int table, object cardCode, DataTable dbf, StringBuilder protocol, DataTable tab1)
		{
			int errors = 0;
			foreach (DataRow row in dbf.Rows)
				try
				{
					DataRow line = tab1.NewRow();
					foreach (DataColumn column in dbf.Columns)
					{
						string name = column.ColumnName == "SEASON" ? "SEAZON" : column.ColumnName;
						if (tab1.Columns.Contains(name) && !row.IsNull(column) && name != "CODE")
							line[name] = row[column] is string text ? text.Trim() : row[column];
					}
					line["CARDCODE"] = cardCode;
					line["RECNO"] = tab1.Rows.Count + 1;
					tab1.Rows.Add(line);
				}
				catch (Exception ex)
				{
					if (errors++ == 0)
						protocol.AppendLine("Таблиця " + table + ".");
					protocol.AppendLine(String.Format("Рядок {0} ІПН {1} : ", dbf.Rows.IndexOf(row) + 1, Convert.ToString(Value(row, "NUMIDENT")).Trim()));
					protocol.AppendLine(" - " + ex.Message);
				}
			if (errors > 0)
			{
				tab1.Clear();
				protocol.AppendLine("Імпорт таблиці " + table + " скасовано.");
			}
			return tab1;
		}
		/// <summary>A new card's table TAB1 as the registers' add of rows takes it: without the new document's blank row, with
		/// the keys' columns.</summary>
		private static DataTable NewTab1(Reps reps, long card)
		{
			DataTable tab1 = reps.OpenDocumentWithoutData(card, false).GetDocumentDS().Tables["TAB1"];
			tab1.Rows.Clear();
			foreach (string column in new[] { "CODE", "CARDCODE", "RECNO" })
				if (!tab1.Columns.Contains(column))
					tab1.Columns.Add(column, typeof(long));
			return tab1;
		}
		/// <summary>
		/// The contribution report of the period from the files of its tables 5 ... 9 (the register's import dialog gives
		/// them in this order, an empty path for a table left out), as the monthly personification's client import
		/// (ImportMonthPers.ImportDBF) makes its packet: the report of the register's main form (as IContribution's
		/// GetDocByFormCode takes it), under it a card of each table's form in force, its rows as Import5..9_TAB1 make them,
		/// written through IContribution.UpdateTable; a table left with no rows is deleted, the report too when none is
		/// kept; its tables 1 ... 3 reckoned (UpdateShortCutForPerson) after a clean import. Gives the protocol.
		/// </summary>
		public (string, string) ImportESVDBF(Guid progressParamId, string[] serverPathes, CodePage encoding, bool autoCalc1, bool autoCalc2, bool autoCalc3, bool recalcTab1, bool recalcTab2, bool recalcTab3, long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, long userID, EPeriodType perType, DateTime perDate, ref string message, bool p17)
		{
			var reps = new Reps();
			var contribution = new Contribution();
			Func<DateTime, bool, int>[] tables = { ContibutionFunc.GetTab5_4ByPeriod, ContibutionFunc.GetTab6_4ByPeriod, ContibutionFunc.GetTab7_4ByPeriod,
				ContibutionFunc.GetTab8_4ByPeriod, ContibutionFunc.GetTab9_4ByPeriod };
			var crt = new DocCrtParam { FormCode = perDate >= ZMonthPersValidate.Date01_2016 ? ContibutionFunc.GetYrl4ByPeriod(perDate, isCurrFirmJur) : 11766,
				PerType = perType, PerDate = perDate, IDOrg = currentFirm, OrgEDRPOU = currentFirmEDRPOU, CtrlSum = -1, CrtUserId = userID };
			long report = reps.CreateDocument(crt);
			var protocol = new StringBuilder();
			var progress = new Progress().GetProgressParam(progressParamId);
			if (progress != null)
				progress.ProgressMax = serverPathes.Length;
			bool kept = false;
			for (int i = 0; i < serverPathes.Length && i < tables.Length; i++)
			{
				if (String.IsNullOrEmpty(serverPathes[i]))
					continue;
				crt.FormCode = tables[i](perDate, isCurrFirmJur);
				if (crt.FormCode == 0)
				{
					protocol.AppendLine("Таблиця " + (i + 5) + ": немає форми, чинної в періоді.");
					continue;
				}
				crt.IDParent = report;
				crt.CtrlSum = 1;
				long card = reps.CreateDocument(crt);
				DataTable tab1 = NewTab1(reps, card);
				if (Rows(i + 5, card, Uploaded(serverPathes[i], encoding), protocol, tab1).Rows.Count > 0)
				{
					contribution.UpdateTable(card, tab1, "FE040" + (i + 5) + "C01_TAB1", true);
					kept = true;
				}
				else
					reps.DeleteDocument(card);
				if (progress != null)
					progress.ProgressCur++;
			}
			if (!kept)
				reps.DeleteDocument(report);
			else if (protocol.Length == 0)
				contribution.UpdateShortCutForPerson(report, autoCalc1, autoCalc2, autoCalc3, currentFirm, recalcTab1, recalcTab2, recalcTab3);
			return (protocol.Length == 0 ? "Імпорт виконано вдало." : protocol.ToString(), message);
		}
		public DataTable Import5_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { return Rows(5, cardCode, dbfTable, sB, tab1); }
		public DataTable Import5_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { return Rows(5, cardCode, tblRst, sB, tblOutData); }
		public DataTable Import6_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { return Rows(6, cardCode, dbfTable, sB, tab1); }
		public DataTable Import6_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { return Rows(6, cardCode, tblRst, sB, tblOutData); }
		public DataTable Import7_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { return Rows(7, cardCode, dbfTable, sB, tab1); }
		public DataTable Import7_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { return Rows(7, cardCode, tblRst, sB, tblOutData); }
		public DataTable Import8_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { return Rows(8, cardCode, dbfTable, sB, tab1); }
		public DataTable Import8_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { return Rows(8, cardCode, tblRst, sB, tblOutData); }
		public DataTable Import9_TAB1(object cardCode, DataTable dbfTable, StringBuilder sB, DataTable tab1) { return Rows(9, cardCode, dbfTable, sB, tab1); }
		public DataTable Import9_TAB1(object cardCode, int formCode, DataTable tblRst, StringBuilder sB, DataTable tblOutData) { return Rows(9, cardCode, tblRst, sB, tblOutData); }
		public void ImportGIOCAct(DateTime? p1, DateTime? p2, DateTime? p3, ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid iD, System.IO.FileStream p6, System.IO.FileStream p7, object p8) { throw new NotImplementedException(); }
		public void ImportVodokanal(DocCrtParam p, Guid id, string fioBuch, string iPN, System.IO.FileStream p5, System.IO.FileStream p6, System.IO.FileStream p7, System.IO.FileStream p8, System.IO.FileStream p9, System.IO.FileStream p10, System.IO.FileStream p11, System.IO.FileStream p12, System.IO.FileStream p13, System.IO.FileStream p14, System.IO.FileStream p15, System.IO.FileStream p16, System.IO.FileStream p17, System.IO.FileStream p18, System.IO.FileStream p19, int edition, object @checked, object p22) { throw new NotImplementedException(); }
		public void ImportVodokanal2(DocCrtParam docParam, Guid iD, string fioBuch, string iPN, System.IO.FileStream p5, System.IO.FileStream p6, System.IO.FileStream p7, System.IO.FileStream p8, System.IO.FileStream p9, System.IO.FileStream p10, System.IO.FileStream p11, System.IO.FileStream p12, System.IO.FileStream p13, System.IO.FileStream p14, System.IO.FileStream p15, System.IO.FileStream p16, object p17, object @checked) { throw new NotImplementedException(); }
		public void ImportVodokanalAct(DateTime perDate, ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid iD, string fioBuch, System.IO.FileStream p5, System.IO.FileStream p6, System.IO.FileStream p7, System.IO.FileStream p8, System.IO.FileStream p9, System.IO.FileStream p10, System.IO.FileStream p11, System.IO.FileStream p12, System.IO.FileStream p13, System.IO.FileStream p14, System.IO.FileStream p15, object p16, object @checked, bool lim0, bool lim1, bool lim9) { throw new NotImplementedException(); }
		public void ImportVodokanalAct776(DateTime perDate, ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid iD, System.IO.FileStream[] all, string[] fileNames) { throw new NotImplementedException(); }
		public void ImportVodokanalPD802(DateTime perDate, ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid progressId, System.IO.FileStream[] all, string[] fileNames, bool lim0, bool lim1, bool lim9) { throw new NotImplementedException(); }
		public void ImportVodokanalRah(ZvitInterface.RTFDoc.RTFDocCrtParam par, Guid id, System.IO.FileStream[] all, string[] fileNames, bool lim0, bool lim1, bool lim9) { throw new NotImplementedException(); }
		/// <summary>
		/// The joint ESV/1DF report's appendixes from their files (the register's import dialog names each file's form): into
		/// the report chosen (existingYrCode), else a new one of the form in force, of the flags and number (PNUM) the add's
		/// dialog gave, as the register's copy makes one; a card of each file's appendix under it as the register's add
		/// makes one (appendix 4 keeps its check sum), its rows as the register's add of rows reads the same files: appendix
		/// 4 a 1DF file (ImportEsv1DF_1DF_Document), appendixes 1, 2, 3, 5, 6 files of the layouts of the contribution
		/// report's tables 6, 8, 9, 5, 7 (Import5..9_TAB1, written through IContribution.UpdateTable). An appendix left with
		/// no rows is deleted. Gives the protocol; the report's own reckoning from its appendixes (autoCalcYr1/2) is in no file.
		/// </summary>
		public (string, string) ImportEsv1Df(long? existingYrCode, Guid progressParamId, Esv1DfDbfFile[] files, CodePage encoding, bool autoCalcYr1, bool autoCalcYr2, long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, long userID, EPeriodType perType, DateTime perDate, DocFlags newFlags, long? pNum, ref string message)
		{
			var reps = new Reps();
			var crt = new DocCrtParam { PerType = perType, PerDate = perDate, IDOrg = currentFirm, OrgEDRPOU = currentFirmEDRPOU, CrtUserId = userID, Flags = (int)newFlags, CtrlSum = -1,
				FormCode = (int)Esv1DfFunctions.GetActualYrFomCode(isCurrFirmJur, perType) };
			long report = existingYrCode ?? reps.CreateDocument(crt);
			if (existingYrCode == null && pNum != null)
				using (ZDocumentImplData doc = reps.OpenDocument(report, false))
				{
					doc.GetDocumentInstance().SetValue("PNUM", pNum.Value);
					reps.Save(doc, false);
				}
			var appendixes = new (Func<long, bool> Is, int Table, string Name)[] { (Esv1DfFunctions.IsDod1Form, 6, Esv1DfConstData.TABName_FJ0510106_TAB1),
				(Esv1DfFunctions.IsDod2Form, 8, Esv1DfConstData.TABName_FJ0510206_TAB1), (Esv1DfFunctions.IsDod3Form, 9, Esv1DfConstData.TABName_FJ0510306_TAB1),
				(Esv1DfFunctions.IsDod5Form, 5, Esv1DfConstData.TABName_FJ0510506_TAB1), (Esv1DfFunctions.IsDod6Form, 7, Esv1DfConstData.TABName_FJ0510606_TAB1) };
			var protocol = new StringBuilder();
			var progress = new Progress().GetProgressParam(progressParamId);
			if (progress != null)
				progress.ProgressMax = files.Length;
			foreach (Esv1DfDbfFile file in files)
			{
				crt.FormCode = file.FormCode;
				crt.IDParent = report;
				crt.CtrlSum = Esv1DfFunctions.IsDod4Form(file.FormCode) ? 0 : -1;
				long card = reps.CreateDocument(crt);
				DataTable rows = Uploaded(file.FileName, encoding);
				var appendix = Array.Find(appendixes, a => a.Is(file.FormCode));
				if (appendix.Name == null)
					protocol.AppendLine(ImportEsv1DF_1DF_Document(card, rows, file, currentFirmEDRPOU, userID, currentFirm, isCurrFirmJur, false, true));
				else
				{
					DataTable tab1 = NewTab1(reps, card);
					if (Rows(appendix.Table, card, rows, protocol, tab1).Rows.Count > 0)
						new Contribution().UpdateTable(card, tab1, appendix.Name, true);
					else
						reps.DeleteDocument(card);
				}
				if (progress != null)
					progress.ProgressCur++;
			}
			return (protocol.Length == 0 ? "Імпорт виконано вдало." : protocol.ToString(), message);
		}
		/// <summary>
		/// Appendix 4 of a joint ESV/1DF report (the 1DF part) from a 1DF file the client read: its rows added to the card's
		/// table as a 1DF report's (Import1DFDocumentList; the appendix's columns of the same names), saved through Reps.
		/// </summary>
		public string ImportEsv1DF_1DF_Document(long cardCode, DataTable table, Esv1DfDbfFile file, string currentFirmEDRPOU, long userID, long currentFirm, bool isCurrFirmJur, bool demoMode, bool p9)
		{
			string name = System.IO.Path.GetFileName(file.ClientFileName);
			if (Array.Exists(Fields1DF, f => !table.Columns.Contains(f)))
				return name + ": не є файлом 1ДФ";
			var reps = new Reps();
			using (ZDocumentImplData doc = reps.OpenDocument(cardCode, true))
			{
				int count = Rows1DF(doc.GetDocumentDS().Tables["TAB1"], table);
				reps.Save(doc, false);
				return String.Format("{0}: імпортовано рядків {1}", name, count);
			}
		}
		/// <summary>
		/// Контрагенти → Імпорт з DBF (PartnerImp.ImportDBFTables): the uploaded tables as Partner.Export writes them (PARTNER,
		/// PARTNADR, PARTNBNK), into the group given (none: the firm's group of those created automatically), each partner's
		/// addresses and accounts bound to its new code. The files come up under random names, so each is known by its fields
		/// (ACCNUM the accounts, ZIP the addresses, NUM and NAME the partners); the other tables and the memo files are not
		/// read. A field cut to DBF's 10 letters fills the column it begins. A partner whose EDRPOU (NUM) and department the firm has is left and listed; one repeated in the file counted.
		/// </summary>
		public Tuple<int, string, List<string>> ImportPartnerDBF(List<string> srvFiles, Guid id, int currentGrpCode, long currentFirm, int codePage, int tableCnt, ref int duplicatesCount, ref string resultMessage, ref List<string> lstDuplicates, long userID, bool canUseBankStatementsFeatures)
		{
			var files = new Dictionary<string, DataTable>();
			foreach (string file in srvFiles)
			{
				if (!file.EndsWith(".DBF", StringComparison.OrdinalIgnoreCase))
				{
					System.IO.File.Delete(file);
					continue;
				}
				DataTable rows = Uploaded(file, codePage < 0 ? CodePage.CP_Unknown : (CodePage)codePage);
				string table = rows.Columns.Contains("ACCNUM") ? "HBPARTNERBNK" : rows.Columns.Contains("ZIP") ? "HBPARTNERADR"
					: rows.Columns.Contains("NUM") && rows.Columns.Contains("NAME") ? "HBPARTNER" : null;
				if (table != null)
					files[table] = rows;
			}
			var imported = ImportPartners(files, id, currentGrpCode, currentFirm);
			duplicatesCount = imported.Item2;
			lstDuplicates = imported.Item3;
			resultMessage = "Імпортовано контрагентів: " + imported.Item1;
			return Tuple.Create(duplicatesCount, resultMessage, lstDuplicates);
		}

		/// <summary>
		/// The partners' tables (HBPARTNER, HBPARTNERADR, HBPARTNERBNK, as Partner.Export writes them) added to the firm's
		/// group given (none: its group of those created automatically), each partner's addresses and accounts bound to its
		/// new code; a partner the firm has (its EDRPOU, NUM, and department) left and named, one repeated counted. The
		/// partners added, those repeated and those named.
		/// </summary>
		internal static Tuple<int, int, List<string>> ImportPartners(Dictionary<string, DataTable> files, Guid id, int currentGrpCode, long currentFirm)
		{
			var codes = new Dictionary<string, object>();
			var seen = new HashSet<string>();
			int dups = 0, count = 0;
			var existing = new List<string>();
			var progress = new Progress().GetProgressParam(id);
			using (var con = DB.NewConnect())
				foreach (string table in new[] { "HBPARTNER", "HBPARTNERADR", "HBPARTNERBNK" })
				{
					DataTable rows;
					if (!files.TryGetValue(table, out rows))
						continue;
					var cols = new DataTable();
					DB.FillTableNC(cols, "SELECT * FROM " + table + " WHERE 1 = 0");
					DB.TabColsToUpper(cols);
					if (progress != null)
						progress.ProgressMax = rows.Rows.Count;
					foreach (DataRow row in rows.Rows)
					{
						string key = Convert.ToString(row["CODE"], CultureInfo.InvariantCulture).Trim();
						object code = DB.Gen_Id(con, "GEN_" + table + "_ID");
						var prms = new List<object> { "CODE", code };
						if (table == "HBPARTNER")
						{
							string num = Convert.ToString(row["NUM"]).Trim(), dept = rows.Columns.Contains("DEPT") ? Convert.ToString(row["DEPT"]).Trim() : "";
							if (!seen.Add(num + "-" + dept))
							{
								dups++;
								continue;
							}
							if (TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP"
								+ " WHERE G.IDORG = @org AND P.NUM = @num AND COALESCE(P.DEPT, '') = @dept", "org", currentFirm, "num", num, "dept", dept)) > 0)
							{
								existing.Add(num + (dept == "" ? "" : "-" + dept) + " " + Convert.ToString(row["NAME"]).Trim());
								continue;
							}
							codes[key] = code;
							prms.AddRange(new object[] { "IDPARTNERGRP", currentGrpCode != 0 ? currentGrpCode : new Partner().CheckExistsPartnerGrp(currentFirm) });
							count++;
						}
						else if (codes.ContainsKey(Convert.ToString(row["IDPARTNER"], CultureInfo.InvariantCulture).Trim()))
							prms.AddRange(new object[] { "IDPARTNER", codes[Convert.ToString(row["IDPARTNER"], CultureInfo.InvariantCulture).Trim()] });
						else
							continue;
						foreach (DataColumn field in rows.Columns)
						{
							DataColumn target = cols.Columns[field.ColumnName];
							foreach (DataColumn c in cols.Columns)
								if (target == null && field.ColumnName.Length == 10 && c.ColumnName.StartsWith(field.ColumnName))
									target = c;
							if (target == null || prms.Contains(target.ColumnName) || row.IsNull(field) || Convert.ToString(row[field]).Trim() == "")
								continue;
							prms.Add(target.ColumnName);
							prms.Add(target.DataType == typeof(string) ? Convert.ToString(row[field], CultureInfo.InvariantCulture).Trim()
								: Convert.ChangeType(row[field], target.DataType, CultureInfo.InvariantCulture));
						}
						var names = new List<string>();
						for (int i = 0; i < prms.Count; i += 2)
							names.Add((string)prms[i]);
						DB.Execute(con, "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + ")", prms.ToArray());
						if (progress != null)
							progress.ProgressCur++;
					}
				}
			return Tuple.Create(count, dups, existing);
		}
	}
}
