using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ZvData;
using ZvitInterface;
using ZvitInterface.Archive;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The archiving of primary documents, published for IRDHistory: the archive manager's jobs. CreateArchive writes
	/// the period's documents out of processing (IArchive.GetDocsRstToArchive), one base a month, quarter or year, as
	/// the files IArchive reads (&lt;ARCH_IDENT&gt;.fdb in the chosen folder: ARCHINFO, the cards' rows of CARD, RDCARD,
	/// CARDJOURNALOPER, RDIMAGE, RDAPPENDIX, and DOCDATA with each document's values as XML), extends the base of a
	/// period made before, enters it into the firm's register (IArchive.ConnectArhive) and removes the archived cards
	/// from the database; the register's archives are listed, connected, disconnected (also when their file is gone)
	/// and deleted; the automatic archiving's settings are the firm's ORG.ARCHIVESAVE (1: on), ARCHIVEPATH and ARCHIVEPER; whether a card is
	/// archived, an archived invoice's sending states, and what an archived document's views read of it (its archive, name, card and
	/// linked documents). The members no user's action reaches throw NotImplementedException.
	/// </summary>
	public class RDHistory : MarshalByRefObject, IRDHistory
	{
		private static readonly string[] CardTables = { "RDCARD", "CARDJOURNALOPER", "RDIMAGE", "RDAPPENDIX" };

		private static DataTable Table(string sql, params object[] prms)
		{
			var table = new DataTable();
			DB.FillTableNC(table, sql, prms);
			DB.TabColsToUpper(table);
			return table;
		}

		/// <summary>
		/// Archives the documents of the period (divided by DivType when ToDivide), reporting to the params' progress;
		/// with removeCards, the archived cards leave the database. A base that fails carries its error.
		/// </summary>
		public List<ArchiveItem> CreateArchive(ArchiveParams archiveParams, bool removeCards)
		{
			ArchiveParams p = archiveParams;
			var items = new List<ArchiveItem>();
			DataTable docs = new Archive().GetDocsRstToArchive(p.IdOrg, p.Date_Beg, p.Date_End);
			int months = p.DivType == DivideTypes.Month ? 1 : p.DivType == DivideTypes.Quarter ? 3 : 12;
			p.Progress.ProgressMax = docs.Rows.Count;
			p.Progress.ProgressCur = 0;
			DateTime beg = p.Date_Beg.Date, end = p.Date_End.Date;
			foreach (var part in docs.Rows.Cast<DataRow>().GroupBy(r => p.ToDivide ? PeriodBeg(Convert.ToDateTime(r["DOCDATE"]), months) : beg, r => Convert.ToInt64(r["CODE"])))
			{
				p.Date_Beg = part.Key;
				p.Date_End = p.ToDivide ? part.Key.AddMonths(months).AddDays(-1) : end;
				p.FormIdArchive();
				var item = new ArchiveItem { IdArchive = p.IdArchive, Date_Beg = p.Date_Beg, Date_End = p.Date_End };
				p.Progress.TextCur = item.IdArchive;
				try
				{
					item.Added = Write(p, part.ToList(), removeCards);
				}
				catch (Exception ex)
				{
					item.Error = ex.Message;
				}
				p.Progress.ProgressCur += part.Count();
				items.Add(item);
			}
			return items;
		}

		private static DateTime PeriodBeg(DateTime date, int months)
		{
			return new DateTime(date.Year, (date.Month - 1) / months * months + 1, 1);
		}

		/// <summary>Writes (or extends: the result) the base of the params' archive with the cards, and registers it.</summary>
		private static bool Write(ArchiveParams p, List<long> cards, bool removeCards)
		{
			string file = Path.Combine(p.Directory, p.IdArchive + ".fdb");
			bool added = File.Exists(file);
			var ds = new DataSet("ARCHIVE");
			if (added)
				ds.ReadXml(file, XmlReadMode.ReadSchema);
			else
			{
				DataTable info = ds.Tables.Add("ARCHINFO");
				foreach (string col in new[] { "ARCH_IDENT", "EDRPOU", "DEPT", "PRG_VERSION" })
					info.Columns.Add(col);
				foreach (string col in new[] { "CRT_DATE", "DOC_DATE_BEG", "DOC_DATE_END" })
					info.Columns.Add(col, typeof(DateTime));
				info.Rows.Add(p.IdArchive, p.OrgEDRPOU, p.OrgDEPT ?? "", p.Version, p.CrtDate, p.Date_Beg, p.Date_End);
				DataTable data = ds.Tables.Add("DOCDATA");
				data.Columns.Add("DOCID");
				data.Columns.Add("DATA", typeof(byte[]));
			}
			foreach (long card in cards)
			{
				DataTable cardRow = Table("SELECT * FROM CARD WHERE CODE = @card", "card", card);
				cardRow.TableName = "CARD";
				ds.Merge(cardRow);
				foreach (string name in CardTables)
				{
					DataTable rows = Table("SELECT * FROM " + name + " WHERE CARDCODE = @card", "card", card);
					rows.TableName = name;
					ds.Merge(rows);
				}
				var values = new MemoryStream();
				Values(card, Convert.ToString(DB.ExecuteScalarNC("SELECT CHARCODE FROM RDCARD WHERE CARDCODE = @card", "card", card))).WriteXml(values, XmlWriteMode.WriteSchema);
				ds.Tables["DOCDATA"].Rows.Add(cardRow.Rows[0]["DOCID"], values.ToArray());
			}
			ds.WriteXml(file, XmlWriteMode.WriteSchema);
			DB.ExecuteNC("DELETE FROM ARCHIVES WHERE IDORG = @org AND ARCH_IDENT = @ident", "org", p.IdOrg, "ident", p.IdArchive);
			ConnectResult res = new Archive().ConnectArhive(file, p.IdOrg, p.OrgEDRPOU, p.OrgDEPT, p.Version);
			if (res != ConnectResult.Success)
				throw new InvalidOperationException(res.ToString());
			if (removeCards)
				foreach (long card in cards)
				{
					DB.ExecuteNC("DELETE FROM RDAPPENDIX WHERE CARDCODE = @card", "card", card);
					DB.ExecuteNC("DELETE FROM RDIMAGE WHERE CARDCODE = @card", "card", card);
					DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", card);
				}
			return added;
		}

		/// <summary>
		/// The document's values as Reps.DocumentValues gives them (its form's tables by their own names), read through
		/// the data layers' ICardTablesData, which the Firebird layer has as well.
		/// </summary>
		private static DataSet Values(long cardCode, string charCode)
		{
			ZvitServerData.ICardTablesData data = ZvitServerData.DataFactory.GetZInterface<ZvitServerData.ICardTablesData>();
			DataSet values = new DataSet();
			string prefix = "F" + charCode.ToUpper() + "_";
			foreach (string tableName in data.GetCardTableNames(charCode))
			{
				DataTable table = data.GetCardTable(cardCode, tableName);
				table.TableName = tableName.Substring(prefix.Length);
				table.Columns.Remove("CARDCODE");
				if (table.Columns.Contains("RECNO"))
					table.Columns.Remove("RECNO");
				values.Tables.Add(table);
			}
			return values;
		}

		/// <summary>The firm's connected archives whose file is gone become disconnected.</summary>
		public void CheckArchivesAndChangeStatuses(object currentFirm)
		{
			foreach (DataRow r in Table("SELECT ARCH_IDENT, ARCH_PATH FROM ARCHIVES WHERE IDORG = @org AND ARCH_STATUS = @status", "org", currentFirm, "status", (int)ArchStatuse.Con).Rows)
				if (!File.Exists(Convert.ToString(r["ARCH_PATH"])))
					SetArch_Status(Convert.ToString(r["ARCH_IDENT"]), ArchStatuse.Discon);
		}

		public void SetArch_Status(string arch_IDENT, ArchStatuse status)
		{
			DB.ExecuteNC("UPDATE ARCHIVES SET ARCH_STATUS = @status WHERE ARCH_IDENT = @ident", "status", (int)status, "ident", arch_IDENT);
		}

		/// <summary>The firm's register of archives, with the status name's column the manager's grid fills.</summary>
		public DataTable GetListArchives(object currentFirm)
		{
			return Table("SELECT A.*, CAST(NULL AS VARCHAR(20)) AS ARCH_STATUSNAME FROM ARCHIVES A WHERE A.IDORG = @org ORDER BY A.DOC_DATE_BEG", "org", currentFirm);
		}

		/// <summary>Drops the archive from the register with its cards (the base's file stays).</summary>
		public void DelArchive(long p1)
		{
			DB.ExecuteNC("DELETE FROM ARCHCARD WHERE ARCH_IDENT IN (SELECT ARCH_IDENT FROM ARCHIVES WHERE CODE = @code)", "code", p1);
			DB.ExecuteNC("DELETE FROM ARCHIVES WHERE CODE = @code", "code", p1);
		}

		/// <summary>The date of the firm's earliest primary document (today where none).</summary>
		public DateTime GetMinPeriodDate(long currentFirm)
		{
			object min = DB.ExecuteScalarNC("SELECT MIN(R.DOCDATE) FROM CARD C JOIN RDCARD R ON R.CARDCODE = C.CODE WHERE C.IDORG = @org", "org", currentFirm);
			return min == null || min == DBNull.Value ? DateTime.Today : Convert.ToDateTime(min);
		}

		/// <summary>The document's id of the card: the archived card's, else the database's.</summary>
		public string GetDOCIDFromCode(long cardCode)
		{
			return Convert.ToString(DB.ExecuteScalarNC("SELECT DOCID FROM ARCHCARD WHERE CARDCODE = @card", "card", cardCode)
				?? DB.ExecuteScalarNC("SELECT DOCID FROM CARD WHERE CODE = @card", "card", cardCode));
		}

		private static object Setting(object currentFirm, string column)
		{
			return DB.ExecuteScalarNC("SELECT " + column + " FROM ORG WHERE CODE = @org", "org", currentFirm);
		}

		public bool CheckAutoArchiveIsOn(object currentFirm)
		{
			return TypedRows.Long(Setting(currentFirm, "ARCHIVESAVE")) == 1;
		}

		public string GetAutoArchivePath(object currentFirm)
		{
			return Convert.ToString(Setting(currentFirm, "ARCHIVEPATH"));
		}

		/// <summary>The automatic archiving's period (DivideTypes' value), -1 where none is set.</summary>
		public int GetAutoArchivePeriod(long currentFirm)
		{
			object period = Setting(currentFirm, "ARCHIVEPER");
			return period == null || period == DBNull.Value ? -1 : Convert.ToInt32(period);
		}

		public void SaveAutoArchiveParams(object currentFirm, object @checked, object p3, int period)
		{
			DB.ExecuteNC("UPDATE ORG SET ARCHIVESAVE = @auto, ARCHIVEPATH = @path, ARCHIVEPER = @period WHERE CODE = @org",
				"org", currentFirm, "auto", Convert.ToBoolean(@checked) ? 1 : 0, "path", Convert.ToString(p3), "period", period);
		}

		/// <summary>The file and state (ArchStatuse) of the archive that holds the card; both left as given where none does.</summary>
		public void GetArchiveStatusAndPathByCode(long cardCode, ref string archivePath, ref int status)
		{
			DataTable arch = Table("SELECT A.ARCH_PATH, A.ARCH_STATUS FROM ARCHCARD C JOIN ARCHIVES A ON A.ARCH_IDENT = C.ARCH_IDENT WHERE C.CARDCODE = @card", "card", cardCode);
			if (arch.Rows.Count == 0)
				return;
			archivePath = Convert.ToString(arch.Rows[0]["ARCH_PATH"]);
			status = Convert.ToInt32(arch.Rows[0]["ARCH_STATUS"]);
		}

		/// <summary>The archived card's rows of CARD joined with its RDCARD row (the columns of both), from the connected archive file that holds it.</summary>
		private static DataRow[] ArchivedCards(long cardCode)
		{
			bool present;
			string file = new Archive().GetPathforDoc(cardCode, out present);
			if (!present)
				return new DataRow[0];
			var ds = new DataSet();
			ds.ReadXml(file, XmlReadMode.ReadSchema);
			DataTable cards = ds.Tables["CARD"].Copy();
			foreach (DataColumn col in ds.Tables["RDCARD"].Columns)
				if (!cards.Columns.Contains(col.ColumnName))
					cards.Columns.Add(col.ColumnName, col.DataType);
			foreach (DataRow card in cards.Rows)
				foreach (DataRow rd in ds.Tables["RDCARD"].Select("CARDCODE = " + card["CODE"]))
					foreach (DataColumn col in rd.Table.Columns)
						if (col.ColumnName != "CARDCODE" && card[col.ColumnName] == DBNull.Value)
							card[col.ColumnName] = rd[col];
			return cards.Select();
		}

		/// <summary>The archived document's name with its number and date, as IRTFs.GetDocName names a document of the database.</summary>
		public string GetDocName(long p1)
		{
			DataRow card = ArchivedCards(p1).FirstOrDefault(r => TypedRows.Long(r["CODE"]) == p1);
			if (card == null)
				return string.Empty;
			string num = Convert.ToString(card["NUM"]);
			string text = string.IsNullOrEmpty(num) ? string.Empty : "№" + num;
			if (card["DOCDATE"] != DBNull.Value)
				text = (text + " від " + Convert.ToDateTime(card["DOCDATE"]).ToString("dd.MM.yyyy")).Trim();
			return (Convert.ToString(card["DOCNAME"]) + " " + text).Trim();
		}

		/// <summary>
		/// The archived cards' linked documents as IRTFs.GetLinkedDocsRst lists those of the database: the main document
		/// of each (its IDPARENT, itself where it has none) and the cards under it, of the archive that holds the card,
		/// dated within the period where one is given.
		/// </summary>
		public ZvitData.RTFDocDS.RDLINKSRSTDataTable GetLinkedDocsRst(List<long> p1, DateTime? dtStart, DateTime? dtEnd)
		{
			var rst = new ZvitData.RTFDocDS.RDLINKSRSTDataTable();
			foreach (long code in p1)
			{
				DataRow[] cards = ArchivedCards(code);
				Func<DataRow, long> main = r => TypedRows.Long(r["IDPARENT"]) > 0 ? TypedRows.Long(r["IDPARENT"]) : TypedRows.Long(r["CODE"]);
				DataRow self = cards.FirstOrDefault(r => TypedRows.Long(r["CODE"]) == code);
				if (self == null)
					continue;
				foreach (DataRow c in cards.Where(r => main(self) == TypedRows.Long(r["CODE"]) || main(self) == TypedRows.Long(r["IDPARENT"])))
				{
					DateTime? date = c["DOCDATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(c["DOCDATE"]);
					if (rst.Any(r => r.CODE == TypedRows.Long(c["CODE"])) || date < dtStart || date > dtEnd)
						continue;
					ZvitData.RTFDocDS.RDLINKSRSTRow row = rst.NewRDLINKSRSTRow();
					foreach (string col in new[] { "CODE", "IDPARENT", "DOCNAME", "GRPID", "NOTATION", "IDORG", "STATUS", "SENDSTT", "DOGNUM", "DOCSUM", "ROUTE", "SDOCTYPE", "CHARCODE" })
						if (c.Table.Columns.Contains(col) && c[col] != DBNull.Value && !(col == "IDPARENT" && TypedRows.Long(c[col]) == 0))
							row[col] = Convert.ChangeType(c[col], rst.Columns[col].DataType);
					if (c.Table.Columns.Contains("NUM") && c["NUM"] != DBNull.Value)
						row.DOCNUM = Convert.ToString(c["NUM"]);
					rst.AddRDLINKSRSTRow(row);
				}
			}
			rst.AcceptChanges();
			return rst;
		}

		/// <summary>The archived invoice's sending states as its archived values keep them (MAIN's SEND_DPA, SEND_PERSON), 0 where none.</summary>
		public void GetNaklSendStatuses(long fCardCode, long? formCode, out int nStatusStampNakl, out int nStatusStampPerson)
		{
			nStatusStampNakl = nStatusStampPerson = 0;
			bool present;
			var archive = new Archive { pathConn = new Archive().GetPathforDoc(fCardCode, out present) };
			if (!present)
				return;
			var values = new DataSet();
			string file = Path.Combine(Path.GetTempPath(), archive.ExportDocument(GetDOCIDFromCode(fCardCode)).ToString());
			values.ReadXml(file);
			File.Delete(file);
			DataRow main = values.Tables.Contains("MAIN") ? values.Tables["MAIN"].Rows.Cast<DataRow>().FirstOrDefault() : null;
			if (main == null)
				return;
			nStatusStampNakl = main.Table.Columns.Contains("SEND_DPA") ? (int)TypedRows.Long(main["SEND_DPA"]) : 0;
			nStatusStampPerson = main.Table.Columns.Contains("SEND_PERSON") ? (int)TypedRows.Long(main["SEND_PERSON"]) : 0;
		}

		/// <summary>The archived card's RDCARD row, from the connected archive file that holds it; empty where none does.</summary>
		public ZvitData.RTFTmplDS.RDCARDDataTable GetRDCard(long code)
		{
			bool present;
			string file = new Archive().GetPathforDoc(code, out present);
			return present ? Archive.Fill(new ZvitData.RTFTmplDS.RDCARDDataTable(), file, "RDCARD", code) : new ZvitData.RTFTmplDS.RDCARDDataTable();
		}

		/// <summary>Whether the card is an archived one (ARCHCARD); the flag tells that its card has left the database.</summary>
		public bool IsCardHistory(long curCardCode, out bool p2)
		{
			p2 = DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE CODE = @card", "card", curCardCode) == null;
			return DB.ExecuteScalarNC("SELECT CARDCODE FROM ARCHCARD WHERE CARDCODE = @card", "card", curCardCode) != null;
		}

		public void SetNotation(List<long> archCardCodesList, string notation, object userLogin)
		{
			throw new NotImplementedException();
		}

		/// <summary>The archived cards under the archived card (their IDPARENT), from the archive file that holds it, as Reps.GetCardCodesByIdParent lists a card's: CODE, FORM, CHARCODE.</summary>
		public DataTable GetCardCodesByParentDocId(long parentDocId)
		{
			var codes = new DataTable();
			codes.Columns.Add("CODE", typeof(long));
			codes.Columns.Add("FORM", typeof(long));
			codes.Columns.Add("CHARCODE", typeof(string));
			foreach (DataRow card in ArchivedCards(parentDocId).Where(r => TypedRows.Long(r["IDPARENT"]) == parentDocId))
				codes.Rows.Add(TypedRows.Long(card["CODE"]), TypedRows.Long(card["FORM"]), DB.ExecuteScalarNC("SELECT CHARCODE FROM FORM WHERE CODE = @form", "form", TypedRows.Long(card["FORM"])));
			return codes;
		}

		/// <summary>The identifier of the archive that holds the card (ARCHCARD), empty where none does.</summary>
		public string GetARCH_IDENTForDocument(long cardCode)
		{
			return Convert.ToString(DB.ExecuteScalarNC("SELECT ARCH_IDENT FROM ARCHCARD WHERE CARDCODE = @card", "card", cardCode));
		}
	}
}
