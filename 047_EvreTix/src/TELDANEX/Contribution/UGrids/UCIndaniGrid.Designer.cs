namespace EvreTix.TELDANEX.Contribution.UGrids
{
    partial class UCIndaniGrid
    {
        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            this.udsSex = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uGridDocTable = new ZvitClientInterface.InputGrid();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BindingList`1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKR_GROMAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUMIDENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAY_TP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAY_MNTH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAY_YEAR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FTN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KD_NP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KD_NZP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KD_PTV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KD_VP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_TOTAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_MAX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_DIFF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_INS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_NARAH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OTK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NRC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NRM");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 526042422);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 526042423);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup2", 526042424);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup3", 526042425);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup4", 526042426);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup5", 526042427);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup6", 526042428);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup7", 526042429);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup9 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup8", 526042430);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup10 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup9", 526042431);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup11 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup10", 526042432);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup12 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup11", 526042433);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup13 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup12", 526042434);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup14 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup13", 526042435);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup15 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup14", 526042436);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup16 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup15", 526042437);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup17 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup16", 526042438);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup18 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup17", 526042439);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup19 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup18", 526042440);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup20 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup19", 526042441);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup21 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup20", 526042442);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup22 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup21", 526042443);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup23 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup22", 526042444);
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
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            ultraComboEditorProfType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.udsSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraComboEditorProfType)).BeginInit();
            this.SuspendLayout();
            // 
            // udsSex
            // 
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn1.DefaultValue = 0;
            this.udsSex.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.udsSex.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        1,
                        "NAME",
                        "Ч"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        0,
                        "NAME",
                        "Ж"})});
            // 
            // uGridDocTable
            // 
            this.uGridDocTable.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeRowDeactivate);
            this.uGridDocTable.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeCellDeactivate);
            this.uGridDocTable.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_CellChange);
            this.uGridDocTable.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGridDocTable_InitializeRow);
            this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGridDocTable.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridDocTable_CellDataError);
            this.uGridDocTable.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGridDocTable_BeforeCellActivate);
            this.uGridDocTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_ClickCellButton);
            this.uGridDocTable.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGridDocTable_AfterSortChange);
            this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
            this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
            this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridDocTable.Location = new System.Drawing.Point(0, 0);
            this.uGridDocTable.Name = "uGridDocTable";
            this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridDocTable.DisplayLayout.Appearance = appearance2;
            this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 20);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Width = 71;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(61, 20);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Width = 62;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(62, 20);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Width = 62;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(52, 20);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Width = 52;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(53, 20);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Width = 52;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(59, 20);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Width = 60;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(52, 20);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 53;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(65, 20);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Width = 65;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(59, 20);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Width = 66;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(67, 20);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Width = 61;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 20;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(43, 20);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Width = 40;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 22;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(49, 20);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Width = 48;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 24;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(47, 20);
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.Width = 47;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 26;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(44, 20);
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Width = 44;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 28;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(58, 20);
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.Width = 58;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 30;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(49, 20);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn16.Width = 49;
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 32;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(58, 20);
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn17.Width = 58;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 34;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(52, 20);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Width = 51;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 36;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(50, 20);
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Width = 52;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 38;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(49, 20);
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Width = 48;
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 40;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(44, 20);
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.Width = 44;
            ultraGridColumn22.Header.VisiblePosition = 21;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 42;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(46, 20);
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Width = 45;
            ultraGridColumn23.Header.VisiblePosition = 22;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 44;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(55, 20);
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.Width = 52;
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
            ultraGridColumn22,
            ultraGridColumn23});
            ultraGridGroup1.Header.Caption = "6";
            ultraGridGroup1.Key = "NewGroup0";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup2.Header.Caption = "7";
            ultraGridGroup2.Key = "NewGroup1";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.RowLayoutGroupInfo.OriginX = 2;
            ultraGridGroup2.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup2.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup2.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup3.Header.Caption = "8";
            ultraGridGroup3.Key = "NewGroup2";
            ultraGridGroup3.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup3.RowLayoutGroupInfo.OriginX = 4;
            ultraGridGroup3.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup3.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup3.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup4.Header.Caption = "9";
            ultraGridGroup4.Key = "NewGroup3";
            ultraGridGroup4.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup4.RowLayoutGroupInfo.OriginX = 6;
            ultraGridGroup4.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup4.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup4.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup5.Header.Caption = "10";
            ultraGridGroup5.Key = "NewGroup4";
            ultraGridGroup5.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup5.RowLayoutGroupInfo.OriginX = 8;
            ultraGridGroup5.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup5.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup5.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup6.Header.Caption = "11";
            ultraGridGroup6.Key = "NewGroup5";
            ultraGridGroup6.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup6.RowLayoutGroupInfo.OriginX = 10;
            ultraGridGroup6.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup6.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup6.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup7.Header.Caption = "11";
            ultraGridGroup7.Key = "NewGroup6";
            ultraGridGroup7.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup7.RowLayoutGroupInfo.OriginX = 12;
            ultraGridGroup7.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup7.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup7.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup8.Header.Caption = "12";
            ultraGridGroup8.Key = "NewGroup7";
            ultraGridGroup8.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup8.RowLayoutGroupInfo.OriginX = 14;
            ultraGridGroup8.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup8.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup8.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup9.Header.Caption = "12";
            ultraGridGroup9.Key = "NewGroup8";
            ultraGridGroup9.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup9.RowLayoutGroupInfo.OriginX = 16;
            ultraGridGroup9.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup9.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup9.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup10.Header.Caption = "12";
            ultraGridGroup10.Key = "NewGroup9";
            ultraGridGroup10.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup10.RowLayoutGroupInfo.OriginX = 18;
            ultraGridGroup10.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup10.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup10.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup11.Header.Caption = "13";
            ultraGridGroup11.Key = "NewGroup10";
            ultraGridGroup11.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup11.RowLayoutGroupInfo.OriginX = 20;
            ultraGridGroup11.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup11.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup11.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup12.Header.Caption = "14";
            ultraGridGroup12.Key = "NewGroup11";
            ultraGridGroup12.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup12.RowLayoutGroupInfo.OriginX = 22;
            ultraGridGroup12.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup12.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup12.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup13.Header.Caption = "15";
            ultraGridGroup13.Key = "NewGroup12";
            ultraGridGroup13.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup13.RowLayoutGroupInfo.OriginX = 24;
            ultraGridGroup13.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup13.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup13.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup14.Header.Caption = "16";
            ultraGridGroup14.Key = "NewGroup13";
            ultraGridGroup14.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup14.RowLayoutGroupInfo.OriginX = 26;
            ultraGridGroup14.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup14.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup14.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup15.Header.Caption = "17";
            ultraGridGroup15.Key = "NewGroup14";
            ultraGridGroup15.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup15.RowLayoutGroupInfo.OriginX = 28;
            ultraGridGroup15.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup15.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup15.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup16.Header.Caption = "18";
            ultraGridGroup16.Key = "NewGroup15";
            ultraGridGroup16.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup16.RowLayoutGroupInfo.OriginX = 30;
            ultraGridGroup16.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup16.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup16.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup17.Header.Caption = "19";
            ultraGridGroup17.Key = "NewGroup16";
            ultraGridGroup17.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup17.RowLayoutGroupInfo.OriginX = 32;
            ultraGridGroup17.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup17.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup17.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup18.Header.Caption = "20";
            ultraGridGroup18.Key = "NewGroup17";
            ultraGridGroup18.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup18.RowLayoutGroupInfo.OriginX = 34;
            ultraGridGroup18.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup18.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup18.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup19.Header.Caption = "21";
            ultraGridGroup19.Key = "NewGroup18";
            ultraGridGroup19.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup19.RowLayoutGroupInfo.OriginX = 36;
            ultraGridGroup19.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup19.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup19.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup20.Header.Caption = "22";
            ultraGridGroup20.Key = "NewGroup19";
            ultraGridGroup20.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup20.RowLayoutGroupInfo.OriginX = 38;
            ultraGridGroup20.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup20.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup20.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup21.Header.Caption = "23";
            ultraGridGroup21.Key = "NewGroup20";
            ultraGridGroup21.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup21.RowLayoutGroupInfo.OriginX = 40;
            ultraGridGroup21.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup21.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup21.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup22.Header.Caption = "24";
            ultraGridGroup22.Key = "NewGroup21";
            ultraGridGroup22.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup22.RowLayoutGroupInfo.OriginX = 42;
            ultraGridGroup22.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup22.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup22.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup23.Header.Caption = "25";
            ultraGridGroup23.Key = "NewGroup22";
            ultraGridGroup23.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup23.RowLayoutGroupInfo.OriginX = 44;
            ultraGridGroup23.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup23.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup23.RowLayoutGroupInfo.SpanY = 2;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2,
            ultraGridGroup3,
            ultraGridGroup4,
            ultraGridGroup5,
            ultraGridGroup6,
            ultraGridGroup7,
            ultraGridGroup8,
            ultraGridGroup9,
            ultraGridGroup10,
            ultraGridGroup11,
            ultraGridGroup12,
            ultraGridGroup13,
            ultraGridGroup14,
            ultraGridGroup15,
            ultraGridGroup16,
            ultraGridGroup17,
            ultraGridGroup18,
            ultraGridGroup19,
            ultraGridGroup20,
            ultraGridGroup21,
            ultraGridGroup22,
            ultraGridGroup23});
            ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand1.SummaryFooterCaption = "Загальна сумма";
            this.uGridDocTable.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridDocTable.DisplayLayout.Override.CellAppearance = appearance9;
            this.uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridDocTable.DisplayLayout.Override.CellPadding = 0;
            this.uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            this.uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OncePerGroupedRowIsland;
            this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance11;
            this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance12.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance = appearance12;
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance13.FontData.BoldAsString = "True";
            appearance13.TextHAlignAsString = "Right";
            this.uGridDocTable.DisplayLayout.Override.SummaryValueAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridDocTable.Size = new System.Drawing.Size(1261, 563);
            this.uGridDocTable.TabIndex = 3;
            this.uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // ultraComboEditorProfType
            // 
            this.ultraComboEditorProfType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorProfType.DisplayMember = "";
            this.ultraComboEditorProfType.DropDownListWidth = 100;
            this.ultraComboEditorProfType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorProfType.Location = new System.Drawing.Point(264, 178);
            this.ultraComboEditorProfType.Name = "ultraComboEditorProfType";
            this.ultraComboEditorProfType.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.ultraComboEditorProfType.ShowOverflowIndicator = true;
            this.ultraComboEditorProfType.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditorProfType.TabIndex = 22;
            this.ultraComboEditorProfType.ValueMember = "";
            // 
            // UCIndaniGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGridDocTable);
            this.Controls.Add(ultraComboEditorProfType);
            this.Name = "UCIndaniGrid";this.Size = new System.Drawing.Size(1261,563);
            this.Load += new System.EventHandler(this.UCIndaniGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udsSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraComboEditorProfType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
