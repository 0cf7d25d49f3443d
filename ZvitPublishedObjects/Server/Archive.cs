using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Archive;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The archive bases of primary documents, published for IArchive. An archive base is a file of a period's documents
	/// with their cards (the DataSet's XML, with its schema): ARCHINFO (one row: ARCH_IDENT, EDRPOU, DEPT, PRG_VERSION,
	/// CRT_DATE, DOC_DATE_BEG, DOC_DATE_END) and the archived rows of CARD, RDCARD, CARDJOURNALOPER, RDIMAGE, CARDSIGNIMG,
	/// RDAPPENDIX, with DOCDATA (DOCID, DATA: the document's exported XML). Connecting a base enters it into the firm's
	/// register ARCHIVES and its cards into ARCHCARD (the database that global.xml names, through ZvData.DB), so that
	/// the documents are found and brought back from it. Writing a base is IRDHistory.CreateArchive's (not served).
	/// </summary>
	public class Archive : MarshalByRefObject, IArchive
	{
		/// <summary>The archive base the next ExportDocument reads (set by the client from GetPathforDoc).</summary>
		public string pathConn { get; set; }

		private static DataSet Load(string fileName)
		{
			var ds = new DataSet();
			ds.ReadXml(fileName, XmlReadMode.ReadSchema);
			return ds;
		}

		private static DataRow[] Rows(DataSet ds, string table, string where)
		{
			return ds.Tables.Contains(table) ? ds.Tables[table].Select(where) : new DataRow[0];
		}

		/// <summary>The archive's rows of the card (by its key column) in the typed table (the columns of the same names).</summary>
		internal static T Fill<T>(T target, string fileName, string table, long cardCode, string key = "CARDCODE") where T : DataTable
		{
			foreach (DataRow r in Rows(Load(fileName), table, key + " = " + cardCode))
			{
				DataRow n = target.NewRow();
				foreach (DataColumn c in r.Table.Columns)
					if (target.Columns.Contains(c.ColumnName) && r[c] != DBNull.Value)
						n[c.ColumnName] = target.Columns[c.ColumnName].DataType == typeof(byte[]) ? r[c] : Convert.ChangeType(r[c], target.Columns[c.ColumnName].DataType);
				target.Rows.Add(n);
			}
			target.AcceptChanges();
			return target;
		}

		private string PathOf(long cardCode)
		{
			bool present;
			return GetPathforDoc(cardCode, out present);
		}

		public bool CheckWriteAccess(string path)
		{
			try
			{
				string probe = Path.Combine(path, Guid.NewGuid().ToString("N"));
				File.WriteAllBytes(probe, new byte[0]);
				File.Delete(probe);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public bool CheckArchiveAccess(string fileName)
		{
			try
			{
				using (File.Open(fileName, FileMode.Open, FileAccess.ReadWrite)) { }
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Enters the archive base of the file into the firm's register (connected) with its cards; refused when the
		/// file is no archive base, belongs to another firm (EDRPOU and department), was made by another version of the
		/// program, holds no document, or its archive is in the register already.
		/// </summary>
		public ConnectResult ConnectArhive(string fileName, long firm, string firmEDRPOU, string firmDept, string prgVersion)
		{
			DataSet ds;
			try
			{
				ds = Load(fileName);
			}
			catch
			{
				return ConnectResult.NotArchive;
			}
			if (!ds.Tables.Contains("ARCHINFO") || ds.Tables["ARCHINFO"].Rows.Count == 0)
				return ConnectResult.NotArchive;
			DataRow info = ds.Tables["ARCHINFO"].Rows[0];
			if (Convert.ToString(info["EDRPOU"]) != firmEDRPOU || Convert.ToString(info["DEPT"]) != (firmDept ?? ""))
				return ConnectResult.AnotherFirm;
			if (Convert.ToString(info["PRG_VERSION"]) != prgVersion)
				return ConnectResult.AnotherVersionApp;
			DataRow[] cards = Rows(ds, "CARD", "");
			if (cards.Length == 0)
				return ConnectResult.EmptyArchive;
			string ident = Convert.ToString(info["ARCH_IDENT"]);
			if (TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM ARCHIVES WHERE IDORG = @org AND ARCH_IDENT = @ident", "org", firm, "ident", ident)) > 0)
				return ConnectResult.AlreadyConnected;
			using (var con = DB.NewConnect())
			{
				DB.Execute(con, "INSERT INTO ARCHIVES (CODE, IDORG, ARCH_IDENT, CRT_DATE, PRG_VERSION, DOC_DATE_BEG, DOC_DATE_END, ARCH_NAME, ARCH_PATH, ARCH_STATUS) " +
					"VALUES (@code, @org, @ident, @crt, @ver, @beg, @end, @name, @path, @status)", "code", DB.Instance.Gen_Id(con, "GEN_ARCHIVES_ID"), "org", firm,
					"ident", ident, "crt", info["CRT_DATE"], "ver", prgVersion, "beg", info["DOC_DATE_BEG"], "end", info["DOC_DATE_END"],
					"name", Path.GetFileName(fileName), "path", Path.GetFullPath(fileName), "status", (int)ArchStatuse.Con);
				foreach (DataRow card in cards)
				{
					DB.Execute(con, "DELETE FROM ARCHCARD WHERE CARDCODE = @card", "card", card["CODE"]);
					DB.Execute(con, "INSERT INTO ARCHCARD (CARDCODE, ARCH_IDENT, DOCID) VALUES (@card, @ident, @docid)", "card", card["CODE"], "ident", ident, "docid", card["DOCID"]);
				}
			}
			return ConnectResult.Success;
		}

		/// <summary>The file of the connected archive that holds the card; the flag tells that the file is there.</summary>
		public string GetPathforDoc(long fCardCode, out bool isArchPresent)
		{
			string path = DB.ExecuteScalarNC("SELECT A.ARCH_PATH FROM ARCHCARD C JOIN ARCHIVES A ON A.ARCH_IDENT = C.ARCH_IDENT WHERE C.CARDCODE = @card AND A.ARCH_STATUS = @status",
				"card", fCardCode, "status", (int)ArchStatuse.Con) as string;
			isArchPresent = !string.IsNullOrEmpty(path) && File.Exists(path);
			return path;
		}

		/// <summary>The document's XML from the archive base pathConn, as a server's temporary file (its id).</summary>
		public Guid ExportDocument(string docID)
		{
			DataRow[] doc = Rows(Load(pathConn), "DOCDATA", "DOCID = '" + docID.Replace("'", "''") + "'");
			Guid id = Guid.NewGuid();
			File.WriteAllBytes(Path.Combine(Path.GetTempPath(), id.ToString()), (byte[])doc[0]["DATA"]);
			return id;
		}

		/// <summary>The period's cards of the firm's primary documents out of processing (moved to the archive state): the documents to archive.</summary>
		public DataTable GetDocsRstToArchive(long currentFirm, DateTime beg, DateTime end)
		{
			var table = new DataTable();
			DB.FillTableNC(table, "SELECT C.CODE, C.DOCID, R.CHARCODE, R.DOCDATE, R.NUM FROM CARD C JOIN RDCARD R ON R.CARDCODE = C.CODE " +
				"WHERE C.IDORG = @org AND R.DOCDATE >= @beg AND R.DOCDATE < @end AND COALESCE(C.DELETED, 0) = 0 " +
				"AND NOT EXISTS (SELECT 1 FROM RDINPROC P WHERE P.CARDCODE = C.CODE) AND NOT EXISTS (SELECT 1 FROM ARCHCARD A WHERE A.CARDCODE = C.CODE) ORDER BY R.DOCDATE",
				"org", currentFirm, "beg", beg.Date, "end", end.Date.AddDays(1));
			DB.TabColsToUpper(table);
			return table;
		}

		/// <summary>The archived card's journal of operations, from the archive base the document was opened from.</summary>
		public DocJournalDS.CARDJOURNALOPERDataTable GetCardJournalOper(object xMLArchive, long fCardCode, bool p3)
		{
			return Fill(new DocJournalDS.CARDJOURNALOPERDataTable(), Convert.ToString(xMLArchive), "CARDJOURNALOPER", fCardCode);
		}

		public RTFTmplDS.RDIMAGEDataTable GetDocImagesPD(long fCardCode)
		{
			return Fill(new RTFTmplDS.RDIMAGEDataTable(), PathOf(fCardCode), "RDIMAGE", fCardCode);
		}

		public SignImagesDS.CARDSIGNIMGDataTable GetDocImages(long fCardCode)
		{
			return Fill(new SignImagesDS.CARDSIGNIMGDataTable(), PathOf(fCardCode), "CARDSIGNIMG", fCardCode);
		}

		public IEnumerable<RtfAppendixe> GetAppendixes(long fCardCode, bool withData)
		{
			var table = new DataTable();
			DataRow[] rows = Rows(Load(PathOf(fCardCode)), "RDAPPENDIX", "CARDCODE = " + fCardCode);
			if (rows.Length > 0)
				table = rows.CopyToDataTable();
			List<RtfAppendixe> list = AppendixRD.ToList(table);
			if (!withData)
				list.ForEach(a => a.Data = null);
			return list;
		}
	}
}
