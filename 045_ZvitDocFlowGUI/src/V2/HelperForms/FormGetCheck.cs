using System;
using System.Windows.Forms;

namespace ZvitDocFlowGUI.V2.HelperForms
{
	/// <summary>
	/// Asks what receipts to load from the PRRO fiscal server: the period (from the first day of the
	/// current month to today by default) and, optionally, one receipt's fiscal number.
	/// </summary>
	public class FormGetCheck : Form
	{
		private readonly DateTimePicker dtFrom = new DateTimePicker();
		private readonly DateTimePicker dtTo = new DateTimePicker();
		private readonly TextBox tbNum = new TextBox();
		private readonly Button btnOk = new Button();
		private readonly Button btnCancel = new Button();

		public FormGetCheck()
		{
			Text = "Завантаження чеків з СОД РРО";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(350, 150);

			Controls.Add(new Label { Text = "Період з", Left = 10, Top = 14, Width = 150 });
			dtFrom.Format = dtTo.Format = DateTimePickerFormat.Short;
			dtFrom.SetBounds(165, 10, 170, 20);
			dtFrom.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
			Controls.Add(dtFrom);
			Controls.Add(new Label { Text = "по", Left = 10, Top = 44, Width = 150 });
			dtTo.SetBounds(165, 40, 170, 20);
			dtTo.Value = DateTime.Today;
			Controls.Add(dtTo);
			Controls.Add(new Label { Text = "Фіскальний номер чеку", Left = 10, Top = 74, Width = 150 });
			tbNum.SetBounds(165, 70, 170, 20);
			Controls.Add(tbNum);

			btnOk.Text = "OK";
			btnOk.SetBounds(165, 110, 80, 25);
			btnOk.Click += btnOk_Click;
			btnCancel.Text = "Скасувати";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(255, 110, 80, 25);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (dtFrom.Value.Date > dtTo.Value.Date)
			{
				MessageBox.Show(this, "Початок періоду пізніше його кінця", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Shows the dialog; false when it was cancelled. chequeNum is the entered fiscal number
		/// (trimmed, empty for all receipts of the period).
		/// </summary>
		public static bool Run(out DateTime periodFrom, out DateTime periodTo, out string chequeNum)
		{
			using (var f = new FormGetCheck())
			{
				bool ok = f.ShowDialog() == DialogResult.OK;
				periodFrom = f.dtFrom.Value.Date;
				periodTo = f.dtTo.Value.Date;
				chequeNum = f.tbNum.Text.Trim();
				return ok;
			}
		}
	}
}
