namespace EvreTix.Esv1Df.EForms
{
    partial class UCEsv1DfDod2EForm
    {
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKR_GROMAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUMIDENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FTN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("START_DT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STOP_DT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAY_TP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAY_MNTH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAY_YEAR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_TOTAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_MAX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUM_INS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OZN", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 370819688);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 370819689);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup2", 370819690);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup3", 370819691);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup4", 370819692);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup5", 370819693);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup6", 370819694);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup9 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup7", 370819695);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup10 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup8", 370819696);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup11 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup9", 370819697);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup12 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup10", 370819698);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup13 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup11", 370819699);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup14 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup12", 370819700);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup15 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup13", 370819701);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ugGroup16 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup14", 370819702);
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
            panel1 = new System.Windows.Forms.Panel();
            edPNum = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edNMonthKv = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            upBottom = new Infragistics.Win.Misc.UltraPanel();
            pnlTotals = new System.Windows.Forms.TableLayoutPanel();
            ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            edCOL1_0 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            edSUM1_0 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM1_1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM1_2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edCOL2_0 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            edSUM2_0 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM2_1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM2_2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edCOL3_0 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            edSUM3_0 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM3_1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM3_2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM4_2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edCOL4_0 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            edSUM4_0 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM4_1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM5_2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM5_1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edSUM5_0 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            edCOL6_1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            edCOL6_0 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            uGridDocTable = new ZvitClientInterface.InputGrid();
            panel1.SuspendLayout();
            upBottom.ClientArea.SuspendLayout();
            upBottom.SuspendLayout();
            pnlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edCOL1_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL2_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL3_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL4_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL6_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL6_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uGridDocTable)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(edPNum);
            panel1.Controls.Add(edNMonthKv);
            panel1.Controls.Add(ultraLabel15);
            panel1.Controls.Add(ultraLabel16);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(739, 40);
            panel1.TabIndex = 0;
            // 
            // edPNum
            // 
            edPNum.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Int32;
            edPNum.Location = new System.Drawing.Point(364, 8);
            edPNum.Margin = new System.Windows.Forms.Padding(2);
            edPNum.MaxValue = 3;
            edPNum.MinValue = 1;
            edPNum.Name = "edPNum";
            edPNum.NonAutoSizeHeight = 20;
            edPNum.PromptChar = ' ';
            edPNum.Size = new System.Drawing.Size(80, 20);
            edPNum.TabIndex = 8;
            edPNum.MaskValidationError += edPNum_MaskValidationError;
            // 
            // edNMonthKv
            // 
            edNMonthKv.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Int32;
            edNMonthKv.Location = new System.Drawing.Point(124, 8);
            edNMonthKv.Margin = new System.Windows.Forms.Padding(2);
            edNMonthKv.MaxValue = 3;
            edNMonthKv.MinValue = 1;
            edNMonthKv.Name = "edNMonthKv";
            edNMonthKv.NonAutoSizeHeight = 20;
            edNMonthKv.PromptChar = ' ';
            edNMonthKv.Size = new System.Drawing.Size(80, 20);
            edNMonthKv.TabIndex = 7;
            edNMonthKv.MaskValidationError += edNMonthKv_MaskValidationError;
            // 
            // ultraLabel15
            // 
            ultraLabel15.AutoSize = true;
            ultraLabel15.Location = new System.Drawing.Point(248, 8);
            ultraLabel15.Name = "ultraLabel15";
            ultraLabel15.Size = new System.Drawing.Size(88, 14);
            ultraLabel15.TabIndex = 2;
            ultraLabel15.Text = "Номер додатку:";
            // 
            // ultraLabel16
            // 
            ultraLabel16.AutoSize = true;
            ultraLabel16.Location = new System.Drawing.Point(8, 8);
            ultraLabel16.Name = "ultraLabel16";
            ultraLabel16.Size = new System.Drawing.Size(81, 14);
            ultraLabel16.TabIndex = 0;
            ultraLabel16.Text = "Номер місяця:";
            // 
            // upBottom
            // 
            upBottom.AutoScroll = true;
            upBottom.AutoScrollMinSize = new System.Drawing.Size(0, 260);
            // 
            // upBottom.ClientArea
            // 
            upBottom.ClientArea.Controls.Add(pnlTotals);
            upBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            upBottom.Location = new System.Drawing.Point(0, 215);
            upBottom.Margin = new System.Windows.Forms.Padding(2);
            upBottom.Name = "upBottom";
            upBottom.Size = new System.Drawing.Size(739, 280);
            upBottom.TabIndex = 2;
            // 
            // pnlTotals
            // 
            pnlTotals.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnlTotals.ColumnCount = 5;
            pnlTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pnlTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            pnlTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            pnlTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            pnlTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            pnlTotals.Controls.Add(ultraLabel17, 2, 0);
            pnlTotals.Controls.Add(edCOL1_0, 1, 3);
            pnlTotals.Controls.Add(edSUM1_0, 2, 3);
            pnlTotals.Controls.Add(edSUM1_1, 3, 3);
            pnlTotals.Controls.Add(edSUM1_2, 4, 3);
            pnlTotals.Controls.Add(edCOL2_0, 1, 4);
            pnlTotals.Controls.Add(edSUM2_0, 2, 4);
            pnlTotals.Controls.Add(edSUM2_1, 3, 4);
            pnlTotals.Controls.Add(edSUM2_2, 4, 4);
            pnlTotals.Controls.Add(edCOL3_0, 1, 5);
            pnlTotals.Controls.Add(edSUM3_0, 2, 5);
            pnlTotals.Controls.Add(edSUM3_1, 3, 5);
            pnlTotals.Controls.Add(edSUM3_2, 4, 5);
            pnlTotals.Controls.Add(edSUM4_2, 4, 6);
            pnlTotals.Controls.Add(edCOL4_0, 1, 6);
            pnlTotals.Controls.Add(edSUM4_0, 2, 6);
            pnlTotals.Controls.Add(edSUM4_1, 3, 6);
            pnlTotals.Controls.Add(edSUM5_2, 4, 7);
            pnlTotals.Controls.Add(edSUM5_1, 3, 7);
            pnlTotals.Controls.Add(edSUM5_0, 2, 7);
            pnlTotals.Controls.Add(edCOL6_1, 1, 9);
            pnlTotals.Controls.Add(ultraLabel12, 2, 9);
            pnlTotals.Controls.Add(ultraLabel13, 3, 9);
            pnlTotals.Controls.Add(ultraLabel14, 4, 9);
            pnlTotals.Controls.Add(ultraLabel11, 4, 8);
            pnlTotals.Controls.Add(ultraLabel10, 3, 8);
            pnlTotals.Controls.Add(ultraLabel9, 2, 8);
            pnlTotals.Controls.Add(ultraLabel8, 1, 7);
            pnlTotals.Controls.Add(ultraLabel7, 0, 6);
            pnlTotals.Controls.Add(ultraLabel6, 0, 8);
            pnlTotals.Controls.Add(ultraLabel5, 0, 9);
            pnlTotals.Controls.Add(ultraLabel4, 0, 7);
            pnlTotals.Controls.Add(ultraLabel3, 0, 5);
            pnlTotals.Controls.Add(ultraLabel2, 0, 4);
            pnlTotals.Controls.Add(ultraLabel1, 0, 3);
            pnlTotals.Controls.Add(edCOL6_0, 1, 8);
            pnlTotals.Controls.Add(ultraLabel20, 2, 1);
            pnlTotals.Controls.Add(ultraLabel19, 4, 1);
            pnlTotals.Controls.Add(ultraLabel21, 1, 1);
            pnlTotals.Controls.Add(ultraLabel18, 3, 1);
            pnlTotals.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTotals.Location = new System.Drawing.Point(0, 0);
            pnlTotals.MinimumSize = new System.Drawing.Size(0, 260);
            pnlTotals.Name = "pnlTotals";
            pnlTotals.RowCount = 10;
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.RowStyles.Add(new System.Windows.Forms.RowStyle());
            pnlTotals.Size = new System.Drawing.Size(739, 280);
            pnlTotals.TabIndex = 3;
            // 
            // ultraLabel17
            // 
            ultraLabel17.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel17.Appearance.TextHAlignAsString = "Center";
            ultraLabel17.AutoSize = true;
            ultraLabel17.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            pnlTotals.SetColumnSpan(ultraLabel17, 3);
            ultraLabel17.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel17.Location = new System.Drawing.Point(412, 3);
            ultraLabel17.Name = "ultraLabel17";
            ultraLabel17.Size = new System.Drawing.Size(324, 16);
            ultraLabel17.TabIndex = 21;
            ultraLabel17.Text = "Нараховано єдиного внеску (грн)";
            // 
            // edCOL1_0
            // 
            edCOL1_0.Appearance.TextHAlignAsString = "Right";
            edCOL1_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edCOL1_0.Location = new System.Drawing.Point(302, 60);
            edCOL1_0.Name = "edCOL1_0";
            edCOL1_0.Nullable = true;
            edCOL1_0.PromptChar = ' ';
            edCOL1_0.Size = new System.Drawing.Size(104, 21);
            edCOL1_0.SpinIncrement = 0;
            edCOL1_0.TabIndex = 0;
            // 
            // edSUM1_0
            // 
            edSUM1_0.Appearance.TextHAlignAsString = "Right";
            edSUM1_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM1_0.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM1_0.FormatString = "0.00";
            edSUM1_0.InputMask = "{double:-10.2}";
            edSUM1_0.Location = new System.Drawing.Point(412, 60);
            edSUM1_0.Name = "edSUM1_0";
            edSUM1_0.NonAutoSizeHeight = 20;
            edSUM1_0.PromptChar = ' ';
            edSUM1_0.Size = new System.Drawing.Size(83, 20);
            edSUM1_0.SpinIncrement = 0M;
            edSUM1_0.TabIndex = 1;
            // 
            // edSUM1_1
            // 
            edSUM1_1.Appearance.TextHAlignAsString = "Right";
            edSUM1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM1_1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM1_1.FormatString = "0.00";
            edSUM1_1.InputMask = "{double:-10.2}";
            edSUM1_1.Location = new System.Drawing.Point(522, 60);
            edSUM1_1.Name = "edSUM1_1";
            edSUM1_1.NonAutoSizeHeight = 20;
            edSUM1_1.PromptChar = ' ';
            edSUM1_1.Size = new System.Drawing.Size(83, 20);
            edSUM1_1.SpinIncrement = 0M;
            edSUM1_1.TabIndex = 2;
            // 
            // edSUM1_2
            // 
            edSUM1_2.Appearance.TextHAlignAsString = "Right";
            edSUM1_2.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM1_2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM1_2.FormatString = "0.00";
            edSUM1_2.InputMask = "{double:-10.2}";
            edSUM1_2.Location = new System.Drawing.Point(632, 60);
            edSUM1_2.Name = "edSUM1_2";
            edSUM1_2.NonAutoSizeHeight = 20;
            edSUM1_2.PromptChar = ' ';
            edSUM1_2.Size = new System.Drawing.Size(83, 20);
            edSUM1_2.SpinIncrement = 0M;
            edSUM1_2.TabIndex = 3;
            edSUM1_2.Validated += edSUM_2_Validated;
            // 
            // edCOL2_0
            // 
            edCOL2_0.Appearance.TextHAlignAsString = "Right";
            edCOL2_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edCOL2_0.Location = new System.Drawing.Point(302, 93);
            edCOL2_0.Name = "edCOL2_0";
            edCOL2_0.Nullable = true;
            edCOL2_0.PromptChar = ' ';
            edCOL2_0.Size = new System.Drawing.Size(104, 21);
            edCOL2_0.SpinIncrement = 0;
            edCOL2_0.TabIndex = 4;
            // 
            // edSUM2_0
            // 
            edSUM2_0.Appearance.TextHAlignAsString = "Right";
            edSUM2_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM2_0.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM2_0.FormatString = "0.00";
            edSUM2_0.InputMask = "{double:-10.2}";
            edSUM2_0.Location = new System.Drawing.Point(412, 93);
            edSUM2_0.Name = "edSUM2_0";
            edSUM2_0.NonAutoSizeHeight = 20;
            edSUM2_0.PromptChar = ' ';
            edSUM2_0.Size = new System.Drawing.Size(83, 20);
            edSUM2_0.SpinIncrement = 0M;
            edSUM2_0.TabIndex = 5;
            // 
            // edSUM2_1
            // 
            edSUM2_1.Appearance.TextHAlignAsString = "Right";
            edSUM2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM2_1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM2_1.FormatString = "0.00";
            edSUM2_1.InputMask = "{double:-10.2}";
            edSUM2_1.Location = new System.Drawing.Point(522, 93);
            edSUM2_1.Name = "edSUM2_1";
            edSUM2_1.NonAutoSizeHeight = 20;
            edSUM2_1.PromptChar = ' ';
            edSUM2_1.Size = new System.Drawing.Size(83, 20);
            edSUM2_1.SpinIncrement = 0M;
            edSUM2_1.TabIndex = 6;
            // 
            // edSUM2_2
            // 
            edSUM2_2.Appearance.TextHAlignAsString = "Right";
            edSUM2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM2_2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM2_2.FormatString = "0.00";
            edSUM2_2.InputMask = "{double:-10.2}";
            edSUM2_2.Location = new System.Drawing.Point(632, 93);
            edSUM2_2.Name = "edSUM2_2";
            edSUM2_2.NonAutoSizeHeight = 20;
            edSUM2_2.PromptChar = ' ';
            edSUM2_2.Size = new System.Drawing.Size(83, 20);
            edSUM2_2.SpinIncrement = 0M;
            edSUM2_2.TabIndex = 7;
            edSUM2_2.Validated += edSUM_2_Validated;
            // 
            // edCOL3_0
            // 
            edCOL3_0.Appearance.TextHAlignAsString = "Right";
            edCOL3_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edCOL3_0.Location = new System.Drawing.Point(302, 138);
            edCOL3_0.Name = "edCOL3_0";
            edCOL3_0.Nullable = true;
            edCOL3_0.PromptChar = ' ';
            edCOL3_0.Size = new System.Drawing.Size(104, 21);
            edCOL3_0.SpinIncrement = 0;
            edCOL3_0.TabIndex = 8;
            // 
            // edSUM3_0
            // 
            edSUM3_0.Appearance.TextHAlignAsString = "Right";
            edSUM3_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM3_0.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM3_0.FormatString = "0.00";
            edSUM3_0.InputMask = "{double:-10.2}";
            edSUM3_0.Location = new System.Drawing.Point(412, 138);
            edSUM3_0.Name = "edSUM3_0";
            edSUM3_0.NonAutoSizeHeight = 20;
            edSUM3_0.PromptChar = ' ';
            edSUM3_0.Size = new System.Drawing.Size(83, 20);
            edSUM3_0.SpinIncrement = 0M;
            edSUM3_0.TabIndex = 9;
            // 
            // edSUM3_1
            // 
            edSUM3_1.Appearance.TextHAlignAsString = "Right";
            edSUM3_1.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM3_1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM3_1.FormatString = "0.00";
            edSUM3_1.InputMask = "{double:-10.2}";
            edSUM3_1.Location = new System.Drawing.Point(522, 138);
            edSUM3_1.Name = "edSUM3_1";
            edSUM3_1.NonAutoSizeHeight = 20;
            edSUM3_1.PromptChar = ' ';
            edSUM3_1.Size = new System.Drawing.Size(83, 20);
            edSUM3_1.SpinIncrement = 0M;
            edSUM3_1.TabIndex = 10;
            // 
            // edSUM3_2
            // 
            edSUM3_2.Appearance.TextHAlignAsString = "Right";
            edSUM3_2.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM3_2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM3_2.FormatString = "0.00";
            edSUM3_2.InputMask = "{double:-10.2}";
            edSUM3_2.Location = new System.Drawing.Point(632, 138);
            edSUM3_2.Name = "edSUM3_2";
            edSUM3_2.NonAutoSizeHeight = 20;
            edSUM3_2.PromptChar = ' ';
            edSUM3_2.Size = new System.Drawing.Size(83, 20);
            edSUM3_2.SpinIncrement = 0M;
            edSUM3_2.TabIndex = 11;
            edSUM3_2.Validated += edSUM_2_Validated;
            // 
            // edSUM4_2
            // 
            edSUM4_2.Appearance.TextHAlignAsString = "Right";
            edSUM4_2.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM4_2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM4_2.FormatString = "0.00";
            edSUM4_2.InputMask = "{double:-10.2}";
            edSUM4_2.Location = new System.Drawing.Point(632, 171);
            edSUM4_2.Name = "edSUM4_2";
            edSUM4_2.NonAutoSizeHeight = 20;
            edSUM4_2.PromptChar = ' ';
            edSUM4_2.Size = new System.Drawing.Size(83, 20);
            edSUM4_2.SpinIncrement = 0M;
            edSUM4_2.TabIndex = 15;
            edSUM4_2.Validated += edSUM_2_Validated;
            // 
            // edCOL4_0
            // 
            edCOL4_0.Appearance.TextHAlignAsString = "Right";
            edCOL4_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edCOL4_0.Location = new System.Drawing.Point(302, 171);
            edCOL4_0.Name = "edCOL4_0";
            edCOL4_0.Nullable = true;
            edCOL4_0.PromptChar = ' ';
            edCOL4_0.Size = new System.Drawing.Size(104, 21);
            edCOL4_0.SpinIncrement = 0;
            edCOL4_0.TabIndex = 12;
            // 
            // edSUM4_0
            // 
            edSUM4_0.Appearance.TextHAlignAsString = "Right";
            edSUM4_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM4_0.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM4_0.FormatString = "0.00";
            edSUM4_0.InputMask = "{double:-10.2}";
            edSUM4_0.Location = new System.Drawing.Point(412, 171);
            edSUM4_0.Name = "edSUM4_0";
            edSUM4_0.NonAutoSizeHeight = 20;
            edSUM4_0.PromptChar = ' ';
            edSUM4_0.Size = new System.Drawing.Size(83, 20);
            edSUM4_0.SpinIncrement = 0M;
            edSUM4_0.TabIndex = 13;
            // 
            // edSUM4_1
            // 
            edSUM4_1.Appearance.TextHAlignAsString = "Right";
            edSUM4_1.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM4_1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM4_1.FormatString = "0.00";
            edSUM4_1.InputMask = "{double:-10.2}";
            edSUM4_1.Location = new System.Drawing.Point(522, 171);
            edSUM4_1.Name = "edSUM4_1";
            edSUM4_1.NonAutoSizeHeight = 20;
            edSUM4_1.PromptChar = ' ';
            edSUM4_1.Size = new System.Drawing.Size(83, 20);
            edSUM4_1.SpinIncrement = 0M;
            edSUM4_1.TabIndex = 14;
            // 
            // edSUM5_2
            // 
            edSUM5_2.Appearance.TextHAlignAsString = "Right";
            edSUM5_2.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM5_2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM5_2.FormatString = "0.00";
            edSUM5_2.InputMask = "{double:-10.2}";
            edSUM5_2.Location = new System.Drawing.Point(632, 204);
            edSUM5_2.Name = "edSUM5_2";
            edSUM5_2.NonAutoSizeHeight = 20;
            edSUM5_2.PromptChar = ' ';
            edSUM5_2.Size = new System.Drawing.Size(104, 20);
            edSUM5_2.SpinIncrement = 0M;
            edSUM5_2.TabIndex = 18;
            edSUM5_2.Validated += edSUM_2_Validated;
            // 
            // edSUM5_1
            // 
            edSUM5_1.Appearance.TextHAlignAsString = "Right";
            edSUM5_1.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM5_1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM5_1.FormatString = "0.00";
            edSUM5_1.InputMask = "{double:-10.2}";
            edSUM5_1.Location = new System.Drawing.Point(522, 204);
            edSUM5_1.Name = "edSUM5_1";
            edSUM5_1.NonAutoSizeHeight = 20;
            edSUM5_1.PromptChar = ' ';
            edSUM5_1.Size = new System.Drawing.Size(104, 20);
            edSUM5_1.SpinIncrement = 0M;
            edSUM5_1.TabIndex = 17;
            // 
            // edSUM5_0
            // 
            edSUM5_0.Appearance.TextHAlignAsString = "Right";
            edSUM5_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edSUM5_0.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Decimal;
            edSUM5_0.FormatString = "0.00";
            edSUM5_0.InputMask = "{double:-10.2}";
            edSUM5_0.Location = new System.Drawing.Point(412, 204);
            edSUM5_0.Name = "edSUM5_0";
            edSUM5_0.NonAutoSizeHeight = 20;
            edSUM5_0.PromptChar = ' ';
            edSUM5_0.Size = new System.Drawing.Size(104, 20);
            edSUM5_0.SpinIncrement = 0M;
            edSUM5_0.TabIndex = 16;
            // 
            // edCOL6_1
            // 
            edCOL6_1.Appearance.TextHAlignAsString = "Right";
            edCOL6_1.Dock = System.Windows.Forms.DockStyle.Fill;
            edCOL6_1.Location = new System.Drawing.Point(302, 288);
            edCOL6_1.Name = "edCOL6_1";
            edCOL6_1.Nullable = true;
            edCOL6_1.PromptChar = ' ';
            edCOL6_1.Size = new System.Drawing.Size(104, 21);
            edCOL6_1.SpinIncrement = 0;
            edCOL6_1.TabIndex = 20;
            // 
            // ultraLabel12
            // 
            ultraLabel12.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel12.Appearance.BorderColor = System.Drawing.Color.Black;
            ultraLabel12.Appearance.TextHAlignAsString = "Center";
            ultraLabel12.Appearance.TextVAlignAsString = "Middle";
            ultraLabel12.AutoSize = true;
            ultraLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel12.Location = new System.Drawing.Point(412, 288);
            ultraLabel12.MaximumSize = new System.Drawing.Size(0, 21);
            ultraLabel12.Name = "ultraLabel12";
            ultraLabel12.Size = new System.Drawing.Size(104, 21);
            ultraLabel12.TabIndex = 13;
            ultraLabel12.Text = "X";
            // 
            // ultraLabel13
            // 
            ultraLabel13.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel13.Appearance.BorderColor = System.Drawing.Color.Black;
            ultraLabel13.Appearance.TextHAlignAsString = "Center";
            ultraLabel13.Appearance.TextVAlignAsString = "Middle";
            ultraLabel13.AutoSize = true;
            ultraLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel13.Location = new System.Drawing.Point(522, 288);
            ultraLabel13.MaximumSize = new System.Drawing.Size(0, 21);
            ultraLabel13.Name = "ultraLabel13";
            ultraLabel13.Size = new System.Drawing.Size(104, 21);
            ultraLabel13.TabIndex = 12;
            ultraLabel13.Text = "X";
            // 
            // ultraLabel14
            // 
            ultraLabel14.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel14.Appearance.BorderColor = System.Drawing.Color.Black;
            ultraLabel14.Appearance.TextHAlignAsString = "Center";
            ultraLabel14.Appearance.TextVAlignAsString = "Middle";
            ultraLabel14.AutoSize = true;
            ultraLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel14.Location = new System.Drawing.Point(632, 288);
            ultraLabel14.MaximumSize = new System.Drawing.Size(0, 21);
            ultraLabel14.Name = "ultraLabel14";
            ultraLabel14.Size = new System.Drawing.Size(104, 21);
            ultraLabel14.TabIndex = 11;
            ultraLabel14.Text = "X";
            // 
            // ultraLabel11
            // 
            ultraLabel11.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel11.Appearance.BorderColor = System.Drawing.Color.Black;
            ultraLabel11.Appearance.TextHAlignAsString = "Center";
            ultraLabel11.Appearance.TextVAlignAsString = "Middle";
            ultraLabel11.AutoSize = true;
            ultraLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel11.Location = new System.Drawing.Point(632, 230);
            ultraLabel11.MaximumSize = new System.Drawing.Size(0, 21);
            ultraLabel11.Name = "ultraLabel11";
            ultraLabel11.Size = new System.Drawing.Size(104, 21);
            ultraLabel11.TabIndex = 10;
            ultraLabel11.Text = "X";
            // 
            // ultraLabel10
            // 
            ultraLabel10.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel10.Appearance.BorderColor = System.Drawing.Color.Black;
            ultraLabel10.Appearance.TextHAlignAsString = "Center";
            ultraLabel10.Appearance.TextVAlignAsString = "Middle";
            ultraLabel10.AutoSize = true;
            ultraLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel10.Location = new System.Drawing.Point(522, 230);
            ultraLabel10.MaximumSize = new System.Drawing.Size(0, 21);
            ultraLabel10.Name = "ultraLabel10";
            ultraLabel10.Size = new System.Drawing.Size(104, 21);
            ultraLabel10.TabIndex = 9;
            ultraLabel10.Text = "X";
            // 
            // ultraLabel9
            // 
            ultraLabel9.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel9.Appearance.BorderColor = System.Drawing.Color.Black;
            ultraLabel9.Appearance.TextHAlignAsString = "Center";
            ultraLabel9.Appearance.TextVAlignAsString = "Middle";
            ultraLabel9.AutoSize = true;
            ultraLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel9.Location = new System.Drawing.Point(412, 230);
            ultraLabel9.MaximumSize = new System.Drawing.Size(0, 21);
            ultraLabel9.Name = "ultraLabel9";
            ultraLabel9.Size = new System.Drawing.Size(104, 21);
            ultraLabel9.TabIndex = 8;
            ultraLabel9.Text = "X";
            // 
            // ultraLabel8
            // 
            ultraLabel8.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel8.Appearance.BorderColor = System.Drawing.Color.Black;
            ultraLabel8.Appearance.TextHAlignAsString = "Center";
            ultraLabel8.Appearance.TextVAlignAsString = "Middle";
            ultraLabel8.AutoSize = true;
            ultraLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel8.Location = new System.Drawing.Point(302, 204);
            ultraLabel8.MaximumSize = new System.Drawing.Size(0, 21);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(104, 20);
            ultraLabel8.TabIndex = 7;
            ultraLabel8.Text = "X";
            // 
            // ultraLabel7
            // 
            ultraLabel7.AutoSize = true;
            ultraLabel7.Location = new System.Drawing.Point(3, 171);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new System.Drawing.Size(268, 27);
            ultraLabel7.TabIndex = 6;
            ultraLabel7.Text = "4. Непрацюючі працездатні особи, які здійснюють догляд особою похилого віку:";
            // 
            // ultraLabel6
            // 
            ultraLabel6.AutoSize = true;
            ultraLabel6.Location = new System.Drawing.Point(3, 230);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(284, 52);
            ultraLabel6.TabIndex = 5;
            ultraLabel6.Text = "6. Патронатні вихователі, батьки-вихователі дитячих будинків сімейного типу та прийомні батьки, що отримують грошове забезпечення відповідно до законодавства, у тому числі:";
            // 
            // ultraLabel5
            // 
            ultraLabel5.AutoSize = true;
            ultraLabel5.Location = new System.Drawing.Point(3, 288);
            ultraLabel5.Name = "ultraLabel5";
            ultraLabel5.Size = new System.Drawing.Size(285, 52);
            ultraLabel5.TabIndex = 4;
            ultraLabel5.Text = "6.1. Патронатні вихователі, батьки-вихователі дитячих будинків сімейного типу та прийомні батьки, що отримують грошове забезпечення відповідно до законодавства, які не працюють:";
            // 
            // ultraLabel4
            // 
            ultraLabel4.Appearance.FontData.BoldAsString = "True";
            ultraLabel4.AutoSize = true;
            ultraLabel4.Location = new System.Drawing.Point(3, 204);
            ultraLabel4.Name = "ultraLabel4";
            ultraLabel4.Size = new System.Drawing.Size(166, 14);
            ultraLabel4.TabIndex = 3;
            ultraLabel4.Text = "5. Разом (рядки 1 + 2 + 3 + 4):";
            // 
            // ultraLabel3
            // 
            ultraLabel3.AutoSize = true;
            ultraLabel3.Location = new System.Drawing.Point(3, 138);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(269, 27);
            ultraLabel3.TabIndex = 2;
            ultraLabel3.Text = "3. Непрацюючі працездатні особи, що здійснюють догляд за особою з інвалідністю І групи:";
            // 
            // ultraLabel2
            // 
            ultraLabel2.AutoSize = true;
            ultraLabel2.Location = new System.Drawing.Point(3, 93);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(283, 39);
            ultraLabel2.TabIndex = 1;
            ultraLabel2.Text = "2. Непрацюючі працездатні батьки, усиновителі опікунів, піклувальників, прийомних батьків, батьків-вихователів:";
            // 
            // ultraLabel1
            // 
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new System.Drawing.Point(3, 60);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(282, 27);
            ultraLabel1.TabIndex = 0;
            ultraLabel1.Text = "1.  Особи, які доглядають за дитиною до досягнення нею трирічного віку:";
            // 
            // edCOL6_0
            // 
            edCOL6_0.Appearance.TextHAlignAsString = "Right";
            edCOL6_0.Dock = System.Windows.Forms.DockStyle.Fill;
            edCOL6_0.Location = new System.Drawing.Point(302, 230);
            edCOL6_0.Name = "edCOL6_0";
            edCOL6_0.Nullable = true;
            edCOL6_0.PromptChar = ' ';
            edCOL6_0.Size = new System.Drawing.Size(104, 21);
            edCOL6_0.SpinIncrement = 0;
            edCOL6_0.TabIndex = 19;
            // 
            // ultraLabel20
            // 
            ultraLabel20.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel20.Appearance.TextHAlignAsString = "Center";
            ultraLabel20.AutoSize = true;
            ultraLabel20.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraLabel20.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel20.Location = new System.Drawing.Point(412, 25);
            ultraLabel20.Name = "ultraLabel20";
            ultraLabel20.Size = new System.Drawing.Size(104, 29);
            ultraLabel20.TabIndex = 24;
            ultraLabel20.Text = "у звітному місяці";
            // 
            // ultraLabel19
            // 
            ultraLabel19.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel19.Appearance.TextHAlignAsString = "Center";
            ultraLabel19.AutoSize = true;
            ultraLabel19.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraLabel19.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel19.Location = new System.Drawing.Point(632, 25);
            ultraLabel19.Name = "ultraLabel19";
            ultraLabel19.Size = new System.Drawing.Size(104, 29);
            ultraLabel19.TabIndex = 23;
            ultraLabel19.Text = "з початку року";
            // 
            // ultraLabel21
            // 
            ultraLabel21.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel21.Appearance.TextHAlignAsString = "Center";
            ultraLabel21.AutoSize = true;
            ultraLabel21.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraLabel21.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel21.Location = new System.Drawing.Point(302, 25);
            ultraLabel21.Name = "ultraLabel21";
            ultraLabel21.Size = new System.Drawing.Size(104, 29);
            ultraLabel21.TabIndex = 25;
            ultraLabel21.Text = "Чисельність осіб";
            // 
            // ultraLabel18
            // 
            ultraLabel18.Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel18.Appearance.TextHAlignAsString = "Center";
            ultraLabel18.AutoSize = true;
            ultraLabel18.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraLabel18.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraLabel18.Location = new System.Drawing.Point(522, 25);
            ultraLabel18.Name = "ultraLabel18";
            ultraLabel18.Size = new System.Drawing.Size(104, 29);
            ultraLabel18.TabIndex = 26;
            ultraLabel18.Text = "з початку кварталу";
            // 
            // uGridDocTable
            // 
            uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            uGridDocTable.DisplayLayout.Appearance = appearance1;
            uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Width = 63;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Width = 53;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Width = 59;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Width = 59;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Width = 59;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Width = 35;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 50;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Width = 46;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Width = 41;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Width = 52;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 20;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Width = 50;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 22;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Width = 55;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 24;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.Width = 48;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 26;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Width = 48;
            ultraGridColumn15.Header.Caption = "Ознака (0, 1)";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2, ultraGridColumn3, ultraGridColumn4, ultraGridColumn5, ultraGridColumn6, ultraGridColumn7, ultraGridColumn8, ultraGridColumn9, ultraGridColumn10, ultraGridColumn11, ultraGridColumn12, ultraGridColumn13, ultraGridColumn14, ultraGridColumn15 });
            ugGroup2.Header.Caption = "5";
            ugGroup2.Key = "NewGroup0";
            ugGroup2.RowLayoutGroupInfo.OriginX = 0;
            ugGroup2.RowLayoutGroupInfo.OriginY = 2;
            ugGroup2.RowLayoutGroupInfo.SpanX = 2;
            ugGroup2.RowLayoutGroupInfo.SpanY = 2;
            ugGroup3.Header.Caption = "6";
            ugGroup3.Key = "NewGroup1";
            ugGroup3.RowLayoutGroupInfo.OriginX = 2;
            ugGroup3.RowLayoutGroupInfo.OriginY = 2;
            ugGroup3.RowLayoutGroupInfo.SpanX = 2;
            ugGroup3.RowLayoutGroupInfo.SpanY = 2;
            ugGroup4.Header.Caption = "7";
            ugGroup4.Key = "NewGroup2";
            ugGroup4.RowLayoutGroupInfo.OriginX = 4;
            ugGroup4.RowLayoutGroupInfo.OriginY = 2;
            ugGroup4.RowLayoutGroupInfo.SpanX = 2;
            ugGroup4.RowLayoutGroupInfo.SpanY = 2;
            ugGroup5.Header.Caption = "7";
            ugGroup5.Key = "NewGroup3";
            ugGroup5.RowLayoutGroupInfo.OriginX = 6;
            ugGroup5.RowLayoutGroupInfo.OriginY = 2;
            ugGroup5.RowLayoutGroupInfo.SpanX = 2;
            ugGroup5.RowLayoutGroupInfo.SpanY = 2;
            ugGroup6.Header.Caption = "7";
            ugGroup6.Key = "NewGroup4";
            ugGroup6.RowLayoutGroupInfo.OriginX = 8;
            ugGroup6.RowLayoutGroupInfo.OriginY = 2;
            ugGroup6.RowLayoutGroupInfo.SpanX = 2;
            ugGroup6.RowLayoutGroupInfo.SpanY = 2;
            ugGroup7.Header.Caption = "8";
            ugGroup7.Key = "NewGroup5";
            ugGroup7.RowLayoutGroupInfo.OriginX = 10;
            ugGroup7.RowLayoutGroupInfo.OriginY = 2;
            ugGroup7.RowLayoutGroupInfo.SpanX = 2;
            ugGroup7.RowLayoutGroupInfo.SpanY = 2;
            ugGroup8.Header.Caption = "10";
            ugGroup8.Key = "NewGroup6";
            ugGroup8.RowLayoutGroupInfo.OriginX = 12;
            ugGroup8.RowLayoutGroupInfo.OriginY = 2;
            ugGroup8.RowLayoutGroupInfo.SpanX = 2;
            ugGroup8.RowLayoutGroupInfo.SpanY = 2;
            ugGroup9.Header.Caption = "11";
            ugGroup9.Key = "NewGroup7";
            ugGroup9.RowLayoutGroupInfo.OriginX = 14;
            ugGroup9.RowLayoutGroupInfo.OriginY = 2;
            ugGroup9.RowLayoutGroupInfo.SpanX = 2;
            ugGroup9.RowLayoutGroupInfo.SpanY = 2;
            ugGroup10.Header.Caption = "12";
            ugGroup10.Key = "NewGroup8";
            ugGroup10.RowLayoutGroupInfo.OriginX = 16;
            ugGroup10.RowLayoutGroupInfo.OriginY = 2;
            ugGroup10.RowLayoutGroupInfo.SpanX = 2;
            ugGroup10.RowLayoutGroupInfo.SpanY = 2;
            ugGroup11.Header.Caption = "13";
            ugGroup11.Key = "NewGroup9";
            ugGroup11.RowLayoutGroupInfo.OriginX = 18;
            ugGroup11.RowLayoutGroupInfo.OriginY = 2;
            ugGroup11.RowLayoutGroupInfo.SpanX = 2;
            ugGroup11.RowLayoutGroupInfo.SpanY = 2;
            ugGroup12.Header.Caption = "13";
            ugGroup12.Key = "NewGroup10";
            ugGroup12.RowLayoutGroupInfo.OriginX = 20;
            ugGroup12.RowLayoutGroupInfo.OriginY = 2;
            ugGroup12.RowLayoutGroupInfo.SpanX = 2;
            ugGroup12.RowLayoutGroupInfo.SpanY = 2;
            ugGroup13.Header.Caption = "14";
            ugGroup13.Key = "NewGroup11";
            ugGroup13.RowLayoutGroupInfo.OriginX = 22;
            ugGroup13.RowLayoutGroupInfo.OriginY = 2;
            ugGroup13.RowLayoutGroupInfo.SpanX = 2;
            ugGroup13.RowLayoutGroupInfo.SpanY = 2;
            ugGroup14.Header.Caption = "15";
            ugGroup14.Key = "NewGroup12";
            ugGroup14.RowLayoutGroupInfo.OriginX = 24;
            ugGroup14.RowLayoutGroupInfo.OriginY = 2;
            ugGroup14.RowLayoutGroupInfo.SpanX = 2;
            ugGroup14.RowLayoutGroupInfo.SpanY = 2;
            ugGroup15.Header.Caption = "16";
            ugGroup15.Key = "NewGroup13";
            ugGroup15.RowLayoutGroupInfo.OriginX = 26;
            ugGroup15.RowLayoutGroupInfo.OriginY = 2;
            ugGroup15.RowLayoutGroupInfo.SpanX = 2;
            ugGroup15.RowLayoutGroupInfo.SpanY = 2;
            ugGroup16.Header.Caption = "17";
            ugGroup16.Key = "NewGroup14";
            ugGroup16.RowLayoutGroupInfo.OriginX = 28;
            ugGroup16.RowLayoutGroupInfo.OriginY = 2;
            ugGroup16.RowLayoutGroupInfo.SpanX = 2;
            ugGroup16.RowLayoutGroupInfo.SpanY = 2;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] { ugGroup2, ugGroup3, ugGroup4, ugGroup5, ugGroup6, ugGroup7, ugGroup8, ugGroup9, ugGroup10, ugGroup11, ugGroup12, ugGroup13, ugGroup14, ugGroup15, ugGroup16 });
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            uGridDocTable.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            uGridDocTable.DisplayLayout.GroupByBox.Hidden = true;
            uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
            uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            uGridDocTable.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            uGridDocTable.DisplayLayout.Override.CellAppearance = appearance8;
            uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            uGridDocTable.DisplayLayout.Override.CellPadding = 0;
            uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            uGridDocTable.DisplayLayout.Override.RowAppearance = appearance10;
            uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance11.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance = appearance11;
            uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance12.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance12.FontData.BoldAsString = "True";
            appearance12.TextHAlignAsString = "Right";
            uGridDocTable.DisplayLayout.Override.SummaryValueAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            uGridDocTable.Location = new System.Drawing.Point(0, 40);
            uGridDocTable.Name = "uGridDocTable";
            uGridDocTable.Size = new System.Drawing.Size(739, 175);
            uGridDocTable.TabIndex = 3;
            uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            uGridDocTable.AfterCellUpdate += uGridDocTable_AfterCellUpdate;
            uGridDocTable.InitializeRow += uGridDocTable_InitializeRow;
            uGridDocTable.AfterEnterEditMode += uGridDocTable_AfterEnterEditMode;
            uGridDocTable.CellChange += uGridDocTable_CellChange;
            uGridDocTable.ClickCellButton += uGridDocTable_ClickCellButton;
            uGridDocTable.BeforeCellActivate += uGridDocTable_BeforeCellActivate;
            uGridDocTable.BeforeCellDeactivate += uGridDocTable_BeforeCellDeactivate;
            uGridDocTable.BeforeRowDeactivate += uGridDocTable_BeforeRowDeactivate;
            uGridDocTable.CellDataError += uGridDocTable_CellDataError;
            uGridDocTable.AfterSortChange += uGridDocTable_AfterSortChange;
            uGridDocTable.KeyDown += uGridDocTable_KeyDown;
            uGridDocTable.BeforeEnterEditMode += UGridDocTable_BeforeEnterEditMode;
            uGridDocTable.BeforeCellUpdate += UGridDocTable_BeforeCellUpdate;
            // 
            // UCEsv1DfDod2EForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(uGridDocTable);
            Controls.Add(upBottom);
            Controls.Add(panel1);
            Name = "UCEsv1DfDod2EForm";
            Size = new System.Drawing.Size(739, 495);
            Load += UCIndaniSovbesGrid_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            upBottom.ClientArea.ResumeLayout(false);
            upBottom.ResumeLayout(false);
            pnlTotals.ResumeLayout(false);
            pnlTotals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(edCOL1_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL2_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL3_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL4_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL6_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edCOL6_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uGridDocTable)).EndInit();
            ResumeLayout(false);
        }
    }
}
