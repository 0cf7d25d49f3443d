/*
 * Edits a role's document permissions through two parts: the check boxes in upControls, and two
 * grids with per-row access for partners and for storages. LoadDataR fills both tables through
 * ResetDatasources. Grid edits set IsMethodNeedSave, and the save hook commits pending edits,
 * sends only changed rows and reloads what it saved. The constructor attaches the handlers to the
 * base class events, so the base class decides when loading, saving and bulk checking happen. The
 * check box handlers keep Create tied to the two view boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;
using DataRow = System.Data.DataRow;

namespace EvreTix.Adm.UserAcc.UserControls
{
    public partial class UCPrimaryDocsInfo : CommonClass
    {
        /// <summary>
        /// These tables are replaced on every reload, and the save hook calls GetChanges on them,
        /// so LoadDataR must run before any save.
        /// </summary>
        private ManageRolesDS.RDPARTNACCExDataTable _PartnAcc;
        private ManageRolesDS.STORAGE_ACCDataTable _StorageAcc;
        private GridController _GridController;
        private GridController _StorageGridController;

        public UCPrimaryDocsInfo()
        {
            InitializeComponent();

            Globals.MainWindow.GetMenuItemByName("select_all_acc").SharedProps.Visible = false;
            Globals.MainWindow.GetMenuItemByName("select_all_read").SharedProps.Visible = false;
            Globals.MainWindow.GetMenuItemByName("select_all").SharedProps.Visible = true;

            _GridController = new GridController(ugPartn);
            _StorageGridController = new GridController(ugStorage);
            // In server mode the two check boxes get shorter captions and both strips use 16-pixel
            // icons. Otherwise each filter button gets an image made from SVG, and the matching
            // buttons on both strips share it.
            if (Globals.InteropMode == PrgInteropMode.serverMode)
            {
                uceExport.Text = "Експорт документа";
                uceCreate.Text = "Створення (створення, копіювання, імпорт)";
                toolStrip1.ImageScalingSize = toolStrip.ImageScalingSize = new Size(16, 16);
            }
            else
            {
                toolStrip1.Items["btnFilterOn2"].Image = toolStrip.Items["btnFilterOn"].Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "filter_on");
                toolStrip1.Items["btnFilterOff2"].Image = toolStrip.Items["btnFilterOff"].Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "filter_off");
                
            }

            // Each strip starts with only the filter-on button showing; toolstripClicked then
            // swaps which of the two buttons is visible.
            toolStrip1.Items["btnFilterOff2"].Visible = toolStrip.Items["btnFilterOff"].Visible = false;
            ugPartn.CellChange += ugPartn_CellChange;
            ugStorage.CellChange += ugStorage_CellChange;
            MethodSaveDataCall += UCPrimaryDocsInfo_MethodSaveDataCall;
            CheckedChng += UCPrimaryDocsInfo_CheckedChng;
            MethodSetChBsCall += UCPrimaryDocsInfo_MethodSetCBsCall;
        }


        /// <summary>
        /// Always returns true. It reports the subsystem as off only when both view boxes are
        /// unchecked.
        /// </summary>
        private bool UCPrimaryDocsInfo_CheckedChng(bool result)
        {
            if (!uceIncoming.Checked && !uceOutgoing.Checked)
                OnSubSystemStateChange(false);
            return true;
        }

        private void UCPrimaryDocsInfo_MethodSaveDataCall(CommonClass c)
        {
            // UpdateData commits cell edits still in progress into the bound tables, so GetChanges
            // below can see them.
            ugPartn.UpdateData();
            if (ugStorage != null)
                ugStorage.UpdateData();

            var PartnAccChanges =
                _PartnAcc.GetChanges() as ManageRolesDS.RDPARTNACCExDataTable;
            var storageChanges =
                _StorageAcc.GetChanges() as ManageRolesDS.STORAGE_ACCDataTable;

            // GetChanges returns null when nothing changed, so each table is saved only if it was
            // edited. A saved table is then loaded again from the server, which replaces it with
            // one that has no pending changes.
            if (PartnAccChanges != null)
            {
                ObjHelper.GetManageRolesData.SaveRDPartnerAccessSettings(PartnAccChanges);
                ResetDatasources(true, false, c.Role.RoleId);
            }

            if (storageChanges != null)
            {
                ObjHelper.GetManageRolesData.SaveStorageRoleSettings(storageChanges);
                ResetDatasources(false, true, c.Role.RoleId);
            }
        }

        private void ugStorage_CellChange(object sender, CellEventArgs e)
        {
            IsMethodNeedSave = true;
        }

        private void ugPartn_CellChange(object sender, CellEventArgs e)
        {

            // Rows that are not data rows are ignored and do not mark the control as needing a
            // save.
            if (!e.Cell.Row.IsDataRow)
                return;
            IsMethodNeedSave = true;

            // Copies the new ENABLED value to every other row with the same EDRPOU. For example,
            // if rows with IDPARTNER 1 and 2 share one EDRPOU, ticking row 1 also sets row 2.
            // Apostrophes are doubled so the EDRPOU fits inside the quoted Select expression.
            if (e.Cell.Column.Key == "ENABLED")
            {
                var edrpou = e.Cell.Row.Cells["EDRPOU"].Value.ToString();
                var stattAcc = _PartnAcc.Select(string.Format("EDRPOU = '{0}'", edrpou.Replace("'", "''")));
                var sigrVal = Convert.ToInt16(e.Cell.Text);
                var idpartnCurren = Convert.ToInt64(e.Cell.Row.Cells["IDPARTNER"].Value);
                if (stattAcc.Length > 0)
                    foreach (DataRow rowStatAcc in stattAcc)
                        if (Convert.ToInt64(rowStatAcc["IDPARTNER"]) != idpartnCurren)
                            rowStatAcc["ENABLED"] = sigrVal;
            }
        }

        private void ResetDatasources(bool partner, bool storage, long idrole)
        {
            if (partner)
            {
                _PartnAcc = ObjHelper.GetManageRolesData.GetRDPartnerRoleSettings(idrole);
                // The grid shows only rows whose DEPT is null or empty, but the table keeps all
                // rows and they all take part in GetChanges.
                _PartnAcc.DefaultView.RowFilter = "DEPT IS NULL OR LEN( DEPT ) = 0";
                bsPartners.DataSource = _PartnAcc;
            }

            if (storage)
            {
                _StorageAcc = ObjHelper.GetManageRolesData.GetStorageRoleSettings(idrole);
                bsStorage.DataSource = _StorageAcc;

                // When the role has no storage rows, the storage group box is disposed and taken
                // out of the layout, and the partner box gets a minimum height of 260.
                if (_StorageAcc.Count == 0)
                {
                    ultraGroupBox2.Dispose();
                    tableLayoutPanel1.Controls.Remove(ultraGroupBox2);
                    ultraGroupBox1.MinimumSize = new Size(ultraGroupBox1.MinimumSize.Width, 260);
                }
            }
        }

        public override void LoadDataR(UserControl uc, SubSystems subSystem, Role role, SubSystemType t,
            ICtrlSerialize c)
        {
            // Both tables are loaded before the base class runs its own loading.
            ResetDatasources(true, true, role.RoleId);
            base.LoadDataR(uc, subSystem, role, t, c);
        }

        private void uceCreate_CheckedChanged(object sender, EventArgs e)
        {
            // Create needs at least one view permission, so when neither is set, ticking Create
            // turns on both.
            if (uceCreate.Checked && !uceIncoming.Checked && !uceOutgoing.Checked)
            {
                uceIncoming.Checked = true;
                uceOutgoing.Checked = true;
            }
        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            toolstripClicked(e.ClickedItem, "btnFilterOn", "btnFilterOff", toolStrip, _GridController);
        }

        /// <summary>
        /// Serves both strips, which differ only in their button names. A clicked filter button
        /// hides itself and shows its opposite, and any other item is ignored.
        /// </summary>
        private void toolstripClicked(ToolStripItem item, string filterOnName, string filterOffName, ToolStrip toolstrip, GridController gridController)
        {
            if (item.Name == filterOnName)
            {
                gridController.FilterOn();
                item.Visible = false;
                toolstrip.Items[filterOffName].Visible = true;
            }
            else if (item.Name == filterOffName)
            {
                gridController.FilterOff();
                item.Visible = false;
                toolstrip.Items[filterOnName].Visible = true;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            int maxBottom = 0;
            // Finds the lowest bottom edge among the panel's children, counting hidden ones. With
            // the designer layout, uceAcceptDoc at Y 326 with height 25 gives 351, so the panel
            // height becomes 371.
            foreach(Control c in upControls.ClientArea.Controls)
            {
                if(c.Height + c.Location.Y > maxBottom)
                {
                    maxBottom = c.Height + c.Location.Y;
                }
            }
            upControls.Height = maxBottom + 20;
            
            base.OnSizeChanged(e);
        }

        private void uceIncomingOutgoing_CheckedChanged(object sender, EventArgs e)
        {
            // This is the reverse of the rule in uceCreate_CheckedChanged: clearing both view
            // boxes also clears Create.
            if (!uceIncoming.Checked && !uceOutgoing.Checked)
                uceCreate.Checked = false;
        }

        public void SelectAll(bool deselect)
        {
            IsMethodNeedSave = true;
            // Works on the partner grid when it has focus and on the storage grid otherwise. It
            // goes only through the grid's rows, so partner rows hidden by the DEPT filter stay
            // unchanged.
            foreach (UltraGridRow ugRow in ugPartn.Focused ? ugPartn.Rows : ugStorage.Rows)
            {
                if (ugRow.IsDataRow)
                    ugRow.Cells["ENABLED"].Value = !deselect;
            }
        }

        private void UCPrimaryDocsInfo_MethodSetCBsCall(bool check)
        {
            // The handler is detached so that setting every box, hidden ones included, does not
            // run UCPrimaryDocsInfo_CheckedChng for each change. It is attached again afterwards.
            CheckedChng -= UCPrimaryDocsInfo_CheckedChng;
            foreach (Control control in upControls.ClientArea.Controls)
            {
                if (control is UltraCheckEditor uce)
                    uce.Checked = check;
            }
            CheckedChng += UCPrimaryDocsInfo_CheckedChng;
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            toolstripClicked(e.ClickedItem, "btnFilterOn2", "btnFilterOff2", toolStrip1, _StorageGridController);
        }
    }
}
