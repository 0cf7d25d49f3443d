using System;
using System.Data;
using System.Windows.Forms;
using miveno;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.EvalByUCGS
{
	/// <summary>
	/// The import of the customs declarations' rows (the evaluation by UKT ZED codes) from an Excel sheet: its first row
	/// names the columns as the declarations' table names them (CRTDATE, PROVIDER_EDRPOU, PROVIDER_NAME, UKTZED,
	/// DESCRIPTION, UNITS, AMOUNT, PRICE, AMOUNT_PROVIDED, AMOUNT_VAT ...); each row below goes to the server's table
	/// as a new row of the current firm, through IEvalByUCGS.UpdateCD as the table's own save sends its rows.
	/// </summary>
	public static class FormEvalByUCGSImport
	{
		public static void Run()
		{
			string fileName;
			using (var ofd = new OpenFileDialog { Filter = "Excel (*.xls;*.xlsx)|*.xls;*.xlsx", Multiselect = false }) {
				if (ofd.ShowDialog() != DialogResult.OK) {
					return;
				}
				fileName = ofd.FileName;
			}
			try {
				DataTable read = null;
				new ExcelInterop().LoadSheetAsTable(fileName, 0, 0, t => read = t);
				DataTable rows = ToDeclarations(read, Client.Globals.CurrentFirm);
				if (rows.Rows.Count == 0) {
					MsgBox.Show("Файл не містить рядків", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				MELVILIA.Config.MELVILIAEnvironment.GetObject<IEvalByUCGS>().UpdateCD(rows);
				MsgBox.Show("Завантажено рядків: " + rows.Rows.Count, MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch (Exception ex) {
				MELVILIA.Config.Logger.LogException("FormEvalByUCGSImport.Run", ex);
				MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>The sheet's rows as new rows of the firm (CODE from -1 down, ORGCODE the firm); empty rows are left out.</summary>
		public static DataTable ToDeclarations(DataTable read, long idOrg)
		{
			var rows = new DataTable("CUSTDECL");
			if (read == null) {
				return rows;
			}
			rows.Columns.Add("CODE", typeof(int));
			rows.Columns.Add("ORGCODE", typeof(long));
			foreach (DataColumn c in read.Columns) {
				string name = c.ColumnName.Trim().ToUpperInvariant();
				if (!rows.Columns.Contains(name)) {
					rows.Columns.Add(name, typeof(string));
				}
			}
			int code = 0;
			foreach (DataRow src in read.Rows) {
				DataRow dst = rows.NewRow();
				bool any = false;
				foreach (DataColumn c in read.Columns) {
					string name = c.ColumnName.Trim().ToUpperInvariant();
					if (name == "CODE" || name == "ORGCODE" || src[c] == DBNull.Value) {
						continue;
					}
					dst[name] = src[c];
					any = true;
				}
				if (!any) {
					continue;
				}
				dst["CODE"] = --code;
				dst["ORGCODE"] = idOrg;
				rows.Rows.Add(dst);
			}
			return rows;
		}
	}
}
