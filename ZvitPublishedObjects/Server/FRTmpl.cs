using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's report templates (FastReport), published for IFRTmpl: the system templates of
	/// FRSYSTMPL, each of a subsystem under a code that no other system template has, and the user
	/// templates of FRUSERTMPL, made from them. A row tells which it is by SYSTEM (1 or 0); the
	/// template itself (TMPL) is the FRX text as the client stores it. The select commands of the
	/// templates' data sources run here, on the database that global.xml names.
	/// </summary>
	public class FRTmpl : MarshalByRefObject, IFRTmpl
	{
		private const string Columns = "CODE, CHARCODE, NAME, SUBSYSTEM, STAN, CRTDATE, MODDATE";

		private static string Table(bool system)
		{
			return system ? "FRSYSTMPL" : "FRUSERTMPL";
		}

		/// <summary>
		/// Every template, system ones first; onlyActive leaves out those whose state is off.
		/// </summary>
		public DataTable GetRst(bool onlyActive)
		{
			string where = onlyActive ? " WHERE STAN = @stan" : "";
			object[] p = onlyActive ? new object[] { "stan", true } : new object[0];
			var rst = new DataTable("FRTMPL");
			using (DbConnection con = DB.NewConnect())
				DB.FillTable(con, rst, "SELECT 1 AS SYSTEM, " + Columns + " FROM FRSYSTMPL" + where
					+ " UNION ALL SELECT 0 AS SYSTEM, " + Columns + " FROM FRUSERTMPL" + where + " ORDER BY 1 DESC, 4", p);
			DB.TabColsToUpper(rst);
			rst.Columns.Add("SUBSYSTEMNAME", typeof(string));
			foreach (DataRow row in rst.Rows)
				if (row["SUBSYSTEM"] != DBNull.Value)
					row["SUBSYSTEMNAME"] = ((SubSystems)Convert.ToInt32(row["SUBSYSTEM"])).ToString();
			rst.AcceptChanges();
			return rst;
		}

		/// <summary>
		/// The template's row with its FRX (TMPL); no row when there is no such template.
		/// </summary>
		public DataTable GetTmpl(int iDTmpl, int system)
		{
			var tmpl = new DataTable("FRTMPL");
			using (DbConnection con = DB.NewConnect())
				DB.FillTable(con, tmpl, "SELECT " + system + " AS SYSTEM, " + Columns + ", TMPL FROM " + Table(system == 1) + " WHERE CODE = @code", "code", (long)iDTmpl);
			DB.TabColsToUpper(tmpl);
			return tmpl;
		}

		/// <summary>
		/// Writes each row's name and template: a system template and a stored user template by its
		/// code, a user template without a code (CODE -1, as an import leaves it) as a new one.
		/// </summary>
		public void SaveTmpl(DataTable dataTable)
		{
			using (DbConnection con = DB.NewConnect())
				foreach (DataRow row in dataTable.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
						continue;
					bool system = Convert.ToInt32(row["SYSTEM"]) == 1;
					long code = Convert.ToInt64(row["CODE"]);
					if (!system && code <= 0)
						DB.Execute(con, "INSERT INTO FRUSERTMPL (CODE, " + Columns.Substring(6) + ", TMPL) VALUES (@code, @charcode, @name, @subsystem, @stan, @crtdate, @moddate, @tmpl)",
							"code", DB.Gen_Id(con, "GEN_FRUSERTMPL_ID"), "charcode", row["CHARCODE"], "name", row["NAME"], "subsystem", Value(row, "SUBSYSTEM"),
							"stan", true, "crtdate", DateTime.Now, "moddate", DateTime.Now, "tmpl", row["TMPL"]);
					else
						DB.Execute(con, "UPDATE " + Table(system) + " SET NAME = @name, TMPL = @tmpl, MODDATE = @moddate WHERE CODE = @code",
							"name", row["NAME"], "tmpl", row["TMPL"], "moddate", DateTime.Now, "code", code);
				}
		}

		private static object Value(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
		}

		/// <summary>
		/// A new, empty system template of the subsystem; code -1 takes the next free code. -1 when
		/// a system template of that code, or with that character code, already stands.
		/// </summary>
		public int AddSystemTmpl(SubSystems subSys, string charCode, string name, int p4)
		{
			using (DbConnection con = DB.NewConnect())
			{
				if (Convert.ToInt64(DB.ExecuteScalar(con, "SELECT COUNT(*) FROM FRSYSTMPL WHERE CHARCODE = @charcode OR CODE = @code", "charcode", charCode, "code", (long)p4)) > 0)
					return -1;
				long code = p4 > 0 ? p4 : DB.Gen_Id(con, "GEN_FRSYSTMPL_ID");
				DB.Execute(con, "INSERT INTO FRSYSTMPL (" + Columns + ") VALUES (@code, @charcode, @name, @subsystem, @stan, @crtdate, @moddate)",
					"code", code, "charcode", charCode, "name", name, "subsystem", (int)subSys, "stan", true, "crtdate", DateTime.Now, "moddate", DateTime.Now);
				return (int)code;
			}
		}

		/// <summary>
		/// A user template made from the system template idTmpl: its subsystem and FRX, under the
		/// character code and name given. Its code is returned.
		/// </summary>
		public int AddTmpl(int idTmpl, string charCode, string name)
		{
			using (DbConnection con = DB.NewConnect())
			{
				long code = DB.Gen_Id(con, "GEN_FRUSERTMPL_ID");
				DB.Execute(con, "INSERT INTO FRUSERTMPL (" + Columns + ", TMPL) SELECT @code, @charcode, @name, SUBSYSTEM, @stan, @crtdate, @moddate, TMPL FROM FRSYSTMPL WHERE CODE = @id",
					"code", code, "charcode", charCode, "name", name, "stan", true, "crtdate", DateTime.Now, "moddate", DateTime.Now, "id", (long)idTmpl);
				return (int)code;
			}
		}

		/// <summary>
		/// A copy of the template beside it, of the same kind; the copy's code is returned.
		/// </summary>
		public int CopyTmpl(int idTmpl, int system)
		{
			using (DbConnection con = DB.NewConnect())
			{
				long code = DB.Gen_Id(con, "GEN_" + Table(system == 1) + "_ID");
				DB.Execute(con, "INSERT INTO " + Table(system == 1) + " (" + Columns + ", TMPL) SELECT @code, CHARCODE, NAME, SUBSYSTEM, STAN, @crtdate, @moddate, TMPL FROM " + Table(system == 1) + " WHERE CODE = @id",
					"code", code, "crtdate", DateTime.Now, "moddate", DateTime.Now, "id", (long)idTmpl);
				return (int)code;
			}
		}

		/// <summary>
		/// Deletes a user template; system templates stay.
		/// </summary>
		public void DelTmpl(int idTmpl)
		{
			using (DbConnection con = DB.NewConnect())
				DB.Execute(con, "DELETE FROM FRUSERTMPL WHERE CODE = @code", "code", (long)idTmpl);
		}

		public void SaveTmplStan(int currentIDTmpl, bool p2, bool p3)
		{
			using (DbConnection con = DB.NewConnect())
				DB.Execute(con, "UPDATE " + Table(p3) + " SET STAN = @stan WHERE CODE = @code", "stan", p2, "code", (long)currentIDTmpl);
		}

		/// <summary>
		/// The rows of a template's select command, its parameters by name.
		/// </summary>
		public DataTable GetTable(string selectCommand, Dictionary<string, object> dictionary)
		{
			var table = new DataTable();
			using (DbConnection con = DB.NewConnect())
				DB.FillTable(con, table, selectCommand, Params(dictionary));
			return table;
		}

		/// <summary>
		/// The columns of a template's select command, without its rows.
		/// </summary>
		public DataTable GetTableSchema(string selectCommand, Dictionary<string, object> dictionary)
		{
			var table = new DataTable();
			using (DbConnection con = DB.NewConnect())
			using (DbCommand cmd = DB.PrepareCommand(con, selectCommand, Params(dictionary)))
			using (DbDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
				table.Load(reader);
			return table;
		}

		private static object[] Params(Dictionary<string, object> dictionary)
		{
			var p = new List<object>();
			foreach (KeyValuePair<string, object> item in dictionary)
			{
				p.Add(item.Key);
				p.Add(item.Value ?? DBNull.Value);
			}
			return p.ToArray();
		}

		public string GetEDRPOUByGrpId(object gRPPARENT) { throw new NotImplementedException(); }

		public ZvitInterface.RTFDoc.ZRTFTemplateImplData OpenRTFTemplate(string charcode, object currentFirm, string templateGuid, object userID, string ownerEDRPOU) { throw new NotImplementedException(); }

		public ZvitData.RdFldTransferDS SaveFldTransferSettinsg(ZvitData.RdFldTransferDS ds) { throw new NotImplementedException(); }

		public void SaveRTFTemplate(ZvitInterface.RTFDoc.ZRTFTemplateImplData tmplData) { throw new NotImplementedException(); }
	}
}
