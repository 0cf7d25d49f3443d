// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public class MaskValidationErrorEventArgs : CancelEventArgs
    {
        public MaskValidationErrorEventArgs(string invalidText)
        {
            InvalidText = invalidText;
        }

        public string InvalidText { get; private set; }
        public bool RetainFocus { get; set; }
        public bool Beep { get; set; } = true;

        public bool Revert { get; set; }
    }
}
