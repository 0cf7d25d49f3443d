/*
 * Holds the document's lists in a list created once and exposed only through a getter.
 */
using System.Collections.Generic;

namespace MELVILIA.DocEngine
{
	public class ListTable
    {
        public List<ListTableItem> Lists
        {
            get
            {
                return _Lists;
            }
        }

        private List<ListTableItem> _Lists = new List<ListTableItem>();
    }
}
