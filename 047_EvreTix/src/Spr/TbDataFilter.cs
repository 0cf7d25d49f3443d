using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Spr
{
    /// <summary>
    /// The data filter of the partner card's licence and certificate boxes: a date stands as dd.MM.yyyy, an empty
    /// value as empty text; while the licence box is hidden (DMS mode, a card built from a data set) the boxes show
    /// nothing.
    /// </summary>
    public class TbDataFilter : IEditorDataFilter
    {
        private readonly UltraTextEditor _LicEditor;

        public TbDataFilter(UltraTextEditor licEditor)
        {
            _LicEditor = licEditor;
        }

        public object Convert(EditorDataFilterConvertArgs conversionArgs)
        {
            if (conversionArgs.Direction != ConversionDirection.OwnerToEditor && conversionArgs.Direction != ConversionDirection.EditorToDisplay)
                return conversionArgs.Value;
            conversionArgs.Handled = true;
            if (_LicEditor != null && !_LicEditor.Visible)
                return String.Empty;
            object value = conversionArgs.Value;
            if (value == null || value is DBNull)
                return String.Empty;
            if (value is DateTime)
                return ((DateTime)value).ToString("dd.MM.yyyy");
            return value.ToString();
        }
    }
}
