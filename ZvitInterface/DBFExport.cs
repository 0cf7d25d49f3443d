using System.Collections.Generic;
using System.Data;

namespace ZvitInterface
{
	/// <summary>
	/// The export of a form's data set to dBase files by its setup (the template's ".ext" file), as the form editor and
	/// the issuers' export call it: the setup engine TDBFExport in the dBase format. The named parameters are handed to
	/// the setup's script as data sets of their own, each of one table of one row named after the parameter (the
	/// period's year, quarter and the state body's codes: <c>set p = PERIOD.GetTable("PERIOD")</c>), the statements the
	/// engine reads (thin evidence: no setup of the tree shows how its script reads them).
	/// </summary>
	public class DBFExport : DBF.TDBFExport
	{
		public DBFExport()
			: base(false)
		{
		}

		public void Execute(DataSet[] data, string dir, DBFExportParametr[] parameters)
		{
			List<DataSet> sets = new List<DataSet>(data);
			foreach (DBFExportParametr parameter in parameters)
			{
				DataSet set = new DataSet(parameter.ParametrName);
				DataTable table = set.Tables.Add(parameter.ParametrName);
				table.Columns.Add("PerYear");
				table.Columns.Add("PerQuart");
				table.Columns.Add("KVK");
				table.Columns.Add("KTVK");
				DBFParametr value = parameter.ParametrValue;
				table.Rows.Add(value.PerYear, value.PerQuart, value.KVK, value.KTVK);
				sets.Add(set);
			}
			Execute(sets.ToArray(), dir);
		}
	}
}
