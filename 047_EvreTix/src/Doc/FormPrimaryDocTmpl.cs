/*
 * A dialog for picking a document template. On load it fills the group list from GetFormPRT rows
 * whose PARTCODE is 4, sorted by GROUPNAME. Activating a group reloads the grid with that group's
 * templates from GetTemplateByParam, keeping the user's saved grid view across reloads.
 * SelectedForm reports the CODE of the selected grid row. The OK and Cancel buttons close the
 * dialog with the matching DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using EvreTix.Blnk;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using MELVILIA.Config;
using Common.UI;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.Doc
{
    /// <summary>
    /// Форма подбора макетов для формирования документов
    /// </summary>
    public class FormPrimaryDocTmpl : Form
    {
        /// <summary>
        /// Wraps ugRep for saving and restoring the view, filtering, searching and reading the
        /// selected rows. It is created once, in the constructor.
        /// </summary>
        private readonly GridController _GridCtrl;

        /// <summary>
        /// Returns 0 when no grid row is selected; otherwise it converts the hidden CODE cell of
        /// the first selected row to int. The grid allows only one selected row.
        /// </summary>
        public int SelectedForm
        {
            get 
            {
                object[] rows = GridController.GetSelectedRows(this.ugRep, false);

                if (rows.Length != 0)
                    return Convert.ToInt32(((UltraGridRow)rows[0]).Cells["CODE"].Value);

                return 0;
            }
        }

        /// <summary>
        /// Raised while RefreshView rebuilds the group list and lowered in its finally block, so it
        /// returns to its earlier value even if the fill throws.
        /// </summary>
        int _LockNav;

        public FormPrimaryDocTmpl()
        {
            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.Standalone)
                CustomControls.SetButtonsStyle(this.btCancel);

            // Created with no DataSource, which is how LoadReps tells a first load from a reload.
            this.dtbindingSource = new BindingSource();
            this._GridCtrl = new GridController(this.ugRep);

            // Swaps the toolbar images using the tool-key-to-image-name map in _customRes.
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
        }

        #region Закладка "Шаблоны"
        void RefreshView()
        {
            ZvitData.TmplDS.FormPRTDataTable primaryFormCodes = MELVILIAEnvironment.GetObject<IReps>().GetFormPRT(true, Globals.CurrentFirm, Globals.UserID, Globals.InZvit);
            var selectText = "PARTCODE = " + 4;
            // Filters to PARTCODE 4 and orders by GROUPNAME, so the list shows groups
            // alphabetically.
            var rows = primaryFormCodes.Select(selectText, "GROUPNAME");
            lwGrp.BeginUpdate();

            _LockNav++;
            try
            {
                lwGrp.Items.Clear();

                foreach (var row in rows)
                {
                    // The item key is GROUPCODE as text; lwGrp_ItemActivated converts it back to
                    // int.
                    lwGrp.Items.Add(row["GROUPCODE"].ToString(), row["GROUPNAME"]);
                }
            }
            finally
            {
                lwGrp.EndUpdate();
                _LockNav--;
            }

            // With no groups the grid is never bound and SelectedForm stays 0. Otherwise the first
            // group is selected and activated, which drives the ItemActivated handler to load its
            // templates.
            if (this.lwGrp.Items.Count > 0)
            {
                UltraListViewItem item = this.lwGrp.Items[0];
                this.lwGrp.SelectedItems.Add(item);
                item.Activate();
            }
        }

        void LoadReps(Int32 grpCode)
        {
            ZvitData.TmplDS.FORMCODESDataTable exportTypesV = MELVILIAEnvironment.GetObject<IReps>().GetTemplateByParam(4, grpCode, null,
                null,true, false, Globals.EditForm, Globals.CurrentFirm, Globals.UserID, PacketFormType.PrimaryDoc, false);

            // False only on the first call, while dtbindingSource still has the null DataSource
            // set in the constructor.
            bool bGridIsInitialized = this.dtbindingSource.DataSource != null;

            if (bGridIsInitialized)
            {
                // Saves the current layout before rebinding so it can be reapplied after the new
                // table is bound.
                _GridCtrl.SaveView(true);
            }

            dtbindingSource.DataSource = exportTypesV;
            ugRep.DataSource = dtbindingSource;

            // Headers and positions are set again after every bind, putting the code column at
            // position 1 and the name column at position 5.
            var charcodeColumn = ugRep.DisplayLayout.Bands[0].Columns["charcode"];
            charcodeColumn.Header.Caption = "Код";
            charcodeColumn.Header.VisiblePosition = 1;

            var nameColumn = ugRep.DisplayLayout.Bands[0].Columns["NAME"];
            nameColumn.Header.Caption = "Найменування";
            // Makes the filter row match names by substring by default.
            nameColumn.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            nameColumn.Header.VisiblePosition = 5;

            ugRep.DisplayLayout.Bands[0].Columns["DATEBEG"].Hidden = true;
            ugRep.DisplayLayout.Bands[0].Columns["DATEEND"].Hidden = true;
            ugRep.DisplayLayout.Bands[0].Columns["EMAILABLE"].Hidden = true;
            ugRep.DisplayLayout.Bands[0].Columns["PARTNAME"].Hidden = true;
            ugRep.DisplayLayout.Bands[0].Columns["NOTUSED"].Hidden = true;
            // CODE is hidden but still read by SelectedForm and the blank preview.
            ugRep.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            ugRep.DisplayLayout.Bands[0].Columns["CANDUPLICATE"].Hidden = true;
            ugRep.DisplayLayout.Bands[0].Columns["IDCLASSIF"].Hidden = true;

            if (bGridIsInitialized)
            {
                // Runs last, after the column setup, and only when a view was saved above.
                _GridCtrl.LoadView();
            }
        }
        #endregion

        #region События
        private void FormPrimaryDocTmpl_Load(object sender, System.EventArgs e)
        {
            RefreshView();
        }

        private void lwGrp_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            this.LoadReps(Convert.ToInt32(e.Item.Key));
        }

        private void tbManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "BtShowBlank")
            {
                object[] rows = GridController.GetSelectedRows(ugRep, false);

                // Does nothing when no row is selected.
                if (rows.Length != 0)
                    FormBlankView.ShowBlank(Convert.ToInt32(((UltraGridRow)rows[0]).Cells["CODE"].Value));
            }
            else if (e.Tool.Key == ("btnFilterOn"))
            {
                (this.tbManager.Toolbars[0].Tools["btnFilterOff"] as ButtonTool).SharedProps.Enabled = true;
                (this.tbManager.Toolbars[0].Tools["btnFilterOn"] as ButtonTool).SharedProps.Enabled = false;
                // The two filter buttons disable each other, so only the action that makes sense
                // is enabled.
                _GridCtrl.FilterOn(false);
            }
            else if (e.Tool.Key == ("btnFilterOff"))
            {
                (this.tbManager.Toolbars[0].Tools["btnFilterOff"] as ButtonTool).SharedProps.Enabled = false;
                (this.tbManager.Toolbars[0].Tools["btnFilterOn"] as ButtonTool).SharedProps.Enabled = true;
                _GridCtrl.FilterOff(false);
            }
            else if (e.Tool.Key == ("btnFind"))
            {
                _GridCtrl.Search();
            }
        }
        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private UltraListView lwGrp;
        private System.Windows.Forms.Panel FormPrimaryDocTmpl_Fill_Panel;
        public UltraGrid ugRep;
        private UltraToolbarsManager tbManager;
        private UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Bottom;
        public BindingSource dtbindingSource;
        /// <summary>
        /// Maps each tool key to the image name used by MenuUtils.ChangeImagesForToolBar.
        /// </summary>
        private static Dictionary<String, String> _customRes = new Dictionary<String, String>()
        {
            {"btnFind", "find"},
            {"btnFilterOn", "filter_on"},
            {"btnFilterOff", "filter_off"}
        };

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container also holds tbManager, which was created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds Ctrl+F to the filter-on tool and Ctrl+G to find. It also makes btOk the
        /// AcceptButton and btCancel the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvreTix.Doc.FormPrimaryDocTmpl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOn1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOff1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.lwGrp = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ugRep = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.FormPrimaryDocTmpl_Fill_Panel = new System.Windows.Forms.Panel();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCSelectReport_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCSelectReport_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCSelectReport_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCSelectReport_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lwGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugRep)).BeginInit();
            this.FormPrimaryDocTmpl_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.AccessibleDescription = null;
            this.btCancel.AccessibleName = null;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.BackgroundImage = null;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = null;
            this.btCancel.Name = "btCancel";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.AccessibleDescription = null;
            this.btOk.AccessibleName = null;
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.BackgroundImage = null;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Font = null;
            this.btOk.Name = "btOk";
            // 
            // lwGrp
            // 
            this.lwGrp.AccessibleDescription = null;
            this.lwGrp.AccessibleName = null;
            resources.ApplyResources(this.lwGrp, "lwGrp");
            this.lwGrp.BackgroundImage = null;
            this.lwGrp.Font = null;
            this.lwGrp.Name = "lwGrp";
            this.lwGrp.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lwGrp.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, -1);
            this.lwGrp.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lwGrp_ItemActivated);
            // 
            // ugRep
            // 
            this.ugRep.AccessibleDescription = null;
            this.ugRep.AccessibleName = null;
            resources.ApplyResources(this.ugRep, "ugRep");
            this.ugRep.BackgroundImage = null;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.Appearance = appearance1;
            this.ugRep.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugRep.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRep.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugRep.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugRep.DisplayLayout.MaxColScrollRegions = 1;
            this.ugRep.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugRep.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugRep.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugRep.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugRep.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance9, "appearance9");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            appearance9.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            appearance10.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugRep.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugRep.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugRep.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugRep.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance12, "appearance12");
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            appearance12.ForceApplyResources = "FontData|";
            this.ugRep.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugRep.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugRep.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugRep.Font = null;
            this.ugRep.Name = "ugRep";
            // 
            // FormPrimaryDocTmpl_Fill_Panel
            // 
            this.FormPrimaryDocTmpl_Fill_Panel.AccessibleDescription = null;
            this.FormPrimaryDocTmpl_Fill_Panel.AccessibleName = null;
            resources.ApplyResources(this.FormPrimaryDocTmpl_Fill_Panel, "FormPrimaryDocTmpl_Fill_Panel");
            this.FormPrimaryDocTmpl_Fill_Panel.BackgroundImage = null;
            this.FormPrimaryDocTmpl_Fill_Panel.Controls.Add(this.ugRep);
            this.FormPrimaryDocTmpl_Fill_Panel.Controls.Add(this.lwGrp);
            this.FormPrimaryDocTmpl_Fill_Panel.Controls.Add(this.panel1);
            this.FormPrimaryDocTmpl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormPrimaryDocTmpl_Fill_Panel.Font = null;
            this.FormPrimaryDocTmpl_Fill_Panel.Name = "FormPrimaryDocTmpl_Fill_Panel";
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.KeyTip = null;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            btnFilterOn1,
            btnFilterOff1});
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            resources.ApplyResources(appearance14, "appearance14");
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            appearance14.ForceApplyResources = "FontData|";
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance15, "appearance15");
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            appearance15.ForceApplyResources = "FontData|";
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance16, "appearance16");
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            appearance16.ForceApplyResources = "FontData|";
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool10,
            buttonTool11});
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Top
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleDescription = null;
            this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleName = null;
            this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Top, "_UCSelectReport_Toolbars_Dock_Area_Top");
            this._UCSelectReport_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCSelectReport_Toolbars_Dock_Area_Top.BackgroundImage = null;
            this._UCSelectReport_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCSelectReport_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Top.Name = "_UCSelectReport_Toolbars_Dock_Area_Top";
            this._UCSelectReport_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Bottom
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleDescription = null;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleName = null;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Bottom, "_UCSelectReport_Toolbars_Dock_Area_Bottom");
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.BackgroundImage = null;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.Name = "_UCSelectReport_Toolbars_Dock_Area_Bottom";
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Left
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleDescription = null;
            this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleName = null;
            this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Left, "_UCSelectReport_Toolbars_Dock_Area_Left");
            this._UCSelectReport_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCSelectReport_Toolbars_Dock_Area_Left.BackgroundImage = null;
            this._UCSelectReport_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCSelectReport_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Left.Name = "_UCSelectReport_Toolbars_Dock_Area_Left";
            this._UCSelectReport_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Right
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleDescription = null;
            this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleName = null;
            this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Right, "_UCSelectReport_Toolbars_Dock_Area_Right");
            this._UCSelectReport_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCSelectReport_Toolbars_Dock_Area_Right.BackgroundImage = null;
            this._UCSelectReport_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCSelectReport_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Right.Name = "_UCSelectReport_Toolbars_Dock_Area_Right";
            this._UCSelectReport_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // FormPrimaryDocTmpl
            // 
            this.AcceptButton = this.btOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.FormPrimaryDocTmpl_Fill_Panel);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Bottom);
            this.Font = null;
            this.Icon = null;
            this.Name = "FormPrimaryDocTmpl";
            this.Load += new System.EventHandler(this.FormPrimaryDocTmpl_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lwGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugRep)).EndInit();
            this.FormPrimaryDocTmpl_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
