using System;
using System.Windows.Forms;

using ZvitInterface;

namespace EvreTix.Esv1Df
{
	/// <summary>
	/// The copy of the joint report into a new report: the period (month) it goes to, besides the new report's type and
	/// number.
	/// </summary>
	public class FormEsv1DfCopyRep : FormEsv1DfAddNewRep
	{
		private readonly DateTimePicker dtpPerDate;

		public FormEsv1DfCopyRep(DateTime perDate, EPeriodType perType)
		{
			PerType = perType;
			Label lblPerDate = new Label { Text = "Період:", Left = 12, Top = 79, AutoSize = true };
			dtpPerDate = new DateTimePicker { Left = 120, Top = 76, Width = 120, Format = DateTimePickerFormat.Custom, CustomFormat = "MM.yyyy", Value = perDate };
			Controls.Add(lblPerDate);
			Controls.Add(dtpPerDate);
			foreach (Control control in Controls)
				if (control is Button)
					control.Top += 32;
			ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 32);
			Text = "Копіювання звіту";
		}

		/// <summary>The first day of the chosen month.</summary>
		public DateTime PerDate
		{
			get { return new DateTime(dtpPerDate.Value.Year, dtpPerDate.Value.Month, 1); }
		}
	}
}
