/*
 * Ties an override id to a list id and a level, together with the levels it replaces.
 */
using System.Collections.Generic;

namespace MELVILIA.DocEngine
{
	public class ListOverride
	{
		public int Id;

		public int ListId;
		public int Level;

        public List<ListLevel> ListLevelOverrides = new List<ListLevel>();
	}
}
