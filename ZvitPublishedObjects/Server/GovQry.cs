using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using ZvData;
using ZvitData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The register of queries to state bodies and their answers, published for IGovQry, over the table GOVQRY of the
	/// database that global.xml names (ZvData.DB over the data layer of ZvitServerData.DataFactory): a query entered for
	/// a document's card (its organisation, form's part and form, when sent and for which date), its answer's date and
	/// file, its card changed, read and deleted; the newest form of a query kind (GOVQRYKIND). The members for which
	/// no table holds the data throw NotImplementedException.
	/// </summary>
	public class GovQry : MarshalByRefObject, IGovQry
	{
		private static GovQryDS.GOVQRYDataTable Qrys(string where, params object[] prms)
		{
			return TypedRows.Fill(new GovQryDS.GOVQRYDataTable(), "SELECT * FROM GOVQRY WHERE " + where + " ORDER BY CODE", prms);
		}

		/// <summary>
		/// Enters a query of the organisation for the card: sent at sndDate, for forDate; the row entered comes back.
		/// The callers pass no values in the three other places, and none is taken there.
		/// </summary>
		public DataTable InsertQry(int p1, object decSec1, DateTime now, DateTime p4, object p5, object p6, long? fCardCode, object p8, long formCode)
		{
			if (p5 != null || p6 != null || p8 != null)
				throw new NotImplementedException();
			long code;
			using (DbConnection con = DB.NewConnect())
			{
				code = DB.Instance.Gen_Id(con, "GEN_GOVQRY_ID");
				DB.Execute(con, "INSERT INTO GOVQRY (CODE, IDORG, IDPART, CARDCODE, FORMCODE, SNDDATE, FORDATE) VALUES (@code, @org, @part, @card, @form, @snd, @for)",
					"code", code, "org", (long)p1, "part", Convert.ToInt64(decSec1), "card", fCardCode.HasValue ? (object)fCardCode.Value : DBNull.Value,
					"form", formCode, "snd", now, "for", p4);
			}
			return Qrys("CODE = @code", "code", code);
		}

		public DataTable GetData(long code)
		{
			return Qrys("CODE = @code", "code", code);
		}

		/// <summary>The form of the card's query; 0 when none.</summary>
		public long GetFormCode(long cardCode)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT MAX(FORMCODE) FROM GOVQRY WHERE CARDCODE = @card", "card", cardCode));
		}

		/// <summary>The organisation's queries whose card is no longer in CARD.</summary>
		public GovQryDS.GOVQRYDataTable GetQrysNotInCARD(long currentFirm)
		{
			return Qrys("IDORG = @org AND CARDCODE IS NOT NULL AND CARDCODE NOT IN (SELECT CODE FROM CARD)", "org", currentFirm);
		}

		public void DeleteQry(int code)
		{
			DB.ExecuteNC("DELETE FROM GOVQRY WHERE CODE = @code", "code", (long)code);
		}

		public void DeleteQryByCardcode(long crdCode)
		{
			DB.ExecuteNC("DELETE FROM GOVQRY WHERE CARDCODE = @card", "card", crdCode);
		}

		/// <summary>The answer to the card's query came then.</summary>
		public void UpdateRcvDateByCardCode(long cardCode, DateTime now)
		{
			DB.ExecuteNC("UPDATE GOVQRY SET RCVDATE = @rcv WHERE CARDCODE = @card", "rcv", now, "card", cardCode);
		}

		public void UpdateFileNameByCardCode(long key, string fFile)
		{
			DB.ExecuteNC("UPDATE GOVQRY SET FILENAME = @file WHERE CARDCODE = @card", "file", fFile, "card", key);
		}

		public void UpdatecardcodeInGovQry(long code, long cardCode)
		{
			DB.ExecuteNC("UPDATE GOVQRY SET CARDCODE = @card WHERE CODE = @code", "card", cardCode, "code", code);
		}

		/// <summary>The tax invoices of the card's query are accounted at that date.</summary>
		public void UpdateNaklAccDateInGovQryByCardCode(long documNumber, DateTime parsed)
		{
			DB.ExecuteNC("UPDATE GOVQRY SET NAKLACCDATE = @acc WHERE CARDCODE = @card", "acc", parsed, "card", documNumber);
		}

		/// <summary>
		/// The form of the query kind's newest form (GOVQRYKIND) for organisations or for persons; 0 when none.
		/// </summary>
		public long GetCurrentFormCodeForType(int p1, object isCurrFirmJur)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT MAX(FORMCODE) FROM GOVQRYKIND WHERE QRYTYPE = @type AND (ISJUR IS NULL OR ISJUR = @jur)",
				"type", p1, "jur", Convert.ToBoolean(isCurrFirmJur) ? 1 : 0));
		}

		/// <summary>The tax invoices of the card's query are those of the date its card asks (its PERDATE).</summary>
		public void UpdateNaklAccDateReqInGovQry(long cCode)
		{
			DB.ExecuteNC("UPDATE GOVQRY SET NAKLACCDATE = (SELECT PERDATE FROM CARD WHERE CODE = @card) WHERE CARDCODE = @card", "card", cCode);
		}

		/// <summary>The excise documents of the card's query (J1303001) are those of the date its card asks.</summary>
		public void UpdateExciseAccDateReqInGovQry(long documNumber)
		{
			UpdateNaklAccDateReqInGovQry(documNumber);
		}

		/// <summary>The excise documents with sums of the card's query (J1305201) are those of the date its card asks.</summary>
		public void UpdateNewExciseAccDateReqInGovQry(long documNumber)
		{
			UpdateNaklAccDateReqInGovQry(documNumber);
		}

		/// <summary>The card's query asks for the form of document (FTYPE: its N17 consolidated 1, its N18 documents 2, else 0).</summary>
		public void UpdateFormTypeReqInGovQry(long documNumber, int formType)
		{
			DB.ExecuteNC("UPDATE GOVQRY SET FTYPE = @type WHERE CARDCODE = @card", "type", Convert.ToString(formType), "card", documNumber);
		}

		/// <summary>Whether a query's document was read: its first close made the answer it asks (GOVQRYREADDOC).</summary>
		public bool CheckGovQryReadDoc(long fCardCode)
		{
			return Convert.ToInt32(DB.ExecuteScalarNC("SELECT COUNT(*) FROM GOVQRYREADDOC WHERE CARDCODE = @card", "card", fCardCode)) > 0;
		}

		/// <summary>The query's document marked read (its answer made).</summary>
		public void SaveGovQryReadDoc(long fCardCode)
		{
			if (!CheckGovQryReadDoc(fCardCode))
				DB.ExecuteNC("INSERT INTO GOVQRYREADDOC (CARDCODE) VALUES (@card)", "card", fCardCode);
		}

		/// <summary>The card of a deleted answer marked read without an answer made of it (GOVQRYREADDOC).</summary>
		public void SaveGovQryEmptyReadDoc(long cardCode)
		{
			SaveGovQryReadDoc(cardCode);
		}

		/// <summary>The query moved to the trash (INTRASH 1) or restored from it (0).</summary>
		public void SetQryInTrash(int code, bool p2, object userID)
		{
			DB.ExecuteNC("UPDATE GOVQRY SET INTRASH = @trash WHERE CODE = @code", "trash", p2 ? 1 : 0, "code", (long)code);
		}

		/// <summary>The query's document sent now as the file: its query (entered for the card when it has none) takes the date and the file.</summary>
		public void AfterSendQry(object currentFirm, object fCardCode, object cODE, object fILENAME)
		{
			long card = Convert.ToInt64(fCardCode);
			if (DB.ExecuteNC("UPDATE GOVQRY SET SNDDATE = @now WHERE CARDCODE = @card", "now", DateTime.Now, "card", card) == 0)
				InsertQry(Convert.ToInt32(currentFirm), ZFormPart.None, DateTime.Now, DateTime.Today, null, null, card, null, Convert.ToInt64(cODE));
			UpdateFileNameByCardCode(card, Convert.ToString(fILENAME));
		}

		/// <summary>
		/// The request types of the exchange between servers, whose received messages the corporate mail filter leaves to
		/// others (by their header's ReqType): no table of the schemas holds such a type and nothing here sends such a
		/// request, so none.
		/// </summary>
		public List<int> GetReqtypes()
		{
			return new List<int>();
		}

		// Not written yet: no table of the schemas holds these (the kinds and parts of queries, the budget statements of the
		// state's API, the requests' dates of the excise registers).
		public void ClearFJ1400101_REGByCardCode(long cardCode) { throw new NotImplementedException(); }
		public void FillFOR1CFJ1310101(object cARDCODE) { throw new NotImplementedException(); }
		public List<ZvitInterface.GovAPI.GovBudgetItem> GetGovBudget(int p1, byte[] signedData, object userID, object currentFirm, object currentDpi, string currentPay, ref APIErrorInfo error) { throw new NotImplementedException(); }
		public ZvitInterface.GovAPI.GovBudgetParameters GetGovBudgetParameters(int year, long currentFirm) { throw new NotImplementedException(); }
		public List<ZvitInterface.GovAPI.GovBudgetDetItem> GetGovBudgetDet(int year, int sti, string idPayment, byte[] signedData, long userID, ref APIErrorInfo error) { throw new NotImplementedException(); }
		public GovQryDS.GOVQRYDataTable GetQrysByChildCardcode(long fCardCode) { throw new NotImplementedException(); }
		public GovQryDS.GOVQRYDataTable GetQrysByParentCardcode(long fCardCode) { throw new NotImplementedException(); }
		public StringBuilder ReplaceRequestAnswerCharcode(StringBuilder session, long p2, int p3) { throw new NotImplementedException(); }
		public void SaveFJ1400101ByPeriod(object currentFirm, long cardCode, string p3) { throw new NotImplementedException(); }
		public void UpdateNaklAccDateReqInGovQryFOP(long documNumber) { throw new NotImplementedException(); }
		public void UpdateNaklAccDateReqInGovQrySMKOR(long documNumber) { throw new NotImplementedException(); }
		public void UpdateParnerRst(object ps, object currentFirm) { throw new NotImplementedException(); }

		/// <summary>
		/// The register's queries of the organisation sent in the period's month (or in the interval), with their card's
		/// form and query kind (READONLYBLNK, that the register's menu reads, empty: nothing marks a query read-only); the trash
		/// shows those marked in it (INTRASH). (The register asks for no part: its
		/// choice of a state body is hidden and always the first value.)
		/// </summary>
		public DataSet GetQrysDS(GovQryRstParams filter)
		{
			DateTime from = filter.Interval ? filter.IntervalStart.Date : new DateTime(filter.PerDate.Year, filter.PerDate.Month, 1);
			DateTime to = filter.Interval ? filter.IntervalEnd.Date.AddDays(1) : from.AddMonths(1);
			var rows = new DataTable("GOVQRY");
			DB.FillTableNC(rows, "SELECT G.*, C.IDPARENT, C.CRTUSER, C.MODUSER, F.CHARCODE, F.NAME AS DOCNAME, K.QRYTYPE, CAST(NULL AS varchar(50)) AS SENDERNUM,"
				+ " CAST(NULL AS varchar(250)) AS SENDERNAME, CAST(NULL AS smallint) AS READONLYBLNK FROM GOVQRY G LEFT JOIN CARD C ON C.CODE = G.CARDCODE LEFT JOIN FORM F ON F.CODE = G.FORMCODE"
				+ " LEFT JOIN (SELECT FORMCODE, MAX(QRYTYPE) AS QRYTYPE FROM GOVQRYKIND GROUP BY FORMCODE) K ON K.FORMCODE = G.FORMCODE"
				+ " WHERE G.IDORG = @org AND G.SNDDATE >= @beg AND G.SNDDATE < @end AND COALESCE(G.INTRASH, 0) = @trash ORDER BY G.SNDDATE, G.CODE",
				"org", (long)filter.idOrg, "beg", from, "end", to, "trash", filter.CurFltr == RstFilter.InTrash ? 1 : 0);
			var ds = new DataSet();
			ds.Tables.Add(rows);
			return ds;
		}

		/// <summary>The kinds of queries (GOVQRYKIND) for organisations or for persons, each named as its newest form.</summary>
		public Dictionary<int, string> GetGovQryReqTypes(bool p1)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT K.QRYTYPE, F.NAME FROM GOVQRYKIND K JOIN FORM F ON F.CODE = K.FORMCODE WHERE K.ISJUR IS NULL OR K.ISJUR = @jur"
				+ " ORDER BY K.QRYTYPE, K.FORMCODE", "jur", p1 ? 1 : 0);
			var kinds = new Dictionary<int, string>();
			foreach (DataRow r in rows.Rows)
				kinds[Convert.ToInt32(r["QRYTYPE"])] = Convert.ToString(r["NAME"]);
			return kinds;
		}

		/// <summary>The form of the answer to the query's form: no table names the answers' forms, so none (0).</summary>
		public int GetFormAnswerCode(long formCode)
		{
			return 0;
		}

		/// <summary>
		/// The forms of the query kind (reqType, a GovQryType that GetGovQryReqTypes lists) for organisations or for persons,
		/// as the add's list shows them (CHARCODE, NAME) and makes the query of (FORMCODE, QRYTYPE); SUBTYPE empty: no table
		/// holds a kind's subtype.
		/// </summary>
		public DataTable GetQrysKindCurrent(bool isCurrFirmJur, long userID, long currentFirm, int reqType)
		{
			var kinds = new DataTable();
			DB.FillTableNC(kinds, "SELECT F.CHARCODE, F.NAME, K.FORMCODE, CAST(NULL AS varchar(50)) AS SUBTYPE, K.QRYTYPE FROM GOVQRYKIND K JOIN FORM F ON F.CODE = K.FORMCODE"
				+ " WHERE K.QRYTYPE = @type AND (K.ISJUR IS NULL OR K.ISJUR = @jur) ORDER BY F.CHARCODE", "type", reqType, "jur", isCurrFirmJur ? 1 : 0);
			return kinds;
		}

		/// <summary>The state bodies to choose in the register: none is named in any table, and the register hides the choice.</summary>
		public Dictionary<ZFormPart, string> GetQryParts()
		{
			return new Dictionary<ZFormPart, string>();
		}
	}
}
