using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace EvreTix.Signing
{
    /// <summary>
    /// The folder dialog of the signed files' register (UCSignFile): made with a name, it asks the folder's name
    /// (a new folder, a renamed one) and gives it as FolderName; made with a tree of the folders, it shows that tree
    /// for the folder the files move to, which the caller reads as the tree's active node.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCFolderDlg : Form
    {
        private readonly TextBox _Name;

        public string FolderName => _Name == null ? null : _Name.Text.Trim();

        public UCFolderDlg(string folderName)
        {
            Init("Папка", new Size(360, 90));
            _Name = new TextBox { Text = folderName, Location = new Point(12, 14), Width = 336 };
            Controls.Add(_Name);
        }

        public UCFolderDlg(UltraTree tree)
        {
            Init("Перемістити до папки", new Size(360, 320));
            tree.Dock = DockStyle.Fill;
            Controls.Add(tree);
            tree.BringToFront();
        }

        private void Init(string caption, Size size)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = size;
            MinimizeBox = false;
            MaximizeBox = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
