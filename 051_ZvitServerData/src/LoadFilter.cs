/*
 * A list of column-name and value conditions, tagged with a reference type that starts as
 * UNDEFINED.
 */
using System.Collections.Generic;
using ZvitInterface.Backup;

namespace ZvitServerData
{
    public class LoadFilterItem
    {
        public string ColumnName;
        public object Value;
        /// <summary>
        /// False unless set through the three-argument constructor.
        /// </summary>
        public bool IsNotNull;

        public LoadFilterItem(string name, object value)
        {
            ColumnName = name;
            Value = value;
        }

        /// <summary>
        /// Chains to the two-argument constructor before setting IsNotNull.
        /// </summary>
        public LoadFilterItem(string name, object value, bool isNotNull)
            : this(name, value)
        {
            IsNotNull = isNotNull;
        }
    }

    public class LoadFilter : List<LoadFilterItem>
    {
        private TableRefList.ERefType _FilterType = TableRefList.ERefType.UNDEFINED;

        public TableRefList.ERefType FilterType
        {
            get { return _FilterType; }
            set { _FilterType = value; }
        }
    }
}
