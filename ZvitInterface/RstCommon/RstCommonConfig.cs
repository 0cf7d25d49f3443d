using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace ZvitInterface.RstCommon
{
	[Serializable]
	public class RstCommonConfig
	{
		public ZvitInterface.RstCommon.ConditionsCollection Conditions = new ZvitInterface.RstCommon.ConditionsCollection();
		public ZvitInterface.RstCommon.FieldDescriptionCollection Fields = new ZvitInterface.RstCommon.FieldDescriptionCollection();
		public ZvitInterface.RstCommon.GalsaRixTypes RstType;
		public bool IsDataSet;

		/// <summary>
		/// The configuration of a register of that type. The registers that bind a data set's "query" table (bank
		/// incomes, excise equipment and licences, fuel licences' notices, IFRS documents, RRO reports) get a data set
		/// and take their columns from the data the server gives (their grids lay out again when the columns change);
		/// the others (the document flow, waybill, SEV OVV registers...) bind the one table GALSARIX and show the
		/// columns of the data set's GALSARIX table.
		/// </summary>
		public static RstCommonConfig GetForType(GalsaRixTypes rstType)
		{
			RstCommonConfig cfg = new RstCommonConfig();
			cfg.RstType = rstType;
			switch (rstType)
			{
				case GalsaRixTypes.BankInc:
				// the excise registers relate their rows to their extraction rows the same way (their relation "R")
				case GalsaRixTypes.ExciseEquipRst:
				case GalsaRixTypes.ExciseLicence:
				case GalsaRixTypes.ELS_FENOTICE:
				// the IFRS register's packages (their documents are its extraction rows); the register asks the server under ifrs
				case GalsaRixTypes.DocList:
				case GalsaRixTypes.ifrs:
				// the RRO register's documents (query) and their extraction rows
				case GalsaRixTypes.ZRIPAZV:
					// the bank documents' key, which their extraction rows (EXTRACTION.IDPARENT) name
					cfg.Fields.Add(new FieldDescription() { Name = "CODE", FieldType = typeof(long), Visual = false });
					cfg.IsDataSet = true;
					// the server's condition of the IFRS, RRO and bank incomes' registers' data sets: the organisation's cards
					if (rstType == GalsaRixTypes.ifrs || rstType == GalsaRixTypes.ZRIPAZV || rstType == GalsaRixTypes.BankInc)
						cfg.Conditions.Add(new Condition() { Name = "IDORG", DataType = typeof(int), Type = ConditionType.In });
					break;
				default:
					foreach (DataColumn column in new ZvitData.V2.DFDocsDS.GALSARIXDataTable().Columns)
						cfg.Fields.Add(new FieldDescription() { Name = column.ColumnName, FieldType = column.DataType, Visual = true });
					// the server's condition: the documents of the organisations asked (the server puts the register's one in
					// when the filter names none)
					cfg.Conditions.Add(new Condition() { Name = "IDORG", DataType = typeof(int), Type = ConditionType.In });
					// the excise documents' registers (fuel, ethyl alcohol): the document's kind under their name (SDOCTYPE_E),
					// and the columns no table holds (the copies' marks HZ, COP, CCOP, the litres AMOUNT_L), which come empty
					if (rstType == GalsaRixTypes.Excise || rstType == GalsaRixTypes.GalsaRixExciseAlco)
						foreach (string name in new[] { "SDOCTYPE_E", "HZ", "COP", "CCOP", "AMOUNT_L" })
							cfg.Fields.Add(new FieldDescription() { Name = name, FieldType = name == "AMOUNT_L" ? typeof(decimal) : typeof(int), Visual = true });
					break;
			}
			return cfg;
		}

		/// <summary>
		/// The columns of the query of the registers that bind GALSARIX: the organisation's document cards (CARD C) with
		/// their documents' data (RDCARD RC), each column by the expression that gives it; a card's processing mark
		/// (PROCSPEC) and archive mark (ISARCHIVE) are 0 and its end of route (ROUTEEND) that of its processing (RDINPROC)
		/// or 0, as the first register's query (DFDocsMgr) gives them for the cards; the marks are small integers, as the
		/// registers' typed GALSARIX (DFDocsDS) holds them.
		/// </summary>
		private static readonly Dictionary<string, string> CardColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "CODE", "C.CODE" }, { "SDOCTYPE", "RC.SDOCTYPE" }, { "SENDSTT", "COALESCE(C.SENDSTT, 0)" }, { "DOCDATE", "RC.DOCDATE" },
			{ "DOCNUM", "RC.NUM" }, { "DOCSUM", "RC.DOCSUM" }, { "PEDRPOU", "RC.PEDRPOU" }, { "PNAME", "RC.PNAME" },
			{ "DOCNAME", "C.DOCNAME" }, { "ISCARD", "1" }, { "CRTDATE", "C.CRTDATE" }, { "LASTOPERDATE", "COALESCE(C.LASTUPDATE, C.MODDATE)" },
			{ "ROUTE", "RC.ROUTE" }, { "STATUS", "C.STATUS" }, { "INTRASH", "COALESCE(C.INTRASH, 0)" }, { "SUMPDV", "RC.SUMPDV" },
			{ "SUMWITHOUTPDV", "RC.SUMWITHOUTPDV" }, { "INTRASHDATE", "C.INTRASHDATE" }, { "CHARCODE", "RC.CHARCODE" },
			{ "PDEPT", "RC.PDEPT" }, { "PINDTAXNUM", "RC.PINDTAXNUM" }, { "EXPDATE", "C.EXPDATE" }, { "SIGNERNAME", "C.SIGNERNAME" },
			{ "CHECKCONTR", "CAST(RC.CHECKCONTR AS SMALLINT)" }, { "KVTSTT", "C.KVTSTT" }, { "NEXTSTT", "RC.NEXTSIGNSTT" }, { "IDORG", "RC.IDORG" },
			{ "NOTATION", "C.NOTATION" }, { "GRPID", "C.GRPID" }, { "TTNNUM", "RC.TTN_NUM" }, { "GUID", "RC.GUID" }, { "OWNEREDRPOU", "RC.OWNEREDRPOU" },
			{ "SIDESIGN", "RC.SIDESIGN" }, { "PROCSPEC", "CAST(0 AS SMALLINT)" }, { "ISARCHIVE", "CAST(0 AS SMALLINT)" },
			{ "ROUTEEND", "CAST(COALESCE((SELECT MAX(RI.ROUTEEND) FROM RDINPROC RI WHERE RI.CARDCODE = C.CODE), 0) AS SMALLINT)" }
		};

		/// <summary>The columns of the excise documents' registers that the query gives (besides the cards' columns).</summary>
		private static readonly Dictionary<string, string> ExciseColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "SDOCTYPE_E", "RC.SDOCTYPE" }
		};

		/// <summary>
		/// The columns of the IFRS register's data set: the organisation's report cards (CARD C) with their forms (FORM F);
		/// the packages' and documents' values that no table holds (route, the parties' codes, the XBRL file, the order
		/// among the documents) come empty.
		/// </summary>
		private static readonly Dictionary<string, string> IfrsColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "CODE", "C.CODE" }, { "IDPARENT", "COALESCE(C.IDPARENT, 0)" }, { "IDORG", "C.IDORG" }, { "FCODE", "C.FORM" },
			{ "CHARCODE", "F.CHARCODE" }, { "DOCNAME", "F.NAME" }, { "PERTYPE", "C.PERTYPE" }, { "PERDATE", "C.PERDATE" },
			{ "STATUS", "C.STATUS" }, { "SENDSTT", "COALESCE(C.SENDSTT, 0)" }, { "CONSOLED", "COALESCE(C.CONSOLED, 0)" },
			{ "INTRASH", "COALESCE(C.INTRASH, 0)" }, { "CRTDATE", "C.CRTDATE" }, { "MODDATE", "C.MODDATE" }
		};

		private const string IfrsEmptyColumns = ", CAST(NULL AS INTEGER) AS ROUTE, 0 AS READONLYTMPL, 0 AS SORTCODE, 0 AS SORTNUM"
			+ ", CAST(NULL AS VARCHAR(20)) AS EDRPOU_KUA, CAST(NULL AS VARCHAR(20)) AS EDRPOU_A, CAST(NULL AS VARCHAR(20)) AS EDRPOU_AK"
			+ ", CAST(NULL AS VARCHAR(20)) AS EDRPOU_F, CAST(NULL AS VARCHAR(20)) AS EDRPOU_P, CAST(NULL AS VARCHAR(20)) AS PEDRPOU"
			+ ", CAST(NULL AS VARCHAR(255)) AS XBRLDOC";

		/// <summary>
		/// The groups of the forms a package is made of: the taxonomies and the auditor's report that the register's add
		/// offers (FormSelectReportIFRS).
		/// </summary>
		private static readonly string[] IfrsGroups = { "I00010", "X00010", "R00010", "Y00010", "B00010", "Q10410" };

		/// <summary>The part (FORMPRT.PART) of the cash registers' (RRO/PRRO) forms, as the documents' print takes it.</summary>
		public const int RROPart = 58;

		/// <summary>
		/// The groups (FORM.GRPCODE) of the collection orders that the bank incomes' monitor (BankInc) lists: the order and
		/// the letter of its recall, to which the register's "create linked" adds the bank's notices under them.
		/// </summary>
		private static readonly string[] BankIncGroups = { "J17201", "J17202" };

		/// <summary>
		/// The columns of the RRO and bank incomes' registers' data sets: the organisation's cards (CARD C) of their forms
		/// (FORM F), the card's period as the document's date; a document's number and parties, which no table holds for a
		/// card, are not given, and the certificate's state (CERTSTT, CERTSTTNAME) comes empty.
		/// </summary>
		private static readonly Dictionary<string, string> CardSetColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "CODE", "C.CODE" }, { "IDPARENT", "COALESCE(C.IDPARENT, 0)" }, { "IDORG", "C.IDORG" }, { "FCODE", "C.FORM" },
			{ "CHARCODE", "F.CHARCODE" }, { "DOCNAME", "COALESCE(C.DOCNAME, F.NAME)" }, { "DOCDATE", "C.PERDATE" }, { "PERTYPE", "C.PERTYPE" },
			{ "STATUS", "C.STATUS" }, { "SENDSTT", "COALESCE(C.SENDSTT, 0)" }, { "CARDFLAGS", "COALESCE(C.FLAGS, 0)" },
			{ "INTRASH", "COALESCE(C.INTRASH, 0)" }, { "CRTDATE", "C.CRTDATE" }, { "MODDATE", "C.MODDATE" },
			{ "CONSOLED", "COALESCE(C.CONSOLED, 0)" }, { "CERTSTT", "CAST(NULL AS INTEGER)" }, { "CERTSTTNAME", "CAST(NULL AS VARCHAR(250))" }
		};

		private const string CardFrom = " FROM RDCARD RC INNER JOIN CARD C ON C.CODE = RC.CARDCODE AND RC.IDORG = C.IDORG";
		// the IFRS, RRO and bank incomes' registers' join of the card's document data (RC), which a card of their forms may lack:
		// the conditions of the cards' section (RTF) name it
		private const string CardDataJoin = " LEFT JOIN RDCARD RC ON RC.CARDCODE = C.CODE";

		/// <summary>
		/// The fields whose values the server works out from a column the query gives (by that column's name); none of
		/// the registers' fields is worked out so.
		/// </summary>
		public Dictionary<string, List<string>> IndirectlyUsingFields
		{
			get { return new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase); }
		}

		/// <summary>
		/// The fields the query does not give and whose columns the rows get afterwards (the state's name, the read-only
		/// mark without rights...): those of a register that binds GALSARIX that no column of the query gives; none for a
		/// register that binds a data set, whose columns are the data's.
		/// </summary>
		public List<FieldDescription> IncludingInPostProcessingFields
		{
			get
			{
				List<FieldDescription> fields = new List<FieldDescription>();
				if (!IsDataSet)
					foreach (FieldDescription description in Fields)
						if (!description.OnlyInSummaries && !CardColumns.ContainsKey(description.Name) && !ExciseColumns.ContainsKey(description.Name) && description.Name != "READONLYTMPL")
							fields.Add(description);
				return fields;
			}
		}

		/// <summary>
		/// The register's query by its conditions: with summaries its count of rows and sums of the documents' sums, VAT and
		/// sums without VAT; else its rows (at most the "rec-count-max" option), ordered as asked, by the newest date
		/// otherwise. A condition's expression for the cards' section ("RTF") or its default expression stands as given;
		/// one named after a column compares that column with its value(s), given as parameters; one without a value, or
		/// naming no column, narrows nothing. Options: "rights" with "iduser" keeps the kinds the user's roles are not
		/// barred from (rdaccess restrictkind 1) and marks the ones they may only read (restrictkind 2) in READONLYTMPL;
		/// "PG"/"FB"/"ORA" pick the dialect of the rows' limit. Only the registers that bind GALSARIX and the IFRS, RRO and
		/// bank incomes' registers have a query: the data sets' queries of the other registers are not known.
		/// </summary>
		public RstQuery CreateQuery(Dictionary<string, object> options, bool summaries, Dictionary<string, SrvSortOrder> sorting = null)
		{
			if (IsDataSet && RstType != GalsaRixTypes.ifrs && RstType != GalsaRixTypes.ZRIPAZV && RstType != GalsaRixTypes.BankInc)
				throw new NotSupportedException("The query of the register " + RstType + " is not known.");

			RstQuery query = new RstQuery();
			Func<string, bool> option = name => options != null && options.ContainsKey(name) && options[name] is bool && (bool)options[name];
			if (RstType == GalsaRixTypes.ZRIPAZV || RstType == GalsaRixTypes.BankInc)
			{
				// the states' navigation (asked without the "summaries" option) counts the documents themselves
				bool states = summaries && !option("summaries");
				return CreateCardSetQuery(query, option("extraction") && !states, summaries, states);
			}
			if (IsDataSet)
				return CreateIfrsQuery(query, option("extraction"), summaries);
			bool rights = option("rights") && options.ContainsKey("iduser");
			if (rights)
				query.ParamValues["iduser"] = options["iduser"];

			StringBuilder where = new StringBuilder(" WHERE 1 = 1");
			foreach (Condition condition in Conditions)
			{
				string expression = ConditionExpression(condition, query);
				if (!string.IsNullOrEmpty(expression))
					where.Append(" AND (").Append(expression).Append(")");
			}
			if (rights)
				where.Append(@" AND EXISTS (SELECT NULL FROM REL_USER_ROLE_ORG REL_URO WHERE REL_URO.IDUSER = :iduser AND NOT EXISTS (
					SELECT NULL FROM RDACCESS RACC WHERE RACC.IDROLE = REL_URO.IDROLE AND RACC.CHARCODE = RC.CHARCODE
					AND RACC.ISSYSTMPL >= 0 AND RACC.RESTRICTKIND = 1))");

			if (summaries)
			{
				query.Text = "SELECT CAST(COUNT(*) AS INTEGER) AS CNT, SUM(RC.DOCSUM) AS DOCSUM, SUM(RC.SUMPDV) AS SUMPDV, SUM(RC.SUMWITHOUTPDV) AS SUMWITHOUTPDV"
					+ CardFrom + where;
				return query;
			}

			StringBuilder select = new StringBuilder();
			foreach (KeyValuePair<string, string> column in CardColumns)
				select.Append(select.Length == 0 ? "" : ", ").Append(column.Value).Append(" AS ").Append(column.Key);
			if (RstType == GalsaRixTypes.Excise || RstType == GalsaRixTypes.GalsaRixExciseAlco)
				foreach (KeyValuePair<string, string> column in ExciseColumns)
					select.Append(", ").Append(column.Value).Append(" AS ").Append(column.Key);
			if (rights)
				select.Append(@", CAST((CASE WHEN EXISTS (SELECT NULL FROM REL_USER_ROLE_ORG RL WHERE RL.IDUSER = :iduser AND NOT EXISTS (
					SELECT NULL FROM RDACCESS RAR WHERE RAR.IDROLE = RL.IDROLE AND RAR.CHARCODE = RC.CHARCODE
					AND RAR.ISSYSTMPL > -1 AND RAR.RESTRICTKIND = 2)) THEN 0 ELSE 1 END) AS SMALLINT) AS READONLYTMPL");
			else
				select.Append(", CAST(0 AS SMALLINT) AS READONLYTMPL");

			StringBuilder order = new StringBuilder();
			if (sorting != null)
				foreach (KeyValuePair<string, SrvSortOrder> sort in sorting)
				{
					string column;
					if (!CardColumns.TryGetValue(sort.Key, out column))
						continue;
					bool desc = sort.Value == SrvSortOrder.Descending || sort.Value == SrvSortOrder.Desc || sort.Value == SrvSortOrder.desending;
					order.Append(order.Length == 0 ? " ORDER BY " : ", ").Append(column).Append(desc ? " DESC" : " ASC");
				}
			if (order.Length == 0)
				order.Append(" ORDER BY RC.DOCDATE DESC");
			order.Append(", C.CODE DESC");

			int max = options != null && options.ContainsKey("rec-count-max") ? Convert.ToInt32(options["rec-count-max"]) : 0;
			string sql = "SELECT " + (max > 0 && option("FB") ? "FIRST " + max + " " : "") + select + CardFrom + where + order;
			if (max > 0 && option("PG"))
				sql += " LIMIT " + max;
			else if (max > 0 && option("ORA"))
				sql = "SELECT * FROM (" + sql + ") WHERE ROWNUM <= " + max;
			query.Text = sql;
			return query;
		}

		/// <summary>
		/// The IFRS register's query: its packages ("query": the cards with no parent of the forms of the package groups) or
		/// their documents ("extraction": the cards under such a package), by the conditions on the cards' columns, the
		/// newest period first; with summaries the packages' count.
		/// </summary>
		private RstQuery CreateIfrsQuery(RstQuery query, bool documents, bool summaries)
		{
			StringBuilder where = new StringBuilder(" WHERE (");
			for (int i = 0; i < IfrsGroups.Length; i++)
				where.Append(i == 0 ? "" : " OR ").Append(documents ? "PF" : "F").Append(".CHARCODE LIKE :").Append(Param(query, IfrsGroups[i] + "%"));
			where.Append(documents ? ") AND P.IDPARENT IS NULL" : ") AND C.IDPARENT IS NULL");
			foreach (Condition condition in Conditions)
			{
				string expression = ConditionExpression(condition, query, IfrsColumns);
				if (!string.IsNullOrEmpty(expression))
					where.Append(" AND (").Append(expression).Append(")");
			}
			string from = documents
				? " FROM CARD C INNER JOIN CARD P ON P.CODE = C.IDPARENT INNER JOIN FORM PF ON PF.CODE = P.FORM LEFT JOIN FORM F ON F.CODE = C.FORM"
				: " FROM CARD C INNER JOIN FORM F ON F.CODE = C.FORM";
			from += CardDataJoin;
			if (summaries)
			{
				query.Text = "SELECT CAST(COUNT(*) AS INTEGER) AS CNT" + from + where;
				return query;
			}
			StringBuilder select = new StringBuilder();
			foreach (KeyValuePair<string, string> column in IfrsColumns)
				select.Append(select.Length == 0 ? "" : ", ").Append(column.Value).Append(" AS ").Append(column.Key);
			query.Text = "SELECT " + select + IfrsEmptyColumns + from + where + " ORDER BY C.PERDATE DESC, C.CODE DESC";
			return query;
		}

		/// <summary>
		/// The RRO and bank incomes' registers' query: their documents ("query": the organisation's cards with no parent of
		/// the RRO forms, those of the part RROPart, or of the collection orders' groups BankIncGroups) or the cards under
		/// such a document ("extraction": the RRO sub-reports, the bank's notices), by the conditions on the cards' columns,
		/// the newest period first; with summaries the documents' count, or for the states' navigation (asked with the rows
		/// of both) the count of each sending state (its name of CARDSENDSTT), status and recycle bin mark.
		/// </summary>
		private RstQuery CreateCardSetQuery(RstQuery query, bool documents, bool summaries, bool states)
		{
			string doc = documents ? "P" : "C";
			StringBuilder where = new StringBuilder(" WHERE ");
			if (RstType == GalsaRixTypes.ZRIPAZV)
				where.Append("EXISTS (SELECT 1 FROM FORMPRT FP WHERE FP.FORM = ").Append(doc).Append(".FORM AND FP.PART = :").Append(Param(query, RROPart)).Append(")");
			else
				where.Append("EXISTS (SELECT 1 FROM FORM DF WHERE DF.CODE = ").Append(doc).Append(".FORM AND DF.GRPCODE IN (:")
					.Append(Param(query, BankIncGroups[0])).Append(", :").Append(Param(query, BankIncGroups[1])).Append("))");
			where.Append(" AND ").Append(doc).Append(".IDPARENT IS NULL");
			foreach (Condition condition in Conditions)
			{
				string expression = ConditionExpression(condition, query, CardSetColumns);
				if (!string.IsNullOrEmpty(expression))
					where.Append(" AND (").Append(expression).Append(")");
			}
			string from = documents ? " FROM CARD C INNER JOIN CARD P ON P.CODE = C.IDPARENT LEFT JOIN FORM F ON F.CODE = C.FORM"
				: " FROM CARD C LEFT JOIN FORM F ON F.CODE = C.FORM";
			from += CardDataJoin;
			if (states)
			{
				query.Text = "SELECT COALESCE(C.SENDSTT, 0) AS SENDSTT, S.NAME AS SENDSTTNAME, C.STATUS, COALESCE(C.INTRASH, 0) AS INTRASH, CAST(COUNT(*) AS INTEGER) AS REC_COUNT"
					+ from + " LEFT JOIN CARDSENDSTT S ON S.CODE = C.SENDSTT" + where + " GROUP BY COALESCE(C.SENDSTT, 0), S.NAME, C.STATUS, COALESCE(C.INTRASH, 0)";
				return query;
			}
			if (summaries)
			{
				query.Text = "SELECT CAST(COUNT(*) AS INTEGER) AS CNT" + from + where;
				return query;
			}
			StringBuilder select = new StringBuilder();
			foreach (KeyValuePair<string, string> column in CardSetColumns)
				select.Append(select.Length == 0 ? "" : ", ").Append(column.Value).Append(" AS ").Append(column.Key);
			query.Text = "SELECT " + select + from + where + " ORDER BY C.PERDATE DESC, C.CODE DESC";
			return query;
		}

		/// <summary>The SQL of one condition (values as the query's parameters), or null where it narrows nothing.</summary>
		private static string ConditionExpression(Condition condition, RstQuery query, Dictionary<string, string> columns = null)
		{
			if (condition.SectionConditions != null)
			{
				foreach (ConditionInSection section in condition.SectionConditions)
					if (section != null && section.Section == "RTF" && !string.IsNullOrEmpty(section.RawExpression))
						return section.RawExpression;
				return null;
			}
			if (condition.DefaultSection != null && !string.IsNullOrEmpty(condition.DefaultSection.RawExpression))
				return condition.DefaultSection.RawExpression;

			string column;
			if (condition.Name == null || !(columns ?? CardColumns).TryGetValue(condition.Name, out column) && (columns != null || !ExciseColumns.TryGetValue(condition.Name, out column)))
				return null;
			switch (condition.Type)
			{
				case ConditionType.IsNull:
				case ConditionType.ValueIsNull:
				case ConditionType.IsEmpty:
				case ConditionType.Empty:
					return column + " IS NULL";
				case ConditionType.IsNotNull:
				case ConditionType.ValueIsNotNull:
				case ConditionType.NoEmpty:
					return column + " IS NOT NULL";
				case ConditionType.EqualAnyValue:
					return null;
			}
			if (condition.Value == null || condition.Value is DBNull)
				return null;

			IEnumerable list = condition.Value as IEnumerable;
			if (list != null && !(condition.Value is string))
			{
				List<string> names = new List<string>();
				foreach (object value in list)
					names.Add(":" + Param(query, value));
				return names.Count == 0 ? "1 = 0" : column + " IN (" + string.Join(", ", names) + ")";
			}

			string p = ":" + Param(query, condition.Value);
			switch (condition.Type)
			{
				case ConditionType.EqualGreaterLess:
				case ConditionType.Between:
				case ConditionType.RANGE_VAL:
					return condition.Value2 == null || condition.Value2 is DBNull
						? column + " >= " + p
						: column + " >= " + p + " AND " + column + " <= :" + Param(query, condition.Value2);
				case ConditionType.EqualGreater:
				case ConditionType.GreaterThanEqual:
				case ConditionType.GE:
				case ConditionType.GreaterThanOrEqualTo:
				case ConditionType.GreaterOrEqual:
				case ConditionType.GreatOrEquals:
					return column + " >= " + p;
				case ConditionType.EqualLess:
				case ConditionType.LE:
				case ConditionType.LessThanOrEqualTo:
				case ConditionType.LessOrEqual:
					return column + " <= " + p;
				case ConditionType.Less:
				case ConditionType.LessThan:
					return column + " < " + p;
				case ConditionType.NOT_EQUAL:
					return column + " <> " + p;
				case ConditionType.LIKE:
				case ConditionType.Like:
				case ConditionType.CONTAINS:
					query.ParamValues[p.Substring(1)] = "%" + condition.Value + "%";
					return "UPPER(" + column + ") LIKE UPPER(" + p + ")";
				case ConditionType.CONTAINS_BEGIN:
					query.ParamValues[p.Substring(1)] = condition.Value + "%";
					return "UPPER(" + column + ") LIKE UPPER(" + p + ")";
				default:
					return column + " = " + p;
			}
		}

		/// <summary>A new parameter of the query with that value (an enumeration's by its number); its name.</summary>
		private static string Param(RstQuery query, object value)
		{
			string name = "p" + query.ParamValues.Count;
			query.ParamValues[name] = value is Enum ? Convert.ToInt32(value) : value;
			return name;
		}

		/// <summary>
		/// An empty source of the register's rows: a table with a column for each field that is not only a summary's
		/// (GALSARIX), in a data set as its "query" table when the register binds a data set; the bank, excise and IFRS registers'
		/// data sets (those with a key field) also hold their documents' extraction rows (EXTRACTION, by IDPARENT), as the
		/// server gives them.
		/// </summary>
		public object CreateEmptyDataSource()
		{
			DataTable table = new DataTable(IsDataSet ? "query" : "GALSARIX");
			foreach (FieldDescription field in Fields)
			{
				if (!field.OnlyInSummaries && !table.Columns.Contains(field.Name))
					table.Columns.Add(field.Name, field.FieldType ?? typeof(string));
			}
			if (!IsDataSet)
				return table;
			DataSet ds = new DataSet();
			ds.Tables.Add(table);
			if (Fields.Count > 0)
				ds.Tables.Add("EXTRACTION").Columns.Add("IDPARENT", typeof(long));
			return ds;
		}
	}
}
