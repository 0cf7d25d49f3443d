/*
 * Shows a read-only grid of documents bound to a DataTable supplied by the caller, and lets the
 * user open one document at a time to set its credit and obligation codes. Double-clicking a cell
 * and the edit tool both lead to OpenDoc. OpenDoc loads the document by the row's CODE value,
 * shows FormFADocEditCode modally, and then copies that form's PKRED and PZOB back into the same
 * grid row. Exit and OK only close the form.
 */
#pragma warning disable CS0108, CS0114
namespace EvreTix.Nakl {
    using ZvitClientInterface;
    using System;
    using System.Collections.Generic;
    using ZvitInterface;
    using System.Data;
    using MELVILIA.Config;
    using Infragistics.Win.UltraWinGrid;
    using System.Windows.Forms;


    /// <summary>
    /// Список документів без коду податкового зобов'язання/кредиту з можливістю вказати код
    /// </summary>
    public class FormFADocsWOCodes : FormZBase
    {
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Toolbar images are replaced before the grid is bound. After binding, the columns A5_7,
        /// A5_71, A7_7 and A7_71 are hidden only when the bound table produced them. The IndexOf
        /// checks let tables that lack any of these columns still load.
        /// </summary>
        public FormFADocsWOCodes(DataTable docsTable)
        {
            this.InitializeComponent();
            MenuUtils.ChangeImagesForToolBar(tbMgr, _customRes, false);
            this.grDocs.DataSource = docsTable;
            
            if (this.grDocs.DisplayLayout.Bands[0].Columns.IndexOf("A5_7") >= 0)
                this.grDocs.DisplayLayout.Bands[0].Columns["A5_7"].Hidden = true;
            if (this.grDocs.DisplayLayout.Bands[0].Columns.IndexOf("A5_71") >= 0)
                this.grDocs.DisplayLayout.Bands[0].Columns["A5_71"].Hidden = true;

            if (this.grDocs.DisplayLayout.Bands[0].Columns.IndexOf("A7_7") >= 0)
                this.grDocs.DisplayLayout.Bands[0].Columns["A7_7"].Hidden = true;
            if (this.grDocs.DisplayLayout.Bands[0].Columns.IndexOf("A7_71") >= 0)
                this.grDocs.DisplayLayout.Bands[0].Columns["A7_71"].Hidden = true;

        }

        /// <summary>
        /// Passed to MenuUtils.ChangeImagesForToolBar as the single pair edit to edit_item; the key
        /// matches the edit tool's key.
        /// </summary>
        static Dictionary<string, string> _customRes = new Dictionary<string, string>()
            {
                { "edit", "edit_item"}
            };

        void OpenDoc(UltraGridRow row)
        {
            // A null row, or a row that is not a data row, is ignored, so the method does nothing
            // for those cases.
            if (row == null ||  !row.IsDataRow) return;

            long code = Convert.ToInt64(row.Cells["CODE"].Value);
            using (var zDoc = MELVILIAEnvironment.GetObject<IReps>().OpenDocument(code, true)) {
                ((MELVILIA.Document.Document)zDoc.GetDocumentInstance()).Script.isScriptAllow = true;
                using (var f = new FormFADocEditCode(zDoc)) {
                    f.ShowDialog(this);
                    // DialogResult is not checked, so the grid takes the form's PKRED and PZOB
                    // however the dialog was closed.
                    row.Cells["PKRED"].Value = f.PKRED;
                    row.Cells["PZOB"].Value = f.PZOB;
                }
            }
        }

        private void grDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e) {
            this.OpenDoc(e.Cell.Row);
        }

        private void tbMgr_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The menu and toolbar buttons share the keys exit and edit, so this one handler
            // serves both.
            if (e.Tool.Key == "exit") {
                this.Close();
            }
            else if (e.Tool.Key == "edit") {
                // Only the first selected row is opened, and an empty selection does nothing.
                var rows = GridController.GetSelectedRows(grDocs, false);
                if (rows == null || rows.Length == 0) return;
                this.OpenDoc(rows[0] as UltraGridRow);
            }
        }

        /// <summary>
        /// Closes the form without saving anything else; codes are stored per document in OpenDoc.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e) {
            this.Close();
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool fileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool editMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Правка");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.ButtonTool editBtn = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool exitTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool tBTEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool fileMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
            Infragistics.Win.UltraWinToolbars.ButtonTool btExitMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool editTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Правка");
            Infragistics.Win.UltraWinToolbars.ButtonTool btEditInMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERIODCHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N11");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N2_1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PKRED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FIRMNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N4NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TABA6");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAKLTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RSTCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PZOB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RSTTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAKL_TYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FIRM_INN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SEND_PERSON");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("A2_5");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("А5_7");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("A5_71", 0);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.grDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDocs)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _FormFADocsWOCodes_Toolbars_Dock_Area_Left
            // 
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 48);
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Left.Name = "_FormFADocsWOCodes_Toolbars_Dock_Area_Left";
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 403);
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgr;
            // 
            // tbMgr
            // 
            this.tbMgr.DesignerFlags = 1;
            this.tbMgr.DockWithinContainer = this;
            this.tbMgr.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.tbMgr.LockToolbars = true;
            this.tbMgr.ShowFullMenusDelay = 500;
            this.tbMgr.ShowQuickCustomizeButton = false;
            this.tbMgr.ShowShortcutsInToolTips = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileMenu,
            editMenu});
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            editBtn});
            ultraToolbar2.Text = "UltraToolbar2";
            this.tbMgr.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            exitTool.SharedPropsInternal.Caption = "Вихід";
            exitTool.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            tBTEdit.SharedPropsInternal.Caption = "Редагувати";
            fileMenuTool.SharedPropsInternal.Caption = "Файл";
            fileMenuTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btExitMenu});
            editTool.SharedPropsInternal.Caption = "Правка";
            editTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btEditInMenu});
            this.tbMgr.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            exitTool,
            tBTEdit,
            fileMenuTool,
            editTool});
            this.tbMgr.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgr_ToolClick);
            // 
            // _FormFADocsWOCodes_Toolbars_Dock_Area_Right
            // 
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(825, 48);
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Right.Name = "_FormFADocsWOCodes_Toolbars_Dock_Area_Right";
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 403);
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgr;
            // 
            // _FormFADocsWOCodes_Toolbars_Dock_Area_Top
            // 
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Top.Name = "_FormFADocsWOCodes_Toolbars_Dock_Area_Top";
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(825, 48);
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgr;
            // 
            // _FormFADocsWOCodes_Toolbars_Dock_Area_Bottom
            // 
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 451);
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom.Name = "_FormFADocsWOCodes_Toolbars_Dock_Area_Bottom";
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(825, 0);
            this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgr;
            // 
            // grDocs
            // 
            this.grDocs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.Caption = "Бланк";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MaxWidth = 70;
            ultraGridColumn7.MinWidth = 70;
            ultraGridColumn7.Width = 70;
            ultraGridColumn8.Header.Caption = "Дата";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.MaxWidth = 100;
            ultraGridColumn8.MinWidth = 100;
            ultraGridColumn9.Header.Caption = "№";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.MaxWidth = 100;
            ultraGridColumn9.MinWidth = 80;
            ultraGridColumn9.Width = 93;
            ultraGridColumn10.Header.Caption = "Код кредиту";
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.MaxWidth = 110;
            ultraGridColumn10.MinWidth = 110;
            ultraGridColumn11.Header.Caption = "Контрагент";
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.Width = 320;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.Caption = "Код зобов\'язання";
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.MaxWidth = 130;
            ultraGridColumn17.MinWidth = 130;
            ultraGridColumn17.Width = 130;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 21;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 74;
            ultraGridColumn32.Header.VisiblePosition = 22;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 82;
            ultraGridColumn33.Header.VisiblePosition = 23;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 83;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn26,
            ultraGridColumn32,
            ultraGridColumn33});
            this.grDocs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDocs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grDocs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.grDocs.DisplayLayout.Override.RowAppearance = appearance1;
            this.grDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grDocs.Location = new System.Drawing.Point(0, 96);
            this.grDocs.Name = "grDocs";
            this.grDocs.Size = new System.Drawing.Size(825, 320);
            this.grDocs.TabIndex = 4;
            this.grDocs.Text = "ultraGrid1";
            this.grDocs.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.grDocs_DoubleClickCell);
            // 
            // ultraLabel1
            // 
            appearance2.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 48);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(8, 8);
            this.ultraLabel1.Size = new System.Drawing.Size(825, 48);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "Для вірного розрахунку Декларації ПДВ у зазначених документах необхідно вказати к" +
    "од податкового зобов\'язання/кредиту.\r\nВідкрийте кожен документ та вкажіть код.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 416);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(825, 35);
            this.panel1.TabIndex = 12;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOK.Appearance.Options.UseFont = true;
            this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btOK.Location = new System.Drawing.Point(738, 6);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // FormFADocsWOCodes
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 451);
            this.Controls.Add(this.grDocs);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._FormFADocsWOCodes_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormFADocsWOCodes_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormFADocsWOCodes_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormFADocsWOCodes_Toolbars_Dock_Area_Top);
            this.Name = "FormFADocsWOCodes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Документи з відсутнім кодом податкового зобов\'язання/кредиту";
            ((System.ComponentModel.ISupportInitialize)(this.tbMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDocs)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMgr;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDocs;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormFADocsWOCodes_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormFADocsWOCodes_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormFADocsWOCodes_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormFADocsWOCodes_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btOK;
    }
}
