using System;
using System.Windows.Forms;

namespace EvreTix.RTFDoc
{
    partial class UCRtfDocTemplate
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectNewDog_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectNewDog_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectNewDog_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectNewDog_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraPanel uTreePanel;
        private Infragistics.Win.Misc.UltraLabel ulGroups;
        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl uTmplStripFilters;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraPanel uPanelTemplateCaption;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edComment;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor edModDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edModUser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor edCrtDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCrtUser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edTmplGrp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCaption;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCharCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uTreeCheckEd;
        private System.Windows.Forms.Panel pnlMainContainer;
        private ZvitClientInterface.ZvitColorPanel zcp;
        private System.Windows.Forms.Panel pnlTop;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridTemplates;
        private System.Windows.Forms.ComboBox cbEdrpou;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCRtfDocTemplate));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_ADD_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EDIT_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_DEL_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_ADD);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EDIT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_DEL);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_PUBLISHGLOBALTEMPLATE);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_ADD_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EDIT_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_DEL_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_ADD);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EDIT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_DEL);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_IMPORT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EXPORT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_ADD);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EDIT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_DEL);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tmpl_cmpl");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Правка");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EXPORT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_IMPORT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_ADD_GRP);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EDIT_GRP);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_DEL_GRP);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolTree");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_ADD_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EDIT_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_DEL_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_MOVE_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_EXPORT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_DEL);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_MOVE_GRP);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TL_PUBLISHGLOBALTEMPLATE);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this._FormSelectNewDog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelectNewDog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelectNewDog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.zcp = new ZvitClientInterface.ZvitColorPanel();
            this.uTreePanel = new Infragistics.Win.Misc.UltraPanel();
            this.cbEdrpou = new System.Windows.Forms.ComboBox();
            this.gridTemplates = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uTmplStripFilters = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.uPanelTemplateCaption = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.edComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.edModDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.edModUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.edCrtDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.edCrtUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.edTmplGrp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.edCaption = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edCharCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulGroups = new Infragistics.Win.Misc.UltraLabel();
            this.uTreeCheckEd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.pnlMainContainer.SuspendLayout();
            this.zcp.SuspendLayout();
            this.uTreePanel.ClientArea.SuspendLayout();
            this.uTreePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTmplStripFilters)).BeginInit();
            this.uTmplStripFilters.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.uPanelTemplateCaption.ClientArea.SuspendLayout();
            this.uPanelTemplateCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edModDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edModUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCrtDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCrtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTmplGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCharCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTreeCheckEd)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "DOGTMPL";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // _FormSelectNewDog_Toolbars_Dock_Area_Top
            // 
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FormSelectNewDog_Toolbars_Dock_Area_Top, "_FormSelectNewDog_Toolbars_Dock_Area_Top");
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.Name = "_FormSelectNewDog_Toolbars_Dock_Area_Top";
            this._FormSelectNewDog_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            buttonTool8.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool13});
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            buttonTool22.InstanceProps.IsFirstInGroup = true;
            buttonTool27.InstanceProps.IsFirstInGroup = true;
            buttonTool29.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14,
            buttonTool16,
            buttonTool20,
            buttonTool22,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29});
            popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool15.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            buttonTool15.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool3.SharedPropsInternal, "popupMenuTool3.SharedPropsInternal");
            popupMenuTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool18.ForceApplyResources = "SharedPropsInternal";
            appearance1.Image = EvreTix.Properties.Resources.addfolder;
            buttonTool19.SharedProps.AppearancesSmall.Appearance = appearance1;
            resources.ApplyResources(buttonTool19.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
            buttonTool19.ForceApplyResources = "SharedPropsInternal";
            appearance2.Image = EvreTix.Properties.Resources.docedit_1;
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            appearance3.Image = EvreTix.Properties.Resources.editfolder;
            buttonTool21.SharedProps.AppearancesSmall.Appearance = appearance3;
            resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
            buttonTool21.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = EvreTix.Properties.Resources.delfolder;
            buttonTool23.SharedProps.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool23.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
            buttonTool23.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool6.SharedPropsInternal, "popupMenuTool6.SharedPropsInternal");
            buttonTool34.InstanceProps.IsFirstInGroup = true;
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool38});
            popupMenuTool6.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool37.SharedPropsInternal, "buttonTool37.SharedPropsInternal");
            buttonTool37.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            buttonTool30.ForceApplyResources = "SharedPropsInternal";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool12,
            buttonTool15,
            popupMenuTool3,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool21,
            buttonTool23,
            popupMenuTool6,
            buttonTool37,
            buttonTool30});
            this.tbManager.Visible = false;
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // _FormSelectNewDog_Toolbars_Dock_Area_Bottom
            // 
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FormSelectNewDog_Toolbars_Dock_Area_Bottom, "_FormSelectNewDog_Toolbars_Dock_Area_Bottom");
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.Name = "_FormSelectNewDog_Toolbars_Dock_Area_Bottom";
            this._FormSelectNewDog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _FormSelectNewDog_Toolbars_Dock_Area_Left
            // 
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FormSelectNewDog_Toolbars_Dock_Area_Left, "_FormSelectNewDog_Toolbars_Dock_Area_Left");
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.Name = "_FormSelectNewDog_Toolbars_Dock_Area_Left";
            this._FormSelectNewDog_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _FormSelectNewDog_Toolbars_Dock_Area_Right
            // 
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FormSelectNewDog_Toolbars_Dock_Area_Right, "_FormSelectNewDog_Toolbars_Dock_Area_Right");
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.Name = "_FormSelectNewDog_Toolbars_Dock_Area_Right";
            this._FormSelectNewDog_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "DOGTMPL";
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Controls.Add(this.pnlTop);
            resources.ApplyResources(this.pnlMainContainer, "pnlMainContainer");
            this.pnlMainContainer.Name = "pnlMainContainer";
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // zcp
            // 
            this.zcp.Controls.Add(this.uTreePanel);
            resources.ApplyResources(this.zcp, "zcp");
            this.zcp.Name = "zcp";
            // 
            // uTreePanel
            // 
            // 
            // uTreePanel.ClientArea
            // 
            this.uTreePanel.ClientArea.Controls.Add(this.cbEdrpou);
            this.uTreePanel.ClientArea.Controls.Add(this.gridTemplates);
            this.uTreePanel.ClientArea.Controls.Add(this.uTmplStripFilters);
            this.uTreePanel.ClientArea.Controls.Add(this.ulGroups);
            this.uTreePanel.ClientArea.Controls.Add(this.uTreeCheckEd);
            resources.ApplyResources(this.uTreePanel, "uTreePanel");
            this.uTreePanel.Name = "uTreePanel";
            // 
            // cbEdrpou
            // 
            this.cbEdrpou.FormattingEnabled = true;
            resources.ApplyResources(this.cbEdrpou, "cbEdrpou");
            this.cbEdrpou.Name = "cbEdrpou";
            this.cbEdrpou.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbEdrpou_KeyUp);
            // 
            // gridTemplates
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridTemplates.DisplayLayout.Appearance = appearance5;
            this.gridTemplates.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridTemplates.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.gridTemplates.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridTemplates.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.gridTemplates.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridTemplates.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.gridTemplates.DisplayLayout.MaxColScrollRegions = 1;
            this.gridTemplates.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTemplates.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridTemplates.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.gridTemplates.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridTemplates.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridTemplates.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.gridTemplates.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridTemplates.DisplayLayout.Override.CellAppearance = appearance13;
            this.gridTemplates.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridTemplates.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.gridTemplates.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            resources.ApplyResources(appearance10, "appearance10");
            this.gridTemplates.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gridTemplates.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridTemplates.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.gridTemplates.DisplayLayout.Override.RowAppearance = appearance15;
            this.gridTemplates.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridTemplates.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.gridTemplates.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridTemplates.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridTemplates.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.gridTemplates, "gridTemplates");
            this.gridTemplates.Name = "gridTemplates";
            this.gridTemplates.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridTemplates_InitializeRow);
            // 
            // uTmplStripFilters
            // 
            this.uTmplStripFilters.AllowTabClosing = false;
            this.uTmplStripFilters.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.None;
            this.uTmplStripFilters.Controls.Add(this.ultraTabSharedControlsPage1);
            resources.ApplyResources(this.uTmplStripFilters, "uTmplStripFilters");
            this.uTmplStripFilters.InterTabSpacing = new Infragistics.Win.DefaultableInteger(5);
            this.uTmplStripFilters.Name = "uTmplStripFilters";
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BorderColor = System.Drawing.Color.Black;
            this.uTmplStripFilters.SelectedTabAppearance = appearance17;
            this.uTmplStripFilters.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.uPanelTemplateCaption});
            this.uTmplStripFilters.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTmplStripFilters.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(3);
            this.uTmplStripFilters.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.StateButtons;
            this.uTmplStripFilters.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.uTmplStripFilters.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            this.uTmplStripFilters.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            appearance18.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints7")));
            ultraTab1.Appearance = appearance18;
            ultraTab1.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab1.Tag = "Groups";
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            appearance19.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints8")));
            ultraTab3.Appearance = appearance19;
            ultraTab3.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab3.FixedWidth = 150;
            ultraTab3.Tag = "Custom";
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            appearance20.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints9")));
            ultraTab4.Appearance = appearance20;
            ultraTab4.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab4.FixedWidth = 50;
            ultraTab4.Tag = "All";
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.Visible = false;
            ultraTab4.ForceApplyResources = "";
            this.uTmplStripFilters.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab3,
            ultraTab4});
            this.uTmplStripFilters.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTmplStripFilters_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.uPanelTemplateCaption);
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // uPanelTemplateCaption
            // 
            this.uPanelTemplateCaption.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // uPanelTemplateCaption.ClientArea
            // 
            this.uPanelTemplateCaption.ClientArea.Controls.Add(this.ultraGroupBox4);
            this.uPanelTemplateCaption.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.uPanelTemplateCaption.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.uPanelTemplateCaption.ClientArea.Controls.Add(this.ultraGroupBox1);
            resources.ApplyResources(this.uPanelTemplateCaption, "uPanelTemplateCaption");
            this.uPanelTemplateCaption.Name = "uPanelTemplateCaption";
            // 
            // ultraGroupBox4
            // 
            resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Controls.Add(this.edComment);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // edComment
            // 
            appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edComment.Appearance = appearance21;
            this.edComment.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edComment, "edComment");
            this.edComment.MaxLength = 2048;
            this.edComment.Name = "edComment";
            this.edComment.ReadOnly = true;
            // 
            // ultraGroupBox3
            // 
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Controls.Add(this.edModDate);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox3.Controls.Add(this.edModUser);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // edModDate
            // 
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edModDate.Appearance = appearance22;
            this.edModDate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edModDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.edModDate.FormatString = "dd.MM.yyyy HH:mm";
            resources.ApplyResources(this.edModDate, "edModDate");
            this.edModDate.Name = "edModDate";
            this.edModDate.PromptChar = ' ';
            this.edModDate.ReadOnly = true;
            this.edModDate.Value = null;
            // 
            // ultraLabel15
            // 
            appearance23.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this.ultraLabel15.Appearance = appearance23;
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // edModUser
            // 
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edModUser.Appearance = appearance24;
            this.edModUser.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edModUser, "edModUser");
            this.edModUser.MaxLength = 200;
            this.edModUser.Name = "edModUser";
            this.edModUser.ReadOnly = true;
            // 
            // ultraLabel16
            // 
            appearance25.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            this.ultraLabel16.Appearance = appearance25;
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // ultraGroupBox2
            // 
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Controls.Add(this.edCrtDate);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox2.Controls.Add(this.edCrtUser);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // edCrtDate
            // 
            appearance26.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCrtDate.Appearance = appearance26;
            this.edCrtDate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCrtDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.edCrtDate.FormatString = "dd.MM.yyyy HH:mm";
            resources.ApplyResources(this.edCrtDate, "edCrtDate");
            this.edCrtDate.Name = "edCrtDate";
            this.edCrtDate.PromptChar = ' ';
            this.edCrtDate.ReadOnly = true;
            this.edCrtDate.Value = null;
            // 
            // ultraLabel13
            // 
            appearance27.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            this.ultraLabel13.Appearance = appearance27;
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // edCrtUser
            // 
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCrtUser.Appearance = appearance28;
            this.edCrtUser.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edCrtUser, "edCrtUser");
            this.edCrtUser.MaxLength = 8;
            this.edCrtUser.Name = "edCrtUser";
            this.edCrtUser.ReadOnly = true;
            // 
            // ultraLabel14
            // 
            appearance29.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints3")));
            this.ultraLabel14.Appearance = appearance29;
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ultraGroupBox1
            // 
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox1.Controls.Add(this.edTmplGrp);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.edCaption);
            this.ultraGroupBox1.Controls.Add(this.edCharCode);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // ultraLabel12
            // 
            appearance30.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints4")));
            this.ultraLabel12.Appearance = appearance30;
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // edTmplGrp
            // 
            appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edTmplGrp.Appearance = appearance31;
            this.edTmplGrp.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edTmplGrp, "edTmplGrp");
            this.edTmplGrp.MaxLength = 8;
            this.edTmplGrp.Name = "edTmplGrp";
            this.edTmplGrp.ReadOnly = true;
            // 
            // ultraLabel1
            // 
            appearance32.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints5")));
            this.ultraLabel1.Appearance = appearance32;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // edCaption
            // 
            resources.ApplyResources(this.edCaption, "edCaption");
            appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCaption.Appearance = appearance33;
            this.edCaption.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCaption.MaxLength = 200;
            this.edCaption.Name = "edCaption";
            this.edCaption.ReadOnly = true;
            // 
            // edCharCode
            // 
            appearance34.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCharCode.Appearance = appearance34;
            this.edCharCode.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edCharCode, "edCharCode");
            this.edCharCode.MaxLength = 8;
            this.edCharCode.Name = "edCharCode";
            this.edCharCode.ReadOnly = true;
            // 
            // ultraLabel2
            // 
            appearance35.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints6")));
            this.ultraLabel2.Appearance = appearance35;
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ulGroups
            // 
            appearance36.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            appearance36.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance36.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints10")));
            this.ulGroups.Appearance = appearance36;
            this.ulGroups.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            resources.ApplyResources(this.ulGroups, "ulGroups");
            this.ulGroups.Name = "ulGroups";
            this.ulGroups.UseAppStyling = false;
            // 
            // uTreeCheckEd
            // 
            resources.ApplyResources(this.uTreeCheckEd, "uTreeCheckEd");
            this.uTreeCheckEd.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uTreeCheckEd.Name = "uTreeCheckEd";
            // 
            // UCRtfDocTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this.zcp);
            this.Controls.Add(this._FormSelectNewDog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormSelectNewDog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormSelectNewDog_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormSelectNewDog_Toolbars_Dock_Area_Top);
            this.Name = "UCRtfDocTemplate";
            this.Load += new System.EventHandler(this.UCRtfDocTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.pnlMainContainer.ResumeLayout(false);
            this.zcp.ResumeLayout(false);
            this.uTreePanel.ClientArea.ResumeLayout(false);
            this.uTreePanel.ClientArea.PerformLayout();
            this.uTreePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTmplStripFilters)).EndInit();
            this.uTmplStripFilters.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.uPanelTemplateCaption.ClientArea.ResumeLayout(false);
            this.uPanelTemplateCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edModDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edModUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCrtDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCrtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTmplGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCharCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTreeCheckEd)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
