/*
 * Builds the control's layout: a grid of 25 columns with 25 numbered caption groups beneath, under
 * a top panel holding two integer editors limited to 1–3 and two checkboxes.
 */
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitData;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod1EForm : DocEFormOperationEx
    {
        /// <summary>
        /// Each column covers a 2×2 layout cell at row 0, and each group starts at row 2 on one of
        /// the same even OriginX positions from 0 to 48.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BindingList`1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKR_GROMAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUMIDENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAY_TP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAY_MNTH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAY_YEAR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FTN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KD_NP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KD_NZP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KD_PTV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KD_VP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_TOTAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_MAX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_DIFF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_INS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_NARAH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OTK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NRC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NRM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OZN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OTD");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 453269860);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 453269861);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup2", 453269862);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup3", 453269863);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup4", 453269864);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup5", 453269865);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup6", 453269866);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup7", 453269867);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup9 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup8", 453269868);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup10 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup9", 453269869);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup11 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup10", 453269870);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup12 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup11", 453269871);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup13 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup12", 453269872);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup14 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup13", 453269873);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup15 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup14", 453269874);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup16 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup15", 453269875);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup17 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup16", 453269876);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup18 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup17", 453269877);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup19 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup18", 453269878);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup20 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup19", 453269879);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup21 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup20", 453269880);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup22 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup21", 453269881);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup23 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup22", 453269882);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup24 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup24", 453269883);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup25 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup25", 453269884);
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
            udsSex = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            uGridDocTable = new ZvitClientInterface.InputGrid();
            ultraComboEditorProfType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            panel1 = new System.Windows.Forms.Panel();
            edPNum = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edNMonthKv = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            cbH02 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            cbH01 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(udsSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uGridDocTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraComboEditorProfType)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbH02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbH01)).BeginInit();
            SuspendLayout();
            // 
            // udsSex
            // 
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn1.DefaultValue = 0;
            udsSex.Band.Columns.AddRange(new object[] { ultraDataColumn1, ultraDataColumn2 });
            udsSex.Rows.AddRange(new object[] {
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
            this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridDocTable.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(90, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 20);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Width = 40;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 20);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Width = 40;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(104, 20);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Width = 104;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 20);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Width = 64;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 20);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Width = 64;
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 20);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 64;
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 20);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Width = 64;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(136, 20);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Width = 136;
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(136, 20);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Width = 136;
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(136, 20);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Width = 136;
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 20;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 20);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Width = 88;
            ultraGridColumn14.Header.VisiblePosition = 11;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 22;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 20);
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Width = 88;
            ultraGridColumn15.Header.VisiblePosition = 12;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 24;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 20);
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.Width = 88;
            ultraGridColumn16.Header.VisiblePosition = 13;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 26;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 20);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn16.Width = 88;
            ultraGridColumn18.Header.VisiblePosition = 14;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 28;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 20);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Width = 88;
            ultraGridColumn19.Header.VisiblePosition = 15;
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 30;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 20);
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Width = 88;
            ultraGridColumn20.Header.VisiblePosition = 16;
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 32;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 20);
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Width = 88;
            ultraGridColumn21.Header.VisiblePosition = 17;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 34;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 20);
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.Width = 88;
            ultraGridColumn24.Header.VisiblePosition = 18;
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 36;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 20);
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.Width = 88;
            ultraGridColumn25.Header.VisiblePosition = 19;
            ultraGridColumn25.RowLayoutColumnInfo.OriginX = 38;
            ultraGridColumn25.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn25.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 20);
            ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn25.Width = 40;
            ultraGridColumn26.Header.VisiblePosition = 20;
            ultraGridColumn26.RowLayoutColumnInfo.OriginX = 42;
            ultraGridColumn26.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn26.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 20);
            ultraGridColumn26.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn26.Width = 40;
            ultraGridColumn27.Header.VisiblePosition = 21;
            ultraGridColumn27.RowLayoutColumnInfo.OriginX = 40;
            ultraGridColumn27.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn27.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 20);
            ultraGridColumn27.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn27.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn27.Width = 40;
            ultraGridColumn28.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(90, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn28.Header.VisiblePosition = 22;
            ultraGridColumn28.RowLayoutColumnInfo.OriginX = 44;
            ultraGridColumn28.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn28.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 20);
            ultraGridColumn28.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn28.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn28.Width = 72;
            ultraGridColumn29.Header.VisiblePosition = 23;
            ultraGridColumn29.RowLayoutColumnInfo.OriginX = 46;
            ultraGridColumn29.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn29.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(72, 20);
            ultraGridColumn29.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn30.Header.VisiblePosition = 24;
            ultraGridColumn30.RowLayoutColumnInfo.OriginX = 48;
            ultraGridColumn30.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn30.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(120, 20);
            ultraGridColumn30.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn30.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn30.Width = 72;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30});
            ultraGridGroup1.Header.Caption = "5";
            ultraGridGroup1.Key = "NewGroup0";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup2.Header.Caption = "6";
            ultraGridGroup2.Key = "NewGroup1";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.RowLayoutGroupInfo.OriginX = 2;
            ultraGridGroup2.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup2.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup2.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup3.Header.Caption = "7";
            ultraGridGroup3.Key = "NewGroup2";
            ultraGridGroup3.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup3.RowLayoutGroupInfo.OriginX = 4;
            ultraGridGroup3.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup3.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup3.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup4.Header.Caption = "8";
            ultraGridGroup4.Key = "NewGroup3";
            ultraGridGroup4.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup4.RowLayoutGroupInfo.OriginX = 6;
            ultraGridGroup4.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup4.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup4.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup5.Header.Caption = "9";
            ultraGridGroup5.Key = "NewGroup4";
            ultraGridGroup5.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup5.RowLayoutGroupInfo.OriginX = 8;
            ultraGridGroup5.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup5.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup5.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup6.Header.Caption = "10";
            ultraGridGroup6.Key = "NewGroup5";
            ultraGridGroup6.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup6.RowLayoutGroupInfo.OriginX = 10;
            ultraGridGroup6.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup6.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup6.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup7.Header.Caption = "10";
            ultraGridGroup7.Key = "NewGroup6";
            ultraGridGroup7.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup7.RowLayoutGroupInfo.OriginX = 12;
            ultraGridGroup7.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup7.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup7.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup8.Header.Caption = "11";
            ultraGridGroup8.Key = "NewGroup7";
            ultraGridGroup8.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup8.RowLayoutGroupInfo.OriginX = 14;
            ultraGridGroup8.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup8.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup8.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup9.Header.Caption = "11";
            ultraGridGroup9.Key = "NewGroup8";
            ultraGridGroup9.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup9.RowLayoutGroupInfo.OriginX = 16;
            ultraGridGroup9.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup9.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup9.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup10.Header.Caption = "11";
            ultraGridGroup10.Key = "NewGroup9";
            ultraGridGroup10.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup10.RowLayoutGroupInfo.OriginX = 18;
            ultraGridGroup10.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup10.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup10.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup11.Header.Caption = "12";
            ultraGridGroup11.Key = "NewGroup10";
            ultraGridGroup11.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup11.RowLayoutGroupInfo.OriginX = 20;
            ultraGridGroup11.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup11.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup11.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup12.Header.Caption = "13";
            ultraGridGroup12.Key = "NewGroup11";
            ultraGridGroup12.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup12.RowLayoutGroupInfo.OriginX = 22;
            ultraGridGroup12.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup12.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup12.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup13.Header.Caption = "14";
            ultraGridGroup13.Key = "NewGroup12";
            ultraGridGroup13.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup13.RowLayoutGroupInfo.OriginX = 24;
            ultraGridGroup13.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup13.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup13.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup14.Header.Caption = "15";
            ultraGridGroup14.Key = "NewGroup13";
            ultraGridGroup14.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup14.RowLayoutGroupInfo.OriginX = 26;
            ultraGridGroup14.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup14.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup14.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup15.Header.Caption = "16";
            ultraGridGroup15.Key = "NewGroup14";
            ultraGridGroup15.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup15.RowLayoutGroupInfo.OriginX = 28;
            ultraGridGroup15.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup15.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup15.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup16.Header.Caption = "17";
            ultraGridGroup16.Key = "NewGroup15";
            ultraGridGroup16.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup16.RowLayoutGroupInfo.OriginX = 30;
            ultraGridGroup16.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup16.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup16.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup17.Header.Caption = "18";
            ultraGridGroup17.Key = "NewGroup16";
            ultraGridGroup17.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup17.RowLayoutGroupInfo.OriginX = 32;
            ultraGridGroup17.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup17.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup17.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup18.Header.Caption = "19";
            ultraGridGroup18.Key = "NewGroup17";
            ultraGridGroup18.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup18.RowLayoutGroupInfo.OriginX = 34;
            ultraGridGroup18.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup18.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup18.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup19.Header.Caption = "20";
            ultraGridGroup19.Key = "NewGroup18";
            ultraGridGroup19.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup19.RowLayoutGroupInfo.OriginX = 36;
            ultraGridGroup19.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup19.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup19.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup20.Header.Caption = "21";
            ultraGridGroup20.Key = "NewGroup19";
            ultraGridGroup20.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup20.RowLayoutGroupInfo.OriginX = 38;
            ultraGridGroup20.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup20.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup20.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup21.Header.Caption = "22";
            ultraGridGroup21.Key = "NewGroup20";
            ultraGridGroup21.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup21.RowLayoutGroupInfo.OriginX = 40;
            ultraGridGroup21.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup21.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup21.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup22.Header.Caption = "23";
            ultraGridGroup22.Key = "NewGroup21";
            ultraGridGroup22.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup22.RowLayoutGroupInfo.OriginX = 42;
            ultraGridGroup22.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup22.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup22.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup23.Header.Caption = "24";
            ultraGridGroup23.Key = "NewGroup22";
            ultraGridGroup23.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup23.RowLayoutGroupInfo.OriginX = 44;
            ultraGridGroup23.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup23.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup23.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup24.Header.Caption = "25";
            ultraGridGroup24.Key = "NewGroup24";
            ultraGridGroup24.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup24.RowLayoutGroupInfo.OriginX = 46;
            ultraGridGroup24.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup24.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup24.RowLayoutGroupInfo.SpanY = 1;
            ultraGridGroup25.Header.Caption = "26";
            ultraGridGroup25.Key = "NewGroup25";
            ultraGridGroup25.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup25.RowLayoutGroupInfo.OriginX = 48;
            ultraGridGroup25.RowLayoutGroupInfo.OriginY = 2;
            ultraGridGroup25.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup25.RowLayoutGroupInfo.SpanY = 1;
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
            ultraGridGroup23,
            ultraGridGroup24,
            ultraGridGroup25});
            ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand1.SummaryFooterCaption = "Загальна сумма";
            this.uGridDocTable.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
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
            this.uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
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
            this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OncePerGroupedRowIsland;
            this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance10;
            this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance11.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance = appearance11;
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance12.FontData.BoldAsString = "True";
            appearance12.TextHAlignAsString = "Right";
            this.uGridDocTable.DisplayLayout.Override.SummaryValueAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridDocTable.Location = new System.Drawing.Point(0, 40);
            this.uGridDocTable.Name = "uGridDocTable";
            this.uGridDocTable.Size = new System.Drawing.Size(1261, 523);
            this.uGridDocTable.TabIndex = 3;
            this.uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGridDocTable.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGridDocTable_InitializeRow);
            this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
            this.uGridDocTable.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_CellChange);
            this.uGridDocTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_ClickCellButton);
            this.uGridDocTable.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGridDocTable_BeforeCellActivate);
            this.uGridDocTable.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeCellDeactivate);
            this.uGridDocTable.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeRowDeactivate);
            this.uGridDocTable.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridDocTable_CellDataError);
            this.uGridDocTable.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGridDocTable_AfterSortChange);
            this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.edPNum);
            this.panel1.Controls.Add(this.edNMonthKv);
            this.panel1.Controls.Add(this.cbH02);
            this.panel1.Controls.Add(this.cbH01);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1261, 40);
            this.panel1.TabIndex = 23;
            // 
            // edPNum
            // 
            this.edPNum.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.edPNum.Location = new System.Drawing.Point(376, 8);
            this.edPNum.Margin = new System.Windows.Forms.Padding(2);
            this.edPNum.MaxValue = 3;
            this.edPNum.MinValue = 1;
            this.edPNum.Name = "edPNum";
            this.edPNum.NonAutoSizeHeight = 20;
            this.edPNum.PromptChar = ' ';
            this.edPNum.Size = new System.Drawing.Size(80, 20);
            this.edPNum.TabIndex = 7;
            this.edPNum.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.edPNum_MaskValidationError);
            // 
            // edNMonthKv
            // 
            this.edNMonthKv.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.edNMonthKv.Location = new System.Drawing.Point(128, 8);
            this.edNMonthKv.Margin = new System.Windows.Forms.Padding(2);
            this.edNMonthKv.MaxValue = 3;
            this.edNMonthKv.MinValue = 1;
            this.edNMonthKv.Name = "edNMonthKv";
            this.edNMonthKv.NonAutoSizeHeight = 20;
            this.edNMonthKv.PromptChar = ' ';
            this.edNMonthKv.Size = new System.Drawing.Size(80, 20);
            this.edNMonthKv.TabIndex = 6;
            this.edNMonthKv.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.edNMonthKv_MaskValidationError);
            // 
            // cbH02
            // 
            this.cbH02.AutoSize = true;
            this.cbH02.Location = new System.Drawing.Point(664, 8);
            this.cbH02.Name = "cbH02";
            this.cbH02.Size = new System.Drawing.Size(156, 17);
            this.cbH02.TabIndex = 5;
            this.cbH02.Text = "Призначення соц. виплат";
            // 
            // cbH01
            // 
            this.cbH01.AutoSize = true;
            this.cbH01.Location = new System.Drawing.Point(496, 8);
            this.cbH01.Name = "cbH01";
            this.cbH01.Size = new System.Drawing.Size(124, 17);
            this.cbH01.TabIndex = 4;
            this.cbH01.Text = "Призначення пенсії";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(248, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(88, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Номер додатку:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Номер місяця:";
            // 
            // UCEsv1DfDod1EForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGridDocTable);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraComboEditorProfType);
            this.Name = "UCEsv1DfDod1EForm";
            this.Size = new System.Drawing.Size(1261, 563);
            this.Load += new System.EventHandler(this.UCIndaniGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(udsSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uGridDocTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraComboEditorProfType)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cbH02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbH01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
