using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Esv1Df
{
	/// <summary>
	/// The choice of the joint reports (ЄСВ and 1ДФ) of the period that are consolidated into one: the period's
	/// reports of the register (IEsv1Df.GetRst), each ticked or not; OK needs at least one ticked.
	/// </summary>
	public class FormSelectConsReps : FormZBase
	{
		private readonly CheckedListBox clbReps;
		private readonly List<Esv1DfRstReportLevel1> allReps;

		public FormSelectConsReps(DateTime perDate, EPeriodType perType)
		{
			allReps = MELVILIAEnvironment.GetObject<IEsv1Df>().GetRst(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur,
				perDate, perType, false, Client.Globals.UserID) ?? new List<Esv1DfRstReportLevel1>();
			clbReps = new CheckedListBox { Left = 12, Top = 12, Width = 420, Height = 220, CheckOnClick = true };
			foreach (Esv1DfRstReportLevel1 rep in allReps)
				clbReps.Items.Add(string.Format("{0} {1:dd.MM.yyyy} ({2})", rep.CharCode, rep.PerDate, rep.RepType.GetValueOrDefault()));
			Button btnOK = new Button { Text = "OK", Left = 272, Top = 242 };
			btnOK.Click += (s, e) =>
			{
				if (clbReps.CheckedIndices.Count == 0)
				{
					MsgBox.Show("Оберіть звіти для консолідації.");
					return;
				}
				DialogResult = DialogResult.OK;
			};
			Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 356, Top = 242 };
			Controls.AddRange(new Control[] { clbReps, btnOK, btnCancel });
			Text = "Звіти для консолідації";
			ClientSize = new System.Drawing.Size(444, 276);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>The reports ticked, in the register's order.</summary>
		public List<Esv1DfRstReportLevel1> Reps
		{
			get
			{
				List<Esv1DfRstReportLevel1> reps = new List<Esv1DfRstReportLevel1>();
				foreach (int index in clbReps.CheckedIndices)
					reps.Add(allReps[index]);
				return reps;
			}
		}
	}
}
