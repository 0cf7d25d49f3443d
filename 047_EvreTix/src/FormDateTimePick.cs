using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix
{
    /// <summary>
    /// The choice of one date with the caller's prompt above it; on OK the date chosen is in selectedDate (today by
    /// default).
    /// </summary>
    public class FormDateTimePick : FormZBase
    {
        private readonly DateTimePicker picker = new DateTimePicker();

        public FormDateTimePick(string prompt)
        {
            Text = Client.Globals.PrgName;
            Size = new Size(420, 190);
            Label label = new Label();
            label.Text = prompt ?? string.Empty;
            label.SetBounds(12, 10, 380, 54);
            picker.Format = DateTimePickerFormat.Short;
            picker.Value = DateTime.Today;
            picker.SetBounds(12, 70, 140, 22);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(212, 112, 85, 26);
            Button cancel = new Button();
            cancel.Text = "Скасувати";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(307, 112, 85, 26);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { label, picker, ok, cancel });
        }

        /// <summary>The date chosen.</summary>
        public DateTime selectedDate
        {
            get { return picker.Value.Date; }
        }
    }
}
