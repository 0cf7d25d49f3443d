/*
 * Holds one list's id and its levels, in a level list created once and exposed only through a
 * getter.
 */
using System.Collections.Generic;

namespace MELVILIA.DocEngine
{
	public class ListTableItem
    {
        public long Id;
        public List<ListLevel> ListLevels
        {
            get
            {
                return _ListLevels;
            }
        }

        private List<ListLevel> _ListLevels = new List<ListLevel>();
    }
}
