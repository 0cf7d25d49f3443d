using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The book of physical persons (the firm's staff, PHYSPERSONS), published for IPersonSpr: the firm's persons and
	/// their changes written back in plain SQL as Reps reads CARD, a person by tax number, the check of a repeated
	/// number and the persons with no sick-leave mark through the data layer's IPersonSprData of the database that
	/// global.xml names (ZvitServerData.DataFactory), and the owners of the firm's certificates added to its persons.
	/// </summary>
	public class PersonSpr : MarshalByRefObject, IPersonSpr
	{
		private static IPersonSprData NewData()
		{
			return DataFactory.GetZInterface<IPersonSprData>();
		}

		/// <summary>The persons with the names of their tax inspection, department and identity document, which the card shows.</summary>
		private const string Persons = "SELECT P.*, T.NAME AS TAXINSPNAME, D.NAME AS DEPNAME, H.NAME AS DOCNAME FROM PHYSPERSONS P"
			+ " LEFT JOIN HBTAXINSP T ON T.NUM = P.TAXINSPNUM LEFT JOIN HBDEPART D ON D.CODE = P.DEPID LEFT JOIN HBDOCS H ON H.CODE = P.DOCCODE";

		/// <summary>
		/// The firm's persons (PHYSPERSONS); with the flag given, those whose NOTUSED mark equals it (thin: the callers
		/// in the tree pass none or null, and read all).
		/// </summary>
		public ZvitData.PersonDS.PHYSPERSONSDataTable GetPersons(long currentFirm, bool? p2 = default)
		{
			var rows = new DataTable();
			if (p2.HasValue)
				DB.FillTableNC(rows, Persons + " WHERE P.IDORG = @org AND COALESCE(P.NOTUSED, 0) = @notused ORDER BY P.NAME, P.CODE", "org", currentFirm, "notused", p2.Value ? 1 : 0);
			else
				DB.FillTableNC(rows, Persons + " WHERE P.IDORG = @org ORDER BY P.NAME, P.CODE", "org", currentFirm);
			DB.TabColsToUpper(rows);
			var persons = new PersonDS.PHYSPERSONSDataTable();
			foreach (DataColumn c in rows.Columns)
				if (!persons.Columns.Contains(c.ColumnName))
					persons.Columns.Add(c.ColumnName, c.DataType);
			// a person added on the list (the card's Додати) has a code below zero until the save gives the table's own
			if (persons.Columns.Contains("CODE"))
			{
				persons.Columns["CODE"].AutoIncrement = true;
				persons.Columns["CODE"].AutoIncrementSeed = -1;
				persons.Columns["CODE"].AutoIncrementStep = -1;
			}
			foreach (DataRow r in rows.Rows)
			{
				DataRow n = persons.NewRow();
				foreach (DataColumn c in rows.Columns)
					n[c.ColumnName] = As(r[c], persons.Columns[c.ColumnName].DataType);
				persons.Rows.Add(n);
			}
			persons.AcceptChanges();
			return persons;
		}

		/// <summary>
		/// Writes the persons' rows to PHYSPERSONS: the changed by their CODE, the new with the code of the table's
		/// default, the deleted removed; the columns PHYSPERSONS has.
		/// </summary>
		public void UpdatePersons(object mainDt)
		{
			WritePersons((DataTable)mainDt);
		}

		/// <summary>The person's row (the card's, PersonEdit) written as UpdatePersons writes it; its code.</summary>
		public object UpdatePerson(object p1)
		{
			return WritePersons((DataTable)p1);
		}

		/// <summary>UpdatePersons' writing; the code of the last row added or changed (null when none).</summary>
		private static object WritePersons(DataTable table)
		{
			object code = null;
			if (table == null)
				return code;
			var cols = new DataTable();
			DB.FillTableNC(cols, "SELECT * FROM PHYSPERSONS WHERE 1 = 0");
			DB.TabColsToUpper(cols);
			var names = new List<string>();
			foreach (DataColumn c in table.Columns)
				if (c.ColumnName.ToUpperInvariant() != "CODE" && cols.Columns.Contains(c.ColumnName.ToUpperInvariant()))
					names.Add(c.ColumnName);
			using (DbConnection con = DB.NewConnect())
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
					{
						DB.Execute(con, "DELETE FROM PHYSPERSONS WHERE CODE = @CODE", "CODE", row["CODE", DataRowVersion.Original]);
						continue;
					}
					if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
						continue;
					var prms = new List<object>();
					foreach (string name in names)
					{
						prms.Add(name.ToUpperInvariant());
						prms.Add(As(row[name], cols.Columns[name.ToUpperInvariant()].DataType));
					}
					var upper = names.ConvertAll(n => n.ToUpperInvariant());
					if (row.RowState == DataRowState.Added)
						code = DB.ExecuteScalar(con, "INSERT INTO PHYSPERSONS (" + string.Join(", ", upper) + ") VALUES (@" + string.Join(", @", upper) + ") RETURNING CODE", prms.ToArray());
					else
					{
						prms.Add("CODE");
						prms.Add(code = row["CODE"]);
						DB.Execute(con, "UPDATE PHYSPERSONS SET " + string.Join(", ", upper.ConvertAll(n => n + " = @" + n)) + " WHERE CODE = @CODE", prms.ToArray());
					}
				}
			return code;
		}

		/// <summary>The person's insurance periods (PHYSPERSONSEXP) with their grounds of the book HBPFU04.</summary>
		public PersonDS.PHYSPERSONSEXPDataTable GetPersonsExp(long person)
		{
			using (IPersonSprData data = NewData())
				return data.GetPersonsExp(person);
		}

		public void UpdatePersonsExp(object dt)
		{
			using (IPersonSprData data = NewData())
				data.UpdatePersonsExp((PersonDS.PHYSPERSONSEXPDataTable)dt);
		}

		/// <summary>The person's signature picture: as chosen, or (p2) binarized; null when none.</summary>
		public byte[] GetPersonImage(int id1, bool p2)
		{
			object image = DB.ExecuteScalarNC("SELECT " + (p2 ? "SIGNIMAGEBIN" : "SIGNIMAGE") + " FROM PHYSPERSONS WHERE CODE = @code", "code", id1);
			return image as byte[];
		}

		public void SavePersonImg(int id1, byte[] imageData, byte[] imageDataBinarized)
		{
			using (DbConnection con = DB.NewConnect())
				DB.Execute(con, "UPDATE PHYSPERSONS SET SIGNIMAGE = @img, SIGNIMAGEBIN = @bin WHERE CODE = @code",
					"img", (object)imageData ?? DBNull.Value, "bin", (object)imageDataBinarized ?? DBNull.Value, "code", id1);
		}

		/// <summary>The firm's founders (HBSHARERS).</summary>
		public DataTable GetShareholders(long currentFirm)
		{
			return Book("HBSHARERS", currentFirm);
		}

		/// <summary>The firm's other physical persons (HBOTHERPHYS).</summary>
		public DataTable GetOtherPersons(long currentFirm)
		{
			return Book("HBOTHERPHYS", currentFirm);
		}

		/// <summary>The founders' rows written (FormShareholder's, UCShareholders' deletion); the code of the last added or changed.</summary>
		public object UpdateShareholder(DataTable p1)
		{
			return SaveBook(p1, "HBSHARERS");
		}

		/// <summary>The other persons' changed rows written.</summary>
		public void UpdateOtherPersons(DataTable table)
		{
			SaveBook(table, "HBOTHERPHYS");
		}

		/// <summary>The firm's founders deleted (the import's "replace the list").</summary>
		public void DeleteShareholdersByIdOrg(object currentFirm)
		{
			DB.ExecuteNC("DELETE FROM HBSHARERS WHERE IDORG = @org", "org", Convert.ToInt64(currentFirm));
		}

		public void DeleteOtherPersonsByIdOrg(object currentFirm)
		{
			DB.ExecuteNC("DELETE FROM HBOTHERPHYS WHERE IDORG = @org", "org", Convert.ToInt64(currentFirm));
		}

		/// <summary>A DBF file's founders imported into the firm's (ImportShareholders of the founders' list): see ImportBook.</summary>
		public void ImportShareholders(object table, object currentFirm, object impType, ref int nErrCount, ref int nAddCount, ref int nReplaceCount)
		{
			ImportBook("HBSHARERS", (DataTable)table, Convert.ToInt64(currentFirm), ref nErrCount, ref nAddCount, ref nReplaceCount);
		}

		public void ImportOtherPersons(object table, object currentFirm, object impType, ref int nErrCount, ref int nAddCount, ref int nReplaceCount)
		{
			ImportBook("HBOTHERPHYS", (DataTable)table, Convert.ToInt64(currentFirm), ref nErrCount, ref nAddCount, ref nReplaceCount);
		}

		/// <summary>
		/// The file's persons written into the firm's book: a person whose tax number (NUM) the book holds replaces that
		/// row's values, another is added; a row without a tax number, with one already read from the file, or with a value
		/// its column does not take is counted as an error (the protocol's "erroneous or repeated").
		/// </summary>
		private static void ImportBook(string name, DataTable file, long firm, ref int err, ref int add, ref int replace)
		{
			DataTable book = Book(name, firm);
			var seen = new HashSet<string>();
			long code = 0;
			foreach (DataRow src in file.Rows)
			{
				string num = file.Columns.Contains("NUM") ? Convert.ToString(src["NUM"]).Trim() : string.Empty;
				if (num.Length == 0 || !seen.Add(num))
				{
					err++;
					continue;
				}
				DataRow[] found = book.Select("NUM = '" + num.Replace("'", "''") + "'");
				DataRow row = found.Length > 0 ? found[0] : book.NewRow();
				try
				{
					foreach (DataColumn c in file.Columns)
					{
						string col = c.ColumnName.ToUpperInvariant();
						if (col != "CODE" && col != "IDORG" && book.Columns.Contains(col))
							row[col] = As(src[c], book.Columns[col].DataType);
					}
				}
				catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
				{
					if (found.Length > 0)
						row.RejectChanges();
					err++;
					continue;
				}
				row["NUM"] = num;
				row["IDORG"] = firm;
				if (found.Length > 0)
					replace++;
				else
				{
					row["CODE"] = --code;
					book.Rows.Add(row);
					add++;
				}
			}
			SaveBook(book, name);
		}

		private static DataTable Book(string table, long firm)
		{
			var rows = new DataTable(table);
			DB.FillTableNC(rows, "SELECT * FROM " + table + " WHERE IDORG = @org ORDER BY NAME, CODE", "org", firm);
			DB.TabColsToUpper(rows);
			// a row added on the list (the card's Додати) has a code below zero until SaveBook numbers it (Firebird's reader
			// gives the key column as one that takes no null)
			rows.Columns["CODE"].AutoIncrement = true;
			rows.Columns["CODE"].AutoIncrementSeed = -1;
			rows.Columns["CODE"].AutoIncrementStep = -1;
			return rows;
		}

		/// <summary>
		/// The table's changes written to the book's table (a new row, code 0 or less, numbered from its GEN_&lt;table&gt;_ID);
		/// the code of the last row added or changed, null when none.
		/// </summary>
		private static object SaveBook(DataTable rows, string table)
		{
			if (rows == null || rows.GetChanges() == null)
				return null;
			var written = new List<DataRow>();
			foreach (DataRow row in rows.Rows)
				if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
					written.Add(row);
			rows.TableName = table;
			DB.Update(rows);
			return written.Count == 0 ? null : written[written.Count - 1]["CODE"];
		}

		private static object As(object value, Type type)
		{
			return value == null || value == DBNull.Value ? DBNull.Value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		public ZvitData.PersonDS.PHYSPERSONSDataTable GetPersonByINNAndIDORG(long currentFirm, string signerDrfo)
		{
			using (IPersonSprData data = NewData())
				return data.GetPersonByINNAndIDORG(currentFirm, signerDrfo);
		}

		/// <summary>The firm's other persons of the tax number (the person being edited aside).</summary>
		public System.Data.DataTable CheckPersons(long currentFirm, int currentPeopleID, string id)
		{
			using (IPersonSprData data = NewData())
				return data.CheckPersons(currentFirm, currentPeopleID, id);
		}

		public bool ExistsPersonsByOrg(long code)
		{
			using (IPersonSprData data = NewData())
				return data.ExistsPersonsByOrg(code);
		}

		public System.Data.DataTable GetPhysPersonsSPFUIsNull(object currentFirm)
		{
			using (IPersonSprData data = NewData())
				return data.GetPhysPersonsSPFUIsNull(Convert.ToInt64(currentFirm));
		}

		/// <summary>Whether the firm has a founder (HBSHARERS), as copying a report into a new year asks.</summary>
		public bool CheckExistsShareHolder(object currentFirm)
		{
			return Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM HBSHARERS WHERE IDORG = @org", "org", Convert.ToInt64(currentFirm))) > 0;
		}

		/// <summary>
		/// The owners of the firm's certificates (CERTIF of its EDRPOU, a stamp's aside: its owner is the firm) that
		/// stand not among its persons by their tax number (NUM = DRFO) added to them, as the organisation's wizard adds
		/// its head and chief accountant: the name and tax number, in use.
		/// </summary>
		public void CheckPersonByOrgCertif(object currentFirm)
		{
			long firm = Convert.ToInt64(currentFirm);
			var owners = new DataTable();
			DB.FillTableNC(owners, "SELECT C.DRFO, MAX(C.ISNAME) AS ISNAME FROM CERTIF C INNER JOIN ORG O ON O.EDRPOU = C.EDRPOU WHERE O.CODE = @org"
				+ " AND C.SIGNLEVEL <> @stamp AND C.DRFO <> '' AND NOT EXISTS (SELECT 1 FROM PHYSPERSONS P WHERE P.IDORG = O.CODE AND P.NUM = C.DRFO) GROUP BY C.DRFO",
				"org", firm, "stamp", (int)DocSignState.Stamp);
			var persons = new PersonDS.PHYSPERSONSDataTable();
			foreach (DataRow owner in owners.Rows)
			{
				PersonDS.PHYSPERSONSRow person = persons.NewPHYSPERSONSRow();
				person.IDORG = firm;
				person.NOTUSED = 0;
				person.SPD = 0;
				person.SPFU = 0;
				person.WORKBOOK = 0;
				person.WOFEE = 0;
				person.UKR_GROMAD = 1;
				person.NAME = Convert.ToString(owner[1]);
				person.NUM = Convert.ToString(owner[0]);
				person.DATEADD = DateTime.Today;
				persons.AddPHYSPERSONSRow(person);
			}
			WritePersons(persons);
		}

		/// <summary>Whether a person's minimum wages name the entry of the book ZRPMINSLRUSER.</summary>
		public bool ExistsPersonsMin(int p1)
		{
			return Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM ZRPLICMINSLR WHERE MINSLR_CD = @code", "code", p1)) > 0;
		}

		/// <summary>
		/// A person's minimum wages by period (ZRPLICMINSLR) with their book's name and sum (ZRPMINSLRUSER), as the personal
		/// account's privileges tab shows them and the calculation's GetSumMinZpEx reads them.
		/// </summary>
		public System.Data.DataTable GetPersonsMin(long person)
		{
			var rows = new DataTable("ZRPLICMINSLR");
			DB.FillTableNC(rows, "SELECT L.CODE, L.IDPERS, L.MINSLR_CD, L.DT_BEG, L.DT_END, M.NAME, M.RSUM FROM ZRPLICMINSLR L"
				+ " LEFT JOIN ZRPMINSLRUSER M ON M.CODE = L.MINSLR_CD WHERE L.IDPERS = @person ORDER BY L.DT_BEG, L.CODE", "person", person);
			DB.TabColsToUpper(rows);
			return rows;
		}

		/// <summary>The tab's rows written back to ZRPLICMINSLR (the book's name and sum are not its columns).</summary>
		public void UpdatePersonsMin(System.Data.DataTable persMin)
		{
			SaveBook(persMin, "ZRPLICMINSLR");
		}

		/// <summary>The firm's person's (by tax number) SPFU mark, as the personification's packet delete resets it.</summary>
		public void UpdatePhysPersonsSPFU(object currentFirm, object p2, int p3)
		{
			using (IPersonSprData data = NewData())
				data.UpdatePhysPersonsSPFU(Convert.ToInt64(currentFirm), Convert.ToString(p2), p3);
		}
	}
}
