using System;
using System.Drawing;
using PayInterface.Envr;

namespace PayGUI.PayEnv
{
    /// <summary>
    /// A condition on a grid column's value (of the given type, compared with the given value by the operation) under
    /// which the rows of the given band are drawn in the given colour.
    /// </summary>
    public class ColumnDrawFilter
    {
        public Type ValueType { get; private set; }
        public object Value { get; private set; }
        public TOperation Operation { get; private set; }
        public int Band { get; private set; }
        public Color Color { get; private set; }

        public ColumnDrawFilter(Type valueType, object value, TOperation operation, int band, Color color)
        {
            ValueType = valueType;
            Value = value;
            Operation = operation;
            Band = band;
            Color = color;
        }

        /// <summary>
        /// Whether the cell's value meets the condition; a value that is not set meets only NOT_SET.
        /// </summary>
        public bool IsMet(object cellValue)
        {
            bool set = cellValue != null && cellValue != DBNull.Value;
            if (Operation == TOperation.SET || Operation == TOperation.NOT_SET)
                return set == (Operation == TOperation.SET);
            if (!set)
                return false;
            int compared = ((IComparable)Convert.ChangeType(cellValue, ValueType)).CompareTo(Convert.ChangeType(Value, ValueType));
            switch (Operation)
            {
                case TOperation.EQUALLY: return compared == 0;
                case TOperation.NOT_EQUALLY: return compared != 0;
                case TOperation.ABOVE: return compared > 0;
                case TOperation.ABOVE_EQ: return compared >= 0;
                case TOperation.LESS: return compared < 0;
                case TOperation.LESS_EQ: return compared <= 0;
                default: return false;
            }
        }
    }
}
