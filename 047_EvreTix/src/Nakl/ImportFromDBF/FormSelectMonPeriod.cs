using System;
using System.Windows.Forms;
using Common.UI;
using ZvitClientInterface;

namespace EvreTix.Nakl.ImportFromDBF
{
	/// <summary>
	/// Asks for the month that the imported DBF data belong to. Run shows the dialog on the given date's month;
	/// after OK, PerDate holds the first day of the chosen month.
	/// </summary>
	public class FormSelectMonPeriod : FormZBase
	{
		private readonly DateTimePicker dtpMonth;
		private readonly DevExpress.XtraEditors.SimpleButton ubtnOk;
		private readonly DevExpress.XtraEditors.SimpleButton ubtnCancel;

		public static DateTime PerDate { get; private set; }

		private FormSelectMonPeriod(DateTime perDate)
		{
			Text = "Оберіть період";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new System.Drawing.Size(260, 90);

			dtpMonth = new DateTimePicker
			{
				Format = DateTimePickerFormat.Custom,
				CustomFormat = "MM.yyyy",
				ShowUpDown = true,
				Location = new System.Drawing.Point(12, 12),
				Width = 236,
				Value = perDate < dtpMinDate ? DateTime.Today : perDate
			};
			ubtnOk = new DevExpress.XtraEditors.SimpleButton { Text = "Вибрати", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(92, 52), Width = 75 };
			ubtnCancel = new DevExpress.XtraEditors.SimpleButton { Text = "Відміна", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(173, 52), Width = 75 };
			Controls.AddRange(new Control[] { dtpMonth, ubtnOk, ubtnCancel });
			AcceptButton = ubtnOk;
			CancelButton = ubtnCancel;
			CustomControls.SetButtonsStyle(ubtnCancel);
		}

		private static DateTime dtpMinDate
		{
			get { return DateTimePicker.MinimumDateTime; }
		}

		/// <summary>
		/// Shows the dialog on perDate's month (on today's when perDate was never saved); true when the user chose one.
		/// </summary>
		public static bool Run(DateTime perDate)
		{
			using (FormSelectMonPeriod form = new FormSelectMonPeriod(perDate))
			{
				if (form.ShowDialog() != DialogResult.OK)
					return false;
				PerDate = new DateTime(form.dtpMonth.Value.Year, form.dtpMonth.Value.Month, 1);
				return true;
			}
		}
	}
}
