using System;
using System.Data;
using ZvData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's reports and documents, published for IReps, over the data layer's IRepData of the database that
	/// global.xml names (ZvitServerData.DataFactory): the documents' cards (creation, deletion, the period and parent
	/// searches), their exchange ids, receivers, statuses and notes, the registers of documents, the unread
	/// operations, and the forms' send terms; the plain reads and writes of a card's status, send status, form and
	/// parent (CARD, FORM); with the period rules of FORM's period columns. No table or file of the tree names the
	/// packet forms, so CheckIsDPAPacketForm finds none. The members for which the data layers hold no query throw
	/// NotImplementedException.
	/// </summary>
	public class Reps : MarshalByRefObject, IReps
	{
		private static IRepData Data
		{
			get { return DataFactory.GetZInterface<IRepData>(); }
		}

		/// <summary>The months' columns of FORM (JAN ... DECEMB), in the order of the year.</summary>
		private static readonly string[] MonthFields = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OKT", "NOV", "DECEMB" };

		/// <summary>
		/// FORM's column that marks the forms given for a period (a period's date is the first day of its last
		/// month): the month's own, QUART1 to QUART4, HALF1 and HALF2, MONTH9, ISYEAR; empty for other periods.
		/// </summary>
		private static string FormPerField(EPeriodType perType, DateTime perDate)
		{
			switch (perType)
			{
				case EPeriodType.Month:
					return MonthFields[perDate.Month - 1];
				case EPeriodType.Quarter:
					return perDate.Month % 3 == 0 ? "QUART" + perDate.Month / 3 : string.Empty;
				case EPeriodType.HalfYear:
					return perDate.Month == 6 ? "HALF1" : perDate.Month == 12 ? "HALF2" : string.Empty;
				case EPeriodType.NineMonths:
					return perDate.Month == 9 ? "MONTH9" : string.Empty;
				case EPeriodType.Year:
					return perDate.Month == 12 ? "ISYEAR" : string.Empty;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// The date of the numInPer-th period of its type in the year (months 1-12, quarters 1-4, half-years 1-2,
		/// the nine months and the year 1): the first day of the period's last month; false for another number or
		/// period type.
		/// </summary>
		private static bool PerDate(int perType, int numInPer, int year, out DateTime perDate)
		{
			perDate = DateTime.MinValue;
			int months;
			switch ((EPeriodType)perType)
			{
				case EPeriodType.Month: months = 1; break;
				case EPeriodType.Quarter: months = 3; break;
				case EPeriodType.HalfYear: months = 6; break;
				case EPeriodType.NineMonths: months = 9; break;
				case EPeriodType.Year: months = 12; break;
				default: return false;
			}
			if (year < 1 || year > 9999 || numInPer < 1 || numInPer * months > 12)
				return false;
			perDate = new DateTime(year, numInPer * months, 1);
			return true;
		}

		/// <summary>The one value that a query of a card or form by its code (@code) reads; null where there is none.</summary>
		private static object Read(string sql, object code)
		{
			return DB.ExecuteScalarNC(sql, "code", code);
		}

		/// <summary>A read number, 0 for none.</summary>
		private static int ToInt(object value)
		{
			return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
		}

		/// <summary>A read code, 0 for none.</summary>
		private static long ToLong(object value)
		{
			return value == null || value == DBNull.Value ? 0 : Convert.ToInt64(value);
		}

		/// <summary>The card of the code with its form's character code and name (a primary document, which has no form, its own name: the name its view edits and saves), as the editor reads it (no row where there is none).</summary>
		private static ZvitData.RepDS.CARDDataTable CardData(long cardCode)
		{
			ZvitData.RepDS.CARDDataTable card = NewCardTable();
			DB.FillTableNC(card, "SELECT CARD.*, FORM.CHARCODE, COALESCE(FORM.NAME, CARD.DOCNAME) AS FORMNAME FROM CARD LEFT JOIN FORM ON FORM.CODE = CARD.FORM WHERE CARD.CODE = @code", "code", cardCode);
			return card;
		}

		private static ZvitData.RepDS.CARDDataTable NewCardTable()
		{
			ZvitData.RepDS.CARDDataTable card = new ZvitData.RepDS.CARDDataTable();
			card.Constraints.Clear();
			foreach (DataColumn column in card.Columns)
				column.AllowDBNull = true;
			return card;
		}

		/// <summary>A column name of CARD as a caller names it: letters, digits and underscores only.</summary>
		private static string CardColumn(string field)
		{
			if (String.IsNullOrEmpty(field) || !System.Text.RegularExpressions.Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$"))
				throw new ArgumentException("Не поле картки документа: " + field);
			return field;
		}

		/// <summary>The card's values of the fields named, by name; empty where there is no card.</summary>
		private static System.Collections.Generic.Dictionary<string, object> CardFields(long cardCode, string[] fields)
		{
			System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
			DataTable card = new DataTable();
			DB.FillTableNC(card, "SELECT " + String.Join(", ", Array.ConvertAll(fields, CardColumn)) + " FROM CARD WHERE CODE = @code", "code", cardCode);
			if (card.Rows.Count > 0)
				foreach (string field in fields)
					values[field] = card.Rows[0][field];
			return values;
		}

		/// <summary>Writes the values given to the card's fields of their names.</summary>
		private static void SaveCardFields(long cardCode, System.Collections.Generic.Dictionary<string, object> fields)
		{
			if (fields == null || fields.Count == 0)
				return;
			System.Collections.Generic.List<string> sets = new System.Collections.Generic.List<string>();
			System.Collections.Generic.List<object> prms = new System.Collections.Generic.List<object>();
			int n = 0;
			foreach (System.Collections.Generic.KeyValuePair<string, object> field in fields)
			{
				sets.Add(CardColumn(field.Key) + " = @p" + n);
				prms.Add("p" + n++);
				prms.Add(field.Value ?? DBNull.Value);
			}
			prms.Add("code");
			prms.Add(cardCode);
			DB.ExecuteNC("UPDATE CARD SET " + String.Join(", ", sets) + " WHERE CODE = @code", prms.ToArray());
		}

		public void AddCardJournalOperWithTextFile(object cardCode, object docId, ZvitInterface.DocSendStt tmpSendStt, object p4, object p5, object p6, object userLogin)
		{
			throw new NotImplementedException();
		}

		public void AddDelDocFromTrashEvent(int cardCode, object userID)
		{
			throw new NotImplementedException();
		}

		public long AddForm(object currentFirm)
		{
			throw new NotImplementedException();
		}

		/// <summary>A new group of forms (GROUPS) of the name, its code the next after the greatest.</summary>
		public int AddGroup(string newGrpName)
		{
			int code = ToInt(DB.ExecuteScalarNC("SELECT MAX(CODE) FROM GROUPS")) + 1;
			DB.ExecuteNC("INSERT INTO GROUPS (CODE, NAME) VALUES (@code, @name)", "code", code, "name", newGrpName);
			return code;
		}

		public void AddWaitingRevocation(object firmCode, string fileName, System.DateTime kvt_date, object p4)
		{
			throw new NotImplementedException();
		}

		public bool AddXBRL(long cardCode)
		{
			throw new NotImplementedException();
		}

		public void AddXBRLP7S(long idPack, byte[] p2, object p3)
		{
			throw new NotImplementedException();
		}

		public void ArchiveAllDocs(ZvitInterface.RstCommon.GalsaRixTypes dfdocs, ZvitInterface.RstCommon.ConditionsCollection conditions, object currentFirm, object userID, object id, int allDocs)
		{
			throw new NotImplementedException();
		}

		public void BudgetConsolidate(long fcardCode1, string filterKinds)
		{
			throw new NotImplementedException();
		}

		public bool CheckAddDocToPacket(long codeParent, long formCode)
		{
			throw new NotImplementedException();
		}

		public bool CheckAutoExportPDFEnabled(object currentFirm, object pdfExportPart)
		{
			throw new NotImplementedException();
		}

		/// <summary>Whether the form's documents stand under a classification (the form has a classifier, FORMCLS), as the import of a ZDI file asks it.</summary>
		public bool CheckCLSCard(long p1)
		{
			return GetFormCLASSIF(p1).HasValue;
		}

		public long CheckCardDocByJournalCode(object rowCode, out bool isOperation)
		{
			throw new NotImplementedException();
		}

		public bool CheckCrtIFRS(string cHARCODE, long parentCode, ZvitInterface.EPeriodType pertype, out string errMsg)
		{
			throw new NotImplementedException();
		}

		/// <summary>Whether the card's journal of operations (CARDJOURNALOPER) holds an operation of the type given.</summary>
		public bool CheckDocHasOperation(long cardCode, long p2)
		{
			return Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARDJOURNALOPER WHERE CARDCODE = @code AND OPERTYPE = @oper", "code", cardCode, "oper", p2)) > 0;
		}

		public bool CheckDocLastOperRcvType(long fCardCode, int p2, ZvitInterface.MailAddrType postal)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The documents' own check (their form's script and required fields, as the editor's check runs it), by
		/// document in their order: the errors found, with the informational lines too where p2 asks for them.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.DocErrorInfo> CheckDocumentList(System.Collections.Generic.List<long> cc, bool p2)
		{
			var errors = new System.Collections.Generic.List<ZvitInterface.DocErrorInfo>();
			foreach (long cardCode in cc)
			{
				ZvitInterface.ZDocumentImplData doc = OpenDocument(cardCode);
				MELVILIA.Document.VisualDocument visualDoc = doc.GetDocumentInstance();
				visualDoc.Script.isScriptAllow = true; // as the editor allows it on opening the document
				visualDoc.Check();
				foreach (MELVILIA.Report.Document.ErorrInfo error in p2 ? System.Linq.Enumerable.Concat(visualDoc.ErrorInfoList, visualDoc.InfoList) : visualDoc.ErrorInfoList)
					errors.Add(new ZvitInterface.DocErrorInfo { cardCode = cardCode, docName = doc.FDocumentName, docFieldName = error.filedName, errorMessage = error.errorMessage, line = error.line ?? 0 });
			}
			return errors;
		}

		/// <summary>Whether the user's own settings of the form (FORMUS) are kept, so that its maker's defaults can be restored.</summary>
		public bool CheckExistsFormUS(long code)
		{
			return Read("SELECT 1 FROM FORMUS WHERE FORM = @code", code) != null;
		}

		public bool CheckExistsUSCDOG(string charcode, object currentFirm, string guid)
		{
			return Data.CheckExistsUSCDOG(charcode, Convert.ToInt64(currentFirm), guid);
		}

		public void CheckIfrsFormCreate(string charcode, string edrpouA, string edrpouAK, object currentFirmEDRPOU, ref bool isA, ref bool isAK)
		{
			throw new NotImplementedException();
		}

		public bool CheckIsDPAPacketForm(long formCode, ZvitInterface.PacketFormType rNN)
		{
			return false;
		}

		public bool CheckIsPacketDocChild(long cardCode)
		{
			return ToInt(Read("SELECT P.PACKPRNT FROM CARD C INNER JOIN CARD P ON P.CODE = C.IDPARENT WHERE C.CODE = @code", cardCode)) == 1;
		}

		/// <summary>
		/// The forms of the codes given that are out of date (their FORM.DATEEND, the cancellation the templates' lists show,
		/// has passed), with their character code and name, as the editor warns of them before a print; the user changes
		/// nothing.
		/// </summary>
		public System.Data.DataTable CheckOverdueForms(long[] formCodes, object userID)
		{
			DataTable forms = new DataTable("FORM");
			foreach (long formCode in formCodes)
				DB.FillTableNC(forms, "SELECT CODE, CHARCODE, NAME FROM FORM WHERE CODE = @code AND DATEEND <= @now", "code", formCode, "now", DateTime.Now);
			return forms;
		}

		public bool CheckParentIsPacketDoc(long fCardCode)
		{
			return ToInt(Read("SELECT PACKPRNT FROM CARD WHERE CODE = @code", fCardCode)) == 1;
		}

		public bool CheckRepCodeInOtherOrg(long code)
		{
			throw new NotImplementedException();
		}

		/// <summary>The user's own settings of the form (FORMUS) dropped: its maker's (FORM) stand again.</summary>
		public void ClearFormus(long code)
		{
			DB.ExecuteNC("DELETE FROM FORMUS WHERE FORM = @code", "code", code);
		}

		public void ClearReceivedImages(long pImpFilesCardCode)
		{
			throw new NotImplementedException();
		}

		public void CloseServerStream(object serverStream)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// A consolidation's run (the client's Consolidate.Exec after it saved the setup): for each of the setup's forms, the
		/// reports of the setup's period of its organisations (each one's last card, not in the bin) are brought into the
		/// consolidating organisation's (IdOrg) document of the form and period (the one a former run of the setup made, else a
		/// new one, listed in CONSPROPDOC), by the form's rules (CONSRULES, the fields USED): each table's rows grouped by its
		/// grouping fields (FUNC 1), the number fields of the group summed (0), or their least (2) or greatest (3) value taken;
		/// the rules of other functions, the setup's filters, sections and source periods change nothing (no file tells how).
		/// A report without a parent goes under the document (the setup's reports, GetConsDocs).
		/// </summary>
		public void Consolidate(ZvitInterface.ConsolidationProperty p1)
		{
			long prop = Data.SaveConsProp(p1, p1.IdOrg ?? 0, p1.IdUser);
			foreach (ConsolidationForms form in p1.Forms)
			{
				long card = ToLong(DB.ExecuteScalarNC("SELECT MAX(C.CODE) FROM CONSPROPDOC D INNER JOIN CARD C ON C.CODE = D.CARDCODE WHERE D.IDPROP = @prop AND C.FORM = @form",
					"prop", prop, "form", form.Code));
				if (card == 0)
				{
					card = Data.CreateDocument(new DocCrtParam { IDOrg = p1.IdOrg ?? 0, FormCode = form.Code, PerType = p1.PerType.Value, PerDate = p1.PerDate.Value, CrtUserId = p1.IdUser, Flags = p1.Flags });
					DB.ExecuteNC("INSERT INTO CONSPROPDOC (IDPROP, CARDCODE) VALUES (@prop, @card)", "prop", prop, "card", card);
				}
				System.Collections.Generic.List<long> reports = new System.Collections.Generic.List<long>();
				foreach (ConsolidationOrgs org in p1.Orgs ?? new System.Collections.Generic.List<ConsolidationOrgs>())
				{
					long report = ToLong(DB.ExecuteScalarNC("SELECT MAX(CODE) FROM CARD WHERE IDORG = @org AND FORM = @form AND PERTYPE = @pertype AND PERDATE = @perdate"
						+ " AND COALESCE(INTRASH, 0) = 0 AND CODE <> @card", "org", org.Code, "form", form.Code, "pertype", (int)p1.PerType.Value, "perdate", p1.PerDate.Value, "card", card));
					if (report != 0)
						reports.Add(report);
				}
				DataTable rules = Data.GetConsRules((int)form.Code);
				string charCode = GetCHARCODEByFormCode(form.Code);
				DataSet rows = new DataSet();
				foreach (string tableName in Data.GetCardTableNames(charCode))
				{
					string tab = tableName.Substring(charCode.Length + 2);
					DataTable table = Data.GetCardTable(-1, tableName);
					table.TableName = table.Namespace = tableName;
					System.Collections.Generic.List<DataRow> used = new System.Collections.Generic.List<DataRow>();
					foreach (DataRow rule in rules.Rows)
						if (ToInt(rule["USED"]) == 1 && Convert.ToString(rule["TABNUM"]) == (tab == "MAIN" ? "0" : tab.Replace("TAB", "")) && table.Columns.Contains(Convert.ToString(rule["NAME"])))
							used.Add(rule);
					System.Collections.Generic.Dictionary<string, DataRow> groups = new System.Collections.Generic.Dictionary<string, DataRow>();
					foreach (long report in reports)
						foreach (DataRow source in Data.GetCardTable(report, tableName).Rows)
						{
							string key = String.Join("\u0001", used.FindAll(r => ToInt(r["FUNC"]) == 1).ConvertAll(r => Convert.ToString(source[Convert.ToString(r["NAME"])])));
							DataRow row;
							if (!groups.TryGetValue(key, out row))
							{
								groups[key] = row = table.Rows.Add();
								row["CARDCODE"] = card;
								if (table.Columns.Contains("RECNO"))
									row["RECNO"] = groups.Count;
							}
							foreach (DataRow rule in used)
							{
								string name = Convert.ToString(rule["NAME"]);
								int func = ToInt(rule["FUNC"]);
								object value = source[name], was = row[name];
								TypeCode type = Type.GetTypeCode(value.GetType());
								if (func == 1)
									row[name] = value;
								else if ((func == 0 || func == 2 || func == 3) && type >= TypeCode.SByte && type <= TypeCode.Decimal)
									row[name] = was == DBNull.Value ? Convert.ToDecimal(value) : func == 0 ? Convert.ToDecimal(was) + Convert.ToDecimal(value)
										: func == 2 ? Math.Min(Convert.ToDecimal(was), Convert.ToDecimal(value)) : Math.Max(Convert.ToDecimal(was), Convert.ToDecimal(value));
							}
						}
					rows.Tables.Add(table);
				}
				Data.SaveCardTableData(rows, true, card);
				foreach (long report in reports)
					DB.ExecuteNC("UPDATE CARD SET IDPARENT = @card WHERE CODE = @code AND IDPARENT IS NULL", "card", card, "code", report);
			}
		}

		/// <summary>A copy of the document as CopyDocumentWithClassif makes it, with copies of the documents under it (IDPARENT) under the copy.</summary>
		public ZvitInterface.ZDocumentImplData CopyAllDocuments(ZvitInterface.ZDocumentImplData docDataFrom, object p2, System.DateTime uPerDate, ZvitInterface.EPeriodType uPerType, int p5)
		{
			long copy = CopyCard(docDataFrom.FCardCode, docDataFrom.FormCode, uPerDate, uPerType, p5, 0);
			foreach (DataRow child in Data.GetCardCodesByIdParent(docDataFrom.FCardCode).Rows)
				CopyCard(Convert.ToInt64(child["CODE"]), Convert.ToInt64(child["FORM"]), uPerDate, uPerType, p5, copy);
			return OpenDocument(copy, true);
		}

		public void CopyDocSttAndFlags(long docCardCode, long newMainParentCardCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// A copy of the document as CopyDocumentWithClassif makes it: the document given by its data (of the form it names,
		/// else its own), by its code, or, with no value, by the second argument; with a value, the second argument is the
		/// organisation the copy is for (the document's own where none is given). In the period given, else the document's own.
		/// A primary document (no form) is copied as a new document of its template (IRTFs.CreateRTFDocument) with its body
		/// and name; none where the organisation has no such template.
		/// </summary>
		public ZvitInterface.ZDocumentImplData CopyDocument(object value, long? currentFirm, System.DateTime pERDATE = default, ZvitInterface.EPeriodType perType = default, int p5 = default)
		{
			ZvitInterface.ZDocumentImplData data = value as ZvitInterface.ZDocumentImplData;
			long cardCode = data != null ? data.FCardCode : value != null ? Convert.ToInt64(value) : currentFirm.Value;
			long org = value != null && currentFirm.HasValue ? currentFirm.Value : 0;
			System.Collections.Generic.Dictionary<string, object> card = CardFields(cardCode, new[] { "FORM", "PERDATE", "PERTYPE", "IDORG", "EDRPOU", "DOCNAME" });
			if (card.Count == 0)
				return null;
			if (pERDATE == default(DateTime) && card["PERDATE"] is DateTime)
			{
				pERDATE = (DateTime)card["PERDATE"];
				perType = (EPeriodType)ToInt(card["PERTYPE"]);
			}
			if (ToLong(card["FORM"]) != 0)
				return OpenDocument(CopyCard(cardCode, data != null && data.FormCode > 0 ? data.FormCode : ToLong(card["FORM"]), pERDATE, perType, p5, 0, org), true);
			DataTable rd = new DataTable();
			DB.FillTableNC(rd, "SELECT CHARCODE, GUID, OWNEREDRPOU, PARTCODE FROM RDCARD WHERE CARDCODE = @code", "code", cardCode);
			if (rd.Rows.Count == 0)
				return null;
			long copy = new RTFs().CreateRTFDocument(new ZvitInterface.RTFDoc.RTFDocCrtParam
			{
				CharCode = rd.Rows[0]["CHARCODE"] as string, Guid = rd.Rows[0]["GUID"] as string, GlobalEdrpou = rd.Rows[0]["OWNEREDRPOU"] as string,
				IDOrg = org != 0 ? org : ToLong(card["IDORG"]), OrgEDRPOU = org != 0 ? Read("SELECT EDRPOU FROM ORG WHERE CODE = @code", org) as string : card["EDRPOU"] as string,
				PerDate = pERDATE, CrtUserId = p5, Name = card["DOCNAME"] as string, _RtfDocPart = (ZvitInterface.RTFDoc.RTFDocPart)ToInt(rd.Rows[0]["PARTCODE"])
			}, false);
			if (copy == 0)
				return null;
			DB.ExecuteNC("UPDATE RDCARD SET DATA = (SELECT DATA FROM RDCARD WHERE CARDCODE = @code) WHERE CARDCODE = @copy", "code", cardCode, "copy", copy);
			return OpenDocument(copy, true);
		}

		/// <summary>A copy of the document (of the form the caller gives) in the period: a new card of the organisation with its classification (IDREPCODE), name and values.</summary>
		public ZvitInterface.ZDocumentImplData CopyDocumentWithClassif(ZvitInterface.ZDocumentImplData docDataFrom, object p2, System.DateTime uPerDate, ZvitInterface.EPeriodType uPerType, int p5)
		{
			return OpenDocument(CopyCard(docDataFrom.FCardCode, docDataFrom.FormCode, uPerDate, uPerType, p5, 0), true);
		}

		public void CopyLastDocOper(long iDPARENT, long fCardCode, ZvitInterface.DocSendStt send, bool p4)
		{
			throw new NotImplementedException();
		}

		public void CorpConsolidate(ZvitInterface.ConsolidationProperty cp, System.Data.DataTable addReps)
		{
			throw new NotImplementedException();
		}

		public void CorpConsolidateSelected(ZvitInterface.ConsolidationProperty cp, System.Data.DataTable consolidateData)
		{
			throw new NotImplementedException();
		}

		public long CreateDocument(ZvitInterface.DocCrtParam crtParam)
		{
			return Data.CreateDocument(crtParam);
		}

		public bool CreatePdfExportResource(object currentFirm, object userID)
		{
			throw new NotImplementedException();
		}

		public byte[] CreateXBRLforPrint(long cardCode, ref string docCaption)
		{
			throw new NotImplementedException();
		}

		public void DFAddIncomingToInProc(ZvitInterface.SDoc dnNakl, long idOrg, long pImpFilesCardCode)
		{
			throw new NotImplementedException();
		}

		public void DFAddToInProc(ZvitInterface.SDoc p1, long idOrg, long p3)
		{
			throw new NotImplementedException();
		}

		public void DFDelFromInProc(long cardCode, bool p2)
		{
			throw new NotImplementedException();
		}

		public void DFSetRouteEnded(long cardCode)
		{
			throw new NotImplementedException();
		}

		public void DFSetToInProc(ZvitInterface.SDoc dtAlcoExciseInvoice, long curFirm, object cardCode, ZvitInterface.DocFlow.DFXchgCode xchgCodeBuyerToBuh)
		{
			throw new NotImplementedException();
		}

		public bool DFSwitchDocToNextRoute(long cardCode, ZvitInterface.SDoc dtNakl)
		{
			throw new NotImplementedException();
		}

		public void DFUpdateStartingStatuses(object currentFirm)
		{
			throw new NotImplementedException();
		}

		public void DelConsDoc(long code)
		{
			throw new NotImplementedException();
		}

		public void DelConsDocRel(object fCardCode)
		{
			throw new NotImplementedException();
		}

		public void DelConsProp(long idProp, object userID)
		{
			Data.DelConsProp(idProp);
		}

		public void DelXBRL(long iDParent)
		{
			throw new NotImplementedException();
		}

		public void DeleteAllFromCardJournalOper(long cardCode1)
		{
			throw new NotImplementedException();
		}

		public void DeleteClassifCard(object currentFirm, int perType, System.DateTime perDate, long formCode, ZvitInterface.DocMoveType dmtIN)
		{
			throw new NotImplementedException();
		}

		/// <summary>Drops the signing register's row of the code given, else the card's rows, with their signatures.</summary>
		public void DeleteDocSign(object p1, object fCardCode, bool p3)
		{
			if (p1 != null)
				DB.ExecuteNC("DELETE FROM DOCSIGN WHERE CODE = @code", "code", Convert.ToInt64(p1));
			else
				DB.ExecuteNC("DELETE FROM DOCSIGN WHERE CARDCODE = @code", "code", Convert.ToInt64(fCardCode));
		}

		public void DeleteDocument(long cardCode)
		{
			Data.DeleteDocument(cardCode);
		}

		public void DeleteDocumentIgnoringBlocking(long id)
		{
			Data.DeleteDocument(id);
		}

		/// <summary>
		/// Drops the document's pictures that repeat another (the same signer's state, DRFO, side and route), keeping
		/// the first kept.
		/// </summary>
		public void DeleteDuplicateRDIMAGEByCardCode(long cardCode)
		{
			DB.ExecuteNC("DELETE FROM RDIMAGE WHERE CARDCODE = @code AND EXISTS (SELECT 1 FROM RDIMAGE F WHERE F.CARDCODE = RDIMAGE.CARDCODE"
				+ " AND F.CODE < RDIMAGE.CODE AND COALESCE(F.SIGNSTATE, -1) = COALESCE(RDIMAGE.SIGNSTATE, -1) AND COALESCE(F.DRFO, '') = COALESCE(RDIMAGE.DRFO, '')"
				+ " AND COALESCE(F.SIDE, -1) = COALESCE(RDIMAGE.SIDE, -1) AND COALESCE(F.ROUTE, -1) = COALESCE(RDIMAGE.ROUTE, -1))", "code", cardCode);
		}

		public void DeleteForm(long addedCode)
		{
			throw new NotImplementedException();
		}

		public void DeleteFromCardByRepCode(long code)
		{
			throw new NotImplementedException();
		}

		public void DeleteFromCardJournalAllRplSignOpers(long cardCode)
		{
			throw new NotImplementedException();
		}

		public void DeleteFromCardJournalAllSign(long attachCardCode)
		{
			throw new NotImplementedException();
		}

		public bool DeleteFromDocSigningReestr(long? cODE = null, long? cardCode = null)
		{
			throw new NotImplementedException();
		}

		public bool DeleteFromDocSigningReestr(long cardCode, ZvitInterface.OperFileType fileType)
		{
			throw new NotImplementedException();
		}

		public void DeleteRDIMAGEByCardCode(long cardCode)
		{
			DB.ExecuteNC("DELETE FROM RDIMAGE WHERE CARDCODE = @code", "code", cardCode);
		}

		public void DeleteSigningDocOpers(object cARDCODE)
		{
			throw new NotImplementedException();
		}

		public void DirectAddToInProc(long[] p1, object firmCode, ZvitInterface.DocFlow.DFXchgCode none, ZvitInterface.DocFlow.NNXchgMode nnXchgMode)
		{
			throw new NotImplementedException();
		}

		public void DropRevocation(object firmCode, object p2)
		{
			throw new NotImplementedException();
		}

		public bool DuplicateTheDoc(long cARDCODE)
		{
			throw new NotImplementedException();
		}

		public void ExecuteUpdateQuery(object codesFound)
		{
			throw new NotImplementedException();
		}

		public bool ExistsXBRL(long idparent)
		{
			throw new NotImplementedException();
		}

		public void ExportListToXmlV3WithClassif(System.Collections.Generic.List<long> cardcodes, bool exportWithKvt, out ZvitInterface.ZDocExpItem export, out System.Collections.Generic.List<long> needUpdatedCards, bool isOffline = default)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<System.Guid> ExportPortableDBF(System.Collections.Generic.List<long> cardCodes, object currentFirm, object userID, bool useNewDBFFormat)
		{
			throw new NotImplementedException();
		}

		public System.Guid ExportPortableXML(System.Collections.Generic.List<ZvitInterface.RTFDoc.PrimaryDocInfoMin> listPrimaryDocInfoMin, long currentFirm, long userID)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The card's report as one XML file of the tax service's form (DECLAR in windows-1251, as ManageOrgInstance
		/// writes its own): the head (TIN the card's EDRPOU; C_DOC, C_DOC_SUB, C_DOC_VER the form's character code cut
		/// 3, 3 and the rest, as the import joins them; C_REG and C_RAJ of the organisation's tax office TAXINSPNUM;
		/// the period as the import reads it, PERIOD_TYPE 1-5 from month to year, its last month and year; D_FILL),
		/// then the body: each value of the form's MAIN table a tag of its field, each row of its other tables one tag
		/// a field with the row's ROWNUM; dates ddMMyyyy. The file is named as the service names them (region, district,
		/// TIN, form, state 1, type 00, number 1, period, tax office). The standard asked for changes nothing.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.ZDocExpItem> ExportToXmlEx(long fCardCode, ZvitInterface.WRITE_YOUR_ID printStandart = default)
		{
			ZvitData.RepDS.CARDDataTable card = CardData(fCardCode);
			if (card.Rows.Count == 0)
				return new System.Collections.Generic.List<ZvitInterface.ZDocExpItem>();
			DataRow row = card.Rows[0];
			string charCode = row["CHARCODE"] as string ?? string.Empty;
			string cDoc = charCode.Substring(0, Math.Min(3, charCode.Length));
			string cDocSub = charCode.Length > 3 ? charCode.Substring(3, Math.Min(3, charCode.Length - 3)) : string.Empty;
			string cDocVer = charCode.Length > 6 ? charCode.Substring(6) : string.Empty;
			string tin = row["EDRPOU"] as string ?? string.Empty;
			string tinsp = ((Read("SELECT TAXINSPNUM FROM ORG WHERE CODE = @code", row["IDORG"]) as string) ?? string.Empty).PadLeft(4, '0');
			DateTime perDate = Convert.ToDateTime(row["PERDATE"]);
			int perType = 1 + Array.IndexOf(new[] { EPeriodType.Month, EPeriodType.Quarter, EPeriodType.HalfYear, EPeriodType.NineMonths, EPeriodType.Year }, (EPeriodType)ToInt(row["PERTYPE"]));

			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.Xml.XmlTextWriter xm = new System.Xml.XmlTextWriter(ms, System.Text.Encoding.GetEncoding("windows-1251"));
			xm.Formatting = System.Xml.Formatting.Indented;
			xm.WriteStartDocument();
			xm.WriteStartElement("DECLAR");
			xm.WriteStartElement("DECLARHEAD");
			xm.WriteElementString("TIN", tin);
			xm.WriteElementString("C_DOC", cDoc);
			xm.WriteElementString("C_DOC_SUB", cDocSub);
			xm.WriteElementString("C_DOC_VER", cDocVer);
			xm.WriteElementString("C_REG", tinsp.Substring(0, 2));
			xm.WriteElementString("C_RAJ", tinsp.Substring(2, 2));
			xm.WriteElementString("PERIOD_MONTH", perDate.Month.ToString());
			xm.WriteElementString("PERIOD_TYPE", perType.ToString());
			xm.WriteElementString("PERIOD_YEAR", perDate.Year.ToString());
			xm.WriteElementString("D_FILL", DateTime.Now.ToString("ddMMyyyy"));
			xm.WriteEndElement();
			xm.WriteStartElement("DECLARBODY");
			foreach (DataTable table in DocumentValues(fCardCode, charCode).Tables)
				for (int i = 0; i < table.Rows.Count; i++)
					foreach (DataColumn column in table.Columns)
					{
						object value = table.Rows[i][column];
						if (value == DBNull.Value)
							continue;
						xm.WriteStartElement(column.ColumnName);
						if (table.TableName != "MAIN")
							xm.WriteAttributeString("ROWNUM", (i + 1).ToString());
						xm.WriteString(value is DateTime ? ((DateTime)value).ToString("ddMMyyyy")
							: value is IFormattable ? ((IFormattable)value).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : value.ToString());
						xm.WriteEndElement();
					}
			xm.WriteEndElement();
			xm.WriteEndElement();
			xm.WriteEndDocument();
			xm.Close();

			ZvitInterface.ZDocExpItem item = new ZvitInterface.ZDocExpItem();
			item.CardCode = fCardCode;
			item.FileBody = ms.ToArray();
			item.xmlPart = (ZvitInterface.ZFormPart)GetFormPart(ToLong(row["FORM"]));
			item.FileName = tinsp.Substring(0, 4) + tin.PadLeft(10, '0') + cDoc + cDocSub + cDocVer.PadLeft(2, '0') + "100" + "0000001"
				+ perType + perDate.Month.ToString("00") + perDate.Year + tinsp + ".XML";
			return new System.Collections.Generic.List<ZvitInterface.ZDocExpItem> { item };
		}

		public ZvitInterface.ZDocExpItem ExportToXmlFss(ZvitInterface.ExportFssParam exportFssParam)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocExpItem ExportToXmlV3WithClassif(long fCardCode, bool exportWithKvt, bool p3 = default)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocExpItem ExportVATReturnIncomingToDBF(object fCardCode)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocExpItem ExportVATReturnKvtToDBF(object fCardCode, object rowCode, object date, byte[] content)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocExpItem ExportVATReturnToDBF(object fCardCode)
		{
			throw new NotImplementedException();
		}

		public byte[] ExportXBRL(long cardCodP, ref string fname)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.Dictionary<string, string> FillPhysPersonFIO(System.Collections.Generic.List<string> innValues, object currentFirm, System.DateTime dtmFIOBegin, System.DateTime dtmFIOEnd)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.Dictionary<string, string> FillShareHoldersFIO(System.Collections.Generic.List<string> innValues, object currentFirm)
		{
			throw new NotImplementedException();
		}

		/// <summary>The firm's system fields as the primary documents' preview and designer and the personification read them: one row.</summary>
		public System.Data.DataTable FillSysFields(long currentFirm)
		{
			var fields = new System.Data.DataTable("SYSFIELDS");
			DB.FillTableNC(fields, "SELECT EDRPOU AS FIRM_EDRPOU, NAME AS FIRM_NAME, LEADFIO AS FIRM_RUK, CHIEFACCFIO AS FIRM_BUH, LEADINDTAX AS FIRM_RUKINN,"
				+ " CHIEFACCINDTAX AS FIRM_BUHINN, PFUDEPT AS FIRM_PFUDEPT FROM ORG WHERE CODE = @firm", "firm", currentFirm);
			return fields;
		}

		public System.Data.DataTable FindSppQuery(long docCode, System.DateTime rep_date)
		{
			return Data.FindSppQuery(docCode, rep_date);
		}

		public System.Data.DataTable GetAllPacketsByPeriod(long formCode, System.DateTime perDate, ZvitInterface.EPeriodType perType, long iDOrg, ZvitInterface.DocMoveType movetype, long utochFormCode = default)
		{
			throw new NotImplementedException();
		}

		public bool GetAllowAutoExport(long fCardCode, object orgCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>The organisation's automatic export of documents (ORG.AUTOEXPORTPDF: 0 none, 1 XML and PDF, 2 XML as PDF, 3 PDF).</summary>
		public int GetAutoExportPdfValue(long firmCode)
		{
			object value = DB.ExecuteScalarNC("SELECT AUTOEXPORTPDF FROM ORG WHERE CODE = @code", "code", firmCode);
			return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
		}

		public System.Collections.Generic.List<string> GetBankDocZvitList(int id_attornment)
		{
			throw new NotImplementedException();
		}

		public bool GetBlankHZ(long code)
		{
			throw new NotImplementedException();
		}

		public void GetBlankParts(long code, out bool budj, out bool fiz, out bool edin, out bool byorg)
		{
			throw new NotImplementedException();
		}

		public System.Data.DataTable GetBrokenDocs(object currentFirm)
		{
			throw new NotImplementedException();
		}

		public string GetCHARCODEByCardCode(long rISK_packetCODE)
		{
			return Convert.ToString(Read("SELECT F.CHARCODE FROM CARD C INNER JOIN FORM F ON F.CODE = C.FORM WHERE C.CODE = @code", rISK_packetCODE));
		}

		public string GetCHARCODEByFormCode(long fORM)
		{
			return Convert.ToString(Read("SELECT CHARCODE FROM FORM WHERE CODE = @code", fORM));
		}

		/// <summary>The classifications (CLASSIF: CODE, NAME, IDHBTYPE the book of their codes), by code.</summary>
		public System.Data.DataTable GetCLASSIFTable()
		{
			DataTable classif = new DataTable("CLASSIF");
			DB.FillTableNC(classif, "SELECT CODE, NAME, IDHBTYPE FROM CLASSIF ORDER BY CODE");
			DB.TabColsToUpper(classif);
			return classif;
		}

		/// <summary>The forms whose main form is this one (FORMPRTUSR.CMPL).</summary>
		public object GetCMPL(long code)
		{
			DataTable forms = new DataTable("CMPL");
			DB.FillTableNC(forms, "SELECT DISTINCT FORM.CODE, FORM.CHARCODE, FORM.NAME FROM FORMPRTUSR INNER JOIN FORM ON FORM.CODE = FORMPRTUSR.FORM WHERE FORMPRTUSR.CMPL = @code ORDER BY FORM.CHARCODE", "code", code);
			DB.TabColsToUpper(forms);
			return forms;
		}

		/// <summary>
		/// The card of the code with CARD's columns, its form 0 where it has none (a primary document), as the journals
		/// read it before they open the document; no row where there is none.
		/// </summary>
		public ZvitData.RepDS.CARDFULLDataTable GetCardByCardId(decimal cardCode, bool p2 = default)
		{
			ZvitData.RepDS.CARDFULLDataTable card = new ZvitData.RepDS.CARDFULLDataTable();
			DB.FillTableNC(card, "SELECT * FROM CARD WHERE CODE = @code", "code", (long)cardCode);
			foreach (ZvitData.RepDS.CARDFULLRow row in card)
				if (row.IsFORMNull())
					row.FORM = 0;
			return card;
		}

		public ZvitData.RepDS.CARDFULLDataTable GetCardByDocId(string reportId, ZvitInterface.DocMoveType importDoc, bool p3)
		{
			throw new NotImplementedException();
		}

		/// <summary>The card of the document's id (CARD.DOCID) and move type, of the organisation when one is given; 0 for none.</summary>
		public long GetCardCodeByDocId(string nativeDocId, ZvitInterface.DocMoveType moveType, long? idOrg = null)
		{
			string sql = "SELECT MIN(CODE) FROM CARD WHERE DOCID = @id AND MOVETYPE = @move";
			if (!idOrg.HasValue)
				return ToLong(DB.ExecuteScalarNC(sql, "id", nativeDocId, "move", (int)moveType));
			return ToLong(DB.ExecuteScalarNC(sql + " AND IDORG = @org", "id", nativeDocId, "move", (int)moveType, "org", idOrg.Value));
		}

		public long GetCardCodeByFileName(string sf)
		{
			throw new NotImplementedException();
		}

		public bool GetCardCodeCopyByCardCode(long cARDCODE, ref long cARDCODECOPY, ref long cARDCODECOPYINT)
		{
			throw new NotImplementedException();
		}

		public long GetCardCodeForOper(object cODE)
		{
			throw new NotImplementedException();
		}

		public long GetCardCodeFromJournalWithOper(object p1, int? p2, object firmCode, bool p4 = false)
		{
			throw new NotImplementedException();
		}

		public System.Data.DataTable GetCardCodesByIdParent(long fCardCode)
		{
			return Data.GetCardCodesByIdParent(fCardCode);
		}

		public System.Collections.Generic.List<long> GetCardCodesByParam(string charCode, int p2, object perDate, object currentFirm, bool p5, bool p6, bool p7)
		{
			return Data.GetCardCodesByParam(charCode, p2, Convert.ToDateTime(perDate), Convert.ToInt64(currentFirm), p5, p6, p7);
		}

		public System.Collections.Generic.List<long> GetCardCodesForSynchBratavex(object currentFirm, ref System.DateTime begin, ref System.DateTime end)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<long> GetCardCodesForSynchBratavexByPeriod(object currentFirm, System.DateTime p2)
		{
			throw new NotImplementedException();
		}

		public ZvitData.RepDS.CARDDataTable GetCardData(long cardCode, bool p2 = default)
		{
			return CardData(cardCode);
		}

		public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<long>> GetCardCodesForAllOrgsESVTab6()
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.Dictionary<string, object> GetCardFieldsData(long cardCode, params string[] fields)
		{
			return CardFields(cardCode, fields);
		}

		public System.Data.DataTable GetCardInfoByCardCode(long cardCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>The journal's operation of the code (its callers give an operation's code) with its file's body (DATAFILE).</summary>
		public ZvitData.DocJournalDS.CARDJOURNALOPERDataTable GetCardJournalByCode(long cardCode)
		{
			ZvitData.DocJournalDS.CARDJOURNALOPERDataTable journal = GetCardJournalByCodeWithOutBlob(cardCode);
			foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow row in journal)
				row["DATAFILE"] = (object)GetCardJournalData(row.CODE) ?? DBNull.Value;
			return journal;
		}

		public ZvitData.DocJournalDS.CARDJOURNALOPERDataTable GetCardJournalOnlyKvtData(long currCardCode, int p2)
		{
			throw new NotImplementedException();
		}

		public byte[] GetCardJournalTextFile(object cODE)
		{
			throw new NotImplementedException();
		}

		public string GetCardOperNotes(object fCardCode, ZvitInterface.DocSendStt sentPacket)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.DocSendStt GetCardSendSTT(long cardCode)
		{
			return (DocSendStt)ToInt(Read("SELECT SENDSTT FROM CARD WHERE CODE = @code", cardCode));
		}

		public ZvitData.DocJournalDS.CARDSENDSTTDataTable GetCardSttNames()
		{
			return Data.GetCardSttNames();
		}

		/// <summary>The other documents of the card's packet: no table names the packet forms (CheckIsDPAPacketForm finds none), so no card stands in a packet.</summary>
		public System.Collections.Generic.List<long> GetCardcodesPacketFormWithoutCurrent(long cardCode)
		{
			return new System.Collections.Generic.List<long>();
		}

		public long? GetClassifIdbyName(string classifName)
		{
			throw new NotImplementedException();
		}

		public string GetCodeByName(string p1, object kkName)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.Dictionary<string, object> GetRecordByKatottg(string katottg, bool isSelected)
		{
			throw new NotImplementedException();
		}

		public long GetCodebyExDocID(string exDocID)
		{
			return ToLong(Read("SELECT MAX(CODE) FROM CARD WHERE EXDOCID = @code", exDocID));
		}

		/// <summary>
		/// The documents of a consolidation setup, named by its code (the register) or by its Guid's text (the properties'
		/// view): the consolidated documents (Consolidation, Report, IsPacket), or the reports under them (Reports,
		/// OrgInfo).
		/// </summary>
		public System.Data.DataTable GetConsDocs(object idProp, ZvitInterface.PacketFormType isPacket = default)
		{
			bool reports = isPacket == PacketFormType.Reports || isPacket == PacketFormType.OrgInfo;
			Guid cpid;
			if (idProp is string && Guid.TryParse((string)idProp, out cpid))
				return Data.GetConsDocs(0, cpid.ToString(), reports);
			return Data.GetConsDocs(Convert.ToInt64(idProp), null, reports);
		}

		public ZvitInterface.ConsolidationProperty GetConsProp(long idProp)
		{
			return Data.GetConsProp(idProp);
		}

		public void GetConsPropByCardCode(long fCardCode, out long iD, out string name)
		{
			throw new NotImplementedException();
		}

		public System.Data.DataTable GetConsRst(int p1, System.DateTime perDate)
		{
			return Data.GetConsRst(p1, perDate);
		}

		/// <summary>The consolidation rules of the form's fields (CONSRULES), and the form's blank, whose fields they name.</summary>
		public void GetConsRules(int codeFI, out System.Data.DataTable tab_rule, out MELVILIA.Document.VisualDocument tab_rule_ocr)
		{
			tab_rule = Data.GetConsRules(codeFI);
			ZvitInterface.ZTemplateImplData template;
			OpenTemplate(codeFI, out template, out tab_rule_ocr);
		}

		public System.Data.DataTable GetConsTmpl()
		{
			return Data.GetConsTmpl();
		}

		public ZvitInterface.DocFlow.DFXchgCode? GetCurXChgCode(long docCardCode, object firmCode)
		{
			throw new NotImplementedException();
		}

		public byte[] GetDataHelpFieldsFromPos(int p1, object p2)
		{
			throw new NotImplementedException();
		}

		/// <summary>The form's properties as its maker gave them (FORM), without the user's own (FORMUS).</summary>
		public System.Data.DataTable GetDefaultFormProperty(long code)
		{
			return FormProperty(code, false);
		}

		public ZvitInterface.ConsolidateStatus GetDocConsStatus(long newYrCode)
		{
			return Data.GetDocConsStatus(newYrCode);
		}

		/// <summary>
		/// The editions of the primary document (CODE, VERSION, ROUTE, ISLASTVER, as the RTF view asks of them): its own
		/// card, version 1; no other versions are linked to a card (IRTFs.CreateVerRef is not written).
		/// </summary>
		public System.Data.DataTable GetDocEditions(long cardCode)
		{
			DataTable editions = new DataTable();
			DB.FillTableNC(editions, "SELECT CARDCODE AS CODE, 1 AS VERSION, ROUTE, ISLASTVER FROM RDCARD WHERE CARDCODE = @code", "code", cardCode);
			DB.TabColsToUpper(editions);
			return editions;
		}

		public ZvitData.DocJournalDS GetDocFileJournal(long fCardCode, bool p2)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.DocSendStt GetDocSTT(long docCardCode)
		{
			return (DocSendStt)ToInt(Read("SELECT SENDSTT FROM CARD WHERE CODE = @code", docCardCode));
		}

		public int GetDocSendStt(long fCardCode)
		{
			return ToInt(Read("SELECT SENDSTT FROM CARD WHERE CODE = @code", fCardCode));
		}

		public void GetDocSendSttAndSignNum(long fCardCode, out int signSendStt, out int signNum)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.SignInfo[] GetDocSignInfoQueue(object cARDCODE, long curOrgCode, ZvitInterface.RTFDocumentSignersSide e_ds_Client, out bool forSignAndSend)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The document's sign queue for the organisation: its general sign queue (ISignSettings' sets of the area None,
		/// as the form editor and the files' signing take the general one); the side is not weighed (no file shows a
		/// queue by side).
		/// </summary>
		public ZvitInterface.SignInfo[] GetDocSignInfoQueue(object cARDCODE, long curOrgCode, ZvitInterface.RTFDocumentSignersSide side)
		{
			return new SignSettings().GetSignInfoList(curOrgCode, ZFormPartSubSys.None);
		}

		/// <summary>The card's rows of the signing register (or the one row of the code given) without their signed data.</summary>
		public ZvitData.RepDS.DOCSIGNDataTable GetDocSignRowWithOutData(long? cardCode, long? p2 = default)
		{
			ZvitData.RepDS.DOCSIGNDataTable rows = GetDocumentSigningData(cardCode, p2);
			foreach (ZvitData.RepDS.DOCSIGNRow row in rows)
				row["SIGNFILE"] = DBNull.Value;
			rows.AcceptChanges();
			return rows;
		}

		public long GetDocSignVer(long cardCode)
		{
			throw new NotImplementedException();
		}

		public int GetDocStatus(long fCardCode)
		{
			return ToInt(Read("SELECT STATUS FROM CARD WHERE CODE = @code", fCardCode));
		}

		/// <summary>The card's send state (CARD.SENDSTT) and status (STATUS) read anew, as the callers take them in that order; false (both 0) where there is no card.</summary>
		public bool GetDocStatuses(long cardCode, out int currStatus, out int chainStatus)
		{
			DataTable card = new DataTable();
			DB.FillTableNC(card, "SELECT SENDSTT, STATUS FROM CARD WHERE CODE = @code", "code", cardCode);
			currStatus = card.Rows.Count == 0 ? 0 : ToInt(card.Rows[0][0]);
			chainStatus = card.Rows.Count == 0 ? 0 : ToInt(card.Rows[0][1]);
			return card.Rows.Count > 0;
		}

		public object GetDocsFromVALREREL(object currentFirm, object userID)
		{
			return Data.GetDocsFromVALREREL(Convert.ToInt64(currentFirm), Convert.ToInt64(userID));
		}

		public System.Data.DataTable GetVALRERELDocsToSend(long idOrg)
		{
			return Data.GetVALRERELDocsToSend(idOrg);
		}

		/// <summary>
		/// The document's signed data (DOCSIGN.SIGNFILE): of the card's last signing row (the callers pass the card's
		/// code first), or of the signing row of that code; null where none.
		/// </summary>
		public byte[] GetDocumentSigningBlob(long? blobCode, long? docSignCode = null)
		{
			return (docSignCode.HasValue ? Read("SELECT SIGNFILE FROM DOCSIGN WHERE CODE = @code", docSignCode.Value)
				: Read("SELECT SIGNFILE FROM DOCSIGN WHERE CODE = (SELECT MAX(CODE) FROM DOCSIGN WHERE CARDCODE = @code)", blobCode)) as byte[];
		}

		/// <summary>The signing register's rows (DOCSIGN) of the card, or the one row of the code given, with their signed data.</summary>
		public ZvitData.RepDS.DOCSIGNDataTable GetDocumentSigningData(long? fCardCode, long? doc_sign_code)
		{
			ZvitData.RepDS.DOCSIGNDataTable rows = new ZvitData.RepDS.DOCSIGNDataTable();
			rows.Constraints.Clear();
			foreach (DataColumn column in rows.Columns)
				column.AllowDBNull = true;
			if (doc_sign_code.HasValue)
				DB.FillTableNC(rows, "SELECT * FROM DOCSIGN WHERE CODE = @code", "code", doc_sign_code.Value);
			else
				DB.FillTableNC(rows, "SELECT * FROM DOCSIGN WHERE CARDCODE = @code ORDER BY CODE", "code", fCardCode ?? 0);
			return rows;
		}

		public ZvitData.RepDS.DOCSIGNDataTable GetDocumentSigningData(long? fCardCode, long? p2, ref byte[] fn)
		{
			throw new NotImplementedException();
		}

		/// <summary>The card's rows of the signing register with their signed data; a file's name given (the import's look for the file put to sign before), that file's rows.</summary>
		public ZvitData.RepDS.DOCSIGNDataTable GetDocumentSigningData(object fCardCode)
		{
			if (!(fCardCode is string))
				return GetDocumentSigningData(Convert.ToInt64(fCardCode), null);
			ZvitData.RepDS.DOCSIGNDataTable rows = GetDocumentSigningData(-1, null);
			DB.FillTableNC(rows, "SELECT * FROM DOCSIGN WHERE FILENAME = @name ORDER BY CODE", "name", fCardCode);
			return rows;
		}

		public ZvitData.RepDS.DOCSIGNDataTable GetDocumentSigningDataFromArchive(object xMLArchive, long cardCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>The card's rows of the signing register without their signed data.</summary>
		public ZvitData.RepDS.DOCSIGNDataTable GetDocumentSigningDataWithoutBlob(long fCardCode)
		{
			ZvitData.RepDS.DOCSIGNDataTable rows = GetDocumentSigningData(fCardCode, null);
			foreach (ZvitData.RepDS.DOCSIGNRow row in rows)
				row["SIGNFILE"] = DBNull.Value;
			rows.AcceptChanges();
			return rows;
		}

		public long GetEsv1DfDod1CardCodeByIdParent(long mainDocId)
		{
			throw new NotImplementedException();
		}

		public string GetExchangeDocId(long cardCode)
		{
			return Data.GetExchangeDocId(cardCode);
		}

		/// <summary>
		/// The forms a new excise document is made of (FormSelectReportExcise's table ReportExcise): those of the excise
		/// registers' parts (FORM.SIGNCMPL Excise, ELS_FUEL, RTFExcise, as ExciseLicense takes them) of the firm's kind
		/// (J, F), in force at the date (FORM.DATEBEG, DATEEND), of the group asked (FORMPRT.GRP; 0, the excise registers': any).
		/// </summary>
		public object GetExciseForms(bool isCurrFirmJur, int group, System.DateTime perDate)
		{
			DataTable forms = new DataTable("ReportExcise");
			DB.FillTableNC(forms, "SELECT F.CHARCODE, F.NAME, F.GRPCODE, F.CODE AS FORMCODE FROM FORM F WHERE F.SIGNCMPL IN (@excise, @fuel, @rtf)" +
				" AND F.CHARCODE LIKE @kind AND (F.DATEBEG IS NULL OR F.DATEBEG <= @date) AND (F.DATEEND IS NULL OR F.DATEEND > @date)" +
				" AND (@grp = 0 OR EXISTS (SELECT 1 FROM FORMPRT P WHERE P.FORM = F.CODE AND P.GRP = @grp)) ORDER BY F.CHARCODE",
				"excise", (int)ZFormPartSubSys.Excise, "fuel", (int)ZFormPartSubSys.ELS_FUEL, "rtf", (int)ZFormPartSubSys.RTFExcise,
				"kind", (isCurrFirmJur ? "J" : "F") + "%", "date", perDate, "grp", group);
			return forms;
		}

		public System.Data.DataTable GetExportGalsaRixMin(System.Collections.Generic.List<long> packetCodes, object orgCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The answers and questions of the quarterly forms (FORMANS, FORMQU; the organisation wizard's blanks pages): none, as
		/// no table or file of the tree holds them.
		/// </summary>
		public ZvitData.TmplDS GetFormAnsAndQu()
		{
			return new ZvitData.TmplDS();
		}

		/// <summary>The forms (FORM) of the character code, as FormData types them; no row where there is none.</summary>
		public ZvitData.TmplDS.FORMDataTable GetFormByCHARCODE(string charCode)
		{
			ZvitData.TmplDS.FORMDataTable form = new ZvitData.TmplDS.FORMDataTable();
			form.Constraints.Clear();
			foreach (DataColumn column in form.Columns)
				column.AllowDBNull = true;
			DB.FillTableNC(form, "SELECT * FROM FORM WHERE CHARCODE = @code ORDER BY CODE", "code", charCode);
			return form;
		}

		/// <summary>The forms that go with the form's report of the period (made with it, FormCrtDodReport): no table names them, so none.</summary>
		public ZvitData.TmplDS.FORMCMPLDataTable GetFormByCMPL(long p1, long iDOrg, int p3, System.DateTime perDate)
		{
			return new ZvitData.TmplDS.FORMCMPLDataTable();
		}

		/// <summary>The main forms (complects) the form is in, as GetCMPL reads them the other way (FORMPRTUSR.CMPL).</summary>
		public int[] GetFormCmplCodes(int p1)
		{
			DataTable cmpl = new DataTable();
			DB.FillTableNC(cmpl, "SELECT DISTINCT CMPL FROM FORMPRTUSR WHERE FORM = @form AND CMPL > 0", "form", p1);
			int[] codes = new int[cmpl.Rows.Count];
			for (int i = 0; i < codes.Length; i++)
				codes[i] = Convert.ToInt32(cmpl.Rows[i][0]);
			return codes;
		}

		/// <summary>The organisation's counters of the form's documents (FORMCNT) by period.</summary>
		public ZvitData.TmplDS.FORMCNTDataTable GetFormCntTable(long code, object currentFirm)
		{
			var counters = new ZvitData.TmplDS.FORMCNTDataTable();
			DB.FillTableNC(counters, "SELECT PERTYPE, PERDATE, FROMCNT, TOCNT, ISCUSTOMCNT FROM FORMCNT WHERE FORM = @code AND IDORG = @org",
				"code", code, "org", Convert.ToInt64(currentFirm));
			DB.TabColsToUpper(counters);
			return counters;
		}

		public long GetFormCodeByCHARCODE(string charCode)
		{
			return ToLong(Read("SELECT MAX(CODE) FROM FORM WHERE CHARCODE = @code", charCode));
		}

		public long GetFormCodeByCardCode(long cardCode)
		{
			return ToLong(Read("SELECT FORM FROM CARD WHERE CODE = @code", cardCode));
		}

		/// <summary>
		/// The form of the group (FORM.GRPCODE) in force at the date (DATEBEG, DATEEND), its newest version (character
		/// code); 0 where none is. No file tells what the flags and the form given change: they change nothing.
		/// </summary>
		public long GetFormCodeByGrpCode(string gRPCODE, bool p2, bool editForm, System.DateTime uPerDate, long formCode = default)
		{
			DataTable forms = new DataTable();
			DB.FillTableNC(forms, "SELECT CODE FROM FORM WHERE GRPCODE = @grp AND (DATEBEG IS NULL OR DATEBEG <= @date) AND (DATEEND IS NULL OR DATEEND > @date)" +
				" ORDER BY CHARCODE DESC, CODE DESC", "grp", gRPCODE, "date", uPerDate);
			return forms.Rows.Count == 0 ? 0 : Convert.ToInt64(forms.Rows[0]["CODE"]);
		}

		public object[] GetFormFieldsByCardCode(long cardCode, string p2)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The form (its code, name and character code) and whether it is in force at the date (FORM.DATEBEG, DATEEND, as
		/// the forms' lists read them; any date where none is given); periodFrom, its adoption date. False, with no form,
		/// where there is no such form or it is not in force then.
		/// </summary>
		public bool GetFormInfo(long formCode, ZvitInterface.EPeriodType? perType, System.DateTime? perDate, out ZvitInterface.FormInfo formInfo, out System.DateTime? periodFrom)
		{
			DataTable form = new DataTable();
			if (perDate.HasValue)
				DB.FillTableNC(form, "SELECT CODE, NAME, CHARCODE, DATEBEG FROM FORM WHERE CODE = @code" +
					" AND (DATEBEG IS NULL OR DATEBEG <= @date) AND (DATEEND IS NULL OR DATEEND > @date)", "code", formCode, "date", perDate.Value);
			else
				DB.FillTableNC(form, "SELECT CODE, NAME, CHARCODE, DATEBEG FROM FORM WHERE CODE = @code", "code", formCode);
			formInfo = null;
			periodFrom = null;
			if (form.Rows.Count == 0)
				return false;
			DataRow row = form.Rows[0];
			formInfo = new ZvitInterface.FormInfo { Code = ToLong(row["CODE"]), Name = row["NAME"] as string, CharCode = row["CHARCODE"] as string };
			periodFrom = row["DATEBEG"] == DBNull.Value ? (System.DateTime?)null : Convert.ToDateTime(row["DATEBEG"]);
			return true;
		}

		/// <summary>The templates' register's parts and groups: of the organisation's forms (FORMPRTUSR) when checked, else of all (FORMPRT).</summary>
		public ZvitData.TmplDS.FormPRTDataTable GetFormPRT(object @checked, long currentFirm, long? userID, bool inZvit)
		{
			return FormParts(@checked is bool && (bool)@checked, currentFirm);
		}

		/// <summary>
		/// The wizard's mail check page (UCWOMailTest): the parts of the forms in parts and groups (FORMPRT: no other
		/// package's table exists, so the name given is not read, as for GetFomsCmplSelInfo) in PART, and their forms in
		/// FORMPRTJOIN, by part, group and code. The flags change nothing.
		/// </summary>
		public ZvitData.TmplDS GetFullFormPRT(object p1, string tblName, bool editForm)
		{
			System.Collections.Generic.List<object> prms = new System.Collections.Generic.List<object>();
			string where = FormsWhere(false, 0, null, null, null, prms);
			ZvitData.TmplDS full = new ZvitData.TmplDS();
			DB.FillTableNC(full.PART, "SELECT DISTINCT FP.PART AS CODE" + where + " ORDER BY FP.PART", prms.ToArray());
			DB.FillTableNC(full.FORMPRTJOIN, "SELECT F.CODE AS FORMCODE, F.NAME AS FORMNAME, F.CHARCODE AS FORMCHARCODE, FP.GRP AS GROUPCODE, G.NAME AS GROUPNAME," +
				" FP.PART AS PARTCODE, P.NAME AS PARTNAME, F.DATEBEG, F.DATEEND" + where + " ORDER BY FP.PART, FP.GRP, F.CODE", prms.ToArray());
			return full;
		}

		public System.Data.DataTable GetRepCodeName(long idRepCode)
		{
			throw new NotImplementedException();
		}

		public string GetFormPerFieldByType(ZvitInterface.EPeriodType perType, System.DateTime perDate)
		{
			return FormPerField(perType, perDate);
		}

		/// <summary>
		/// The kinds of period the card's form is given for (FORM's period columns: a month's, a quarter's, a half year's,
		/// MONTH9, ISYEAR), with its quarters and half years; both null where the form sets none (every period offered).
		/// </summary>
		public void GetFormPeriod(long doc_code, out System.Collections.Generic.List<ZvitInterface.EPeriodType> lstPeriodType, out System.Collections.Generic.List<ZvitInterface.EPeriodTypeDet> lstPeriodTypeDet)
		{
			DataTable form = new DataTable();
			DB.FillTableNC(form, "SELECT FORM." + PeriodColumns.Replace(",", ", FORM.") + " FROM CARD INNER JOIN FORM ON FORM.CODE = CARD.FORM WHERE CARD.CODE = @code", "code", doc_code);
			DB.TabColsToUpper(form);
			lstPeriodType = null;
			lstPeriodTypeDet = null;
			var types = new System.Collections.Generic.List<ZvitInterface.EPeriodType>();
			var dets = new System.Collections.Generic.List<ZvitInterface.EPeriodTypeDet>();
			if (form.Rows.Count == 0)
				return;
			Func<string, bool> given = column => ToInt(form.Rows[0][column]) == 1;
			bool month = false, quarter = false, half = false;
			foreach (string column in new[] { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OKT", "NOV", "DECEMB" })
				month |= given(column);
			if (month)
				types.Add(EPeriodType.Month);
			string[] parts = { "QUART1", "QUART2", "QUART3", "QUART4", "HALF1", "HALF2" };
			for (int i = 0; i < parts.Length; i++)
				if (given(parts[i]))
				{
					dets.Add((ZvitInterface.EPeriodTypeDet)i);
					if (i < 4) quarter = true; else half = true;
				}
			if (quarter)
				types.Add(EPeriodType.Quarter);
			if (half)
				types.Add(EPeriodType.HalfYear);
			if (given("MONTH9"))
				types.Add(EPeriodType.NineMonths);
			if (given("ISYEAR"))
				types.Add(EPeriodType.Year);
			if (types.Count == 0)
				return;
			lstPeriodType = types;
			lstPeriodTypeDet = dets;
		}

		/// <summary>The form's properties (FORM, its part and group of FORMPRT), with the user's own mark of it out of use (FORMUS) where kept.</summary>
		public System.Data.DataTable GetFormProperty(long formcode)
		{
			return FormProperty(formcode, true);
		}

		/// <summary>The properties of the card's form, as GetFormProperty gives them (no row where there is no card).</summary>
		public ZvitData.TmplDS.FormPropertyDataTable GetFormPropertyByCardCode(long cardCode)
		{
			var form = new ZvitData.TmplDS.FormPropertyDataTable();
			form.Load(FormProperty(ToLong(Read("SELECT FORM FROM CARD WHERE CODE = @code", cardCode)), true).CreateDataReader());
			return form;
		}

		public int GetFormPrtGrpByDocSign(long p1)
		{
			throw new NotImplementedException();
		}

		public void GetFormSendTerm(object formCode, ZvitInterface.EPeriodType p2, object pERDATE, out System.DateTime sendTerm)
		{
			Data.GetFormSendTerm(Convert.ToInt32(formCode), p2, Convert.ToDateTime(pERDATE), out sendTerm);
		}

		public object GetFormTypePackageName(object cmpl)
		{
			throw new NotImplementedException();
		}

		public System.Data.DataTable GetFormatedFormPrtUsrByOrg(long cODE)
		{
			return Data.GetFormatedFormPrtUsrByOrg(cODE);
		}

		/// <summary>
		/// The wizard's blanks page's forms of a part (and group) of FORMPRT (the name given is not read, as for
		/// GetFomsCmplSelInfo), by part, group and code, each marked selected when it is the organisation's own (FORMPRTUSR).
		/// </summary>
		public object GetFormsInCmpl(long part, long? group, string p3, object currentFirm)
		{
			System.Collections.Generic.List<object> prms = new System.Collections.Generic.List<object>();
			string where = FormsWhere(false, 0, (int)part, group.HasValue ? (int?)group.Value : null, null, prms);
			prms.AddRange(new object[] { "firm", TypedRows.Long(currentFirm) });
			ZvitData.TmplDS.FORMPRTJOINDataTable forms = new ZvitData.TmplDS.FORMPRTJOINDataTable();
			forms.Constraints.Clear();
			foreach (DataColumn column in forms.Columns)
				column.AllowDBNull = true;
			DB.FillTableNC(forms, "SELECT F.CODE AS FORMCODE, F.NAME AS FORMNAME, F.CHARCODE AS FORMCHARCODE, FP.GRP AS GROUPCODE, G.NAME AS GROUPNAME," +
				" FP.PART AS PARTCODE, P.NAME AS PARTNAME, F.DATEBEG, F.DATEEND, EXISTS (SELECT 1 FROM FORMPRTUSR U WHERE U.IDORG = @firm AND U.FORM = FP.FORM" +
				" AND U.PART = FP.PART AND U.GRP = FP.GRP) AS ISSELECTED" + where + " ORDER BY FP.PART, FP.GRP, F.CODE", prms.ToArray());
			return forms;
		}

		public ZvitData.RepDS.FSSEXPDataTable GetFssExpTableByParam(string form_charcode, int p2, System.DateTime per_date, long currentFirm)
		{
			throw new NotImplementedException();
		}

		/// <summary>The groups of forms (GROUPS), all of them (the properties dialog asks -1).</summary>
		public System.Data.DataTable GetGroups(int p1)
		{
			DataTable groups = new DataTable("GROUPS");
			DB.FillTableNC(groups, "SELECT CODE, NAME FROM GROUPS ORDER BY CODE");
			DB.TabColsToUpper(groups);
			return groups;
		}

		public int GetHBIDFromClassifbyID(int classifSpr)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.Dictionary<string, long> GetHelpFieldsPos(int bCode)
		{
			throw new NotImplementedException();
		}

		public long GetIDParentByCardCode(long fCardCode)
		{
			return ToLong(Read("SELECT IDPARENT FROM CARD WHERE CODE = @code", fCardCode));
		}

		public System.Collections.Generic.List<ZvitInterface.IfrsFormCreateRow> GetIfrsFormCreateA(string charCode)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<ZvitInterface.IfrsFormCreateRow> GetIfrsFormCreateAK(string charCode)
		{
			throw new NotImplementedException();
		}

		public bool GetInTrashStatus(long tmp_code)
		{
			return ToInt(Read("SELECT INTRASH FROM CARD WHERE CODE = @code", tmp_code)) == 1;
		}

		public ZvitData.DocJournalDS.CARDJOURNALOPERDataTable GetJournalOperByName(string p1, int p2, int p3)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The certification centres (KNEDP) that the add of certificates from a secret key offers: the combo's Id and
		/// Name, and CENTERNAME, which the form's own first row sets and its choice is looked up by (Name follows it).
		/// </summary>
		public System.Data.DataTable GetKnedpNames()
		{
			DataTable table = new DataTable("KNEDP");
			DB.FillTableNC(table, "SELECT ID, CENTERNAME FROM KNEDP ORDER BY ID");
			DB.TabColsToUpper(table);
			table.Columns.Add("NAME", typeof(string), "CENTERNAME");
			return table;
		}

		public bool GetLastDocReceiver(long cardCode, ZvitInterface.DocSendStt sIGN, out int sender, out string rcvAddresses, out string rcvAddressWithCorrections)
		{
			throw new NotImplementedException();
		}

		public System.DateTime GetLastUpdateDate(string docId)
		{
			throw new NotImplementedException();
		}

		public System.Data.DataTable GetMakePackFromPdfForms(bool isCurrFirmJur, System.DateTime perDate)
		{
			throw new NotImplementedException();
		}

		public int GetNBU2GNAUFileNameCount(string reportCode, string filePartName)
		{
			throw new NotImplementedException();
		}

		public byte[] GetNativeDataForSign(object cARDCODE, out string nativeDataError)
		{
			throw new NotImplementedException();
		}

		public long GetNewID(string p1)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The card's notes as the views list them (NOTATIONTEXT): its note (CARD.NOTATION, which SetNotationInOpenedDoc
		/// writes; no earlier ones are kept), none where it has no note.
		/// </summary>
		public System.Data.DataTable GetNotationHistory(long cardCode)
		{
			DataTable history = new DataTable();
			DB.FillTableNC(history, "SELECT NOTATION AS NOTATIONTEXT FROM CARD WHERE CODE = @code AND NOTATION IS NOT NULL", "code", cardCode);
			DB.TabColsToUpper(history);
			return history;
		}

		public ZvitInterface.DpaPacketInfo GetPacketDPAFormList(long packetFormCode, System.DateTime perDate, long dogParentCardCode = default, bool p4 = default, bool p5 = default)
		{
			throw new NotImplementedException();
		}

		public long GetPacketParentDoc(long curCardCode)
		{
			throw new NotImplementedException();
		}

		public int GetPartByDocSign(long docSignCode)
		{
			return Data.GetPartByDocSign(docSignCode);
		}

		/// <summary>The parts of forms (PART).</summary>
		public System.Data.DataTable GetParts()
		{
			DataTable parts = new DataTable("PART");
			DB.FillTableNC(parts, "SELECT CODE, NAME FROM PART ORDER BY CODE");
			DB.TabColsToUpper(parts);
			return parts;
		}

		/// <summary>
		/// The organisation's PDF export by part (PDFEXPORTPARAMS), one row for each of the settings page's parts 1 to 6: a part
		/// never saved has its flags off; the rows as read (unchanged).
		/// </summary>
		public ZvitData.OrgDS.PDFEXPORTPARAMSDataTable GetPdfExportParams(object currentFirm)
		{
			var table = new ZvitData.OrgDS.PDFEXPORTPARAMSDataTable();
			DB.FillTableNC(table, "SELECT IDORG, SUBSYS, ENABLED, ADDPARTNID, ADDSELLERINN, SPLITPARTNFOLDERS FROM PDFEXPORTPARAMS WHERE IDORG = @org",
				"org", Convert.ToInt64(currentFirm));
			for (int part = 1; part <= 6; part++)
				if (table.Select("SUBSYS = " + part).Length == 0)
				{
					ZvitData.OrgDS.PDFEXPORTPARAMSRow row = table.NewPDFEXPORTPARAMSRow();
					row.IDORG = Convert.ToInt64(currentFirm);
					row.SUBSYS = part.ToString();
					row.ENABLED = "0";
					row.ADDPARTNID = row.ADDSELLERINN = row.SPLITPARTNFOLDERS = 0;
					table.AddPDFEXPORTPARAMSRow(row);
				}
			table.AcceptChanges();
			return table;
		}

		public ZvitInterface.PdfExportParams[] GetPdfExportParams(long currentFirm, System.Collections.Generic.List<ZvitInterface.PdfExportPart> parts)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The reporting periods a period combo offers: the twelve months, the four quarters, the half-year, nine months and
		/// the year (each by its last month), and with bAll first the choice of every period (None). No table holds them.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.PeriodInfo> GetPeriodList(bool bAll)
		{
			var periods = new System.Collections.Generic.List<ZvitInterface.PeriodInfo>();
			if (bAll)
				periods.Add(new ZvitInterface.PeriodInfo { PerDesc = "Всі періоди", PerName = "Всі періоди", PerType = ZvitInterface.EPeriodType.None });
			var culture = new System.Globalization.CultureInfo("uk-UA");
			for (int month = 1; month <= 12; month++)
			{
				string name = culture.DateTimeFormat.GetMonthName(month);
				name = char.ToUpper(name[0]) + name.Substring(1);
				periods.Add(new ZvitInterface.PeriodInfo { PerDesc = name, PerName = name, PerMonth = month, PerMonthBeg = month, PerType = ZvitInterface.EPeriodType.Month });
			}
			for (int quarter = 1; quarter <= 4; quarter++)
				periods.Add(new ZvitInterface.PeriodInfo { PerDesc = quarter + " квартал", PerName = quarter + " квартал", PerMonth = quarter * 3, PerMonthBeg = quarter * 3 - 2, PerType = ZvitInterface.EPeriodType.Quarter });
			periods.Add(new ZvitInterface.PeriodInfo { PerDesc = "Півріччя", PerName = "Півріччя", PerMonth = 6, PerMonthBeg = 1, PerType = ZvitInterface.EPeriodType.HalfYear });
			periods.Add(new ZvitInterface.PeriodInfo { PerDesc = "9 місяців", PerName = "9 місяців", PerMonth = 9, PerMonthBeg = 1, PerType = ZvitInterface.EPeriodType.NineMonths });
			periods.Add(new ZvitInterface.PeriodInfo { PerDesc = "Рік", PerName = "Рік", PerMonth = 12, PerMonthBeg = 1, PerType = ZvitInterface.EPeriodType.Year });
			return periods;
		}

		/// <summary>The dialog's periods of the year with the form's send terms (CALFORMS) for each.</summary>
		public System.Data.DataTable GetPeriodTable(System.Data.DataTable clone, long code)
		{
			foreach (DataRow period in clone.Rows)
			{
				DateTime term;
				Data.GetFormSendTerm((int)code, (EPeriodType)Convert.ToInt32(period["PTYPE"]), Convert.ToDateTime(period["PDATE"]), out term);
				period["SDATE"] = term == DateTime.MinValue ? (object)DBNull.Value : term;
			}
			clone.AcceptChanges();
			return clone;
		}

		public byte[] GetPhysPersImage(object dRFO, object firmCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>The card's code on the exchange portal (CARD.PORTALCODE, as the card is written with it); null where none.</summary>
		public string GetPortalCode(object cardCode)
		{
			object code = DB.ExecuteScalarNC("SELECT PORTALCODE FROM CARD WHERE CODE = @code", "code", cardCode);
			return code == null || code == DBNull.Value ? null : Convert.ToString(code);
		}

		public long[] GetPortionCodeList(long value)
		{
			throw new NotImplementedException();
		}

		public ZvitData.RepDS.PACKETDOCSIGNDataTable GetPacketDocSign(object packetCode, long portionCode, out byte[] packedData)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.AccountNDSItemList GetAccountsByNDSAccessory(long cardCode, long currentFirm, ref System.Collections.Generic.List<ZvitInterface.AccountNDSItem> lstAll)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocumentImplData CreateNonCardDocument(ZvitInterface.DocCrtParam crtParam, bool p2 = default)
		{
			throw new NotImplementedException();
		}

		/// <summary>The tax office's positive decisions on the firm's invoices of the period (the card's CODE, the decision's
		/// MESSAGE and REGDATE, which the register's absent documents show): no table holds them, so none.</summary>
		public System.Data.DataTable GetPositiveDecisions(System.DateTime perDate, ZvitInterface.EPeriodType perType, long currentFirm)
		{
			var decisions = new System.Data.DataTable("DECISIONS");
			decisions.Columns.Add("CODE", typeof(long));
			decisions.Columns.Add("MESSAGE", typeof(string));
			decisions.Columns.Add("REGDATE", typeof(DateTime));
			return decisions;
		}

		/// <summary>The RRO forms of the group (FORMPRT of the RRO part, RstCommonConfig.RROPart) of an organisation (J) or of a person (F).</summary>
		public object GetRROForms(bool isCurrFirmJur, int p2)
		{
			DataTable forms = new DataTable("FORM");
			DB.FillTableNC(forms, "SELECT F.CODE, F.CHARCODE, F.NAME, F.DATEBEG, F.DATEEND, F.EMAILABLE FROM FORM F WHERE F.CHARCODE LIKE @kind" +
				" AND EXISTS (SELECT 1 FROM FORMPRT P WHERE P.FORM = F.CODE AND P.PART = @part AND P.GRP = @grp) ORDER BY F.CHARCODE",
				"kind", (isCurrFirmJur ? "J" : "F") + "%", "part", ZvitInterface.RstCommon.RstCommonConfig.RROPart, "grp", p2);
			return forms;
		}

		/// <summary>The groups (GROUPS) of the RRO forms (FORMPRT of the RRO part, RstCommonConfig.RROPart).</summary>
		public System.Data.DataTable GetRROGrp()
		{
			DataTable groups = new DataTable("GROUPS");
			DB.FillTableNC(groups, "SELECT DISTINCT G.CODE, G.NAME FROM FORMPRT P JOIN GROUPS G ON G.CODE = P.GRP WHERE P.PART = @part ORDER BY G.CODE",
				"part", ZvitInterface.RstCommon.RstCommonConfig.RROPart);
			return groups;
		}

		public long GetRTFCardCodeByFileName(object docOriginalName, object firmCode)
		{
			throw new NotImplementedException();
		}

		public int GetRegsMaxRowsReq(object idUser)
		{
			throw new NotImplementedException();
		}

		/// <summary>The codes of the classification (REPCODE rows of its IDCLASSIF), in the order of their numbers.</summary>
		public System.Data.DataTable GetRepCode(int code)
		{
			ZvitData.TmplDS.REPCODEDataTable repCode = new ZvitData.TmplDS.REPCODEDataTable();
			DB.FillTableNC(repCode, "SELECT * FROM REPCODE WHERE IDCLASSIF = @code ORDER BY NUM", "code", code);
			DB.TabColsToUpper(repCode);
			return repCode;
		}

		/// <summary>The classification (REPCODE) of the number.</summary>
		public System.Data.DataTable GetRepCodeByNum(string fPerCodeNum)
		{
			DataTable repCode = new DataTable("REPCODE");
			DB.FillTableNC(repCode, "SELECT * FROM REPCODE WHERE NUM = @num", "num", fPerCodeNum);
			return repCode;
		}

		public ZvitData.RepDS.REPRST2DataTable GetRepRst(ZvitInterface.RepListForSignRstParams filter, object insert, bool userID, long p4 = default, bool editForm = default)
		{
			return Data.GetRepRst(filter, (RepListCalCard)insert, userID, p4, editForm);
		}

		public ZvitData.RepDS.REPRST2DataTable GetRepRst(ZvitInterface.RepListForSignRstParams filter, long formCode, long userID)
		{
			return Data.GetRepRst(filter, formCode, userID);
		}

		public (long crdCode, string errText) GetRequestByDate(System.DateTime d, long currentFirm, long userID, object isCurrFirmJur, object ogrBechPdv, bool ogrChIpn, bool ogrChVES, ref string mess)
		{
			return GetRequestByDate(d, currentFirm, userID, Convert.ToBoolean(isCurrFirmJur), out mess, Convert.ToBoolean(ogrBechPdv), ogrChIpn, ogrChVES);
		}

		public (long newReqCardcode, string reqcaption) GetRequestByDate(System.DateTime item1, object currentFirm, object userID, object isCurrFirmJur, bool p5, bool p6, bool p7, ref string reqcaption, bool isSMKOR)
		{
			if (isSMKOR)
				throw new NotImplementedException();
			return GetRequestByDate(item1, Convert.ToInt64(currentFirm), Convert.ToInt64(userID), Convert.ToBoolean(isCurrFirmJur), out reqcaption, p5, p6, p7);
		}

		/// <summary>
		/// The organisation's query to the register of tax invoices for the day: a new card of the newest form of the
		/// tax invoices' query kind (IGovQry.GetCurrentFormCodeForType), for the day; no card and the reason when no
		/// form is of that kind. The query's own fields (its limits ogrBechPdv, ogrChIpn, ogrChVES) have no table in
		/// the schemas, so the card carries the day alone.
		/// </summary>
		public (long crdCode, string errText) GetRequestByDate(System.DateTime d, long currentFirm, long userID, bool isCurrFirmJur, out string errText, bool ogrBechPdv, bool ogrChIpn, bool ogrChVES)
		{
			errText = string.Empty;
			long form = new GovQry().GetCurrentFormCodeForType(Comparison.NaklQryType, isCurrFirmJur);
			if (form == 0)
			{
				errText = "Не знайдено форму запиту до ЄРПН";
				return (0, errText);
			}
			return (CreateDocument(new DocCrtParam { IDOrg = currentFirm, FormCode = form, PerType = EPeriodType.Day, PerDate = d.Date,
				CrtUserId = userID, ModUserId = userID, MoveType = DocMoveType.dmtOUT }), errText);
		}

		public System.Collections.Generic.List<long> GetRequestByExistReqAnswer(System.Collections.Generic.List<long> answerCodes, long currentFirm, long userID, bool isCurrFirmJur)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The queries of the kind (qryType) on the stopped registrations (SMKOR) that their answers call for: no table holds
		/// the stopped registrations (Comparison), so none, and none left out for the information being current.
		/// </summary>
		public System.Collections.Generic.List<long> GetRequestByExistAnswerSMKOR(object currentFirm, object userID, object isCurrFirmJur, int qryType, int p5, out bool noRegReq)
		{
			noRegReq = false;
			return new System.Collections.Generic.List<long>();
		}

		public System.Collections.Generic.List<ZvitInterface.ExpItemInfo> GetRequestNaklRegInDPA(long cardCode, System.Collections.Generic.List<long> codes, object currentFirm, object isCurrFirmJur, object userID, bool p6, bool p7, bool isOutgoing)
		{
			throw new NotImplementedException();
		}

		public (byte[] requestBuffList, string fileName, long docJ1300101Code) GetRequestNaklRegInDPAByDoc(System.Collections.Generic.List<long> cardCodes, object currentFirm, object isCurrFirmJur, object userID, bool p5, bool queryDocuments, ref string fileName, ref long docJ1300101Code)
		{
			throw new NotImplementedException();
		}

		public (byte[] requestBuffList, string fileName, long docJ1300101Code) GetRequestNaklRegInDPAByPeriod(System.DateTime dateFrom, System.DateTime dateTo, object currentFirm, object isCurrFirmJur, bool p5, ref string fileName, ref long docJ1300101Code)
		{
			throw new NotImplementedException();
		}

		public (byte[] requestBuffList, string fileName, long docJ1300101Code) GetRequestNaklRegInDPAByRiskAnsw(System.Collections.Generic.List<long> cardCodes, object currentFirm, object isCurrFirmJur, object userID, bool p5, bool queryDocuments, ref string fileName, ref long docJ1300101Code)
		{
			throw new NotImplementedException();
		}

		public (byte[] requestBuffList, string errText, long docJ1300101Code) GetRequestNaklRegInDPAByRiskAnsw(System.Collections.Generic.List<long> cardCodes, long currentFirm, bool isCurrFirmJur, long userID, out string errText, bool p6, bool queryDocuments)
		{
			throw new NotImplementedException();
		}

		public (byte[] requestBuffList, string fileName, long docJ1300101Code) GetRequestNaklRegInDPABySuspKvt(System.Collections.Generic.List<long> cardCodes, object currentFirm, object isCurrFirmJur, object userID, bool p5, bool queryDocuments, ref string fileName, ref long docJ1300101Code)
		{
			throw new NotImplementedException();
		}

		public System.Data.DataTable GetRevocation(object firmCode, string p2)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<long> GetRiskAnswWithoutNakl(long currentFirm, System.DateTime date_beg, System.DateTime date_end)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// A register's properties of the card (its card row, its journal's operations without the files' bodies); no lock of
		/// a document is kept (BlockResource), so it is never blocked.
		/// </summary>
		public ZvitInterface.RstDocPropInfo GetRstDocPropInfo(long crdCode, int p2)
		{
			return new ZvitInterface.RstDocPropInfo { CardTable = CardData(crdCode), OperTable = GetCardJournalWithoutDataLite(crdCode) };
		}

		/// <summary>The count of the document's signatures made (its signing rows' DOCSIGN.SIGNNUM), 0 for none.</summary>
		public int GetSignNum(long fCardCode)
		{
			return ToInt(Read("SELECT MAX(SIGNNUM) FROM DOCSIGN WHERE CARDCODE = @code", fCardCode));
		}

		/// <summary>The system fields of a document's form and the organisation's columns (ORG) they take.</summary>
		private static readonly string[,] SysOrgFields =
		{
			{ "FIRM_EDRPOU", "EDRPOU" }, { "FIRM_NAME", "NAME" }, { "FIRM_INN", "INDTAXNUM" }, { "FIRM_SRPNDS", "REGTAXNUM" },
			{ "FIRM_ADR", "FULLADDRES" }, { "FIRM_DEPT", "DEPT" },
			{ "FIRM_RUK", "LEADFIO" }, { "FIRM_RUKINN", "LEADINDTAX" }, { "FIRM_RUKPOS", "LEADPOS" }, { "FIRM_RUKTELS", "LEADTELW" },
			{ "FIRM_BUH", "CHIEFACCFIO" }, { "FIRM_BUHINN", "CHIEFACCINDTAX" }, { "FIRM_BUHTELS", "CHIEFACCTELW" },
			{ "FIRM_PFUDEPT", "PFUDEPT" }, { "FIRM_PFUNUM", "PFUNUM" }, { "FIRM_PFUNAME", "PFUNAME" },
			{ "REP_DPANM", "TAXINSPNAME" }
		};

		/// <summary>
		/// The system fields of the card's document, in one row of the table MAIN (the document's own fields, as
		/// VisualDocDSConverter writes them): the card's organisation's EDRPOU, names, heads and their tax numbers, address
		/// and pension fund department (ORG through IOrgData), the period (REP_PERDAT, REP_PERTYP, REP_NYEAR, REP_NMONTH),
		/// the tax office's code (CARD.DPACD) and the report's date (today). REP_KS is a column of the row, though no
		/// table of the organisation holds its value. An unknown card gives a row of the columns without the card's values.
		/// </summary>
		public System.Data.DataSet GetSysFields(long fCardCode)
		{
			var card = new DataTable();
			DB.FillTableNC(card, "SELECT IDORG, PERDATE, PERTYPE, DPACD FROM CARD WHERE CODE = @code", "code", fCardCode);
			DB.TabColsToUpper(card);
			DataRow cardRow = card.Rows.Count > 0 ? card.Rows[0] : null;
			DataRow org = null;
			if (cardRow != null && !cardRow.IsNull("IDORG"))
			{
				ZvitData.OrgDS orgs = DataFactory.GetZInterface<IOrgData>().GetOrgByCode(Convert.ToInt64(cardRow["IDORG"]));
				if (orgs.ORG.Rows.Count > 0)
					org = orgs.ORG.Rows[0];
			}

			var ds = new DataSet();
			DataTable main = ds.Tables.Add("MAIN");
			DataRow row = main.NewRow();
			for (int i = 0; i < SysOrgFields.GetLength(0); i++)
			{
				main.Columns.Add(SysOrgFields[i, 0], typeof(string));
				string orgColumn = SysOrgFields[i, 1];
				if (org != null && org.Table.Columns.Contains(orgColumn) && !org.IsNull(orgColumn))
					row[SysOrgFields[i, 0]] = Convert.ToString(org[orgColumn]);
			}
			main.Columns.Add("REP_KS", typeof(string));
			main.Columns.Add("REP_DPACD", typeof(string));
			main.Columns.Add("REP_PERDAT", typeof(DateTime));
			main.Columns.Add("REP_PERTYP", typeof(int));
			main.Columns.Add("REP_NYEAR", typeof(int));
			main.Columns.Add("REP_NMONTH", typeof(int));
			main.Columns.Add("REP_DATE", typeof(DateTime));
			row["REP_DATE"] = DateTime.Today;
			if (cardRow != null)
			{
				if (!cardRow.IsNull("DPACD"))
					row["REP_DPACD"] = Convert.ToString(cardRow["DPACD"]);
				if (!cardRow.IsNull("PERTYPE"))
					row["REP_PERTYP"] = Convert.ToInt32(cardRow["PERTYPE"]);
				if (!cardRow.IsNull("PERDATE"))
				{
					DateTime perDate = Convert.ToDateTime(cardRow["PERDATE"]);
					row["REP_PERDAT"] = perDate;
					row["REP_NYEAR"] = perDate.Year;
					row["REP_NMONTH"] = perDate.Month;
				}
			}
			main.Rows.Add(row);
			return ds;
		}

		public object GetTableAutoProcessDocVALREREL(object currentFirm, System.DateTime perDate, System.DateTime p3, int p4, System.Collections.Generic.List<ZvitInterface.DocSendStt> p5)
		{
			return Data.GetTableAutoProcessDocVALREREL(Convert.ToInt64(currentFirm), perDate, p3, p4, p5);
		}

		/// <summary>
		/// The templates' register's forms of the part and group (all where none is given): of the organisation's forms
		/// (FORMPRTUSR) or of all (FORMPRT); with p6, those of the period's kind named (GetPeriodList's names). The user,
		/// the designer's and the loader's modes and the packet's level change nothing
		/// (no table names a form's packet, so no form stands under another).
		/// </summary>
		public ZvitData.TmplDS.FORMCODESDataTable GetTemplateByParam(int? p1, int? grpCode, System.DateTime? perDate, string perName, bool isFORMPRTUSR, bool p6, bool editForm, long currentFirm, long userID, ZvitInterface.PacketFormType pfChild, bool inZvit)
		{
			EPeriodType? perType = null;
			if (p6 && perName != null)
				foreach (ZvitInterface.PeriodInfo period in GetPeriodList(false))
					if (period.PerName == perName)
						perType = period.PerType;
			return Forms(isFORMPRTUSR, currentFirm, p1, grpCode, perType);
		}

		public ZvitData.TmplDS.FORMCODESDataTable GetTemplatesBySignCmpl(ZvitInterface.ZFormPartSubSys bankStatement, object currentFirm, ZvitInterface.EPeriodType perType, System.DateTime p4, object userID)
		{
			throw new NotImplementedException();
		}

		/// <summary>A form's script file (&lt;TXTFILE&gt;.bas/.ubs) of the templates' folder as text (windows-1251); null when there is none.</summary>
		public string GetTextFromBas(object p1)
		{
			string path = TmplFile(Convert.ToString(p1));
			return System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path, System.Text.Encoding.GetEncoding(1251)) : null;
		}

		/// <summary>The units of measure (HBUMEASURE: CODE its number, NAME).</summary>
		public object GetUMSpr()
		{
			DataTable units = new DataTable("HBUMEASURE");
			DB.FillTableNC(units, "SELECT NUM AS CODE, NAME FROM HBUMEASURE ORDER BY NUM");
			DB.TabColsToUpper(units);
			return units;
		}

		public long GetURExtraction(object fCardCode, object formCode, object i, out int line)
		{
			throw new NotImplementedException();
		}

		public System.Data.DataTable GetUReadOp(int nAKL, long userID, long cARDCODE)
		{
			return Data.GetUReadOp((UreadDocType)nAKL, userID, cARDCODE);
		}

		public System.Data.DataTable GetUReadOp(ZvitInterface.UreadDocType ureadDocType, long userID, long cardCode)
		{
			return Data.GetUReadOp(ureadDocType, userID, cardCode);
		}

		public void MarkDocOpReaded(ZvitInterface.UreadDocType docType, long docId, long idUser, ZvitInterface.DocSendStt op)
		{
			Data.MarkDocOpReaded(docType, docId, idUser, op);
		}

		/// <summary>The mail operations on the firm's cards ownerUserId made or last changed that userID has an unread mark of.</summary>
		public System.Data.DataTable GetUReadOpByCrtUser(long userID, long ownerUserId, long firm)
		{
			var table = new System.Data.DataTable();
			DB.FillTableNC(table, "SELECT J.CODE AS JOURNALCODE FROM CARDJOURNALOPER J JOIN CARD C ON C.CODE = J.CARDCODE WHERE C.IDORG = @org"
				+ " AND (C.CRTUSER = @owner OR C.MODUSER = @owner) AND " + CorrespodenceJournal.Unread + " ORDER BY J.OPERDATE, J.CODE",
				"org", firm, "owner", ownerUserId, "usr", userID);
			DB.TabColsToUpper(table);
			return table;
		}

		/// <summary>Marks read (takes off userID's marks of) the operations on the cards ownerUserId made or last changed; only read is asked.</summary>
		public void UpdateUReadByCrtUser(long userID, long ownerUserId, bool read)
		{
			if (!read)
				throw new NotImplementedException();
			DB.ExecuteNC("DELETE FROM CARDUREAD2 WHERE USR = @usr AND DOCID IN (SELECT CODE FROM CARD WHERE CRTUSER = @owner OR MODUSER = @owner)",
				"usr", userID, "owner", ownerUserId);
		}

		public System.Collections.Generic.List<long> GetUnusualPacketDocsWithoutCurrent(long cardCode)
		{
			throw new NotImplementedException();
		}

		public ZvitData.TmplDS.FORMCODESDataTable GetUsedTemplates(long idJur, long userID, ZvitInterface.EPeriodType? p3, System.DateTime perDate, int p5, int p6, bool p7)
		{
			throw new NotImplementedException();
		}

		public ZvitData.TmplDS.FormPRTDataTable GetUsedTmplsFormPrt(long idJur, long userID, ZvitInterface.EPeriodType? p3, System.DateTime perDate, bool p5)
		{
			throw new NotImplementedException();
		}

		public string GetUsernameFromCardJournalOperByCardCodeAndOperType(long fCardCode, int p2)
		{
			throw new NotImplementedException();
		}

		public bool GetXBRLInfo(long cardID, ref long xBRLFCODE, ref string xBRLDOC)
		{
			throw new NotImplementedException();
		}

		/// <summary>The signatures' descriptions of an IFRS package (its signatures tab): no table holds a package's signatures, so none.</summary>
		public System.Collections.Generic.List<string> GetXBRLP7SCertInfo(long c)
		{
			return new System.Collections.Generic.List<string>();
		}

		/// <summary>
		/// The form's parameters file (its sections, status fields and exchange names) as a document: no form's file is kept on
		/// the server (HasFlagsStatusList), so none is given; its callers read null as a form without one.
		/// </summary>
		public ZvitInterface.IZTPDocument GetZTPDocument(string cHARCODE)
		{
			return null;
		}

		public System.Data.DataTable Gethbifrsaddforms(ZvitInterface.EPeriodType perType, System.DateTime perDate, bool ask)
		{
			throw new NotImplementedException();
		}

		/// <summary>Whether the form has settings of the VAT accounts' check (the editor's Перевірити рахунки ПДВ): no table holds any, so none has.</summary>
		public bool HasCheckAccountNDSSettings(long formCode)
		{
			return false;
		}

		/// <summary>
		/// Whether the form's documents carry the status flags (the STATUS_FIELDS of the form's parameters, which the editor
		/// reads through GetZTPDocument): no form's parameters file is kept on the server, so none does.
		/// </summary>
		public bool HasFlagsStatusList(object cHARCODE)
		{
			return false;
		}

		public bool IfrsCanEditIncomingA(long cardCode)
		{
			throw new NotImplementedException();
		}

		public bool IfrsCanEditIncomingAK(long cardCode)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocImpItem ImportDMSUDoc(string fName, byte[] p2, object currentFirm, object userID)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocImpItem ImportFDMUDoc(string fName, byte[] p2, object currentFirm, object userID)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocImpItem ImportINV_01(object currentFirm, object currentFirmEDRPOU, object userID, byte[] xBuf2)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocImpItem ImportLifeCellXml(object currentFirm, object currentFirmEDRPOU, object userID, byte[] xBuf2)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocImpItem ImportNBU2GNAUDoc(string fName, byte[] p2, object currentFirm, object userID)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<ZvitInterface.ZOrgImpItem> ImportOrg(string fileName, byte[] fileBody, object userID, System.Collections.Generic.List<string> importedOrgs)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<ZvitInterface.ZDocImpItem> ImportRTFXMLViaXSDDoc(string fileName, byte[] fileBody, object p3, long iDOrg, object userID, ZvitInterface.DocMoveType moveType, bool isBakground, object currentFirm, System.Guid? progressId, object currentFirmEDRPOU)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocImpItem ImportTNTXml(object currentFirm, object userID, byte[] xBuf2)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ImportVATReturnItem[] ImportVATReturn(string fileName, byte[] fileBody, object currentFirm, object userID)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<ZvitInterface.ZDocImpItem> ImportUNIXMLDoc(string filename, byte[] docData, System.Guid? fileStreamID, long firmCode, bool updateSysField, bool checkForDuplicate, ZvitInterface.ZDocNaklImpInfo naklImpInfo, object userID, ZvitInterface.DocMoveType moveType, bool ignoreCheckErrors, bool onlyPreview, System.Collections.Generic.List<ZvitInterface.RtfAppendixe> attoutlist, bool forceDocProcess, ZvitInterface.TypeImpDup typeImpDup, long orgs_new_kod, long orgd_new_kod, bool addKeystoHeader, bool crlcheck, string Grpid, string RecipientPortalId, bool IsDeleted, System.Collections.Generic.List<ZvitInterface.RtfAppendixe> replacement_attoutlist, string usr_org_dept_cod)
		{
			return ImportUniXmlRtfDoc(filename, docData, firmCode, userID, DocImpCancelled.NotCancelled);
		}

		public System.Collections.Generic.List<ZvitInterface.ZDocImpItem> ImportUNIXMLDoc(string filename, byte[] docData, System.Guid? fileStreamID, long firmCode, bool updateSysField, bool checkForDuplicate, ZvitInterface.ZDocNaklImpInfo naklImpInfo, object userID, ZvitInterface.DocMoveType incoming, bool ignoreCheckErrors, object warnings, object onlyPreview, object typeImpDup = default, object gttCode = default, long anotherFirmCode = default, object currentFirm = default, bool setNaklInERPN = default, bool p18 = default, object p19 = default, System.Guid? progressId = default, bool p21 = default, byte[] signedDocBody = default, object currentFirmEDRPOU = default)
		{
			return ImportUniXmlRtfDoc(filename, docData, firmCode, userID, DocImpCancelled.AllOk);
		}

		/// <summary>
		/// A primary document in the portable XML (ZVIT/ORG/CARD, as DocHrefImport reads it) imported into the firm: a new
		/// document of the firm's template of the card's FIELDS/CHARCODE (GLOBALTMPLID and TMPLEDRPOUOWNER name a published
		/// one), made as the register's add makes it (IRTFs.CreateRTFDocument), its body given the values of DOCUMENT's rows as
		/// DocHrefImport sets a received document's (TAB 0 the document's own fields, another the row LINE of its table
		/// TAB&lt;n&gt;). One item: the card made, in the state its callers take for imported (DocManager AllOk, RTFDocMailFilter
		/// NotCancelled), or the error when the firm has no such template.
		/// </summary>
		private System.Collections.Generic.List<ZvitInterface.ZDocImpItem> ImportUniXmlRtfDoc(string filename, byte[] docData, long firm, object userID, DocImpCancelled imported)
		{
			System.Xml.XmlDocument xml = new System.Xml.XmlDocument { XmlResolver = null };
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream(docData))
				xml.Load(ms);
			System.Xml.XmlNode card = xml.SelectSingleNode("/ZVIT/ORG/CARD");
			string charCode = card?.SelectSingleNode("FIELDS/CHARCODE")?.InnerText;
			string guid = card?.SelectSingleNode("FIELDS/GLOBALTMPLID")?.InnerText, owner = card?.SelectSingleNode("FIELDS/TMPLEDRPOUOWNER")?.InnerText;
			DateTime now = DateTime.Now;
			ZDocImpItem item = new ZDocImpItem { pImpFilesFileName = filename, pImpFilesFormCharCode = charCode, pImpFilesOrgCode = firm, pImpFilesCreateDate = now,
				pImpFilesPerDate = new DateTime(now.Year, now.Month, 1), pImpFilesPerType = (int)EPeriodType.Month, pImpFilesCancelled = imported };
			ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl = charCode == null ? null : new RTFTmpl().OpenRTFTemplate(charCode, firm, guid, ToLong(userID), owner);
			if (tmpl == null)
			{
				item.HasError = true;
				item.pImpFilesCancelled = DocImpCancelled.Error;
				item.ErrorList = new System.Collections.Specialized.StringCollection { "В організації відсутній шаблон первинного документа " + charCode };
				return new System.Collections.Generic.List<ZDocImpItem> { item };
			}
			item.pImpFilesOrgEDRPOU = Read("SELECT EDRPOU FROM ORG WHERE CODE = @code", firm) as string;
			item.pImpFilesDocName = tmpl.DocName;
			item.pImpFilesCardCode = new RTFs().CreateRTFDocument(new ZvitInterface.RTFDoc.RTFDocCrtParam { CharCode = charCode, Guid = guid, GlobalEdrpou = owner, IDOrg = firm,
				OrgEDRPOU = item.pImpFilesOrgEDRPOU, CrtUserId = ToLong(userID), _RtfDocPart = tmpl.RTFPart }, false);
			System.Text.Encoding win1251 = System.Text.Encoding.GetEncoding(1251);
			MELVILIA.Document.RTFDocument doc = MELVILIA.Document.RTFDocument.FromBinaryRTFString(win1251.GetString(tmpl.TmplDS.RDTEMPLATE[0].RTFDOC));
			doc.Script.isScriptAllow = false;
			if (card.SelectSingleNode("DOCUMENT") != null)
				new ZvitShared.Mechanics.DocHrefImport().LoadNativeXmlVals(doc, card.SelectSingleNode("DOCUMENT"));
			DB.ExecuteNC("UPDATE RDCARD SET DATA = @data WHERE CARDCODE = @card", "data", win1251.GetBytes(doc.ToBinaryString()), "card", item.pImpFilesCardCode);
			return new System.Collections.Generic.List<ZDocImpItem> { item };
		}

		public System.Collections.Generic.List<ZvitInterface.ZDocImpItem> ImportUkrTeleComDoc(string pAKAGE_SUBS_SUBTREE, object currentFirm, object userID, object currentFirmEDRPOU, string sf)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Imports a report of the tax service's XML (DECLAR, as ExportToXmlEx writes it; the body given, or the server's
		/// temporary file of the stream id): the form of its head's C_DOC, C_DOC_SUB and C_DOC_VER, in the period of its
		/// PERIOD_TYPE 1-5 (month to year), PERIOD_MONTH and PERIOD_YEAR (a register's, the one chosen), a new card of the
		/// organisation with the body's values: a tag of a field of MAIN its value, a tag with ROWNUM the row's field of
		/// the form's table that has it; dates ddMMyyyy. A form the install lacks imports nothing (the error); with
		/// checkForDuplicate, a report the period holds already throws DocOperationException 7 (DocManager asks to replace it).
		/// </summary>
		public ZvitInterface.ZDocImpItem ImportXMLDoc(string fileName, object fileBody, long iDOrg, bool updateSysField, bool checkForDuplicate, ZvitInterface.ZDocNaklImpInfo naklImpInfo, object userID, ZvitInterface.DocMoveType moveType = default, bool isBakground = default, bool recalcNN = default, long iDParent = default, bool p12 = default, bool p13 = default, bool setNaklInERPN = default, string grpId = default, object checkDuplicates = default, bool p17 = default, ZvitInterface.EPeriodType? p18 = default, bool p19 = default, ZvitInterface.NaklPacketData packet = default, bool docFromDpaQry = default)
		{
			System.Xml.XmlDocument xml = new System.Xml.XmlDocument { XmlResolver = null };
			xml.Load(new System.IO.MemoryStream(fileBody as byte[] ?? new Progress().ReadTempFileStream((Guid)fileBody)));
			Func<string, string> head = tag => (xml.SelectSingleNode("/DECLAR/DECLARHEAD/" + tag) ?? xml.CreateElement(tag)).InnerText.Trim();
			ZvitInterface.ZDocImpItem item = new ZvitInterface.ZDocImpItem { pImpFilesFileName = fileName, pImpFilesOrgCode = iDOrg, pDocMoveType = moveType, pNaklImpInfo = naklImpInfo,
				pImpFilesFormCharCode = head("C_DOC") + head("C_DOC_SUB") + head("C_DOC_VER").PadLeft(2, '0'), pImpFilesCreateDate = DateTime.Now };
			long form = GetFormCodeByCHARCODE(item.pImpFilesFormCharCode);
			int perType, month, year;
			if (form == 0 || !int.TryParse(head("PERIOD_TYPE"), out perType) || !int.TryParse(head("PERIOD_MONTH"), out month) || !int.TryParse(head("PERIOD_YEAR"), out year))
			{
				item.HasError = true;
				item.pImpFilesCancelled = ZvitInterface.DocImpCancelled.Error;
				item.ErrorList = new System.Collections.Specialized.StringCollection { form == 0 ? "Бланк " + item.pImpFilesFormCharCode + " відсутній" : "Не заповнено період звіту" };
				return item;
			}
			item.pImpFilesIdForm = form;
			item.pImpFilesPerType = naklImpInfo != null ? (int)naklImpInfo.PerType : (int)new[] { EPeriodType.Month, EPeriodType.Quarter, EPeriodType.Year, EPeriodType.HalfYear, EPeriodType.NineMonths }[perType >= 1 && perType <= 5 ? perType - 1 : 0];
			item.pImpFilesPerDate = naklImpInfo != null ? naklImpInfo.PerDate : new DateTime(year, month, 1);
			item.pImpFilesOrgEDRPOU = Read("SELECT EDRPOU FROM ORG WHERE CODE = @code", iDOrg) as string;
			// a report stands once in its period, whoever's roles (tax invoices, many a period, are not checked): DocManager asks to replace it
			ZvitData.RepDS.REPRST2DataTable dups = checkForDuplicate && !NaklFunction.IsNaklForm(form) ? Data.GetRepRst(new RepListForSignRstParams { IDOrg = iDOrg,
				PerType = (EPeriodType)item.pImpFilesPerType, PerDateBeg = item.pImpFilesPerDate }, form, 0L, (long)moveType) : null;
			if (dups != null && dups.Count > 0)
				throw new DocOperationException("Документ уже існує") { OperErrorCode = 7, Data = { { "charcode", item.pImpFilesFormCharCode },
					{ "period", PeriodInfo.GetPeriodAnsiName(item.pImpFilesPerDate, (EPeriodType)item.pImpFilesPerType, true) }, { "dupcardcode", dups[0].CODE } } };
			item.pImpFilesCardCode = CreateDocument(new DocCrtParam
			{
				IDOrg = iDOrg, OrgEDRPOU = item.pImpFilesOrgEDRPOU, FormCode = form, PerType = (EPeriodType)item.pImpFilesPerType, PerDate = item.pImpFilesPerDate,
				CrtUserId = Convert.ToInt64(userID), ModUserId = Convert.ToInt64(userID), MoveType = moveType, IDParent = iDParent
			});
			ZvitInterface.ZDocumentImplData doc = OpenDocument(item.pImpFilesCardCode, true);
			DataTable main = doc.vDocumentDS.Tables["MAIN"];
			if (main != null)
				main.Rows.Add(main.NewRow());
			foreach (System.Xml.XmlElement tag in xml.SelectNodes("/DECLAR/DECLARBODY/*"))
			{
				int rowNum;
				bool inRow = int.TryParse(tag.GetAttribute("ROWNUM"), out rowNum);
				foreach (DataTable table in doc.vDocumentDS.Tables)
				{
					if ((table == main) == inRow || !table.Columns.Contains(tag.Name) || tag.InnerText.Trim().Length == 0)
						continue;
					while (table.Rows.Count < Math.Max(1, rowNum))
						table.Rows.Add(table.NewRow());
					Type type = table.Columns[tag.Name].DataType;
					table.Rows[Math.Max(1, rowNum) - 1][tag.Name] = type == typeof(DateTime) ? DateTime.ParseExact(tag.InnerText.Trim(), "ddMMyyyy", null)
						: Convert.ChangeType(tag.InnerText.Trim(), type, System.Globalization.CultureInfo.InvariantCulture);
					break;
				}
			}
			doc.FStatus = DocStatus.Imported;
			Save(doc);
			item.pImpFilesDocName = doc.FDocumentName;
			item.pImpFilesCancelled = ZvitInterface.DocImpCancelled.AllOk;
			return item;
		}

		public ZvitInterface.ZDocImpItem ImportXMLDocToConvert5thForm(string s, byte[] bArr, object currentFirm, object userID, object convertSettings)
		{
			throw new NotImplementedException();
		}

		public bool IsChildExist(long cARDCODE, string key, ref long setToID)
		{
			throw new NotImplementedException();
		}

		public bool IsChildExist(long value, string charCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>Whether the form (its code, or its character code) is of the migration service's documents (FORM.SIGNCMPL DMSU), which are deleted, not put in the trash.</summary>
		public bool IsDMSUDoc(object cHARCODE)
		{
			return FormSignCmpl(cHARCODE) == (int)ZFormPartSubSys.DMSU;
		}

		public bool IsDocSentBySDO(long cardCode, ref string recipientEDRPOU)
		{
			throw new NotImplementedException();
		}

		public bool IsDocSentBySWinED(long cardCode, out string recipientEDRPOU)
		{
			throw new NotImplementedException();
		}

		public bool IsDocumentOpened(long fCardCode, out string creator)
		{
			throw new NotImplementedException();
		}

		public bool IsEDocsPart(ZvitInterface.ZFormPart formPart)
		{
			throw new NotImplementedException();
		}

		public bool IsMOZRep(long formCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>Whether the form (its code, or its character code) is of the bank's documents to the tax office (FORM.SIGNCMPL NB), which are deleted, not put in the trash.</summary>
		public bool IsNBU2GNAUDoc(object cHARCODE)
		{
			return FormSignCmpl(cHARCODE) == (int)ZFormPartSubSys.NB;
		}

		/// <summary>
		/// Whether the card has neither a note (GetNotationHistory) nor a tag's history (TAGHISTORY).
		/// </summary>
		public bool IsNotationTagHistoryEmpty(object cODE)
		{
			return ToLong(Read("SELECT COUNT(*) FROM CARD C WHERE C.CODE = @code AND (C.NOTATION IS NOT NULL"
				+ " OR EXISTS (SELECT 1 FROM TAGHISTORY T WHERE T.CARDCODE = C.CODE))", Convert.ToInt64(cODE))) == 0;
		}

		public string LoadCardComment(object cODE)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The tag's text as the documents' tag history records it: its value of the tags' book (HBTAG), and its
		/// description after " - " where it has one; null for a code the book does not hold.
		/// </summary>
		public string LoadHBTagValueAndDescription(int tagCode)
		{
			DataTable tag = new DataTable();
			DB.FillTableNC(tag, "SELECT TAGVALUE, DESCRIPTION FROM HBTAG WHERE CODE = @code", "code", tagCode);
			if (tag.Rows.Count == 0)
				return null;
			string value = tag.Rows[0].IsNull(0) ? string.Empty : tag.Rows[0][0].ToString();
			return tag.Rows[0].IsNull(1) || tag.Rows[0][1].ToString().Length == 0 ? value : value + " - " + tag.Rows[0][1];
		}

		public ZvitInterface.ZDocumentImplData LoadNativeXml(ZvitInterface.ZDocumentImplData doc, string p2)
		{
			throw new NotImplementedException();
		}

		public byte[] LoadXBRL(long cARD_CODE, out long idPack, out string nfo)
		{
			throw new NotImplementedException();
		}

		public bool MakePerDate(int perType, int numInPer, int year, out System.DateTime perDate)
		{
			return PerDate(perType, numInPer, year, out perDate);
		}

		/// <summary>
		/// Marks the card's operation of that send state unread for every user (CARDUREAD2, as MarkDocOpReaded takes a
		/// user's mark off); the message's text is not kept: no table names it.
		/// </summary>
		public void MarkDocOpUnreaded(object unrd1, long pImpFilesCardCode, ZvitInterface.DocSendStt operType, string idMess)
		{
			DB.ExecuteNC("INSERT INTO CARDUREAD2 (DOCID, DOCTYPE, USR, OPERTYPE) SELECT @card, @type, RCD, @op FROM IUSER",
				"card", pImpFilesCardCode, "type", Convert.ToInt32(unrd1), "op", (int)operType);
		}

		public bool NeedCardTables(long formCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>Whether the check validates a document against its form's XSD: no form's schema is kept on the server, so it does not.</summary>
		public bool NeedToValidate()
		{
			return false;
		}

		/// <summary>
		/// The card's document for the registers' properties panel: as OpenDocumentWithoutData gives it; a card not yet in
		/// the signing register (no DOCSIGN row) is SignNotAllowed, before the signing stage, as the packets' registers
		/// (UCMonthPers) read it before they add a form to the packet.
		/// </summary>
		public ZvitInterface.ZDocumentImplData OpenDocumentForProp(long cardCode, bool p2 = default)
		{
			ZvitInterface.ZDocumentImplData doc = OpenDocumentWithoutData(cardCode, p2);
			if (doc != null && GetDocumentSigningData(cardCode, null).Rows.Count == 0)
				doc.FDocState = ZvitInterface.DocState.SignNotAllowed;
			return doc;
		}

		public ZvitInterface.ZDocumentImplData OpenDocumentForPropFromArchive(long cardCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// An archived card's document as OpenDocument gives it, read from the connected archive file that holds it
		/// (IArchive.GetPathforDoc; its card may have left the database): its card, its form or the template of its archived
		/// RDCARD row, and its archived values; marked archived, with the archive it was opened from. Null where no file holds it.
		/// </summary>
		public ZvitInterface.ZDocumentImplData OpenDocumentFromArchive(long code)
		{
			bool present;
			var archive = new Archive { pathConn = new Archive().GetPathforDoc(code, out present) };
			if (!present)
				return null;
			var archived = new DataSet();
			archived.ReadXml(archive.pathConn, XmlReadMode.ReadSchema);
			ZvitData.RepDS.CARDDataTable card = NewCardTable();
			foreach (DataColumn column in archived.Tables["CARD"].Columns)
				if (!card.Columns.Contains(column.ColumnName))
					card.Columns.Add(column.ColumnName, column.DataType);
			Archive.Fill(card, archive.pathConn, "CARD", code, "CODE");
			if (card.Rows.Count == 0)
				return null;
			ZvitInterface.ZDocumentImplData doc = Document(card[0], OpenTemplate(ToInt(card[0]["FORM"])) ?? OpenRTFCardTemplate(Archive.Fill(new ZvitData.RTFTmplDS.RDCARDDataTable(), archive.pathConn, "RDCARD", code)));
			string values = System.IO.Path.Combine(System.IO.Path.GetTempPath(), archive.ExportDocument(Convert.ToString(card[0]["DOCID"])).ToString());
			doc.vDocumentDS = new DataSet();
			doc.vDocumentDS.ReadXml(values, XmlReadMode.ReadSchema);
			System.IO.File.Delete(values);
			doc.DocDataLoaded = true;
			doc.IsArchivedDoc = true;
			doc.XMLArchive = archive.pathConn;
			return doc;
		}

		/// <summary>The form (OpenTemplate) and the blank document its description makes; false where the form has no description.</summary>
		public bool OpenTemplate(int p1, out ZvitInterface.ZTemplateImplData template, out MELVILIA.Document.VisualDocument visualDoc)
		{
			template = OpenTemplate(p1);
			visualDoc = template == null || string.IsNullOrEmpty(template.DocTemp) ? null : MELVILIA.Document.VisualDocument.FromBinaryStrig(template.DocTemp);
			return visualDoc != null;
		}

		/// <summary>The send terms of the year's periods of the types chosen: the deadline day of the month after each period's last (the month's last day where it has fewer); kept only when the properties are applied.</summary>
		public ZvitData.TmplDS.FORMPERIODDataTable RecalculationCalForms(long code, int year, int deadlineDay, System.Collections.Generic.List<ZvitInterface.EPeriodType> periodTypes, ZvitData.TmplDS.FORMPERIODDataTable fORMPERIOD)
		{
			var periods = (ZvitData.TmplDS.FORMPERIODDataTable)fORMPERIOD.Copy();
			if (deadlineDay > 0)
				foreach (ZvitData.TmplDS.FORMPERIODRow period in periods)
					if (periodTypes.Contains((EPeriodType)period.PTYPE))
					{
						DateTime next = period.PDATE.AddMonths(1);
						period["SDATE"] = new DateTime(next.Year, next.Month, Math.Min(deadlineDay, DateTime.DaysInMonth(next.Year, next.Month)));
					}
			return periods;
		}

		public void RefreshBudjetSprs()
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.RegisterContragentInDPA.RegVATActualRow[] RegVATCheck(object userID, System.Collections.Generic.List<ZvitInterface.RegisterContragentInDPA.RegVATReqRow> reqRowList)
		{
			throw new NotImplementedException();
		}

		public void ReleasePdfExportResource(object currentFirm, object userID)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Takes the user's unread marks off: of the journal's operation of that code (the correspondence journal's kind,
		/// SubSystems.CorrespJournal), else of that kind and code.
		/// </summary>
		public void RemoveUnreadedMsgs(object currentFirm, object userID, int p3, long cODE)
		{
			if (p3 == (int)SubSystems.CorrespJournal)
				DB.ExecuteNC("DELETE FROM CARDUREAD2 WHERE USR = @usr AND EXISTS (SELECT 1 FROM CARDJOURNALOPER J WHERE J.CODE = @code"
					+ " AND J.CARDCODE = CARDUREAD2.DOCID AND J.OPERTYPE = CARDUREAD2.OPERTYPE)", "usr", Convert.ToInt64(userID), "code", cODE);
			else
				DB.ExecuteNC("DELETE FROM CARDUREAD2 WHERE USR = @usr AND DOCTYPE = @type AND DOCID = @code", "usr", Convert.ToInt64(userID), "type", p3, "code", cODE);
		}

		public void SaveCardCtrlSumData(decimal p1, long cARDCODE)
		{
			Data.SaveCardCtrlSumData(p1, cARDCODE);
		}

		public void SaveCardFieldsData(long fCardCode, System.Collections.Generic.Dictionary<string, object> fields)
		{
			SaveCardFields(fCardCode, fields);
		}

		public ZvitData.DocJournalDS.CARDJOURNALOPERDataTable SaveCardJournal(object t, object userLogin = default, int p3 = default, string p4 = default)
		{
			throw new NotImplementedException();
		}

		public void SaveCardNotesData(string text, long cardcode)
		{
			Data.SaveCardNotesData(text, cardcode);
		}

		public void SaveConsProp(ZvitInterface.ConsolidationProperty consProp, object userID)
		{
			Data.SaveConsProp(consProp, consProp.IdOrg ?? 0, Convert.ToInt64(userID));
		}

		public void SaveConsStatus(ZvitInterface.ConsolidateStatus newStatus, object fCardCode)
		{
			Data.SaveConsStatus(newStatus, Convert.ToInt64(fCardCode));
		}

		public void SaveDocFlowSTT(long fCardCode, int defSkrStt)
		{
			throw new NotImplementedException();
		}

		public ZvitData.RepDS.DOCSIGNDataTable SaveDocInSigningReestr(ZvitData.RepDS.DOCSIGNDataTable dsDotDt, byte[] sIGNFILE = default, object p3 = default, bool p4 = default)
		{
			throw new NotImplementedException();
		}

		public void SaveDocKvtStt(long cardCode, ZvitInterface.DocSendStt? sendStt)
		{
			throw new NotImplementedException();
		}

		public void SaveDocParent(long fCardCode, long p2)
		{
			Data.SaveDocParent(fCardCode, p2);
		}

		public void SaveDocSTT(long fCardCode, object defStt)
		{
			DB.ExecuteNC("UPDATE CARD SET SENDSTT = @stt WHERE CODE = @code", "stt", Convert.ToInt32(defStt), "code", fCardCode);
		}

		public void SaveDocSignImages(object firmCode, long pImpFilesCardCode, object imgs, System.Collections.Generic.List<ZvitInterface.UniCrypt.UAExtCertInfo> signCertList, bool p5, int p6)
		{
			throw new NotImplementedException();
		}

		public void SaveDocSignRow(object docSign)
		{
			throw new NotImplementedException();
		}

		public void SaveDocSigner(object cARDCODE, object name, bool p3 = default)
		{
			throw new NotImplementedException();
		}

		public void SaveDocStatus(long fCardCode, int p2)
		{
			DB.ExecuteNC("UPDATE CARD SET STATUS = @status WHERE CODE = @code", "status", p2, "code", fCardCode);
		}

		public void SaveExchangeDocId(string eXDOCID, object fCardCode)
		{
			Data.SaveExchangeDocId(eXDOCID, Convert.ToInt64(fCardCode));
		}

		public void SaveExchangeStatus(object sent, long id)
		{
			throw new NotImplementedException();
		}

		public void SaveExportDate(long cardCode)
		{
			throw new NotImplementedException();
		}

		public bool SaveExportedDocument(object exportResult)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The organisation's own forms in parts and groups (FORMPRTUSR) as the organisation wizard's blanks page chose them:
		/// the organisation's rows are replaced by the table's.
		/// </summary>
		public void SaveFormPRTUser(object formPRTUserTable, long currentFirm)
		{
			DB.ExecuteNC("DELETE FROM FORMPRTUSR WHERE IDORG = @org", "org", currentFirm);
			foreach (ZvitData.TmplDS.FORMPRTUSRRow row in (ZvitData.TmplDS.FORMPRTUSRDataTable)formPRTUserTable)
				if (row.RowState != DataRowState.Deleted)
					DB.ExecuteNC("INSERT INTO FORMPRTUSR (FORM, IDORG, PART, GRP) VALUES (@form, @org, @part, @grp)",
						"form", row["FORM"], "org", currentFirm, "part", row["PART"], "grp", row["GRP"]);
		}

		public void SaveFullCardInfo(object t, bool p2)
		{
			throw new NotImplementedException();
		}

		public void SaveImpFileName(object pImpFilesCardCode, object p2)
		{
			throw new NotImplementedException();
		}

		public void SaveNativeSignedData(object cARDCODE, byte[] outBuf, string nativeDataError)
		{
			throw new NotImplementedException();
		}

		/// <summary>Keeps a file of a form's template (its description, scripts, export setup) in the templates' folder under its name.</summary>
		public void SaveOvlFile(string p1, byte[] bytes, long formCode)
		{
			System.IO.Directory.CreateDirectory(TmplDir);
			System.IO.File.WriteAllBytes(TmplFile(p1), bytes);
		}

		public void SavePackChildDocSTT(long oldCode, ZvitInterface.DocSendStt p2)
		{
			throw new NotImplementedException();
		}

		public void SavePackDocSTT(object fCardCode, object fDocSendStt)
		{
			throw new NotImplementedException();
		}

		public void SavePacketDocSign(object packet, byte[] outBuf)
		{
			throw new NotImplementedException();
		}

		/// <summary>The changed parts' rows of the organisation's PDF export kept (PDFEXPORTPARAMS), each replacing the part's row.</summary>
		public void SavePdfExportParams(object paramsTable)
		{
			foreach (ZvitData.OrgDS.PDFEXPORTPARAMSRow row in (ZvitData.OrgDS.PDFEXPORTPARAMSDataTable)paramsTable)
				if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
				{
					DB.ExecuteNC("DELETE FROM PDFEXPORTPARAMS WHERE IDORG = @org AND SUBSYS = @part", "org", row.IDORG, "part", Convert.ToInt16(row.SUBSYS));
					DB.ExecuteNC("INSERT INTO PDFEXPORTPARAMS (IDORG, SUBSYS, ENABLED, ADDPARTNID, ADDSELLERINN, SPLITPARTNFOLDERS) VALUES (@org, @part, @enabled, @partner, @inn, @folders)",
						"org", row.IDORG, "part", Convert.ToInt16(row.SUBSYS), "enabled", Convert.ToInt16(row["ENABLED"] == DBNull.Value ? "0" : row.ENABLED),
						"partner", row.ADDPARTNID, "inn", row.ADDSELLERINN, "folders", row.SPLITPARTNFOLDERS);
				}
		}

		public ZvitInterface.ZDocumentImplData SeekDocument(string charCode, int perType, int numInPer, int year, object currentFirm)
		{
			throw new NotImplementedException();
		}

		/// <summary>The organisation's cards of the form, period and classification (CARD.IDREPCODE) and move type.</summary>
		public System.Collections.Generic.List<long> SeekDocumentsRepCode(long iDOrg, long code_p, int p3, System.DateTime perDate, int p5, ZvitInterface.DocMoveType moveType)
		{
			DataTable cards = new DataTable();
			DB.FillTableNC(cards, "SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = @form AND PERTYPE = @pertype AND PERDATE = @perdate AND IDREPCODE = @repcode AND MOVETYPE = @move ORDER BY CODE",
				"org", iDOrg, "form", code_p, "pertype", p3, "perdate", perDate, "repcode", p5, "move", (int)moveType);
			System.Collections.Generic.List<long> codes = new System.Collections.Generic.List<long>();
			foreach (DataRow row in cards.Rows)
				codes.Add(Convert.ToInt64(row[0]));
			return codes;
		}

		public System.Collections.Generic.List<long> SeekDocumentsRepCodeByIdParent(long firm, long code, int p3, object iDParent)
		{
			return Data.SeekDocumentsRepCodeByIdParent(firm, code, p3, Convert.ToInt64(iDParent));
		}

		public void SetAutoExportPDFFlag(long cardCode, ZvitInterface.PdfExportState inProgress)
		{
			throw new NotImplementedException();
		}

		public void SetBlankHZ(long code, object @checked)
		{
			throw new NotImplementedException();
		}

		public void SetBlankParts(long code, object @checked, object p3, object p4, object p5)
		{
			throw new NotImplementedException();
		}

		public void SetCardDeleted(object pImpFilesCardCode, bool p2)
		{
			Data.SetCardDeleted(Convert.ToInt64(pImpFilesCardCode), p2);
		}

		public void SetCardFlags(int p1, bool p2, long cardCode, bool p4)
		{
			throw new NotImplementedException();
		}

		public void SetCardJournalFileType(object cARDCODE, ZvitInterface.OperFileType dPI)
		{
			throw new NotImplementedException();
		}

		public void SetConsRules(int formCode, System.Data.DataTable consRules)
		{
			Data.SetConsRules(formCode, consRules);
		}

		public void SetDocFormCode(long fCardCode, long formCode)
		{
			Data.UpdateFormByCARDCODE(fCardCode, formCode);
		}

		public void SetDocReceiver(long fCardCode, ZvitInterface.MailAddrType pdr, object rCVPARENT)
		{
			Data.SetDocReceiver(fCardCode, pdr, rCVPARENT == null ? null : rCVPARENT.ToString());
		}

		public void SetDocVer(object pImpFilesCardCode, long p2)
		{
			throw new NotImplementedException();
		}

		/// <summary>A row of the signing register (DOCSIGN): the data to sign under its names, no signature made yet.</summary>
		private static void InsertDocSign(object card, string name, string govName, byte[] data, object signType)
		{
			DB.ExecuteNC("INSERT INTO DOCSIGN (CARDCODE, FILENAME, GOVFILENM, SIGNFILE, SIGNNUM, STATE, SIGNTYPE) VALUES (@card, @name, @govname, @data, 0, 0, @type)",
				"card", card, "name", name, "govname", govName, "data", data, "type", signType);
		}

		/// <summary>
		/// Puts the file into the signing register (DOCSIGN) as the data to sign under its name, of the card given (of none
		/// for 0: the wizard's test and registration messages, which no card holds), with the signing's kind, no signature
		/// made yet; its row back. The last name given is not read (the callers pass the file's name again).
		/// </summary>
		public ZvitData.RepDS.DOCSIGNDataTable SetDocumentToSigningReestr(decimal cardCode, byte[] fileBody, string fileName, int? sign_type = default, string p5 = default)
		{
			InsertDocSign(cardCode == 0 ? (object)DBNull.Value : (long)cardCode, fileName, fileName, fileBody, (object)sign_type ?? DBNull.Value);
			return GetDocumentSigningData(null, ToLong(Read("SELECT MAX(CODE) FROM DOCSIGN WHERE FILENAME = @code", fileName)));
		}

		/// <summary>
		/// Puts the card into the signing register: its export (ExportToXmlEx) as the data to sign, under the file name
		/// given and the tax service's name of the export, no signature made yet (the old rows dropped first with
		/// override); the card's rows and the exported files back. No schema check is made, the stamp and the attributes
		/// change nothing.
		/// </summary>
		public void SetDocumentToSigningReestrEx(object fCardCode, string rFileName, bool @override, ref System.Collections.Generic.List<ZvitInterface.ExpItemInfo> itemsInfo, ref ZvitData.RepDS.DOCSIGNDataTable dt, ref bool printStamp, ref System.Collections.Generic.List<ZvitInterface.ExportZDocXMLValidationException> validationExeption, bool p8, ref ZvitInterface.XMLServerExportStreams exportStreams, object docAttrs)
		{
			long cardCode = Convert.ToInt64(fCardCode);
			if (@override)
				DeleteDocSign(null, cardCode, false);
			foreach (ZvitInterface.ZDocExpItem file in ExportToXmlEx(cardCode))
			{
				InsertDocSign(cardCode, rFileName, file.FileName, file.FileBody, DBNull.Value);
				itemsInfo = itemsInfo ?? new System.Collections.Generic.List<ZvitInterface.ExpItemInfo>();
				itemsInfo.Add(new ZvitInterface.ExpItemInfo { CardCode = (int)cardCode, FileName = file.FileName, Data = file.FileBody });
			}
			dt = GetDocumentSigningData(cardCode, null);
		}

		public void SetFineAcc(System.Collections.Generic.List<long> docsNotUse, int p2)
		{
			throw new NotImplementedException();
		}

		public void SetIdParentByCardCode(long code, long? mainLinkedCode)
		{
			DB.ExecuteNC("UPDATE CARD SET IDPARENT = @parent WHERE CODE = @code", "parent", (object)mainLinkedCode ?? DBNull.Value, "code", code);
		}

		public void SetIdParentByIdParent(long cardcode, object p2)
		{
			throw new NotImplementedException();
		}

		public void SetIsPacketDoc(long cardCode)
		{
			DB.ExecuteNC("UPDATE CARD SET PACKPRNT = 1 WHERE CODE = @code", "code", cardCode);
		}

		/// <summary>
		/// The user's note written into each card (as SetNotationInOpenedDoc writes it); the cards it could not be written
		/// into are given back a line each, with the reason, and the empty string when none.
		/// </summary>
		public string SetNotationFromUser(string notation, System.Collections.Generic.List<long> notations, object userLogin)
		{
			var failed = new System.Text.StringBuilder();
			if (notations == null)
				return string.Empty;
			foreach (long cardCode in notations)
			{
				try
				{
					Data.SaveCardNotationData(notation, cardCode);
				}
				catch (Exception ex)
				{
					failed.AppendLine(cardCode + ": " + ex.Message);
				}
			}
			return failed.ToString();
		}

		public void SetNotationhistoryOnly(string comment, long fCardCode, object userLogin)
		{
			throw new NotImplementedException();
		}

		/// <summary>The card's state of its PDF's export (CARD.PDFEXPSTT, a PdfSendStt: Надіслати PDF поштою's after the mail).</summary>
		public void SetPdfExpStt(object cardCode, long p2)
		{
			DB.ExecuteNC("UPDATE CARD SET PDFEXPSTT = @stt WHERE CODE = @code", "stt", p2, "code", Convert.ToInt64(cardCode));
		}

		/// <summary>The card's period (CARD.PERDATE), as the RTF view sets it from the document's date.</summary>
		public void SetPerDate(long fCardCode, object pERDATE)
		{
			DB.ExecuteNC("UPDATE CARD SET PERDATE = @date WHERE CODE = @code", "date", pERDATE, "code", fCardCode);
		}

		public void SetPortalCode(object pImpFilesCardCode, string portalCode)
		{
			throw new NotImplementedException();
		}

		public void SetPrmAutoExportPDFFlag(long cardCode, ZvitInterface.PdfExportState notExported)
		{
			throw new NotImplementedException();
		}

		public void SetRecXBRL(long cardCode, string ptnEdrpou_A)
		{
			throw new NotImplementedException();
		}

		public void SetRouteXBRL(long cardCode, int p2)
		{
			throw new NotImplementedException();
		}

		public void SetSdoLastVer(long pImpFilesCardCode, long value)
		{
			throw new NotImplementedException();
		}

		public void SetSynchronizeResult(long cardCode, bool p2)
		{
			throw new NotImplementedException();
		}

		public bool SetToBeSignedByReference(long fCardCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>Templates are read from their folder at each opening (OpenTemplate), none is held, so none is let go.</summary>
		public void UnloadTemplateByCode(int formCode)
		{
		}

		public void UpdateCARD_SendStt(long cardCode, int p2)
		{
			throw new NotImplementedException();
		}

		public void UpdateCardByCardCode(long p1, string strXmlTMP, int status)
		{
			Data.UpdateCardByCardCode(p1, strXmlTMP, status);
		}

		/// <summary>The user who made a copy of a document is its card's creator and last editor.</summary>
		public void UpdateCardCRTMODUSER(long fCardCode, long userID)
		{
			DB.ExecuteNC("UPDATE CARD SET CRTUSER = @user, MODUSER = @user WHERE CODE = @code", "user", userID, "code", fCardCode);
		}

		public void UpdateCardCodeInCardjournaloper(long prevCardCode, long cardCode)
		{
			throw new NotImplementedException();
		}

		public void UpdateCardJrnOperPartnerData(long newClp, string sideDept, string sideEDRPOU)
		{
			throw new NotImplementedException();
		}

		public void UpdateDocSignByCardCode(long cardCode, byte[] fileBody)
		{
			throw new NotImplementedException();
		}

		/// <summary>The organisation's counters of the form's documents (FORMCNT) as the dialog's table holds them.</summary>
		public void UpdateFormCnt(object fORMCNT, object currentFirm, long code)
		{
			long org = Convert.ToInt64(currentFirm);
			DB.ExecuteNC("DELETE FROM FORMCNT WHERE FORM = @code AND IDORG = @org", "code", code, "org", org);
			foreach (DataRow row in ((DataTable)fORMCNT).Rows)
				if (row.RowState != DataRowState.Deleted)
					DB.ExecuteNC("INSERT INTO FORMCNT (FORM, IDORG, PERTYPE, PERDATE, FROMCNT, TOCNT, ISCUSTOMCNT) VALUES (@code, @org, @type, @date, @from, @to, @custom)",
						"code", code, "org", org, "type", row["PERTYPE"], "date", row["PERDATE"], "from", row["FROMCNT"], "to", row["TOCNT"], "custom", row["ISCUSTOMCNT"]);
		}

		/// <summary>The properties applied: the periods the form is given for (FORM), in the maker's mode its own columns too, else the user's mark of it out of use (FORMUS); its part and group (FORMPRT); the year's send terms (CALFORMS) of the dialog's periods.</summary>
		public void UpdateFormProperty(System.Data.DataTable table, object editForm, int year, object fORMPERIOD)
		{
			DataRow form = table.Rows[0];
			long code = Convert.ToInt64(form["FORM"]);
			var prms = new System.Collections.Generic.List<object> { "code", code };
			var sets = new System.Collections.Generic.List<string>();
			foreach (string column in ((Convert.ToBoolean(editForm) ? FormMakerColumns + "," : string.Empty) + PeriodColumns).Split(','))
				if (table.Columns.Contains(column))
				{
					sets.Add(column + " = @" + column);
					prms.Add(column);
					prms.Add(form[column]);
				}
			if (sets.Count > 0)
				DB.ExecuteNC("UPDATE FORM SET " + String.Join(", ", sets) + " WHERE CODE = @code", prms.ToArray());
			if (!Convert.ToBoolean(editForm) && table.Columns.Contains("NOTUSED"))
			{
				ClearFormus(code);
				DB.ExecuteNC("INSERT INTO FORMUS (FORM, NOTUSED) VALUES (@code, @notused)", "code", code, "notused", form["NOTUSED"]);
			}
			if (table.Columns.Contains("PART") && table.Columns.Contains("GRP"))
				DB.ExecuteNC("UPDATE FORMPRT SET PART = @part, GRP = @grp WHERE FORM = @code", "part", form["PART"], "grp", form["GRP"], "code", code);
			DB.ExecuteNC("DELETE FROM CALFORMS WHERE FORM = @code AND PDATE >= @beg AND PDATE < @end", "code", code, "beg", new DateTime(year, 1, 1), "end", new DateTime(year + 1, 1, 1));
			foreach (DataRow period in ((DataTable)fORMPERIOD).Rows)
				if (period.RowState != DataRowState.Deleted && period["SDATE"] != DBNull.Value)
					DB.ExecuteNC("INSERT INTO CALFORMS (FORM, PTYPE, PDATE, SDATE) VALUES (@code, @type, @pdate, @sdate)",
						"code", code, "type", period["PTYPE"], "pdate", period["PDATE"], "sdate", period["SDATE"]);
		}

		public ZvitData.TmplDS.REPCODEDataTable UpdateRepCode(ZvitData.TmplDS.REPCODEDataTable repCodeTmp)
		{
			throw new NotImplementedException();
		}

		public int UpdateXFLDBlob()
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.ZDocExpItem ValidateDocAccordingXSD(long fCardCode, object visualDoc)
		{
			throw new NotImplementedException();
		}

		/// <summary>The card's note (CARD.NOTATION, as SetNotationFromUser writes it); null for none.</summary>
		public string GetDocNotation(long cardCode)
		{
			object value = Read("SELECT NOTATION FROM CARD WHERE CODE = @code", cardCode);
			return value == null || value == DBNull.Value ? null : (string)value;
		}

		public string GetSenderDept(long cardCode)
		{
			throw new NotImplementedException();
		}

		public void ConsolidateDocumentList(System.Collections.Generic.Dictionary<long, long> docList, int p2, long formCrtCardCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Консолідувати пачки of the registers (the chosen documents, card to form): for each form with two or more of them, a new
		/// document of the organisation and period of its first one, as a copy of that one (CopyCard) whose one-row table (MAIN)
		/// has the number fields of the others added, and whose other tables have the others' rows after its own; the
		/// documents with no parent go under it (IDPARENT), as Consolidate puts a setup's reports. A reading: no file tells
		/// which fields a pack's consolidation adds.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.ConsResultItem> ConsolidateDocumentList(System.Collections.Generic.Dictionary<long, long> docList, long userID)
		{
			System.Collections.Generic.List<ZvitInterface.ConsResultItem> result = new System.Collections.Generic.List<ZvitInterface.ConsResultItem>();
			foreach (long form in new System.Collections.Generic.HashSet<long>(docList.Values))
			{
				System.Collections.Generic.List<long> cards = new System.Collections.Generic.List<long>();
				foreach (System.Collections.Generic.KeyValuePair<long, long> doc in docList)
					if (doc.Value == form)
						cards.Add(doc.Key);
				if (cards.Count < 2)
					continue;
				System.Collections.Generic.Dictionary<string, object> period = CardFields(cards[0], new[] { "PERDATE", "PERTYPE" });
				ZvitInterface.ZDocumentImplData cons = OpenDocument(CopyCard(cards[0], form, (DateTime)period["PERDATE"], (EPeriodType)ToInt(period["PERTYPE"]), (int)userID, 0), true);
				foreach (long card in cards.GetRange(1, cards.Count - 1))
					foreach (DataTable source in OpenDocument(card, true).vDocumentDS.Tables)
					{
						DataTable table = cons.vDocumentDS.Tables[source.TableName];
						foreach (DataRow row in source.Rows)
							if (table.TableName != "MAIN" || table.Rows.Count == 0)
								table.Rows.Add(row.ItemArray);
							else
								foreach (DataColumn column in table.Columns)
								{
									TypeCode type = Type.GetTypeCode(column.DataType);
									if (type >= TypeCode.SByte && type <= TypeCode.Decimal && row[column.ColumnName] != DBNull.Value && column.ColumnName != "CARDCODE")
										table.Rows[0][column] = Convert.ChangeType((table.Rows[0][column] == DBNull.Value ? 0m : Convert.ToDecimal(table.Rows[0][column]))
											+ Convert.ToDecimal(row[column.ColumnName]), column.DataType);
								}
					}
				Save(cons);
				foreach (long card in cards)
					DB.ExecuteNC("UPDATE CARD SET IDPARENT = @cons WHERE CODE = @card AND IDPARENT IS NULL", "cons", cons.FCardCode, "card", card);
				result.Add(new ZvitInterface.ConsResultItem { ConsCardCode = cons.FCardCode, ConsForm = form });
			}
			return result;
		}

		public void RenumberChilds(long idParent)
		{
			throw new NotImplementedException();
		}

		public System.Data.DataSet GetCardTableData(long cardCode, int p2)
		{
			throw new NotImplementedException();
		}

		/// <summary>The certification centres' CMP servers (KNEDP), in the order the add from a secret key tries them.</summary>
		public System.Data.DataTable GetCmpServersAddresses()
		{
			DataTable table = new DataTable("KNEDP");
			DB.FillTableNC(table, "SELECT CENTERNAME, CMP_ADDR, PORT FROM KNEDP ORDER BY ID");
			DB.TabColsToUpper(table);
			return table;
		}

		/// <summary>The organisation's own forms in parts and groups (FORMPRTUSR), as SaveFormPRTUser keeps them.</summary>
		public System.Data.DataTable GetFormPrtUsrByOrg(long currentFirm)
		{
			return TypedRows.Fill(new ZvitData.TmplDS.FORMPRTUSRDataTable(),
				"SELECT CODE, FORM, GRP, IDORG, PART FROM FORMPRTUSR WHERE IDORG = @org ORDER BY CODE", "org", currentFirm);
		}

		public ZvitData.RepDS.REPRST2DataTable GetRepRst5(ZvitInterface.RepListForSignRstParams5 rep5Params, long userID, bool p3, bool p4)
		{
			throw new NotImplementedException();
		}

		public int GetSdoLastVer(long cardCode)
		{
			throw new NotImplementedException();
		}

		public ZvitData.SignImagesDS.CARDSIGNIMGDataTable GetSignImages(long fCardCode)
		{
			throw new NotImplementedException();
		}

		/// <summary>The card's tags as they were added (TAGHISTORY), the oldest first.</summary>
		public System.Data.DataTable GetTagHistory(long cardCode)
		{
			DataTable history = new DataTable();
			DB.FillTableNC(history, "SELECT TAGTEXT FROM TAGHISTORY WHERE CARDCODE = @code ORDER BY DATEADDED", "code", cardCode);
			DB.TabColsToUpper(history);
			return history;
		}

		public System.Data.DataSet PhisPers(long currentFirm)
		{
			throw new NotImplementedException();
		}

		public ZvitInterface.PdfExportChkResult CanSaveExportedDocuments(long currentFirm)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<ZvitInterface.PrtUsrPartsItem> GetPrtUsrParts(long currentFirm)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The wizard's blanks page (UCWOLawBlanks2): each part and group of the forms in parts and groups (FORMPRT: no
		/// other package's table exists, so the name given is not read), by part and group, with its forms' count and the
		/// organisation's own forms of it (FORMPRTUSR) as the selected ones, in the forms' order.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.SelFormsCountInfo> GetFomsCmplSelInfo(string tableName, long currentFirm)
		{
			System.Collections.Generic.List<object> prms = new System.Collections.Generic.List<object>();
			DataTable groups = new DataTable();
			DB.FillTableNC(groups, "SELECT FP.PART, FP.GRP, COUNT(DISTINCT FP.FORM) AS CNT" + FormsWhere(false, currentFirm, null, null, null, prms) +
				" GROUP BY FP.PART, FP.GRP ORDER BY FP.PART, FP.GRP", prms.ToArray());
			DataTable own = new DataTable();
			DB.FillTableNC(own, "SELECT PART, GRP, FORM FROM FORMPRTUSR WHERE IDORG = @org ORDER BY FORM", "org", currentFirm);
			System.Collections.Generic.List<ZvitInterface.SelFormsCountInfo> result = new System.Collections.Generic.List<ZvitInterface.SelFormsCountInfo>();
			foreach (DataRow row in groups.Rows)
			{
				ZvitInterface.SelFormsCountInfo info = new ZvitInterface.SelFormsCountInfo { Part = Convert.ToInt32(row["PART"]), Grp = Convert.ToInt32(row["GRP"]), CountAll = Convert.ToInt32(row["CNT"]) };
				foreach (DataRow form in own.Rows)
					if (Convert.ToInt32(form["PART"]) == info.Part && Convert.ToInt32(form["GRP"]) == info.Grp)
						info.Selected.Add(Convert.ToInt64(form["FORM"]));
				info.CountSelected = info.Selected.Count;
				result.Add(info);
			}
			return result;
		}

		/// <summary>
		/// The wizard's blanks page's ticked part (or group): each of its groups of FORMPRT (the name given is not read, as
		/// for GetFomsCmplSelInfo), by part and group, with all its forms as the selected ones, in the forms' order.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.SelFormsCountInfo> GetFormCodesInCmpl(long part, long? group, string tableName, long currentFirm)
		{
			System.Collections.Generic.List<object> prms = new System.Collections.Generic.List<object>();
			DataTable forms = new DataTable();
			DB.FillTableNC(forms, "SELECT DISTINCT FP.PART, FP.GRP, FP.FORM" + FormsWhere(false, 0, (int)part, group.HasValue ? (int?)group.Value : null, null, prms) +
				" ORDER BY FP.PART, FP.GRP, FP.FORM", prms.ToArray());
			System.Collections.Generic.List<ZvitInterface.SelFormsCountInfo> result = new System.Collections.Generic.List<ZvitInterface.SelFormsCountInfo>();
			foreach (DataRow row in forms.Rows)
			{
				if (result.Count == 0 || result[result.Count - 1].Part != Convert.ToInt32(row["PART"]) || result[result.Count - 1].Grp != Convert.ToInt32(row["GRP"]))
					result.Add(new ZvitInterface.SelFormsCountInfo { Part = Convert.ToInt32(row["PART"]), Grp = Convert.ToInt32(row["GRP"]) });
				ZvitInterface.SelFormsCountInfo info = result[result.Count - 1];
				info.Selected.Add(Convert.ToInt64(row["FORM"]));
				info.CountAll = info.CountSelected = info.Selected.Count;
			}
			return result;
		}

		public System.Collections.Generic.List<ZvitInterface.SelFormsCountInfo> FindFormCodesInCmpl(string tableName, long currentFirm, string p3, bool findByCode, string findKeyText, short p6)
		{
			throw new NotImplementedException();
		}

		public int GetAccountNDSSttForNakl(long cardCode, bool isInvoiceNakl)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<ZvitInterface.RDAdditionalInfo> GetRDAdditionalInfo(long[] cardCodes)
		{
			return Data.GetRDAdditionalInfo(cardCodes);
		}

		public string GetCardSttName(int operType)
		{
			return Data.GetCardSttName(operType);
		}

		/// <summary>The name of the area's signing set (HBSIGNSCODE, the ZFormPartSubSys) as the signing settings keep it; empty where none names it.</summary>
		public string GetSignsName(int subSystemType)
		{
			return Read("SELECT MAX(HBSIGNSNAME) FROM SIGNSETTINGS WHERE HBSIGNSCODE = @code", subSystemType) as string ?? string.Empty;
		}

		/// <summary>The card's receipt state (CARD.KVTSTT), as the editor reads it when its tab is closed.</summary>
		public ZvitInterface.DocSendStt GetDocKvtStt(long fCardCode)
		{
			return (DocSendStt)ToInt(Read("SELECT KVTSTT FROM CARD WHERE CODE = @code", fCardCode));
		}

		public System.Collections.Generic.List<string> ExecuteSelectQuery(System.Collections.Generic.List<string> codes)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.List<ZvitInterface.ConsResultItem> ConsolidateDocumentListFromInfoDov(System.Collections.Generic.Dictionary<long, long> listCodes, long userID, long currentFirm)
		{
			throw new NotImplementedException();
		}

		public string GetPartName(int govType)
		{
			throw new NotImplementedException();
		}

		#region The templates' register: the forms by part and group

		/// <summary>
		/// The FROM and WHERE of the forms in parts and groups: of the organisation's forms (FORMPRTUSR) or of all
		/// (FORMPRT), of the part and group given; of the period's kind, the form's calendar (CALFORMS) holding periods of
		/// it. The parameters' names and values are added.
		/// </summary>
		private static string FormsWhere(bool byFirm, long firm, int? part, int? grp, EPeriodType? perType, System.Collections.Generic.List<object> prms)
		{
			string sql = " FROM " + (byFirm ? "FORMPRTUSR" : "FORMPRT") + " FP JOIN FORM F ON F.CODE = FP.FORM LEFT JOIN PART P ON P.CODE = FP.PART" +
				" LEFT JOIN GROUPS G ON G.CODE = FP.GRP WHERE 1 = 1";
			if (byFirm)
			{
				sql += " AND FP.IDORG = @org";
				prms.AddRange(new object[] { "org", firm });
			}
			if (part.HasValue)
			{
				sql += " AND FP.PART = @part";
				prms.AddRange(new object[] { "part", part.Value });
			}
			if (grp.HasValue)
			{
				sql += " AND FP.GRP = @grp";
				prms.AddRange(new object[] { "grp", grp.Value });
			}
			if (perType.HasValue && perType.Value != EPeriodType.None)
			{
				sql += " AND EXISTS (SELECT 1 FROM CALFORMS C WHERE C.FORM = F.CODE AND C.PTYPE = @pertype)";
				prms.AddRange(new object[] { "pertype", (int)perType.Value });
			}
			return sql;
		}

		/// <summary>The parts and groups of the forms (FormsWhere), by part and group.</summary>
		private static ZvitData.TmplDS.FormPRTDataTable FormParts(bool byFirm, long firm)
		{
			System.Collections.Generic.List<object> prms = new System.Collections.Generic.List<object>();
			string where = FormsWhere(byFirm, firm, null, null, null, prms);
			ZvitData.TmplDS.FormPRTDataTable parts = new ZvitData.TmplDS.FormPRTDataTable();
			parts.Constraints.Clear();
			// a part or group with no row of its own in PART or GROUPS is listed unnamed (the wizard's blanks page reads the names as set)
			DB.FillTableNC(parts, "SELECT DISTINCT FP.GRP AS GROUPCODE, COALESCE(G.NAME, '') AS GROUPNAME, FP.PART AS PARTCODE, COALESCE(P.NAME, '') AS PARTNAME" + where +
				" ORDER BY FP.PART, FP.GRP", prms.ToArray());
			return parts;
		}

		/// <summary>
		/// The forms (FormsWhere) as the templates' lists show them: code, name, classifier, part's name, dates, e-mail, and
		/// the kinds of periods of their calendar (MNTH, QUART, HALF, MONTH9, ISYEAR), test and out-of-use marks; no table
		/// names a form's packet (IDPARENT) nor whether it may be duplicated.
		/// </summary>
		private static ZvitData.TmplDS.FORMCODESDataTable Forms(bool byFirm, long firm, int? part, int? grp, EPeriodType? perType)
		{
			System.Collections.Generic.List<object> prms = new System.Collections.Generic.List<object>();
			string where = FormsWhere(byFirm, firm, part, grp, perType, prms);
			string kinds = string.Empty;
			foreach (System.Collections.Generic.KeyValuePair<string, EPeriodType> kind in new System.Collections.Generic.Dictionary<string, EPeriodType> {
				{ "MNTH", EPeriodType.Month }, { "QUART", EPeriodType.Quarter }, { "HALF", EPeriodType.HalfYear }, { "MONTH9", EPeriodType.NineMonths }, { "ISYEAR", EPeriodType.Year } })
				kinds += ", CASE WHEN EXISTS (SELECT 1 FROM CALFORMS C WHERE C.FORM = F.CODE AND C.PTYPE = " + (int)kind.Value + ") THEN 1 ELSE 0 END AS " + kind.Key;
			ZvitData.TmplDS.FORMCODESDataTable forms = new ZvitData.TmplDS.FORMCODESDataTable();
			forms.Constraints.Clear();
			foreach (DataColumn column in forms.Columns)
				column.AllowDBNull = true;
			DB.FillTableNC(forms, "SELECT DISTINCT F.CODE, F.CHARCODE, F.NAME, (SELECT MIN(IDCLASSIF) FROM FORMCLS WHERE IDFORM = F.CODE AND CFGNMR = 0) AS IDCLASSIF," +
				" P.NAME AS PARTNAME, F.DATEBEG, F.DATEEND, CAST(F.EMAILABLE AS varchar(10)) AS EMAILABLE, CAST(NULL AS varchar(10)) AS CANDUPLICATE," +
				" CAST(NULL AS bigint) AS IDPARENT" + kinds + ", COALESCE(F.TEST, 0) AS TEST, COALESCE(F.NOTUSED, 0) AS NOTUSED" + where +
				" ORDER BY P.NAME, F.CHARCODE", prms.ToArray());
			return forms;
		}

		#endregion

		#region The document journal: a document opened, saved and closed, its form and journal of operations

		/// <summary>The form's row (FORM), its columns as the forms' data set types them; no row where there is none.</summary>
		private static ZvitData.TmplDS.FORMDataTable FormData(long formCode)
		{
			ZvitData.TmplDS.FORMDataTable form = new ZvitData.TmplDS.FORMDataTable();
			form.Constraints.Clear();
			foreach (DataColumn column in form.Columns)
				column.AllowDBNull = true;
			DB.FillTableNC(form, "SELECT * FROM FORM WHERE CODE = @code", "code", formCode);
			return form;
		}

		/// <summary>
		/// The document's values as a data set: each table of its form that the database holds for the card
		/// (F&lt;character code&gt;_&lt;table&gt;, IRepData.GetCardTableNames) under the form's own table name (MAIN, ...),
		/// without the row numbers, and without the card's key unless asked (the open document keeps it: the forms' grids
		/// read MAIN's CARDCODE).
		/// </summary>
		internal static DataSet DocumentValues(long cardCode, string charCode, bool withCard = false)
		{
			DataSet values = new DataSet();
			string prefix = "F" + charCode.ToUpper() + "_";
			foreach (string tableName in Data.GetCardTableNames(charCode))
			{
				DataTable table = Data.GetCardTable(cardCode, tableName);
				table.TableName = tableName.Substring(prefix.Length);
				if (!withCard)
					table.Columns.Remove("CARDCODE");
				if (table.Columns.Contains("RECNO"))
					table.Columns.Remove("RECNO");
				values.Tables.Add(table);
			}
			return values;
		}

		/// <summary>
		/// Opens the card's document: its card, its form (OpenTemplate) and its values (the card's rows of its form's
		/// tables) as a data set (IsDSDataMode), which the client writes into the form's document; null where there is
		/// no card. Opening holds no lock on the card.
		/// </summary>
		public ZvitInterface.ZDocumentImplData OpenDocument(long cardCode, bool forDataEdit = default, object docAttributes = default)
		{
			ZvitInterface.ZDocumentImplData doc = OpenDocumentWithoutData(cardCode, forDataEdit, docAttributes);
			if (doc == null)
				return null;
			doc.vDocumentDS = DocumentValues(cardCode, doc.FTmpl.CharCode, true);
			doc.DocDataLoaded = true;
			return doc;
		}

		/// <summary>The card's document as OpenDocument gives it, without its values (no data set).</summary>
		public ZvitInterface.ZDocumentImplData OpenDocumentWithoutData(long cardCode, bool p2, object da = default)
		{
			ZvitData.RepDS.CARDDataTable card = CardData(cardCode);
			if (card.Rows.Count == 0)
				return null;
			return Document(card[0], OpenTemplate(ToInt(card[0]["FORM"])) ?? OpenRTFCardTemplate(new RTFs().GetRTFTemplate(cardCode, true)));
		}

		/// <summary>The document of the card's row and its template, without its values.</summary>
		private static ZvitInterface.ZDocumentImplData Document(ZvitData.RepDS.CARDRow row, ZvitInterface.ZTemplateImplData tmpl)
		{
			int formCode = ToInt(row["FORM"]);
			ZvitInterface.ZDocumentImplData doc = new ZvitInterface.ZDocumentImplData();
			doc.FCardCode = ToLong(row["CODE"]);
			doc.FCardData = row;
			doc.FormCode = formCode;
			doc.FTmpl = tmpl;
			doc.InitIdOrg = ToLong(row["IDORG"]);
			doc.FStatus = (ZvitInterface.DocStatus)ToInt(row["STATUS"]);
			doc.FDocSendStt = (ZvitInterface.DocSendStt)ToInt(row["SENDSTT"]);
			doc.FDocFlowStt = ToInt(row["DOCFLOWSTT"]);
			doc.MoveType = (ZvitInterface.DocMoveType)ToInt(row["MOVETYPE"]);
			doc.FCtrlSum = row["CTRLSUM"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(row["CTRLSUM"]);
			doc.Notation = row["NOTATION"] as string;
			doc.ExchangeDocID = row["EXDOCID"] as string;
			doc.FDocumentName = (row["DOCNAME"] as string) ?? (tmpl.FTmplData == null ? null : tmpl.FTmplData["NAME"] as string);
			doc.SubSystemType = tmpl.SubSystemType;
			doc.IsPacketParent = ToInt(row["PACKPRNT"]) == 1;
			doc.IsDSDataMode = !(tmpl is ZvitInterface.RTFDoc.ZRTFTemplateImplData);
			doc.IsVDocNull = true;
			// opened onto the client, where its editor edits it (the RTF view edits a Sealed one)
			doc.FDocState = doc.IsDSDataMode ? ZvitInterface.DocState.Client : ZvitInterface.DocState.Sealed;
			return doc;
		}

		/// <summary>
		/// A primary document's template (its card has no form): the template its RDCARD row names (IRTFTmpl.OpenRTFTemplate
		/// by char code, GUID and owner; an empty one where none is left) with the card's row in its data set, and the
		/// card's body (RDCARD.DATA) as the binary string the client makes the document of (DocTemp); null where the card
		/// has no RDCARD row.
		/// </summary>
		private static ZvitInterface.ZTemplateImplData OpenRTFCardTemplate(ZvitData.RTFTmplDS.RDCARDDataTable cards)
		{
			if (cards.Count == 0)
				return null;
			ZvitData.RTFTmplDS.RDCARDRow card = cards[0];
			ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl = new RTFTmpl().OpenRTFTemplate(card.CHARCODE, card.IDORG,
				card.IsGUIDNull() ? null : card.GUID, 0, card.IsOWNEREDRPOUNull() ? null : card.OWNEREDRPOU)
				?? new ZvitInterface.RTFDoc.ZRTFTemplateImplData(new ZvitData.RTFTmplDS()) { CharCode = card.CHARCODE };
			tmpl.TmplDS.RDCARD.Merge(cards);
			tmpl.DocTemp = card.IsDATANull() ? null : System.Text.Encoding.GetEncoding(1251).GetString(card.DATA);
			return tmpl;
		}

		/// <summary>The templates' folder of the server (TMPL, as the updates bring it), which holds each form's files under its TXTFILE (else CHARCODE).</summary>
		private static string TmplDir
		{
			get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TMPL"); }
		}

		private static string TmplFile(string name)
		{
			return System.IO.Path.Combine(TmplDir, System.IO.Path.GetFileName(name ?? ""));
		}

		/// <summary>
		/// The form of the code: its row of FORM, character code and part (GetFormPart), and its description
		/// (&lt;TXTFILE or CHARCODE&gt;.tmpl of the templates' folder: the document engine's binary form of the blank
		/// document) as the binary string the client makes the document of (DocTemp); null where there is no form.
		/// </summary>
		public ZvitInterface.ZTemplateImplData OpenTemplate(int formCode)
		{
			ZvitData.TmplDS.FORMDataTable form = FormData(formCode);
			if (form.Rows.Count == 0)
				return null;
			ZvitInterface.ZTemplateImplData tmpl = new ZvitInterface.ZTemplateImplData();
			tmpl.FTmplData = form[0];
			tmpl.CharCode = form.Rows[0]["CHARCODE"] as string ?? string.Empty;
			tmpl.FormPart = GetFormPart(formCode);
			string desc = TmplFile((tmpl.FTmplData.IsTXTFILENull() ? tmpl.CharCode : tmpl.FTmplData.TXTFILE) + ".tmpl");
			tmpl.DocTemp = System.IO.File.Exists(desc) ? Convert.ToBase64String(System.IO.File.ReadAllBytes(desc)) : null;
			return tmpl;
		}

		/// <summary>
		/// Saves the document: its values (the data set of the data-set mode, else those of its open document, checked
		/// first with doCheck) into the card's rows of its form's tables, which are written anew; then the card's
		/// status, document flow status, flags, control sum, name, note and the time and user of the change; an invoice's
		/// register line is filled from it again.
		/// </summary>
		public void Save(ZvitInterface.ZDocumentImplData zDocImplData, bool doCheck = false)
		{
			long cardCode = zDocImplData.FCardCode;
			if (doCheck && zDocImplData.FDocument != null)
				zDocImplData.CheckDocument(true, this);
			// a primary document's body is its card's RDCARD.DATA (the document's binary string, windows-1251 bytes)
			bool primary = zDocImplData.FTmpl is ZvitInterface.RTFDoc.ZRTFTemplateImplData;
			if (primary)
			{
				ZvitData.RTFTmplDS.RDCARDDataTable body = new RTFs().GetRTFTemplate(cardCode, false);
				body[0].DATA = System.Text.Encoding.GetEncoding(1251).GetBytes(zDocImplData.GetDocumentInstance().ToBinaryString());
				new RTFs().UpdateRTFRDCard(body);
			}
			string charCode = GetCHARCODEByCardCode(cardCode);
			DataSet values = primary ? null : zDocImplData.GetDocumentDS();
			DataSet rows = new DataSet();
			string prefix = "F" + charCode.ToUpper() + "_";
			foreach (string tableName in Data.GetCardTableNames(charCode))
			{
				DataTable source = values == null ? null : values.Tables[tableName.Substring(prefix.Length)];
				if (source == null)
					continue;
				// The table's own columns, typed: a card code of no card reads none of its rows.
				DataTable table = Data.GetCardTable(-1, tableName);
				table.TableName = tableName;
				table.Namespace = tableName;
				int recNo = 0;
				foreach (DataRow sourceRow in source.Rows)
				{
					if (sourceRow.RowState == DataRowState.Deleted)
						continue;
					DataRow row = table.NewRow();
					foreach (DataColumn column in table.Columns)
					{
						if (column.ColumnName == "CARDCODE")
							row[column] = cardCode;
						else if (column.ColumnName == "RECNO")
							row[column] = ++recNo;
						else if (source.Columns.Contains(column.ColumnName))
							row[column] = sourceRow[column.ColumnName] ?? DBNull.Value;
					}
					table.Rows.Add(row);
				}
				rows.Tables.Add(table);
			}
			if (rows.Tables.Count > 0)
				Data.SaveCardTableData(rows, true, cardCode);

			System.Collections.Generic.Dictionary<string, object> card = new System.Collections.Generic.Dictionary<string, object>();
			card["STATUS"] = (int)zDocImplData.FStatus;
			card["MODDATE"] = DateTime.Now;
			if (zDocImplData.FCardData != null && zDocImplData.FCardData["MODUSER"] != DBNull.Value)
				card["MODUSER"] = zDocImplData.FCardData["MODUSER"];
			if (zDocImplData.NewFlags.HasValue)
				card["FLAGS"] = zDocImplData.NewFlags.Value;
			card["CTRLSUM"] = zDocImplData.FCtrlSum.HasValue ? (object)zDocImplData.FCtrlSum.Value : DBNull.Value;
			card["DOCFLOWSTT"] = zDocImplData.FDocFlowStt;
			card["DOCNAME"] = zDocImplData.FDocumentName;
			card["NOTATION"] = zDocImplData.Notation;
			SaveCardFields(cardCode, card);
			// a tax invoice or correction that is a register's line fills its line anew (the data layer's fill; thin: the
			// first commit's only other caller is the entering of the line)
			if (NaklFunction.IsNaklForm(charCode) && (Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM FJ1201501_TAB2 WHERE NAKLCODE = @card", "card", cardCode)) > 0
				|| Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM FJ1201501_TAB1 WHERE NAKLCODE = @card", "card", cardCode)) > 0))
				DataFactory.GetZInterface<INaklData2>().UpdateNakl(cardCode);
		}

		/// <summary>Opening holds no lock on the card (OpenDocument), so closing has none to let go.</summary>
		public void CloseDocument(long fCardCode)
		{
		}

		/// <summary>The part (PART) the form stands in (FORMPRT), 0 for none.</summary>
		/// <summary>FORM's period columns, as the properties dialog names them.</summary>
		private const string PeriodColumns = "JAN,FEB,MAR,QUART1,APR,MAY,JUN,QUART2,HALF1,JUL,AUG,SEP,QUART3,MONTH9,OKT,NOV,DECEMB,QUART4,HALF2,ISYEAR";

		/// <summary>FORM's columns that only its maker's mode (EditForm) changes.</summary>
		private const string FormMakerColumns = "CHARCODE,NAME,TEST,NOTUSED,EMAILABLE,TXTFILE,DATEBEG,DATEEND,GRPCODE";

		/// <summary>The form's properties (FORM, FORMPRT's part and group), with the user's own mark (FORMUS) where asked and kept.</summary>
		private static DataTable FormProperty(long code, bool withUser)
		{
			DataTable form = new DataTable("FormProperty");
			DB.FillTableNC(form, "SELECT FORM.CODE AS FORM, FORM." + FormMakerColumns.Replace(",", ", FORM.").Replace("FORM.NOTUSED", withUser ? "COALESCE(FORMUS.NOTUSED, FORM.NOTUSED) AS NOTUSED" : "FORM.NOTUSED")
				+ ", FORM." + PeriodColumns.Replace(",", ", FORM.") + ", FORMPRT.PART, FORMPRT.GRP FROM FORM LEFT JOIN FORMPRT ON FORMPRT.FORM = FORM.CODE"
				+ " LEFT JOIN FORMUS ON FORMUS.FORM = FORM.CODE WHERE FORM.CODE = @code", "code", code);
			DB.TabColsToUpper(form);
			return form;
		}

		/// <summary>FORM.SIGNCMPL of the form of the code, or of the character code given as a string; 0 for none.</summary>
		private static int FormSignCmpl(object form)
		{
			return ToInt(form is string ? Read("SELECT MIN(SIGNCMPL) FROM FORM WHERE CHARCODE = @code", form) : Read("SELECT SIGNCMPL FROM FORM WHERE CODE = @code", Convert.ToInt64(form)));
		}

		/// <summary>A new card of the card's organisation (or of the one given), classification and name, of the form, in the period, with the card's values; its code.</summary>
		private long CopyCard(long cardCode, long formCode, DateTime perDate, EPeriodType perType, int userId, long parent, long org = 0)
		{
			ZvitInterface.ZDocumentImplData from = OpenDocument(cardCode, true);
			long copy = CreateDocument(new DocCrtParam
			{
				IDOrg = org != 0 ? org : from.InitIdOrg, OrgEDRPOU = org != 0 ? Read("SELECT EDRPOU FROM ORG WHERE CODE = @code", org) as string : from.FCardData["EDRPOU"] as string, FormCode = formCode, PerType = perType, PerDate = perDate,
				CrtUserId = userId, ModUserId = userId, RepCodeIden = ToLong(from.FCardData["IDREPCODE"]), MoveType = from.MoveType, IDParent = parent
			});
			ZvitInterface.ZDocumentImplData doc = OpenDocument(copy, true);
			doc.vDocumentDS = from.vDocumentDS;
			doc.FDocumentName = from.FDocumentName;
			Save(doc);
			return copy;
		}

		public int GetFormPart(long code)
		{
			return ToInt(Read("SELECT MIN(PART) FROM FORMPRT WHERE FORM = @code", code));
		}

		/// <summary>The form's row of FORM.</summary>
		public System.Data.DataTable GetFormByCODE(int formCode)
		{
			DataTable form = new DataTable("FORM");
			DB.FillTableNC(form, "SELECT * FROM FORM WHERE CODE = @code", "code", formCode);
			return form;
		}

		/// <summary>The card's journal of operations (CARDJOURNALOPER), without the files' bodies, in their order.</summary>
		public ZvitData.DocJournalDS.CARDJOURNALOPERDataTable GetCardJournalWithoutDataLite(long cardCode)
		{
			ZvitData.DocJournalDS.CARDJOURNALOPERDataTable journal = new ZvitData.DocJournalDS.CARDJOURNALOPERDataTable();
			journal.Constraints.Clear();
			foreach (DataColumn column in journal.Columns)
				column.AllowDBNull = true;
			DB.FillTableNC(journal, "SELECT CODE, CARDCODE, FILENAME, FILETYPE, OPERTYPE, OPERDATE, USERNAME, KVTNUM, STATUS, RCVTYPE, NOTES, PEDRPOU, EXCHANGEWAY, REASON FROM CARDJOURNALOPER"
				+ " WHERE CARDCODE = @code ORDER BY OPERDATE, CODE", "code", cardCode);
			return journal;
		}

		/// <summary>
		/// Keeps the errors and warnings the document's check found (CARDERRINFO), in their order, in place of those
		/// kept before.
		/// </summary>
		public void SaveDocErrorInfo(long cardCode, ZvitInterface.DocErrorInfoList errorInfo)
		{
			DB.ExecuteNC("DELETE FROM CARDERRINFO WHERE CARDCODE = @code", "code", cardCode);
			if (errorInfo == null)
				return;
			int num = 0;
			foreach (ZvitInterface.ErorrInfoImpl error in errorInfo)
				DB.ExecuteNC("INSERT INTO CARDERRINFO (CARDCODE, NUM, KIND, FIELDNAME, MESSAGE, LINE) VALUES (@code, @num, @kind, @field, @message, @line)",
					"code", cardCode, "num", ++num, "kind", (int)error.Kind, "field", (object)error.filedName ?? DBNull.Value,
					"message", (object)error.errorMessage ?? DBNull.Value, "line", error.line.HasValue ? (object)error.line.Value : DBNull.Value);
		}

		/// <summary>The errors and warnings kept for the document (SaveDocErrorInfo), in their order.</summary>
		public void LoadDocErrorInfo(object cardCode, out ZvitInterface.DocErrorInfoList errors)
		{
			errors = new ZvitInterface.DocErrorInfoList();
			DataTable rows = new DataTable();
			DB.FillTableNC(rows, "SELECT KIND, FIELDNAME, MESSAGE, LINE FROM CARDERRINFO WHERE CARDCODE = @code ORDER BY NUM", "code", Convert.ToInt64(cardCode));
			foreach (DataRow row in rows.Rows)
				errors.Add(new ZvitInterface.ErorrInfoImpl((ZvitInterface.ErrorInfoKind)ToInt(row["KIND"]), row["FIELDNAME"] as string, row["MESSAGE"] as string,
					row["LINE"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["LINE"])));
		}

		/// <summary>
		/// Saves the card of a document that saved its values itself (the electronic form): the user of the change,
		/// its flags, status, send status, document flow status, control sum, name and note, and the time.
		/// </summary>
		public void SaveCardInfoData(int p1, int value, int p3, int p4, int p5, object p6, string fDocumentName, object notation, long fCardCode)
		{
			System.Collections.Generic.Dictionary<string, object> card = new System.Collections.Generic.Dictionary<string, object>();
			card["MODUSER"] = p1;
			card["FLAGS"] = value;
			card["STATUS"] = p3;
			card["SENDSTT"] = p4;
			card["DOCFLOWSTT"] = p5;
			card["CTRLSUM"] = p6 ?? DBNull.Value;
			card["DOCNAME"] = fDocumentName;
			card["NOTATION"] = notation;
			card["MODDATE"] = DateTime.Now;
			SaveCardFields(fCardCode, card);
		}

		/// <summary>
		/// Puts the document into the recycle bin (p3 and p4), dated, or takes it back out; the registers leave out the
		/// cards in the bin. The callers that give p4 give p3 true and p4 as the bin's mark (true, true to throw a card
		/// away, true, false to restore it: the editor, the V2 registers, the ESV/1DF register); the others give p3
		/// alone. The other flags change nothing here.
		/// </summary>
		public void SaveInTrashStatus(object userID, long fCardCode, bool p3, bool p4 = true, bool p5 = default, bool p6 = default)
		{
			System.Collections.Generic.Dictionary<string, object> card = new System.Collections.Generic.Dictionary<string, object>();
			card["INTRASH"] = p3 && p4 ? 1 : 0;
			card["INTRASHDATE"] = p3 && p4 ? (object)DateTime.Now : DBNull.Value;
			SaveCardFields(fCardCode, card);
		}

		/// <summary>The card's journal of operations, as GetCardJournalWithoutDataLite reads it.</summary>
		public ZvitData.DocJournalDS.CARDJOURNALOPERDataTable GetMinCardJournal(decimal fCardCode)
		{
			return GetCardJournalWithoutDataLite((long)fCardCode);
		}

		/// <summary>The journal's operation of the code, without its file's body.</summary>
		public ZvitData.DocJournalDS.CARDJOURNALOPERDataTable GetCardJournalByCodeWithOutBlob(long rowCode)
		{
			ZvitData.DocJournalDS.CARDJOURNALOPERDataTable journal = new ZvitData.DocJournalDS.CARDJOURNALOPERDataTable();
			journal.Constraints.Clear();
			foreach (DataColumn column in journal.Columns)
				column.AllowDBNull = true;
			DB.FillTableNC(journal, "SELECT CODE, CARDCODE, FILENAME, FILETYPE, OPERTYPE, OPERDATE, USERNAME, KVTNUM, STATUS, RCVTYPE, NOTES, PEDRPOU, EXCHANGEWAY, REASON FROM CARDJOURNALOPER"
				+ " WHERE CODE = @code", "code", rowCode);
			return journal;
		}

		/// <summary>The note of the document open in the editor, written to its card at once.</summary>
		public void SetNotationInOpenedDoc(string text, long cardCode, object userLogin)
		{
			Data.SaveCardNotationData(text, cardCode);
		}

		/// <summary>
		/// Writes an operation into the card's journal (CARDJOURNALOPER): the file and its kind, the send status it
		/// brought (OPERTYPE), the note, the file's body, the receipt's number, the way the file went (RCVTYPE) to whom
		/// (PEDRPOU, the address) and how (EXCHANGEWAY), the reason, the user and station, dated by the receipt's date or
		/// now; gives the operation's code.
		/// </summary>
		public long AddCardJournalOper(long cardCode, string fileName, ZvitInterface.OperFileType transportMessage, ZvitInterface.DocSendStt sTTWasNo, string empty, byte[] body, int? kvtNum, int? domCode, string edrpou, string mail, object userLogin, ZvitInterface.ExchangeMsgWay msgWay = default, string reason = default, System.DateTime? receptDate = default, string clientIp = default)
		{
			// a write: the main connection, not the read one (ExecuteScalarNC's, read-only on Firebird)
			using (System.Data.Common.DbConnection con = DB.NewConnect())
				return ToLong(DB.ExecuteScalar(con, "INSERT INTO CARDJOURNALOPER (CARDCODE, FILENAME, FILETYPE, OPERTYPE, NOTES, BODY, KVTNUM, RCVTYPE, PEDRPOU, MAIL,"
				+ " USERNAME, EXCHANGEWAY, REASON, OPERDATE, CLIENTIP) VALUES (@card, @file, @filetype, @opertype, @notes, @body, @kvtnum, @rcvtype, @edrpou,"
				+ " @mail, @user, @way, @reason, @operdate, @ip) RETURNING CODE",
				"card", cardCode, "file", (object)fileName ?? DBNull.Value, "filetype", (int)transportMessage, "opertype", (int)sTTWasNo,
				"notes", (object)empty ?? DBNull.Value, "body", (object)body ?? DBNull.Value, "kvtnum", (object)kvtNum ?? DBNull.Value,
				"rcvtype", (object)domCode ?? DBNull.Value, "edrpou", (object)edrpou ?? DBNull.Value, "mail", (object)mail ?? DBNull.Value,
				"user", userLogin == null ? DBNull.Value : (object)userLogin.ToString(), "way", (int)msgWay, "reason", (object)reason ?? DBNull.Value,
				"operdate", receptDate ?? DateTime.Now, "ip", (object)clientIp ?? DBNull.Value));
		}

		/// <summary>Writes the operation into the card's journal (AddCardJournalOper) and gives the card that send status.</summary>
		public long AddCardJournalOperWithSendStt(long? pImpFilesCardCode, string fileName, ZvitInterface.OperFileType rESOURCE, ZvitInterface.DocSendStt sendStt, string empty, byte[] body, int? p7 = default, int? domCode = default, string edrpou = default, object p10 = default, object userLogin = default, ZvitInterface.ExchangeMsgWay msgWay = default, string reason = default, System.DateTime? receptDate = default, string clientIp = default)
		{
			if (pImpFilesCardCode == null)
				throw new ArgumentNullException("pImpFilesCardCode");
			long code = AddCardJournalOper(pImpFilesCardCode.Value, fileName, rESOURCE, sendStt, empty, body, p7, domCode, edrpou, p10 == null ? null : p10.ToString(),
				userLogin, msgWay, reason, receptDate, clientIp);
			SaveDocSTT(pImpFilesCardCode.Value, (int)sendStt);
			return code;
		}

		/// <summary>The file's body of the journal's operation; null where it has none.</summary>
		public byte[] GetCardJournalData(long cODE)
		{
			return Read("SELECT BODY FROM CARDJOURNALOPER WHERE CODE = @code", cODE) as byte[];
		}

		/// <summary>Opening holds no lock on the card, so this opens it as OpenDocument does.</summary>
		public ZvitInterface.ZDocumentImplData OpenDocumentWithoutBlocking(object cardCode, bool p2 = default)
		{
			return OpenDocument(Convert.ToInt64(cardCode), p2);
		}

		/// <summary>Opening holds no lock on the card (OpenDocument), so there is none to check or let go.</summary>
		public void CheckBlockingAndCloseDocument(object fCardCode)
		{
			CloseDocument(Convert.ToInt64(fCardCode));
		}

		/// <summary>Opening holds no lock on the card (OpenDocument), so there is none to let go.</summary>
		public void CloseFromOpenedDocuments(long cardCode)
		{
			CloseDocument(cardCode);
		}

		/// <summary>The values of the card's form's columns named (FORM; names separated by commas), by name.</summary>
		public System.Collections.Generic.Dictionary<string, object> GetCardFormFields(long fCardCode, string p2)
		{
			string[] fields = Array.ConvertAll(p2.Split(','), f => CardColumn(f.Trim()));
			System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
			DataTable form = new DataTable();
			DB.FillTableNC(form, "SELECT F." + String.Join(", F.", fields) + " FROM FORM F INNER JOIN CARD C ON C.FORM = F.CODE WHERE C.CODE = @code", "code", fCardCode);
			if (form.Rows.Count > 0)
				foreach (string field in fields)
					values[field] = form.Rows[0][field];
			return values;
		}

		/// <summary>The group (GROUPS) the form stands in within its part (FORMPRT), 0 for none.</summary>
		public int GetFormGroup(long cODE)
		{
			return ToInt(Read("SELECT MIN(GRP) FROM FORMPRT WHERE FORM = @code", cODE));
		}

		/// <summary>The names of the part and group the form stands in (FORMPRT); null where it stands in none.</summary>
		public void GetFormPartGroup(object formCode, out string partName, out string groupName)
		{
			DataTable names = new DataTable();
			DB.FillTableNC(names, "SELECT P.NAME AS PARTNAME, G.NAME AS GROUPNAME FROM FORMPRT FP LEFT JOIN PART P ON P.CODE = FP.PART"
				+ " LEFT JOIN GROUPS G ON G.CODE = FP.GRP WHERE FP.FORM = @code ORDER BY FP.PART, FP.GRP", "code", Convert.ToInt64(formCode));
			partName = names.Rows.Count == 0 ? null : names.Rows[0]["PARTNAME"] as string;
			groupName = names.Rows.Count == 0 ? null : names.Rows[0]["GROUPNAME"] as string;
		}

		/// <summary>The form's group code (FORM.GRPCODE), which its versions share; null where it has none.</summary>
		public string GetGrpCodeByFormCode(long frmcode_doc)
		{
			return Read("SELECT GRPCODE FROM FORM WHERE CODE = @code", frmcode_doc) as string;
		}

		/// <summary>The form's classifier (FORMCLS of the first configuration, as the register reads it); null for none.</summary>
		public long? GetFormCLASSIF(long formCode)
		{
			object classif = Read("SELECT MIN(IDCLASSIF) FROM FORMCLS WHERE IDFORM = @code AND CFGNMR = 0", formCode);
			return classif == null || classif == DBNull.Value ? (long?)null : Convert.ToInt64(classif);
		}

		#endregion

		#region The IFRS register

		public string GetDocId(long cardCode)
		{
			object docId = Read("SELECT DOCID FROM CARD WHERE CODE = @code", cardCode);
			return docId == DBNull.Value ? null : docId as string;
		}

		/// <summary>The firm's cards of the period (date and type) whose forms have the char codes given, the last changed first.</summary>
		public System.Data.DataTable GetDocsZKosht(long idOrg, System.DateTime perDate, int perType, System.Collections.Generic.List<string> charCodes)
		{
			System.Collections.Generic.List<object> prms = new System.Collections.Generic.List<object> { "org", idOrg, "perdate", perDate, "pertype", perType };
			System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
			foreach (string charCode in charCodes)
			{
				names.Add("@c" + names.Count);
				prms.Add("c" + (names.Count - 1));
				prms.Add(charCode);
			}
			DataTable docs = new DataTable("DOCS");
			DB.FillTableNC(docs, "SELECT C.CODE AS CARDCODE, F.CHARCODE, F.NAME AS DOCNAME, C.MODDATE, C.CRTDATE, U.NAME AS USRNAME " +
				"FROM CARD C JOIN FORM F ON F.CODE = C.FORM LEFT JOIN IUSER U ON U.RCD = C.CRTUSER " +
				"WHERE C.IDORG = @org AND C.PERDATE = @perdate AND C.PERTYPE = @pertype AND F.CHARCODE IN (" + String.Join(", ", names) + ") " +
				"ORDER BY C.MODDATE DESC", prms.ToArray());
			return docs;
		}

		public ZvitInterface.DocExp GetRowBytes(long documentId, int kind, byte[] bytes, bool signed = false)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
