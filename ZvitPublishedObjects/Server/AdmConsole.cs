using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitData;
using ZvitInterface.Adm;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The administrator's console's settings, published for IAdmConsole: the tables of AdmConsoleDS that the caller names,
	/// read whole (SYSLOG_SETTINGS, the one row of the log files' sending; ADMCONSLOGSETTING, a row a log) and saved whole,
	/// as the console and the client's log sender hold them. The AI page's FIRMPARAMPS has no columns in the data set nor a
	/// table in the schemas: no file shows them.
	/// </summary>
	public class AdmConsole : MarshalByRefObject, IAdmConsole
	{
		public AdmConsoleDS FillData(AdmConsoleDS ds, string[] tables)
		{
			foreach (string name in tables)
			{
				DataTable table = ds.Tables[name];
				table.Clear();
				DB.FillTableNC(table, "SELECT * FROM " + table.TableName);
				table.AcceptChanges();
			}
			return ds;
		}

		/// <summary>The named tables that changed are written again with the caller's rows (SYSLOG_SETTINGS has no key to update by).</summary>
		public void SaveChanges(object ds, string[] tables)
		{
			foreach (string name in tables)
			{
				DataTable table = ((AdmConsoleDS)ds).Tables[name];
				if (table.GetChanges() == null)
					continue;
				string columns = "", values = "";
				foreach (DataColumn column in table.Columns)
				{
					columns += (columns.Length == 0 ? "" : ", ") + column.ColumnName;
					values += (values.Length == 0 ? "@p" : ", @p") + column.Ordinal;
				}
				using (DbConnection con = DB.NewConnect())
				{
					DB.Execute(con, "DELETE FROM " + table.TableName);
					foreach (DataRow row in table.Rows)
					{
						if (row.RowState == DataRowState.Deleted)
							continue;
						var prms = new List<object>();
						foreach (DataColumn column in table.Columns)
						{
							prms.Add("p" + column.Ordinal);
							prms.Add(row[column]);
						}
						DB.Execute(con, "INSERT INTO " + table.TableName + " (" + columns + ") VALUES (" + values + ")", prms.ToArray());
					}
				}
			}
		}
	}
}
