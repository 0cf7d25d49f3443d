using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinListView;

namespace ZvitClientInterface
{
    /// <summary>
    /// The choice of the accounting program's database (the id of its object factory) for an exchange, as the settings
    /// of the automatic export call it; ZvitClient1C's form of the same name (internal there) does the choice for 1C.
    /// </summary>
    public class FormSelectObjFactory : FormZBase
    {
        private SimpleButton btOK;
        private SimpleButton btCancel;
        private UltraListView lwDB;

        private FormSelectObjFactory(Dictionary<Guid, string> dataBases, Guid current)
        {
            InitializeComponent();
            foreach (KeyValuePair<Guid, string> db in dataBases)
            {
                UltraListViewItem item = lwDB.Items.Add(db.Key.ToString(), db.Value);
                if (db.Key == current)
                    Utils.SetListSelection(lwDB, item);
            }
            if (Utils.GetListActiveItem(lwDB) == null && lwDB.Items.Count > 0)
                Utils.SetListSelection(lwDB, lwDB.Items[0]);
        }

        /// <summary>
        /// Asks for one of the databases, the one of guid chosen first; on OK guid is the chosen one, modify tells
        /// whether it differs from the one given, and true. False when cancelled (guid and modify stay).
        /// </summary>
        public static bool SelectObjFactory(Dictionary<Guid, string> dataBases, ref bool modify, ref Guid guid)
        {
            using (FormSelectObjFactory frm = new FormSelectObjFactory(dataBases, guid))
            {
                if (frm.ShowDialog(Client.Globals.MainWindow != null ? Client.Globals.MainWindow.Win32Window : null) != DialogResult.OK)
                    return false;
                UltraListViewItem item = Utils.GetListActiveItem(frm.lwDB);
                if (item == null)
                    return false;
                Guid chosen = new Guid(item.Key);
                modify = chosen != guid;
                guid = chosen;
                return true;
            }
        }

        private void InitializeComponent()
        {
            Panel panel = new Panel();
            Label label = new Label();
            btOK = new SimpleButton();
            btCancel = new SimpleButton();
            lwDB = new UltraListView();
            panel.Dock = DockStyle.Bottom;
            panel.Height = 42;
            btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btOK.Location = new System.Drawing.Point(320, 8);
            btOK.Size = new System.Drawing.Size(75, 23);
            btOK.DialogResult = DialogResult.OK;
            btOK.Text = "ОК";
            btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btCancel.Location = new System.Drawing.Point(408, 8);
            btCancel.Size = new System.Drawing.Size(75, 23);
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Text = "Скасувати";
            panel.Controls.Add(btOK);
            panel.Controls.Add(btCancel);
            label.Dock = DockStyle.Top;
            label.Height = 32;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.Text = "Вкажіть інформаційну базу для обміну даними";
            lwDB.Dock = DockStyle.Fill;
            lwDB.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            lwDB.ItemSettings.HideSelection = false;
            lwDB.ItemSettings.SelectionType = SelectionType.Single;
            lwDB.View = UltraListViewStyle.List;
            AcceptButton = btOK;
            CancelButton = btCancel;
            ClientSize = new System.Drawing.Size(491, 266);
            Controls.Add(lwDB);
            Controls.Add(label);
            Controls.Add(panel);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Вибір інформаційної бази";
        }
    }
}
