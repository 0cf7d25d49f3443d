/*
 * Translates values between a grid owner and its editor so an integer field can show as a
 * checkbox. An owner value of 1 becomes true and anything else false. An editor true is written
 * back as 1 and false as 0. Any other direction returns the value unmarked as handled.
 */
using System;
using Infragistics.Win;

namespace EvreTix.CorrespondenceJournal
{
    class IntAsBoolDataFilter : Infragistics.Win.IEditorDataFilter
    {

        #region IEditorDataFilter Members

        public object Convert(EditorDataFilterConvertArgs conversionArgs)
        {
            if (conversionArgs.Direction == ConversionDirection.OwnerToEditor)
            {
                conversionArgs.Handled = true;
                // A null owner value converts to 0 and so shows as false.
                return System.Convert.ToInt32(conversionArgs.Value) == 1;
            }
            else if (conversionArgs.Direction == ConversionDirection.EditorToOwner)
            {
                conversionArgs.Handled = true;
                return System.Convert.ToBoolean(conversionArgs.Value) ? 1 : 0;
            }
            else 
            {
                return conversionArgs.Value;
            }
        }
        #endregion
    }
}
