using System;
using System.Collections.Generic;
using MELVILIA.Document;
using MELVILIA.Document.Data;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// One side of a multi-sided document's route: its EDRPOU and department. A template names the fields that hold
	/// them; a document lists its sides in its route table TAB9000 (DOCROUTE_EDRPOU, DOCROUTE_DEPT).
	/// </summary>
	[Serializable]
	public class DocRouteSide
	{
		public string SideEDRPOU;
		public string SideDept;

		/// <summary>The sides of the document's route table, in its rows' order; empty when the document has none.</summary>
		public static List<DocRouteSide> FormListFromVisualDocument(VisualDocument doc)
		{
			List<DocRouteSide> sides = new List<DocRouteSide>();
			IDocumentTable table = doc == null ? null : doc.GetTable("TAB9000");
			if (table == null)
				return sides;
			for (int i = 0; i < table.GetRowCount(); i++)
			{
				IDocumentRow row = table.GetRow(i);
				sides.Add(new DocRouteSide { SideEDRPOU = Text(row.GetValue("DOCROUTE_EDRPOU")), SideDept = Text(row.GetValue("DOCROUTE_DEPT")) });
			}
			return sides;
		}

		/// <summary>True when a side of the document's route has no EDRPOU yet.</summary>
		public static bool AnySideIsEmpty(VisualDocument doc)
		{
			foreach (DocRouteSide side in FormListFromVisualDocument(doc))
			{
				if (string.IsNullOrWhiteSpace(side.SideEDRPOU))
					return true;
			}
			return false;
		}

		private static string Text(object value)
		{
			return value == null || value is DBNull ? null : value.ToString();
		}
	}
}
