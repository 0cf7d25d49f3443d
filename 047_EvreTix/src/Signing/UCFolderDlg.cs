using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;

namespace EvreTix.Signing
{
	/// <summary>
	/// The folder dialog of the files for signing (UCSignFile): with a name, the new or renamed folder's name
	/// (FolderName, OK only when it is not empty); with the folders' tree, the folder a file moves to (the tree's
	/// active node on OK). Written from its caller; laid out in code.
	/// </summary>
	public class UCFolderDlg : FormZBase
	{
		private readonly TextBox txtName;
		private readonly Button btnOk;

		private UCFolderDlg()
		{
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
			Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
			btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.AddRange(new Control[] { cancel, btnOk });
			Controls.Add(buttons);
			AcceptButton = btnOk;
			CancelButton = cancel;
		}

		/// <summary>The name of a folder, starting with the name given.</summary>
		public UCFolderDlg(string folderName)
			: this()
		{
			Text = "Папка";
			ClientSize = new Size(360, 90);
			txtName = new TextBox { Dock = DockStyle.Top, Text = folderName };
			txtName.TextChanged += (s, e) => btnOk.Enabled = FolderName.Length > 0;
			Controls.Add(txtName);
			btnOk.Enabled = FolderName.Length > 0;
		}

		/// <summary>The choice of a folder in the tree; its active node is the folder chosen.</summary>
		public UCFolderDlg(UltraTree tree)
			: this()
		{
			Text = "Перемістити до папки";
			ClientSize = new Size(360, 400);
			tree.Dock = DockStyle.Fill;
			tree.AfterSelect += (s, e) => btnOk.Enabled = tree.ActiveNode != null;
			Controls.Add(tree);
			tree.BringToFront();
			btnOk.Enabled = tree.ActiveNode != null;
		}

		/// <summary>The folder's name as entered, without the spaces around it.</summary>
		public string FolderName
		{
			get { return txtName == null ? String.Empty : txtName.Text.Trim(); }
		}
	}
}
