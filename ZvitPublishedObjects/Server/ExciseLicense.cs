using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ZvData;
using ZvitInterface;
using ZvitInterface.RstCommon;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The excise registers over UCExciseLicenseRstBase (licences, fuel licences' notices, equipment), published for
	/// IExciseLicense, over the database that global.xml names (ZvData.DB over the data layer of
	/// ZvitServerData.DataFactory). A register's filings are the organisation's cards (CARD, with RDCARD where it holds
	/// their data) of the forms whose documents belong to the register's part (FORM.SIGNCMPL: the part whose signing
	/// queue the register takes: licences RTFExcise, fuel notices ELS_FUEL, equipment Excise); the filings at the top
	/// (no IDPARENT) are the "query" rows, the cards under them (answers, free forms) their "extraction" rows. The
	/// summaries count the top filings by state and bin. Columns no table holds come empty; a condition on data no
	/// table holds (licence, place, KVED, register numbers, users, actions) and the members below throw
	/// NotImplementedException.
	/// </summary>
	public class ExciseLicense : MarshalByRefObject, IExciseLicense
	{
		/// <summary>The columns the conditions name, by the expression that gives each.</summary>
		private static readonly Dictionary<string, string> Columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "CODE", "C.CODE" }, { "IDORG", "C.IDORG" }, { "PERDATE", "C.PERDATE" }, { "PERTYPE", "C.PERTYPE" },
			{ "LASTOPERDATE", "COALESCE(C.LASTUPDATE, C.MODDATE)" }, { "SENDSTT", "COALESCE(C.SENDSTT, 0)" }, { "STATUS", "C.STATUS" },
			{ "INTRASH", "COALESCE(C.INTRASH, 0)" }, { "SDOCTYPE", "RC.SDOCTYPE" }
		};

		private const string Select = "SELECT C.CODE, C.IDPARENT, C.FORM AS FCODE, C.FORM, COALESCE(C.SENDSTT, 0) AS SENDSTT, C.STATUS, RC.SDOCTYPE, " +
			"COALESCE(C.INTRASH, 0) AS INTRASH, CAST(NULL AS INTEGER) AS PROCSTATUS, F.CHARCODE, COALESCE(C.DOCNAME, F.NAME) AS DOCNAME, RC.NUM AS DOCNUM, " +
			"CAST(NULL AS VARCHAR(100)) AS SENDSTTNAME, CAST(NULL AS VARCHAR(100)) AS MODUNAME, RC.DOCDATE, C.PERDATE, COALESCE(C.LASTUPDATE, C.MODDATE) AS LASTOPERDATE ";

		private const string From = "FROM CARD C INNER JOIN FORM F ON F.CODE = C.FORM LEFT JOIN RDCARD RC ON RC.CARDCODE = C.CODE ";

		/// <summary>The part of the register's forms (FORM.SIGNCMPL).</summary>
		private static ZFormPartSubSys Part(GalsaRixTypes type)
		{
			switch (type)
			{
				case GalsaRixTypes.ExciseLicence: return ZFormPartSubSys.RTFExcise;
				case GalsaRixTypes.ELS_FENOTICE: return ZFormPartSubSys.ELS_FUEL;
				case GalsaRixTypes.ExciseEquipRst: return ZFormPartSubSys.Excise;
				default: throw new NotSupportedException("The register " + type + " is not an excise licences' register.");
			}
		}

		/// <summary>
		/// With Summaries the table SUMMARIES (SENDSTT, STATUS, INTRASH, REC_COUNT) of the top filings; else the tables
		/// "query" (the top filings) and "extraction" (the cards under them), related as "R" by CODE and IDPARENT. A single
		/// record's ask (its CODE) gives the card in "query" when a filing at the top, in "extraction" when under one.
		/// </summary>
		public DataSet GetRstDS(ExciseLicenseRstParams rp)
		{
			var prms = new List<object> { "part", (int)Part(rp.RstType) };
			var conds = new StringBuilder();
			foreach (Condition c in rp.Conditions ?? new ConditionsCollection())
				conds.Append(" AND ").Append(Expression(c, prms));
			string where = "WHERE COALESCE(F.SIGNCMPL, 0) = @part" + conds;
			var ds = new DataSet();
			if (rp.Summaries)
			{
				DB.FillTableNC(ds.Tables.Add("SUMMARIES"), "SELECT COALESCE(C.SENDSTT, 0) AS SENDSTT, C.STATUS, COALESCE(C.INTRASH, 0) AS INTRASH, " +
					"COUNT(*) AS REC_COUNT " + From + where + " AND C.IDPARENT IS NULL GROUP BY COALESCE(C.SENDSTT, 0), C.STATUS, COALESCE(C.INTRASH, 0)",
					prms.ToArray());
				return ds;
			}
			DataTable query = ds.Tables.Add("query"), extraction = ds.Tables.Add("extraction");
			if (rp.SingleRecord)
			{
				DB.FillTableNC(query, Select + From + where + " AND C.IDPARENT IS NULL", prms.ToArray());
				DB.FillTableNC(extraction, Select + From + "WHERE C.IDPARENT IS NOT NULL" + conds, prms.ToArray());
				return ds;
			}
			DB.FillTableNC(query, Select + From + where + " AND C.IDPARENT IS NULL ORDER BY RC.DOCDATE DESC, C.CODE DESC", prms.ToArray());
			DB.FillTableNC(extraction, Select + From + "WHERE C.IDPARENT IN (SELECT C.CODE " + From + where + " AND C.IDPARENT IS NULL) ORDER BY C.CODE",
				prms.ToArray());
			ds.Relations.Add("R", query.Columns["CODE"], extraction.Columns["IDPARENT"], false);
			return ds;
		}

		/// <summary>The SQL of one condition, its values as parameters.</summary>
		private static string Expression(Condition c, List<object> prms)
		{
			string column;
			if (!Columns.TryGetValue(c.Name, out column))
				throw new NotImplementedException("No table holds the excise registers' " + c.Name + ".");
			Func<object, string> p = v =>
			{
				string name = "p" + prms.Count / 2;
				prms.Add(name);
				prms.Add(v is Enum ? Convert.ToInt32(v) : v);
				return "@" + name;
			};
			var list = c.Value as IEnumerable;
			if (list != null && !(c.Value is string))
			{
				var names = new List<string>();
				foreach (object v in list)
					names.Add(p(v));
				return names.Count == 0 ? "1 = 0" : column + " IN (" + string.Join(", ", names) + ")";
			}
			switch (c.Type)
			{
				case ConditionType.Between: return column + " >= " + p(c.Value) + " AND " + column + " < " + p(c.Value2);
				case ConditionType.GreaterThanOrEqualTo: return column + " >= " + p(c.Value);
				case ConditionType.LessThanOrEqualTo: return column + " <= " + p(c.Value);
				default: return column + " = " + p(c.Value);
			}
		}

		// Not written yet: no table of the schemas holds the licences' registration numbers or the payment requests'
		// processing marks.
		public void SaveRegNumber(long cardCode, object p2, string empty) { throw new NotImplementedException(); }
		public void SetPaymentReqProcessed(object cardCode) { throw new NotImplementedException(); }
	}
}
