using System;
using System.Data;
using MELVILIA.Document.Script.VB;

namespace ZvitInterface
{
	/// <summary>
	/// A data set handed to the calculation scripts (ZDataset over IZDataSet): the payroll's script functions wrap the
	/// server's tables in it, so it reads them as ZPDataSet does.
	/// </summary>
	[Serializable]
	public class ZPlusDataSet : ZPDataSet
	{
		public ZPlusDataSet(DataSet z_ds) : base(z_ds)
		{
		}

		/// <summary>
		/// One table: it is read in a data set of its own (a copy when it already belongs to one).
		/// </summary>
		public ZPlusDataSet(DataTable table) : base(new DataSet { Tables = { table.DataSet == null ? table : table.Copy() } })
		{
		}
	}
}
