using System;
using System.Data;
using MELVILIA.Document.Script.VB;

namespace ZvitInterface
{
	/// <summary>
	/// A data set that a document's script reads through ZDataset (IZDataSet): the document engine's ZPDataSet
	/// over the table or the first table of the set that the server or the program hands on.
	/// </summary>
	[Serializable]
	public class ZPlusDataSet : ZPDataSet
	{
		public ZPlusDataSet(DataTable table)
			: base(table)
		{
		}

		public ZPlusDataSet(DataSet dataSet)
			: base(dataSet)
		{
		}
	}
}
