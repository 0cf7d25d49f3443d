/*
 * Editor data filter that, when a value goes from display to editor, removes every "DOGNUM=" from
 * its text, so "DOGNUM=15" becomes "15"; null stays null, and other directions pass through
 * unhandled.
 */
using System;
using Infragistics.Win;

namespace EvreTix.Spr.Partner
{
    class HistDataFilter
    : IEditorDataFilter
    {
        #region IEditorDataFilter Members

        public object Convert(EditorDataFilterConvertArgs conversionArgs)
        {
            if (conversionArgs.Direction == ConversionDirection.DisplayToEditor)
            {
                conversionArgs.Handled = true;

                if (conversionArgs.Value != null)
                    return conversionArgs.Value.ToString().Replace("DOGNUM=", "");
                else return null;               
            }
            else
                return conversionArgs.Value;
        }

        #endregion
    }
}
