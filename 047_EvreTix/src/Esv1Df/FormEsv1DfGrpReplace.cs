using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Esv1Df
{
	/// <summary>
	/// The group replace of the 1DF/ESV appendices' tables: over all rows or the selected ones, the sign (OZN, 0 or 1,
	/// or empty) is set; as in the contribution report's group replace, the sign can be changed only in a document
	/// that carries the State or Signed flag.
	/// </summary>
	public class FormEsv1DfGrpReplace : FormZBase
	{
		private UltraOptionSet uosSelType;
		private CheckBox uchO;
		private UltraComboEditor uceO;

		public FormEsv1DfGrpReplace()
		{
			uosSelType = new UltraOptionSet { Left = 12, Top = 12, Width = 360, Height = 48 };
			uosSelType.Items.Add(0, "по всім записам");
			uosSelType.Items.Add(1, "лише по виділеним записам");
			uosSelType.CheckedIndex = 0;
			uchO = new CheckBox { Text = "Ознака (0,1)", Left = 12, Top = 72, AutoSize = true };
			uceO = new UltraComboEditor { Left = 160, Top = 70, Width = 128, DropDownStyle = DropDownStyle.DropDownList, Enabled = false };
			uceO.Items.Add(null, " ");
			uceO.Items.Add(0, "0");
			uceO.Items.Add(1, "1");
			uchO.CheckedChanged += (s, e) => uceO.Enabled = uchO.Checked;
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 212, Top = 108 };
			Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 296, Top = 108 };
			Controls.AddRange(new Control[] { uosSelType, uchO, uceO, btnOK, btnCancel });
			Text = "Групова заміна";
			ClientSize = new System.Drawing.Size(384, 144);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>
		/// True when confirmed: toAll says every row is changed (else the selected ones), changeOzn whether the sign is
		/// set, ozn the sign (null clears it).
		/// </summary>
		public static bool Run(IWin32Window owner, DocFlags docFlags, out bool toAll, out int? ozn, out bool changeOzn)
		{
			toAll = true;
			ozn = null;
			changeOzn = false;
			using (FormEsv1DfGrpReplace frm = new FormEsv1DfGrpReplace())
			{
				frm.uchO.Enabled = (docFlags & DocFlags.State) != DocFlags.Empty || (docFlags & DocFlags.Signed) != DocFlags.Empty;
				if (frm.ShowDialog(owner) != DialogResult.OK)
					return false;
				toAll = Convert.ToInt32(frm.uosSelType.Value) == 0;
				changeOzn = frm.uchO.Checked;
				ozn = frm.uceO.Value == null || frm.uceO.Value == DBNull.Value ? (int?)null : Convert.ToInt32(frm.uceO.Value);
				return true;
			}
		}
	}
}
