// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor): only the members the project calls.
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
    /// <summary>A date (and time) editor whose value may be empty.</summary>
    public class UltraDateTimeEditor : UltraWinEditorMaskedControlBase
    {
        /// <summary>
        /// Wraps a DateTimePicker, which cannot hold null: an empty value sets isNull and blanks
        /// the picker with a one-space custom format, and the mask or format string becomes the
        /// picker's custom format once a date is set again.
        /// </summary>
        private string maskInput, formatString;

        // Its value starts at today's date, as the real editor's does (the picker's would carry the time of day).
        public UltraDateTimeEditor() : base(new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = false, Value = DateTime.Today })
        {
            Picker.ValueChanged += delegate { OnValueChanged(EventArgs.Empty); };
        }

        protected DateTimePicker Picker { get { return (DateTimePicker)Inner; } }

        private bool isNull;

        /// <summary>The date, or null when the editor is empty.</summary>
        public override object Value
        {
            get { return isNull ? null : (object)Picker.Value; }
            set
            {
                if (value == null || value is DBNull || (value is string && ((string)value).Length == 0))
                {
                    isNull = true;
                    Picker.CustomFormat = " ";
                    Picker.Format = DateTimePickerFormat.Custom;
                    OnValueChanged(EventArgs.Empty);
                    return;
                }
                isNull = false;
                ApplyFormat();
                DateTime date = value is DateTime ? (DateTime)value : Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                if (date < Picker.MinDate) date = Picker.MinDate;
                if (date > Picker.MaxDate) date = Picker.MaxDate;
                Picker.Value = date;
            }
        }

        public DateTime DateTime
        {
            get { return Picker.Value; }
            set { Value = value; }
        }

        public DateTime MinDate { get { return Picker.MinDate; } set { Picker.MinDate = value; } }
        public DateTime MaxDate { get { return Picker.MaxDate; } set { Picker.MaxDate = value; } }
        public Infragistics.Shared.DateTimeIncrement SpinIncrement { get; set; }
        public bool DropDownCalendarAlignment { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

        /// <summary>The edit mask: "dd.mm.yyyy", "mm.yyyy", "hh:mm" and the like.</summary>
        public string MaskInput
        {
            get { return maskInput; }
            set { maskInput = value; ApplyFormat(); }
        }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value; ApplyFormat(); }
        }

        private void ApplyFormat()
        {
            string format = !string.IsNullOrEmpty(formatString) ? formatString : MaskToFormat(maskInput);
            if (isNull) return;
            if (string.IsNullOrEmpty(format)) Picker.Format = DateTimePickerFormat.Short;
            else
            {
                Picker.Format = DateTimePickerFormat.Custom;
                Picker.CustomFormat = format;
            }
        }

        private static string MaskToFormat(string mask)
        {
            if (string.IsNullOrEmpty(mask) || mask.StartsWith("{")) return null;
            return mask.Replace("mm", "MM").Replace("hh", "HH").Replace(":MM", ":mm").Replace("nn", "mm");
        }

        public char PromptChar { get; set; }
        /// <summary>Whether the text typed is a date.</summary>
        public bool IsDateValid { get { return !isNull; } }
        /// <summary>
        /// Selection is fixed here: both read 0 and ignore what is set, and SelectedText is always
        /// empty, unlike Infragistics, whose selection follows the typed text.
        /// </summary>
        public int SelectionStart { get { return 0; } set { } }
        public int SelectionLength { get { return 0; } set { } }
        public string SelectedText { get { return string.Empty; } }
        public void Copy() { Clipboard.SetText(Picker.Text); }
        public void Cut() { Copy(); Value = null; }
        public void Paste() { DateTime date; if (DateTime.TryParse(Clipboard.GetText(), out date)) Value = date; }
    }
}
