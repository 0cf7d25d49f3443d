using System;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Backup
{
	/// <summary>
	/// The choice of what a new backup holds: the whole base or chosen organisations (the backup tab's Create).
	/// Written from its caller, UCBackup; laid out in code.
	/// </summary>
	public class FormSelBackUpType : FormZBase
	{
		public enum SelBackUpType
		{
			None,
			Full,
			Partial,
		}

		private readonly RadioButton rbFull;
		private readonly RadioButton rbPartial;

		public FormSelBackUpType()
		{
			Text = BackupRes.SelBackUpTypeCaption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new System.Drawing.Size(320, 130);
			rbFull = new RadioButton { Text = BackupRes.FullBackUp, Checked = true, Left = 16, Top = 16, Width = 280 };
			rbPartial = new RadioButton { Text = BackupRes.PartialBackUp, Left = 16, Top = 44, Width = 280 };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 136, Top = 90 };
			Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 224, Top = 90 };
			Controls.AddRange(new Control[] { rbFull, rbPartial, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The kind chosen; None when the user cancels.</summary>
		public SelBackUpType Selected
		{
			get { return rbPartial.Checked ? SelBackUpType.Partial : SelBackUpType.Full; }
		}

		public static SelBackUpType Run()
		{
			using (FormSelBackUpType dlg = new FormSelBackUpType())
				return dlg.ShowDialog() == DialogResult.OK ? dlg.Selected : SelBackUpType.None;
		}
	}
}
