/*
 * Shows a role's partner access list for the IFRST index in a grid. The list is a table bound
 * through bsPartners and filtered to rows with an empty DEPT. LoadDataR loads the table for the
 * role, and a save goes through UCPrimaryDocsInfo_MethodSaveDataCall, which sends only changed
 * rows and then reloads. Changes to ENABLED, whether made in a cell or through SelectAll, are
 * copied to every table row with the same EDRPOU. The toolbar's two filter buttons swap visibility
 * so that only one shows at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitClientInterface.Properties;
using ZvitData;
using static ZvitData.ManageRolesDS;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;
using ZvitInterface.Adm;
using EvreTix.Adm.UserAcc.Library;

namespace EvreTix.Adm.UserAcc.UserControls
{
    public class UCIFRSTInfo : CommonClass
    {
        /// <summary>
        /// Replaced on each ResetDatasources call, so any handler holding the old table loses it.
        /// It still holds rows hidden by the view filter, and Select searches those rows too.
        /// </summary>
        RDPARTNACCExDataTable _PartnAcc;
        GridController _GridController;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPartn;
        private System.Windows.Forms.BindingSource bsPartners;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnFilterOn;
        private System.Windows.Forms.ToolStripButton btnFilterOff;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;

        public UCIFRSTInfo()
        {
            InitializeComponent();
            
            // These are shared main-window menu items, so creating this control changes which
            // select-all items the whole window shows.
            Client.Globals.MainWindow.GetMenuItemByName("select_all_acc").SharedProps.Visible = false;
            Client.Globals.MainWindow.GetMenuItemByName("select_all_read").SharedProps.Visible = false;
            Client.Globals.MainWindow.GetMenuItemByName("select_all").SharedProps.Visible = true;

            _GridController = new GridController(ugPartn);

            // Outside docflow mode, images from the shared resources replace the designer images
            // on both filter buttons.
            if (Globals.InteropMode != PrgInteropMode.docflow)
            {
                toolStrip.Items["btnFilterOn"].Image = Resourcesnew.ResourceManager.GetObject("itemnew12") as Image;
                toolStrip.Items["btnFilterOff"].Image = Resourcesnew.ResourceManager.GetObject("itemnew13") as Image;
            }
            // Only the filter-on button is visible at first, and toolstripClicked keeps exactly
            // one of the pair visible.
            toolStrip.Items["btnFilterOff"].Visible = false;

            ugPartn.CellChange += new CellEventHandler(ugPartn_CellChange);

            MethodSaveDataCall += new MethodSaveCall(UCPrimaryDocsInfo_MethodSaveDataCall);
        }

        void UCPrimaryDocsInfo_MethodSaveDataCall(CommonClass c)
        {
            // Commits a pending cell edit to the table, so GetChanges also sees the cell being
            // edited.
            ugPartn.UpdateData();
            // GetChanges is null when nothing changed, so neither the save nor the reload runs.
            RDPARTNACCExDataTable tbl = _PartnAcc.GetChanges() as RDPARTNACCExDataTable;
            if (tbl != null)
            {
                ObjHelper.GetManageRolesData.SaveRDPartnerAccessSettings(tbl);
                // Reloading replaces _PartnAcc, which drops the change tracking of the saved
                // table.
                ResetDatasources(c.Role.RoleId);
            }
        }

        void ugPartn_CellChange(object sender, CellEventArgs e)
        {
            // Rows that are not data rows have no table row behind them and are ignored.
            if (!e.Cell.Row.IsDataRow)
                return;
            IsMethodNeedSave = true;

            if (e.Cell.Column.Key == "ENABLED")
            {
                string code = e.Cell.Row.Cells["EDRPOU"].Value.ToString();
                // Doubling quotes keeps the filter expression valid: a code 12'3 becomes EDRPOU =
                // '12''3'.
                DataRow[] rs = _PartnAcc.Select(string.Format("EDRPOU = '{0}'", code.Replace("'", "''")));
                int value = Convert.ToInt16(e.Cell.Text);
                // The edited row is skipped by IDPARTNER because the grid updates its own cell, so
                // only the other rows with this EDRPOU are set here.
                long idPartnCurr = Convert.ToInt64(e.Cell.Row.Cells["IDPARTNER"].Value);
                if (rs.Length > 0)
                {
                    foreach (DataRow r in rs)
                        if (Convert.ToInt64(r["IDPARTNER"]) != idPartnCurr)
                            r["ENABLED"] = value;
                }
            }
        }

        private void ResetDatasources(long idrole)
        {
            _PartnAcc = ObjHelper.GetManageRolesData.GetRDPartnerRoleSettings(idrole, RstPartnIndex.IFRST);
            // The view hides department rows, but they stay in the table and are saved along with
            // the rest.
            _PartnAcc.DefaultView.RowFilter = "DEPT IS NULL OR LEN( DEPT ) = 0";

            bsPartners.DataSource = _PartnAcc;
        }

        public override void LoadDataR(UserControl uc, SubSystems subSystem, Role role, EvreTix.Adm.UserAcc.Library.Interfaces.SubSystemType t, ICtrlSerialize c)
        {
            // The table must be loaded before base.LoadDataR runs.
            ResetDatasources(role.RoleId);
            
            base.LoadDataR(uc, subSystem, role, t, c);
        }

        /// <summary>
        /// With deselect true every row is cleared, and with false every row is granted. Each
        /// visible row also updates all table rows that share its EDRPOU.
        /// </summary>
        public void SelectAll(bool deselect)
        {
            IsMethodNeedSave = true;
            foreach (UltraGridRow r in ugPartn.Rows)
                if (r.IsDataRow)
                {
                    r.Cells["ENABLED"].Value = !deselect;
                    // Department rows hidden by the DEPT filter follow their EDRPOU row.
                    string code = r.Cells["EDRPOU"].Value.ToString();
                    foreach (DataRow d in _PartnAcc.Select(string.Format("EDRPOU = '{0}'", code.Replace("'", "''"))))
                        d["ENABLED"] = deselect ? 0 : 1;
                }
        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            toolstripClicked(e.ClickedItem, "btnFilterOn", "btnFilterOff", toolStrip, _GridController);
        }

        /// <summary>
        /// Toggles grid filtering and swaps the two buttons. A click on any other item does
        /// nothing.
        /// </summary>
        void toolstripClicked(ToolStripItem item, string filterOnName, string filterOffName, ToolStrip toolstrip, GridController gridController)
        {
            if (item.Name == filterOnName)
            {
                gridController.FilterOn();
                item.Visible = false;
                toolstrip.Items[filterOffName].Visible = true;
            }
            else
                if (item.Name == filterOffName)
                {
                    gridController.FilterOff();
                    item.Visible = false;
                    toolstrip.Items[filterOnName].Visible = true;
                }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDPARTNACCEx", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARTNER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDROLE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ENABLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXISTENTRY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IPN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RSTINDEX");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCIFRSTInfo));
            this.ugPartn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsPartners = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnFilterOn = new System.Windows.Forms.ToolStripButton();
            this.btnFilterOff = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ugPartn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPartners)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugPartn
            // 
            this.ugPartn.DataSource = this.bsPartners;
            this.ugPartn.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn1.Header.Caption = "ЄДРПОУ";
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Width = 112;
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 4;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.Caption = "Доступ";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn5.Width = 83;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn6.Header.Caption = "Найменування";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 104;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.ugPartn.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugPartn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartn.DisplayLayout.GroupByBox.Hidden = true;
            this.ugPartn.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugPartn.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugPartn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartn.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugPartn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPartn.Location = new System.Drawing.Point(3, 51);
            this.ugPartn.Name = "ugPartn";
            this.ugPartn.Size = new System.Drawing.Size(532, 258);
            this.ugPartn.TabIndex = 0;
            this.ugPartn.Text = "ultraGrid1";
            // 
            // bsPartners
            // 
            this.bsPartners.DataSource = typeof(ZvitData.ManageRolesDS.RDPARTNACCExDataTable);
            // 
            // toolStrip
            // 
            this.toolStrip.CanOverflow = false;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFilterOn,
            this.btnFilterOff});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip.Location = new System.Drawing.Point(3, 19);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(532, 32);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // btnFilterOn
            // 
            this.btnFilterOn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilterOn.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterOn.Image")));
            this.btnFilterOn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilterOn.Name = "btnFilterOn";
            this.btnFilterOn.Size = new System.Drawing.Size(29, 29);
            this.btnFilterOn.Text = "Встановити фільтр";
            // 
            // btnFilterOff
            // 
            this.btnFilterOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilterOff.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterOff.Image")));
            this.btnFilterOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilterOff.Name = "btnFilterOff";
            this.btnFilterOff.Size = new System.Drawing.Size(29, 29);
            this.btnFilterOff.Text = "Прибрати фільтр";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoScrollMinSize = new System.Drawing.Size(550, 620);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ctrlTitle, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(550, 752);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.ultraGroupBox2);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(3, 3);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(544, 334);
            this.ctrlTitle.TabIndex = 2;
            this.ctrlTitle.Text = "Фінансова звітність за МСФЗ";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ugPartn);
            this.ultraGroupBox2.Controls.Add(this.toolStrip);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 19);
            this.ultraGroupBox2.MinimumSize = new System.Drawing.Size(0, 150);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(538, 312);
            this.ultraGroupBox2.TabIndex = 2;
            this.ultraGroupBox2.Text = "Регулювання доступу за кодом та найменуванням отримувача";
            // 
            // UCIFRSTInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCIFRSTInfo";
            this.Size = new System.Drawing.Size(550, 752);
            ((System.ComponentModel.ISupportInitialize)(this.ugPartn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPartners)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
