using System;
using System.Data;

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
					// the bank documents' key, which their extraction rows (EXTRACTION.IDPARENT) name
					cfg.Fields.Add(new FieldDescription() { Name = "CODE", FieldType = typeof(long), Visual = false });
					cfg.IsDataSet = true;
					break;
				case GalsaRixTypes.ExciseEquipRst:
				case GalsaRixTypes.ExciseLicence:
				case GalsaRixTypes.ELS_FENOTICE:
				case GalsaRixTypes.DocList:
				case GalsaRixTypes.ZRIPAZV:
					cfg.IsDataSet = true;
					break;
				default:
					foreach (DataColumn column in new ZvitData.V2.DFDocsDS.GALSARIXDataTable().Columns)
						cfg.Fields.Add(new FieldDescription() { Name = column.ColumnName, FieldType = column.DataType, Visual = true });
					break;
			}
			return cfg;
		}

		/// <summary>
		/// An empty source of the register's rows: a table with a column for each field that is not only a summary's
		/// (GALSARIX), in a data set as its "query" table when the register binds a data set; the bank register's data set
		/// also holds its documents' extraction rows (EXTRACTION, by IDPARENT), as the server gives them.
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
			if (RstType == GalsaRixTypes.BankInc)
				ds.Tables.Add("EXTRACTION").Columns.Add("IDPARENT", typeof(long));
			return ds;
		}
	}
}
