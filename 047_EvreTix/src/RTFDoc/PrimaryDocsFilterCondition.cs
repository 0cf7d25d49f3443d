using System;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// A condition of the primary documents register's filter, taken from the grid's column filter:
    /// the column, the comparison and the value.
    /// </summary>
    [Serializable]
    public class PrimaryDocsFilterCondition
    {
        public string CompareName;
        public CustomFilterComparisionOperator CompareOperator;
        public object CompareValue;
    }
}
