using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using ZvitInterface;
using ZvitServerData;
using ZvitServerData.Spr;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The reference books, published for IRefBook: the books that the server's config/ZVITSPR.XML describes (read once
	/// through ZvitServerData.Spr.ZvitSprList: the book's table, key, fields and the books its fields refer to), their
	/// rows read, added, changed and deleted through ZvitSpr and the data layer's IZvitSprData of the database that
	/// global.xml names. A book with an organisation's field (field_org) holds the rows of each organisation apart. The
	/// members for which no book description or data-layer query exists throw NotImplementedException.
	/// </summary>
	public class RefBook : MarshalByRefObject, IRefBook
	{
		/// <summary>The files of the books' descriptions, in the server's config folder.</summary>
		private static readonly List<string> SprFiles = new List<string> { "ZVITSPR.XML" };

		private static ZvitSprList _List;

		private static ZvitSprList List
		{
			get { return _List ?? (_List = new ZvitSprList(SprFiles)); }
		}

		private static IZvitSprData SprData
		{
			get { return DataFactory.GetZInterface<IZvitSprData>(); }
		}

		/// <summary>The book by its code, or by its table's name.</summary>
		private static ZvitSprDesc Desc(object dict)
		{
			int id;
			if (dict is int || dict is long || dict is short)
				return List.GetZvitSprDescById(Convert.ToInt32(dict));
			string name = Convert.ToString(dict);
			return int.TryParse(name, out id) ? List.GetZvitSprDescById(id) : List.GetZvitSprDescById(name);
		}

		/// <summary>
		/// The book's table as the books' views read it: each described field's column its caption, a field not shown in
		/// the grid marked "invisible" (a check box field "visible_as_checkbox"), the table "dtreadonly" and "notdel" as
		/// the description gives them.
		/// </summary>
		private static DataTable Described(ZvitSprDesc desc, DataTable table)
		{
			foreach (ZvitSprField field in desc.FieldList)
			{
				DataColumn column = table.Columns[field.Name];
				if (column == null)
					continue;
				column.Caption = field.Caption;
				if (!field.isVisible_in_grid)
					column.ExtendedProperties["invisible"] = 1;
				if (field.isVisible_as_checkbox)
					column.ExtendedProperties["visible_as_checkbox"] = 1;
			}
			table.ExtendedProperties["dtreadonly"] = desc.ReadOnly;
			table.ExtendedProperties["notdel"] = desc.NoDelete;
			return table;
		}

		/// <summary>
		/// Described, with each described field's rules as the books' list (UCRefBookList) and its record dialog (EditSpr)
		/// read them: "params" the dictionary of the description's req (a field not dont_req), regexp, regexpmsg, unique and
		/// validated, as the list decodes it (BinaryFormatter's bytes as text of code page 1251); "maxlength" and
		/// "only_from_source_dict".
		/// </summary>
		private static DataTable Ruled(ZvitSprDesc desc, DataTable table)
		{
			foreach (ZvitSprField field in desc.FieldList)
			{
				DataColumn column = table.Columns[field.Name];
				if (column == null)
					continue;
				var rules = new Dictionary<string, object>();
				if (!field.Dont_req)
					rules["req"] = true;
				if (field.RegExp != null)
					rules["regexp"] = field.RegExp;
				if (field.RegExpMsg != null)
					rules["regexpmsg"] = field.RegExpMsg;
				if (field.IsUnique)
					rules["unique"] = true;
				if (field.IsValidated)
					rules["validated"] = true;
				using (var stream = new MemoryStream())
				{
					new BinaryFormatter().Serialize(stream, rules);
					column.ExtendedProperties["params"] = Encoding.GetEncoding(1251).GetString(stream.ToArray());
				}
				if (!string.IsNullOrEmpty(field.MaxLength))
					column.ExtendedProperties["maxlength"] = field.MaxLength;
				if (field.Only_from_source_dict)
					column.ExtendedProperties["only_from_source_dict"] = 1;
			}
			return Described(desc, table);
		}

		/// <summary>The book's rows for an organisation; its fields' referred books joined, in the fields' order.</summary>
		private static ZvitSpr Open(ZvitSprDesc desc, ArrayList filter, long firm, bool allRows, bool onlyShema = false)
		{
			var refs = new List<ZvitSprDesc>();
			foreach (ZvitSprField field in desc.FieldList)
				if (field.DictionaryRef != null)
					refs.Add(Desc(field.DictionaryRef.Dict));
			return new ZvitSpr(desc, refs, filter, onlyShema) { IDORG = firm, ISALLROWS = allRows, IgnoreIDOrg = string.IsNullOrEmpty(desc.Field_ORG) };
		}

		public Dictionary<string, Dictionary<string, string>> GetZvitSprList()
		{
			return List.GetSprListFromXml(new List<SubSysType>());
		}

		public ZvitSprDesc GetZvitSprConfigById(int id)
		{
			return List.GetZvitSprDescById(id);
		}

		/// <summary>The book by its table's name.</summary>
		public ZvitSprDesc GetZvitSprConfigByName(string sprName)
		{
			return List.GetZvitSprDescById(sprName);
		}

		public ZvitSprDesc GetZvitSprDescByName(string name)
		{
			return List.GetZvitSprDescByName(name);
		}

		public bool GetZvitExists(int code)
		{
			return List.GetZvitExists(code);
		}

		/// <summary>The name of the book of that table.</summary>
		public string GetDictCaptionByName(string p1)
		{
			return List.GetZvitSprDescById(p1).NameDictionary;
		}

		/// <summary>
		/// The book's rows for the organisation: all of them, or (allRows false) its preferred ones, with its fields' rules
		/// (the books' list); err stays empty.
		/// </summary>
		public DataTable GetSpr(int classId, long currentFirm, bool p3, bool p4, out string err)
		{
			err = string.Empty;
			ZvitSprDesc desc = List.GetZvitSprDescById(classId);
			return Ruled(desc, Open(desc, null, currentFirm, p3).DataTableDictionary);
		}

		/// <summary>The book's rows under the filter; filter gives back the book's name.</summary>
		public DataTable GetSpr(object dictId, ArrayList arrayFilter, long currentFirm, bool isOnlyActualData, bool isAddEnabled, out string filter)
		{
			ZvitSprDesc desc = Desc(dictId);
			filter = desc.NameDictionary;
			return Described(desc, Open(desc, arrayFilter, currentFirm, true).DataTableDictionary);
		}

		/// <summary>The book's columns, without rows.</summary>
		public DataTable GetSprTableSchema(object code)
		{
			return Open(Desc(code), null, 0, true, true).DataTableDictionary;
		}

		/// <summary>
		/// A row of the book: by its code, or, when num is given, by that value of the column named in code (NUM when
		/// code names none); empty when none.
		/// </summary>
		public Dictionary<string, object> GetRecord(object dictName, object code, object num = default, DateTime? dateEnd = default, object filterID = default, object p6 = default)
		{
			if (dateEnd != null || filterID != null || p6 != null)
				throw new NotImplementedException();
			ZvitSprDesc desc = Desc(dictName);
			ZvitSpr spr = Open(desc, null, 0, true);
			spr.IgnoreIDOrg = true;
			if (num == null)
				return spr.GetRecord(Convert.ToInt64(code));
			string column = code as string ?? "NUM";
			if (!desc.FieldList.Exists(f => string.Equals(f.Name, column, StringComparison.OrdinalIgnoreCase)))
				throw new ArgumentException("The book " + desc.TableNameDictionary + " has no field " + column);
			return spr.GetRecord(column, Convert.ToString(num));
		}

		/// <summary>The assembly and class of the book's own window, when its description names them; else empty.</summary>
		public List<string> GetLibraryClassParam(object dictID)
		{
			ZvitSprDesc desc = Desc(dictID);
			var info = new List<string>();
			if (!string.IsNullOrEmpty(desc.nameLibrary) && !string.IsNullOrEmpty(desc.nameClass))
			{
				info.Add(desc.nameLibrary);
				info.Add(desc.nameClass);
			}
			return info;
		}

		/// <summary>
		/// The first row of the book (of the organisation, when the book holds organisations' rows) whose fields hold the
		/// values, its columns named in upper case as the book's rows are; empty when none.
		/// </summary>
		public Dictionary<string, object> GetRecordByFilter(int code, long firm, Dictionary<string, object> fieldValues)
		{
			ZvitSprDesc desc = List.GetZvitSprDescById(code);
			foreach (string field in fieldValues.Keys)
				if (!desc.FieldList.Exists(f => string.Equals(f.Name, field, StringComparison.OrdinalIgnoreCase)))
					throw new ArgumentException("The book " + desc.TableNameDictionary + " has no field " + field);
			var param = new Dictionary<string, object>(fieldValues);
			if (!string.IsNullOrEmpty(desc.Field_ORG))
				param[desc.Field_ORG] = firm;
			var record = new Dictionary<string, object>();
			foreach (KeyValuePair<string, object> value in new ZvitSpr(desc, new List<ZvitSprDesc>()).GetRecordDirectByParams(param))
				record[value.Key.ToUpperInvariant()] = value.Value;
			return record;
		}

		/// <summary>The first row of the table whose column holds the value, read from the database.</summary>
		public Dictionary<string, object> GetRecordDirect(string p1, string p2, string cITYTYPE)
		{
			return new ZvitSpr(Desc(p1), new List<ZvitSprDesc>()).GetRecordDirect(p2, cITYTYPE);
		}

		/// <summary>Adds the table's first row to the book (for the organisation); its new code.</summary>
		public long InsertRow(object sprId, DataTable streetDT, long currentFirm = default)
		{
			return Open(Desc(sprId), null, currentFirm, true).InsertRow(streetDT);
		}

		public void UpdateRow(object currentFirm, string code, int dictID, DataTable dt)
		{
			Open(Desc(dictID), null, 0, true).UpadteRow(Convert.ToInt64(currentFirm), code, dt);
		}

		public void DeleteRow(object currentFirm, string code, int p3)
		{
			Open(Desc(p3), null, 0, true).DeleteRow(Convert.ToInt64(currentFirm), code);
		}

		/// <summary>
		/// The rows of a described book's table; of the organisation when its column is given. Other tables are refused.
		/// </summary>
		public DataTable GetSprTable(string tableName, string field_ORG = default, object currentFirm = default)
		{
			ZvitSprDesc desc = List.GetZvitSprDescByName(tableName);
			if (desc.TableNameDictionary == null)
				throw new ArgumentException("No reference book of the table " + tableName);
			var table = new DataTable(desc.TableNameDictionary);
			if (string.IsNullOrEmpty(field_ORG))
				ZvData.DB.FillTableNC(table, "SELECT * FROM " + desc.TableNameDictionary);
			else if (string.Equals(field_ORG, desc.Field_ORG, StringComparison.OrdinalIgnoreCase))
				ZvData.DB.FillTableNC(table, "SELECT * FROM " + desc.TableNameDictionary + " WHERE " + desc.Field_ORG + " = @org", "org", Convert.ToInt64(currentFirm));
			else
				throw new ArgumentException("No organisation's column " + field_ORG + " in " + tableName);
			return table;
		}

		public DataTable GetSprCERTIFbyParam(string filter)
		{
			return SprData.GetSprCERTIFbyParam(filter);
		}

		public DataTable GetDictionaryRowHBDEPART(object currentFirm, object deptPdr)
		{
			return SprData.GetDictionaryRowHBDEPART(Convert.ToInt64(currentFirm), Convert.ToString(deptPdr));
		}

		/// <summary>
		/// The firm's medical institution's card (UCMedicalInstitutionsCard): its departments (LPU_SECT), their bed profiles
		/// (LPU_SECT_BED) and staff (LPU_SECT_PERSONS) under the relations the card binds by name; a new row takes a
		/// negative code, so that its department's rows refer to it before it is saved.
		/// </summary>
		public DataSet GetMedicalInstitutionsCard(long currentFirm)
		{
			var ds = new DataSet("LPU");
			DataTable sect = CardTable(ds, "LPU_SECT"), bed = CardTable(ds, "LPU_SECT_BED"), pers = CardTable(ds, "LPU_SECT_PERSONS");
			ZvData.DB.FillTableNC(sect, "SELECT * FROM LPU_SECT WHERE IDORG = @org ORDER BY CODE", "org", currentFirm);
			ZvData.DB.FillTableNC(bed, "SELECT b.* FROM LPU_SECT_BED b JOIN LPU_SECT s ON s.CODE = b.IDLPU_SECT WHERE s.IDORG = @org ORDER BY b.CODE", "org", currentFirm);
			ZvData.DB.FillTableNC(pers, "SELECT * FROM LPU_SECT_PERSONS WHERE IDORG = @org ORDER BY CODE", "org", currentFirm);
			foreach (DataTable table in ds.Tables)
				ZvData.DB.TabColsToUpper(table);
			ds.Relations.Add("Relations_LPU_SECT_BED", sect.Columns["CODE"], bed.Columns["IDLPU_SECT"]);
			ds.Relations.Add("Relations_LPU_SECT_PERSONS", sect.Columns["CODE"], pers.Columns["IDLPU_SECT"]);
			return ds;
		}

		private static DataTable CardTable(DataSet ds, string name)
		{
			DataTable table = ds.Tables.Add(name);
			table.Columns.Add("CODE", typeof(long));
			table.Columns["CODE"].AutoIncrement = true;
			table.Columns["CODE"].AutoIncrementSeed = -1;
			table.Columns["CODE"].AutoIncrementStep = -1;
			return table;
		}

		/// <summary>The card's changes written (new rows numbered from GEN_&lt;table&gt;_ID, their rows' references with them); the card as saved.</summary>
		public DataSet SaveMedicalInstitutionsCard(DataSet ds)
		{
			ZvData.DB.UpdateDataSet(ds);
			return ds;
		}

		/// <summary>
		/// The rows of a file (the books' list's import of a book's export) written into the described book's table: with
		/// p3, in place of the book's rows (the organisation's, when it holds organisations' rows); the columns the table
		/// has, but its code (the table's default gives it) and the organisation's (the current firm). A row the database
		/// refuses is counted in nError. Other tables are refused.
		/// </summary>
		public void ImportFromDBF(DataTable dt, string tableName, bool p3, object currentFirm, out int nImport, out int nError)
		{
			nImport = nError = 0;
			ZvitSprDesc desc = List.GetZvitSprDescByName(tableName);
			if (desc.TableNameDictionary == null)
				throw new ArgumentException("No reference book of the table " + tableName);
			string table = desc.TableNameDictionary, org = desc.Field_ORG;
			var cols = new DataTable();
			ZvData.DB.FillTableNC(cols, "SELECT * FROM " + table + " WHERE 1 = 0");
			ZvData.DB.TabColsToUpper(cols);
			var names = new List<string>();
			foreach (DataColumn c in dt.Columns)
			{
				string name = c.ColumnName.ToUpperInvariant();
				if (name != "CODE" && cols.Columns.Contains(name) && !string.Equals(name, org, StringComparison.OrdinalIgnoreCase))
					names.Add(name);
			}
			if (!string.IsNullOrEmpty(org))
				names.Add(org.ToUpperInvariant());
			using (System.Data.Common.DbConnection con = ZvData.DB.NewConnect())
			{
				if (p3 && string.IsNullOrEmpty(org))
					ZvData.DB.Execute(con, "DELETE FROM " + table);
				else if (p3)
					ZvData.DB.Execute(con, "DELETE FROM " + table + " WHERE " + org + " = @org", "org", Convert.ToInt64(currentFirm));
				string sql = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + ")";
				foreach (DataRow row in dt.Rows)
				{
					var prms = new List<object>();
					foreach (string name in names)
					{
						prms.Add(name);
						object value = string.Equals(name, org, StringComparison.OrdinalIgnoreCase) ? Convert.ToInt64(currentFirm) : row[name];
						prms.Add(value == DBNull.Value ? value : Convert.ChangeType(value, cols.Columns[name].DataType, System.Globalization.CultureInfo.InvariantCulture));
					}
					try
					{
						ZvData.DB.Execute(con, sql, prms.ToArray());
						nImport++;
					}
					catch (Exception)
					{
						nError++;
					}
				}
			}
		}

		/// <summary>The departments of a DBF file (UCDepartments' import) added to the firm's (ImportFromDBF); the imported and the refused counted.</summary>
		public void ImportHBDEPARTFromDBF(object p1, object currentFirm, out int countAllRecords, out int countFail)
		{
			ImportFromDBF((DataTable)p1, "HBDEPART", false, currentFirm, out countAllRecords, out countFail);
		}

		/// <summary>
		/// The fields' settings of the book of that table by field name (dont_req, maxlength when its description gives
		/// one), as a record form's SprSettings marks its required editors and limits their length; none for a table that
		/// no description names (the persons' card's PHYSPERSONS).
		/// </summary>
		public Dictionary<string, Dictionary<string, string>> GetAttributeSprBySprName(string dicName)
		{
			var attributes = new Dictionary<string, Dictionary<string, string>>();
			ZvitSprDesc desc = List.GetZvitSprDescByName(dicName);
			if (desc.FieldList != null)
				foreach (ZvitSprField field in desc.FieldList)
				{
					var values = new Dictionary<string, string> { { "dont_req", field.Dont_req.ToString() } };
					if (!string.IsNullOrEmpty(field.MaxLength))
						values["maxlength"] = field.MaxLength;
					attributes[field.Name] = values;
				}
			return attributes;
		}

		/// <summary>
		/// The firm's tags (HBTAG of its IDORG), as FormHbTag shows them: CODE, ID (the code as text: the tag's identifier
		/// the signing rules keep; thin, no file shows another), NAME (the tag's value, TAGVALUE, which the tags'
		/// history records) and DESCR (its DESCRIPTION).
		/// </summary>
		public DataTable GetHbTag(long currentFirm)
		{
			DataTable tags = new DataTable("HBTAG");
			ZvData.DB.FillTableNC(tags, "SELECT CODE, CAST(CODE AS varchar(20)) AS ID, TAGVALUE AS NAME, DESCRIPTION AS DESCR FROM HBTAG WHERE IDORG = @org ORDER BY TAGVALUE, CODE", "org", currentFirm);
			ZvData.DB.TabColsToUpper(tags);
			return tags;
		}

		public void AddHbTag(object currentFirm, string sName, string sDescr)
		{
			ZvData.DB.ExecuteNC("INSERT INTO HBTAG (IDORG, TAGVALUE, DESCRIPTION) VALUES (@org, @name, @descr)", "org", Convert.ToInt64(currentFirm), "name", sName, "descr", sDescr);
		}

		public void UpdateHbTag(int code, string sName, string sDescr)
		{
			ZvData.DB.ExecuteNC("UPDATE HBTAG SET TAGVALUE = @name, DESCRIPTION = @descr WHERE CODE = @code", "name", sName, "descr", sDescr, "code", code);
		}

		public void DeleteHbTag(object currentFirm, int item1)
		{
			ZvData.DB.ExecuteNC("DELETE FROM HBTAG WHERE CODE = @code AND IDORG = @org", "code", item1, "org", Convert.ToInt64(currentFirm));
		}

		/// <summary>The code of Ukraine in the countries' book (HBCOUNTRY), which a new address takes by default (the wizard's and the card's address editors, with the name УКРАЇНА).</summary>
		public object GetUkraineCode()
		{
			return ZvData.DB.ExecuteScalarNC("SELECT CODE FROM HBCOUNTRY WHERE NAME = @name", "name", "УКРАЇНА");
		}

		// Not written yet: no book description or data-layer query of the first commit shows these.
		public int AddNewVersionSprDoc(int parentFormCode, string userDomen) { throw new NotImplementedException(); }
		public void AddSprAppendixDoc(int parentFormCode, int num, string zVIT_TYPE, string sORTNUM, bool c_DOC_SET, string userDomen) { throw new NotImplementedException(); }
		public void AddSprParentDoc(int num, string zVIT_TYPE, string pERIOD_COD, bool c_DOC_SET, string userDomen) { throw new NotImplementedException(); }
		public void ClearSprTable(string tableName) { throw new NotImplementedException(); }
		public void DeleteSprAppendixDoc(int parentFormCode, int appendixFormCode, string userDomen) { throw new NotImplementedException(); }
		public void DeleteSprParentDoc(int parentFormCode, string userDomen) { throw new NotImplementedException(); }
		public Dictionary<string, string> GetDictParamByCode(int dictParam) { throw new NotImplementedException(); }
		public DataTable GetDictionaryHBPARTNERBNK(long currentFirm, string p2) { throw new NotImplementedException(); }
		public DataTable GetDictionaryORGBNK(long currentFirm) { throw new NotImplementedException(); }
		public byte[] GetNaklDogPdf(DateTime dateDog, string numDog) { throw new NotImplementedException(); }
		public DataSet GetPacketForms(int? partCode, int? grpCode) { throw new NotImplementedException(); }
		/// <summary>
		/// The first row of the book that meets the caller's condition, a filter over the book's columns (the payroll's account
		/// editor asks its default state "FIRM = n AND NUM = 0" and income account "FIRM = n AND NUM = '92'"), its columns named
		/// in upper case; empty when none.
		/// </summary>
		public Dictionary<string, object> GetRecordByFilter(int code, string filter)
		{
			var record = new Dictionary<string, object>();
			DataTable table = GetSprTable(List.GetZvitSprDescById(code).TableNameDictionary);
			foreach (DataRow row in table.Select(filter).Take(1))
				foreach (DataColumn column in table.Columns)
					record[column.ColumnName.ToUpperInvariant()] = row[column];
			return record;
		}
		public DataTable GetSpr(int cd, object p2, object currentFirm, bool p4, bool p5, bool p6, out string sprName) { throw new NotImplementedException(); }
		public DataTable GetSpr(int key, ArrayList filter, long currentFirm, bool p4, bool p5, object p6, bool p7, bool p8, out string p9, out string errcode, object p11) { throw new NotImplementedException(); }
		/// <summary>
		/// The book's row of that name, else of a name beginning so (within the rows whose column p3 holds p4, where given), as the
		/// data layer finds it; its columns by their names in upper case, as the organisation's wizard reads them.
		/// </summary>
		public Dictionary<string, string> GetSprRowByName(string rayon, string p2, string p3 = default, string p4 = default)
		{
			Dictionary<string, string> row = p3 == null ? SprData.GetSprRowByName(rayon, p2) : SprData.GetSprRowByName(rayon, p2, p3, p4);
			var record = new Dictionary<string, string>();
			foreach (KeyValuePair<string, string> column in row)
				record[column.Key.ToUpperInvariant()] = column.Value;
			return record;
		}
		public void UpdateSprAppendixDoc(int parentFormCode, int appendixFormCode, string zVIT_TYPE, string sORTNUM, bool c_DOC_SET, string userDomen) { throw new NotImplementedException(); }
		public void UpdateSprParentDoc(int parentFormCode, string zVIT_TYPE, string pERIOD_COD, bool c_DOC_SET, string userDomen) { throw new NotImplementedException(); }
		public string GetValueByFilter(string tableName, string fieldName, string filter) { throw new NotImplementedException(); }
	}
}
