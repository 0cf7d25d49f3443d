using System;
using System.Windows.Forms;

using ZvitClientInterface;

namespace EvreTix.Esv1Df
{
	/// <summary>
	/// What the joint report's register prints or exports: the reports, their receipts, and whether all reports of the
	/// first-level report are taken or only the current one (the latter only when the current row is a real report;
	/// the receipts only when the register allows them).
	/// </summary>
	public class FormEsv1DfPrintRst : FormZBase
	{
		private readonly CheckBox cbDoc;
		private readonly CheckBox cbKvt;
		private readonly CheckBox cbAll;

		public FormEsv1DfPrintRst(bool hasCurrentReport, bool allowKvt)
		{
			cbDoc = new CheckBox { Text = "Звіти", Checked = true, Left = 12, Top = 12, AutoSize = true };
			cbKvt = new CheckBox { Text = "Квитанції", Left = 12, Top = 38, AutoSize = true, Enabled = allowKvt };
			cbAll = new CheckBox { Text = "Усі звіти першого рівня (інакше лише поточний)", Left = 12, Top = 64, AutoSize = true, Checked = !hasCurrentReport, Enabled = hasCurrentReport };
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 160, Top = 100 };
			Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 244, Top = 100 };
			Controls.AddRange(new Control[] { cbDoc, cbKvt, cbAll, btnOK, btnCancel });
			Text = "Друк";
			ClientSize = new System.Drawing.Size(332, 136);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>The reports themselves are taken.</summary>
		public bool PrintDoc { get { return cbDoc.Checked; } }

		/// <summary>The receipts are taken.</summary>
		public bool Kvt { get { return cbKvt.Enabled && cbKvt.Checked; } }

		/// <summary>All reports of the first-level report are taken, not only the current one.</summary>
		public bool All { get { return cbAll.Checked; } }
	}
}
