using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;

namespace EvreTix.Esv1Df.EForms
{
	/// <summary>
	/// The choice of appendix 4's tax calculation: over all rows or the selected ones, which of the tax (A4 from the
	/// income accrued A3, A41 from the income paid A31) and military levy (A05 from A3, A051 from A31) columns are
	/// reckoned anew, as the e-form's calculation reads the flags.
	/// </summary>
	public class Form1DFDod4CalculatePDFO : FormZBase
	{
		/// <summary>What the user chose.</summary>
		public class FillPDFOInfo
		{
			public bool allRows;
			public bool calcTAB1_A4;
			public bool calcTAB1_A41;
			public bool calcTAB1_A05;
			public bool calcTAB1_A051;
		}

		private readonly UltraOptionSet uosRows;
		private readonly CheckBox chA4;
		private readonly CheckBox chA41;
		private readonly CheckBox chA05;
		private readonly CheckBox chA051;

		public Form1DFDod4CalculatePDFO()
		{
			uosRows = new UltraOptionSet { Left = 12, Top = 12, Width = 360, Height = 48 };
			uosRows.Items.Add(0, "по всім записам");
			uosRows.Items.Add(1, "лише по виділеним записам");
			uosRows.CheckedIndex = 0;
			chA4 = new CheckBox { Text = "Сума нарахованого податку (А4)", Left = 12, Top = 68, AutoSize = true, Checked = true };
			chA41 = new CheckBox { Text = "Сума перерахованого податку (А41)", Left = 12, Top = 92, AutoSize = true, Checked = true };
			chA05 = new CheckBox { Text = "Сума нарахованого військового збору (А05)", Left = 12, Top = 116, AutoSize = true, Checked = true };
			chA051 = new CheckBox { Text = "Сума перерахованого військового збору (А051)", Left = 12, Top = 140, AutoSize = true, Checked = true };
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 212, Top = 176 };
			Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 296, Top = 176 };
			Controls.AddRange(new Control[] { uosRows, chA4, chA41, chA05, chA051, btnOK, btnCancel });
			Text = "Розрахунок податку";
			ClientSize = new System.Drawing.Size(384, 212);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>True when confirmed, with the choice in <paramref name="info"/> (null otherwise).</summary>
		public static bool CallForm1DFDod4CalculatePDFO(out FillPDFOInfo info)
		{
			info = null;
			using (Form1DFDod4CalculatePDFO frm = new Form1DFDod4CalculatePDFO())
			{
				if (frm.ShowDialog(Client.Globals.MainForm) != DialogResult.OK)
					return false;
				info = new FillPDFOInfo
				{
					allRows = Convert.ToInt32(frm.uosRows.Value) == 0,
					calcTAB1_A4 = frm.chA4.Checked,
					calcTAB1_A41 = frm.chA41.Checked,
					calcTAB1_A05 = frm.chA05.Checked,
					calcTAB1_A051 = frm.chA051.Checked,
				};
				return true;
			}
		}
	}
}
