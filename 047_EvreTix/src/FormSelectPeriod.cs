using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix
{
    /// <summary>
    /// The choice of the date that the accounting program's data is loaded for (the form C0302803's 1C_DATE): a
    /// calendar, today at first; on OK the date is CalendarValue.
    /// </summary>
    public class FormSelectPeriod : FormZBase
    {
        private readonly MonthCalendar calendar = new MonthCalendar();

        public FormSelectPeriod()
        {
            Text = "Оберіть дату";
            Size = new Size(280, 290);
            calendar.MaxSelectionCount = 1;
            calendar.SetDate(DateTime.Today);
            calendar.Location = new Point(12, 12);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(72, 212, 85, 26);
            Button cancel = new Button();
            cancel.Text = "Скасувати";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(167, 212, 85, 26);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { calendar, ok, cancel });
        }

        /// <summary>The date chosen.</summary>
        public DateTime CalendarValue
        {
            get { return calendar.SelectionStart.Date; }
        }
    }
}
