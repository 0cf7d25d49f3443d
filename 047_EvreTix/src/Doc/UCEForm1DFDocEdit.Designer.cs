namespace EvreTix.Doc
{
    partial class UCEForm1DFDocEdit
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("OZButton");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("ODButton");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("OPButton");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("btnDel");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A21");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A31");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A41");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A5");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A51");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A6");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A7");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A8");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A81");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_NNPP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_OZNAKA");
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("TAB1_A3SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A3", 3, true, "Band 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A3", 3, true);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings2 = new Infragistics.Win.UltraWinGrid.SummarySettings("TAB1_A31SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A31", 4, true, "Band 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A31", 4, true);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings3 = new Infragistics.Win.UltraWinGrid.SummarySettings("TAB1_A4SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A4", 5, true, "Band 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A4", 5, true);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings4 = new Infragistics.Win.UltraWinGrid.SummarySettings("TAB1_A41SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A41", 6, true, "Band 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A41", 6, true);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton28 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton29 = new Infragistics.Win.UltraWinEditors.EditorButton();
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
            this.uTextEditorOZ = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTextEditorOD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTextEditorOP = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uPHeader = new Infragistics.Win.Misc.UltraPanel();
            this.utxtDPAEDR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorSum = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.uComboEdStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uTextEditorPortion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorCombiningJobs = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorWorkStaff = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uPBody = new Infragistics.Win.Misc.UltraPanel();
            this.uGridDocTable = new ZvitClientInterface.InputGrid();
            this.uPFooter = new Infragistics.Win.Misc.UltraPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorRowCount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbOrigDPACd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cbDPACd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTextEditorFizNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorPageNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorFizInn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTextEditorRukINN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uDateTimeEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorRukName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTextEditorFizTel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorBuhInn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTextEditorBuhTel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorBuhName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTextEditorRukTel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorFizName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gbPartII = new System.Windows.Forms.GroupBox();
            this.umeTA4_6 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA41_6 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA3_6 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA31_6 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA4_5 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA41_5 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA3_5 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA31_5 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.umeTA4_4 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA41_4 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA3_4 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA31_4 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA4_3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA41_3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA3_3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA31_3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA4_2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA41_2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA3_2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA31_2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA4_1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA41_1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA3_1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeTA31_1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.mainDSBS = new System.Windows.Forms.BindingSource(this.components);
            this.splitterFooter = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorOZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorOP)).BeginInit();
            this.uPHeader.ClientArea.SuspendLayout();
            this.uPHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDPAEDR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboEdStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorPortion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorCombiningJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorWorkStaff)).BeginInit();
            this.uPBody.ClientArea.SuspendLayout();
            this.uPBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).BeginInit();
            this.uPFooter.ClientArea.SuspendLayout();
            this.uPFooter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorRowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrigDPACd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDPACd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorFizNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorPageNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorFizInn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorRukINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorRukName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorFizTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorBuhInn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorBuhTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorBuhName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorRukTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorFizName)).BeginInit();
            this.gbPartII.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDSBS)).BeginInit();
            this.SuspendLayout();
            // 
            // uTextEditorOZ
            // 
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton1.Key = "OZButton";
            editorButton1.Text = "...";
            this.uTextEditorOZ.ButtonsRight.AddRange(new Infragistics.Win.UltraWinEditors.EditorButtonBase[] {
            editorButton1});
            this.uTextEditorOZ.Location = new System.Drawing.Point(379, 203);
            this.uTextEditorOZ.Name = "uTextEditorOZ";
            this.uTextEditorOZ.Size = new System.Drawing.Size(100, 21);
            this.uTextEditorOZ.TabIndex = 4;
            this.uTextEditorOZ.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTextEditorOZ_EditorButtonClick);
            // 
            // uTextEditorOD
            // 
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton2.Key = "ODButton";
            editorButton2.Text = "...";
            this.uTextEditorOD.ButtonsRight.AddRange(new Infragistics.Win.UltraWinEditors.EditorButtonBase[] {
            editorButton2});
            this.uTextEditorOD.Location = new System.Drawing.Point(154, 235);
            this.uTextEditorOD.Name = "uTextEditorOD";
            this.uTextEditorOD.Size = new System.Drawing.Size(100, 21);
            this.uTextEditorOD.TabIndex = 2;
            this.uTextEditorOD.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTextEditorOD_EditorButtonClick);
            // 
            // uTextEditorOP
            // 
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton3.Key = "OPButton";
            editorButton3.Text = "...";
            this.uTextEditorOP.ButtonsRight.AddRange(new Infragistics.Win.UltraWinEditors.EditorButtonBase[] {
            editorButton3});
            this.uTextEditorOP.Location = new System.Drawing.Point(79, 289);
            this.uTextEditorOP.Name = "uTextEditorOP";
            this.uTextEditorOP.Size = new System.Drawing.Size(100, 21);
            this.uTextEditorOP.TabIndex = 3;
            this.uTextEditorOP.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTextEditorOP_EditorButtonClick);
            // 
            // uPHeader
            // 
            this.uPHeader.ClientArea.Controls.Add(this.utxtDPAEDR);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel29);
            this.uPHeader.ClientArea.Controls.Add(this.uTextEditorSum);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel17);
            this.uPHeader.ClientArea.Controls.Add(this.uComboEdStatus);
            this.uPHeader.ClientArea.Controls.Add(this.uTextEditorPortion);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel3);
            this.uPHeader.ClientArea.Controls.Add(this.uTextEditorCombiningJobs);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel2);
            this.uPHeader.ClientArea.Controls.Add(this.uTextEditorWorkStaff);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel1);
            this.uPHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPHeader.Location = new System.Drawing.Point(0, 0);
            this.uPHeader.Name = "uPHeader";
            this.uPHeader.Size = new System.Drawing.Size(1371, 40);
            this.uPHeader.TabIndex = 0;
            // 
            // utxtDPAEDR
            // 
            editorButton8.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton8.Key = "btnShow";
            editorButton8.Text = "...";
            editorButton9.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton9.Key = "btnDel";
            editorButton9.Text = " X ";
            this.utxtDPAEDR.ButtonsRight.AddRange(new Infragistics.Win.UltraWinEditors.EditorButtonBase[] {
            editorButton8,
            editorButton9});
            this.utxtDPAEDR.Location = new System.Drawing.Point(901, 6);
            this.utxtDPAEDR.MaxLength = 8;
            this.utxtDPAEDR.Name = "utxtDPAEDR";
            this.utxtDPAEDR.Size = new System.Drawing.Size(142, 21);
            this.utxtDPAEDR.TabIndex = 5;
            this.utxtDPAEDR.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDPAEDR_EditorButtonClick);
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.Location = new System.Drawing.Point(763, 2);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(178, 34);
            this.ultraLabel29.TabIndex = 8;
            this.ultraLabel29.Text = "Сума под. боргу";
            // 
            // uTextEditorSum
            // 
            this.uTextEditorSum.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.uTextEditorSum.InputMask = "{double:-10.2}";
            this.uTextEditorSum.Location = new System.Drawing.Point(859, 7);
            this.uTextEditorSum.Name = "uTextEditorSum";
            this.uTextEditorSum.PromptChar = ' ';
            this.uTextEditorSum.Size = new System.Drawing.Size(82, 20);
            this.uTextEditorSum.TabIndex = 4;
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(763, 10);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel17.TabIndex = 7;
            this.ultraLabel17.Text = "Сума под. боргу";
            // 
            // uComboEdStatus
            // 
            this.uComboEdStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Звітний";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Новий звітний";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Уточнюючий";
            this.uComboEdStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uComboEdStatus.Location = new System.Drawing.Point(640, 7);
            this.uComboEdStatus.Name = "uComboEdStatus";
            this.uComboEdStatus.Size = new System.Drawing.Size(117, 21);
            this.uComboEdStatus.TabIndex = 3;
            this.uComboEdStatus.ValueChanged += new System.EventHandler(this.uComboEdStatus_ValueChanged);
            // 
            // uTextEditorPortion
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.uTextEditorPortion.Appearance = appearance1;
            this.uTextEditorPortion.BackColor = System.Drawing.Color.White;
            this.uTextEditorPortion.Location = new System.Drawing.Point(577, 7);
            this.uTextEditorPortion.Name = "uTextEditorPortion";
            this.uTextEditorPortion.Size = new System.Drawing.Size(57, 21);
            this.uTextEditorPortion.TabIndex = 2;
            this.uTextEditorPortion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uTextEditorWorkStaff_KeyPress);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(502, 11);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(54, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Порція №";
            // 
            // uTextEditorCombiningJobs
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.uTextEditorCombiningJobs.Appearance = appearance2;
            this.uTextEditorCombiningJobs.BackColor = System.Drawing.Color.White;
            this.uTextEditorCombiningJobs.Location = new System.Drawing.Point(440, 7);
            this.uTextEditorCombiningJobs.Name = "uTextEditorCombiningJobs";
            this.uTextEditorCombiningJobs.Size = new System.Drawing.Size(56, 21);
            this.uTextEditorCombiningJobs.TabIndex = 1;
            this.uTextEditorCombiningJobs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uTextEditorWorkStaff_KeyPress);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(268, 10);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(155, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Працювало за сумісництвом";
            // 
            // uTextEditorWorkStaff
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.uTextEditorWorkStaff.Appearance = appearance3;
            this.uTextEditorWorkStaff.BackColor = System.Drawing.Color.White;
            this.uTextEditorWorkStaff.Location = new System.Drawing.Point(212, 7);
            this.uTextEditorWorkStaff.Name = "uTextEditorWorkStaff";
            this.uTextEditorWorkStaff.Size = new System.Drawing.Size(55, 21);
            this.uTextEditorWorkStaff.TabIndex = 0;
            this.uTextEditorWorkStaff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uTextEditorWorkStaff_KeyPress);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(9, 11);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(197, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Працювало у штаті";
            // 
            // uPBody
            // 
            this.uPBody.ClientArea.Controls.Add(this.uGridDocTable);
            this.uPBody.ClientArea.Controls.Add(this.uTextEditorOP);
            this.uPBody.ClientArea.Controls.Add(this.uTextEditorOD);
            this.uPBody.ClientArea.Controls.Add(this.uTextEditorOZ);
            this.uPBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uPBody.Location = new System.Drawing.Point(0, 40);
            this.uPBody.Name = "uPBody";
            this.uPBody.Size = new System.Drawing.Size(1371, 340);
            this.uPBody.TabIndex = 1;
            // 
            // uGridDocTable
            // 
            this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridDocTable.DisplayLayout.Appearance = appearance4;
            this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.Caption = "№ з/п";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 29;
            ultraGridColumn2.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.EditorComponent = this.uTextEditorOZ;
            ultraGridColumn2.Header.Caption = "ІПН";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn2.Width = 89;
            ultraGridColumn3.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.Caption = "П.І.Б.";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 322;
            ultraGridColumn4.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn4.Header.Caption = "Виплачено доходу";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.MaskInput = "{double:-10.2}";
            ultraGridColumn4.PromptChar = ' ';
            ultraGridColumn4.Width = 107;
            ultraGridColumn5.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn5.Header.Caption = "Нараховано доходу";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.MaskInput = "{double:-10.2}";
            ultraGridColumn5.PromptChar = ' ';
            ultraGridColumn5.Width = 115;
            ultraGridColumn6.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn6.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn6.Header.Caption = "Перераховано податку";
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.MaskInput = "{double:-10.2}";
            ultraGridColumn6.PromptChar = ' ';
            ultraGridColumn6.Width = 111;
            ultraGridColumn7.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn7.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn7.Header.Caption = "Нараховано податку";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.MaskInput = "{double:-10.2}";
            ultraGridColumn7.PromptChar = ' ';
            ultraGridColumn7.Width = 109;
            ultraGridColumn8.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.EditorComponent = this.uTextEditorOD;
            ultraGridColumn8.Header.Caption = "ОД";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn8.Width = 66;
            ultraGridColumn9.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn10.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn10.Header.Caption = "Дата прийняття";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.PromptChar = ' ';
            ultraGridColumn10.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn10.Width = 137;
            ultraGridColumn11.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn11.Header.Caption = "Дата звільнення";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.PromptChar = ' ';
            ultraGridColumn11.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn11.Width = 125;
            ultraGridColumn12.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.EditorComponent = this.uTextEditorOP;
            ultraGridColumn12.Header.Caption = "ОП";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn12.Width = 59;
            ultraGridColumn13.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.Header.Caption = "Ознака (0,1)";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn15.Width = 81;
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
            ultraGridColumn15});
            ultraGridBand1.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.SingleSummaryBasedOnDataType;
            ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridBand1.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            summarySettings1.DisplayFormat = "{0}";
            summarySettings1.GroupBySummaryValueAppearance = appearance5;
            summarySettings1.ToolTipText = "Сумма виплаченого доходу";
            summarySettings2.DisplayFormat = "{0}";
            summarySettings2.GroupBySummaryValueAppearance = appearance6;
            summarySettings2.ToolTipText = "Сумма нарахованого доходу";
            summarySettings3.DisplayFormat = "{0}";
            summarySettings3.GroupBySummaryValueAppearance = appearance7;
            summarySettings3.ToolTipText = "Сумма утриманого перерахованого податку";
            summarySettings4.DisplayFormat = "{0}";
            summarySettings4.GroupBySummaryValueAppearance = appearance8;
            summarySettings4.ToolTipText = "Сумма утриманого нарахованого податку";
            ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1,
            summarySettings2,
            summarySettings3,
            summarySettings4});
            ultraGridBand1.SummaryFooterCaption = "Загальна сумма";
            this.uGridDocTable.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.SingleSummaryBasedOnDataType;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridDocTable.DisplayLayout.Override.CellAppearance = appearance15;
            this.uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridDocTable.DisplayLayout.Override.CellPadding = 0;
            this.uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            this.uGridDocTable.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.SummaryCells;
            appearance17.TextHAlignAsString = "Left";
            this.uGridDocTable.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance18;
            this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridDocTable.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridDocTable.Location = new System.Drawing.Point(0, 0);
            this.uGridDocTable.Name = "uGridDocTable";
            this.uGridDocTable.Size = new System.Drawing.Size(1371, 340);
            this.uGridDocTable.TabIndex = 0;
            this.uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
            this.uGridDocTable.AfterRowActivate += new System.EventHandler(this.uGridDocTable_AfterRowActivate);
            this.uGridDocTable.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_CellChange);
            this.uGridDocTable.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridDocTable_CellDataError);
            this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
            // 
            // uPFooter
            // 
            this.uPFooter.AutoScroll = true;
            this.uPFooter.AutoScrollMinSize = new System.Drawing.Size(10, 10);
            this.uPFooter.ClientArea.Controls.Add(this.groupBox2);
            this.uPFooter.ClientArea.Controls.Add(this.gbPartII);
            this.uPFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uPFooter.Location = new System.Drawing.Point(0, 383);
            this.uPFooter.Name = "uPFooter";
            this.uPFooter.Size = new System.Drawing.Size(1371, 239);
            this.uPFooter.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ultraLabel6);
            this.groupBox2.Controls.Add(this.uTextEditorRowCount);
            this.groupBox2.Controls.Add(this.cbOrigDPACd);
            this.groupBox2.Controls.Add(this.ultraLabel5);
            this.groupBox2.Controls.Add(this.cbDPACd);
            this.groupBox2.Controls.Add(this.uTextEditorFizNum);
            this.groupBox2.Controls.Add(this.ultraLabel19);
            this.groupBox2.Controls.Add(this.ultraLabel4);
            this.groupBox2.Controls.Add(this.ultraLabel18);
            this.groupBox2.Controls.Add(this.uTextEditorPageNum);
            this.groupBox2.Controls.Add(this.ultraLabel16);
            this.groupBox2.Controls.Add(this.ultraLabel8);
            this.groupBox2.Controls.Add(this.uTextEditorFizInn);
            this.groupBox2.Controls.Add(this.uTextEditorRukINN);
            this.groupBox2.Controls.Add(this.uDateTimeEditor);
            this.groupBox2.Controls.Add(this.ultraLabel7);
            this.groupBox2.Controls.Add(this.ultraLabel15);
            this.groupBox2.Controls.Add(this.uTextEditorRukName);
            this.groupBox2.Controls.Add(this.uTextEditorFizTel);
            this.groupBox2.Controls.Add(this.ultraLabel10);
            this.groupBox2.Controls.Add(this.ultraLabel14);
            this.groupBox2.Controls.Add(this.uTextEditorBuhInn);
            this.groupBox2.Controls.Add(this.uTextEditorBuhTel);
            this.groupBox2.Controls.Add(this.ultraLabel9);
            this.groupBox2.Controls.Add(this.ultraLabel13);
            this.groupBox2.Controls.Add(this.uTextEditorBuhName);
            this.groupBox2.Controls.Add(this.uTextEditorRukTel);
            this.groupBox2.Controls.Add(this.ultraLabel11);
            this.groupBox2.Controls.Add(this.ultraLabel12);
            this.groupBox2.Controls.Add(this.uTextEditorFizName);
            this.groupBox2.Location = new System.Drawing.Point(523, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(840, 213);
            this.groupBox2.TabIndex = 73;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Інші дані";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(6, 26);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(88, 14);
            this.ultraLabel6.TabIndex = 43;
            this.ultraLabel6.Text = "Кількість рядків";
            // 
            // uTextEditorRowCount
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.uTextEditorRowCount.Appearance = appearance20;
            this.uTextEditorRowCount.BackColor = System.Drawing.Color.White;
            this.uTextEditorRowCount.Location = new System.Drawing.Point(116, 22);
            this.uTextEditorRowCount.Name = "uTextEditorRowCount";
            this.uTextEditorRowCount.ReadOnly = true;
            this.uTextEditorRowCount.Size = new System.Drawing.Size(55, 21);
            this.uTextEditorRowCount.TabIndex = 36;
            // 
            // cbOrigDPACd
            // 
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.cbOrigDPACd.Appearance = appearance21;
            this.cbOrigDPACd.BackColor = System.Drawing.SystemColors.Window;
            editorButton28.Text = "…";
            this.cbOrigDPACd.ButtonsRight.AddRange(new Infragistics.Win.UltraWinEditors.EditorButtonBase[] {
            editorButton28});
            this.cbOrigDPACd.Location = new System.Drawing.Point(429, 70);
            this.cbOrigDPACd.Name = "cbOrigDPACd";
            this.cbOrigDPACd.ReadOnly = true;
            this.cbOrigDPACd.Size = new System.Drawing.Size(404, 21);
            this.cbOrigDPACd.TabIndex = 41;
            this.cbOrigDPACd.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cbOrigDPACd_EditorButtonClick);
            this.cbOrigDPACd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbOrigDPACd_KeyDown);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(177, 26);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(127, 14);
            this.ultraLabel5.TabIndex = 46;
            this.ultraLabel5.Text = "Кількість фізичних осіб";
            // 
            // cbDPACd
            // 
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.cbDPACd.Appearance = appearance22;
            this.cbDPACd.BackColor = System.Drawing.SystemColors.Window;
            editorButton29.Text = "…";
            this.cbDPACd.ButtonsRight.AddRange(new Infragistics.Win.UltraWinEditors.EditorButtonBase[] {
            editorButton29});
            this.cbDPACd.Location = new System.Drawing.Point(429, 46);
            this.cbDPACd.Name = "cbDPACd";
            this.cbDPACd.ReadOnly = true;
            this.cbDPACd.Size = new System.Drawing.Size(404, 21);
            this.cbDPACd.TabIndex = 40;
            this.cbDPACd.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cbDPACd_EditorButtonClick);
            this.cbDPACd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDPACd_KeyDown);
            // 
            // uTextEditorFizNum
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.uTextEditorFizNum.Appearance = appearance23;
            this.uTextEditorFizNum.BackColor = System.Drawing.Color.White;
            this.uTextEditorFizNum.Location = new System.Drawing.Point(429, 21);
            this.uTextEditorFizNum.Name = "uTextEditorFizNum";
            this.uTextEditorFizNum.ReadOnly = true;
            this.uTextEditorFizNum.Size = new System.Drawing.Size(56, 21);
            this.uTextEditorFizNum.TabIndex = 37;
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel19.Location = new System.Drawing.Point(6, 74);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(200, 14);
            this.ultraLabel19.TabIndex = 65;
            this.ultraLabel19.Text = "ДПАУ, куди подається оригiнал звiту";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(491, 25);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(99, 14);
            this.ultraLabel4.TabIndex = 49;
            this.ultraLabel4.Text = "Кількість сторінок";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel18.Location = new System.Drawing.Point(6, 51);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(146, 14);
            this.ultraLabel18.TabIndex = 64;
            this.ultraLabel18.Text = "ДПАУ, куди подається звiт";
            // 
            // uTextEditorPageNum
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            this.uTextEditorPageNum.Appearance = appearance24;
            this.uTextEditorPageNum.BackColor = System.Drawing.Color.White;
            this.uTextEditorPageNum.Location = new System.Drawing.Point(612, 22);
            this.uTextEditorPageNum.Name = "uTextEditorPageNum";
            this.uTextEditorPageNum.ReadOnly = true;
            this.uTextEditorPageNum.Size = new System.Drawing.Size(41, 21);
            this.uTextEditorPageNum.TabIndex = 38;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel16.Location = new System.Drawing.Point(293, 146);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(106, 14);
            this.ultraLabel16.TabIndex = 63;
            this.ultraLabel16.Text = "(ініціали, прізвище)";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel8.Location = new System.Drawing.Point(7, 98);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(156, 14);
            this.ultraLabel8.TabIndex = 52;
            this.ultraLabel8.Text = "Керівник підприємства (ІПН)";
            // 
            // uTextEditorFizInn
            // 
            this.uTextEditorFizInn.Location = new System.Drawing.Point(202, 142);
            this.uTextEditorFizInn.Name = "uTextEditorFizInn";
            this.uTextEditorFizInn.Size = new System.Drawing.Size(85, 21);
            this.uTextEditorFizInn.TabIndex = 51;
            // 
            // uTextEditorRukINN
            // 
            this.uTextEditorRukINN.Location = new System.Drawing.Point(202, 94);
            this.uTextEditorRukINN.Name = "uTextEditorRukINN";
            this.uTextEditorRukINN.Size = new System.Drawing.Size(85, 21);
            this.uTextEditorRukINN.TabIndex = 42;
            // 
            // uDateTimeEditor
            // 
            this.uDateTimeEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.uDateTimeEditor.FormatString = "dd.MM.yyyy";
            this.uDateTimeEditor.Location = new System.Drawing.Point(754, 22);
            this.uDateTimeEditor.MaskInput = "";
            this.uDateTimeEditor.Name = "uDateTimeEditor";
            this.uDateTimeEditor.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.uDateTimeEditor.Size = new System.Drawing.Size(79, 21);
            this.uDateTimeEditor.TabIndex = 39;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel7.Location = new System.Drawing.Point(293, 98);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(106, 14);
            this.ultraLabel7.TabIndex = 55;
            this.ultraLabel7.Text = "(ініціали, прізвище)";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel15.Location = new System.Drawing.Point(652, 25);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel15.TabIndex = 62;
            this.ultraLabel15.Text = "Дата подання";
            // 
            // uTextEditorRukName
            // 
            this.uTextEditorRukName.Location = new System.Drawing.Point(429, 94);
            this.uTextEditorRukName.Name = "uTextEditorRukName";
            this.uTextEditorRukName.Size = new System.Drawing.Size(280, 21);
            this.uTextEditorRukName.TabIndex = 44;
            // 
            // uTextEditorFizTel
            // 
            this.uTextEditorFizTel.Location = new System.Drawing.Point(765, 142);
            this.uTextEditorFizTel.Name = "uTextEditorFizTel";
            this.uTextEditorFizTel.Size = new System.Drawing.Size(68, 21);
            this.uTextEditorFizTel.TabIndex = 54;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(7, 122);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(140, 14);
            this.ultraLabel10.TabIndex = 56;
            this.ultraLabel10.Text = "Головний бухгалтер (ІПН)";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel14.Location = new System.Drawing.Point(725, 146);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel14.TabIndex = 61;
            this.ultraLabel14.Text = "(Тел.)";
            // 
            // uTextEditorBuhInn
            // 
            this.uTextEditorBuhInn.Location = new System.Drawing.Point(202, 118);
            this.uTextEditorBuhInn.Name = "uTextEditorBuhInn";
            this.uTextEditorBuhInn.Size = new System.Drawing.Size(85, 21);
            this.uTextEditorBuhInn.TabIndex = 47;
            // 
            // uTextEditorBuhTel
            // 
            this.uTextEditorBuhTel.Location = new System.Drawing.Point(765, 118);
            this.uTextEditorBuhTel.Name = "uTextEditorBuhTel";
            this.uTextEditorBuhTel.Size = new System.Drawing.Size(68, 21);
            this.uTextEditorBuhTel.TabIndex = 50;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel9.Location = new System.Drawing.Point(293, 122);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(106, 14);
            this.ultraLabel9.TabIndex = 57;
            this.ultraLabel9.Text = "(ініціали, прізвище)";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel13.Location = new System.Drawing.Point(725, 122);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel13.TabIndex = 60;
            this.ultraLabel13.Text = "(Тел.)";
            // 
            // uTextEditorBuhName
            // 
            this.uTextEditorBuhName.Location = new System.Drawing.Point(429, 118);
            this.uTextEditorBuhName.Name = "uTextEditorBuhName";
            this.uTextEditorBuhName.Size = new System.Drawing.Size(280, 21);
            this.uTextEditorBuhName.TabIndex = 48;
            // 
            // uTextEditorRukTel
            // 
            this.uTextEditorRukTel.Location = new System.Drawing.Point(765, 94);
            this.uTextEditorRukTel.Name = "uTextEditorRukTel";
            this.uTextEditorRukTel.Size = new System.Drawing.Size(68, 21);
            this.uTextEditorRukTel.TabIndex = 45;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel11.Location = new System.Drawing.Point(7, 146);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(125, 14);
            this.ultraLabel11.TabIndex = 58;
            this.ultraLabel11.Text = "Фізична особа - с. п. д.";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(725, 98);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel12.TabIndex = 59;
            this.ultraLabel12.Text = "(Тел.)";
            // 
            // uTextEditorFizName
            // 
            this.uTextEditorFizName.Location = new System.Drawing.Point(429, 142);
            this.uTextEditorFizName.Name = "uTextEditorFizName";
            this.uTextEditorFizName.Size = new System.Drawing.Size(280, 21);
            this.uTextEditorFizName.TabIndex = 53;
            // 
            // gbPartII
            // 
            this.gbPartII.Controls.Add(this.umeTA4_6);
            this.gbPartII.Controls.Add(this.umeTA41_6);
            this.gbPartII.Controls.Add(this.umeTA3_6);
            this.gbPartII.Controls.Add(this.umeTA31_6);
            this.gbPartII.Controls.Add(this.umeTA4_5);
            this.gbPartII.Controls.Add(this.umeTA41_5);
            this.gbPartII.Controls.Add(this.umeTA3_5);
            this.gbPartII.Controls.Add(this.umeTA31_5);
            this.gbPartII.Controls.Add(this.ultraLabel30);
            this.gbPartII.Controls.Add(this.ultraLabel31);
            this.gbPartII.Controls.Add(this.umeTA4_4);
            this.gbPartII.Controls.Add(this.umeTA41_4);
            this.gbPartII.Controls.Add(this.umeTA3_4);
            this.gbPartII.Controls.Add(this.umeTA31_4);
            this.gbPartII.Controls.Add(this.umeTA4_3);
            this.gbPartII.Controls.Add(this.umeTA41_3);
            this.gbPartII.Controls.Add(this.umeTA3_3);
            this.gbPartII.Controls.Add(this.umeTA31_3);
            this.gbPartII.Controls.Add(this.umeTA4_2);
            this.gbPartII.Controls.Add(this.umeTA41_2);
            this.gbPartII.Controls.Add(this.umeTA3_2);
            this.gbPartII.Controls.Add(this.umeTA31_2);
            this.gbPartII.Controls.Add(this.umeTA4_1);
            this.gbPartII.Controls.Add(this.umeTA41_1);
            this.gbPartII.Controls.Add(this.umeTA3_1);
            this.gbPartII.Controls.Add(this.umeTA31_1);
            this.gbPartII.Controls.Add(this.ultraLabel28);
            this.gbPartII.Controls.Add(this.ultraLabel27);
            this.gbPartII.Controls.Add(this.ultraLabel26);
            this.gbPartII.Controls.Add(this.ultraLabel25);
            this.gbPartII.Controls.Add(this.ultraLabel24);
            this.gbPartII.Controls.Add(this.ultraLabel20);
            this.gbPartII.Controls.Add(this.ultraLabel21);
            this.gbPartII.Controls.Add(this.ultraLabel22);
            this.gbPartII.Controls.Add(this.ultraLabel23);
            this.gbPartII.Location = new System.Drawing.Point(0, 0);
            this.gbPartII.Name = "gbPartII";
            this.gbPartII.Size = new System.Drawing.Size(523, 214);
            this.gbPartII.TabIndex = 72;
            this.gbPartII.TabStop = false;
            this.gbPartII.Text = "Розділ ІІ. Оподаткування процентів та військовий збір";
            // 
            // umeTA4_6
            // 
            this.umeTA4_6.CausesValidation = false;
            this.umeTA4_6.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA4_6.FormatString = "0.00";
            this.umeTA4_6.InputMask = "{double:-10.2}";
            this.umeTA4_6.Location = new System.Drawing.Point(431, 140);
            this.umeTA4_6.Name = "umeTA4_6";
            this.umeTA4_6.PromptChar = ' ';
            this.umeTA4_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA4_6.Size = new System.Drawing.Size(85, 20);
            this.umeTA4_6.SpinIncrement = ((object)(0));
            this.umeTA4_6.TabIndex = 56;
            this.umeTA4_6.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA41_6
            // 
            this.umeTA41_6.CausesValidation = false;
            this.umeTA41_6.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA41_6.FormatString = "0.00";
            this.umeTA41_6.InputMask = "{double:-10.2}";
            this.umeTA41_6.Location = new System.Drawing.Point(355, 140);
            this.umeTA41_6.Name = "umeTA41_6";
            this.umeTA41_6.PromptChar = ' ';
            this.umeTA41_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA41_6.Size = new System.Drawing.Size(75, 20);
            this.umeTA41_6.SpinIncrement = ((object)(0));
            this.umeTA41_6.TabIndex = 55;
            this.umeTA41_6.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA3_6
            // 
            this.umeTA3_6.CausesValidation = false;
            this.umeTA3_6.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA3_6.FormatString = "0.00";
            this.umeTA3_6.InputMask = "{double:-10.2}";
            this.umeTA3_6.Location = new System.Drawing.Point(269, 140);
            this.umeTA3_6.Name = "umeTA3_6";
            this.umeTA3_6.PromptChar = ' ';
            this.umeTA3_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA3_6.Size = new System.Drawing.Size(85, 20);
            this.umeTA3_6.SpinIncrement = ((object)(0));
            this.umeTA3_6.TabIndex = 54;
            this.umeTA3_6.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA31_6
            // 
            this.umeTA31_6.CausesValidation = false;
            this.umeTA31_6.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA31_6.FormatString = "0.00";
            this.umeTA31_6.InputMask = "{double:-10.2}";
            this.umeTA31_6.Location = new System.Drawing.Point(183, 140);
            this.umeTA31_6.Name = "umeTA31_6";
            this.umeTA31_6.PromptChar = ' ';
            this.umeTA31_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA31_6.Size = new System.Drawing.Size(85, 20);
            this.umeTA31_6.SpinIncrement = ((object)(0));
            this.umeTA31_6.TabIndex = 53;
            this.umeTA31_6.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA4_5
            // 
            this.umeTA4_5.CausesValidation = false;
            this.umeTA4_5.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA4_5.FormatString = "0.00";
            this.umeTA4_5.InputMask = "{double:-10.2}";
            this.umeTA4_5.Location = new System.Drawing.Point(431, 119);
            this.umeTA4_5.Name = "umeTA4_5";
            this.umeTA4_5.PromptChar = ' ';
            this.umeTA4_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA4_5.Size = new System.Drawing.Size(85, 20);
            this.umeTA4_5.SpinIncrement = ((object)(0));
            this.umeTA4_5.TabIndex = 52;
            this.umeTA4_5.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA41_5
            // 
            this.umeTA41_5.CausesValidation = false;
            this.umeTA41_5.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA41_5.FormatString = "0.00";
            this.umeTA41_5.InputMask = "{double:-10.2}";
            this.umeTA41_5.Location = new System.Drawing.Point(355, 119);
            this.umeTA41_5.Name = "umeTA41_5";
            this.umeTA41_5.PromptChar = ' ';
            this.umeTA41_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA41_5.Size = new System.Drawing.Size(75, 20);
            this.umeTA41_5.SpinIncrement = ((object)(0));
            this.umeTA41_5.TabIndex = 51;
            this.umeTA41_5.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA3_5
            // 
            this.umeTA3_5.CausesValidation = false;
            this.umeTA3_5.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA3_5.FormatString = "0.00";
            this.umeTA3_5.InputMask = "{double:-10.2}";
            this.umeTA3_5.Location = new System.Drawing.Point(269, 119);
            this.umeTA3_5.Name = "umeTA3_5";
            this.umeTA3_5.PromptChar = ' ';
            this.umeTA3_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA3_5.Size = new System.Drawing.Size(85, 20);
            this.umeTA3_5.SpinIncrement = ((object)(0));
            this.umeTA3_5.TabIndex = 50;
            this.umeTA3_5.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA31_5
            // 
            this.umeTA31_5.CausesValidation = false;
            this.umeTA31_5.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA31_5.FormatString = "0.00";
            this.umeTA31_5.InputMask = "{double:-10.2}";
            this.umeTA31_5.Location = new System.Drawing.Point(183, 119);
            this.umeTA31_5.Name = "umeTA31_5";
            this.umeTA31_5.PromptChar = ' ';
            this.umeTA31_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA31_5.Size = new System.Drawing.Size(85, 20);
            this.umeTA31_5.SpinIncrement = ((object)(0));
            this.umeTA31_5.TabIndex = 49;
            this.umeTA31_5.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // ultraLabel30
            // 
            appearance25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ultraLabel30.Appearance = appearance25;
            this.ultraLabel30.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel30.Location = new System.Drawing.Point(7, 118);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(171, 21);
            this.ultraLabel30.TabIndex = 47;
            this.ultraLabel30.Text = "Опод. вигр. лот.";
            // 
            // ultraLabel31
            // 
            appearance26.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ultraLabel31.Appearance = appearance26;
            this.ultraLabel31.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel31.Location = new System.Drawing.Point(7, 140);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(170, 20);
            this.ultraLabel31.TabIndex = 48;
            this.ultraLabel31.Text = "Опод. вигр. лот. - викл.";
            // 
            // umeTA4_4
            // 
            this.umeTA4_4.CausesValidation = false;
            this.umeTA4_4.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA4_4.FormatString = "0.00";
            this.umeTA4_4.InputMask = "{double:-10.2}";
            this.umeTA4_4.Location = new System.Drawing.Point(431, 183);
            this.umeTA4_4.Name = "umeTA4_4";
            this.umeTA4_4.PromptChar = ' ';
            this.umeTA4_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA4_4.Size = new System.Drawing.Size(85, 20);
            this.umeTA4_4.SpinIncrement = ((object)(0));
            this.umeTA4_4.TabIndex = 46;
            this.umeTA4_4.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA41_4
            // 
            this.umeTA41_4.CausesValidation = false;
            this.umeTA41_4.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA41_4.FormatString = "0.00";
            this.umeTA41_4.InputMask = "{double:-10.2}";
            this.umeTA41_4.Location = new System.Drawing.Point(355, 183);
            this.umeTA41_4.Name = "umeTA41_4";
            this.umeTA41_4.PromptChar = ' ';
            this.umeTA41_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA41_4.Size = new System.Drawing.Size(75, 20);
            this.umeTA41_4.SpinIncrement = ((object)(0));
            this.umeTA41_4.TabIndex = 45;
            this.umeTA41_4.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA3_4
            // 
            this.umeTA3_4.CausesValidation = false;
            this.umeTA3_4.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA3_4.FormatString = "0.00";
            this.umeTA3_4.InputMask = "{double:-10.2}";
            this.umeTA3_4.Location = new System.Drawing.Point(269, 183);
            this.umeTA3_4.Name = "umeTA3_4";
            this.umeTA3_4.PromptChar = ' ';
            this.umeTA3_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA3_4.Size = new System.Drawing.Size(85, 20);
            this.umeTA3_4.SpinIncrement = ((object)(0));
            this.umeTA3_4.TabIndex = 44;
            this.umeTA3_4.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA31_4
            // 
            this.umeTA31_4.CausesValidation = false;
            this.umeTA31_4.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA31_4.FormatString = "0.00";
            this.umeTA31_4.InputMask = "{double:-10.2}";
            this.umeTA31_4.Location = new System.Drawing.Point(183, 183);
            this.umeTA31_4.Name = "umeTA31_4";
            this.umeTA31_4.PromptChar = ' ';
            this.umeTA31_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA31_4.Size = new System.Drawing.Size(85, 20);
            this.umeTA31_4.SpinIncrement = ((object)(0));
            this.umeTA31_4.TabIndex = 43;
            this.umeTA31_4.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA4_3
            // 
            this.umeTA4_3.CausesValidation = false;
            this.umeTA4_3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA4_3.FormatString = "0.00";
            this.umeTA4_3.InputMask = "{double:-10.2}";
            this.umeTA4_3.Location = new System.Drawing.Point(431, 162);
            this.umeTA4_3.Name = "umeTA4_3";
            this.umeTA4_3.PromptChar = ' ';
            this.umeTA4_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA4_3.Size = new System.Drawing.Size(85, 20);
            this.umeTA4_3.SpinIncrement = ((object)(0));
            this.umeTA4_3.TabIndex = 42;
            this.umeTA4_3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA41_3
            // 
            this.umeTA41_3.CausesValidation = false;
            this.umeTA41_3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA41_3.FormatString = "0.00";
            this.umeTA41_3.InputMask = "{double:-10.2}";
            this.umeTA41_3.Location = new System.Drawing.Point(355, 162);
            this.umeTA41_3.Name = "umeTA41_3";
            this.umeTA41_3.PromptChar = ' ';
            this.umeTA41_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA41_3.Size = new System.Drawing.Size(75, 20);
            this.umeTA41_3.SpinIncrement = ((object)(0));
            this.umeTA41_3.TabIndex = 41;
            this.umeTA41_3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA3_3
            // 
            this.umeTA3_3.CausesValidation = false;
            this.umeTA3_3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA3_3.FormatString = "0.00";
            this.umeTA3_3.InputMask = "{double:-10.2}";
            this.umeTA3_3.Location = new System.Drawing.Point(269, 162);
            this.umeTA3_3.Name = "umeTA3_3";
            this.umeTA3_3.PromptChar = ' ';
            this.umeTA3_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA3_3.Size = new System.Drawing.Size(85, 20);
            this.umeTA3_3.SpinIncrement = ((object)(0));
            this.umeTA3_3.TabIndex = 40;
            this.umeTA3_3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA31_3
            // 
            this.umeTA31_3.CausesValidation = false;
            this.umeTA31_3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA31_3.FormatString = "0.00";
            this.umeTA31_3.InputMask = "{double:-10.2}";
            this.umeTA31_3.Location = new System.Drawing.Point(183, 162);
            this.umeTA31_3.Name = "umeTA31_3";
            this.umeTA31_3.PromptChar = ' ';
            this.umeTA31_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA31_3.Size = new System.Drawing.Size(85, 20);
            this.umeTA31_3.SpinIncrement = ((object)(0));
            this.umeTA31_3.TabIndex = 39;
            this.umeTA31_3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA4_2
            // 
            this.umeTA4_2.CausesValidation = false;
            this.umeTA4_2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA4_2.FormatString = "0.00";
            this.umeTA4_2.InputMask = "{double:-10.2}";
            this.umeTA4_2.Location = new System.Drawing.Point(431, 97);
            this.umeTA4_2.Name = "umeTA4_2";
            this.umeTA4_2.PromptChar = ' ';
            this.umeTA4_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA4_2.Size = new System.Drawing.Size(85, 20);
            this.umeTA4_2.SpinIncrement = ((object)(0));
            this.umeTA4_2.TabIndex = 38;
            this.umeTA4_2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA41_2
            // 
            this.umeTA41_2.CausesValidation = false;
            this.umeTA41_2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA41_2.FormatString = "0.00";
            this.umeTA41_2.InputMask = "{double:-10.2}";
            this.umeTA41_2.Location = new System.Drawing.Point(355, 97);
            this.umeTA41_2.Name = "umeTA41_2";
            this.umeTA41_2.PromptChar = ' ';
            this.umeTA41_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA41_2.Size = new System.Drawing.Size(75, 20);
            this.umeTA41_2.SpinIncrement = ((object)(0));
            this.umeTA41_2.TabIndex = 37;
            this.umeTA41_2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA3_2
            // 
            this.umeTA3_2.CausesValidation = false;
            this.umeTA3_2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA3_2.FormatString = "0.00";
            this.umeTA3_2.InputMask = "{double:-10.2}";
            this.umeTA3_2.Location = new System.Drawing.Point(269, 97);
            this.umeTA3_2.Name = "umeTA3_2";
            this.umeTA3_2.PromptChar = ' ';
            this.umeTA3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA3_2.Size = new System.Drawing.Size(85, 20);
            this.umeTA3_2.SpinIncrement = ((object)(0));
            this.umeTA3_2.TabIndex = 36;
            this.umeTA3_2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA31_2
            // 
            this.umeTA31_2.CausesValidation = false;
            this.umeTA31_2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA31_2.FormatString = "0.00";
            this.umeTA31_2.InputMask = "{double:-10.2}";
            this.umeTA31_2.Location = new System.Drawing.Point(183, 97);
            this.umeTA31_2.Name = "umeTA31_2";
            this.umeTA31_2.PromptChar = ' ';
            this.umeTA31_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA31_2.Size = new System.Drawing.Size(85, 20);
            this.umeTA31_2.SpinIncrement = ((object)(0));
            this.umeTA31_2.TabIndex = 35;
            this.umeTA31_2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA4_1
            // 
            this.umeTA4_1.CausesValidation = false;
            this.umeTA4_1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA4_1.FormatString = "0.00";
            this.umeTA4_1.InputMask = "{double:-10.2}";
            this.umeTA4_1.Location = new System.Drawing.Point(431, 75);
            this.umeTA4_1.Name = "umeTA4_1";
            this.umeTA4_1.PromptChar = ' ';
            this.umeTA4_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA4_1.Size = new System.Drawing.Size(85, 20);
            this.umeTA4_1.SpinIncrement = ((object)(0));
            this.umeTA4_1.TabIndex = 34;
            this.umeTA4_1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA41_1
            // 
            this.umeTA41_1.CausesValidation = false;
            this.umeTA41_1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA41_1.FormatString = "0.00";
            this.umeTA41_1.InputMask = "{double:-10.2}";
            this.umeTA41_1.Location = new System.Drawing.Point(355, 75);
            this.umeTA41_1.Name = "umeTA41_1";
            this.umeTA41_1.PromptChar = ' ';
            this.umeTA41_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.umeTA41_1.Size = new System.Drawing.Size(75, 20);
            this.umeTA41_1.SpinIncrement = ((object)(0));
            this.umeTA41_1.TabIndex = 33;
            this.umeTA41_1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA3_1
            // 
            this.umeTA3_1.CausesValidation = false;
            this.umeTA3_1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA3_1.FormatString = "0.00";
            this.umeTA3_1.InputMask = "{double:-10.2}";
            this.umeTA3_1.Location = new System.Drawing.Point(269, 75);
            this.umeTA3_1.Name = "umeTA3_1";
            this.umeTA3_1.PromptChar = ' ';
            this.umeTA3_1.Size = new System.Drawing.Size(85, 20);
            this.umeTA3_1.SpinIncrement = ((object)(0));
            this.umeTA3_1.TabIndex = 32;
            this.umeTA3_1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // umeTA31_1
            // 
            this.umeTA31_1.CausesValidation = false;
            this.umeTA31_1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeTA31_1.FormatString = "0.00";
            this.umeTA31_1.InputMask = "{double:-10.2}";
            this.umeTA31_1.Location = new System.Drawing.Point(183, 75);
            this.umeTA31_1.Name = "umeTA31_1";
            this.umeTA31_1.PromptChar = ' ';
            this.umeTA31_1.Size = new System.Drawing.Size(85, 20);
            this.umeTA31_1.SpinIncrement = ((object)(0));
            this.umeTA31_1.TabIndex = 31;
            this.umeTA31_1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // ultraLabel28
            // 
            appearance27.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance27.TextHAlignAsString = "Center";
            appearance27.TextVAlignAsString = "Middle";
            this.ultraLabel28.Appearance = appearance27;
            this.ultraLabel28.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel28.Location = new System.Drawing.Point(431, 58);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(85, 17);
            this.ultraLabel28.TabIndex = 18;
            this.ultraLabel28.Text = "перерах.";
            // 
            // ultraLabel27
            // 
            appearance28.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance28.TextHAlignAsString = "Center";
            appearance28.TextVAlignAsString = "Middle";
            this.ultraLabel27.Appearance = appearance28;
            this.ultraLabel27.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel27.Location = new System.Drawing.Point(355, 58);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(74, 17);
            this.ultraLabel27.TabIndex = 17;
            this.ultraLabel27.Text = "нарах.";
            // 
            // ultraLabel26
            // 
            appearance29.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance29.TextHAlignAsString = "Center";
            appearance29.TextVAlignAsString = "Middle";
            this.ultraLabel26.Appearance = appearance29;
            this.ultraLabel26.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel26.Location = new System.Drawing.Point(355, 22);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(161, 37);
            this.ultraLabel26.TabIndex = 16;
            this.ultraLabel26.Text = "Сума утриманого податку, збору";
            // 
            // ultraLabel25
            // 
            appearance30.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance30.TextHAlignAsString = "Center";
            appearance30.TextVAlignAsString = "Middle";
            this.ultraLabel25.Appearance = appearance30;
            this.ultraLabel25.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel25.Location = new System.Drawing.Point(269, 22);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(85, 53);
            this.ultraLabel25.TabIndex = 15;
            this.ultraLabel25.Text = "Сума виплач. доходу";
            // 
            // ultraLabel24
            // 
            appearance31.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance31.TextHAlignAsString = "Center";
            appearance31.TextVAlignAsString = "Middle";
            this.ultraLabel24.Appearance = appearance31;
            this.ultraLabel24.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel24.Location = new System.Drawing.Point(183, 22);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(85, 53);
            this.ultraLabel24.TabIndex = 14;
            this.ultraLabel24.Text = "Сума нарах. доходу";
            // 
            // ultraLabel20
            // 
            appearance32.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ultraLabel20.Appearance = appearance32;
            this.ultraLabel20.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel20.Location = new System.Drawing.Point(6, 74);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(171, 21);
            this.ultraLabel20.TabIndex = 10;
            this.ultraLabel20.Text = "Опод. проц.";
            // 
            // ultraLabel21
            // 
            appearance33.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ultraLabel21.Appearance = appearance33;
            this.ultraLabel21.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel21.Location = new System.Drawing.Point(7, 96);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(170, 21);
            this.ultraLabel21.TabIndex = 11;
            this.ultraLabel21.Text = "Опод. проц. - викл.";
            // 
            // ultraLabel22
            // 
            appearance34.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ultraLabel22.Appearance = appearance34;
            this.ultraLabel22.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel22.Location = new System.Drawing.Point(7, 161);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(171, 21);
            this.ultraLabel22.TabIndex = 12;
            this.ultraLabel22.Text = "Військ. збір";
            // 
            // ultraLabel23
            // 
            appearance35.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ultraLabel23.Appearance = appearance35;
            this.ultraLabel23.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel23.Location = new System.Drawing.Point(7, 183);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(170, 20);
            this.ultraLabel23.TabIndex = 13;
            this.ultraLabel23.Text = "Військ. збір - викл.";
            // 
            // splitterFooter
            // 
            this.splitterFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterFooter.Location = new System.Drawing.Point(0, 380);
            this.splitterFooter.Name = "splitterFooter";
            this.splitterFooter.Size = new System.Drawing.Size(1371, 3);
            this.splitterFooter.TabIndex = 5;
            this.splitterFooter.TabStop = false;
            // 
            // UCEForm1DFDocEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.uPBody);
            this.Controls.Add(this.uPHeader);
            this.Controls.Add(this.splitterFooter);
            this.Controls.Add(this.uPFooter);
            this.Name = "UCEForm1DFDocEdit";
            this.Size = new System.Drawing.Size(1371, 622);
            this.Load += new System.EventHandler(this.UCEForm1DFDocEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorOZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorOP)).EndInit();
            this.uPHeader.ClientArea.ResumeLayout(false);
            this.uPHeader.ClientArea.PerformLayout();
            this.uPHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utxtDPAEDR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboEdStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorPortion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorCombiningJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorWorkStaff)).EndInit();
            this.uPBody.ClientArea.ResumeLayout(false);
            this.uPBody.ClientArea.PerformLayout();
            this.uPBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).EndInit();
            this.uPFooter.ClientArea.ResumeLayout(false);
            this.uPFooter.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorRowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrigDPACd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDPACd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorFizNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorPageNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorFizInn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorRukINN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorRukName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorFizTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorBuhInn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorBuhTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorBuhName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorRukTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorFizName)).EndInit();
            this.gbPartII.ResumeLayout(false);
            this.gbPartII.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDSBS)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel uPHeader;
        private Infragistics.Win.Misc.UltraPanel uPBody;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorWorkStaff;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorCombiningJobs;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uComboEdStatus;
        private System.Windows.Forms.BindingSource mainDSBS;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorPortion;
        private System.Windows.Forms.GroupBox gbPartII;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorOZ;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorOD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorOP;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDateTimeEditor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorPageNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorFizInn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorFizNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorRowCount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorBuhInn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorRukINN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorFizName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorFizTel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorBuhTel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorRukTel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorBuhName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTextEditorRukName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cbOrigDPACd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cbDPACd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraPanel uPFooter;
        private System.Windows.Forms.Splitter splitterFooter;
        Infragistics.Win.Misc.UltraLabel ultraLabel20;
        Infragistics.Win.Misc.UltraLabel ultraLabel21;
        Infragistics.Win.Misc.UltraLabel ultraLabel22;
        Infragistics.Win.Misc.UltraLabel ultraLabel23;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA4_6;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA41_6;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA3_6;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA31_6;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA4_5;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA41_5;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA3_5;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA31_5;
        Infragistics.Win.Misc.UltraLabel ultraLabel30;
        Infragistics.Win.Misc.UltraLabel ultraLabel31;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA4_4;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA41_4;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA3_4;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA31_4;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA4_3;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA41_3;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA3_3;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA31_3;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA4_2;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA41_2;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA3_2;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA31_2;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA4_1;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA41_1;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA3_1;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTA31_1;
        Infragistics.Win.Misc.UltraLabel ultraLabel28;
        Infragistics.Win.Misc.UltraLabel ultraLabel27;
        Infragistics.Win.Misc.UltraLabel ultraLabel26;
        Infragistics.Win.Misc.UltraLabel ultraLabel25;
        Infragistics.Win.Misc.UltraLabel ultraLabel24;
        Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit uTextEditorSum;
        Infragistics.Win.Misc.UltraLabel ultraLabel17;
        Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private ZvitClientInterface.InputGrid uGridDocTable;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDPAEDR;
    }
}
