using System;
using Infragistics.Win;

namespace EvreTix.Spr
{
    /// <summary>
    /// The data filter of a date column edited as text (the partner card's contract date): an empty or unset date
    /// (DBNull, DateTime.MinValue) shows as empty, and empty text is stored as DBNull.
    /// </summary>
    public class DateFieldEditorDataFilter : IEditorDataFilter
    {
        public object Convert(EditorDataFilterConvertArgs conversionArgs)
        {
            object value = conversionArgs.Value;
            switch (conversionArgs.Direction)
            {
                case ConversionDirection.OwnerToEditor:
                case ConversionDirection.EditorToDisplay:
                    if (value is DateTime && (DateTime)value == DateTime.MinValue)
                    {
                        conversionArgs.Handled = true;
                        return null;
                    }
                    return value is DBNull ? null : value;
                case ConversionDirection.EditorToOwner:
                case ConversionDirection.DisplayToEditor:
                    if (value == null || (value is string && ((string)value).Trim().Length == 0))
                    {
                        conversionArgs.Handled = true;
                        return DBNull.Value;
                    }
                    return value;
                default:
                    return value;
            }
        }
    }
}
