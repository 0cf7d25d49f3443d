using System;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The comparisons the register's filter keeps of the grid's filter operators: the grid's operator
    /// is taken over by name, and only those of the same value are kept.
    /// </summary>
    [Serializable]
    public enum CustomFilterComparisionOperator
    {
        Equals = 0,
        NotEquals = 1,
        LessThan = 2,
        LessThanOrEqualTo = 3,
        GreaterThan = 4,
        GreaterThanOrEqualTo = 5,
        StartsWith = 10,
        NotStartsWith = 11,
        EndsWith = 12,
        NotEndsWith = 13,
        Contains = 14,
        DoesNotContain = 15,
    }
}
