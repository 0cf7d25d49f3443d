using System;
using System.Collections.Generic;
using System.Xml;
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

		/// <summary>The side's name as the route table holds it (DOCROUTE_NAME).</summary>
		public string SideName;

		/// <summary>The side's line in the route table.</summary>
		public int Position = -1;

		/// <summary>True for the side next after the signer's: it gets the signed document itself to sign in turn.</summary>
		public bool PassForward;

		/// <summary>
		/// The sides of the route table (rows of TAB 9000, one LINE a side) of the document element the reader stands
		/// on, ordered by line.
		/// </summary>
		public static List<DocRouteSide> GetRouteSides(XmlReader reader)
		{
			SortedDictionary<int, DocRouteSide> sides = new SortedDictionary<int, DocRouteSide>();
			using (XmlReader document = reader.ReadSubtree())
			{
				while (document.Read())
				{
					if (document.NodeType != XmlNodeType.Element || document.Name.ToUpper() != "ROW" || document.GetAttribute("TAB") != "9000")
						continue;
					int line;
					if (!int.TryParse(document.GetAttribute("LINE"), out line))
						continue;
					string name = (document.GetAttribute("NAME") ?? string.Empty).ToUpper();
					string value = null;
					using (XmlReader row = document.ReadSubtree())
					{
						if (row.ReadToFollowing("VALUE"))
							value = row.ReadElementContentAsString();
					}
					DocRouteSide side;
					if (!sides.TryGetValue(line, out side))
						sides.Add(line, side = new DocRouteSide { Position = line });
					switch (name)
					{
						case "DOCROUTE_EDRPOU": side.SideEDRPOU = value; break;
						case "DOCROUTE_DEPT": side.SideDept = value; break;
						case "DOCROUTE_NAME": side.SideName = value; break;
					}
				}
			}
			return new List<DocRouteSide>(sides.Values);
		}

		/// <summary>
		/// The sides an answer of the side at the position goes to: every other side of the route; on signing
		/// (signed), the side next after it is marked to get the document passed forward, and haveToPassForward tells
		/// whether there is one.
		/// </summary>
		public static List<DocRouteSide> GetCurrentDocRoutSides(List<DocRouteSide> sides, bool signed, int currentPosition, ref bool haveToPassForward)
		{
			List<DocRouteSide> result = new List<DocRouteSide>();
			haveToPassForward = false;
			for (int i = 0; i < sides.Count; i++)
			{
				if (i == currentPosition)
					continue;
				DocRouteSide side = sides[i];
				side.PassForward = signed && i == currentPosition + 1;
				haveToPassForward |= side.PassForward;
				result.Add(side);
			}
			return result;
		}

		/// <summary>As above, for the side found by its EDRPOU and department (none found: the answer goes to all sides).</summary>
		public static List<DocRouteSide> GetCurrentDocRoutSides(List<DocRouteSide> sides, bool signed, string edrpou, string dept, ref bool haveToPassForward)
		{
			int position = sides.FindIndex(s => s.SideEDRPOU == edrpou && (s.SideDept ?? string.Empty) == dept);
			return GetCurrentDocRoutSides(sides, signed, position, ref haveToPassForward);
		}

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
