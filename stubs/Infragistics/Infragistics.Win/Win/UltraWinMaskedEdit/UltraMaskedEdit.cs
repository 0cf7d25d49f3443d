// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit): only the members the project calls.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    /// <summary>A text box whose text is read as the type it edits as (number, date, text) through its input mask.</summary>
    public class UltraMaskedEdit : TextEditorControlBase
    {
        public delegate void MaskValidationErrorEventHandler(object sender, MaskValidationErrorEventArgs e);

        private EditAsType editAs = EditAsType.String;

        public UltraMaskedEdit()
        {
            TextBox.Leave += delegate { Validate(); };
        }

        /// <summary>
        /// InputMask, MinValue, MaxValue and the spin settings below are only stored here, so
        /// typing is not held to the mask, values are not bounded and no spin buttons appear,
        /// unlike the Infragistics control, which applies each of them.
        /// </summary>
        public string InputMask { get; set; }
        public char PromptChar { get; set; } = '_';
        public string FormatString { get; set; }
        public object SpinIncrement { get; set; }
        public MaskMode DataMode { get; set; }
        public MaskMode DisplayMode { get; set; }
        public MaskMode ClipMode { get; set; }
        public MaskedEditTabNavigation TabNavigation { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public SpinButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

        public EditAsType EditAs
        {
            get { return editAs; }
            set
            {
                editAs = value;
                if (IsNumeric) TextBox.TextAlign = HorizontalAlignment.Right;
            }
        }

        private bool IsNumeric
        {
            get { return editAs == EditAsType.Double || editAs == EditAsType.Decimal || editAs == EditAsType.DecimalNumber || editAs == EditAsType.Integer || editAs == EditAsType.Int16 || editAs == EditAsType.Int32 || editAs == EditAsType.Currency; }
        }

        public event MaskValidationErrorEventHandler MaskValidationError;

        /// <summary>The text as the mask takes it: a box of numbers or dates refuses a text that is none (the designers'
        /// "ultraMaskedEdit1") and stays empty; other boxes keep the text as given.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                object parsed;
                string text = (value ?? string.Empty).Replace(PromptChar.ToString(), string.Empty).Trim();
                bool typed = IsNumeric || editAs == EditAsType.Date || editAs == EditAsType.DateTime;
                base.Text = typed && text.Length > 0 && !TryParse(text, out parsed) ? string.Empty : value;
            }
        }

        /// <summary>The text read as the edit type; DBNull when empty (the callers compare it with DBNull.Value).</summary>
        public override object Value
        {
            get
            {
                string text = Text.Replace(PromptChar.ToString(), string.Empty).Trim();
                if (text.Length == 0) return Nullable ? DBNull.Value : DefaultValue();
                object value;
                return TryParse(text, out value) ? value : null;
            }
            set
            {
                if (value == null || value is DBNull) { Text = string.Empty; return; }
                if (value is DateTime) Text = ((DateTime)value).ToString(string.IsNullOrEmpty(FormatString) ? (editAs == EditAsType.DateTime ? "g" : "d") : FormatString);
                else if (value is IFormattable && !string.IsNullOrEmpty(FormatString)) Text = ((IFormattable)value).ToString(FormatString, CultureInfo.CurrentCulture);
                else Text = Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        private object DefaultValue()
        {
            switch (editAs)
            {
                case EditAsType.Double: return 0d;
                case EditAsType.Decimal: case EditAsType.DecimalNumber: case EditAsType.Currency: return 0m;
                case EditAsType.Integer: case EditAsType.Int32: return 0;
                case EditAsType.Int16: return (short)0;
            }
            return string.Empty;
        }

        private bool TryParse(string text, out object value)
        {
            string number = text.Replace(" ", string.Empty).Replace('\u00a0'.ToString(), string.Empty).Replace(',', '.');
            value = null;
            switch (editAs)
            {
                case EditAsType.Double:
                    double d;
                    if (!double.TryParse(number, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return false;
                    value = d;
                    return true;
                case EditAsType.Decimal:
                case EditAsType.DecimalNumber:
                case EditAsType.Currency:
                    decimal m;
                    if (!decimal.TryParse(number, NumberStyles.Any, CultureInfo.InvariantCulture, out m)) return false;
                    value = m;
                    return true;
                case EditAsType.Integer:
                case EditAsType.Int32:
                    int i;
                    if (!int.TryParse(number, NumberStyles.Any, CultureInfo.InvariantCulture, out i)) return false;
                    value = i;
                    return true;
                case EditAsType.Int16:
                    short s;
                    if (!short.TryParse(number, NumberStyles.Any, CultureInfo.InvariantCulture, out s)) return false;
                    value = s;
                    return true;
                case EditAsType.Date:
                case EditAsType.DateTime:
                    DateTime date;
                    if (!DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return false;
                    value = date;
                    return true;
            }
            value = text;
            return true;
        }

        /// <summary>Raises MaskValidationError when the text is not a value of the edit type.</summary>
        private void Validate()
        {
            string text = Text.Replace(PromptChar.ToString(), string.Empty).Trim();
            object value;
            if (text.Length == 0 || TryParse(text, out value)) return;
            MaskValidationErrorEventArgs args = new MaskValidationErrorEventArgs(Text);
            MaskValidationError?.Invoke(this, args);
            // Only RetainFocus is read from the handler's answer; Beep and Revert have no effect
            // in this stub, whereas the Infragistics control beeps and restores the last valid
            // text when they are set.
            if (args.RetainFocus) TextBox.Focus();
        }

        /// <summary>The text, without prompt characters (and literals when raw).</summary>
        public string GetText(MaskMode mode)
        {
            string text = Text.Replace(PromptChar.ToString(), string.Empty);
            if (mode == MaskMode.Raw) text = new string(Array.FindAll(text.ToCharArray(), char.IsLetterOrDigit));
            return text;
        }
    }
}
