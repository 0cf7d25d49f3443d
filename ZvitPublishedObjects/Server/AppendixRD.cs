using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The appendixes (attached files) of primary documents, published for IAppendixRD: each a row of RDAPPENDIX with
	/// its card, organisation, file name and data, and the one signature it carries (the signed data and who signed,
	/// replaced by each signing), in plain SQL as Reps reads CARD. The members for which no caller shows a query throw
	/// NotImplementedException.
	/// </summary>
	public class AppendixRD : MarshalByRefObject, IAppendixRD
	{
		private const string Columns = "CODE, CARDCODE, IDORG, FILENAME, APPTYPE, ISPDF, IMPDATE, BATCH, CADESUSED, SIGNSTATE, SIGNERDRFO, SIGNERNAME";

		/// <summary>Adds the file to its card with the status given; the new appendix's code.</summary>
		public long AddFile(long currentFirm, RtfAppendixe appendixe, FileStatuses status = FileStatuses.OK)
		{
			using (DbConnection con = DB.NewConnect())
			{
				long code = DB.Gen_Id(con, "GEN_RDAPPENDIX_ID");
				DB.Execute(con, "INSERT INTO RDAPPENDIX (CODE, CARDCODE, IDORG, FILENAME, DATA, APPTYPE, ISPDF, IMPDATE, BATCH, CADESUSED, STATUS)"
					+ " VALUES (@code, @card, @org, @name, @data, @type, @pdf, @imp, @batch, @cades, @status)",
					"code", code, "card", appendixe.CardCode, "org", currentFirm, "name", (object)appendixe.FileName ?? DBNull.Value,
					"data", (object)appendixe.Data ?? DBNull.Value, "type", (int)appendixe.AppendixType, "pdf", appendixe.IsPDF ? 1 : 0,
					"imp", appendixe.ImpDate == default(DateTime) ? DateTime.Now : appendixe.ImpDate, "batch", appendixe.Batch,
					"cades", appendixe.CadesUsed ? 1 : 0, "status", (int)status);
				return code;
			}
		}

		public RtfAppendixe GetAppendixForCode(long code)
		{
			List<RtfAppendixe> found = Read("SELECT " + Columns + ", DATA, SIGNDATA FROM RDAPPENDIX WHERE CODE = @code", "code", code);
			return found.Count > 0 ? found[0] : null;
		}

		/// <summary>The card's appendixes with their data and signatures, in the order they were added.</summary>
		public IEnumerable<RtfAppendixe> GetAppendixesForDoc(long fCardCode)
		{
			return Read("SELECT " + Columns + ", DATA, SIGNDATA FROM RDAPPENDIX WHERE CARDCODE = @card ORDER BY CODE", "card", fCardCode);
		}

		/// <summary>The card's appendixes as the attachments' grid lists them (no data).</summary>
		public object GetAppendixesDataTableForDoc(long cardCode)
		{
			var table = new DataTable("RDAPPENDIX");
			DB.FillTableNC(table, "SELECT " + Columns + " FROM RDAPPENDIX WHERE CARDCODE = @card ORDER BY CODE", "card", cardCode);
			DB.TabColsToUpper(table);
			return table;
		}

		/// <summary>True when the card has an appendix of the file name (its case aside).</summary>
		public bool ExistsAppendixesForDoc(long cardCode, string fileName)
		{
			object v = DB.ExecuteScalarNC("SELECT COUNT(*) FROM RDAPPENDIX WHERE CARDCODE = @card AND UPPER(FILENAME) = UPPER(@name)", "card", cardCode, "name", fileName);
			return Convert.ToInt64(v) > 0;
		}

		/// <summary>The bytes of the card's appendixes.</summary>
		public long GetAttachmentsSize(long cardcode)
		{
			object v = DB.ExecuteScalarNC("SELECT SUM(OCTET_LENGTH(DATA)) FROM RDAPPENDIX WHERE CARDCODE = @card", "card", cardcode);
			return v == null || v == DBNull.Value ? 0 : Convert.ToInt64(v);
		}

		public bool DeleteAppendix(long code)
		{
			return DB.ExecuteNC("DELETE FROM RDAPPENDIX WHERE CODE = @code", "code", code) > 0;
		}

		public void DeleteAllSigns(long cardCode)
		{
			DB.ExecuteNC("UPDATE RDAPPENDIX SET SIGNDATA = NULL, SIGNSTATE = NULL, SIGNERDRFO = NULL, SIGNERNAME = NULL WHERE CARDCODE = @card", "card", cardCode);
		}

		/// <summary>Keeps the signature as the appendix's (its signed data and signer), with the appendix's PDF mark.</summary>
		public void UpdateSignFile(object sign, object isPDF)
		{
			var s = (RtfSign)sign;
			DB.ExecuteNC("UPDATE RDAPPENDIX SET SIGNDATA = @data, SIGNSTATE = @state, SIGNERDRFO = @drfo, SIGNERNAME = @name, ISPDF = @pdf WHERE CODE = @code",
				"data", (object)s.DataWithSign ?? DBNull.Value, "state", (int)s.SignState, "drfo", (object)s.SignerDrfo ?? DBNull.Value,
				"name", (object)s.SignerName ?? DBNull.Value, "pdf", Convert.ToBoolean(isPDF) ? 1 : 0, "code", s.AppendixCode);
		}

		private static List<RtfAppendixe> Read(string sql, params object[] prms)
		{
			var table = new DataTable();
			DB.FillTableNC(table, sql, prms);
			DB.TabColsToUpper(table);
			return ToList(table);
		}

		/// <summary>The appendixes of RDAPPENDIX's rows (of the database, or of an archive base: Archive).</summary>
		internal static List<RtfAppendixe> ToList(DataTable table)
		{
			var list = new List<RtfAppendixe>();
			foreach (DataRow r in table.Rows)
			{
				var a = new RtfAppendixe
				{
					Code = Convert.ToInt64(r["CODE"]),
					CardCode = r["CARDCODE"] == DBNull.Value ? 0 : Convert.ToInt64(r["CARDCODE"]),
					IdOrg = r["IDORG"] == DBNull.Value ? 0 : Convert.ToInt64(r["IDORG"]),
					FileName = r["FILENAME"] as string,
					Data = r["DATA"] as byte[],
					AppendixType = r["APPTYPE"] == DBNull.Value ? AppendixType.Origin : (AppendixType)Convert.ToInt32(r["APPTYPE"]),
					IsPDF = r["ISPDF"] != DBNull.Value && Convert.ToInt32(r["ISPDF"]) != 0,
					ImpDate = r["IMPDATE"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(r["IMPDATE"]),
					Batch = r["BATCH"] == DBNull.Value ? 0 : Convert.ToInt64(r["BATCH"]),
					CadesUsed = r["CADESUSED"] != DBNull.Value && Convert.ToInt32(r["CADESUSED"]) != 0,
				};
				if (r["SIGNDATA"] != DBNull.Value)
					a.Sign = new RtfSign(a.Code)
					{
						DataWithSign = (byte[])r["SIGNDATA"],
						SignState = r["SIGNSTATE"] == DBNull.Value ? default(DocSignState) : (DocSignState)Convert.ToInt32(r["SIGNSTATE"]),
						SignerDrfo = r["SIGNERDRFO"] as string,
						SignerName = r["SIGNERNAME"] as string,
					};
				list.Add(a);
			}
			return list;
		}

		public void DeleteAllApendixes(object fCardCode, bool p2) { throw new NotImplementedException(); }

		public IEnumerable<RtfAppendixe> GetAppendixesForDoc(GetAppendixParam param) { throw new NotImplementedException(); }

		public IEnumerable<RtfAppendixe> CreateAppendicesByDocument(CreateAppendiciesParams param) { throw new NotImplementedException(); }

		public List<long> GetCardcodeByAppxs(object fCardCode) { throw new NotImplementedException(); }

		/// <summary>
		/// The bank statements' register (AppendixRstParams): the firm's bank documents (primary documents of the BANK
		/// templates) dated in the period, in or out of the recycle bin, of a direction (RDCARD.ROUTE as given) and of
		/// the partners asked, as table BANKST, with their files (RDAPPENDIX) as BANKST_CHILD under relation
		/// BANKST_BANKST_CHILD, the names the register's grid bands carry. The columns no table holds come empty.
		/// </summary>
		public DataSet GetStatementsDS(object p)
		{
			var prm = (AppendixRstParams)p;
			var args = new List<object> { "org", prm.idorg, "beg", prm.datebeg.Date, "end", prm.dateend.Date.AddDays(1), "trash", prm.inTrash == true ? 1 : 0 };
			string where = " WHERE C.IDORG = @org AND R.CHARCODE LIKE 'BANK%' AND R.DOCDATE >= @beg AND R.DOCDATE < @end AND COALESCE(C.INTRASH, 0) = @trash";
			if (prm.route.HasValue)
			{
				where += " AND R.ROUTE = @route";
				args.AddRange(new object[] { "route", prm.route.Value });
			}
			var partners = prm.EdrpouPartners != null && prm.EdrpouPartners.Count > 0 ? prm.EdrpouPartners
				: string.IsNullOrWhiteSpace(prm.PtnEDRPOU) ? new List<string>() : new List<string> { prm.PtnEDRPOU };
			for (int i = 0; i < partners.Count; i++)
			{
				where += (i == 0 ? " AND R.PEDRPOU IN (" : ", ") + "@ptn" + i + (i == partners.Count - 1 ? ")" : "");
				args.AddRange(new object[] { "ptn" + i, partners[i].Trim().Trim('\'') });
			}
			var ds = new DataSet();
			DataTable docs = ds.Tables.Add("BANKST");
			DB.FillTableNC(docs, "SELECT C.CODE, C.IDORG, R.ROUTE, R.DOCDATE, R.NUM AS DOCNUM, R.PEDRPOU AS PTNEDRPOU, R.PNAME AS PTNNAME, C.DOCNAME, C.CRTDATE,"
				+ " C.STATUS, C.SENDSTT, C.INTRASH, C.INTRASHDATE, R.CHARCODE, R.PDEPT, R.PINDTAXNUM FROM CARD C JOIN RDCARD R ON R.CARDCODE = C.CODE" + where
				+ " ORDER BY R.DOCDATE, C.CODE", args.ToArray());
			DB.TabColsToUpper(docs);
			foreach (string name in new[] { "ROUTENAME", "LASTOPERDATE", "GRPID", "UNAME", "EXPDATE", "SIGNERNAME", "SENDER", "SENDSTTNAME" })
				docs.Columns.Add(name);
			DataTable files = ds.Tables.Add("BANKST_CHILD");
			DB.FillTableNC(files, "SELECT A.CODE, A.CARDCODE, A.IMPDATE, A.FILENAME, A.IDORG, A.STATUS, A.CADESUSED AS CADES FROM RDAPPENDIX A"
				+ " WHERE A.CARDCODE IN (SELECT C.CODE FROM CARD C JOIN RDCARD R ON R.CARDCODE = C.CODE" + where + ") ORDER BY A.CODE", args.ToArray());
			DB.TabColsToUpper(files);
			files.Columns.Add("STATUSNAME");
			ds.Relations.Add("BANKST_BANKST_CHILD", docs.Columns["CODE"], files.Columns["CARDCODE"], false);
			return ds;
		}

		public void UpdateAppendixe(object code, Dictionary<string, object> p2) { throw new NotImplementedException(); }
	}
}
