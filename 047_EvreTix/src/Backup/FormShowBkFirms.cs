using System;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface.Backup;

namespace EvreTix.Backup
{
	/// <summary>
	/// The organisations a backup holds, shown before the whole base is replaced by it; OK goes on with the
	/// restore. Written from its caller, UCBackup; laid out in code.
	/// </summary>
	public class FormShowBkFirms : FormZBase
	{
		private readonly ListView lvFirms;

		public FormShowBkFirms(BakFirms firms)
		{
			Text = BackupRes.ShowBkFirmsCaption;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ClientSize = new System.Drawing.Size(520, 320);
			lvFirms = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
			lvFirms.Columns.Add("ЄДРПОУ", 110);
			lvFirms.Columns.Add("Філія", 70);
			lvFirms.Columns.Add("Назва", 320);
			foreach (BakFirm firm in firms)
				lvFirms.Items.Add(new ListViewItem(new[] { firm.EDRPOU, firm.Dept, Convert.ToString(firm.Name) }) { Tag = firm });
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 336, Top = 8 };
			Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 424, Top = 8 };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			Controls.Add(lvFirms);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
