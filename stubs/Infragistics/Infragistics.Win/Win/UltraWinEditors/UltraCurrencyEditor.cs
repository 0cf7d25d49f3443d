// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraCurrencyEditor): only the members the project calls.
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
    /// <summary>A money editor: a decimal shown with two places.</summary>
    public class UltraCurrencyEditor : UltraNumericEditorBase
    {
        public UltraCurrencyEditor()
        {
            NumericType = NumericType.Decimal;
        }

        public decimal ValueDecimal
        {
            get { object value = Value; return value == null ? 0m : Convert.ToDecimal(value); }
            set { Value = value; }
        }

        protected override string Format(decimal number)
        {
            return !string.IsNullOrEmpty(FormatString) ? number.ToString(FormatString) : number.ToString("N2");
        }
    }
}
