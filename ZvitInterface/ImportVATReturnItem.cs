using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// One register of VAT-return conclusions read from an import file: the register's type, date and number, the
	/// conclusions (Docs) it lists, the document that the import made of it (ImpItem), and IsError when the register
	/// was already sent and nothing was imported.
	/// </summary>
	[Serializable]
	public class ImportVATReturnItem
	{
		public bool IsError;
		public ZDocImpItem ImpItem;
		public int RType;
		public DateTime RDate;
		public string RNum;
		public List<ImportVATReturnVNom> Docs = new List<ImportVATReturnVNom>();
	}
}
