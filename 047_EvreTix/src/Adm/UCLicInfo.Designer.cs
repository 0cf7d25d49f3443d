namespace EvreTix.Adm
{
    partial class UCLicInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLicInfo));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PRICE", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXPIRY");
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PRICE", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXPIRY");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uGridModules = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsPrice = new System.Windows.Forms.BindingSource(this.components);
            this.PriceDS = new System.Data.DataSet();
            this.PRICEDataTable = new System.Data.DataTable();
            this.CODEColumn = new System.Data.DataColumn();
            this.NAMEColumn = new System.Data.DataColumn();
            this.EXPIRYColumn = new System.Data.DataColumn();
            this.LICINFODataTable = new System.Data.DataTable();
            this.DATEBEGColumn = new System.Data.DataColumn();
            this.DATEENDColumn = new System.Data.DataColumn();
            this.PRINTANDEXPColumn = new System.Data.DataColumn();
            this.ISNETColumn = new System.Data.DataColumn();
            this.CMPLColumn = new System.Data.DataColumn();
            this.EDRPOUColumn = new System.Data.DataColumn();
            this.DEPTColumn = new System.Data.DataColumn();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.btLoadDisc = new Infragistics.Win.Misc.UltraButton();
            this.btSaveDisc = new Infragistics.Win.Misc.UltraButton();
            this.edCmpl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bsLicInfo = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.edPrint = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edEMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraTextEditor6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlLicOwner = new System.Windows.Forms.Panel();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.edKey = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.edKeysList = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.edKeyState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.edHWKeyId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugCorpKeys = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.edStt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.edINN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tcProps = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.edDEPT = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btRecieve = new DevExpress.XtraEditors.SimpleButton();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGridModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PriceDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRICEDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LICINFODataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCmpl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLicInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEMail)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            this.pnlLicOwner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edKey)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edKeysList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edKeyState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edHWKeyId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCorpKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edStt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).BeginInit();
            this.tcProps.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edDEPT)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.uGridModules);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel21);
            this.ultraTabPageControl1.Controls.Add(this.btLoadDisc);
            this.ultraTabPageControl1.Controls.Add(this.btSaveDisc);
            this.ultraTabPageControl1.Controls.Add(this.edCmpl);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl1.Controls.Add(this.edPrint);
            this.ultraTabPageControl1.Controls.Add(this.edEMail);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // uGridModules
            // 
            resources.ApplyResources(this.uGridModules, "uGridModules");
            this.uGridModules.DataSource = this.bsPrice;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridModules.DisplayLayout.Appearance = appearance1;
            this.uGridModules.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 79;
            resources.ApplyResources(ultraGridColumn6.Header, "ultraGridColumn6.Header");
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 294;
            ultraGridColumn6.ForceApplyResources = "Header";
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn7.Header");
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.MaxWidth = 150;
            ultraGridColumn7.MinWidth = 90;
            ultraGridColumn7.Width = 105;
            ultraGridColumn7.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGridModules.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridModules.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridModules.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridModules.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridModules.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.uGridModules.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridModules.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.uGridModules.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridModules.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridModules.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridModules.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uGridModules.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridModules.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.uGridModules.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridModules.DisplayLayout.Override.CellAppearance = appearance8;
            this.uGridModules.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uGridModules.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridModules.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.uGridModules.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.uGridModules.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridModules.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.uGridModules.DisplayLayout.Override.RowAppearance = appearance11;
            this.uGridModules.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGridModules.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridModules.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.uGridModules.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridModules.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridModules.Name = "uGridModules";
            // 
            // bsPrice
            // 
            this.bsPrice.DataMember = "PRICE";
            this.bsPrice.DataSource = this.PriceDS;
            // 
            // PriceDS
            // 
            this.PriceDS.DataSetName = "PriceDS";
            this.PriceDS.Tables.AddRange(new System.Data.DataTable[] {
            this.PRICEDataTable,
            this.LICINFODataTable});
            // 
            // PRICEDataTable
            // 
            this.PRICEDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.CODEColumn,
            this.NAMEColumn,
            this.EXPIRYColumn});
            this.PRICEDataTable.TableName = "PRICE";
            // 
            // CODEColumn
            // 
            this.CODEColumn.ColumnName = "CODE";
            this.CODEColumn.DataType = typeof(int);
            // 
            // NAMEColumn
            // 
            this.NAMEColumn.ColumnName = "NAME";
            // 
            // EXPIRYColumn
            // 
            this.EXPIRYColumn.ColumnName = "EXPIRY";
            this.EXPIRYColumn.DataType = typeof(System.DateTime);
            // 
            // LICINFODataTable
            // 
            this.LICINFODataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.DATEBEGColumn,
            this.DATEENDColumn,
            this.PRINTANDEXPColumn,
            this.ISNETColumn,
            this.CMPLColumn,
            this.EDRPOUColumn,
            this.DEPTColumn});
            this.LICINFODataTable.TableName = "LICINFO";
            // 
            // DATEBEGColumn
            // 
            this.DATEBEGColumn.ColumnName = "DATEBEG";
            this.DATEBEGColumn.DataType = typeof(System.DateTime);
            // 
            // DATEENDColumn
            // 
            this.DATEENDColumn.ColumnName = "DATEEND";
            this.DATEENDColumn.DataType = typeof(System.DateTime);
            // 
            // PRINTANDEXPColumn
            // 
            this.PRINTANDEXPColumn.ColumnName = "PRINTANDEXP";
            // 
            // ISNETColumn
            // 
            this.ISNETColumn.ColumnName = "ISNET";
            // 
            // CMPLColumn
            // 
            this.CMPLColumn.ColumnName = "CMPL";
            // 
            // EDRPOUColumn
            // 
            this.EDRPOUColumn.ColumnName = "EDRPOU";
            // 
            // DEPTColumn
            // 
            this.DEPTColumn.ColumnName = "DEPT";
            // 
            // ultraLabel21
            // 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // btLoadDisc
            // 
            resources.ApplyResources(this.btLoadDisc, "btLoadDisc");
            this.btLoadDisc.Name = "btLoadDisc";
            this.btLoadDisc.Click += new System.EventHandler(this.btLoadDisc_Click);
            // 
            // btSaveDisc
            // 
            resources.ApplyResources(this.btSaveDisc, "btSaveDisc");
            this.btSaveDisc.Name = "btSaveDisc";
            this.btSaveDisc.Click += new System.EventHandler(this.btSaveDisc_Click);
            // 
            // edCmpl
            // 
            resources.ApplyResources(this.edCmpl, "edCmpl");
            this.edCmpl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsLicInfo, "CMPL", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.edCmpl.Name = "edCmpl";
            this.edCmpl.ReadOnly = true;
            // 
            // bsLicInfo
            // 
            this.bsLicInfo.DataMember = "LICINFO";
            this.bsLicInfo.DataSource = this.PriceDS;
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // edPrint
            // 
            resources.ApplyResources(this.edPrint, "edPrint");
            this.edPrint.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsLicInfo, "PRINTANDEXP", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.edPrint.Name = "edPrint";
            this.edPrint.ReadOnly = true;
            // 
            // edEMail
            // 
            resources.ApplyResources(this.edEMail, "edEMail");
            this.edEMail.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsLicInfo, "ISNET", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.edEMail.Name = "edEMail";
            this.edEMail.ReadOnly = true;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.panel4);
            this.ultraTabPageControl5.Controls.Add(this.panel3);
            this.ultraTabPageControl5.Controls.Add(this.pnlLicOwner);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ultraGrid1);
            this.panel4.Controls.Add(this.ultraLabel19);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.bsPrice;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance13;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 79;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 330;
            ultraGridColumn9.ForceApplyResources = "Header";
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.MaxWidth = 150;
            ultraGridColumn10.MinWidth = 90;
            ultraGridColumn10.Width = 113;
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            ultraGridBand2.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance20;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            resources.ApplyResources(appearance22, "appearance22");
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance23;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ultraGrid1, "ultraGrid1");
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGrid1_BeforeRowsDeleted);
            // 
            // ultraLabel19
            // 
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ultraTextEditor6);
            this.panel3.Controls.Add(this.ultraTextEditor5);
            this.panel3.Controls.Add(this.ultraLabel18);
            this.panel3.Controls.Add(this.ultraLabel17);
            this.panel3.Controls.Add(this.ultraTextEditor4);
            this.panel3.Controls.Add(this.ultraLabel16);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // ultraTextEditor6
            // 
            this.ultraTextEditor6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsLicInfo, "ISNET", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.ultraTextEditor6, "ultraTextEditor6");
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            this.ultraTextEditor6.ReadOnly = true;
            // 
            // ultraTextEditor5
            // 
            this.ultraTextEditor5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsLicInfo, "PRINTANDEXP", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.ultraTextEditor5, "ultraTextEditor5");
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.ReadOnly = true;
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            // 
            // ultraTextEditor4
            // 
            this.ultraTextEditor4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsLicInfo, "CMPL", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.ultraTextEditor4, "ultraTextEditor4");
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            this.ultraTextEditor4.ReadOnly = true;
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // pnlLicOwner
            // 
            this.pnlLicOwner.Controls.Add(this.ultraTextEditor2);
            this.pnlLicOwner.Controls.Add(this.ultraLabel13);
            this.pnlLicOwner.Controls.Add(this.ultraLabel15);
            this.pnlLicOwner.Controls.Add(this.ultraTextEditor3);
            this.pnlLicOwner.Controls.Add(this.ultraLabel14);
            resources.ApplyResources(this.pnlLicOwner, "pnlLicOwner");
            this.pnlLicOwner.Name = "pnlLicOwner";
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsLicInfo, "DEPT", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.ultraTextEditor2, "ultraTextEditor2");
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.ReadOnly = true;
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsLicInfo, "EDRPOU", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.ultraTextEditor3, "ultraTextEditor3");
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.ReadOnly = true;
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.edKey);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // edKey
            // 
            resources.ApplyResources(this.edKey, "edKey");
            this.edKey.Name = "edKey";
            this.edKey.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKey.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.edKey.ValueChanged += new System.EventHandler(this.EdKeyValueChanged);
            this.edKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EdKeyKeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.edKeysList);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl2.Controls.Add(this.edKeyState);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl2.Controls.Add(this.edHWKeyId);
            this.ultraTabPageControl2.Controls.Add(this.ultraTextEditor1);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel8);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // edKeysList
            // 
            resources.ApplyResources(this.edKeysList, "edKeysList");
            this.edKeysList.Name = "edKeysList";
            this.edKeysList.ReadOnly = true;
            this.edKeysList.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // edKeyState
            // 
            resources.ApplyResources(this.edKeyState, "edKeyState");
            this.edKeyState.Name = "edKeyState";
            this.edKeyState.ReadOnly = true;
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // edHWKeyId
            // 
            resources.ApplyResources(this.edHWKeyId, "edHWKeyId");
            this.edHWKeyId.Name = "edHWKeyId";
            this.edHWKeyId.ReadOnly = true;
            // 
            // ultraTextEditor1
            // 
            resources.ApplyResources(this.ultraTextEditor1, "ultraTextEditor1");
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ugCorpKeys);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel2);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // ugCorpKeys
            // 
            this.ugCorpKeys.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 117;
            ultraGridColumn2.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 298;
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.ugCorpKeys.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ugCorpKeys.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugCorpKeys.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugCorpKeys.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCorpKeys.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugCorpKeys.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugCorpKeys.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugCorpKeys.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugCorpKeys.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugCorpKeys.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.ugCorpKeys.DisplayLayout.Override.RowAppearance = appearance25;
            this.ugCorpKeys.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugCorpKeys.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugCorpKeys.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugCorpKeys.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugCorpKeys.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            resources.ApplyResources(this.ugCorpKeys, "ugCorpKeys");
            this.ugCorpKeys.Name = "ugCorpKeys";
            this.ugCorpKeys.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.UgCorpKeysInitializeRow);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // edStt
            // 
            resources.ApplyResources(this.edStt, "edStt");
            this.edStt.Name = "edStt";
            this.edStt.ReadOnly = true;
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // edINN
            // 
            resources.ApplyResources(this.edINN, "edINN");
            this.edINN.Name = "edINN";
            this.edINN.ReadOnly = true;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // tcProps
            // 
            appearance26.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tcProps.ActiveTabAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tcProps.Appearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tcProps.ClientAreaAppearance = appearance28;
            this.tcProps.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcProps.Controls.Add(this.ultraTabPageControl1);
            this.tcProps.Controls.Add(this.ultraTabPageControl2);
            this.tcProps.Controls.Add(this.ultraTabPageControl3);
            this.tcProps.Controls.Add(this.ultraTabPageControl4);
            this.tcProps.Controls.Add(this.ultraTabPageControl5);
            resources.ApplyResources(this.tcProps, "tcProps");
            this.tcProps.Name = "tcProps";
            this.tcProps.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcProps.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.tcProps.ShowToolTips = false;
            this.tcProps.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            appearance29.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tcProps.TabHeaderAreaAppearance = appearance29;
            ultraTab1.Key = "props_1C";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.Visible = false;
            ultraTab1.ForceApplyResources = "";
            ultraTab5.Key = "props_zvit";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "";
            ultraTab2.Key = "key";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "hwkey";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "corp";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            this.tcProps.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab5,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel12);
            this.panel1.Controls.Add(this.edDEPT);
            this.panel1.Controls.Add(this.edStt);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.edINN);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // edDEPT
            // 
            resources.ApplyResources(this.edDEPT, "edDEPT");
            this.edDEPT.Name = "edDEPT";
            this.edDEPT.ReadOnly = true;
            // 
            // btRecieve
            // 
            this.btRecieve.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnHelp.Appearance.Font")));
            this.btRecieve.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btRecieve, "btRecieve");
            this.btRecieve.Name = "btRecieve";
            this.btRecieve.Click += new System.EventHandler(this.BtRecieveClick);
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton1.Appearance.Font")));
            this.btOK.Appearance.Options.UseFont = true;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Name = "btOK";
            this.btOK.Click += new System.EventHandler(this.BtOkClick);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton2.Appearance.Font")));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.Click += new System.EventHandler(this.BtCancelClick);
            // 
            // UCLicInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btRecieve);
            this.Controls.Add(this.tcProps);
            this.Controls.Add(this.panel1);
            this.Name = "UCLicInfo";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGridModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PriceDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRICEDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LICINFODataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCmpl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLicInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEMail)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
            this.pnlLicOwner.ResumeLayout(false);
            this.pnlLicOwner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edKey)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edKeysList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edKeyState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edHWKeyId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugCorpKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edStt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edINN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).EndInit();
            this.tcProps.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edDEPT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCmpl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edEMail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edPrint;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edStt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edKey;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edINN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcProps;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCorpKeys;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edHWKeyId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edKeyState;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edKeysList;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edDEPT;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Data.DataSet PriceDS;
        private System.Data.DataTable PRICEDataTable;
        private System.Data.DataColumn CODEColumn;
        private System.Data.DataColumn NAMEColumn;
        private System.Data.DataColumn EXPIRYColumn;
        private System.Windows.Forms.BindingSource bsPrice;
        private System.Data.DataTable LICINFODataTable;
        private System.Data.DataColumn DATEBEGColumn;
        private System.Data.DataColumn DATEENDColumn;
        private System.Data.DataColumn PRINTANDEXPColumn;
        private System.Data.DataColumn ISNETColumn;
        private System.Data.DataColumn CMPLColumn;
        private System.Data.DataColumn EDRPOUColumn;
        private System.Data.DataColumn DEPTColumn;
        private System.Windows.Forms.BindingSource bsLicInfo;
        private System.Windows.Forms.Panel pnlLicOwner;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraButton btLoadDisc;
        private Infragistics.Win.Misc.UltraButton btSaveDisc;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGridModules;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private DevExpress.XtraEditors.SimpleButton btRecieve;
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
