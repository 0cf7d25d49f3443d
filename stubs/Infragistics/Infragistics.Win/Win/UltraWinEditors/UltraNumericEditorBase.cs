// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraNumericEditorBase): only the members the project calls.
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
    /// <summary>A number editor: parses its text as the numeric type, keeps it within the min and max.</summary>
    public abstract class UltraNumericEditorBase : UltraWinEditorMaskedControlBase
    {
        public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

        private object minValue, maxValue;

        protected TextBox TextBox { get { return (TextBox)Inner; } }
        public int MaxLength { get { return TextBox.MaxLength; } set { TextBox.MaxLength = value; } }
        public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
        public int SelectionLength { get { return TextBox.SelectionLength; } set { TextBox.SelectionLength = value; } }
        public string SelectedText { get { return TextBox.SelectedText; } set { TextBox.SelectedText = value; } }
        public HorizontalAlignment TextAlign { get { return TextBox.TextAlign; } set { TextBox.TextAlign = value; } }

        protected UltraNumericEditorBase() : base(new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle })
        {
            TextBox.TextChanged += delegate { OnValueChanged(EventArgs.Empty); };
            TextBox.TextAlign = HorizontalAlignment.Right;
            TextBox.Leave += delegate { Reformat(); };
        }

        public NumericType NumericType { get; set; } = NumericType.Integer;
        public string MaskInput { get; set; }
        public string FormatString { get; set; }
        public char PromptChar { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public object SpinIncrement { get; set; }
        public bool SpinWrap { get; set; }
        public MaskMode MaskClipMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskMode MaskDataMode { get; set; }

        public object MinValue { get { return minValue; } set { minValue = value; } }
        public object MaxValue { get { return maxValue; } set { maxValue = value; } }

        public event ValidationErrorEventHandler ValidationError;

        /// <summary>The number typed, as the numeric type; null when the text is empty.</summary>
        public override object Value
        {
            get
            {
                decimal number;
                string text = Text.Replace(" ", string.Empty).Replace(',', '.');
                // a point or comma for the decimals as typed, else the text as Format wrote it (with the culture's group separators)
                if (text.Length == 0 || !decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number)
                    && !decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                    return Nullable ? null : (object)ToNumericType(0m);
                return ToNumericType(number);
            }
            set
            {
                if (value == null || value is DBNull)
                {
                    Text = string.Empty;
                    return;
                }
                decimal number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                // the bounds compared as doubles: a Double editor's may lie beyond decimal (double.MinValue/MaxValue)
                if (minValue != null && (double)number < Convert.ToDouble(minValue)) number = Convert.ToDecimal(minValue);
                if (maxValue != null && (double)number > Convert.ToDouble(maxValue)) number = Convert.ToDecimal(maxValue);
                Text = Format(number);
            }
        }

        public object ValueObject { get { return Value; } set { Value = value; } }

        protected virtual object ToNumericType(decimal number)
        {
            switch (NumericType)
            {
                case NumericType.Integer: return (int)Math.Round(number);
                case NumericType.Double: return (double)number;
                default: return number;
            }
        }

        protected virtual string Format(decimal number)
        {
            // a format string that is no number format (the designer's "u") writes the number as with none
            if (!string.IsNullOrEmpty(FormatString))
                try { return number.ToString(FormatString); }
                catch (FormatException) { }
            return NumericType == NumericType.Integer ? Math.Round(number).ToString(CultureInfo.CurrentCulture) : number.ToString(CultureInfo.CurrentCulture);
        }

        private void Reformat()
        {
            object value = Value;
            if (value == null && Text.Length > 0)
                ValidationError?.Invoke(this, new ValidationErrorEventArgs(Text));
        }
    }
}
