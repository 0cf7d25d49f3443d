using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ZvData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The primary (RTF) documents, published for IRTFs: their cards (RDCARD beside CARD) read as the client's jobs
	/// ask for them (route, type, name, number and date, send state, place in the route, the fields of the card),
	/// the registers' counts and the operations waiting, over the data layer's IRTFsDataMgr of the database that
	/// global.xml names (ZvitServerData.DataFactory), and plain reads and writes of RDCARD. The members for which no
	/// caller shows a query throw NotImplementedException.
	/// </summary>
	public class RTFs : MarshalByRefObject, IRTFs
	{
		private static IRTFsDataMgr Data
		{
			get { return DataFactory.GetZInterface<IRTFsDataMgr>(); }
		}

		/// <summary>The card's row of RDCARD with its CARD's name, ids, form and send status; null where none.</summary>
		private static DataRow ReadCard(long cardCode)
		{
			var card = new DataTable();
			DB.FillTableNC(card, "SELECT RC.*, C.DOCNAME, C.DOCID, C.EXDOCID, C.FORM, C.GRPID, C.PORTALCODE, C.SENDSTT FROM RDCARD RC INNER JOIN CARD C ON C.CODE = RC.CARDCODE WHERE RC.CARDCODE = @code", "code", cardCode);
			DB.TabColsToUpper(card);
			return card.Rows.Count > 0 ? card.Rows[0] : null;
		}

		private static string Text(DataRow row, string column)
		{
			return row[column] == DBNull.Value ? null : Convert.ToString(row[column]);
		}

		public ZvitInterface.RTFDoc.RTFDocRoute GetDocRoute(long cARDCODE)
		{
			return Data.GetDocRouteByCardCode(cARDCODE);
		}

		public ZvitInterface.RTFDoc.RTFDocRoute GetDocRouteByCardCode(long fCardCode)
		{
			return Data.GetDocRouteByCardCode(fCardCode);
		}

		/// <summary>The card's document type (RDCARD.SDOCTYPE); Undefined for a card that has none.</summary>
		public ZvitInterface.SDoc GetSDocType(long item)
		{
			object v = DB.ExecuteScalarNC("SELECT SDOCTYPE FROM RDCARD WHERE CARDCODE = @code", "code", item);
			return v == null || v == DBNull.Value ? SDoc.Undefined : (SDoc)Convert.ToInt32(v);
		}

		/// <summary>The group (RDUSERTMPL.IDGRP) of the template of the char code, of its current version (ARCH_VER 0) when asked; -1 where there is none.</summary>
		public int GetGroupId(string charCode, bool actualVersion)
		{
			object v = DB.ExecuteScalarNC("SELECT MAX(IDGRP) FROM RDUSERTMPL WHERE CHARCODE = @charcode" + (actualVersion ? " AND ARCH_VER = 0" : string.Empty),
				"charcode", charCode);
			return v == null || v == DBNull.Value ? -1 : Convert.ToInt32(v);
		}

		public void SaveNextSendStt(long cARDCODE, ZvitInterface.DocSendStt? docSendStt)
		{
			Data.SaveNextSendStt(cARDCODE, docSendStt.HasValue ? (int?)(int)docSendStt.Value : null);
		}

		public bool IsRTFDoc(long fCardCode)
		{
			return Data.IsRTFDoc(fCardCode);
		}

		public string GetCharcodeByCardcode(long newCardCode)
		{
			return Data.GetCharcodeByCardcode(newCardCode);
		}

		public (ZvitInterface.DocSendStt _NewPositionDocSendStt, long cachedNewPositionCardCode) GetRtfDocSendStt(long value, ref long cachedNewPositionCardCode)
		{
			DocSendStt stt = Data.GetRtfDocSendStt(value, ref cachedNewPositionCardCode);
			return (stt, cachedNewPositionCardCode);
		}

		/// <summary>The document's name (CARD.DOCNAME); empty where the card has none.</summary>
		public string GetDocNameOnly(long cardCode)
		{
			object v = DB.ExecuteScalarNC("SELECT DOCNAME FROM CARD WHERE CODE = @code", "code", cardCode);
			return v == null || v == DBNull.Value ? string.Empty : v.ToString();
		}

		/// <summary>The document's number and date as its name shows them ("№num від dd.MM.yyyy"), each part where the card has it.</summary>
		public string GetRDCardNumDate(long cardCode)
		{
			var card = new DataTable();
			DB.FillTableNC(card, "SELECT NUM, DOCDATE FROM RDCARD WHERE CARDCODE = @code", "code", cardCode);
			DB.TabColsToUpper(card);
			if (card.Rows.Count == 0)
				return string.Empty;
			string num = Text(card.Rows[0], "NUM");
			string text = string.IsNullOrEmpty(num) ? string.Empty : "№" + num;
			if (card.Rows[0]["DOCDATE"] != DBNull.Value)
				text = (text + " від " + Convert.ToDateTime(card.Rows[0]["DOCDATE"]).ToString("dd.MM.yyyy")).Trim();
			return text;
		}

		/// <summary>The document's name with its number and date, as the register and the PDF export name the document.</summary>
		public string GetDocName(decimal pImpFilesCardCode)
		{
			long cardCode = (long)pImpFilesCardCode;
			return (GetDocNameOnly(cardCode) + " " + GetRDCardNumDate(cardCode)).Trim();
		}

		/// <summary>The named columns of the card's RDCARD row (those the table has); empty where the card has none.</summary>
		public System.Collections.Generic.Dictionary<string, object> GetRDCardFieldsData(long cardCode, params string[] fieldNames)
		{
			var result = new Dictionary<string, object>();
			var card = new DataTable();
			DB.FillTableNC(card, "SELECT * FROM RDCARD WHERE CARDCODE = @code", "code", cardCode);
			DB.TabColsToUpper(card);
			if (card.Rows.Count > 0)
				foreach (string name in fieldNames)
					if (card.Columns.Contains(name.ToUpperInvariant()))
						result[name] = card.Rows[0][name.ToUpperInvariant()];
			return result;
		}

		/// <summary>Sets one column of the card's RDCARD row (a column the table has; another name is refused).</summary>
		public void UpdateRDCARDField(long cardCode, string sIDESIGN, object tipDoc)
		{
			var cols = new DataTable();
			DB.FillTableNC(cols, "SELECT * FROM RDCARD WHERE 1 = 0");
			DB.TabColsToUpper(cols);
			string column = sIDESIGN.ToUpperInvariant();
			if (!cols.Columns.Contains(column))
				throw new ArgumentException("RDCARD has no column " + sIDESIGN, nameof(sIDESIGN));
			DB.ExecuteNC("UPDATE RDCARD SET " + column + " = @value WHERE CARDCODE = @code", "value", tipDoc ?? DBNull.Value, "code", cardCode);
		}

		/// <summary>The firm's line in the document's route (RDCARD.ROUTEPOSITION); -1 where none is kept.</summary>
		public int GetCurrentPosition(long cardCode)
		{
			object v = DB.ExecuteScalarNC("SELECT ROUTEPOSITION FROM RDCARD WHERE CARDCODE = @code", "code", cardCode);
			return v == null || v == DBNull.Value ? -1 : Convert.ToInt32(v);
		}

		public void SetCurrentPosition(long cardCode, int position)
		{
			DB.ExecuteNC("UPDATE RDCARD SET ROUTEPOSITION = @pos WHERE CARDCODE = @code", "pos", position, "code", cardCode);
		}

		/// <summary>The primary documents of the cards (those that have an RDCARD row), in the order given.</summary>
		public ZvitInterface.RTFDoc.PrimaryDocInfoList ReadRTFDocData(System.Collections.Generic.List<long> cardCodeList, long idUser)
		{
			var list = new PrimaryDocInfoList();
			foreach (long cardCode in cardCodeList)
			{
				PrimaryDocInfo info = FillPrimaryDocInfo(cardCode);
				if (info != null)
					list.Add(info);
			}
			list.AllDocsCount = list.Count;
			return list;
		}

		public ZvitInterface.RTFDoc.PrimaryDocInfo FillPrimaryDocInfo(long cardCode)
		{
			DataRow row = ReadCard(cardCode);
			if (row == null)
				return null;
			var info = new PrimaryDocInfo
			{
				Code = cardCode,
				CharCode = Text(row, "CHARCODE"),
				Dept = Text(row, "PDEPT"),
				DocDate = row["DOCDATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["DOCDATE"]),
				DocId = Text(row, "DOCID"),
				DocName = Text(row, "DOCNAME"),
				DocNum = Text(row, "NUM") ?? string.Empty,
				DocPtnName = Text(row, "PNAME"),
				Edrpou = Text(row, "PEDRPOU"),
				FormCode = row["FORM"] == DBNull.Value ? 0 : Convert.ToInt32(row["FORM"]),
				GrpId = Text(row, "GRPID"),
				GUID = Text(row, "GUID"),
				OWNEREDRPOU = Text(row, "OWNEREDRPOU"),
				OutId = Text(row, "EXDOCID"),
				PortalCode = Text(row, "PORTALCODE"),
				RtfRoute = row["ROUTE"] == DBNull.Value ? RTFDocRoute.OutDoc : (RTFDocRoute)Convert.ToInt32(row["ROUTE"]),
				SDoc = row["SDOCTYPE"] == DBNull.Value ? (short)0 : Convert.ToInt16(row["SDOCTYPE"]),
				SendStt = row["SENDSTT"] == DBNull.Value ? DocSendStt.Undefined : (DocSendStt)Convert.ToInt32(row["SENDSTT"]),
				SideSign = row["SIDESIGN"] == DBNull.Value ? 0 : Convert.ToInt32(row["SIDESIGN"]),
				CurrentPosition = row["ROUTEPOSITION"] == DBNull.Value ? -1 : Convert.ToInt32(row["ROUTEPOSITION"]),
			};
			return info;
		}

		/// <summary>
		/// True when a role of the user withholds the template (its CHARCODE in RDACCESS); with no code given the check
		/// has no template to look at and the user may edit.
		/// </summary>
		public bool CheckIsTemplateReadOnly(long initUser, string p2, object acts = null)
		{
			if (string.IsNullOrEmpty(p2))
				return false;
			object v = DB.ExecuteScalarNC("SELECT COUNT(*) FROM RDACCESS A INNER JOIN RELATIONS_ROLEUSER R ON R.IDROLE = A.IDROLE WHERE R.IDUSER = @user AND A.CHARCODE = @charcode",
				"user", initUser, "charcode", p2);
			return Convert.ToInt64(v) > 0;
		}

		/// <summary>The pictures of the signatures and stamps placed on the document (RDIMAGE), in the order they were kept.</summary>
		public ZvitData.RTFTmplDS.RDIMAGEDataTable GetDocImages(long cardCode)
		{
			var images = new ZvitData.RTFTmplDS.RDIMAGEDataTable();
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT CODE, CARDCODE, DRFO, IMGDATA, SIDE, SIGNSTATE, ROUTE, SIGNERNAME, SIGNERPOSNAME FROM RDIMAGE WHERE CARDCODE = @code ORDER BY CODE", "code", cardCode);
			DB.TabColsToUpper(rows);
			foreach (DataRow r in rows.Rows)
			{
				DataRow n = images.NewRow();
				foreach (DataColumn c in rows.Columns)
					n[c.ColumnName] = r[c] == DBNull.Value ? DBNull.Value : Convert.ChangeType(r[c], images.Columns[c.ColumnName].DataType);
				images.Rows.Add(n);
			}
			images.AcceptChanges();
			return images;
		}

		/// <summary>
		/// Keeps the changed pictures of the document (the rows of RDIMAGE the table gives): the new with a code of
		/// GEN_RDIMAGE_ID and the firm, the changed by their code, the deleted removed.
		/// </summary>
		public void SaveRDImages(object firmCode, object p2)
		{
			var images = (DataTable)p2;
			string[] cols = { "CARDCODE", "DRFO", "IMGDATA", "SIDE", "SIGNSTATE", "ROUTE", "SIGNERNAME", "SIGNERPOSNAME" };
			using (DbConnection con = DB.NewConnect())
				foreach (DataRow row in images.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
					{
						DB.Execute(con, "DELETE FROM RDIMAGE WHERE CODE = @code", "code", row["CODE", DataRowVersion.Original]);
						continue;
					}
					if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
						continue;
					var prms = new List<object>();
					foreach (string c in cols)
					{
						prms.Add(c);
						prms.Add(row.Table.Columns.Contains(c) ? row[c] : DBNull.Value);
					}
					if (row.RowState == DataRowState.Added)
					{
						prms.AddRange(new object[] { "CODE", DB.Gen_Id(con, "GEN_RDIMAGE_ID"), "IDORG", Convert.ToInt64(firmCode) });
						DB.Execute(con, "INSERT INTO RDIMAGE (CODE, IDORG, " + string.Join(", ", cols) + ") VALUES (@CODE, @IDORG, @" + string.Join(", @", cols) + ")", prms.ToArray());
					}
					else
					{
						prms.AddRange(new object[] { "CODE", row["CODE"] });
						DB.Execute(con, "UPDATE RDIMAGE SET " + string.Join(", ", Array.ConvertAll(cols, c => c + " = @" + c)) + " WHERE CODE = @CODE", prms.ToArray());
					}
				}
		}

		public void ClearImages(long cardCode)
		{
			DB.ExecuteNC("DELETE FROM RDIMAGE WHERE CARDCODE = @code", "code", cardCode);
		}

		/// <summary>The state of the request of the document's paper copy (RDCARD.PRNQRYSTT); Unknown where none was made.</summary>
		public ZvitInterface.PrnQryStt GetDocPrnStt(long cardCode)
		{
			object v = DB.ExecuteScalarNC("SELECT PRNQRYSTT FROM RDCARD WHERE CARDCODE = @code", "code", cardCode);
			return v == null || v == DBNull.Value ? PrnQryStt.Unknown : (PrnQryStt)Convert.ToInt32(v);
		}

		public void SaveDocPrnStt(long cardCode, ZvitInterface.PrnQryStt status)
		{
			DB.ExecuteNC("UPDATE RDCARD SET PRNQRYSTT = @stt, PQSTTDATE = @time WHERE CARDCODE = @code", "stt", (int)status, "time", DateTime.Now, "code", cardCode);
		}

		public System.DateTime? GetPQStatusChangeTime(long fCardCode)
		{
			object v = DB.ExecuteScalarNC("SELECT PQSTTDATE FROM RDCARD WHERE CARDCODE = @code", "code", fCardCode);
			return v == null || v == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(v);
		}

		/// <summary>
		/// The answer of the type kept with the card (RDUNCOMPLREPLY, the reply as it was handed over); of the signature
		/// number given, else the last kept; null when none.
		/// </summary>
		public ZvitInterface.RTFDoc.UncompletedReply GetUncompletedReply(long cardCode, ZvitInterface.OperFileType fileType, int? signNum = null)
		{
			var rows = new DataTable();
			if (signNum.HasValue)
				DB.FillTableNC(rows, "SELECT REPLY FROM RDUNCOMPLREPLY WHERE CARDCODE = @code AND FILETYPE = @type AND SIGNNUM = @num ORDER BY CODE DESC",
					"code", cardCode, "type", (int)fileType, "num", signNum.Value);
			else
				DB.FillTableNC(rows, "SELECT REPLY FROM RDUNCOMPLREPLY WHERE CARDCODE = @code AND FILETYPE = @type ORDER BY CODE DESC", "code", cardCode, "type", (int)fileType);
			if (rows.Rows.Count == 0)
				return null;
			using (var stream = new MemoryStream((byte[])rows.Rows[0][0]))
				return (UncompletedReply)new BinaryFormatter().Deserialize(stream);
		}

		/// <summary>Keeps the answer with its card in place of an earlier one of the same type and signature number.</summary>
		public void SaveUncompletedReply(ZvitInterface.RTFDoc.UncompletedReply reply)
		{
			byte[] body;
			using (var stream = new MemoryStream())
			{
				new BinaryFormatter().Serialize(stream, reply);
				body = stream.ToArray();
			}
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM RDUNCOMPLREPLY WHERE CARDCODE = @code AND FILETYPE = @type AND SIGNNUM = @num",
					"code", reply.CardCode, "type", (int)reply.FileType, "num", reply.SignNum);
				DB.Execute(con, "INSERT INTO RDUNCOMPLREPLY (CODE, CARDCODE, FILETYPE, SIGNNUM, REPLY) VALUES (@id, @code, @type, @num, @reply)",
					"id", DB.Gen_Id(con, "GEN_RDUNCOMPLREPLY_ID"), "code", reply.CardCode, "type", (int)reply.FileType, "num", reply.SignNum, "reply", body);
			}
		}

		public void ClearUncompletedReplies(long cardCode)
		{
			DB.ExecuteNC("DELETE FROM RDUNCOMPLREPLY WHERE CARDCODE = @code", "code", cardCode);
		}

		/// <summary>The firm's card of the document id the partner's document goes under (RDCARD.DOC_OUTID); 0 where none.</summary>
		public long GetCardCodeByOUTID(string docId, object firmCode)
		{
			object v = DB.ExecuteScalarNC("SELECT MAX(CARDCODE) FROM RDCARD WHERE DOC_OUTID = @id AND IDORG = @org", "id", docId, "org", Convert.ToInt64(firmCode));
			return v == null || v == DBNull.Value ? 0 : Convert.ToInt64(v);
		}

		/// <summary>
		/// The register's counts by document type, send state and status (with the unread ones); where the data layer
		/// counts none (PostgreSQL's count is empty), they are counted from the register's own rows.
		/// </summary>
		public ZvitData.RTFDocDS.RDRSTCNTDataTable GetGalsaRixCount(ZvitInterface.RTFDoc.RTFGalsaRixParams rstParams)
		{
			ZvitData.RTFDocDS.RDRSTCNTDataTable counts = Data.GetGalsaRixCount(rstParams);
			if (counts != null)
				return counts;
			counts = new ZvitData.RTFDocDS.RDRSTCNTDataTable();
			foreach (ZvitData.RTFDocDS.RDRSTRow row in GetGalsaRix2(rstParams, PDRstFilter.All))
			{
				short type = row.IsSDOCTYPENull() ? (short)0 : row.SDOCTYPE;
				int stt = row.IsSENDSTTNull() ? 0 : row.SENDSTT, status = row.IsSTATUSNull() ? 0 : row.STATUS;
				ZvitData.RTFDocDS.RDRSTCNTRow cnt = null;
				foreach (ZvitData.RTFDocDS.RDRSTCNTRow c in counts)
					if (c.DOCTYPECODE == type && c.SENDSTT == stt && c.STATUS == status)
						cnt = c;
				if (cnt == null)
				{
					cnt = counts.AddRDRSTCNTRow(type, 0, (long)rstParams.PartCode);
					cnt.CNT = 0;
					cnt.SENDSTT = stt;
					cnt.STATUS = status;
				}
				cnt.CNT++;
				if (!row.IsUREADCNTNull() && row.UREADCNT > 0)
					cnt.UREADCNT++;
			}
			return counts;
		}

		/// <summary>
		/// The register's documents of the firm's period, part, route, type and states, through the data layer. No
		/// caller asks for the documents waiting for a tax invoice's state, so with none asked (WaitNNDocStanFlag)
		/// they are not singled out and the cards' own query runs (ExcludeWaitNNDocStan).
		/// </summary>
		public ZvitData.RTFDocDS.RDRSTDataTable GetGalsaRix2(ZvitInterface.RTFDoc.RTFGalsaRixParams prms, ZvitInterface.RTFDoc.PDRstFilter rstFilter)
		{
			if (prms.WaitNNDocStanFlag == WaitNNDocStan.None)
				prms.ExcludeWaitNNDocStan = true;
			ZvitData.RTFDocDS.RDRSTDataTable table = null;
			Data.GetGalsaRix2(prms, ref table);
			return table;
		}

		public object GetWaitOpRst(ZvitInterface.RTFDoc.RTFGalsaRixParams prms)
		{
			return Data.GetWaitOpRst(prms);
		}

		public void CheckDocForExistingLinks(long code, ref bool isCreateOk, ref bool isAccessed)
		{
			Data.CheckDocForExistingLinks(code, out isCreateOk, out isAccessed);
		}

		/// <summary>The current (ARCH_VER 0) templates published for all (PUBLISHED 1, GB_ACCESS GlobalAccess), which Перепублікувати загальні шаблони signs and publishes again.</summary>
		public ZvitData.RTFTmplDS.RDTEMPLATEDataTable GetActualPublicTemplates()
		{
			return TypedRows.Fill(new ZvitData.RTFTmplDS.RDTEMPLATEDataTable(), "SELECT CODE, CHARCODE, NAME, GUID, OWNEREDRPOU, SDOCTYPE, IDGRP, ORGCODE, PUBLISHED, GB_ACCESS FROM RDUSERTMPL"
				+ " WHERE COALESCE(ARCH_VER, 0) = 0 AND PUBLISHED = 1 AND GB_ACCESS = @access ORDER BY CHARCODE, CODE", "access", (int)GlobalTemplateAccessEnum.GlobalAccess);
		}
		/// <summary>
		/// Реєстр автоматичної обробки: the firm's documents the automatic processing wrote to the journal of events
		/// (LOGSEVENT.CARDCODE, as the registers' filter of the automatic processing takes them) from the first day to the
		/// last, counted by their send state (its CARDSENDSTT name, else its code). Every caller asks for REP.
		/// </summary>
		public ZvitData.RTFDocDS.AutoProcRstDataTable GetAutoProcRst(System.DateTime dtStart, System.DateTime dtEnd, ZvitInterface.DocFlow.DFXchgCode rEP, long currentFirm)
		{
			var rst = new ZvitData.RTFDocDS.AutoProcRstDataTable();
			DB.FillTableNC(rst, "SELECT COALESCE(S.NAME, CAST(C.SENDSTT AS VARCHAR(20))) AS STTNAME, COUNT(*) AS CNT FROM CARD C LEFT JOIN CARDSENDSTT S ON S.CODE = C.SENDSTT " +
				"WHERE C.IDORG = @org AND EXISTS (SELECT 1 FROM LOGSEVENT L WHERE L.CARDCODE = C.CODE AND L.DATETIME >= @beg AND L.DATETIME < @end) GROUP BY C.SENDSTT, S.NAME",
				"org", currentFirm, "beg", dtStart.Date, "end", dtEnd.Date.AddDays(1));
			return rst;
		}
		/// <summary>
		/// The char codes of the current templates (RDUSERTMPL, ARCH_VER 0) of the document types given (null: all) that the
		/// organisation may use: its own, the common ones (no ORGCODE) and those open to all (GB_ACCESS 0 or 1).
		/// </summary>
		public System.Collections.Generic.List<string> GetAllAccessibleCharcodesForOrg(long currentFirm, System.Collections.Generic.List<ZvitInterface.SDoc> docTypes)
		{
			var prms = new List<object> { "org", currentFirm };
			string sql = "SELECT DISTINCT CHARCODE FROM RDUSERTMPL WHERE COALESCE(ARCH_VER, 0) = 0 AND CHARCODE IS NOT NULL"
				+ " AND (ORGCODE IS NULL OR ORGCODE = @org OR COALESCE(GB_ACCESS, 0) IN (0, 1))";
			if (docTypes != null)
			{
				var names = new List<string>();
				for (int i = 0; i < docTypes.Count; i++)
				{
					names.Add("@t" + i);
					prms.Add("t" + i);
					prms.Add((int)docTypes[i]);
				}
				sql += docTypes.Count == 0 ? " AND 1 = 0" : " AND SDOCTYPE IN (" + string.Join(", ", names) + ")";
			}
			var rows = new DataTable();
			DB.FillTableNC(rows, sql + " ORDER BY CHARCODE", prms.ToArray());
			var result = new List<string>();
			foreach (DataRow row in rows.Rows)
				result.Add(Convert.ToString(row[0]));
			return result;
		}
		public System.Data.DataTable GetBankAccounts(object currentFirm) { throw new NotImplementedException(); }
		public ZvitData.RTFTmplDS.RDCARDLINKSDataTable GetDocCardLinks(System.Guid p1) { throw new NotImplementedException(); }
		public System.Data.DataTable GetDocProtInfoTbl(string exDocID, long cardCode) { throw new NotImplementedException(); }
		/// <summary>
		/// The linked documents' tree of the cards: the main document (the card's CARD.IDPARENT, or the card itself where it
		/// has none; its IDPARENT empty) and the cards linked under it. The organisations, the row count and the flags are not
		/// applied (no file shows their rule). The sum without VAT as the register reads it (RDCARD.DOCSUM less SUMPDV).
		/// </summary>
		public ZvitData.RTFDocDS.RDLINKSRSTDataTable GetLinkedDocsRst(System.Collections.Generic.List<long> cardCodes, System.Collections.Generic.List<long> mainAndChildOrgCodes, int docInRecycleBin = default, int p4 = default, bool loadAll = default)
		{
			var prms = new List<object>();
			var names = new List<string>();
			for (int i = 0; i < cardCodes.Count; i++)
			{
				names.Add("@c" + i);
				prms.Add("c" + i);
				prms.Add(cardCodes[i]);
			}
			return TypedRows.Fill(new ZvitData.RTFDocDS.RDLINKSRSTDataTable(), "SELECT C.CODE, NULLIF(C.IDPARENT, 0) AS IDPARENT, C.DOCNAME, C.GRPID, C.NOTATION, C.IDORG, C.STATUS, C.SENDSTT,"
				+ " R.NUM AS DOCNUM, R.DOCDATE, R.DOGNUM, R.DOCSUM, R.DOCSUM - COALESCE(R.SUMPDV, 0) AS SUMWITHOUTPDV, R.ROUTE, R.SDOCTYPE, R.CHARCODE FROM CARD C LEFT JOIN RDCARD R ON R.CARDCODE = C.CODE"
				+ " WHERE EXISTS (SELECT 1 FROM CARD S WHERE S.CODE IN (" + string.Join(", ", names) + ")"
				+ " AND COALESCE(NULLIF(S.IDPARENT, 0), S.CODE) IN (C.CODE, C.IDPARENT)) ORDER BY C.CODE", prms.ToArray());
		}
		/// <summary>
		/// The primary document's card as the RTF view reads and writes it (RTFTmplDS.RDCARD: the RDCARD row with CARD's
		/// name and document id); the document's body (DATA) too, unless the second argument is false (the callers pass
		/// false where they read the card alone); empty where the card has none.
		/// </summary>
		public ZvitData.RTFTmplDS.RDCARDDataTable GetRTFTemplate(object cardCode, object currentFirm = default, string tmplGuid = default)
		{
			var cards = new ZvitData.RTFTmplDS.RDCARDDataTable();
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT RC.*, C.DOCNAME AS NAME, C.EXDOCID AS OUTID FROM RDCARD RC INNER JOIN CARD C ON C.CODE = RC.CARDCODE WHERE RC.CARDCODE = @code",
				"code", Convert.ToInt64(cardCode));
			DB.TabColsToUpper(rows);
			if (currentFirm is bool && !(bool)currentFirm)
				rows.Columns.Remove("DATA");
			foreach (DataRow r in rows.Rows)
			{
				DataRow n = cards.NewRow();
				foreach (DataColumn c in cards.Columns)
					if (rows.Columns.Contains(c.ColumnName))
						n[c] = r[c.ColumnName];
				cards.Rows.Add(n);
			}
			cards.AcceptChanges();
			return cards;
		}

		/// <summary>The template of the char code (and GUID) that the firm may use, as IRTFTmpl.OpenRTFTemplate finds it, as its row; empty where none.</summary>
		public ZvitData.RTFTmplDS.RDTEMPLATEDataTable GetRTFTemplate(string charCode, long currentFirm, string tmplGuid)
		{
			ZRTFTemplateImplData tmpl = new RTFTmpl().OpenRTFTemplate(charCode, currentFirm, tmplGuid, 0, null);
			return tmpl == null ? new ZvitData.RTFTmplDS.RDTEMPLATEDataTable() : tmpl.TmplDS.RDTEMPLATE;
		}
		public System.Data.DataTable GetRegLimForms(object isCurrFirmJur) { throw new NotImplementedException(); }
		/// <summary>The organisation's system values of the primary documents (RDSYSVALS), as its card's page reads them; none where it has none.</summary>
		public ZvitData.RTFDocDS.RDSYSVALSDataTable GetSysVals(long currentFirm)
		{
			var vals = new ZvitData.RTFDocDS.RDSYSVALSDataTable();
			DB.FillTableNC(vals, "SELECT IDORG FROM RDSYSVALS WHERE IDORG = @org", "org", currentFirm);
			return vals;
		}
		public ZvitData.RTFDocDS.RDTEMPLATEDataTable GetTemplateListByDocType(short tYPE, long currentFirm, object oP_TMPL) { throw new NotImplementedException(); }
		/// <summary>
		/// Links the second card to the first one's linked documents, as GetLinkedDocsRst reads them: its CARD.IDPARENT becomes
		/// their main document (the first card's IDPARENT, or the first card itself where it has none); both take the first
		/// card's group (CARD.GRPID, a new one where it has none), by which the registers show linked documents as one group.
		/// </summary>
		public void AddRdcardLink(object cardCode, object fCardCode)
		{
			DB.ExecuteNC("UPDATE CARD SET IDPARENT = (SELECT COALESCE(NULLIF(S.IDPARENT, 0), S.CODE) FROM CARD S WHERE S.CODE = @main) WHERE CODE = @code",
				"main", Convert.ToInt64(cardCode), "code", Convert.ToInt64(fCardCode));
			string group = DB.ExecuteScalarNC("SELECT GRPID FROM CARD WHERE CODE = @main", "main", Convert.ToInt64(cardCode)) as string;
			DB.ExecuteNC("UPDATE CARD SET GRPID = @grp WHERE CODE IN (@main, @code)", "grp", string.IsNullOrEmpty(group) ? Guid.NewGuid().ToString().ToUpper() : group,
				"main", Convert.ToInt64(cardCode), "code", Convert.ToInt64(fCardCode));
		}
		/// <summary>Takes the card out of its group of linked documents (its CARD.GRPID); its callers clear its IDPARENT themselves.</summary>
		public void BreakRdcardLink(object cardCode)
		{
			DB.ExecuteNC("UPDATE CARD SET GRPID = NULL WHERE CODE = @code", "code", Convert.ToInt64(cardCode));
		}
		/// <summary>
		/// Whether the document may be moved to the archive (its actions offer it on Firebird): a primary document's card
		/// not deleted, out of processing and not archived yet, as IArchive.GetDocsRstToArchive chooses the documents to archive.
		/// </summary>
		public bool CheckCanArchiveDoc(long fCardCode)
		{
			return Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD C JOIN RDCARD R ON R.CARDCODE = C.CODE WHERE C.CODE = @card AND COALESCE(C.DELETED, 0) = 0 " +
				"AND NOT EXISTS (SELECT 1 FROM RDINPROC P WHERE P.CARDCODE = C.CODE) AND NOT EXISTS (SELECT 1 FROM ARCHCARD A WHERE A.CARDCODE = C.CODE)", "card", fCardCode)) > 0;
		}
		public bool CheckDocHasNewRcvKvt(long fCardCode) { throw new NotImplementedException(); }
		/// <summary>True when an operation of the card's journal (CARDJOURNALOPER.OPERTYPE, the send status it brought) approved it.</summary>
		public bool CheckDocumentApproved(long fCardCode)
		{
			return Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARDJOURNALOPER WHERE CARDCODE = @code AND OPERTYPE IN (@approved, @finally)",
				"code", fCardCode, "approved", (int)DocSendStt.Approved, "finally", (int)DocSendStt.FinallyApproved)) > 0;
		}
		public bool CheckExisistsInitialDocForCancelationDoc(ZvitInterface.ZDocumentImplData navDocData, object currentFirm, ref long parentDocCodeCode) { throw new NotImplementedException(); }
		/// <summary>
		/// Whether moving the card to the trash takes linked documents with it, and which: the firm's cards linked under it
		/// (their CARD.IDPARENT, as AddRdcardLink links a document made from it) that are not in the trash. A card linked
		/// under a main document takes none (its callers then detach it alone). The send state is not applied (no file
		/// shows its rule).
		/// </summary>
		public bool CheckIfNeedDeleteLinkedDoc(long cardCode, object fDocSendStt, object currentFirm, out System.Collections.Generic.List<long> linkedDocs)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT CODE FROM CARD WHERE IDPARENT = @card AND IDORG = @org AND COALESCE(INTRASH, 0) = 0 ORDER BY CODE",
				"card", cardCode, "org", Convert.ToInt64(currentFirm));
			linkedDocs = new List<long>();
			foreach (DataRow row in rows.Rows)
				linkedDocs.Add(Convert.ToInt64(row[0]));
			return linkedDocs.Count > 0;
		}
		/// <summary>Whether the card is its document's last version (IsLastVersionDoc).</summary>
		public bool CheckLastVer(long cardCode)
		{
			return IsLastVersionDoc(cardCode);
		}
		/// <summary>
		/// The send states that a tax invoice's or its correction's row keeps (to the tax service, to the partner) cleared, as the
		/// document is made editable again (UCDocEdit's Редагувати); a card of another form keeps none.
		/// </summary>
		public void ClearSendStatuses(object fCardCode)
		{
			using (DbConnection con = DB.NewConnect())
				foreach (string table in new[] { "FJ1201002_MAIN", "FJ1201202_MAIN" })
					DB.Execute(con, "UPDATE " + table + " SET SEND_DPA = NULL, SEND_PERSON = NULL WHERE CARDCODE = @card", "card", Convert.ToInt64(fCardCode));
		}
		public long CreateCancelationForDocument(long cardCode, string charCode, string guid, object currentFirm, object userID, object currentFirmEDRPOU, out string error, string reason = default) { throw new NotImplementedException(); }
		public long CreateDocProtocol(ZvitInterface.RTFDoc.RTFDocCrtParam param, long cODE, string cHARCODE, string docName, out string outFileName) { throw new NotImplementedException(); }
		public long CreateMergedNaklocal(System.Collections.Generic.List<ZvitInterface.RTFDoc.PrimaryDocInfo> rtfDocList, ZvitInterface.RTFDoc.RTFDocLinks linkManager, object userLogin, object currentFirmResolved, object actualFormInfo, object isCurrFirmJur, object currentFirmEDRPOU, out System.Collections.Generic.List<string> blockedDocs) { throw new NotImplementedException(); }
		/// <summary>
		/// An operation event of the document (what the user did, as the RTF view logs a save): a row of the card's
		/// journal (IReps.AddCardJournalOper, no file) with the text as its note, under the card's send state, by the
		/// user's code.
		/// </summary>
		public void CreateOpEvents(int p1, string sEvent, long fCardCode)
		{
			var reps = new Reps();
			reps.AddCardJournalOper(fCardCode, null, OperFileType.None, reps.GetDocSTT(fCardCode), sEvent, null, null, null, null, null, p1);
		}
		public long CreateProcuratory(System.Collections.Generic.List<ZvitInterface.RTFDoc.PrimaryDocInfo> rtfDocList, object userLogin, object currentFirmResolved, out System.Collections.Generic.List<string> blockedDocs) { throw new NotImplementedException(); }
		/// <summary>
		/// A new primary document of the template (the firm's current one of the char code, of the GUID and owner when
		/// given: IRTFTmpl.OpenRTFTemplate): its card (CARD: the firm, the template's name, in work and not sent, of the
		/// period given or this month, a month's period as the RTF view sets it from the document's date) and its RDCARD row (the template's type, char code, GUID and owner, the part
		/// asked, outgoing, dated today, the last version) holding the template's body as the document's data. Its
		/// card's code; 0 where the firm has no such template.
		/// </summary>
		public long CreateRTFDocument(ZvitInterface.RTFDoc.RTFDocCrtParam p, bool p2)
		{
			ZRTFTemplateImplData tmpl = new RTFTmpl().OpenRTFTemplate(p.CharCode, p.IDOrg, p.Guid, p.CrtUserId, p.GlobalEdrpou);
			if (tmpl == null)
				return 0;
			ZvitData.RTFTmplDS.RDTEMPLATERow t = tmpl.TmplDS.RDTEMPLATE[0];
			DateTime now = DateTime.Now;
			DateTime perDate = p.PerDate == DateTime.MinValue ? new DateTime(now.Year, now.Month, 1) : p.PerDate.Date;
			using (DbConnection con = DB.NewConnect())
			{
				long cardCode = Convert.ToInt64(DB.ExecuteScalar(con, "INSERT INTO CARD (IDORG, EDRPOU, PERDATE, PERTYPE, CARDYEAR, STATUS, CRTDATE, CRTUSER, MODDATE, MODUSER, DOCID, INTRASH, SENDSTT, DOCNAME)"
					+ " VALUES (@org, @edrpou, @per, @pertype, @year, 1, @now, @user, @now, @user, @docid, 0, @stt, @name) RETURNING CODE",
					"org", p.IDOrg, "edrpou", (object)p.OrgEDRPOU ?? DBNull.Value, "per", perDate, "pertype", (int)EPeriodType.Month, "year", perDate.Year, "now", now, "user", p.CrtUserId,
					"docid", string.IsNullOrEmpty(p.DocId) ? Guid.NewGuid().ToString().ToUpper() : p.DocId, "stt", (int)DocSendStt.None,
					"name", p.Name ?? (t.IsNAMENull() ? (object)DBNull.Value : t.NAME)));
				DB.Execute(con, "INSERT INTO RDCARD (CARDCODE, CODE, IDORG, ROUTE, SDOCTYPE, CHARCODE, PARTCODE, DOCDATE, GUID, OWNEREDRPOU, ISLASTVER, DATA)"
					+ " VALUES (@card, @card, @org, @route, @sdoc, @charcode, @part, @date, @guid, @owner, 1, @data)",
					"card", cardCode, "org", p.IDOrg, "route", (int)RTFDocRoute.Outgoing, "sdoc", tmpl.SDocType, "charcode", tmpl.CharCode,
					"part", (int)p._RtfDocPart, "date", now.Date, "guid", (object)tmpl.GUID ?? DBNull.Value, "owner", (object)tmpl.OwnerEDRPOU ?? DBNull.Value,
					"data", t.IsRTFDOCNull() ? DBNull.Value : (object)t.RTFDOC);
				return cardCode;
			}
		}
		public string DCardCodeForChapters { get; set; }
		/// <summary>The designer's save of a changed template gives it a new GUID: the rows of TMPLSIGNMPL kept under the old one go.</summary>
		public void DeleteFromTMPLSIGNMPL(object gUID)
		{
			DB.ExecuteNC("DELETE FROM TMPLSIGNMPL WHERE GUID = @guid", "guid", Convert.ToString(gUID));
		}
		public long GeCardcodeByFilename(object p1, object firmCode) { throw new NotImplementedException(); }
		/// <summary>The cards of the card's group of linked documents (its CARD.GRPID, as AddRdcardLink gives it), the card among them; none where it has no group.</summary>
		public System.Collections.Generic.List<long> GetAllDocsLinkedTo(object cardCode)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT C.CODE FROM CARD C JOIN CARD S ON S.GRPID = C.GRPID WHERE S.CODE = @card ORDER BY C.CODE", "card", Convert.ToInt64(cardCode));
			var codes = new List<long>();
			foreach (DataRow row in rows.Rows)
				codes.Add(Convert.ToInt64(row[0]));
			return codes;
		}
		/// <summary>The document's partner check against the central register: nothing here checks one or keeps a result, so none was made.</summary>
		public ZvitInterface.PartnerCheckDocResult GetCentralRefBookCheckFlag(long fCardCode, long formCode) { return ZvitInterface.PartnerCheckDocResult.NoCheck; }
		/// <summary>
		/// The route's sides of the document as its body's route table TAB9000 holds them (as the RTF view seeds it: the
		/// row's DOCROUTE_POSITION, else its place, DOCROUTE_EDRPOU, DOCROUTE_NAME), the first row the sender (Outgoing),
		/// the others its receivers (Incoming); none for a document without the table or a body.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.DocRoute> GetDocRoutes(long cardCode)
		{
			var routes = new List<DocRoute>();
			var body = DB.ExecuteScalarNC("SELECT DATA FROM RDCARD WHERE CARDCODE = @card", "card", cardCode) as byte[];
			var table = body == null ? null : MELVILIA.Document.VisualDocument.FromBinaryStrig(System.Text.Encoding.GetEncoding(1251).GetString(body)).GetTable("TAB9000");
			for (int i = 0; table != null && i < table.GetRowCount(); i++)
			{
				var row = table.GetRow(i);
				object position = table.GetPropertyByName("DOCROUTE_POSITION") == null ? null : row.GetValue("DOCROUTE_POSITION");
				routes.Add(new DocRoute
				{
					Position = position == null ? i : Convert.ToInt32(position),
					Edrpou = table.GetPropertyByName("DOCROUTE_EDRPOU") == null ? null : Convert.ToString(row.GetValue("DOCROUTE_EDRPOU")),
					Name = table.GetPropertyByName("DOCROUTE_NAME") == null ? null : Convert.ToString(row.GetValue("DOCROUTE_NAME")),
					Route = i == 0 ? RTFDocRoute.Outgoing : RTFDocRoute.Incoming,
				});
			}
			return routes;
		}
		/// <summary>
		/// The main document of the cards' linked documents, as GetLinkedDocsRst reads it: a card's CARD.IDPARENT (the callers
		/// set a new document's to it); 0 where none has one. The organisations, the row count and the flags are not applied.
		/// </summary>
		public long GetMainLinkedDocsCode(System.Collections.Generic.List<long> p1, object mainAndChildOrgCodes, int rows = default, int p4 = default, bool p5 = default)
		{
			var prms = new List<object>();
			var names = new List<string>();
			for (int i = 0; i < p1.Count; i++)
			{
				names.Add("@c" + i);
				prms.Add("c" + i);
				prms.Add(p1[i]);
			}
			return Convert.ToInt64(DB.ExecuteScalarNC("SELECT COALESCE(MIN(IDPARENT), 0) FROM CARD WHERE IDPARENT > 0 AND CODE IN (" + string.Join(", ", names) + ")", prms.ToArray()));
		}
		/// <summary>
		/// The number a copy of the card takes (the RTF view's Копіювати, into the document's DOCNUM, else NUM): one past the
		/// highest whole number of that field among the firm's documents of the card's template (their bodies, RDCARD.DATA).
		/// </summary>
		public string GetNextDocNum(long fCardCode, object currentFirm)
		{
			var bodies = new DataTable();
			DB.FillTableNC(bodies, "SELECT R.DATA FROM RDCARD R JOIN RDCARD C ON C.CHARCODE = R.CHARCODE WHERE C.CARDCODE = @card AND R.IDORG = @org AND R.DATA IS NOT NULL",
				"card", fCardCode, "org", currentFirm);
			long last = 0;
			foreach (DataRow row in bodies.Rows)
			{
				var doc = MELVILIA.Document.VisualDocument.FromBinaryStrig(System.Text.Encoding.GetEncoding(1251).GetString((byte[])row[0]));
				string field = doc.GetPropertyInfoByName("DOCNUM") != null ? "DOCNUM" : "NUM";
				long num;
				if (doc.GetPropertyInfoByName(field) != null && long.TryParse(Convert.ToString(doc.GetValue(field)).Trim(), out num))
					last = Math.Max(last, num);
			}
			return (last + 1).ToString();
		}
		public string GetOrigFilenamePartner(long cARDCODE) { throw new NotImplementedException(); }
		public long GetPrimaryDocCardCodeFromJrnByFileName(object fileName, object p2) { throw new NotImplementedException(); }
		/// <summary>
		/// The restriction a role of the user holds on the template (its CHARCODE in RDACCESS, as CheckIsTemplateReadOnly
		/// reads it; the roles are the user's, not the organisation's), the highest where several do; None where none does.
		/// </summary>
		public ZvitInterface.RDRestrictionKind GetRTFDocumentStatus(long initUser, string p2, object currentFirm)
		{
			object v = DB.ExecuteScalarNC("SELECT MAX(A.RESTRICTKIND) FROM RDACCESS A INNER JOIN RELATIONS_ROLEUSER R ON R.IDROLE = A.IDROLE WHERE R.IDUSER = @user AND A.CHARCODE = @charcode",
				"user", initUser, "charcode", p2);
			return v == null || v == DBNull.Value ? ZvitInterface.RDRestrictionKind.None : (ZvitInterface.RDRestrictionKind)Convert.ToInt32(v);
		}
		/// <summary>
		/// The template's stored PDF: no table keeps one (IRTFTmpl.SaveRTFTemplate stores the template's document alone,
		/// RDUSERTMPL.RTFDOC), so none; the callers leave a missing one out.
		/// </summary>
		public byte[] GetRTFPDFByGuid(object gUID) { return null; }
		/// <summary>What the template of the card's document (its char code and GUID, as IRTFTmpl.OpenRTFTemplate finds it for the card's firm) says of it; null where the card has none.</summary>
		public ZvitInterface.RTFDoc.RTFTemplate GetRTFTemplateByCode(long cODE, object userID)
		{
			var card = GetRTFTemplate(cODE, false);
			if (card.Count == 0 || card[0].IsCHARCODENull())
				return null;
			ZRTFTemplateImplData tmpl = new RTFTmpl().OpenRTFTemplate(card[0].CHARCODE, card[0].IsIDORGNull() ? 0 : card[0].IDORG, card[0].IsGUIDNull() ? null : card[0].GUID, Convert.ToInt64(userID), null);
			return tmpl == null ? null : new ZvitInterface.RTFDoc.RTFTemplate(card[0].CHARCODE, tmpl.RtfDocTmpl);
		}
		public byte[] GetRTFXSDByGuid(object gUID) { throw new NotImplementedException(); }
		/// <summary>What the journal of events writes of a document printed or sent: its partner's name, number and date (RDCARD), its card's period type and its template's char code.</summary>
		public void GetRtfDocShortInfo(long cardCode, ref string rcvName, ref string docNum, ref System.DateTime docDate, ref ZvitInterface.EPeriodType periodType, ref string sendSDocType)
		{
			var card = new DataTable();
			DB.FillTableNC(card, "SELECT R.PNAME, R.NUM, R.DOCDATE, R.CHARCODE, C.PERTYPE FROM RDCARD R JOIN CARD C ON C.CODE = R.CARDCODE WHERE R.CARDCODE = @code", "code", cardCode);
			DB.TabColsToUpper(card);
			if (card.Rows.Count == 0)
				return;
			DataRow row = card.Rows[0];
			rcvName = Text(row, "PNAME");
			docNum = Text(row, "NUM");
			sendSDocType = Text(row, "CHARCODE");
			if (row["DOCDATE"] != DBNull.Value)
				docDate = Convert.ToDateTime(row["DOCDATE"]);
			if (row["PERTYPE"] != DBNull.Value)
				periodType = (ZvitInterface.EPeriodType)Convert.ToInt32(row["PERTYPE"]);
		}
		/// <summary>
		/// The partner's name the card holds (RDCARD.PNAME; empty for a document with none), which Надіслати PDF поштою puts in
		/// the mail's subject (RtfDocImages compares it with its firm's EDRPOU, which no name matches); no e-mail is kept with
		/// the card, so none.
		/// </summary>
		public void GetShortPartnerInfo(long cardCode, out string name, out string email)
		{
			name = DB.ExecuteScalarNC("SELECT PNAME FROM RDCARD WHERE CARDCODE = @card", "card", cardCode) as string ?? string.Empty;
			email = null;
		}
		/// <summary>
		/// The card's sign queue for its organisation, as IReps.GetDocSignInfoQueue gives a document's (the side is not
		/// weighed); the flag tells that the signatures made (DOCSIGN.SIGNNUM) have gone through the queue.
		/// </summary>
		public ZvitInterface.SignInfo[] GetSignQueueList(long fCardCode, object initIdOrg, ZvitInterface.RTFDocumentSignersSide side, out bool signQueueFlag)
		{
			ZvitInterface.SignInfo[] queue = new Reps().GetDocSignInfoQueue(fCardCode, Convert.ToInt64(initIdOrg), side);
			signQueueFlag = new Reps().GetSignNum(fCardCode) >= queue.Length;
			return queue;
		}
		public void ImportRtfDocument(ZvitInterface.RTFDoc.RTFDocCrtParam rtfParam, string fName, byte[] unpackedFileBuff, ref string firmEdrpou, ref ZvitInterface.ZDocImpItem impDocItem, bool add2R, bool msgReplaceNom) { throw new NotImplementedException(); }
		public ZvitInterface.UniversalImportDocPrms Import_ELSATEC(ZvitInterface.UniversalImportDocPrms impUnitPrm) { throw new NotImplementedException(); }
		public ZvitInterface.RTFDoc.SendMessageProtoItem Import_Norneno(System.Guid serverStreamGuid, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc) { throw new NotImplementedException(); }
		public string Import_Seltaro(System.Guid serverStreamGuid, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc) { throw new NotImplementedException(); }
		public string Import_Custom(System.Guid serverStreamGuid, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc, ZvitInterface.CustomImport.CustomImportType importType, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> parameters) { throw new NotImplementedException(); }
		public string Import_Winner(System.Guid serverStreamGuid, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc) { throw new NotImplementedException(); }
		public string Import_DORVOZO(System.Guid serverStreamGuid, System.Collections.Generic.Dictionary<string, string> ipns, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc, System.Guid progressId) { throw new NotImplementedException(); }
		public bool IsCoveringForm(long formCode) { throw new NotImplementedException(); }
		/// <summary>True where the card is its document's last version (RDCARD.ISLASTVER 1, as CreateRTFDocument sets it; a card that does not say is taken as its own last).</summary>
		public bool IsLastVersionDoc(long fCardCode)
		{
			object last = DB.ExecuteScalarNC("SELECT ISLASTVER FROM RDCARD WHERE CARDCODE = @card", "card", fCardCode);
			return last == null || last == DBNull.Value || Convert.ToInt32(last) == 1;
		}
		public void LinkDocsTogether(object lDocLI, object currentFirm) { throw new NotImplementedException(); }
		public void ReturnRTFDocsToInProc(object currentFirm) { throw new NotImplementedException(); }
		public void RollbackDocNum(string docnum, long iDORG, ZvitInterface.SDoc docType) { throw new NotImplementedException(); }
		public void SaveAutoNumParams(object rDAUTONUM) { throw new NotImplementedException(); }
		public bool SaveMultisidedImagaes(object firmCode, long cardCode, object signs, System.Collections.Generic.List<ZvitInterface.UniCrypt.UAExtCertInfo> docCertInfo, int routePosition, ZvitInterface.RTFDoc.RTFDocRoute p6, bool isKvt) { throw new NotImplementedException(); }
		/// <summary>Writes the system values the organisation's card saves (RDSYSVALS, a row an organisation): the added or changed rows.</summary>
		public void SaveSysVals(object rtfSysVal)
		{
			foreach (DataRow row in ((DataTable)rtfSysVal).Rows)
			{
				if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
					continue;
				DB.ExecuteNC("DELETE FROM RDSYSVALS WHERE IDORG = @org", "org", row["IDORG"]);
				DB.ExecuteNC("INSERT INTO RDSYSVALS (IDORG) VALUES (@org)", "org", row["IDORG"]);
			}
		}
		/// <summary>Keeps the number of threads a processing job runs for each processor (the item AutoprocThrdCnt of config/global.xml).</summary>
		public void SetAutoprocThrdCnt(int curThrdCnt)
		{
			MELVILIA.Config.ZvitConfig.SetGblValue(AppDomain.CurrentDomain.BaseDirectory, "AutoprocThrdCnt", curThrdCnt.ToString());
		}
		/// <summary>
		/// The document's route after a save or copy: its sides are read from the document's body when asked
		/// (GetDocRoutes), which the save has just written, so nothing is kept apart.
		/// </summary>
		public void SetDocRoute(long cODE)
		{
		}
		public void SetInitialDocStatusFromCancelationDoc(object navDocData, ZvitInterface.DocSendStt docSendStt, object currentFirm, object userLogin, object p5 = default, object p6 = default) { throw new NotImplementedException(); }
		/// <summary>
		/// The names of the documents' states, the registers' status groups are made of (RDStatusGroup): a send state's
		/// code (CARD.SENDSTT) to its name, from the book of send states CARDSENDSTT. The book holds one name a state, so
		/// the short name is that name too. The names are one for every organisation.
		/// </summary>
		public System.Collections.Generic.Dictionary<int, ZvitInterface.RTFDoc.RDStatusDescr> StatusNames
		{
			get
			{
				var names = new Dictionary<int, RDStatusDescr>();
				var table = new DataTable();
				DB.FillTableNC(table, "SELECT CODE, NAME FROM CARDSENDSTT ORDER BY CODE");
				DB.TabColsToUpper(table);
				foreach (DataRow row in table.Rows)
				{
					string name = Text(row, "NAME");
					names[Convert.ToInt32(row["CODE"])] = new RDStatusDescr { Name = name, SName = name };
				}
				return names;
			}
			set { throw new NotImplementedException(); }
		}
		public void UpdateCentralRefBookCheckFlag(long fCardCode, long formCode, ZvitInterface.PartnerCheckDocResult noConnection) { throw new NotImplementedException(); }
		/// <summary>
		/// Writes the cards given back (RTFTmplDS.RDCARD rows, each by its CARDCODE): the columns of the row that RDCARD
		/// holds, the document's body among them where the row carries it.
		/// </summary>
		public void UpdateRTFRDCard(object cardTable)
		{
			var cards = (DataTable)cardTable;
			var cols = new DataTable();
			DB.FillTableNC(cols, "SELECT * FROM RDCARD WHERE 1 = 0");
			DB.TabColsToUpper(cols);
			var names = new List<string>();
			foreach (DataColumn c in cards.Columns)
				if (c.ColumnName != "CARDCODE" && cols.Columns.Contains(c.ColumnName.ToUpperInvariant()))
					names.Add(c.ColumnName.ToUpperInvariant());
			using (DbConnection con = DB.NewConnect())
				foreach (DataRow row in cards.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
						continue;
					var prms = new List<object> { "CARDCODE", row["CARDCODE"] };
					foreach (string name in names)
					{
						prms.Add(name);
						prms.Add(row[name]);
					}
					DB.Execute(con, "UPDATE RDCARD SET " + string.Join(", ", names.ConvertAll(n => n + " = @" + n)) + " WHERE CARDCODE = @CARDCODE", prms.ToArray());
				}
		}
		/// <summary>The card's other versions: none are linked (CreateVerRef is not written), so none; the view then shows the card alone.</summary>
		public ZvitData.RTFDocDS.RDCARDDataTable GetVersionDocs(long cardCode)
		{
			return new ZvitData.RTFDocDS.RDCARDDataTable();
		}
		/// <summary>The number of threads a processing job runs for each processor, as last kept; 1 until then.</summary>
		public int GetAutoprocThrdCnt()
		{
			int count;
			return int.TryParse(MELVILIA.Config.ZvitConfig.GetGblValue(MELVILIA.Config.ZvitConfig.GetGblConfig(), "AutoprocThrdCnt"), out count) && count > 0 ? count : 1;
		}
		public int CreateVerRef(long fCardCode, long newCardCode, bool p3) { throw new NotImplementedException(); }
		public PrimaryDocInfoList GetDocsForAutoProc(RTFGalsaRixParams prms) { throw new NotImplementedException(); }
		/// <summary>
		/// The firm's cards of the period (CARD.PERDATE from dtStart, before dtEnd) with answers kept and not sent
		/// (RDUNCOMPLREPLY): NAKL 1 for a card with no RDCARD row (a tax invoice), IMPORTED 1 for one whose sending
		/// state is DoveFailedAnnul (the answer refuses an annulment), as the automatic sending re-sends them.
		/// </summary>
		public DataTable GetDocumentsWithUncompletedAnswers(long idOrg, DateTime dtStart, DateTime dtEnd)
		{
			var table = new DataTable();
			DB.FillTableNC(table, "SELECT DISTINCT U.CARDCODE, CASE WHEN RC.CARDCODE IS NULL THEN 1 ELSE 0 END AS NAKL, CASE WHEN C.SENDSTT = @annul THEN 1 ELSE 0 END AS IMPORTED"
				+ " FROM RDUNCOMPLREPLY U INNER JOIN CARD C ON C.CODE = U.CARDCODE LEFT JOIN RDCARD RC ON RC.CARDCODE = U.CARDCODE"
				+ " WHERE C.IDORG = @org AND C.PERDATE >= @beg AND C.PERDATE < @end",
				"annul", (int)DocSendStt.DoveFailedAnnul, "org", idOrg, "beg", dtStart, "end", dtEnd);
			DB.TabColsToUpper(table);
			return table;
		}
		public PrimaryDocInfoList GetAdd2DocsByMetroRules(RTFGalsaRixParams prms, string corrReason, bool p3 = false, bool p4 = false) { throw new NotImplementedException(); }
		public PrimaryDocInfoList GetExciseDocsForAutoCopy(RTFGalsaRixParams prms) { throw new NotImplementedException(); }
		public void AddRejectedDoc(long cardCode, long idOrg, int kind, int logName, bool p5 = false, string resolvedEdrpou = null) { throw new NotImplementedException(); }
		public void SaveNextSignSttDetails(long cardCode, long idOrg, string drfo, System.DateTime time) { throw new NotImplementedException(); }
		public void CreateVerRef(long fCardCode, long oldCardCode) { throw new NotImplementedException(); }
		/// <summary>The document's card without its body (GetRTFTemplate without DATA), as the RTF view's text adapter merges it.</summary>
		public System.Data.DataTable GetRDCARDWithoutData(long code)
		{
			return GetRTFTemplate(code, false);
		}
		public string GetRTFXSDByCode(long code) { throw new NotImplementedException(); }
		public string GetTextReasonFromCancelationDoc(ZvitInterface.ZDocumentImplData navDocData) { throw new NotImplementedException(); }
		/// <summary>The organisation's numbering of its documents: none set (no table keeps it; the settings window's list stays empty).</summary>
		public System.Data.DataTable GetAutoNumParams(long currentFirm) { return new ZvitData.RTFDocDS.RDAUTONUMDataTable(); }
		public System.Collections.Generic.List<string> GetCharCodesForSDoc(ZvitInterface.SDoc sDocType, long currentFirm) { throw new NotImplementedException(); }
		/// <summary>The template of the char code, GUID and owner (a received document's, DocHrefImport), as IRTFTmpl.OpenRTFTemplate finds it, as its row; empty where none.</summary>
		public ZvitData.RTFTmplDS.RDTEMPLATEDataTable GetRTFDocumentTemplate(string globalTmplId, string ownerEdrpou, string charCode, long idOrg, long userId)
		{
			ZRTFTemplateImplData tmpl = new RTFTmpl().OpenRTFTemplate(charCode, idOrg, globalTmplId, userId, ownerEdrpou);
			return tmpl == null ? new ZvitData.RTFTmplDS.RDTEMPLATEDataTable() : tmpl.TmplDS.RDTEMPLATE;
		}
		public string GetDeptCode(long cardCode) { throw new NotImplementedException(); }
		public ZvitInterface.AccountNDSItemList GetAccountsByNDSAccessory(long currentFirm, ref System.Collections.Generic.List<ZvitInterface.AccountNDSItem> accounts, System.Collections.Generic.List<ZvitInterface.PartnerInfo> partners, bool hideMsg = false) { throw new NotImplementedException(); }
		public string ImportVega(ZvitInterface.RTFDoc.ZVegaImportGuid files, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc, System.Guid progressId, bool isLocal) { throw new NotImplementedException(); }
		public long CreateMergedNaklocal(List<PrimaryDocInfo> docs, RTFDocLinks linkManager, string userLogin, long firm, FormInfo naklForm, bool isJur, string firmEdrpou, out List<string> blockedDocs) { throw new NotImplementedException(); }
		public long CreateProcuratory(List<PrimaryDocInfo> docs, string userLogin, long firm, out List<string> blockedDocs) { throw new NotImplementedException(); }

		public string GetDocGrpCode(long cardCode)
		{
			object grpCode = DB.ExecuteScalarNC("SELECT F.GRPCODE FROM CARD C JOIN FORM F ON F.CODE = C.FORM WHERE C.CODE = @code", "code", cardCode);
			return grpCode == DBNull.Value ? null : grpCode as string;
		}
	}
}
