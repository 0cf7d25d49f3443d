/*
 * A modal dialog shows information bases in a single-selection list and returns the user's choice.
 * The three list constructors chain to the parameterless one, so the controls exist before items
 * are added. Each fills the list from a different source: factory records, plain database names,
 * or a GUID-to-name map. The static Select methods show the dialog and read back the active item.
 * The GUID-based ones parse the item key, while Select1CDb returns the item text. An empty list
 * makes the form cancel itself on Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZvitClient1C
{
    /// <summary>
    /// Выбор идентификатора объекта-фабрики в БД конфигурации
    /// </summary>
    public class FormSelectObjFactory : ZvitClientInterface.FormZBase
    {
        private IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private SimpleButton btCancel;
        private SimpleButton btOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinListView.UltraListView lwDB;
        /// <summary>
        /// The custom button style is applied to the cancel button only when the interop mode is
        /// not ipmADO.
        /// </summary>
        internal FormSelectObjFactory()
        {
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.ipmADO)
            {
                Common.UI.CustomControls.SetButtonsStyle(btCancel);
            }
        }
        internal FormSelectObjFactory(Interop1CParams.FactoryInfo[] infoList) 
            : this()
        {
            // The key is the factory ID as text, which SelectObjFactory later turns back into a
            // Guid with new Guid(item.Key).
            foreach (Interop1CParams.FactoryInfo inf in infoList)
                lwDB.Items.Add(inf.ID.ToString(), inf.DBName);
            if (lwDB.Items.Count > 0)
            {
                lwDB.Items[0].Activate();
                lwDB.SelectedItems.Add(lwDB.Items[0]);
            }
        }

        internal FormSelectObjFactory(List<string> dataBases)
            : this()
        {
            foreach (string dbName in dataBases)
                lwDB.Items.Add(Guid.NewGuid().ToString(), dbName);
            if (lwDB.Items.Count > 0)
            {
                lwDB.Items[0].Activate();
                lwDB.SelectedItems.Add(lwDB.Items[0]);
            }
        }

        internal FormSelectObjFactory(Dictionary<Guid, string> dataBases1C) 
            : this()
        {
            foreach (KeyValuePair<Guid, string> dbName in dataBases1C)
                lwDB.Items.Add(dbName.Key.ToString(), dbName.Value);
            if (lwDB.Items.Count > 0)
            {
                lwDB.Items[0].Activate();
                lwDB.SelectedItems.Add(lwDB.Items[0]);
            }
        }

        private void FormSelectObjFactory_Load(object sender, EventArgs e)
        {
            // Setting DialogResult while the modal form loads closes it at once, so an empty list
            // returns Guid.Empty or null with no user action.
            if (lwDB.Items.Count == 0)
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        internal static Guid SelectObjFactory(Interop1CParams.FactoryInfo[] infoList)
        {
            using (FormSelectObjFactory frm = new FormSelectObjFactory(infoList))
            {
                // The dialog is owned by the main window when one exists, otherwise it has no
                // owner.
                if (frm.ShowDialog((ZvitClientInterface.Client.Globals.MainWindow != null) ? ZvitClientInterface.Client.Globals.MainWindow.Win32Window : null) ==
                    DialogResult.OK)
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem item = ZvitClientInterface.Utils.GetListActiveItem(frm.lwDB);
                    // Cancel, an empty list, or no active item all fall through to Guid.Empty.
                    if (item != null)
                        return new Guid(item.Key);
                }
            }
            return Guid.Empty;
        }

        internal static Guid SelectObjFactory(Dictionary<Guid, string> dataBases1C)
        {
            using (FormSelectObjFactory frm = new FormSelectObjFactory(dataBases1C))
            {
                if (frm.ShowDialog((ZvitClientInterface.Client.Globals.MainWindow != null) ? ZvitClientInterface.Client.Globals.MainWindow.Win32Window : null) ==
                    DialogResult.OK)
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem item = ZvitClientInterface.Utils.GetListActiveItem(frm.lwDB);
                    if (item != null)
                        return new Guid(item.Key);
                }
            }
            return Guid.Empty;
        }
        internal static string Select1CDb(List<string> dataBases)
        {
            using (FormSelectObjFactory frm = new FormSelectObjFactory(dataBases))
            {
                if (frm.ShowDialog((ZvitClientInterface.Client.Globals.MainWindow != null) ? ZvitClientInterface.Client.Globals.MainWindow.Win32Window : null) ==
                    DialogResult.OK)
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem item = ZvitClientInterface.Utils.GetListActiveItem(frm.lwDB);
                    // Returns the base name, or null when there is no active item.
                    return item?.Text;
                }
            }
            return null;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel are the AcceptButton and CancelButton, so Enter and Esc close the dialog
        /// with those results.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btCancel = new SimpleButton();
            this.btOK = new SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lwDB = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lwDB)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.btOK);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 224);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(491, 42);
            this.ultraPanel1.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCancel.Location = new System.Drawing.Point(408, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Скасувати";
            // 
            // btOK
            // 
            this.btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btOK.Location = new System.Drawing.Point(320, 8);
            this.btOK.Name = "btOK";
            this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "ОК";
            // 
            // ultraLabel1
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(491, 32);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Вкажіть інформаційну базу для обміну даними";
            // 
            // lwDB
            // 
            this.lwDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lwDB.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lwDB.ItemSettings.HideSelection = false;
            this.lwDB.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lwDB.Location = new System.Drawing.Point(0, 32);
            this.lwDB.Name = "lwDB";
            this.lwDB.Size = new System.Drawing.Size(491, 192);
            this.lwDB.TabIndex = 2;
            this.lwDB.Text = "ultraListView1";
            this.lwDB.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lwDB.ViewSettingsList.ImageSize = new System.Drawing.Size(0, -1);
            this.lwDB.ViewSettingsList.MultiColumn = false;
            // 
            // FormSelectObjFactory
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(491, 266);
            this.Controls.Add(this.lwDB);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "FormSelectObjFactory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вибір інформаційної бази";
            this.Load += new System.EventHandler(this.FormSelectObjFactory_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lwDB)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
