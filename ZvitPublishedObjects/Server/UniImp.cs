using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using NPOI.SS.UserModel;
using ZvData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The universal import of documents, published for IUniImp, over the tables of the database that global.xml names:
	/// the import templates (IUTEMPLATE: the form or primary document's template it fills, the file kind, the columns
	/// of the EDRPOU, period date and type), their files' tables (IUTMPLTST) with the file's columns mapped to the
	/// document's fields (IUTMPLFLD), and the columns that tell the documents apart (IUTMPLPKDC). The files come up in
	/// chunks (SaveFile) into the server's temporary folder; ImportDoc reads their rows (Excel, through NPOI; DBF, through
	/// ZvitInterface.DBF.TDBFImport in the code page the file marks) and makes a document of the form for each key (IReps'
	/// CreateDocument, OpenDocument and Save). Templates of codes above 10000000 are the system ones. Primary documents'
	/// templates throw NotImplementedException.
	/// </summary>
	public class UniImp : MarshalByRefObject, IUniImp
	{
		/// <summary>The rows of a query, the columns named in upper case.</summary>
		private static DataTable Rows(string name, string sql, params object[] prms)
		{
			DataTable table = new DataTable(name);
			DB.FillTableNC(table, sql, prms);
			foreach (DataColumn column in table.Columns)
				column.ColumnName = column.ColumnName.ToUpper();
			return table;
		}

		public bool CheckExistsTmplCode(int codeTmpl)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM IUTEMPLATE WHERE CODE = @code", "code", codeTmpl)) > 0;
		}

		public DataTable GetTemplateList(long currentFirm)
		{
			return Rows("IUTEMPLATE", "SELECT CODE, NAME FROM IUTEMPLATE WHERE IDORG = @org OR IDORG IS NULL ORDER BY NAME", "org", currentFirm);
		}

		public int GetTmplTabCnt(int tmplCode)
		{
			return (int)TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM IUTMPLTST WHERE TMPL = @code", "code", tmplCode));
		}

		public DataTable GetTmplFormCodeAndFileType(int tmplCode)
		{
			return Rows("IUTEMPLATE", "SELECT FORMCODE, IMPTYPE FROM IUTEMPLATE WHERE CODE = @code", "code", tmplCode);
		}

		/// <summary>The template that fills the primary document of the character code; 0 for none.</summary>
		public int GetTmplCodeByCharCode(string tmplCharCode)
		{
			return (int)TypedRows.Long(DB.ExecuteScalarNC("SELECT MIN(CODE) FROM IUTEMPLATE WHERE CHARCODE = @charcode", "charcode", tmplCharCode));
		}

		/// <summary>
		/// The template with its files' tables (relMAIN), their mapped fields (relTMPL) and key columns (relMAINPK);
		/// the tables' columns alone for a code of no template. Rows added on the client take codes below 0 until saved.
		/// </summary>
		public DataSet GetTemplateByCode(int codeTmpl)
		{
			DataSet ds = new DataSet("IUTMPL");
			ds.Tables.Add(Rows("IUTEMPLATE", "SELECT * FROM IUTEMPLATE WHERE CODE = @code", "code", codeTmpl));
			ds.Tables.Add(Rows("IUTMPLTST", "SELECT * FROM IUTMPLTST WHERE TMPL = @code ORDER BY CODE", "code", codeTmpl));
			ds.Tables.Add(Rows("IUTMPLFLD", "SELECT F.* FROM IUTMPLFLD F JOIN IUTMPLTST T ON T.CODE = F.TMPLST WHERE T.TMPL = @code ORDER BY F.CODE", "code", codeTmpl));
			ds.Tables.Add(Rows("IUTMPLPKDC", "SELECT * FROM IUTMPLPKDC WHERE TMPL = @code ORDER BY CODE", "code", codeTmpl));
			foreach (DataTable table in ds.Tables)
			{
				DataColumn code = table.Columns["CODE"];
				code.AutoIncrement = true;
				code.AutoIncrementSeed = -1;
				code.AutoIncrementStep = -1;
				table.PrimaryKey = new[] { code };
			}
			ds.Relations.Add("relMAIN", ds.Tables["IUTEMPLATE"].Columns["CODE"], ds.Tables["IUTMPLTST"].Columns["TMPL"]);
			ds.Relations.Add("relMAINPK", ds.Tables["IUTEMPLATE"].Columns["CODE"], ds.Tables["IUTMPLPKDC"].Columns["TMPL"]);
			ds.Relations.Add("relTMPL", ds.Tables["IUTMPLTST"].Columns["CODE"], ds.Tables["IUTMPLFLD"].Columns["TMPLST"]);
			return ds;
		}

		/// <summary>
		/// Saves the template the card changed: a new one takes its code from GEN_IUTEMPLATE_ID; its tables, fields
		/// and key columns are written anew. The card's data set names no firm, so a new template keeps none (IDORG)
		/// and every firm's list shows it.
		/// </summary>
		public void UpdateTemplate(DataSet dsTmpl)
		{
			string[] main = { "NAME", "IMPTYPE", "FORMCODE", "CHARCODE", "GUID", "ISUSERTMPL", "PKEDRPOU", "PKPERDATE", "PKPERTYPE", "NODOUBLE" };
			using (DbConnection con = DB.NewConnect())
			foreach (DataRow tmpl in dsTmpl.Tables["IUTEMPLATE"].Rows)
			{
				if (tmpl.RowState == DataRowState.Deleted)
					continue;
				long code = Convert.ToInt64(tmpl["CODE"]);
				if (code <= 0)
				{
					code = DB.Gen_Id(con, "GEN_IUTEMPLATE_ID");
					DB.Execute(con, "INSERT INTO IUTEMPLATE (CODE) VALUES (@code)", "code", code);
				}
				List<object> prms = new List<object>();
				foreach (string field in main)
				{
					prms.Add(field);
					prms.Add(tmpl.Table.Columns.Contains(field) ? tmpl[field] : DBNull.Value);
				}
				prms.Add("code");
				prms.Add(code);
				DB.Execute(con, "UPDATE IUTEMPLATE SET NAME = @NAME, IMPTYPE = @IMPTYPE, FORMCODE = @FORMCODE, CHARCODE = @CHARCODE, GUID = @GUID, ISUSERTMPL = @ISUSERTMPL,"
					+ " PKEDRPOU = @PKEDRPOU, PKPERDATE = @PKPERDATE, PKPERTYPE = @PKPERTYPE, NODOUBLE = @NODOUBLE WHERE CODE = @code", prms.ToArray());
				DB.Execute(con, "DELETE FROM IUTMPLFLD WHERE TMPLST IN (SELECT CODE FROM IUTMPLTST WHERE TMPL = @code)", "code", code);
				DB.Execute(con, "DELETE FROM IUTMPLTST WHERE TMPL = @code", "code", code);
				DB.Execute(con, "DELETE FROM IUTMPLPKDC WHERE TMPL = @code", "code", code);
				foreach (DataRow tab in tmpl.GetChildRows("relMAIN"))
				{
					long tabCode = DB.Gen_Id(con, "GEN_IUTEMPLATE_ID");
					DB.Execute(con, "INSERT INTO IUTMPLTST (CODE, TMPL, FILENAME) VALUES (@code, @tmpl, @file)", "code", tabCode, "tmpl", code, "file", tab["FILENAME"]);
					foreach (DataRow fld in tab.GetChildRows("relTMPL"))
						DB.Execute(con, "INSERT INTO IUTMPLFLD (CODE, TMPLST, FLDIMP, FLDIMPTP, FLDDOC, FLDDOCTP, FLDDOCCAP, FLDDOCTBNM) VALUES"
							+ " (@code, @tab, @fldimp, @fldimptp, @flddoc, @flddoctp, @flddoccap, @flddoctbnm)", "code", DB.Gen_Id(con, "GEN_IUTEMPLATE_ID"), "tab", tabCode,
							"fldimp", fld["FLDIMP"], "fldimptp", fld["FLDIMPTP"], "flddoc", fld["FLDDOC"], "flddoctp", fld["FLDDOCTP"], "flddoccap", fld["FLDDOCCAP"], "flddoctbnm", fld["FLDDOCTBNM"]);
				}
				foreach (DataRow pk in tmpl.GetChildRows("relMAINPK"))
					DB.Execute(con, "INSERT INTO IUTMPLPKDC (CODE, TMPL, PKFLDNM) VALUES (@code, @tmpl, @fld)", "code", DB.Gen_Id(con, "GEN_IUTEMPLATE_ID"), "tmpl", code, "fld", pk["PKFLDNM"]);
			}
		}

		/// <summary>The kinds of documents a template fills: the reports' forms, the registers of tax invoices' (2) and primary documents (5).</summary>
		public object GetDocTypToImport()
		{
			DataTable types = new DataTable("DOCTYPE");
			types.Columns.Add("CODE", typeof(int));
			types.Columns.Add("NAME", typeof(string));
			types.Rows.Add(1, "Звітність");
			types.Rows.Add(2, "Реєстри податкових накладних");
			types.Rows.Add(5, "Первинні документи");
			return types;
		}

		public int GetDocTypeByFormcode(int fr)
		{
			return NaklFunction.IsRNNForm(fr) ? 2 : 1;
		}

		/// <summary>
		/// The documents of the kind a template may fill (FRM their form's code, or the character code of a primary
		/// document's template: the common ones and the firm's own).
		/// </summary>
		public object GetDocsToImport(int docType, object currentFirm, object currentFirmEDRPOU)
		{
			if (docType == 5)
				return Rows("DOCS", "SELECT CODE, CHARCODE AS FRM, CHARCODE, NAME AS FORMNAME, GUID, OWNEREDRPOU, 1 AS USRTMPL FROM RDUSERTMPL WHERE ORGCODE = @org"
					+ " UNION ALL SELECT CODE, CHARCODE, CHARCODE, NAME, NULL, NULL, 0 FROM RDSYSTMPL ORDER BY 4", "org", Convert.ToInt64(currentFirm));
			DataTable forms = Rows("DOCS", "SELECT CODE, CODE AS FRM, CHARCODE, NAME AS FORMNAME, CAST(NULL AS VARCHAR(50)) AS GUID, CAST(NULL AS VARCHAR(20)) AS OWNEREDRPOU,"
				+ " 0 AS USRTMPL FROM FORM ORDER BY NAME");
			foreach (DataRow form in forms.Select())
				if (GetDocTypeByFormcode(Convert.ToInt32(form["CODE"])) != docType)
					form.Delete();
			forms.AcceptChanges();
			return forms;
		}

		public bool ExistsUserPrimaryDocTmpl(object charCode, object globalTmplGUID, object currentFirm)
		{
			string guid = globalTmplGUID as string;
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM RDUSERTMPL WHERE CHARCODE = @charcode AND ORGCODE = @org" + (guid == null ? "" : " AND GUID = @guid"),
				"charcode", Convert.ToString(charCode), "org", Convert.ToInt64(currentFirm), "guid", (object)guid ?? DBNull.Value)) > 0;
		}

		/// <summary>
		/// The template's settings for the import of the template FormCode: its form's code in FormCode (0 for a primary
		/// document's), the file kind, the columns of the EDRPOU, period and keys, and its files' tables in their order.
		/// </summary>
		public UniversalImportDocPrms GetTemplateParams(UniversalImportDocPrms uidp)
		{
			DataSet ds = GetTemplateByCode(uidp.FormCode);
			DataRow tmpl = ds.Tables["IUTEMPLATE"].Rows[0];
			uidp.FormCode = tmpl.IsNull("FORMCODE") ? 0 : Convert.ToInt32(tmpl["FORMCODE"]);
			uidp.CharCode = tmpl["CHARCODE"] as string;
			uidp.GlobalTmplGUID = tmpl["GUID"] as string;
			uidp.IsUserTmpl = !tmpl.IsNull("ISUSERTMPL") && Convert.ToInt32(tmpl["ISUSERTMPL"]) == 1;
			uidp.IMPTYPE = tmpl.IsNull("IMPTYPE") ? (short)0 : Convert.ToInt16(tmpl["IMPTYPE"]);
			uidp.PKEDRPOU = tmpl["PKEDRPOU"] as string;
			uidp.PKPERDATE = tmpl["PKPERDATE"] as string;
			uidp.PKPERTYPE = tmpl["PKPERTYPE"] as string;
			uidp.LstPrimaryKeys = new List<string>();
			foreach (DataRow pk in tmpl.GetChildRows("relMAINPK"))
				uidp.LstPrimaryKeys.Add(pk["PKFLDNM"] as string);
			uidp.LstTables = new List<UITable>();
			foreach (DataRow tab in tmpl.GetChildRows("relMAIN"))
			{
				UITable table = new UITable { DictFields = new Dictionary<UIFileFields, UIDocFields>() };
				foreach (DataRow fld in tab.GetChildRows("relTMPL"))
					if (!fld.IsNull("FLDDOC"))
						table.DictFields.Add(new UIFileFields(fld["FLDIMP"] as string, fld["FLDIMPTP"] as string),
							new UIDocFields { UIFieldName = fld["FLDDOC"] as string, UIFieldType = fld["FLDDOCTP"] as string, UITableName = fld["FLDDOCTBNM"] as string });
				uidp.LstTables.Add(table);
			}
			return uidp;
		}

		/// <summary>
		/// Writes a chunk of the file fileNumber of the list into its file in the server's temporary folder (a new one,
		/// of the client file's extension, at its first chunk); gives the list with the server's names.
		/// </summary>
		public List<FileNamesSrv> SaveFile(string p1, byte[] fileBuffer, long readbyte, int firstLastFileNM, List<FileNamesSrv> lstFNs)
		{
			FileNamesSrv file = lstFNs[firstLastFileNM];
			if (String.IsNullOrEmpty(file.serverFileName))
				file.serverFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + p1);
			using (FileStream fs = new FileStream(file.serverFileName, FileMode.Append, FileAccess.Write))
				fs.Write(fileBuffer, 0, (int)readbyte);
			return lstFNs;
		}

		public void DeleteFiles(List<FileNamesSrv> lstFileNames)
		{
			foreach (FileNamesSrv file in lstFileNames)
				if (!String.IsNullOrEmpty(file.serverFileName) && File.Exists(file.serverFileName))
					File.Delete(file.serverFileName);
		}

		/// <summary>The rows of the first sheet of an Excel file, by the names of its first row's columns.</summary>
		private static DataTable ReadSheet(string fileName)
		{
			DataTable rows = new DataTable();
			using (FileStream fs = File.OpenRead(fileName))
			{
				ISheet sheet = WorkbookFactory.Create(fs).GetSheetAt(0);
				IRow head = sheet.GetRow(0);
				foreach (ICell cell in head.Cells)
					rows.Columns.Add(cell.StringCellValue, typeof(object));
				for (int r = 1; r <= sheet.LastRowNum; r++)
				{
					IRow row = sheet.GetRow(r);
					if (row == null)
						continue;
					DataRow values = rows.NewRow();
					foreach (ICell cell in head.Cells)
					{
						ICell value = row.GetCell(cell.ColumnIndex);
						if (value == null || value.CellType == CellType.Blank)
							continue;
						values[cell.ColumnIndex] = value.CellType == CellType.Numeric
							? (DateUtil.IsCellDateFormatted(value) ? (object)value.DateCellValue : value.NumericCellValue) : value.ToString();
					}
					rows.Rows.Add(values);
				}
			}
			return rows;
		}

		/// <summary>The file's value as the document's column takes it.</summary>
		private static object As(object value, Type type)
		{
			if (value == DBNull.Value || value as string == string.Empty)
				return DBNull.Value;
			if (type == typeof(DateTime) && value is string)
				return DateTime.Parse((string)value, CultureInfo.GetCultureInfo("uk-UA"));
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Imports the uploaded files' rows into documents of the template's form (GetTemplateParams gave the settings):
		/// the firm's rows (its EDRPOU) of one period and key make one document, the main table's fields from its
		/// rows, a row of another table for each. Gives the protocol: the rows left out and the number of documents.
		/// </summary>
		public string ImportDoc(UniversalImportDocPrms importDocParams)
		{
			UniversalImportDocPrms p = importDocParams;
			if (p.FormCode <= 0)
				throw new NotImplementedException();
			bool dbf = (FileExtExpSAPType)p.IMPTYPE == FileExtExpSAPType.DBF;
			IReps reps = new Reps();
			StringBuilder proto = new StringBuilder();
			Dictionary<string, ZDocumentImplData> docs = new Dictionary<string, ZDocumentImplData>();
			for (int f = 0; f < p.LstFileNames.Count; f++)
			{
				FileNamesSrv file = p.LstFileNames[f];
				DataTable rows = dbf ? ZvitInterface.DBF.TDBFImport.GetDataTable(file.serverFileName, CodePage.CP_Unknown) : ReadSheet(file.serverFileName);
				UITable table = p.LstTables[file.UITableIndex < 0 ? f : file.UITableIndex];
				for (int r = 0; r < rows.Rows.Count; r++)
				{
					DataRow row = rows.Rows[r];
					if (Convert.ToString(row[p.PKEDRPOU]) != p.CurrentFirmEDRPOU)
					{
						proto.AppendLine(String.Format("{0}, рядок {1}: ЄДРПОУ {2} не є ЄДРПОУ підприємства", file.clientFileName, r + (dbf ? 1 : 2), row[p.PKEDRPOU]));
						continue;
					}
					DateTime perDate = Convert.ToDateTime(As(row[p.PKPERDATE], typeof(DateTime)));
					EPeriodType perType = (EPeriodType)Convert.ToInt32(row[p.PKPERTYPE]);
					string key = perType + "|" + perDate.ToString("yyyyMMdd");
					foreach (string pk in p.LstPrimaryKeys)
						key += "|" + row[pk];
					ZDocumentImplData doc;
					if (!docs.TryGetValue(key, out doc))
					{
						long card = reps.CreateDocument(new DocCrtParam { IDOrg = p.IDOrg, OrgEDRPOU = p.CurrentFirmEDRPOU, FormCode = p.FormCode, PerType = perType, PerDate = perDate, CrtUserId = p.UserID });
						docs[key] = doc = reps.OpenDocument(card, true);
					}
					DataSet values = doc.GetDocumentDS();
					Dictionary<string, DataRow> target = new Dictionary<string, DataRow>();
					foreach (KeyValuePair<UIFileFields, UIDocFields> fld in table.DictFields)
					{
						string tableName = String.IsNullOrEmpty(fld.Value.UITableName) ? "MAIN" : fld.Value.UITableName;
						DataRow docRow;
						if (!target.TryGetValue(tableName, out docRow))
						{
							DataTable docTable = values.Tables[tableName];
							target[tableName] = docRow = tableName == "MAIN" && docTable.Rows.Count > 0 ? docTable.Rows[0] : docTable.Rows.Add();
						}
						docRow[fld.Value.UIFieldName] = As(row[fld.Key.UIFieldName], docRow.Table.Columns[fld.Value.UIFieldName].DataType);
					}
				}
			}
			foreach (ZDocumentImplData doc in docs.Values)
				reps.Save(doc, false);
			proto.AppendLine("Всього оброблено документів: " + docs.Count);
			return proto.ToString();
		}
	}
}
