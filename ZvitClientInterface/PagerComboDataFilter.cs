using System;
using Infragistics.Win;

namespace ZvitClientInterface
{
    /// <summary>
    /// The data filter of a register's page chooser: the page number, an item of the combo, is shown with the count of
    /// pages ("2 з 5"), and the text typed is read back as the number.
    /// </summary>
    public class PagerComboDataFilter : IEditorDataFilter
    {
        public int PageCount { get; set; }

        public object Convert(EditorDataFilterConvertArgs conversionArgs)
        {
            object value = conversionArgs.Value;
            if (value == null || value == DBNull.Value)
                return value;
            if (conversionArgs.Direction == ConversionDirection.EditorToDisplay)
            {
                conversionArgs.Handled = true;
                return string.Format("{0} з {1}", value, PageCount);
            }
            int page;
            if (conversionArgs.Direction == ConversionDirection.DisplayToEditor
                && int.TryParse(value.ToString().Split(' ')[0], out page))
            {
                conversionArgs.Handled = true;
                return page;
            }
            return value;
        }
    }
}
