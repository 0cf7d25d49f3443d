namespace EvreTix.Esv1Df.EForms
{
    partial class UCEsv1DfDod6EForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn UKR_GROMAD = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKR_GROMAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NUMIDENT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUMIDENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn C_PID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("C_PID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn LN = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NM = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn FTN = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FTN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn START_DT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("START_DT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn STOP_DT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STOP_DT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DAYS = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DAYS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn HH = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn MM = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NORMA_1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NORMA_1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NORMA_2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NORMA_2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NORMA_3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NORMA_3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NUM_NAK = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM_NAK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DT_NAK = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT_NAK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SEAZON = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SEAZON");
            Infragistics.Win.UltraWinGrid.UltraGridColumn OZN = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OZN");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 76873876);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 76873877);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup2", 76873878);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup3", 76873879);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup4", 76873880);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup5", 76873881);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup6", 76873882);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup7", 76873883);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup9 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup8", 76873884);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup10 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup9", 76873885);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup11 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup10", 76873886);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup12 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup11", 76873887);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup13 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup12", 76873888);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup14 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup13", 76873889);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup15 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup14", 76873890);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup16 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup15", 76873891);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup17 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup16", 76873892);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup18 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup18", 76873893);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn CODE = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NAME = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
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
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.uGridDocTable = new ZvitClientInterface.InputGrid();
            this.udsSeason = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDropDown1 = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbH01 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.edPNum = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.edNMonthKv = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbH01)).BeginInit();
            this.SuspendLayout();
            // 
            // uGridDocTable
            // 
            this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridDocTable.DisplayLayout.Appearance = appearance1;
            this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            UKR_GROMAD.Header.VisiblePosition = 0;
            UKR_GROMAD.RowLayoutColumnInfo.OriginX = 0;
            UKR_GROMAD.RowLayoutColumnInfo.OriginY = 0;
            UKR_GROMAD.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            UKR_GROMAD.RowLayoutColumnInfo.SpanX = 2;
            UKR_GROMAD.RowLayoutColumnInfo.SpanY = 2;
            UKR_GROMAD.Width = 51;
            NUMIDENT.Header.VisiblePosition = 1;
            NUMIDENT.RowLayoutColumnInfo.OriginX = 2;
            NUMIDENT.RowLayoutColumnInfo.OriginY = 0;
            NUMIDENT.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            NUMIDENT.RowLayoutColumnInfo.SpanX = 2;
            NUMIDENT.RowLayoutColumnInfo.SpanY = 2;
            NUMIDENT.Width = 37;
            C_PID.Header.VisiblePosition = 2;
            C_PID.RowLayoutColumnInfo.OriginX = 4;
            C_PID.RowLayoutColumnInfo.OriginY = 0;
            C_PID.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            C_PID.RowLayoutColumnInfo.SpanX = 2;
            C_PID.RowLayoutColumnInfo.SpanY = 2;
            C_PID.Width = 48;
            LN.Header.VisiblePosition = 3;
            LN.RowLayoutColumnInfo.OriginX = 6;
            LN.RowLayoutColumnInfo.OriginY = 0;
            LN.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            LN.RowLayoutColumnInfo.SpanX = 2;
            LN.RowLayoutColumnInfo.SpanY = 2;
            LN.Width = 48;
            NM.Header.VisiblePosition = 4;
            NM.RowLayoutColumnInfo.OriginX = 8;
            NM.RowLayoutColumnInfo.OriginY = 0;
            NM.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            NM.RowLayoutColumnInfo.SpanX = 2;
            NM.RowLayoutColumnInfo.SpanY = 2;
            NM.Width = 48;
            FTN.Header.VisiblePosition = 5;
            FTN.RowLayoutColumnInfo.OriginX = 10;
            FTN.RowLayoutColumnInfo.OriginY = 0;
            FTN.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            FTN.RowLayoutColumnInfo.SpanX = 2;
            FTN.RowLayoutColumnInfo.SpanY = 2;
            FTN.Width = 48;
            START_DT.Header.VisiblePosition = 6;
            START_DT.RowLayoutColumnInfo.OriginX = 12;
            START_DT.RowLayoutColumnInfo.OriginY = 0;
            START_DT.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            START_DT.RowLayoutColumnInfo.SpanX = 2;
            START_DT.RowLayoutColumnInfo.SpanY = 2;
            START_DT.Width = 40;
            STOP_DT.Header.VisiblePosition = 7;
            STOP_DT.RowLayoutColumnInfo.OriginX = 14;
            STOP_DT.RowLayoutColumnInfo.OriginY = 0;
            STOP_DT.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            STOP_DT.RowLayoutColumnInfo.SpanX = 2;
            STOP_DT.RowLayoutColumnInfo.SpanY = 2;
            STOP_DT.Width = 37;
            DAYS.Header.VisiblePosition = 8;
            DAYS.RowLayoutColumnInfo.OriginX = 16;
            DAYS.RowLayoutColumnInfo.OriginY = 0;
            DAYS.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            DAYS.RowLayoutColumnInfo.SpanX = 2;
            DAYS.RowLayoutColumnInfo.SpanY = 2;
            DAYS.Width = 28;
            HH.Header.VisiblePosition = 9;
            HH.RowLayoutColumnInfo.OriginX = 18;
            HH.RowLayoutColumnInfo.OriginY = 0;
            HH.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            HH.RowLayoutColumnInfo.SpanX = 2;
            HH.RowLayoutColumnInfo.SpanY = 2;
            HH.Width = 28;
            MM.Header.VisiblePosition = 10;
            MM.RowLayoutColumnInfo.OriginX = 20;
            MM.RowLayoutColumnInfo.OriginY = 0;
            MM.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            MM.RowLayoutColumnInfo.SpanX = 2;
            MM.RowLayoutColumnInfo.SpanY = 2;
            MM.Width = 28;
            NORMA_1.Header.VisiblePosition = 11;
            NORMA_1.RowLayoutColumnInfo.OriginX = 22;
            NORMA_1.RowLayoutColumnInfo.OriginY = 0;
            NORMA_1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            NORMA_1.RowLayoutColumnInfo.SpanX = 2;
            NORMA_1.RowLayoutColumnInfo.SpanY = 2;
            NORMA_1.Width = 38;
            NORMA_2.Header.VisiblePosition = 12;
            NORMA_2.RowLayoutColumnInfo.OriginX = 24;
            NORMA_2.RowLayoutColumnInfo.OriginY = 0;
            NORMA_2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            NORMA_2.RowLayoutColumnInfo.SpanX = 2;
            NORMA_2.RowLayoutColumnInfo.SpanY = 2;
            NORMA_2.Width = 38;
            NORMA_3.Header.VisiblePosition = 13;
            NORMA_3.RowLayoutColumnInfo.OriginX = 26;
            NORMA_3.RowLayoutColumnInfo.OriginY = 0;
            NORMA_3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            NORMA_3.RowLayoutColumnInfo.SpanX = 2;
            NORMA_3.RowLayoutColumnInfo.SpanY = 2;
            NORMA_3.Width = 38;
            NUM_NAK.Header.VisiblePosition = 14;
            NUM_NAK.RowLayoutColumnInfo.OriginX = 28;
            NUM_NAK.RowLayoutColumnInfo.OriginY = 0;
            NUM_NAK.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            NUM_NAK.RowLayoutColumnInfo.SpanX = 2;
            NUM_NAK.RowLayoutColumnInfo.SpanY = 2;
            NUM_NAK.Width = 48;
            DT_NAK.Header.VisiblePosition = 15;
            DT_NAK.RowLayoutColumnInfo.OriginX = 30;
            DT_NAK.RowLayoutColumnInfo.OriginY = 0;
            DT_NAK.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            DT_NAK.RowLayoutColumnInfo.SpanX = 2;
            DT_NAK.RowLayoutColumnInfo.SpanY = 2;
            DT_NAK.Width = 43;
            SEAZON.Header.VisiblePosition = 16;
            SEAZON.RowLayoutColumnInfo.OriginX = 32;
            SEAZON.RowLayoutColumnInfo.OriginY = 0;
            SEAZON.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            SEAZON.RowLayoutColumnInfo.SpanX = 2;
            SEAZON.RowLayoutColumnInfo.SpanY = 2;
            SEAZON.Width = 34;
            OZN.Header.VisiblePosition = 17;
            ultraGridBand1.Columns.AddRange(new object[] {
            UKR_GROMAD,
            NUMIDENT,
            C_PID,
            LN,
            NM,
            FTN,
            START_DT,
            STOP_DT,
            DAYS,
            HH,
            MM,
            NORMA_1,
            NORMA_2,
            NORMA_3,
            NUM_NAK,
            DT_NAK,
            SEAZON,
            OZN});
            ultraGridGroup1.Header.Caption = "5";
            ultraGridGroup1.Key = "NewGroup0";
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup2.Header.Caption = "6";
            ultraGridGroup2.Key = "NewGroup1";
            ultraGridGroup2.RowLayoutGroupInfo.OriginX = 2;
            ultraGridGroup2.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup2.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup2.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup3.Header.Caption = "7";
            ultraGridGroup3.Key = "NewGroup2";
            ultraGridGroup3.RowLayoutGroupInfo.OriginX = 4;
            ultraGridGroup3.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup3.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup3.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup4.Header.Caption = "8";
            ultraGridGroup4.Key = "NewGroup3";
            ultraGridGroup4.RowLayoutGroupInfo.OriginX = 6;
            ultraGridGroup4.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup4.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup4.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup5.Header.Caption = "8";
            ultraGridGroup5.Key = "NewGroup4";
            ultraGridGroup5.RowLayoutGroupInfo.OriginX = 8;
            ultraGridGroup5.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup5.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup5.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup6.Header.Caption = "8";
            ultraGridGroup6.Key = "NewGroup5";
            ultraGridGroup6.RowLayoutGroupInfo.OriginX = 10;
            ultraGridGroup6.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup6.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup6.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup7.Header.Caption = "9";
            ultraGridGroup7.Key = "NewGroup6";
            ultraGridGroup7.RowLayoutGroupInfo.OriginX = 12;
            ultraGridGroup7.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup7.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup7.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup8.Header.Caption = "10";
            ultraGridGroup8.Key = "NewGroup7";
            ultraGridGroup8.RowLayoutGroupInfo.OriginX = 14;
            ultraGridGroup8.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup8.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup8.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup9.Header.Caption = "11";
            ultraGridGroup9.Key = "NewGroup8";
            ultraGridGroup9.RowLayoutGroupInfo.OriginX = 16;
            ultraGridGroup9.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup9.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup9.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup10.Header.Caption = "12";
            ultraGridGroup10.Key = "NewGroup9";
            ultraGridGroup10.RowLayoutGroupInfo.OriginX = 18;
            ultraGridGroup10.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup10.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup10.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup11.Header.Caption = "12";
            ultraGridGroup11.Key = "NewGroup10";
            ultraGridGroup11.RowLayoutGroupInfo.OriginX = 20;
            ultraGridGroup11.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup11.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup11.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup12.Header.Caption = "13";
            ultraGridGroup12.Key = "NewGroup11";
            ultraGridGroup12.RowLayoutGroupInfo.OriginX = 22;
            ultraGridGroup12.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup12.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup12.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup13.Header.Caption = "13";
            ultraGridGroup13.Key = "NewGroup12";
            ultraGridGroup13.RowLayoutGroupInfo.OriginX = 24;
            ultraGridGroup13.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup13.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup13.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup14.Header.Caption = "13";
            ultraGridGroup14.Key = "NewGroup13";
            ultraGridGroup14.RowLayoutGroupInfo.OriginX = 26;
            ultraGridGroup14.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup14.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup14.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup15.Header.Caption = "14";
            ultraGridGroup15.Key = "NewGroup14";
            ultraGridGroup15.RowLayoutGroupInfo.OriginX = 28;
            ultraGridGroup15.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup15.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup15.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup16.Header.Caption = "15";
            ultraGridGroup16.Key = "NewGroup15";
            ultraGridGroup16.RowLayoutGroupInfo.OriginX = 30;
            ultraGridGroup16.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup16.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup16.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup17.Header.Caption = "16";
            ultraGridGroup17.Key = "NewGroup16";
            ultraGridGroup17.RowLayoutGroupInfo.OriginX = 32;
            ultraGridGroup17.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup17.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup17.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup18.Header.Caption = "17";
            ultraGridGroup18.Key = "NewGroup18";
            ultraGridGroup18.RowLayoutGroupInfo.OriginX = 34;
            ultraGridGroup18.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup18.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup18.RowLayoutGroupInfo.SpanY = 2;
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
            ultraGridGroup18});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.uGridDocTable.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridDocTable.DisplayLayout.Override.CellAppearance = appearance8;
            this.uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridDocTable.DisplayLayout.Override.CellPadding = 0;
            this.uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            this.uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance10;
            this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance11.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))); 
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance =
                                                                                appearance11;
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance12.FontData.BoldAsString = "True";
            appearance12.TextHAlignAsString = "Right";
            this.uGridDocTable.DisplayLayout.Override.SummaryValueAppearance =
                                                                              appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridDocTable.Location = new System.Drawing.Point(0, 77);
            this.uGridDocTable.Margin = new System.Windows.Forms.Padding(6);
            this.uGridDocTable.Name = "uGridDocTable";
            this.uGridDocTable.Size = new System.Drawing.Size(1501, 686);
            this.uGridDocTable.TabIndex = 7;
            this.uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
            this.uGridDocTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_ClickCellButton);
            this.uGridDocTable.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGridDocTable_BeforeCellActivate);
            this.uGridDocTable.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeCellDeactivate);
            this.uGridDocTable.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.uGridDocTable_BeforeExitEditMode);
            this.uGridDocTable.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeRowDeactivate);
            this.uGridDocTable.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridDocTable_CellDataError);
            this.uGridDocTable.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGridDocTable_AfterSortChange);
            this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
            this.uGridDocTable.BeforeEnterEditMode += UGridDocTable_BeforeEnterEditMode;
            this.uGridDocTable.BeforeCellUpdate += UGridDocTable_BeforeCellUpdate;
            // 
            // udsSeason
            // 
            this.udsSeason.AllowAdd = false;
            this.udsSeason.AllowDelete = false;
            ultraDataColumn19.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            this.udsSeason.Band.Columns.AddRange(new object[] {
            ultraDataColumn19,
            ultraDataColumn20});
            this.udsSeason.ReadOnly = true;
            this.udsSeason.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "NAME",
                        " "}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "1",
                        "NAME",
                        "Повністю в межах місяця"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "2",
                        "NAME",
                        "Незавершення в межах місяця"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "3",
                        "NAME",
                        "Завершення в межах місяця"})});
            // 
            // ultraDropDown1
            // 
            this.ultraDropDown1.DataSource = this.udsSeason;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraDropDown1.DisplayLayout.Appearance = appearance14;
            this.ultraDropDown1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.ColHeadersVisible = false;
            CODE.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            CODE.Header.VisiblePosition = 0;
            CODE.Hidden = true;
            CODE.Width = 569;
            NAME.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            NAME.Header.VisiblePosition = 1;
            NAME.Width = 366;
            ultraGridBand2.Columns.AddRange(new object[] {
            CODE,
            NAME});
            ultraGridBand2.GroupHeadersVisible = false;
            this.ultraDropDown1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraDropDown1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraDropDown1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ultraDropDown1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraDropDown1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraDropDown1.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraDropDown1.DisplayLayout.Override.CellAppearance = appearance21;
            this.ultraDropDown1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraDropDown1.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.ultraDropDown1.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ultraDropDown1.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OncePerGroupedRowIsland;
            this.ultraDropDown1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ultraDropDown1.DisplayLayout.Override.RowAppearance = appearance24;
            this.ultraDropDown1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraDropDown1.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ultraDropDown1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraDropDown1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraDropDown1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraDropDown1.DisplayMember = "CODE";
            this.ultraDropDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraDropDown1.Location = new System.Drawing.Point(516, 304);
            this.ultraDropDown1.Margin = new System.Windows.Forms.Padding(6);
            this.ultraDropDown1.Name = "ultraDropDown1";
            this.ultraDropDown1.Size = new System.Drawing.Size(368, 154);
            this.ultraDropDown1.TabIndex = 8;
            this.ultraDropDown1.Text = "ultraDropDown1";
            this.ultraDropDown1.ValueMember = "CODE";
            this.ultraDropDown1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.edPNum);
            this.panel1.Controls.Add(this.edNMonthKv);
            this.panel1.Controls.Add(this.cbH01);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1501, 77);
            this.panel1.TabIndex = 24;
            // 
            // cbH01
            // 
            this.cbH01.AutoSize = true;
            this.cbH01.Location = new System.Drawing.Point(992, 15);
            this.cbH01.Margin = new System.Windows.Forms.Padding(6);
            this.cbH01.Name = "cbH01";
            this.cbH01.Size = new System.Drawing.Size(221, 30);
            this.cbH01.TabIndex = 4;
            this.cbH01.Text = "Призначення пенсії";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(496, 15);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(167, 27);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Номер додатку:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 15);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(153, 27);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Номер місяця:";
            // 
            // edPNum
            // 
            this.edPNum.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.edPNum.Location = new System.Drawing.Point(728, 16);
            this.edPNum.Name = "edPNum";
            this.edPNum.PromptChar = ' ';
            this.edPNum.Size = new System.Drawing.Size(160, 31);
            this.edPNum.TabIndex = 10;
            this.edPNum.MaxValue = 3;
            this.edPNum.MinValue = 1;
            this.edPNum.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.edPNum_MaskValidationError);
            // 
            // edNMonthKv
            // 
            this.edNMonthKv.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.edNMonthKv.Location = new System.Drawing.Point(248, 16);
            this.edNMonthKv.MaxValue = 3;
            this.edNMonthKv.MinValue = 1;
            this.edNMonthKv.Name = "edNMonthKv";
            this.edNMonthKv.PromptChar = ' ';
            this.edNMonthKv.Size = new System.Drawing.Size(160, 31);
            this.edNMonthKv.TabIndex = 9;
            this.edNMonthKv.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.edNMonthKv_MaskValidationError);
            // 
            // UCEsv1DfDod6EForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGridDocTable);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraDropDown1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "UCEsv1DfDod6EForm";
            this.Size = new System.Drawing.Size(1501, 763);
            this.Load += new System.EventHandler(this.UCBsvGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbH01)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
