// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs): only the members the project calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// RetainFocus and Beep are set but, unlike Infragistics, never acted on.
    /// </summary>
    public class ValidationErrorEventArgs : EventArgs
    {
        public ValidationErrorEventArgs(string text)
        {
            InvalidText = text;
            ErrorMessage = "Invalid value: " + text;
        }

        public string ErrorMessage { get; set; }
        public bool RetainFocus { get; set; }
        public bool Beep { get; set; }

        public string InvalidText { get; private set; }
    }
}
