using System;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The tax invoices' server, published for INakl: the register of tax invoices (FJ1201501) of an organisation's period
	/// and type, its portions' count, its last portion's card and a card's portion (over the database that global.xml
	/// names, ZvData.DB), the register with its lines read and saved (the data layer's INaklData) and an invoice entered as
	/// a register's line (INaklData2). The members for which no query is written throw NotImplementedException.
	/// </summary>
	public class Nakl : MarshalByRefObject, INakl
	{
		/// <summary>The organisation's registers (their header and card) of a period and type, neither deleted nor moved.</summary>
		private const string Registers = " FROM FJ1201501_MAIN M, CARD C WHERE C.CODE = M.CARDCODE AND C.IDORG = @org AND C.PERTYPE = @type AND C.PERDATE = @date AND M.RSTTYPE = @rst AND COALESCE(C.DELETED, 0) <> 1 AND COALESCE(C.MOVETYPE, 0) = 0";

		/// <summary>Enters the invoice card js as a line of the register card currentCARDCODE (0: of its period's register,
		/// made when there is none) in the portion, over the data layer's INaklData2.</summary>
		public void AddNakl(long js, long currentCARDCODE, object isCurrFirmJur, object currentFirmDept, RNNPortionVal curPortion)
		{
			DataFactory.GetZInterface<INaklData2>().AddNakl(js, currentCARDCODE, Convert.ToBoolean(isCurrFirmJur), currentFirmDept as string, curPortion);
		}
		public string AddNaklReg(System.Collections.Generic.List<ZvitInterface.AddNaklRegRNN> addNaklRegRNNList, object currentCARDCODE, object currentFirm, object currentFirmDept, object isCurrFirmJur, ref int totalCount, ref int addNew, ref int existsAdd) { throw new NotImplementedException(); }
		/// <summary>After Імпорт of a register's file (DocManager.ImportDocumentListInternal): each line of the period's register of
		/// the type imported now (its cards other than fIDOrg_Orig, the period's newest before the import: GetImportedNakl) with
		/// no invoice, that repeats a line of fIDOrg_Orig's bound to one (the same table, invoice's number A3, date A2 and tax
		/// number A5), is bound to that invoice (NAKLCODE), whose line in the register (RSTCODE, as INaklData2.AddNakl keeps
		/// it) is then the new one. A fake register's card is deleted at once: it has none.</summary>
		public void AutoBindRNN(object currentFirm, object perDate, object perType, object rstType, object isCurrFirmJur, long fIDOrg_Orig, bool fakeRNN)
		{
			for (int tab = 1; tab <= 2; tab++)
			{
				string a = "TAB" + tab + "_A", cols = "NAKLCODE, " + a + "2, " + a + "3, " + a + "5";
				System.Data.DataRow[] bound = Lines(fIDOrg_Orig, tab, cols).Select("NAKLCODE IS NOT NULL");
				foreach (long card in Portions(Convert.ToDateTime(perDate), Convert.ToInt32(perType), currentFirm, Convert.ToInt64(rstType), "ASC").Keys)
					foreach (System.Data.DataRow line in Lines(card, tab, cols).Rows)
					{
						System.Data.DataRow old = card == fIDOrg_Orig || !line.IsNull("NAKLCODE") ? null : Array.Find(bound,
							o => o[a + "2"].Equals(line[a + "2"]) && o[a + "3"].Equals(line[a + "3"]) && o[a + "5"].Equals(line[a + "5"]));
						if (old == null)
							continue;
						DB.ExecuteNC("UPDATE FJ1201501_TAB" + tab + " SET NAKLCODE = @nakl WHERE CODE = @code", "nakl", old["NAKLCODE"], "code", line["CODE"]);
						foreach (string t in new[] { "FJ1201002_MAIN", "FJ1201202_MAIN" })
							DB.ExecuteNC("UPDATE " + t + " SET RSTCODE = @code WHERE CARDCODE = @nakl", "code", line["CODE"], "nakl", old["NAKLCODE"]);
					}
			}
		}
		public System.Data.DataSet BuildNNStatusDS() { throw new NotImplementedException(); }
		/// <summary>True for an incoming (RDCARD.ROUTE) fuel excise invoice whose sending has not begun (CARD.SENDSTT): it may go to the tax office.</summary>
		public bool CanSendDPAIncomingExciseInvoice(long fCardCode)
		{
			var card = new System.Data.DataTable();
			DB.FillTableNC(card, "SELECT F.CHARCODE, C.SENDSTT FROM CARD C, FORM F, RDCARD R WHERE F.CODE = C.FORM AND R.CARDCODE = C.CODE AND C.CODE = @code AND R.ROUTE = @in",
				"code", fCardCode, "in", (int)ZvitInterface.RTFDoc.RTFDocRoute.In);
			DB.TabColsToUpper(card);
			return card.Rows.Count > 0 && NaklFunction.IsFuelExciseInvoice(card.Rows[0]["CHARCODE"] as string)
				&& NaklFunction.IsPreceedingSendStatus(card.Rows[0]["SENDSTT"] == DBNull.Value ? DocSendStt.None : (DocSendStt)Convert.ToInt32(card.Rows[0]["SENDSTT"]));
		}
		/// <summary>An imported register whose type is out of date for its period (DocManager's import, ZDI's) moved to the type's
		/// version that holds then (rstType, from dateBeg: NaklFunction.GetLastRstType): its header's RSTTYPE and its card's
		/// form, that version's, whose name and code the import's protocol then reads.</summary>
		public void ChangeRSTTYPEAndFormCodeInRNN(decimal pImpFilesCardCode, object rstType, object dateBeg, object isCurrFirmJur, bool p5)
		{
			var type = (NaklGalsaRixType)Convert.ToInt32(rstType);
			DB.ExecuteNC("UPDATE FJ1201501_MAIN SET RSTTYPE = @rst WHERE CARDCODE = @card", "rst", (int)type, "card", (long)pImpFilesCardCode);
			DB.ExecuteNC("UPDATE CARD SET FORM = @form WHERE CODE = @card", "form", (int)NaklFunction.GetLastRstType(type, Convert.ToDateTime(dateBeg), Convert.ToBoolean(isCurrFirmJur)).FormCode,
				"card", (long)pImpFilesCardCode);
		}
		/// <summary>Змінити тип рядка for all the register card's lines: what the dialog set (rnn, a WMDTYPE_STRInfo; a field
		/// not set is left) written to every line of its incoming (TAB1) or, for isOutgoing, outgoing (TAB2) table, as the
		/// view writes it to the selected rows (UCDocNaklRst1/2.ChangeWmdTypeStr).</summary>
		public void ChangeWMDTYPE_STR_KM_ByCardcode(long currentCARDCODE, object isOutgoing, object rnn)
		{
			var info = (WMDTYPE_STRInfo)rnn;
			bool outgoing = Convert.ToBoolean(isOutgoing);
			string t = outgoing ? "TAB2_" : "TAB1_", table = outgoing ? "FJ1201501_TAB2" : "FJ1201501_TAB1";
			var sets = new System.Collections.Generic.List<string>();
			var prms = new System.Collections.Generic.List<object> { "card", currentCARDCODE };
			Action<string, object> set = (col, value) => { sets.Add(col + " = @" + col); prms.Add(col); prms.Add(value ?? DBNull.Value); };
			Func<System.Collections.Generic.Dictionary<string, object>, object> num = d => string.IsNullOrEmpty(Convert.ToString(d["NUM"])) ? null : (object)Convert.ToInt32(d["NUM"]);
			if (info.WMDTYPE_STR != null && info.WMDTYPE_STR.Count > 1)
			{
				string code = Convert.ToString(info.WMDTYPE_STR["CHARCODE"]);
				set(t + "WMDTYPE", num(info.WMDTYPE_STR));
				set(t + "WMDTYPE_STR", code);
				set(t + "KOR", code == "РК" || code == "РКУ" || code == "РКЕ" || code == "РКП" ? 1 : 0);
			}
			if (outgoing && info.TP != null && info.TP.Count > 1)
				set("TAB2_TP", string.IsNullOrEmpty(Convert.ToString(info.TP["NUM"])) ? null : Convert.ToString(info.TP["NUM"]));
			if (!outgoing && info.LIT1 != null)
				set("TAB1_LIT1", info.LIT1);
			if (info.LIT2 != null)
			{
				set(outgoing ? "TAB2_LIT" : "TAB1_LIT2", info.LIT2);
				set(t + "A5U", info.LIT2 == "У" ? 1 : 0);
			}
			if (!outgoing && info.LIT3 != null)
				set("TAB1_LIT3", info.LIT3);
			if (info.KOD != null && info.KOD.Count > 1)
				set(outgoing ? "PZOB" : "PKRED", num(info.KOD));
			if (!outgoing && info.KM.HasValue)
				set("TAB1_KM", info.KM.Value ? 1 : 0);
			if (info.ArgiculturialOperations.HasValue)
				set(t + "CX", info.ArgiculturialOperations.Value ? 1 : 0);
			if (outgoing && info.NaklReg.HasValue)
				set("NAKLREG", info.NaklReg.Value ? 1 : 0);
			if (sets.Count > 0)
				DB.ExecuteNC("UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE CARDCODE = @card", prms.ToArray());
			if (info.Mark7)
				DB.ExecuteNC("UPDATE " + table + " SET " + t + "A31 = 7 WHERE CARDCODE = @card AND " + t + "A3 LIKE '%/7/%'", "card", currentCARDCODE);
		}
		public long CheckDocByFileName(string docFileName, long firmCode) { throw new NotImplementedException(); }
		public string CheckDuplicateIncomingNakl(object currentCARDCODE, System.DateTime perDate, object currentFirm) { throw new NotImplementedException(); }
		public string CheckDuplicateOutgoingNakl(object currentCARDCODE, System.DateTime perDate, object currentFirm) { throw new NotImplementedException(); }
		/// <summary>Перевірити документ: the register card's lines of both tables (1 incoming, 2 outgoing; LINE a line's place
		/// in its table as the view shows it) checked, each fault a row TXT/LINE/TAB/COLNAME/MSGTYPE added to dt after the
		/// header's rows (TAB 0) the view put there, the rows of an earlier pass dropped. An error (ErrorInfoKind.Error): a number
		/// (A1) empty or repeated (dupA1s of the first table, dupA1sNoerr of the second: GetDuplicateA1s), no date (A2), no
		/// partner's name (A4), no tax number (A5) or one of other than digits; a warning (not for checkErrOnly): a date
		/// outside the register's period. The counts: the errors, the lines without one, the warnings; true when dt holds a row.</summary>
		public (bool res, System.Data.DataTable dt, int errCnt, int noerrCnt) CheckError(long uid, bool checkErrOnly, System.Collections.Generic.List<string> dupA1s, System.Collections.Generic.List<string> dupA1sNoerr, ref System.Data.DataTable dt, ref int errCnt, ref int noerrCnt, ref int warCnt)
		{
			foreach (System.Data.DataRow old in dt.Select("TAB > 0"))
				dt.Rows.Remove(old);
			int errs = 0, clean = 0, warns = 0;
			var card = new System.Data.DataTable();
			DB.FillTableNC(card, "SELECT PERTYPE, PERDATE FROM CARD WHERE CODE = @card", "card", uid);
			var perType = (EPeriodType)Convert.ToInt32(card.Rows[0][0]);
			DateTime beg = PeriodInfo.GetPerBeg(perType, Convert.ToDateTime(card.Rows[0][1])), end = PeriodInfo.GetPerEnd(perType, Convert.ToDateTime(card.Rows[0][1])).Date.AddDays(1);
			for (int tab = 1; tab <= 2; tab++)
			{
				string a = "TAB" + tab + "_A";
				System.Data.DataTable lines = Lines(uid, tab, a + "1, " + a + "2, " + a + "4, " + a + "5");
				for (int i = 0; i < lines.Rows.Count; i++)
				{
					System.Data.DataRow l = lines.Rows[i];
					string num = l[a + "1"] as string, inn = l[a + "5"] as string;
					var faults = new System.Collections.Generic.List<Tuple<string, string, ErrorInfoKind>>();
					if (string.IsNullOrEmpty(num))
						faults.Add(Tuple.Create("не заповнено номер", a + "1", ErrorInfoKind.Error));
					else if ((tab == 1 ? dupA1s : dupA1sNoerr).Contains(num))
						faults.Add(Tuple.Create("номер " + num + " повторюється", a + "1", ErrorInfoKind.Error));
					if (l[a + "2"] == DBNull.Value)
						faults.Add(Tuple.Create("не заповнено дату", a + "2", ErrorInfoKind.Error));
					else if (!checkErrOnly && (Convert.ToDateTime(l[a + "2"]) < beg || Convert.ToDateTime(l[a + "2"]) >= end))
						faults.Add(Tuple.Create("дата поза періодом реєстру", a + "2", ErrorInfoKind.Warning));
					if (string.IsNullOrEmpty(l[a + "4"] as string))
						faults.Add(Tuple.Create("не заповнено найменування контрагента", a + "4", ErrorInfoKind.Error));
					if (string.IsNullOrEmpty(inn))
						faults.Add(Tuple.Create("не заповнено ІПН контрагента", a + "5", ErrorInfoKind.Error));
					else if (!System.Linq.Enumerable.All(inn, char.IsDigit))
						faults.Add(Tuple.Create("ІПН " + inn + " містить некоректні символи", a + "5", ErrorInfoKind.Error));
					foreach (var f in faults)
					{
						System.Data.DataRow row = dt.NewRow();
						row["TXT"] = (tab == 1 ? "Розділ I" : "Розділ II") + ", рядок " + (i + 1) + ": " + f.Item1;
						row["LINE"] = i + 1;
						row["TAB"] = tab;
						row["COLNAME"] = f.Item2;
						row["MSGTYPE"] = (int)f.Item3;
						dt.Rows.Add(row);
						if (f.Item3 == ErrorInfoKind.Error)
							errs++;
						else
							warns++;
					}
					if (!faults.Exists(f => f.Item3 == ErrorInfoKind.Error))
						clean++;
				}
			}
			errCnt = errs;
			noerrCnt = clean;
			warCnt = warns;
			return (dt.Rows.Count > 0, dt, errCnt, noerrCnt);
		}
		/// <summary>The register card's lines of the incoming (1, TAB1) or outgoing (2, TAB2) table in the order the register
		/// shows them (RECNO), with their CODE and the columns asked; a line's place in it (from 1) is the LINE that the
		/// check's results give and the tax numbers' clear takes.</summary>
		private static System.Data.DataTable Lines(long card, int tab, string cols)
		{
			var lines = new System.Data.DataTable();
			DB.FillTableNC(lines, "SELECT CODE, " + cols + " FROM FJ1201501_TAB" + tab + " WHERE CARDCODE = @card ORDER BY RECNO, CODE", "card", card);
			DB.TabColsToUpper(lines);
			return lines;
		}
		/// <summary>Deletes the lines of the register card's first (incoming) or second (outgoing) table, as a new portion starts empty.</summary>
		public void ClearFJ1201501_TAB(int p1, long cardCode)
		{
			DB.ExecuteNC("DELETE FROM FJ1201501_TAB" + (p1 == 1 ? "1" : "2") + " WHERE CARDCODE = @card", "card", cardCode);
		}
		/// <summary>Консолідувати реєстр: the quarterly register card newCardCode (of the quarter of pDate) holds anew the lines
		/// of both tables of all portions of the organisation's registers of the quarter's months of the type (CopyLines).</summary>
		public void ConsolidateQuarterlyRstReport(System.DateTime pDate, object currentFirm, ZvitInterface.NaklGalsaRixType rstType, long newCardCode, object isCurrFirmJur)
		{
			DateTime beg = PeriodInfo.GetPerBeg(EPeriodType.Quarter, pDate);
			AddRstMain(newCardCode);
			for (int tab = 1; tab <= 2; tab++)
			{
				ClearFJ1201501_TAB(tab, newCardCode);
				for (int m = 0; m < 3; m++)
					foreach (long card in Portions(beg.AddMonths(m), (int)EPeriodType.Month, currentFirm, (long)rstType, "ASC").Keys)
						CopyLines(tab, card, newCardCode);
			}
		}
		/// <summary>Enters the firm's invoice card (parms' CARDCODE, its period already the register's: SetNaklPer) as a line of
		/// the firm's register of the period (IDORG, PerType, PerDate) in the portion (PORTION_RNN), of the type RSTTYPE when
		/// there is one (the import hands the type of the register's form), over INaklData2.AddNakl: 1 entered, 0 not. An
		/// invoice already in the register (the result above 1) is not looked for: the absent documents' tab lists none.</summary>
		public long ConvertDocNaklToLine(System.Collections.Generic.Dictionary<string, object> parms)
		{
			var portion = (RNNPortionVal)parms["PORTION_RNN"];
			long rst = TypedRows.Long(DB.ExecuteScalarNC("SELECT M.CARDCODE FROM FJ1201501_MAIN M, CARD C WHERE C.CODE = M.CARDCODE AND C.IDORG = @org AND C.PERTYPE = @type"
				+ " AND C.PERDATE = @date AND COALESCE(M.HNP, 1) = @hnp AND COALESCE(C.DELETED, 0) <> 1 AND COALESCE(C.MOVETYPE, 0) = 0 ORDER BY CASE WHEN M.RSTTYPE = @rst THEN 0 ELSE 1 END, M.CARDCODE DESC",
				"org", Convert.ToInt64(parms["IDORG"]), "type", (int)(EPeriodType)parms["PerType"], "date", (DateTime)parms["PerDate"], "hnp", portion.PortionNum, "rst", Convert.ToInt32(parms["RSTTYPE"])));
			return DataFactory.GetZInterface<INaklData2>().AddNakl(Convert.ToInt64(parms["CARDCODE"]), rst, Convert.ToBoolean(parms["isCurFirmJur"]), null, portion);
		}
		/// <summary>Копіювати реєстр: the lines of both tables of the source cards (cardCodes, of the period perDate) copied into
		/// the target card newCardCode (of the period pDate): after the target's own lines, which ImpRNNType.Replace (the rows
		/// replaced) clears first; the target is not copied into itself.</summary>
		public void CopyRstReport(System.DateTime pDate, System.DateTime perDate, long newCardCode, System.Collections.Generic.List<long> cardCodes, ZvitInterface.ImpRNNType impType)
		{
			AddRstMain(newCardCode);
			for (int tab = 1; tab <= 2; tab++)
			{
				if (impType == ImpRNNType.Replace)
					ClearFJ1201501_TAB(tab, newCardCode);
				foreach (long card in cardCodes)
					if (card != newCardCode)
						CopyLines(tab, card, newCardCode);
			}
		}
		/// <summary>The register card's header (FJ1201501_MAIN) where it has none: a card the client makes for a copy, a
		/// consolidation or the branches' lines gets its RSTTYPE, RECNO and HNP set in its document, whose values go to its
		/// form's own tables, not to the register's. Of its form's type, the portion after the period's others.</summary>
		private static void AddRstMain(long card)
		{
			if (Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM FJ1201501_MAIN WHERE CARDCODE = @card", "card", card)) > 0)
				return;
			long form = Convert.ToInt64(DB.ExecuteScalarNC("SELECT FORM FROM CARD WHERE CODE = @card", "card", card));
			long portions = Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD C, CARD P, FJ1201501_MAIN M WHERE C.CODE = @card AND P.IDORG = C.IDORG"
				+ " AND P.FORM = C.FORM AND P.PERTYPE = C.PERTYPE AND P.PERDATE = C.PERDATE AND M.CARDCODE = P.CODE", "card", card));
			DB.ExecuteNC("INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@card, @rst, 0, @hnp)",
				"card", card, "rst", (int)NaklFunction.GetRstTypeByForm(form), "hnp", portions + 1);
		}
		/// <summary>The lines of the card from's table tab (1 or 2) written again as the card to's, with all their values;
		/// Firebird's take their CODE from the generator (PostgreSQL's are serial).</summary>
		private static void CopyLines(int tab, long from, long to)
		{
			var lines = new System.Data.DataTable();
			DB.FillTableNC(lines, "SELECT * FROM FJ1201501_TAB" + tab + " WHERE CARDCODE = @card ORDER BY RECNO, CODE", "card", from);
			DB.TabColsToUpper(lines);
			foreach (System.Data.DataRow line in lines.Rows)
			{
				line["CARDCODE"] = to;
				if (DB.DbKind == RDBMS.FB)
					using (var con = DB.NewConnect())
						line["CODE"] = DB.Gen_Id(con, "GEN_FJ1201501_TAB" + tab + "_ID");
				var names = new System.Collections.Generic.List<string>();
				var prms = new System.Collections.Generic.List<object>();
				foreach (System.Data.DataColumn c in lines.Columns)
					if (!line.IsNull(c) && (c.ColumnName != "CODE" || DB.DbKind == RDBMS.FB))
					{
						names.Add(c.ColumnName);
						prms.Add(c.ColumnName);
						prms.Add(line[c]);
					}
				DB.ExecuteNC("INSERT INTO FJ1201501_TAB" + tab + " (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + ")", prms.ToArray());
			}
		}
		public long CreateDeliveredByPostamtOper(byte[] docBody, object firmCode, object p3) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData CreateERANQuery(object currentFirm, object currentFirmEDRPOU, object isCurrFirmJur, object userID, bool queryDocs, System.Collections.Generic.List<long> reqanscardcodes, System.DateTime? dt, bool p8, bool isAlco) { throw new NotImplementedException(); }
		public void DeleteJ1201102(long currCardCode) { throw new NotImplementedException(); }
		public void DeleteNaklSendStatuses(long cardCode1, object p2) { throw new NotImplementedException(); }
		public void DeleteOldSignedKvt(string fileName) { throw new NotImplementedException(); }
		/// <summary>Очистити ІПН of Перевірити податкові номери' result: the tax number (the result's COLNAME, the table's A5)
		/// of the register card's lines of the table p3 (1 or 2) at the places given (the result's LINE) cleared.</summary>
		public void DeleteRecByRowNum(long cardcode, string tab1, int p3, System.Collections.Generic.List<int> tab1_line)
		{
			string col = "TAB" + p3 + "_A5";
			System.Data.DataTable lines = Lines(cardcode, p3, col);
			foreach (int line in tab1_line)
				DB.ExecuteNC("UPDATE FJ1201501_TAB" + p3 + " SET " + col + " = NULL WHERE CODE = @code", "code", lines.Rows[line - 1]["CODE"]);
		}
		public byte[] DocNNExpISPROP(object cARDCODE) { throw new NotImplementedException(); }
		public void DocNNImpISPROP(byte[] arrData, System.DateTime fPerDate, ZvitInterface.EPeriodType fPerType, object currentFirm, object currentFirmEDRPOU, long p6, object isCurrFirmJur, object userID, ZvitInterface.RNNPortionVal curPortion) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData ExpRozshKorigSum(long cardCode, bool use14, bool use155, int form_code, System.DateTime fPerDate, System.DateTime dateBeg, ZvitInterface.EPeriodType fPerType, long iDOrg, string edrpou, object userID, int p11, long docCardCode, object attrbs, bool isCorp, bool isJur, bool isCorpMainOnly, long iDParent, bool utoch, System.DateTime perDate, ZvitInterface.EPeriodType periodType) { throw new NotImplementedException(); }
		/// <summary>Експортувати в DBF дані про реєстрацію в ЄРАН (FormExportERAN): the organisation's documents (CARD with RDCARD)
		/// of the period by their date, the issued (Видані, any route but In) and the received (Отримані, route In) each in a DBF
		/// file of the fields chosen for them under the user's names, as temporary files of the server (IProgress); the numbers
		/// and dates of registration, which no table holds, come empty.</summary>
		public System.Collections.Generic.List<System.Guid> ExportERANData(object expFields, object currentFirm, System.DateTime? p3, System.DateTime? p4, bool useFoxFormat, ZvitInterface.RstCommon.GalsaRixTypes galsaRixType)
		{
			var docs = new System.Data.DataTable();
			DB.FillTableNC(docs, "SELECT RC.ROUTE, RC.NUM, RC.DOCDATE, RC.PEDRPOU, RC.PDEPT, RC.CHARCODE, O.EDRPOU FROM CARD C JOIN RDCARD RC ON RC.CARDCODE = C.CODE " +
				"JOIN ORG O ON O.CODE = C.IDORG WHERE C.IDORG = @org AND RC.DOCDATE >= @from AND RC.DOCDATE < @to ORDER BY RC.DOCDATE",
				"org", currentFirm, "from", p3 ?? DateTime.MinValue.AddYears(1900), "to", (p4 ?? DateTime.MaxValue.AddYears(-1)).Date.AddDays(1));
			var files = new System.Collections.Generic.List<System.Guid>();
			foreach (NaklMoveType move in new[] { NaklMoveType.Outgoing, NaklMoveType.Incoming })
			{
				var fields = ((System.Collections.Generic.List<NaklExpField>)expFields).FindAll(f => f.MoveType == move);
				if (fields.Count == 0)
					continue;
				var table = new System.Data.DataTable(move == NaklMoveType.Outgoing ? "ERAN_OUT" : "ERAN_IN");
				foreach (NaklExpField field in fields)
					table.Columns.Add(field.UsersName, field.Name == "DATEDOC" || field.Name == "DATA_REG" ? typeof(DateTime) : typeof(string));
				foreach (System.Data.DataRow doc in docs.Rows)
				{
					bool received = !doc.IsNull("ROUTE") && Convert.ToInt32(doc["ROUTE"]) == (int)ZvitInterface.RTFDoc.RTFDocRoute.In;
					if (received != (move == NaklMoveType.Incoming))
						continue;
					var values = new System.Collections.Generic.Dictionary<string, object> { { "DOCNUM", doc["NUM"] }, { "DATEDOC", doc["DOCDATE"] }, { "DOCTYPE", doc["CHARCODE"] },
						{ "EDR_PROD", received ? doc["PEDRPOU"] : doc["EDRPOU"] }, { "EDR_POK", received ? doc["EDRPOU"] : doc["PEDRPOU"] }, { "DEPT_PROD", received ? doc["PDEPT"] : DBNull.Value } };
					System.Data.DataRow row = table.NewRow();
					foreach (NaklExpField field in fields)
						row[field.UsersName] = values.ContainsKey(field.Name) ? values[field.Name] : DBNull.Value;
					table.Rows.Add(row);
				}
				var result = new ZSprExportResult();
				new Partner.Dbf().Add(table, result, null, useFoxFormat);
				Guid id = Guid.NewGuid();
				System.IO.File.WriteAllBytes(Progress.TempFile(id), result.ExportItems[0].FileBody);
				Progress.Names[id] = result.ExportItems[0].FileName;
				files.Add(id);
			}
			return files;
		}

		public void ExportIssuerXML(object currentFirm, System.DateTime perDate, System.Collections.Generic.Dictionary<long, string> codesTbl, ZvitInterface.EmitExpType emitExpType, System.Collections.Generic.Dictionary<string, int> dictVals, out byte[] issXml) { throw new NotImplementedException(); }
		public void FillDECLINE_DPA_DATEInNakl(string charCode, long cardCode, System.DateTime value) { throw new NotImplementedException(); }
		/// <summary>Заповнити дату: the register card's incoming lines with no date of receipt (A2) take their invoice's date
		/// (DTVP), as an entered invoice's line has both.</summary>
		public void FillDateInTab1(long currCode)
		{
			DB.ExecuteNC("UPDATE FJ1201501_TAB1 SET TAB1_A2 = TAB1_DTVP WHERE CARDCODE = @card AND TAB1_A2 IS NULL", "card", currCode);
		}
		/// <summary>Заповнити підрозділ: the register card's incoming lines (TAB1) take the user's branch (TAB1_DEPT).</summary>
		public void FillDeptInIncomingRNN(long currCode, object currentFirmDept)
		{
			DB.ExecuteNC("UPDATE FJ1201501_TAB1 SET TAB1_DEPT = @dept WHERE CARDCODE = @card", "dept", (object)(currentFirmDept as string) ?? DBNull.Value, "card", currCode);
		}
		public System.Data.DataSet FillNNStatusDS(System.Data.DataSet nnQuery) { throw new NotImplementedException(); }
		/// <summary>Перевірити податкові номери: the tax numbers (A5) of the register card's lines put in form, the spaces in
		/// one dropped; each that then holds other than digits is listed in dt (CHK 1, TXT, LINE its place, TAB, COLNAME),
		/// for the result's Очистити ІПН (DeleteRecByRowNum). True when one is listed.</summary>
		public bool FormatINN(long curFirm, ref System.Data.DataTable dt)
		{
			for (int tab = 1; tab <= 2; tab++)
			{
				string col = "TAB" + tab + "_A5";
				System.Data.DataTable lines = Lines(curFirm, tab, col);
				for (int i = 0; i < lines.Rows.Count; i++)
				{
					string inn = lines.Rows[i][col] as string;
					if (inn == null)
						continue;
					string formatted = System.Text.RegularExpressions.Regex.Replace(inn, @"\s", "");
					if (formatted != inn)
						DB.ExecuteNC("UPDATE FJ1201501_TAB" + tab + " SET " + col + " = @inn WHERE CODE = @code", "inn", formatted, "code", lines.Rows[i]["CODE"]);
					if (System.Linq.Enumerable.All(formatted, char.IsDigit))
						continue;
					System.Data.DataRow row = dt.NewRow();
					row["CHK"] = 1;
					row["TXT"] = (tab == 1 ? "Розділ I" : "Розділ II") + ", рядок " + (i + 1) + ": ІПН " + formatted + " містить некоректні символи";
					row["LINE"] = i + 1;
					row["TAB"] = tab;
					row["COLNAME"] = col;
					dt.Rows.Add(row);
				}
			}
			return dt.Rows.Count > 0;
		}
		/// <summary>The form a new tax invoice (or its correction, Appendix 2: isDod2) is made of: the newest version (the
		/// highest character code) of its group, J12010/J12012 for a legal person, F12010/F12012 for a person. FORM holds
		/// no dates, so the date is not weighed. None: a FormInfo of code 0 (the callers then make nothing).</summary>
		public FormInfo GetActualNaklForm(DateTime today, bool isDod2, object isCurrFirmJur)
		{
			return NewestForm(isCurrFirmJur, isDod2 ? "12012" : "12010");
		}
		/// <summary>As GetActualNaklForm, of the tax invoice with export security: J12110/J12112 (F for a person), the groups
		/// the document registers check before they offer its adds (UCDFDocsRst's _CanAddExpNakl/_CanAddExp2Forms).</summary>
		public ZvitInterface.FormInfo GetActualNakl22Form(System.DateTime today, bool isDod2, object isCurrFirmJur)
		{
			return NewestForm(isCurrFirmJur, isDod2 ? "12112" : "12110");
		}
		private static FormInfo NewestForm(object isCurrFirmJur, string group)
		{
			var rows = new System.Data.DataTable();
			DB.FillTableNC(rows, "SELECT CODE, CHARCODE, NAME FROM FORM WHERE CHARCODE LIKE @grp ORDER BY CHARCODE DESC",
				"grp", (Convert.ToBoolean(isCurrFirmJur) ? "J" : "F") + group + "%");
			if (rows.Rows.Count == 0)
				return new FormInfo();
			return new FormInfo { Code = Convert.ToInt64(rows.Rows[0]["CODE"]), CharCode = rows.Rows[0]["CHARCODE"] as string, Name = rows.Rows[0]["NAME"] as string };
		}
		/// <summary>The cards of all portions of the organisation's register of the period and type, by portion.</summary>
		public System.Collections.Generic.List<long> GetAllCardcodesByPeriodAndNaklType(System.DateTime perDate, int perType, object currentFirm, ZvitInterface.NaklGalsaRixType rstType, object isCurrFirmJur, bool p6)
		{
			return new System.Collections.Generic.List<long>(Portions(perDate, perType, currentFirm, (long)rstType, "ASC").Keys);
		}
		public long[] GetAllCorrespDod1(long fCardCode) { throw new NotImplementedException(); }
		public System.Collections.Generic.List<ZvitInterface.NaklMainTableItem> GetArcTableDataList(System.Collections.Generic.List<long> docs) { throw new NotImplementedException(); }
		/// <summary>The cards of the register's portions with their portion (HNP), the first portion first.</summary>
		public System.Collections.Generic.Dictionary<long, int> GetCardCodesAndPortion_ASCByPeriodAndNaklType(System.DateTime perDate, int p2, object currentFirm, long p4, object isCurrFirmJur)
		{
			return Portions(perDate, p2, currentFirm, p4, "ASC");
		}
		/// <summary>The cards of the register's portions, the last portion first (the register's view counts the lines of the
		/// portions before one from the end of the list).</summary>
		public System.Collections.Generic.List<long> GetCardCodesByPeriodAndNaklType(System.DateTime perDate, int p2, object currentFirm, long fRstType, object isCurrFirmJur)
		{
			return new System.Collections.Generic.List<long>(Portions(perDate, p2, currentFirm, fRstType, "DESC").Keys);
		}
		/// <summary>The register card of the period and type that an import fills: its last portion's (0: none).</summary>
		public long GetCardcodeByPeriodAndNaklType(System.DateTime perDate, int p2, long currentFirm, long rstType, object isCurrFirmJur, bool p6)
		{
			return GetCardcodeByPeriodAndNaklType_LastPortion(perDate, p2, currentFirm, rstType, isCurrFirmJur);
		}
		/// <summary>The card of the organisation's register of the period and type in its last portion (HNP, none counting as
		/// 1); 0 when there is none.</summary>
		public long GetCardcodeByPeriodAndNaklType_LastPortion(DateTime perDate, int p2, object currentFirm, long p4, object isCurrFirmJur)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT M.CARDCODE" + Registers + " ORDER BY COALESCE(M.HNP, 1) DESC, M.CARDCODE DESC",
				"org", Convert.ToInt64(currentFirm), "type", p2, "date", perDate, "rst", (int)p4));
		}
		/// <summary>The portions' cards of the organisation's register of the period and type with their portion, in the order given.</summary>
		private static System.Collections.Generic.Dictionary<long, int> Portions(DateTime perDate, int perType, object currentFirm, long rstType, string order)
		{
			var rows = new System.Data.DataTable();
			DB.FillTableNC(rows, "SELECT M.CARDCODE, COALESCE(M.HNP, 1) AS HNP" + Registers + " ORDER BY COALESCE(M.HNP, 1) " + order + ", M.CARDCODE " + order,
				"org", Convert.ToInt64(currentFirm), "type", perType, "date", perDate, "rst", (int)rstType);
			var portions = new System.Collections.Generic.Dictionary<long, int>();
			foreach (System.Data.DataRow r in rows.Rows)
				portions[Convert.ToInt64(r[0])] = Convert.ToInt32(r[1]);
			return portions;
		}
		public long GetCorrespDod1(long fCardCode) { throw new NotImplementedException(); }
		public bool GetDPARegInfo(long currCardCode, out System.DateTime sendDate, out string sendCode) { throw new NotImplementedException(); }
		public System.Data.DataSet GetDocKvt(int p1, string docID) { throw new NotImplementedException(); }
		public int GetDocNaklRowCountAcordingFiltCond(object cARDCODE, string p2, System.Collections.Generic.List<ZvitInterface.DocNaklFilterCondition> fFilterConditionList) { throw new NotImplementedException(); }
		/// <summary>The register of the period (or of p's card) in p's portion with the lines of the table p asks for.</summary>
		public NaklDS GetDocNaklRstData_Portion(DocNaklRstParam p)
		{
			return DataFactory.GetZInterface<INaklData>().GetDocNaklRstData(p, false);
		}
		/// <summary>The line numbers (A1) that more than one line of the register card holds, in its incoming table (TAB1), or
		/// for p2 in its outgoing one (TAB2): Перевірити документ marks those lines (CheckError).</summary>
		public System.Collections.Generic.List<string> GetDuplicateA1s(long uid, bool p2)
		{
			string a1 = p2 ? "TAB2_A1" : "TAB1_A1";
			var rows = new System.Data.DataTable();
			DB.FillTableNC(rows, "SELECT " + a1 + " FROM FJ1201501_TAB" + (p2 ? "2" : "1") + " WHERE CARDCODE = @card AND " + a1 + " IS NOT NULL GROUP BY " + a1 + " HAVING COUNT(*) > 1",
				"card", uid);
			var dups = new System.Collections.Generic.List<string>();
			foreach (System.Data.DataRow r in rows.Rows)
				dups.Add(Convert.ToString(r[0]));
			return dups;
		}
		public System.Data.DataTable GetERPNDataToRefresh(string selectQuery, System.DateTime? dtFrom, System.DateTime? dtTo, long currentFirm, int fetchRowsCnt, int fetchLoopRowNum) { throw new NotImplementedException(); }
		public long[] GetExciseRegisteredDocCodes(System.DateTime dtRegDate, string sNum, object p3, object firmCode) { throw new NotImplementedException(); }
		/// <summary>Декларація з ПДВ (DocNaklRst.Exp1): the register's sums by the code of its lines, as the declaration's fields
		/// take them: the incoming lines' (TAB1_A7 to A13) by PKRED, the outgoing lines' (TAB2_A7 to A11) by PZOB; of the card
		/// cardCode where given (the corporate open-by-code), else of all portions of the organisation's register of the
		/// period (p3 its type) and type p4.</summary>
		public System.Data.DataSet GetExp1Data(long iDOrg, System.DateTime fPerDate, int p3, int p4, long cardCode, bool isCurrFirmJur, bool isCorpMainOnly)
		{
			string cards = cardCode > 0 ? " WHERE CARDCODE = @card" : " WHERE CARDCODE IN (SELECT M.CARDCODE" + Registers + ")";
			object[] prms = cardCode > 0 ? new object[] { "card", cardCode } : new object[] { "org", iDOrg, "type", p3, "date", fPerDate, "rst", p4 };
			var ds = new System.Data.DataSet();
			foreach (string sql in new[] {
				"SELECT PKRED, SUM(TAB1_A7) AS TAB1_A7, SUM(TAB1_A8) AS TAB1_A8, SUM(TAB1_A9) AS TAB1_A9, SUM(TAB1_A10) AS TAB1_A10, SUM(TAB1_A11) AS TAB1_A11,"
					+ " SUM(TAB1_A13) AS TAB1_A13 FROM FJ1201501_TAB1" + cards + " GROUP BY PKRED",
				"SELECT PZOB, SUM(TAB2_A7) AS TAB2_A7, SUM(TAB2_A8) AS TAB2_A8, SUM(TAB2_A9) AS TAB2_A9, SUM(TAB2_A10) AS TAB2_A10, SUM(TAB2_A11) AS TAB2_A11"
					+ " FROM FJ1201501_TAB2" + cards + " GROUP BY PZOB" })
			{
				var sums = new System.Data.DataTable();
				DB.FillTableNC(sums, sql, prms);
				DB.TabColsToUpper(sums);
				ds.Tables.Add(sums);
			}
			return ds;
		}
		public string GetIPN(long fCardCode, long formCode) { throw new NotImplementedException(); }
		/// <summary>The organisation's register of the period imported last (its newest card), 0 when there is none: the import of
		/// a register's file takes it once the period is chosen, to bind the register imported to it (AutoBindRNN).</summary>
		public long GetImportedNakl(object currentFirm, object perDate, object perType, bool fakeRNN)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT MAX(M.CARDCODE) FROM FJ1201501_MAIN M, CARD C WHERE C.CODE = M.CARDCODE AND C.IDORG = @org"
				+ " AND C.PERTYPE = @type AND C.PERDATE = @date AND COALESCE(C.DELETED, 0) <> 1 AND COALESCE(C.MOVETYPE, 0) = 0",
				"org", Convert.ToInt64(currentFirm), "type", Convert.ToInt32(perType), "date", Convert.ToDateTime(perDate)));
		}
		public System.Data.DataTable GetInNaklKVTForExpDBF(long currentFirm, System.DateTime dateFrom, System.DateTime dateTo, string currentFirmEDRPOU, bool appendNull, bool isRegistered, bool isNotRegistered) { throw new NotImplementedException(); }
		/// <summary>The firm's tax invoices and corrections (Appendix 2) given, in their order, as their cards and main tables hold
		/// them: the form, period, sending state and group; the number and date (a correction's N1 and N15), by which the import
		/// of an invoice's file gives its card the invoice's month (DocManager); the direction (NAKL_TYPE 1 issued, 0 received),
		/// the partner (of an issued one N3 and N4, of a received one FIRM_NAME and FIRM_INN), the firm's code, the sending
		/// states and who sent it. A card that is neither is left out.</summary>
		public System.Collections.Generic.List<ZvitInterface.NaklMainTableItem> GetMainTableDataList(System.Collections.Generic.List<long> cardCodes)
		{
			var items = new System.Collections.Generic.List<NaklMainTableItem>();
			foreach (long card in cardCodes)
			{
				var rows = new System.Data.DataTable();
				DB.FillTableNC(rows, "SELECT C.FORM, F.CHARCODE, F.NAME, C.PERTYPE, C.PERDATE, C.SENDSTT, C.GRPID, M.* FROM CARD C JOIN FORM F ON F.CODE = C.FORM"
					+ " JOIN (SELECT CARDCODE, NAKL_TYPE, N2_1 AS DOCNUM, N11 AS DOCDATE, N3, N4, FIRM_NAME, FIRM_INN, FIRM_EDRPOU, SEND_DPA, SEND_PERSON, SENDER FROM FJ1201002_MAIN"
					+ " UNION ALL SELECT CARDCODE, NAKL_TYPE, N1, N15, N3, N4, FIRM_NAME, FIRM_INN, FIRM_EDRPOU, SEND_DPA, SEND_PERSON, SENDER FROM FJ1201202_MAIN) M ON M.CARDCODE = C.CODE"
					+ " WHERE C.CODE = @card", "card", card);
				DB.TabColsToUpper(rows);
				foreach (System.Data.DataRow r in rows.Rows)
				{
					bool issued = r["NAKL_TYPE"] == DBNull.Value || Convert.ToInt32(r["NAKL_TYPE"]) == 1;
					Func<string, long?> num = c => r[c] == DBNull.Value ? (long?)null : Convert.ToInt64(r[c]);
					items.Add(new NaklMainTableItem(card, Convert.ToInt64(r["FORM"]), r["NAME"] as string, r["DOCNUM"] as string, r["DOCDATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(r["DOCDATE"]),
						(issued ? r["N3"] : r["FIRM_NAME"]) as string)
					{
						CHARCODE = r["CHARCODE"] as string, PERTYPE = r["PERTYPE"] == DBNull.Value ? EPeriodType.None : (EPeriodType)Convert.ToInt32(r["PERTYPE"]), PERDATE = r["PERDATE"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["PERDATE"]),
						SendStt = r["SENDSTT"] == DBNull.Value ? DocSendStt.None : (DocSendStt)Convert.ToInt32(r["SENDSTT"]), GrpId = r["GRPID"] as string, NAKL_TYPE = issued ? 1 : 0, NaklType = issued ? NaklMoveType.Outcom : NaklMoveType.Incom,
						PartnerIpn = (issued ? r["N4"] : r["FIRM_INN"]) as string, FirmEdrpou = r["FIRM_EDRPOU"] as string, SEND_DPA = num("SEND_DPA"), SEND_PERSON = num("SEND_PERSON"),
						Sender = r["SENDER"] == DBNull.Value ? MailAddrType.This : (MailAddrType)Convert.ToInt32(r["SENDER"])
					});
				}
			}
			return items;
		}
		public object GetNaklAddition(int pertype, System.DateTime perdate, object currentFirm, string naklNum, System.DateTime naklDate) { throw new NotImplementedException(); }
		public long GetNaklCardCodeBySignCode(long docSignId) { throw new NotImplementedException(); }
		public ZvitInterface.NaklPacketData GetNaklDataPacket(long fCardCode, object userID) { throw new NotImplementedException(); }
		/// <summary>The firm's invoice defaults (NAKL_DEFAULTS: the invoices' and corrections' drawer's IPN, the signer check,
		/// set on import), none when never saved.</summary>
		public NaklDS.NAKL_DEFAULTSDataTable GetNaklDefaultsTables(long currentFirm)
		{
			return TypedRows.Fill(new NaklDS.NAKL_DEFAULTSDataTable(), "SELECT * FROM NAKL_DEFAULTS WHERE IDORG = @org", "org", currentFirm);
		}
		/// <summary>The invoice's (or correction's) properties as its main table keeps them: its sending states with the
		/// tax office (SEND_DPA) and the partner (SEND_PERSON), 0 where none; no table holds its ignoring of the route
		/// (the form's N21/N23), nor its minus or the buyer's registration: not ignored, false. None where the card is
		/// neither (its callers read that as no document record).</summary>
		public ZvitInterface.NaklInfo2 GetNaklDocProps(long cardCode, object charCode)
		{
			int sendDpa, sendPerson;
			if (!GetNaklSendStatuses(cardCode, charCode, out sendDpa, out sendPerson))
				return null;
			return new ZvitInterface.NaklInfo2 { IgnoreRoute = ZvitInterface.IgnoreRouteType.No, SendDPA = sendDpa, SendPerson = sendPerson };
		}
		public string GetNaklPartnerName(long cardCode) { throw new NotImplementedException(); }
		public ZvitData.NaklDS GetNaklRstData5(ZvitInterface.NaklRstParam5 param) { throw new NotImplementedException(); }
		public ZvitData.NaklDS GetNaklRstData5_2(ZvitInterface.NaklRstParam param) { throw new NotImplementedException(); }
		public ZvitInterface.NaklStatus GetNaklSendDPAStatus(long pImpFilesCardCode, object pImpFilesIdForm = null) { throw new NotImplementedException(); }
		/// <summary>The invoice's (or correction's) sending states as its main table keeps them: with the tax office
		/// (SEND_DPA) and with the partner (SEND_PERSON), 0 where none; false when the card is neither.</summary>
		public bool GetNaklSendStatuses(long cardCode, object p2, out int maxKvitType, out int curKvitType)
		{
			var rows = new System.Data.DataTable();
			DB.FillTableNC(rows, "SELECT SEND_DPA, SEND_PERSON FROM FJ1201002_MAIN WHERE CARDCODE = @card UNION ALL SELECT SEND_DPA, SEND_PERSON FROM FJ1201202_MAIN WHERE CARDCODE = @card",
				"card", cardCode);
			maxKvitType = rows.Rows.Count == 0 ? 0 : (int)TypedRows.Long(rows.Rows[0][0]);
			curKvitType = rows.Rows.Count == 0 ? 0 : (int)TypedRows.Long(rows.Rows[0][1]);
			return rows.Rows.Count > 0;
		}
		public int GetNaklSendStt(long fCardCode, long formCode) { throw new NotImplementedException(); }
		/// <summary>Who sent the invoice or correction (its main table's SENDER); none kept: this side (MailAddrType.This, the
		/// editor's own default).</summary>
		public ZvitInterface.MailAddrType GetNaklSender(decimal fCardCode, long formCode)
		{
			object sender = DB.ExecuteScalarNC("SELECT MAX(SENDER) FROM (SELECT SENDER FROM FJ1201002_MAIN WHERE CARDCODE = @card UNION ALL SELECT SENDER FROM FJ1201202_MAIN WHERE CARDCODE = @card) S", "card", (long)fCardCode);
			return sender == null || sender == DBNull.Value ? ZvitInterface.MailAddrType.This : (ZvitInterface.MailAddrType)Convert.ToInt32(sender);
		}
		public System.Collections.Generic.Dictionary<System.Guid, string> GetNdsLimitExportedXLS(long idOrg) { throw new NotImplementedException(); }
		/// <summary>The firm's VAT registration limit as kept (NDSREGLIMIT; all sums 0 when none is kept). The tax office's
		/// reported limit (DfsRegInfo) has no table: none.</summary>
		public NdsRegLimit GetNdsRegLimit(object currentFirm)
		{
			var rows = new System.Data.DataTable();
			DB.FillTableNC(rows, "SELECT * FROM NDSREGLIMIT WHERE IDORG = @org", "org", Convert.ToInt64(currentFirm));
			var limit = new NdsRegLimit();
			if (rows.Rows.Count == 0)
				return limit;
			System.Data.DataRow r = rows.Rows[0];
			Func<string, double> sum = name => r[name] == DBNull.Value ? 0 : Convert.ToDouble(r[name]);
			limit.ModDate = r["MODDATE"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["MODDATE"]);
			limit.MonthAverageSum = sum("MONTHAVERAGESUM");
			limit.CustomsSum = sum("CUSTOMSSUM");
			limit.OutgoingNNSumNds = sum("OUTGOINGNNSUMNDS");
			limit.IncomingNNSumNds = sum("INCOMINGNNSUMNDS");
			limit.Excess = sum("EXCESS");
			limit.Compensation = sum("COMPENSATION");
			limit.Increment = sum("INCREMENT");
			limit.ErrorSum = sum("ERRORSUM");
			limit.Refill = sum("REFILL");
			return limit;
		}
		/// <summary>The firm's tax invoices and corrections dated in the period (N11, the correction's N15) that no register's line
		/// holds (FJ1201501_TAB1/TAB2's NAKLCODE), neither deleted nor in the bin: the register's absent documents' tab, with
		/// the columns it shows and the import reads (the invoice's sums as double, as the import casts them; the partner of
		/// an issued one, N3 and N4, of a received one FIRM_NAME and FIRM_INN; the invoice's and the correction's PKRED); a
		/// correction's sums are not given: the register's fill of a received correction takes its sums by its PKRED alone
		/// (none gives none, where an invoice's fill has a rule for none), so the import asks for the code of one without
		/// it; the columns no table holds (KM, N13, the customs declaration's date, the branch) come empty.</summary>
		public System.Data.DataTable GetNoImportedNakl(long currentFirm, System.DateTime perDate, ZvitInterface.EPeriodType perType)
		{
			var rows = new System.Data.DataTable();
			DB.FillTableNC(rows, "SELECT C.CODE, C.PERDATE, C.PERTYPE, C.FORM, F.CHARCODE, C.SENDSTT, C.FLAGS AS CARDFLAGS, C.NOTATION AS CARDNOTATION, 0 AS PERIODCHECK, '' AS REGIMG,"
				+ " M.*, CASE WHEN M.NAKL_TYPE = 1 THEN 'Виданий' ELSE 'Отриманий' END AS NAKL_TYPENAME, CASE WHEN M.NAKL_TYPE = 1 THEN M.N3 ELSE M.FIRM_NAME END AS FIRMNAME,"
				+ " CASE WHEN M.NAKL_TYPE = 1 THEN M.N4 ELSE M.FIRM_INN END AS IPN, CAST(NULL AS varchar(12)) AS N4NAME, CAST(NULL AS varchar(12)) AS TABA6,"
				+ " CAST(NULL AS varchar(12)) AS N2_13, CAST(NULL AS integer) AS KM, CAST(NULL AS timestamp) AS N13, CAST(NULL AS timestamp) AS CUSTDECDTR"
				+ " FROM CARD C JOIN FORM F ON F.CODE = C.FORM JOIN (SELECT CARDCODE, 1 AS NAKLTYPE, COALESCE(NAKL_TYPE, 1) AS NAKL_TYPE, N11, N2_1, N2_12, N3, N4, FIRM_NAME, FIRM_INN, PKRED, RSTCODE, RSTTYPE,"
				+ " PZOB, SEND_PERSON, SEND_DPA, SEND_DPA_DATE, CAST(A5_7 AS double precision) AS A5_7, CAST(A5_71 AS double precision) AS A5_71, CAST(A5_72 AS double precision) AS A5_72,"
				+ " CAST(A5_8 AS double precision) AS A5_8, CAST(A6_8 AS double precision) AS A6_8 FROM FJ1201002_MAIN UNION ALL SELECT CARDCODE, 2, COALESCE(NAKL_TYPE, 1), N15, N2_1,"
				+ " NULL, N3, N4, FIRM_NAME, FIRM_INN, PKRED, RSTCODE, RSTTYPE, PZOB, SEND_PERSON, SEND_DPA, SEND_DPA_DATE, NULL, NULL, NULL, NULL, NULL FROM FJ1201202_MAIN) M ON M.CARDCODE = C.CODE"
				+ " WHERE C.IDORG = @org AND M.N11 >= @beg AND M.N11 < @end AND COALESCE(C.DELETED, 0) <> 1 AND COALESCE(C.INTRASH, 0) = 0"
				+ " AND NOT EXISTS (SELECT 1 FROM FJ1201501_TAB1 T WHERE T.NAKLCODE = C.CODE) AND NOT EXISTS (SELECT 1 FROM FJ1201501_TAB2 T WHERE T.NAKLCODE = C.CODE) ORDER BY M.N11, C.CODE",
				"org", currentFirm, "beg", PeriodInfo.GetPerBeg(perType, perDate), "end", PeriodInfo.GetPerEnd(perType, perDate).Date.AddDays(1));
			DB.TabColsToUpper(rows);
			return rows;
		}
		public System.Data.DataTable GetNoImportedNaklFake(long currentFirm, long p2, System.DateTime perDate, ZvitInterface.EPeriodType perType, int p5, bool p6, int p7, ZvitInterface.FilteringConditions filterParams) { throw new NotImplementedException(); }
		/// <summary>Додати документи до реєстру first lists (FormFADocsWOCodes) the organisations' invoices and corrections of
		/// the period that no register's line holds (GetNoImportedNakl) with no register's code yet: an issued one's PZOB, a
		/// received one's PKRED.</summary>
		public System.Data.DataTable GetNoImportedNaklWOCode(System.Collections.Generic.List<long> businessIDOrgList, long currentFirm, System.DateTime perDate, ZvitInterface.EPeriodType perType, long currentCARDCODE, bool p6)
		{
			System.Data.DataTable docs = null;
			foreach (long org in businessIDOrgList)
			{
				System.Data.DataTable rows = GetNoImportedNakl(org, perDate, perType);
				if (docs == null)
					docs = rows.Clone();
				foreach (System.Data.DataRow r in rows.Rows)
					if (r[Convert.ToInt32(r["NAKL_TYPE"]) == 1 ? "PZOB" : "PKRED"] == DBNull.Value)
						docs.ImportRow(r);
			}
			return docs;
		}
		public string GetOrigFilenamePartner(long fCardCode, bool p2) { throw new NotImplementedException(); }
		public System.Data.DataTable GetOutNaklKVTForExpDBF(long currentFirm, System.DateTime dateFrom, System.DateTime dateTo, string currentFirmEDRPOU, bool appendNull, bool isRegistered, bool isNotRegistered) { throw new NotImplementedException(); }
		/// <summary>The portion of the register card (its HNP, none counting as 1).</summary>
		public int GetPortionByCardCodeRNN(long lastId)
		{
			return Convert.ToInt32(DB.ExecuteScalarNC("SELECT COALESCE(HNP, 1) FROM FJ1201501_MAIN WHERE CARDCODE = @card", "card", lastId));
		}
		/// <summary>How many portions (registers) the organisation's register of the period and type has. The last flag
		/// (the save passes true, a new portion false) is named by no file and taken for neither.</summary>
		public int GetPortionCount(object currentFirm, DateTime pDate, EPeriodType pType, NaklGalsaRixType rstType, object isCurrFirmJur, bool p6)
		{
			return Convert.ToInt32(DB.ExecuteScalarNC("SELECT COUNT(*)" + Registers, "org", Convert.ToInt64(currentFirm), "type", (int)pType, "date", pDate, "rst", (int)rstType));
		}
		public System.Data.DataSet GetPrimaryReestr(long currentFirm, int docType, int moveType, System.DateTime dateFrom, System.DateTime dateTo) { throw new NotImplementedException(); }
		public ZvitInterface.NaklProcSpeciality GetProcSpeciality(long fCardCode) { throw new NotImplementedException(); }
		/// <summary>The registration check's state of the register card's invoices: Unregistered (not checked), as no table
		/// keeps the tax office register's answers the check compares them with.</summary>
		public RegNaklStateItem GetRegStateNakl(object currentCARDCODE, object mAX_SUM_PDV, bool p3)
		{
			return new RegNaklStateItem { regNaklState = RegNaklState.Unregistered };
		}
		public long[] GetRegisteredDocCodes(System.DateTime dtRegDate, string sNum, object p3, object firmCode) { throw new NotImplementedException(); }
		public System.Data.DataTable GetRnnYrlInfo(long cardcode) { throw new NotImplementedException(); }
		/// <summary>The card's documents of the tax office's register (the open row's RVS tab, shown only where there are some):
		/// no table holds them, so none.</summary>
		public ZvitData.RTFDocDS.RDLINKSRSTDataTable GetRvsDocsRst(long cardCode, long currentFirmResolved) { return new ZvitData.RTFDocDS.RDLINKSRSTDataTable(); }
		/// <summary>Whether the card was put to be signed by anybody besides (SetDocToSignAddAnybody): nothing puts it so here, so none was.</summary>
		public bool HasSignAddAnybodyAction(long cardCode) { return false; }
		public void ImpNaklFromSAP(string respPersIPN, string n10, string n8, string n9, string n14, string tAB1_A14, System.Collections.Specialized.HybridDictionary ht, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstPN, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstDod2, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstRah, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstTNMetro, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstTN, System.DateTime p13, ZvitInterface.EPeriodType ptNone, object currentFirm, object userID, object currentFirmEDRPOU) { throw new NotImplementedException(); }
		public void ImpNaklFromSAP_NPOI(string respPersIPN, string n10, string n8, string n9, string n14, string tAB1_A14, string tAB1_A9, System.Guid p8, System.Guid p9, System.Guid p10, System.Guid p11, System.Guid p12, System.Guid p13, object currentFirm, object userID, object currentFirmEDRPOU) { throw new NotImplementedException(); }
		public void InvalidateCachedNaklData() { throw new NotImplementedException(); }
		public bool IsAdd2RegisteringByBuyer(long cardCode) { throw new NotImplementedException(); }
		public bool IsExciseRegisteringByBuyer(long cardCode, object p2) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData MakeDod5FromRst(object currentFirm, object currentFirmEDRPOU, object isCurrFirmJur, object userID, long rstCardCode, ZvitInterface.EPeriodType perType, System.DateTime perDate, long docCardCode, out string errMsg) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData MakeDod5FromRst(object currentFirm, object currentFirmEDRPOU, object isCurrFirmJur, object userID, long rstCardCode, ZvitInterface.NaklGalsaRixType rstType, ZvitInterface.EPeriodType perType, System.DateTime perDate, System.DateTime perDateByRstType, bool isFull, long docCardCode, object attrbs, bool p13, bool p14, bool p15, long p16, out string errMsg) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData MakeDod6FromRst(long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, object userID, long rstCardCode, ZvitInterface.NaklGalsaRixType rstType, ZvitInterface.EPeriodType perType, System.DateTime perDate, System.DateTime perDateByRstType, bool isFull, long docCardCode, object attrbs, bool fakeMode, bool isCorp, bool isCorpMainOnly, long iDParent, out string errMsg) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData MakeDod8FromRst(long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, object userID, long rstCardCode, ZvitInterface.NaklGalsaRixType rstType, ZvitInterface.EPeriodType perType, System.DateTime perDate, System.DateTime perDateByRstType, bool isFull, long docCardCode, object attrbs, bool isCorp, bool isCorpMainOnly, long iDParent, out string errMsg) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData MakeRevisedDocFromRst(long p1, long iDOrg, string edrpou, bool isJur, object userID, long cardcode, ZvitInterface.NaklGalsaRixType fRstType, ZvitInterface.EPeriodType fPerType, System.DateTime fPerDate, System.DateTime dateBegRnn, ZvitInterface.EPeriodType crtPerType, System.DateTime crtPerDate, bool full, int p14, long id_doc, bool isCorp, bool isCorpMainOnly, out string msg) { throw new NotImplementedException(); }
		public void PerformNaklAction(object naklActions) { throw new NotImplementedException(); }
		/// <summary>Numbers the register card's lines again (their number A1 and order RECNO) in their order, or by their
		/// date (A2) when p3: the incoming table (tabNum 1, TAB1) from inNum, the outgoing one (2, TAB2) from outNum, both
		/// for 0 (FormRNNReNUM's tables); a number below 1 starts from 1. The card is one period's register, so the period
		/// (perDate) narrows nothing.</summary>
		public void ReNumDocNaklRst(object cARDCODE, int tabNum, bool p3, int outNum, int inNum, DateTime? perDate)
		{
			for (int tab = 1; tab <= 2; tab++)
			{
				if (tabNum != 0 && tabNum != tab)
					continue;
				string t = "FJ1201501_TAB" + tab, a = "TAB" + tab + "_A";
				var lines = new System.Data.DataTable();
				DB.FillTableNC(lines, "SELECT CODE FROM " + t + " WHERE CARDCODE = @card ORDER BY " + (p3 ? a + "2, " : "") + "RECNO, CODE", "card", TypedRows.Long(cARDCODE));
				int start = Math.Max(tab == 1 ? inNum : outNum, 1);
				for (int i = 0; i < lines.Rows.Count; i++)
					DB.ExecuteNC("UPDATE " + t + " SET RECNO = @recno, " + a + "1 = @num WHERE CODE = @code",
						"recno", i + 1, "num", (start + i).ToString(), "code", lines.Rows[i][0]);
			}
		}
		/// <summary>The register card a line entered is marked not sent (CARD.SENDSTT 0, the state the register's view saves a
		/// register in: DocNaklRst.ImportNakl).</summary>
		public void ReSetSendStt(long rstCardCode)
		{
			DB.ExecuteNC("UPDATE CARD SET SENDSTT = 0 WHERE CODE = @card", "card", rstCardCode);
		}
		/// <summary>A register card regrouped into itself (the DBF import's, a portion's save) keeps its lines in its portion: nothing
		/// to move; the lines of one card moved into another's (ZDI's AddReplace import) are not written.</summary>
		public void RegroupRNNPortion(long fNewNakCode, long p2, bool doUpdateCardJourNalOper, bool doDeleteOldRNN, ZvitInterface.DocStatus dONE)
		{
			if (fNewNakCode != p2)
				throw new NotImplementedException();
		}
		public void RemoveNaklReg(System.Collections.Generic.Dictionary<long, ZvitInterface.NaklMoveType> removeNaklRegListRNN, ref int removeNew, ref int removeExists) { throw new NotImplementedException(); }
		/// <summary>Saves the register's header and lines (the data layer's INaklData); the saved register comes back.</summary>
		public NaklDS SaveDocNaklRstData(NaklDS fDS)
		{
			return DataFactory.GetZInterface<INaklData>().SaveDocNaklRstData(fDS);
		}
		/// <summary>Keeps the firm's invoice defaults: each row of the table replaces its firm's.</summary>
		public void SaveNaklDefaults(object naklDT)
		{
			using (System.Data.Common.DbConnection con = DB.NewConnect())
				foreach (NaklDS.NAKL_DEFAULTSRow r in ((NaklDS.NAKL_DEFAULTSDataTable)naklDT).Rows)
				{
					if (r.RowState == System.Data.DataRowState.Deleted)
						continue;
					DB.Execute(con, "DELETE FROM NAKL_DEFAULTS WHERE IDORG = @org", "org", r.IDORG);
					DB.Execute(con, "INSERT INTO NAKL_DEFAULTS (IDORG, INV_ENABLED, INV_INN, INV_USE_SIGNER_CHECK, ADD2_ENABLED, ADD2_INN, ADD2_USE_SIGNER_CHECK, ONIMPORT)"
						+ " VALUES (@org, @inv, @invinn, @invchk, @add2, @add2inn, @add2chk, @imp)", "org", r.IDORG, "inv", r["INV_ENABLED"], "invinn", r["INV_INN"],
						"invchk", r["INV_USE_SIGNER_CHECK"], "add2", r["ADD2_ENABLED"], "add2inn", r["ADD2_INN"], "add2chk", r["ADD2_USE_SIGNER_CHECK"], "imp", r["ONIMPORT"]);
				}
		}
		public void SavePost2ProcState(long cardCode, bool post2ProcSuccessful, bool post2ProcFailed) { throw new NotImplementedException(); }
		/// <summary>Знайти / Знайти далі: the first line after the place p of the register's table that the view shows
		/// (nR_Param as the view reads it: its first table for FillFirstTable, else its second) one of whose values (a date as
		/// dd.MM.yyyy) holds searchWhat in any case: its place counted from p, and its column; 0 when none.</summary>
		public int SearchDocNaklRstLine(ZvitInterface.DocNaklRstParam nR_Param, int p, string searchWhat, out string colName)
		{
			NaklDS ds = DataFactory.GetZInterface<INaklData>().GetDocNaklRstData(nR_Param, false);
			System.Data.DataTable lines = nR_Param.FillFirstTable ? (System.Data.DataTable)ds.FJ1201501_TAB1 : ds.FJ1201501_TAB2;
			for (int i = Math.Max(p, 0); i < lines.Rows.Count; i++)
				foreach (System.Data.DataColumn c in lines.Columns)
				{
					object v = lines.Rows[i][c];
					string text = v is DateTime ? ((DateTime)v).ToString("dd.MM.yyyy") : Convert.ToString(v);
					if (c.ColumnName.StartsWith("TAB") && text.IndexOf(searchWhat, StringComparison.CurrentCultureIgnoreCase) >= 0)
					{
						colName = c.ColumnName;
						return i + 1 - p;
					}
				}
			colName = null;
			return 0;
		}
		public void SetDPARegInfo(string pImpFilesFormCharCode, long pImpFilesCardCode, System.DateTime value, string kvt) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData SetDocToSignAddAnybody(ZvitInterface.ZDocumentImplData doc, object currentFirm) { throw new NotImplementedException(); }
		public void SetInERPNFlagD2(object cardCode) { throw new NotImplementedException(); }
		public void SetInERPNFlagNakl(object cardCode) { throw new NotImplementedException(); }
		public void SetNaklAdd2RcpDate(long cardCode, System.DateTime date, bool p3) { throw new NotImplementedException(); }
		public void SetNaklDocDate(object fCardCode, System.DateTime date, bool setMainTableDate, bool p4, bool p5, object formCode, bool p7) { throw new NotImplementedException(); }
		public void SetNaklNextNumber(object fCardCode, object currentFirm, object formCode) { throw new NotImplementedException(); }
		/// <summary>Gives the firm's invoice card the period: the register's it is entered in, or none (EPeriodType.None at
		/// its month) when its line leaves the register.</summary>
		public void SetNaklPer(long pImpFilesCardCode, long currentFirm, EPeriodType perType, DateTime perDate)
		{
			DB.ExecuteNC("UPDATE CARD SET PERTYPE = @type, PERDATE = @date WHERE CODE = @card AND IDORG = @org",
				"type", (int)perType, "date", perDate, "card", pImpFilesCardCode, "org", currentFirm);
		}
		public void SetNaklSendStatus(object cardCode, long? formCode, ZvitInterface.NaklStatus naklStt) { throw new NotImplementedException(); }
		public void SetNaklSender(object pImpFilesCardCode, object pImpFilesIdForm, ZvitInterface.MailAddrType p2PMailbox) { throw new NotImplementedException(); }
		/// <summary>Keeps the firm's VAT registration limit (its row of NDSREGLIMIT replaced).</summary>
		public void SetNdsRegLimit(object currentFirm, NdsRegLimit ndsRegLimit)
		{
			using (System.Data.Common.DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM NDSREGLIMIT WHERE IDORG = @org", "org", Convert.ToInt64(currentFirm));
				DB.Execute(con, "INSERT INTO NDSREGLIMIT (IDORG, MODDATE, MONTHAVERAGESUM, CUSTOMSSUM, OUTGOINGNNSUMNDS, INCOMINGNNSUMNDS, EXCESS, COMPENSATION, INCREMENT, ERRORSUM, REFILL)"
					+ " VALUES (@org, @mod, @avg, @customs, @out, @in, @excess, @comp, @incr, @err, @refill)",
					"org", Convert.ToInt64(currentFirm), "mod", ndsRegLimit.ModDate, "avg", ndsRegLimit.MonthAverageSum, "customs", ndsRegLimit.CustomsSum,
					"out", ndsRegLimit.OutgoingNNSumNds, "in", ndsRegLimit.IncomingNNSumNds, "excess", ndsRegLimit.Excess, "comp", ndsRegLimit.Compensation,
					"incr", ndsRegLimit.Increment, "err", ndsRegLimit.ErrorSum, "refill", ndsRegLimit.Refill);
			}
		}
		/// <summary>Змінити вибрані накладні: the invoice (its correction, Appendix 2, for NaklType.Adjust) gets the register's
		/// type (RSTTYPE) and code the dialog chose, of an issued one (Income) the outgoing lines' PZOB, of a received one the
		/// incoming lines' PKRED, which its register's line takes; an invoice's KM (N24) as cs where set (a correction holds none).</summary>
		public void SetPzob_Pkred_KM_InDoc(long naklcode, int rstType, int code4992, bool? cs, ZvitInterface.NaklMoveType typ, ZvitInterface.NaklType naklTyp)
		{
			string table = naklTyp == NaklType.Adjust ? "FJ1201202_MAIN" : "FJ1201002_MAIN";
			DB.ExecuteNC("UPDATE " + table + " SET RSTTYPE = @rst, " + (typ == NaklMoveType.Income ? "PZOB" : "PKRED") + " = @code WHERE CARDCODE = @card",
				"rst", rstType, "code", code4992, "card", naklcode);
			if (cs.HasValue && naklTyp != NaklType.Adjust)
				DB.ExecuteNC("UPDATE FJ1201002_MAIN SET N24 = @km WHERE CARDCODE = @card", "km", cs.Value ? 1 : 0, "card", naklcode);
		}
		public System.Collections.Generic.List<long> SwitchNaklDocRoute(object currentFirm, int p2, bool outdated) { throw new NotImplementedException(); }
		/// <summary>The journal's operations of a register card given to the card that replaces it (before the old one is deleted).</summary>
		public void UpdateCARDJOURNALOPERByNewCARCODE(long fOldNakCode, long fNewNakCode)
		{
			DB.ExecuteNC("UPDATE CARDJOURNALOPER SET CARDCODE = @new WHERE CARDCODE = @old", "new", fNewNakCode, "old", fOldNakCode);
		}
		/// <summary>Змінити запис on a line whose invoice is gone: the register card's lines (both tables) whose invoice's card
		/// (NAKLCODE) is deleted or no more lose the link, keeping their values.</summary>
		public void UpdateDelDocReferences(object cARDCODE)
		{
			for (int tab = 1; tab <= 2; tab++)
				DB.ExecuteNC("UPDATE FJ1201501_TAB" + tab + " SET NAKLCODE = NULL WHERE CARDCODE = @card AND NAKLCODE IS NOT NULL"
					+ " AND NOT EXISTS (SELECT 1 FROM CARD C WHERE C.CODE = FJ1201501_TAB" + tab + ".NAKLCODE AND COALESCE(C.DELETED, 0) <> 1)", "card", TypedRows.Long(cARDCODE));
		}
		/// <summary>Gives the register card its portion number (HNP), as the portions are numbered again after one is deleted.</summary>
		public void UpdateHNPByCardCode(long key, int p2)
		{
			DB.ExecuteNC("UPDATE FJ1201501_MAIN SET HNP = @hnp WHERE CARDCODE = @card", "hnp", p2, "card", key);
		}
		public void UpdateNaklInfo1(object naklInfo) { throw new NotImplementedException(); }
		/// <summary>Автоматична обробка → Оновити значення накладних: each of the firm's invoices and corrections that a
		/// register's line holds fills its line again from the invoice (the data layer's INaklData2.UpdateNakl).</summary>
		public void UpdateNaklPDVValues(object firmCode)
		{
			var cards = new System.Data.DataTable();
			DB.FillTableNC(cards, "SELECT C.CODE FROM CARD C WHERE C.IDORG = @org AND COALESCE(C.DELETED, 0) <> 1 AND (EXISTS (SELECT 1 FROM FJ1201501_TAB1 T WHERE T.NAKLCODE = C.CODE)"
				+ " OR EXISTS (SELECT 1 FROM FJ1201501_TAB2 T WHERE T.NAKLCODE = C.CODE))", "org", Convert.ToInt64(firmCode));
			foreach (System.Data.DataRow r in cards.Rows)
				DataFactory.GetZInterface<INaklData2>().UpdateNakl(Convert.ToInt64(r[0]));
		}
		public void UpdateNaklRegStatusForSingleDocument(object pImpFilesCardCode, ZvitInterface.NaklMoveType p2, object pImpFilesIdForm, object p4) { throw new NotImplementedException(); }
		/// <summary>Консолідувати з пов'язаних реєстрів: the lines of both tables of the branches' registers chosen
		/// (ablinkCards, FormRNNAblinksMerge) copied into the register card rstCardCode (CopyLines): after its own lines for
		/// p4 (ImpRNNType.PostNewCur, added), else in their place.</summary>
		public void UpdateNaklRstRowsByAblinks(long rstCardCode, object currentFirm, System.Collections.Generic.List<long> ablinkCards, bool p4)
		{
			AddRstMain(rstCardCode);
			for (int tab = 1; tab <= 2; tab++)
			{
				if (!p4)
					ClearFJ1201501_TAB(tab, rstCardCode);
				foreach (long card in ablinkCards)
					CopyLines(tab, card, rstCardCode);
			}
		}
		public void UpdateNaklregInRnnTab2(long cardCode, bool p2) { throw new NotImplementedException(); }
		/// <summary>The register's issued lines marked registered by the tax office (NAKLREG 1) as their invoices' or
		/// corrections' SEND_DPA says (12), the rule INaklData2.UpdateNakl fills a line by; run after each save of the
		/// register (DocNaklRst.DocSave). Thin: no file shows more of the check.</summary>
		public void UpdateRNNCheckNaklReg(long cardcode)
		{
			DB.ExecuteNC("UPDATE FJ1201501_TAB2 SET NAKLREG = (SELECT MAX(CASE M.SEND_DPA WHEN 12 THEN 1 END) FROM (SELECT CARDCODE, SEND_DPA FROM FJ1201002_MAIN" +
				" UNION ALL SELECT CARDCODE, SEND_DPA FROM FJ1201202_MAIN) M WHERE M.CARDCODE = FJ1201501_TAB2.NAKLCODE) WHERE CARDCODE = @card AND NAKLCODE IS NOT NULL", "card", cardcode);
		}
		/// <summary>The register's date in the documents' registers (RDCARD.DOCDATE) the date its save stamps on it
		/// (FJ1201501_MAIN.REP_DATE, DocNaklRst.DocSave); thin: read from the name and that save.</summary>
		public void UpdateRNNDocDate(long cardcode)
		{
			DB.ExecuteNC("UPDATE RDCARD SET DOCDATE = (SELECT MAX(REP_DATE) FROM FJ1201501_MAIN WHERE CARDCODE = @card) WHERE CARDCODE = @card", "card", cardcode);
		}
		public void UpdateTAB1AndTAB2CARDCODE(long fOldNakCode, long fNewNakCode) { throw new NotImplementedException(); }
		public void UpdateTab1ZAGSTT(long cardCode, int p2) { throw new NotImplementedException(); }
		public void UpdateTab1ZAGSTTAndDTVN(long cardCode) { throw new NotImplementedException(); }
		public void UpdateUnblockingDate(long cardCode, string charCode, System.DateTime newUnBlockDate) { throw new NotImplementedException(); }
		public System.Data.DataTable GetNaklInfo(long naklCardCode) { throw new NotImplementedException(); }
		public ZvitInterface.DocRnnParam CheckNaklBindToRNN(long fCardCode) { throw new NotImplementedException(); }
		/// <summary>The register's header of the period (or of param's card) in param's portion, without its lines.</summary>
		public NaklDS GetDocMainNaklRstData_Portion(DocNaklRstParam param)
		{
			return DataFactory.GetZInterface<INaklData>().GetDocNaklRstData(param, true);
		}
		/// <summary>The date of the invoice (N11) or of its correction, Appendix 2 (N15); null when it has none.</summary>
		public DateTime? GetNaklAdd2Date(long naklCode)
		{
			object date = DB.ExecuteScalarNC("SELECT N11 FROM FJ1201002_MAIN WHERE CARDCODE = @card UNION ALL SELECT N15 FROM FJ1201202_MAIN WHERE CARDCODE = @card", "card", naklCode);
			return date == null || date == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(date);
		}
		/// <summary>How many lines the register card holds in the table of the invoices' direction: the incoming ones in
		/// TAB1, the outgoing in TAB2 (as NaklData2Mgr.AddNakl enters NAKL_TYPE 0 and 1).</summary>
		public int GetRowsRNNCnt(long cardCode, ZvitInterface.NaklMoveType moveType)
		{
			bool incoming = moveType == NaklMoveType.Incoming || moveType == NaklMoveType.Incom || moveType == NaklMoveType.IN;
			return Convert.ToInt32(DB.ExecuteScalarNC("SELECT COUNT(*) FROM FJ1201501_TAB" + (incoming ? "1" : "2") + " WHERE CARDCODE = @card", "card", cardCode));
		}
		/// <summary>Would bring the firm's limit up to date before the register reads it: the invoices' tax sums are not
		/// summed up from the invoices (no file shows which lines count), so there is nothing to fill.</summary>
		public void NdsRegLimitFillData(long currentFirm)
		{
		}
		public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ZvitInterface.ExpSAPFileInfo>> ExportSAPInfo(System.Collections.Generic.List<long> cardCodes, ZvitInterface.FileExtExpSAPType fileType, System.Collections.Generic.List<ZvitInterface.ExpSapInfo> lstExpInfo, ZvitInterface.CodePage codePage, bool useFoxProFormat, bool bVer97_2003) { throw new NotImplementedException(); }
		public long SeekRiskAnswerByNakl(long naklCardCode, long firmCode) { throw new NotImplementedException(); }
		public void SetNaklSendStatus(string fileName, ZvitInterface.NaklStatus naklStt) { throw new NotImplementedException(); }
		public ZvitInterface.DocFlowPostamtSupport.DocPostamtRcvInfo GetPostamtDocInfo(long cardCode) { throw new NotImplementedException(); }
		public ZvitInterface.DocFlowPostamtSupport.DocPostamtRcvInfo GetSDODocInfo(long cardCode) { throw new NotImplementedException(); }
		public string GetExciseDpaRnByCardCode(long cardCode, short sDoc) { throw new NotImplementedException(); }
		public int UpdateNaklAdditionalCodes(System.Collections.Generic.List<long> cardCodes, bool? isImport, bool isPN, System.Collections.Generic.Dictionary<string, string> naklFields, System.Collections.Generic.Dictionary<string, string> nakldFields, bool changeWithoutTax) { throw new NotImplementedException(); }
	}
}
