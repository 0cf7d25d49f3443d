/*
 * Asks for a report period, starting at the first day of the current month and ending today; OK
 * closes the form only when the start is not after the end, and callers then read whole days
 * through DtStart and DtEnd.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using MsgBox = ZvitClientInterface.MsgBox;

namespace EvreTix.Spr.Partner
{
    /// <summary>The period of the report of the partners' document-flow bans: from the first day of the month to today.</summary>
    public class FormSelRepPer : FormZBase
    {
        private readonly DateTimePicker _Start = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker _End = new DateTimePicker { Format = DateTimePickerFormat.Short };

        public FormSelRepPer()
        {
            Text = "Період звіту";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(300, 110);
            Controls.Add(new Label { Text = "З", Location = new Point(12, 16), AutoSize = true });
            _Start.Location = new Point(40, 12);
            _Start.Width = 100;
            _Start.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Controls.Add(_Start);
            Controls.Add(new Label { Text = "по", Location = new Point(152, 16), AutoSize = true });
            _End.Location = new Point(182, 12);
            _End.Width = 100;
            _End.Value = DateTime.Today;
            Controls.Add(_End);
            // DialogResult None keeps OK, and Enter as AcceptButton, from closing the form on its
            // own; the Click handler sets OK only after the check.
            Button ok = new Button { Text = "OK", Location = new Point(132, 76), DialogResult = DialogResult.None };
            ok.Click += (s, e) =>
            {
                // Equal days pass, so a one-day period is allowed.
                if (DtStart > DtEnd)
                {
                    MsgBox.Show("Початок періоду пізніше за його кінець.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Button cancel = new Button { Text = "Скасувати", Location = new Point(213, 76), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public DateTime DtStart
        {
            // Date drops the picker's time part, so callers and the check above compare whole
            // days.
            get { return _Start.Value.Date; }
        }

        public DateTime DtEnd
        {
            get { return _End.Value.Date; }
        }
    }
}
