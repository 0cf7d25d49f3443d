namespace PayGUI.PayCalcPaper
{
    public partial class CalcPaper
    {
        private void InitializeComponent()
        {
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton ultraButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton ultraButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("prev");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton ultraButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("next");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton ultraButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton ultraButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("prev");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton ultraButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("next");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            upMsg = new Infragistics.Win.Misc.UltraPanel();
            splitter1 = new System.Windows.Forms.Splitter();
            pBackGround = new System.Windows.Forms.Panel();
            pPaper = new System.Windows.Forms.Panel();
            pGrid = new System.Windows.Forms.Panel();
            pDeducate = new System.Windows.Forms.Panel();
            ugDeducate = new Infragistics.Win.UltraWinGrid.UltraGrid();
            upDeducRest = new Infragistics.Win.Misc.UltraPanel();
            upRestPerson = new Infragistics.Win.Misc.UltraPanel();
            ulRestPersonOutSum = new Infragistics.Win.Misc.UltraLabel();
            ulRestPersonOut = new Infragistics.Win.Misc.UltraLabel();
            upDeducAll = new Infragistics.Win.Misc.UltraPanel();
            ulDeducAllSum = new Infragistics.Win.Misc.UltraLabel();
            ulDeducAll = new Infragistics.Win.Misc.UltraLabel();
            upDeducDebt = new Infragistics.Win.Misc.UltraPanel();
            ulRestPersonInSum = new Infragistics.Win.Misc.UltraLabel();
            ulRestPersonIn = new Infragistics.Win.Misc.UltraLabel();
            splitter3 = new System.Windows.Forms.Splitter();
            pCharge = new System.Windows.Forms.Panel();
            ugCharge = new Infragistics.Win.UltraWinGrid.UltraGrid();
            upChargeRest = new Infragistics.Win.Misc.UltraPanel();
            upRestFirm = new Infragistics.Win.Misc.UltraPanel();
            ulRestFirmOut_NotPay = new Infragistics.Win.Misc.UltraLabel();
            ulRestFirmOutSum_NotPay = new Infragistics.Win.Misc.UltraLabel();
            ulRestFirmOutSum = new Infragistics.Win.Misc.UltraLabel();
            ulRestFirmOut = new Infragistics.Win.Misc.UltraLabel();
            upChargeAll = new Infragistics.Win.Misc.UltraPanel();
            ulChargeAllSum = new Infragistics.Win.Misc.UltraLabel();
            ulChargeAll = new Infragistics.Win.Misc.UltraLabel();
            upChargeDebt = new Infragistics.Win.Misc.UltraPanel();
            ulRestFirmIn_NotPay = new Infragistics.Win.Misc.UltraLabel();
            ulRestFirmInSum_NotPay = new Infragistics.Win.Misc.UltraLabel();
            ulRestFirmInSum = new Infragistics.Win.Misc.UltraLabel();
            ulRestFirmIn = new Infragistics.Win.Misc.UltraLabel();
            splitter2 = new System.Windows.Forms.Splitter();
            upInfo = new Infragistics.Win.Misc.UltraPanel();
            utePilga = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ulPeriodType = new Infragistics.Win.Misc.UltraLabel();
            uteSalary = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ulSalary = new Infragistics.Win.Misc.UltraLabel();
            utePeriod = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            uteDateEnd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            uteDateAdd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ulDateEnd = new Infragistics.Win.Misc.UltraLabel();
            ulDateAdd = new Infragistics.Win.Misc.UltraLabel();
            uteFactHours = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            uteFactDays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ulFactHours = new Infragistics.Win.Misc.UltraLabel();
            ulFactDays = new Infragistics.Win.Misc.UltraLabel();
            ulFactTime = new Infragistics.Win.Misc.UltraLabel();
            uteGraphic = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            uteGraphicName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ulGraphic = new Infragistics.Win.Misc.UltraLabel();
            utePlanHours = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            utePlanDays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ulPlanHours = new Infragistics.Win.Misc.UltraLabel();
            ulPlanDays = new Infragistics.Win.Misc.UltraLabel();
            ulPlanTime = new Infragistics.Win.Misc.UltraLabel();
            uteWorker = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            uteWorkerName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ulPeriod = new Infragistics.Win.Misc.UltraLabel();
            ulWorker = new Infragistics.Win.Misc.UltraLabel();
            upMsg.SuspendLayout();
            pBackGround.SuspendLayout();
            pPaper.SuspendLayout();
            pGrid.SuspendLayout();
            pDeducate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ugDeducate).BeginInit();
            upDeducRest.ClientArea.SuspendLayout();
            upDeducRest.SuspendLayout();
            upRestPerson.ClientArea.SuspendLayout();
            upRestPerson.SuspendLayout();
            upDeducAll.ClientArea.SuspendLayout();
            upDeducAll.SuspendLayout();
            upDeducDebt.ClientArea.SuspendLayout();
            upDeducDebt.SuspendLayout();
            pCharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ugCharge).BeginInit();
            upChargeRest.ClientArea.SuspendLayout();
            upChargeRest.SuspendLayout();
            upRestFirm.ClientArea.SuspendLayout();
            upRestFirm.SuspendLayout();
            upChargeAll.ClientArea.SuspendLayout();
            upChargeAll.SuspendLayout();
            upChargeDebt.ClientArea.SuspendLayout();
            upChargeDebt.SuspendLayout();
            upInfo.ClientArea.SuspendLayout();
            upInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)utePilga).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uteSalary).BeginInit();
            ((System.ComponentModel.ISupportInitialize)utePeriod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uteDateEnd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uteDateAdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uteFactHours).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uteFactDays).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uteGraphic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uteGraphicName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)utePlanHours).BeginInit();
            ((System.ComponentModel.ISupportInitialize)utePlanDays).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uteWorker).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uteWorkerName).BeginInit();
            SuspendLayout();
            // 
            // upMsg
            // 
            upMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            upMsg.Location = new System.Drawing.Point(0, 405);
            upMsg.Name = "upMsg";
            upMsg.Size = new System.Drawing.Size(888, 31);
            upMsg.TabIndex = 2;
            // 
            // splitter1
            // 
            splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            splitter1.Location = new System.Drawing.Point(0, 402);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(888, 3);
            splitter1.TabIndex = 3;
            splitter1.TabStop = false;
            // 
            // pBackGround
            // 
            pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
            pBackGround.Controls.Add(pPaper);
            pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            pBackGround.Location = new System.Drawing.Point(0, 0);
            pBackGround.Name = "pBackGround";
            pBackGround.Padding = new System.Windows.Forms.Padding(10);
            pBackGround.Size = new System.Drawing.Size(888, 402);
            pBackGround.TabIndex = 4;
            // 
            // pPaper
            // 
            pPaper.BackColor = System.Drawing.Color.White;
            pPaper.Controls.Add(pGrid);
            pPaper.Controls.Add(splitter2);
            pPaper.Controls.Add(upInfo);
            pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            pPaper.Location = new System.Drawing.Point(10, 10);
            pPaper.Name = "pPaper";
            pPaper.Padding = new System.Windows.Forms.Padding(10);
            pPaper.Size = new System.Drawing.Size(868, 382);
            pPaper.TabIndex = 1;
            // 
            // pGrid
            // 
            pGrid.Controls.Add(pDeducate);
            pGrid.Controls.Add(splitter3);
            pGrid.Controls.Add(pCharge);
            pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            pGrid.Location = new System.Drawing.Point(10, 127);
            pGrid.MinimumSize = new System.Drawing.Size(0, 200);
            pGrid.Name = "pGrid";
            pGrid.Size = new System.Drawing.Size(848, 245);
            pGrid.TabIndex = 7;
            // 
            // pDeducate
            // 
            pDeducate.Controls.Add(ugDeducate);
            pDeducate.Controls.Add(upDeducRest);
            pDeducate.Controls.Add(upDeducDebt);
            pDeducate.Dock = System.Windows.Forms.DockStyle.Fill;
            pDeducate.Location = new System.Drawing.Point(392, 0);
            pDeducate.Name = "pDeducate";
            pDeducate.Size = new System.Drawing.Size(456, 245);
            pDeducate.TabIndex = 2;
            // 
            // ugDeducate
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.ButtonFace;
            ugDeducate.DisplayLayout.Appearance = appearance1;
            ugDeducate.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.FontData.BoldAsString = "True";
            ugDeducate.DisplayLayout.CaptionAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            ugDeducate.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            ugDeducate.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            ugDeducate.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugDeducate.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            ugDeducate.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            ugDeducate.DisplayLayout.MaxColScrollRegions = 1;
            ugDeducate.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            ugDeducate.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            ugDeducate.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            ugDeducate.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ugDeducate.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            ugDeducate.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ugDeducate.DisplayLayout.Override.CellAppearance = appearance9;
            ugDeducate.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            ugDeducate.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            ugDeducate.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            ugDeducate.DisplayLayout.Override.HeaderAppearance = appearance11;
            ugDeducate.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ugDeducate.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            ugDeducate.DisplayLayout.Override.MaxSelectedCells = 0;
            ugDeducate.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            ugDeducate.DisplayLayout.Override.RowAppearance = appearance12;
            ugDeducate.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ugDeducate.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            ugDeducate.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            ugDeducate.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            ugDeducate.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugDeducate.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugDeducate.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ugDeducate.Dock = System.Windows.Forms.DockStyle.Fill;
            ugDeducate.Location = new System.Drawing.Point(0, 25);
            ugDeducate.Name = "ugDeducate";
            ugDeducate.Size = new System.Drawing.Size(456, 180);
            ugDeducate.TabIndex = 1;
            ugDeducate.Text = "Утримання";
            // 
            // upDeducRest
            // 
            // 
            // upDeducRest.ClientArea
            // 
            upDeducRest.ClientArea.Controls.Add(upRestPerson);
            upDeducRest.ClientArea.Controls.Add(upDeducAll);
            upDeducRest.Dock = System.Windows.Forms.DockStyle.Bottom;
            upDeducRest.Location = new System.Drawing.Point(0, 205);
            upDeducRest.Name = "upDeducRest";
            upDeducRest.Size = new System.Drawing.Size(456, 40);
            upDeducRest.TabIndex = 10;
            // 
            // upRestPerson
            // 
            // 
            // upRestPerson.ClientArea
            // 
            upRestPerson.ClientArea.Controls.Add(ulRestPersonOutSum);
            upRestPerson.ClientArea.Controls.Add(ulRestPersonOut);
            upRestPerson.Dock = System.Windows.Forms.DockStyle.Top;
            upRestPerson.Location = new System.Drawing.Point(0, 15);
            upRestPerson.Name = "upRestPerson";
            upRestPerson.Size = new System.Drawing.Size(456, 15);
            upRestPerson.TabIndex = 2;
            // 
            // ulRestPersonOutSum
            // 
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            ulRestPersonOutSum.Appearance = appearance14;
            ulRestPersonOutSum.Dock = System.Windows.Forms.DockStyle.Fill;
            ulRestPersonOutSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestPersonOutSum.Location = new System.Drawing.Point(160, 0);
            ulRestPersonOutSum.Name = "ulRestPersonOutSum";
            ulRestPersonOutSum.Padding = new System.Drawing.Size(20, 0);
            ulRestPersonOutSum.Size = new System.Drawing.Size(296, 15);
            ulRestPersonOutSum.TabIndex = 2;
            ulRestPersonOutSum.Text = "0,00";
            // 
            // ulRestPersonOut
            // 
            appearance15.TextVAlignAsString = "Middle";
            ulRestPersonOut.Appearance = appearance15;
            ulRestPersonOut.Dock = System.Windows.Forms.DockStyle.Left;
            ulRestPersonOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestPersonOut.Location = new System.Drawing.Point(0, 0);
            ulRestPersonOut.Name = "ulRestPersonOut";
            ulRestPersonOut.Size = new System.Drawing.Size(160, 15);
            ulRestPersonOut.TabIndex = 1;
            ulRestPersonOut.Text = "      Борг за працівником :";
            // 
            // upDeducAll
            // 
            // 
            // upDeducAll.ClientArea
            // 
            upDeducAll.ClientArea.Controls.Add(ulDeducAllSum);
            upDeducAll.ClientArea.Controls.Add(ulDeducAll);
            upDeducAll.Dock = System.Windows.Forms.DockStyle.Top;
            upDeducAll.Location = new System.Drawing.Point(0, 0);
            upDeducAll.Name = "upDeducAll";
            upDeducAll.Size = new System.Drawing.Size(456, 15);
            upDeducAll.TabIndex = 1;
            // 
            // ulDeducAllSum
            // 
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            ulDeducAllSum.Appearance = appearance16;
            ulDeducAllSum.Dock = System.Windows.Forms.DockStyle.Fill;
            ulDeducAllSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulDeducAllSum.Location = new System.Drawing.Point(195, 0);
            ulDeducAllSum.Name = "ulDeducAllSum";
            ulDeducAllSum.Padding = new System.Drawing.Size(20, 0);
            ulDeducAllSum.Size = new System.Drawing.Size(261, 15);
            ulDeducAllSum.TabIndex = 2;
            ulDeducAllSum.Text = "0,00";
            // 
            // ulDeducAll
            // 
            appearance17.TextVAlignAsString = "Middle";
            ulDeducAll.Appearance = appearance17;
            ulDeducAll.Dock = System.Windows.Forms.DockStyle.Left;
            ulDeducAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulDeducAll.Location = new System.Drawing.Point(0, 0);
            ulDeducAll.Name = "ulDeducAll";
            ulDeducAll.Size = new System.Drawing.Size(195, 15);
            ulDeducAll.TabIndex = 1;
            ulDeducAll.Text = "      ВСЬОГО УТРИМАНО :";
            // 
            // upDeducDebt
            // 
            // 
            // upDeducDebt.ClientArea
            // 
            upDeducDebt.ClientArea.Controls.Add(ulRestPersonInSum);
            upDeducDebt.ClientArea.Controls.Add(ulRestPersonIn);
            upDeducDebt.Dock = System.Windows.Forms.DockStyle.Top;
            upDeducDebt.Location = new System.Drawing.Point(0, 0);
            upDeducDebt.Name = "upDeducDebt";
            upDeducDebt.Size = new System.Drawing.Size(456, 25);
            upDeducDebt.TabIndex = 1;
            // 
            // ulRestPersonInSum
            // 
            appearance18.TextHAlignAsString = "Right";
            appearance18.TextVAlignAsString = "Middle";
            ulRestPersonInSum.Appearance = appearance18;
            ulRestPersonInSum.Dock = System.Windows.Forms.DockStyle.Fill;
            ulRestPersonInSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestPersonInSum.Location = new System.Drawing.Point(160, 0);
            ulRestPersonInSum.Name = "ulRestPersonInSum";
            ulRestPersonInSum.Padding = new System.Drawing.Size(20, 0);
            ulRestPersonInSum.Size = new System.Drawing.Size(296, 25);
            ulRestPersonInSum.TabIndex = 3;
            ulRestPersonInSum.Text = "0,00";
            // 
            // ulRestPersonIn
            // 
            appearance19.TextVAlignAsString = "Middle";
            ulRestPersonIn.Appearance = appearance19;
            ulRestPersonIn.Dock = System.Windows.Forms.DockStyle.Left;
            ulRestPersonIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestPersonIn.Location = new System.Drawing.Point(0, 0);
            ulRestPersonIn.Name = "ulRestPersonIn";
            ulRestPersonIn.Size = new System.Drawing.Size(160, 25);
            ulRestPersonIn.TabIndex = 2;
            ulRestPersonIn.Text = "      Борг працівника :";
            // 
            // splitter3
            // 
            splitter3.Location = new System.Drawing.Point(389, 0);
            splitter3.Name = "splitter3";
            splitter3.Size = new System.Drawing.Size(3, 245);
            splitter3.TabIndex = 1;
            splitter3.TabStop = false;
            // 
            // pCharge
            // 
            pCharge.Controls.Add(ugCharge);
            pCharge.Controls.Add(upChargeRest);
            pCharge.Controls.Add(upChargeDebt);
            pCharge.Dock = System.Windows.Forms.DockStyle.Left;
            pCharge.Location = new System.Drawing.Point(0, 0);
            pCharge.Name = "pCharge";
            pCharge.Size = new System.Drawing.Size(389, 245);
            pCharge.TabIndex = 0;
            // 
            // ugCharge
            // 
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.SystemColors.ButtonFace;
            ugCharge.DisplayLayout.Appearance = appearance20;
            ugCharge.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance21.FontData.BoldAsString = "True";
            ugCharge.DisplayLayout.CaptionAppearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            ugCharge.DisplayLayout.GroupByBox.Appearance = appearance22;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            ugCharge.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
            ugCharge.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugCharge.DisplayLayout.GroupByBox.Hidden = true;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            ugCharge.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
            ugCharge.DisplayLayout.MaxColScrollRegions = 1;
            ugCharge.DisplayLayout.MaxRowScrollRegions = 1;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            ugCharge.DisplayLayout.Override.ActiveCellAppearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Highlight;
            appearance26.ForeColor = System.Drawing.SystemColors.HighlightText;
            ugCharge.DisplayLayout.Override.ActiveRowAppearance = appearance26;
            ugCharge.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ugCharge.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            ugCharge.DisplayLayout.Override.CardAreaAppearance = appearance27;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ugCharge.DisplayLayout.Override.CellAppearance = appearance28;
            ugCharge.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            ugCharge.DisplayLayout.Override.CellPadding = 0;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            ugCharge.DisplayLayout.Override.GroupByRowAppearance = appearance29;
            appearance30.TextHAlignAsString = "Left";
            ugCharge.DisplayLayout.Override.HeaderAppearance = appearance30;
            ugCharge.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ugCharge.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            ugCharge.DisplayLayout.Override.MaxSelectedCells = 0;
            ugCharge.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            ugCharge.DisplayLayout.Override.RowAppearance = appearance31;
            ugCharge.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ugCharge.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            ugCharge.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            ugCharge.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            ugCharge.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugCharge.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugCharge.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ugCharge.Dock = System.Windows.Forms.DockStyle.Fill;
            ugCharge.Location = new System.Drawing.Point(0, 25);
            ugCharge.Name = "ugCharge";
            ugCharge.Size = new System.Drawing.Size(389, 180);
            ugCharge.TabIndex = 0;
            ugCharge.Text = "Нарахування";
            // 
            // upChargeRest
            // 
            // 
            // upChargeRest.ClientArea
            // 
            upChargeRest.ClientArea.Controls.Add(upRestFirm);
            upChargeRest.ClientArea.Controls.Add(upChargeAll);
            upChargeRest.Dock = System.Windows.Forms.DockStyle.Bottom;
            upChargeRest.Location = new System.Drawing.Point(0, 205);
            upChargeRest.Name = "upChargeRest";
            upChargeRest.Size = new System.Drawing.Size(389, 40);
            upChargeRest.TabIndex = 1;
            // 
            // upRestFirm
            // 
            // 
            // upRestFirm.ClientArea
            // 
            upRestFirm.ClientArea.Controls.Add(ulRestFirmOut_NotPay);
            upRestFirm.ClientArea.Controls.Add(ulRestFirmOutSum_NotPay);
            upRestFirm.ClientArea.Controls.Add(ulRestFirmOutSum);
            upRestFirm.ClientArea.Controls.Add(ulRestFirmOut);
            upRestFirm.Dock = System.Windows.Forms.DockStyle.Top;
            upRestFirm.Location = new System.Drawing.Point(0, 15);
            upRestFirm.Name = "upRestFirm";
            upRestFirm.Size = new System.Drawing.Size(389, 15);
            upRestFirm.TabIndex = 2;
            // 
            // ulRestFirmOut_NotPay
            // 
            appearance33.TextVAlignAsString = "Middle";
            ulRestFirmOut_NotPay.Appearance = appearance33;
            ulRestFirmOut_NotPay.Dock = System.Windows.Forms.DockStyle.Right;
            ulRestFirmOut_NotPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestFirmOut_NotPay.Location = new System.Drawing.Point(119, 0);
            ulRestFirmOut_NotPay.Name = "ulRestFirmOut_NotPay";
            ulRestFirmOut_NotPay.Padding = new System.Drawing.Size(5, 0);
            ulRestFirmOut_NotPay.Size = new System.Drawing.Size(140, 15);
            ulRestFirmOut_NotPay.TabIndex = 3;
            ulRestFirmOut_NotPay.Text = "За рахунок ФСС:";
            // 
            // ulRestFirmOutSum_NotPay
            // 
            appearance34.TextHAlignAsString = "Right";
            appearance34.TextVAlignAsString = "Middle";
            ulRestFirmOutSum_NotPay.Appearance = appearance34;
            ulRestFirmOutSum_NotPay.Dock = System.Windows.Forms.DockStyle.Right;
            ulRestFirmOutSum_NotPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestFirmOutSum_NotPay.Location = new System.Drawing.Point(259, 0);
            ulRestFirmOutSum_NotPay.Name = "ulRestFirmOutSum_NotPay";
            ulRestFirmOutSum_NotPay.Padding = new System.Drawing.Size(5, 0);
            ulRestFirmOutSum_NotPay.Size = new System.Drawing.Size(130, 15);
            ulRestFirmOutSum_NotPay.TabIndex = 4;
            ulRestFirmOutSum_NotPay.Text = "0,00";
            // 
            // ulRestFirmOutSum
            // 
            appearance35.TextHAlignAsString = "Right";
            appearance35.TextVAlignAsString = "Middle";
            ulRestFirmOutSum.Appearance = appearance35;
            ulRestFirmOutSum.Dock = System.Windows.Forms.DockStyle.Left;
            ulRestFirmOutSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestFirmOutSum.Location = new System.Drawing.Point(160, 0);
            ulRestFirmOutSum.Name = "ulRestFirmOutSum";
            ulRestFirmOutSum.Size = new System.Drawing.Size(82, 15);
            ulRestFirmOutSum.TabIndex = 2;
            ulRestFirmOutSum.Text = "0,00";
            // 
            // ulRestFirmOut
            // 
            appearance36.TextVAlignAsString = "Middle";
            ulRestFirmOut.Appearance = appearance36;
            ulRestFirmOut.Dock = System.Windows.Forms.DockStyle.Left;
            ulRestFirmOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestFirmOut.Location = new System.Drawing.Point(0, 0);
            ulRestFirmOut.Name = "ulRestFirmOut";
            ulRestFirmOut.Size = new System.Drawing.Size(160, 15);
            ulRestFirmOut.TabIndex = 1;
            ulRestFirmOut.Text = "Борг підприємства:";
            // 
            // upChargeAll
            // 
            // 
            // upChargeAll.ClientArea
            // 
            upChargeAll.ClientArea.Controls.Add(ulChargeAllSum);
            upChargeAll.ClientArea.Controls.Add(ulChargeAll);
            upChargeAll.Dock = System.Windows.Forms.DockStyle.Top;
            upChargeAll.Location = new System.Drawing.Point(0, 0);
            upChargeAll.Name = "upChargeAll";
            upChargeAll.Size = new System.Drawing.Size(389, 15);
            upChargeAll.TabIndex = 1;
            // 
            // ulChargeAllSum
            // 
            appearance37.TextHAlignAsString = "Right";
            appearance37.TextVAlignAsString = "Middle";
            ulChargeAllSum.Appearance = appearance37;
            ulChargeAllSum.Dock = System.Windows.Forms.DockStyle.Fill;
            ulChargeAllSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulChargeAllSum.Location = new System.Drawing.Point(211, 0);
            ulChargeAllSum.Name = "ulChargeAllSum";
            ulChargeAllSum.Padding = new System.Drawing.Size(5, 0);
            ulChargeAllSum.Size = new System.Drawing.Size(178, 15);
            ulChargeAllSum.TabIndex = 2;
            ulChargeAllSum.Text = "0,00";
            // 
            // ulChargeAll
            // 
            appearance38.TextVAlignAsString = "Middle";
            ulChargeAll.Appearance = appearance38;
            ulChargeAll.AutoEllipsis = false;
            ulChargeAll.Dock = System.Windows.Forms.DockStyle.Left;
            ulChargeAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulChargeAll.Location = new System.Drawing.Point(0, 0);
            ulChargeAll.Name = "ulChargeAll";
            ulChargeAll.Size = new System.Drawing.Size(211, 15);
            ulChargeAll.TabIndex = 1;
            ulChargeAll.Text = "      ВСЬОГО НАРАХОВАНО :";
            // 
            // upChargeDebt
            // 
            // 
            // upChargeDebt.ClientArea
            // 
            upChargeDebt.ClientArea.Controls.Add(ulRestFirmIn_NotPay);
            upChargeDebt.ClientArea.Controls.Add(ulRestFirmInSum_NotPay);
            upChargeDebt.ClientArea.Controls.Add(ulRestFirmInSum);
            upChargeDebt.ClientArea.Controls.Add(ulRestFirmIn);
            upChargeDebt.Dock = System.Windows.Forms.DockStyle.Top;
            upChargeDebt.Location = new System.Drawing.Point(0, 0);
            upChargeDebt.Name = "upChargeDebt";
            upChargeDebt.Size = new System.Drawing.Size(389, 25);
            upChargeDebt.TabIndex = 0;
            // 
            // ulRestFirmIn_NotPay
            // 
            appearance39.TextVAlignAsString = "Middle";
            ulRestFirmIn_NotPay.Appearance = appearance39;
            ulRestFirmIn_NotPay.Dock = System.Windows.Forms.DockStyle.Right;
            ulRestFirmIn_NotPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestFirmIn_NotPay.Location = new System.Drawing.Point(119, 0);
            ulRestFirmIn_NotPay.Name = "ulRestFirmIn_NotPay";
            ulRestFirmIn_NotPay.Padding = new System.Drawing.Size(5, 0);
            ulRestFirmIn_NotPay.Size = new System.Drawing.Size(140, 25);
            ulRestFirmIn_NotPay.TabIndex = 3;
            ulRestFirmIn_NotPay.Text = "За рахунок ФСС:";
            // 
            // ulRestFirmInSum_NotPay
            // 
            appearance40.TextHAlignAsString = "Right";
            appearance40.TextVAlignAsString = "Middle";
            ulRestFirmInSum_NotPay.Appearance = appearance40;
            ulRestFirmInSum_NotPay.Dock = System.Windows.Forms.DockStyle.Right;
            ulRestFirmInSum_NotPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestFirmInSum_NotPay.Location = new System.Drawing.Point(259, 0);
            ulRestFirmInSum_NotPay.Name = "ulRestFirmInSum_NotPay";
            ulRestFirmInSum_NotPay.Padding = new System.Drawing.Size(3, 0);
            ulRestFirmInSum_NotPay.Size = new System.Drawing.Size(130, 25);
            ulRestFirmInSum_NotPay.TabIndex = 4;
            ulRestFirmInSum_NotPay.Text = "0,00";
            // 
            // ulRestFirmInSum
            // 
            appearance41.TextHAlignAsString = "Right";
            appearance41.TextVAlignAsString = "Middle";
            ulRestFirmInSum.Appearance = appearance41;
            ulRestFirmInSum.Dock = System.Windows.Forms.DockStyle.Left;
            ulRestFirmInSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestFirmInSum.Location = new System.Drawing.Point(160, 0);
            ulRestFirmInSum.Name = "ulRestFirmInSum";
            ulRestFirmInSum.Size = new System.Drawing.Size(82, 25);
            ulRestFirmInSum.TabIndex = 2;
            ulRestFirmInSum.Text = "0,00";
            // 
            // ulRestFirmIn
            // 
            appearance42.TextVAlignAsString = "Middle";
            ulRestFirmIn.Appearance = appearance42;
            ulRestFirmIn.Dock = System.Windows.Forms.DockStyle.Left;
            ulRestFirmIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ulRestFirmIn.Location = new System.Drawing.Point(0, 0);
            ulRestFirmIn.Name = "ulRestFirmIn";
            ulRestFirmIn.Size = new System.Drawing.Size(160, 25);
            ulRestFirmIn.TabIndex = 1;
            ulRestFirmIn.Text = "Борг підприємства:";
            // 
            // splitter2
            // 
            splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            splitter2.Location = new System.Drawing.Point(10, 124);
            splitter2.Name = "splitter2";
            splitter2.Size = new System.Drawing.Size(848, 3);
            splitter2.TabIndex = 6;
            splitter2.TabStop = false;
            // 
            // upInfo
            // 
            // 
            // upInfo.ClientArea
            // 
            upInfo.ClientArea.Controls.Add(utePilga);
            upInfo.ClientArea.Controls.Add(ultraLabel1);
            upInfo.ClientArea.Controls.Add(ulPeriodType);
            upInfo.ClientArea.Controls.Add(uteSalary);
            upInfo.ClientArea.Controls.Add(ulSalary);
            upInfo.ClientArea.Controls.Add(utePeriod);
            upInfo.ClientArea.Controls.Add(uteDateEnd);
            upInfo.ClientArea.Controls.Add(uteDateAdd);
            upInfo.ClientArea.Controls.Add(ulDateEnd);
            upInfo.ClientArea.Controls.Add(ulDateAdd);
            upInfo.ClientArea.Controls.Add(uteFactHours);
            upInfo.ClientArea.Controls.Add(uteFactDays);
            upInfo.ClientArea.Controls.Add(ulFactHours);
            upInfo.ClientArea.Controls.Add(ulFactDays);
            upInfo.ClientArea.Controls.Add(ulFactTime);
            upInfo.ClientArea.Controls.Add(uteGraphic);
            upInfo.ClientArea.Controls.Add(uteGraphicName);
            upInfo.ClientArea.Controls.Add(ulGraphic);
            upInfo.ClientArea.Controls.Add(utePlanHours);
            upInfo.ClientArea.Controls.Add(utePlanDays);
            upInfo.ClientArea.Controls.Add(ulPlanHours);
            upInfo.ClientArea.Controls.Add(ulPlanDays);
            upInfo.ClientArea.Controls.Add(ulPlanTime);
            upInfo.ClientArea.Controls.Add(uteWorker);
            upInfo.ClientArea.Controls.Add(uteWorkerName);
            upInfo.ClientArea.Controls.Add(ulPeriod);
            upInfo.ClientArea.Controls.Add(ulWorker);
            upInfo.Dock = System.Windows.Forms.DockStyle.Top;
            upInfo.Location = new System.Drawing.Point(10, 10);
            upInfo.Name = "upInfo";
            upInfo.Size = new System.Drawing.Size(848, 114);
            upInfo.TabIndex = 5;
            // 
            // utePilga
            // 
            utePilga.Location = new System.Drawing.Point(510, 87);
            utePilga.Name = "utePilga";
            utePilga.ReadOnly = true;
            utePilga.Size = new System.Drawing.Size(243, 21);
            utePilga.TabIndex = 138;
            // 
            // ultraLabel1
            // 
            ultraLabel1.Location = new System.Drawing.Point(411, 91);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(92, 17);
            ultraLabel1.TabIndex = 137;
            ultraLabel1.Text = "Пільга";
            // 
            // ulPeriodType
            // 
            ulPeriodType.AutoSize = true;
            ulPeriodType.Location = new System.Drawing.Point(690, 11);
            ulPeriodType.Name = "ulPeriodType";
            ulPeriodType.Size = new System.Drawing.Size(85, 14);
            ulPeriodType.TabIndex = 136;
            ulPeriodType.Text = "Розрахунковий";
            // 
            // uteSalary
            // 
            uteSalary.Location = new System.Drawing.Point(120, 88);
            uteSalary.MaxLength = 100;
            uteSalary.Name = "uteSalary";
            uteSalary.ReadOnly = true;
            uteSalary.Size = new System.Drawing.Size(91, 21);
            uteSalary.TabIndex = 13;
            // 
            // ulSalary
            // 
            ulSalary.AutoSize = true;
            ulSalary.Location = new System.Drawing.Point(8, 91);
            ulSalary.Name = "ulSalary";
            ulSalary.Size = new System.Drawing.Size(81, 14);
            ulSalary.TabIndex = 135;
            ulSalary.Text = "Оклад/тариф :";
            // 
            // utePeriod
            // 
            ultraButton3.Key = "show";
            ultraButton3.Text = "...";
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance44.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ultraButton1.Appearance = appearance44;
            ultraButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            ultraButton1.Key = "prev";
            ultraButton1.Text = "";
            appearance45.BackColor = System.Drawing.Color.Transparent;
            appearance45.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance45.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ultraButton2.Appearance = appearance45;
            ultraButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            ultraButton2.Key = "next";
            ultraButton2.Text = "";
            utePeriod.ButtonsRight.Add(ultraButton3);
            utePeriod.ButtonsRight.Add(ultraButton1);
            utePeriod.ButtonsRight.Add(ultraButton2);
            utePeriod.Location = new System.Drawing.Point(510, 7);
            utePeriod.Name = "utePeriod";
            utePeriod.ReadOnly = true;
            utePeriod.Size = new System.Drawing.Size(180, 21);
            utePeriod.TabIndex = 4;
            // 
            // uteDateEnd
            // 
            uteDateEnd.Location = new System.Drawing.Point(676, 60);
            uteDateEnd.MaxLength = 100;
            uteDateEnd.Name = "uteDateEnd";
            uteDateEnd.ReadOnly = true;
            uteDateEnd.Size = new System.Drawing.Size(77, 21);
            uteDateEnd.TabIndex = 12;
            // 
            // uteDateAdd
            // 
            uteDateAdd.Location = new System.Drawing.Point(510, 60);
            uteDateAdd.MaxLength = 100;
            uteDateAdd.Name = "uteDateAdd";
            uteDateAdd.ReadOnly = true;
            uteDateAdd.Size = new System.Drawing.Size(77, 21);
            uteDateAdd.TabIndex = 11;
            // 
            // ulDateEnd
            // 
            ulDateEnd.Location = new System.Drawing.Point(595, 64);
            ulDateEnd.Name = "ulDateEnd";
            ulDateEnd.Size = new System.Drawing.Size(70, 17);
            ulDateEnd.TabIndex = 131;
            ulDateEnd.Text = "Звільнено";
            // 
            // ulDateAdd
            // 
            ulDateAdd.AutoSize = true;
            ulDateAdd.Location = new System.Drawing.Point(411, 64);
            ulDateAdd.Name = "ulDateAdd";
            ulDateAdd.Size = new System.Drawing.Size(55, 14);
            ulDateAdd.TabIndex = 130;
            ulDateAdd.Text = "Прийнято";
            // 
            // uteFactHours
            // 
            uteFactHours.Location = new System.Drawing.Point(335, 60);
            uteFactHours.MaxLength = 100;
            uteFactHours.Name = "uteFactHours";
            uteFactHours.ReadOnly = true;
            uteFactHours.Size = new System.Drawing.Size(73, 21);
            uteFactHours.TabIndex = 10;
            uteFactHours.BeforeExitEditMode += uteFactHours_BeforeExitEditMode;
            // 
            // uteFactDays
            // 
            uteFactDays.Location = new System.Drawing.Point(235, 60);
            uteFactDays.MaxLength = 100;
            uteFactDays.Name = "uteFactDays";
            uteFactDays.ReadOnly = true;
            uteFactDays.Size = new System.Drawing.Size(52, 21);
            uteFactDays.TabIndex = 9;
            uteFactDays.BeforeExitEditMode += uteFactDays_BeforeExitEditMode;
            // 
            // ulFactHours
            // 
            ulFactHours.AutoSize = true;
            ulFactHours.Location = new System.Drawing.Point(285, 64);
            ulFactHours.Name = "ulFactHours";
            ulFactHours.Size = new System.Drawing.Size(34, 14);
            ulFactHours.TabIndex = 125;
            ulFactHours.Text = "годин";
            // 
            // ulFactDays
            // 
            ulFactDays.AutoSize = true;
            ulFactDays.Location = new System.Drawing.Point(200, 64);
            ulFactDays.Name = "ulFactDays";
            ulFactDays.Size = new System.Drawing.Size(26, 14);
            ulFactDays.TabIndex = 124;
            ulFactDays.Text = "днів";
            // 
            // ulFactTime
            // 
            ulFactTime.Location = new System.Drawing.Point(8, 64);
            ulFactTime.Name = "ulFactTime";
            ulFactTime.Size = new System.Drawing.Size(190, 23);
            ulFactTime.TabIndex = 123;
            ulFactTime.Text = "Фактично відпрацьовано:";
            // 
            // uteGraphic
            // 
            uteGraphic.Location = new System.Drawing.Point(510, 33);
            uteGraphic.MaxLength = 100;
            uteGraphic.Name = "uteGraphic";
            uteGraphic.ReadOnly = true;
            uteGraphic.Size = new System.Drawing.Size(45, 21);
            uteGraphic.TabIndex = 7;
            // 
            // uteGraphicName
            // 
            uteGraphicName.Location = new System.Drawing.Point(558, 33);
            uteGraphicName.Name = "uteGraphicName";
            uteGraphicName.ReadOnly = true;
            uteGraphicName.Size = new System.Drawing.Size(195, 21);
            uteGraphicName.TabIndex = 8;
            // 
            // ulGraphic
            // 
            ulGraphic.AutoSize = true;
            ulGraphic.Location = new System.Drawing.Point(411, 37);
            ulGraphic.Name = "ulGraphic";
            ulGraphic.Size = new System.Drawing.Size(81, 14);
            ulGraphic.TabIndex = 120;
            ulGraphic.Text = "Графік роботи";
            // 
            // utePlanHours
            // 
            utePlanHours.Location = new System.Drawing.Point(335, 33);
            utePlanHours.MaxLength = 100;
            utePlanHours.Name = "utePlanHours";
            utePlanHours.ReadOnly = true;
            utePlanHours.Size = new System.Drawing.Size(73, 21);
            utePlanHours.TabIndex = 6;
            // 
            // utePlanDays
            // 
            utePlanDays.Location = new System.Drawing.Point(235, 33);
            utePlanDays.MaxLength = 100;
            utePlanDays.Name = "utePlanDays";
            utePlanDays.ReadOnly = true;
            utePlanDays.Size = new System.Drawing.Size(52, 21);
            utePlanDays.TabIndex = 5;
            // 
            // ulPlanHours
            // 
            appearance43.TextTrimming = Infragistics.Win.TextTrimming.Character;
            ulPlanHours.Appearance = appearance43;
            ulPlanHours.AutoSize = true;
            ulPlanHours.Location = new System.Drawing.Point(285, 37);
            ulPlanHours.Name = "ulPlanHours";
            ulPlanHours.Size = new System.Drawing.Size(34, 14);
            ulPlanHours.TabIndex = 117;
            ulPlanHours.Text = "годин";
            // 
            // ulPlanDays
            // 
            ulPlanDays.AutoSize = true;
            ulPlanDays.Location = new System.Drawing.Point(200, 37);
            ulPlanDays.Name = "ulPlanDays";
            ulPlanDays.Size = new System.Drawing.Size(26, 14);
            ulPlanDays.TabIndex = 116;
            ulPlanDays.Text = "днів";
            // 
            // ulPlanTime
            // 
            ulPlanTime.Location = new System.Drawing.Point(8, 37);
            ulPlanTime.Name = "ulPlanTime";
            ulPlanTime.Size = new System.Drawing.Size(200, 23);
            ulPlanTime.TabIndex = 115;
            ulPlanTime.Text = "Плановий робочий час:";
            // 
            // uteWorker
            // 
            uteWorker.Location = new System.Drawing.Point(86, 7);
            uteWorker.MaxLength = 100;
            uteWorker.Name = "uteWorker";
            uteWorker.ReadOnly = true;
            uteWorker.Size = new System.Drawing.Size(58, 21);
            uteWorker.TabIndex = 2;
            // 
            // uteWorkerName
            // 
            ultraButton4.Key = "show";
            ultraButton4.Text = "...";
            appearance46.BackColor = System.Drawing.Color.Transparent;
            appearance46.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance46.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ultraButton5.Appearance = appearance46;
            ultraButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            ultraButton5.Key = "prev";
            appearance47.BackColor = System.Drawing.Color.Transparent;
            appearance47.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance47.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ultraButton5.PressedAppearance = appearance47;
            ultraButton5.Text = "";
            appearance48.BackColor = System.Drawing.Color.Transparent;
            appearance48.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance48.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ultraButton6.Appearance = appearance48;
            ultraButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            ultraButton6.Key = "next";
            appearance49.BackColor = System.Drawing.Color.Transparent;
            appearance49.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance49.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ultraButton6.PressedAppearance = appearance49;
            ultraButton6.Text = "";
            uteWorkerName.ButtonsRight.Add(ultraButton4);
            uteWorkerName.ButtonsRight.Add(ultraButton5);
            uteWorkerName.ButtonsRight.Add(ultraButton6);
            uteWorkerName.Location = new System.Drawing.Point(150, 7);
            uteWorkerName.Name = "uteWorkerName";
            uteWorkerName.ReadOnly = true;
            uteWorkerName.Size = new System.Drawing.Size(258, 21);
            uteWorkerName.TabIndex = 3;
            // 
            // ulPeriod
            // 
            ulPeriod.AutoSize = true;
            ulPeriod.Location = new System.Drawing.Point(411, 11);
            ulPeriod.Name = "ulPeriod";
            ulPeriod.Size = new System.Drawing.Size(40, 14);
            ulPeriod.TabIndex = 1;
            ulPeriod.Text = "Період";
            // 
            // ulWorker
            // 
            ulWorker.Location = new System.Drawing.Point(8, 11);
            ulWorker.Name = "ulWorker";
            ulWorker.Size = new System.Drawing.Size(75, 23);
            ulWorker.TabIndex = 0;
            ulWorker.Text = "Працівник";
            // 
            // CalcPaper
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pBackGround);
            Controls.Add(splitter1);
            Controls.Add(upMsg);
            Name = "CalcPaper";
            Size = new System.Drawing.Size(888, 436);
            Load += CalcPaper_Load;
            upMsg.ResumeLayout(false);
            pBackGround.ResumeLayout(false);
            pPaper.ResumeLayout(false);
            pGrid.ResumeLayout(false);
            pDeducate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ugDeducate).EndInit();
            upDeducRest.ClientArea.ResumeLayout(false);
            upDeducRest.ResumeLayout(false);
            upRestPerson.ClientArea.ResumeLayout(false);
            upRestPerson.ResumeLayout(false);
            upDeducAll.ClientArea.ResumeLayout(false);
            upDeducAll.ResumeLayout(false);
            upDeducDebt.ClientArea.ResumeLayout(false);
            upDeducDebt.ResumeLayout(false);
            pCharge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ugCharge).EndInit();
            upChargeRest.ClientArea.ResumeLayout(false);
            upChargeRest.ResumeLayout(false);
            upRestFirm.ClientArea.ResumeLayout(false);
            upRestFirm.ResumeLayout(false);
            upChargeAll.ClientArea.ResumeLayout(false);
            upChargeAll.ResumeLayout(false);
            upChargeDebt.ClientArea.ResumeLayout(false);
            upChargeDebt.ResumeLayout(false);
            upInfo.ClientArea.ResumeLayout(false);
            upInfo.ClientArea.PerformLayout();
            upInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)utePilga).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteSalary).EndInit();
            ((System.ComponentModel.ISupportInitialize)utePeriod).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteDateEnd).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteDateAdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteFactHours).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteFactDays).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteGraphic).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteGraphicName).EndInit();
            ((System.ComponentModel.ISupportInitialize)utePlanHours).EndInit();
            ((System.ComponentModel.ISupportInitialize)utePlanDays).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteWorker).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteWorkerName).EndInit();
            ResumeLayout(false);
        }
    }
}
