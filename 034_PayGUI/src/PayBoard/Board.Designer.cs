namespace PayGUI.PayBoard
{
    partial class Board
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Board));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.pPaper = new System.Windows.Forms.Panel();
            this.pDocMain = new System.Windows.Forms.Panel();
            this.pDetail = new System.Windows.Forms.Panel();
            this.ulMainEveningHours1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulMainEveningHours2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulMainNightHours1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulMainNightHours2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulMainDopWrkHours1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulMainDopWrkHours2 = new Infragistics.Win.Misc.UltraLabel();
            this.uneWrkHours = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uneMainEveningHours = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uneMainNightHours = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uneMainDopWrkHours = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulWrkDays = new Infragistics.Win.Misc.UltraLabel();
            this.ulWrkHours = new Infragistics.Win.Misc.UltraLabel();
            this.uneWrkDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulWrkAllTime = new Infragistics.Win.Misc.UltraLabel();
            this.uceHW = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceWE = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceNN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceAbsent = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulMainDopDay = new Infragistics.Win.Misc.UltraLabel();
            this.uneMainDopDay = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uneMainNightEnd = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulMainNightEnd = new Infragistics.Win.Misc.UltraLabel();
            this.uneMainEvening = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulMainEvening = new Infragistics.Win.Misc.UltraLabel();
            this.ulMainNightBeg = new Infragistics.Win.Misc.UltraLabel();
            this.uneMainNightBeg = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uneMainDay = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulMainDay = new Infragistics.Win.Misc.UltraLabel();
            this.tbSPSum = new System.Windows.Forms.TextBox();
            this.ulMainSPSum = new Infragistics.Win.Misc.UltraLabel();
            this.uneMainWrkAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulMainWrkAll = new Infragistics.Win.Misc.UltraLabel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.upCalendar = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel7 = new Infragistics.Win.Misc.UltraPanel();
            this.umvsBoard = new Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle();
            this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tslPeriod = new System.Windows.Forms.ToolStripLabel();
            this.pDocHeader = new System.Windows.Forms.Panel();
            this.tbGraphicName = new System.Windows.Forms.TextBox();
            this.tbGraphicStr = new System.Windows.Forms.TextBox();
            this.ulMainGraphic = new Infragistics.Win.Misc.UltraLabel();
            this.tbTn = new System.Windows.Forms.TextBox();
            this.tbWorker = new System.Windows.Forms.TextBox();
            this.ulWorker = new Infragistics.Win.Misc.UltraLabel();
            this.ulDT_mod = new Infragistics.Win.Misc.UltraLabel();
            this.pT2 = new System.Windows.Forms.Panel();
            this.pT2_1 = new System.Windows.Forms.Panel();
            this.pR2 = new System.Windows.Forms.Panel();
            this.pR1 = new System.Windows.Forms.Panel();
            this.pT1 = new System.Windows.Forms.Panel();
            this.pT1_1 = new System.Windows.Forms.Panel();
            this.ulDoc = new Infragistics.Win.Misc.UltraLabel();
            this.pPart = new System.Windows.Forms.Panel();
            this.ulvMenu = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ulParts = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pMsg = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pBackGround.SuspendLayout();
            this.pPaper.SuspendLayout();
            this.pDocMain.SuspendLayout();
            this.pDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneWrkHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainEveningHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainNightHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainDopWrkHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWrkDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceHW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceWE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceNN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAbsent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainDopDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainNightEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainEvening)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainNightBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainWrkAll)).BeginInit();
            this.upCalendar.ClientArea.SuspendLayout();
            this.upCalendar.SuspendLayout();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            this.ultraPanel7.ClientArea.SuspendLayout();
            this.ultraPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.umvsBoard)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.pDocHeader.SuspendLayout();
            this.pT2.SuspendLayout();
            this.pT1.SuspendLayout();
            this.pPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pPart);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.pMsg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(945, 520);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pBackGround);
            this.panel2.Controls.Add(this.ulDoc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(154, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(791, 501);
            this.panel2.TabIndex = 8;
            // 
            // pBackGround
            // 
            this.pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBackGround.Controls.Add(this.pPaper);
            this.pBackGround.Controls.Add(this.pT2);
            this.pBackGround.Controls.Add(this.pR2);
            this.pBackGround.Controls.Add(this.pR1);
            this.pBackGround.Controls.Add(this.pT1);
            this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackGround.Location = new System.Drawing.Point(0, 22);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Padding = new System.Windows.Forms.Padding(35, 10, 35, 0);
            this.pBackGround.Size = new System.Drawing.Size(791, 479);
            this.pBackGround.TabIndex = 2;
            this.pBackGround.ClientSizeChanged += new System.EventHandler(this.pBackGround_ClientSizeChanged);
            // 
            // pPaper
            // 
            this.pPaper.BackColor = System.Drawing.Color.White;
            this.pPaper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pPaper.Controls.Add(this.pDocMain);
            this.pPaper.Controls.Add(this.pDocHeader);
            this.pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPaper.Location = new System.Drawing.Point(35, 38);
            this.pPaper.Name = "pPaper";
            this.pPaper.Padding = new System.Windows.Forms.Padding(35, 14, 16, 0);
            this.pPaper.Size = new System.Drawing.Size(691, 441);
            this.pPaper.TabIndex = 18;
            // 
            // pDocMain
            // 
            this.pDocMain.Controls.Add(this.pDetail);
            this.pDocMain.Controls.Add(this.splitter3);
            this.pDocMain.Controls.Add(this.upCalendar);
            this.pDocMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDocMain.Location = new System.Drawing.Point(35, 103);
            this.pDocMain.Name = "pDocMain";
            this.pDocMain.Size = new System.Drawing.Size(638, 336);
            this.pDocMain.TabIndex = 125;
            // 
            // pDetail
            // 
            this.pDetail.AutoScroll = true;
            this.pDetail.Controls.Add(this.ulMainEveningHours1);
            this.pDetail.Controls.Add(this.ulMainEveningHours2);
            this.pDetail.Controls.Add(this.ulMainNightHours1);
            this.pDetail.Controls.Add(this.ulMainNightHours2);
            this.pDetail.Controls.Add(this.ulMainDopWrkHours1);
            this.pDetail.Controls.Add(this.ulMainDopWrkHours2);
            this.pDetail.Controls.Add(this.uneWrkHours);
            this.pDetail.Controls.Add(this.uneMainEveningHours);
            this.pDetail.Controls.Add(this.uneMainNightHours);
            this.pDetail.Controls.Add(this.uneMainDopWrkHours);
            this.pDetail.Controls.Add(this.ulWrkDays);
            this.pDetail.Controls.Add(this.ulWrkHours);
            this.pDetail.Controls.Add(this.uneWrkDays);
            this.pDetail.Controls.Add(this.ulWrkAllTime);
            this.pDetail.Controls.Add(this.uceHW);
            this.pDetail.Controls.Add(this.uceWE);
            this.pDetail.Controls.Add(this.uceNN);
            this.pDetail.Controls.Add(this.uceAbsent);
            this.pDetail.Controls.Add(this.ultraLabel1);
            this.pDetail.Controls.Add(this.ulMainDopDay);
            this.pDetail.Controls.Add(this.uneMainDopDay);
            this.pDetail.Controls.Add(this.uneMainNightEnd);
            this.pDetail.Controls.Add(this.ulMainNightEnd);
            this.pDetail.Controls.Add(this.uneMainEvening);
            this.pDetail.Controls.Add(this.ulMainEvening);
            this.pDetail.Controls.Add(this.ulMainNightBeg);
            this.pDetail.Controls.Add(this.uneMainNightBeg);
            this.pDetail.Controls.Add(this.uneMainDay);
            this.pDetail.Controls.Add(this.ulMainDay);
            this.pDetail.Controls.Add(this.tbSPSum);
            this.pDetail.Controls.Add(this.ulMainSPSum);
            this.pDetail.Controls.Add(this.uneMainWrkAll);
            this.pDetail.Controls.Add(this.ulMainWrkAll);
            this.pDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDetail.Location = new System.Drawing.Point(335, 0);
            this.pDetail.Name = "pDetail";
            this.pDetail.Size = new System.Drawing.Size(303, 336);
            this.pDetail.TabIndex = 3;
            // 
            // ulMainEveningHours1
            // 
            this.ulMainEveningHours1.Location = new System.Drawing.Point(19, 353);
            this.ulMainEveningHours1.Name = "ulMainEveningHours1";
            this.ulMainEveningHours1.Size = new System.Drawing.Size(110, 23);
            this.ulMainEveningHours1.TabIndex = 0;
            this.ulMainEveningHours1.Text = "в вечірній час";
            // 
            // ulMainEveningHours2
            // 
            this.ulMainEveningHours2.Location = new System.Drawing.Point(165, 353);
            this.ulMainEveningHours2.Name = "ulMainEveningHours2";
            this.ulMainEveningHours2.Size = new System.Drawing.Size(55, 23);
            this.ulMainEveningHours2.TabIndex = 1;
            this.ulMainEveningHours2.Text = "годин:";
            // 
            // ulMainNightHours1
            // 
            this.ulMainNightHours1.Location = new System.Drawing.Point(19, 381);
            this.ulMainNightHours1.Name = "ulMainNightHours1";
            this.ulMainNightHours1.Size = new System.Drawing.Size(110, 23);
            this.ulMainNightHours1.TabIndex = 2;
            this.ulMainNightHours1.Text = "в нічний час";
            // 
            // ulMainNightHours2
            // 
            this.ulMainNightHours2.Location = new System.Drawing.Point(165, 381);
            this.ulMainNightHours2.Name = "ulMainNightHours2";
            this.ulMainNightHours2.Size = new System.Drawing.Size(55, 23);
            this.ulMainNightHours2.TabIndex = 3;
            this.ulMainNightHours2.Text = "годин:";
            // 
            // ulMainDopWrkHours1
            // 
            this.ulMainDopWrkHours1.Location = new System.Drawing.Point(18, 410);
            this.ulMainDopWrkHours1.Name = "ulMainDopWrkHours1";
            this.ulMainDopWrkHours1.Size = new System.Drawing.Size(130, 23);
            this.ulMainDopWrkHours1.TabIndex = 4;
            this.ulMainDopWrkHours1.Text = "в надурочний час";
            // 
            // ulMainDopWrkHours2
            // 
            this.ulMainDopWrkHours2.Location = new System.Drawing.Point(165, 410);
            this.ulMainDopWrkHours2.Name = "ulMainDopWrkHours2";
            this.ulMainDopWrkHours2.Size = new System.Drawing.Size(55, 23);
            this.ulMainDopWrkHours2.TabIndex = 5;
            this.ulMainDopWrkHours2.Text = "годин:";
            // 
            // uneWrkHours
            // 
            this.uneWrkHours.FormatString = "";
            this.uneWrkHours.Location = new System.Drawing.Point(222, 320);
            this.uneWrkHours.MaxValue = 1000;
            this.uneWrkHours.MinValue = 0;
            this.uneWrkHours.Name = "uneWrkHours";
            this.uneWrkHours.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneWrkHours.PromptChar = ' ';
            this.uneWrkHours.ReadOnly = true;
            this.uneWrkHours.Size = new System.Drawing.Size(75, 21);
            this.uneWrkHours.SpinIncrement = 1;
            this.uneWrkHours.TabIndex = 90;
            // 
            // uneMainEveningHours
            // 
            this.uneMainEveningHours.FormatString = "";
            this.uneMainEveningHours.Location = new System.Drawing.Point(222, 349);
            this.uneMainEveningHours.MaxValue = 1000;
            this.uneMainEveningHours.MinValue = 0;
            this.uneMainEveningHours.Name = "uneMainEveningHours";
            this.uneMainEveningHours.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMainEveningHours.PromptChar = ' ';
            this.uneMainEveningHours.ReadOnly = true;
            this.uneMainEveningHours.Size = new System.Drawing.Size(75, 21);
            this.uneMainEveningHours.SpinIncrement = 1;
            this.uneMainEveningHours.TabIndex = 91;
            // 
            // uneMainNightHours
            // 
            this.uneMainNightHours.FormatString = "";
            this.uneMainNightHours.Location = new System.Drawing.Point(222, 377);
            this.uneMainNightHours.MaxValue = 1000;
            this.uneMainNightHours.MinValue = 0;
            this.uneMainNightHours.Name = "uneMainNightHours";
            this.uneMainNightHours.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMainNightHours.PromptChar = ' ';
            this.uneMainNightHours.ReadOnly = true;
            this.uneMainNightHours.Size = new System.Drawing.Size(75, 21);
            this.uneMainNightHours.SpinIncrement = 1;
            this.uneMainNightHours.TabIndex = 92;
            // 
            // uneMainDopWrkHours
            // 
            this.uneMainDopWrkHours.FormatString = "";
            this.uneMainDopWrkHours.Location = new System.Drawing.Point(222, 404);
            this.uneMainDopWrkHours.MaxValue = 1000;
            this.uneMainDopWrkHours.MinValue = 0;
            this.uneMainDopWrkHours.Name = "uneMainDopWrkHours";
            this.uneMainDopWrkHours.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMainDopWrkHours.PromptChar = ' ';
            this.uneMainDopWrkHours.ReadOnly = true;
            this.uneMainDopWrkHours.Size = new System.Drawing.Size(75, 21);
            this.uneMainDopWrkHours.SpinIncrement = 1;
            this.uneMainDopWrkHours.TabIndex = 93;
            // 
            // ulWrkDays
            // 
            this.ulWrkDays.Location = new System.Drawing.Point(41, 324);
            this.ulWrkDays.Name = "ulWrkDays";
            this.ulWrkDays.Size = new System.Drawing.Size(32, 23);
            this.ulWrkDays.TabIndex = 89;
            this.ulWrkDays.Text = "днів:";
            // 
            // ulWrkHours
            // 
            this.ulWrkHours.Location = new System.Drawing.Point(165, 324);
            this.ulWrkHours.Name = "ulWrkHours";
            this.ulWrkHours.Size = new System.Drawing.Size(55, 23);
            this.ulWrkHours.TabIndex = 88;
            this.ulWrkHours.Text = "годин:";
            // 
            // uneWrkDays
            // 
            this.uneWrkDays.FormatString = "";
            this.uneWrkDays.Location = new System.Drawing.Point(79, 320);
            this.uneWrkDays.MaxValue = 100;
            this.uneWrkDays.MinValue = 0;
            this.uneWrkDays.Name = "uneWrkDays";
            this.uneWrkDays.PromptChar = ' ';
            this.uneWrkDays.ReadOnly = true;
            this.uneWrkDays.Size = new System.Drawing.Size(62, 21);
            this.uneWrkDays.SpinIncrement = 1;
            this.uneWrkDays.TabIndex = 87;
            // 
            // ulWrkAllTime
            // 
            this.ulWrkAllTime.Location = new System.Drawing.Point(19, 300);
            this.ulWrkAllTime.Name = "ulWrkAllTime";
            this.ulWrkAllTime.Size = new System.Drawing.Size(133, 14);
            this.ulWrkAllTime.TabIndex = 86;
            this.ulWrkAllTime.Text = "Відпрацьовано всього:";
            // 
            // uceHW
            // 
            this.uceHW.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uceHW.Checked = true;
            this.uceHW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceHW.Location = new System.Drawing.Point(18, 238);
            this.uceHW.Name = "uceHW";
            this.uceHW.Size = new System.Drawing.Size(279, 20);
            this.uceHW.TabIndex = 85;
            this.uceHW.Text = "Доплата за роботу в святковий день:";
            this.uceHW.CheckedChanged += new System.EventHandler(this.uceHW_CheckedChanged);
            // 
            // uceWE
            // 
            this.uceWE.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uceWE.Location = new System.Drawing.Point(18, 258);
            this.uceWE.Name = "uceWE";
            this.uceWE.Size = new System.Drawing.Size(279, 20);
            this.uceWE.TabIndex = 91;
            this.uceWE.Text = "Неробочий день:";
            this.uceWE.CheckedChanged += new System.EventHandler(this.uceWE_CheckedChanged);
            // 
            // uceNN
            // 
            this.uceNN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uceNN.Location = new System.Drawing.Point(18, 278);
            this.uceNN.Name = "uceNN";
            this.uceNN.Size = new System.Drawing.Size(279, 20);
            this.uceNN.TabIndex = 92;
            this.uceNN.Text = "Не використовувати надурочний час";
            this.uceNN.CheckedChanged += new System.EventHandler(this.uceNN_CheckedChanged);
            // 
            // uceAbsent
            // 
            this.uceAbsent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uceAbsent.Location = new System.Drawing.Point(19, 206);
            this.uceAbsent.Name = "uceAbsent";
            this.uceAbsent.Size = new System.Drawing.Size(278, 30);
            this.uceAbsent.TabIndex = 84;
            this.uceAbsent.Text = "ВІДСУТНІСТЬ В РОБОЧИЙ ЧАС (НЕЯВКА):";
            this.uceAbsent.CheckedChanged += new System.EventHandler(this.uceAbsent_CheckedChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(41, 53);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel1.TabIndex = 83;
            this.ultraLabel1.Text = "з них:";
            // 
            // ulMainDopDay
            // 
            this.ulMainDopDay.Location = new System.Drawing.Point(41, 183);
            this.ulMainDopDay.Name = "ulMainDopDay";
            this.ulMainDopDay.Size = new System.Drawing.Size(140, 23);
            this.ulMainDopDay.TabIndex = 78;
            this.ulMainDopDay.Text = "в надурочний час:";
            // 
            // uneMainDopDay
            // 
            this.uneMainDopDay.FormatString = "";
            this.uneMainDopDay.Location = new System.Drawing.Point(222, 179);
            this.uneMainDopDay.MaskInput = "{LOC}nn.nn";
            this.uneMainDopDay.MaxValue = 24;
            this.uneMainDopDay.MinValue = 0;
            this.uneMainDopDay.Name = "uneMainDopDay";
            this.uneMainDopDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.uneMainDopDay.PromptChar = ' ';
            this.uneMainDopDay.Size = new System.Drawing.Size(75, 21);
            this.uneMainDopDay.SpinIncrement = 1;
            this.uneMainDopDay.TabIndex = 79;
            this.uneMainDopDay.ValueChanged += new System.EventHandler(this.uneMainDopDay_ValueChanged);
            this.uneMainDopDay.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.uneMainDopDay_BeforeExitEditMode);
            // 
            // uneMainNightEnd
            // 
            this.uneMainNightEnd.FormatString = "";
            this.uneMainNightEnd.Location = new System.Drawing.Point(222, 152);
            this.uneMainNightEnd.MaskInput = "{LOC}nn.nn";
            this.uneMainNightEnd.MaxValue = 24;
            this.uneMainNightEnd.MinValue = 0;
            this.uneMainNightEnd.Name = "uneMainNightEnd";
            this.uneMainNightEnd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.uneMainNightEnd.PromptChar = ' ';
            this.uneMainNightEnd.Size = new System.Drawing.Size(75, 21);
            this.uneMainNightEnd.SpinIncrement = 1;
            this.uneMainNightEnd.TabIndex = 77;
            this.uneMainNightEnd.ValueChanged += new System.EventHandler(this.uneMainNightEnd_ValueChanged);
            this.uneMainNightEnd.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.uneMainNightEnd_BeforeExitEditMode);
            // 
            // ulMainNightEnd
            // 
            this.ulMainNightEnd.Location = new System.Drawing.Point(41, 150);
            this.ulMainNightEnd.Name = "ulMainNightEnd";
            this.ulMainNightEnd.Size = new System.Drawing.Size(147, 30);
            this.ulMainNightEnd.TabIndex = 76;
            this.ulMainNightEnd.Text = "в нічний час (кінець доби):";
            // 
            // uneMainEvening
            // 
            this.uneMainEvening.FormatString = "";
            this.uneMainEvening.Location = new System.Drawing.Point(222, 125);
            this.uneMainEvening.MaskInput = "{LOC}nn.nn";
            this.uneMainEvening.MaxValue = 24;
            this.uneMainEvening.MinValue = 0;
            this.uneMainEvening.Name = "uneMainEvening";
            this.uneMainEvening.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.uneMainEvening.PromptChar = ' ';
            this.uneMainEvening.Size = new System.Drawing.Size(75, 21);
            this.uneMainEvening.SpinIncrement = 1;
            this.uneMainEvening.TabIndex = 75;
            this.uneMainEvening.ValueChanged += new System.EventHandler(this.uneMainEvening_ValueChanged);
            this.uneMainEvening.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.uneMainEvening_BeforeExitEditMode);
            // 
            // ulMainEvening
            // 
            this.ulMainEvening.Location = new System.Drawing.Point(41, 129);
            this.ulMainEvening.Name = "ulMainEvening";
            this.ulMainEvening.Size = new System.Drawing.Size(110, 30);
            this.ulMainEvening.TabIndex = 74;
            this.ulMainEvening.Text = "в вечірній час:";
            // 
            // ulMainNightBeg
            // 
            this.ulMainNightBeg.Location = new System.Drawing.Point(41, 98);
            this.ulMainNightBeg.Name = "ulMainNightBeg";
            this.ulMainNightBeg.Size = new System.Drawing.Size(157, 30);
            this.ulMainNightBeg.TabIndex = 72;
            this.ulMainNightBeg.Text = "в нічний час (початок доби):";
            // 
            // uneMainNightBeg
            // 
            this.uneMainNightBeg.FormatString = "";
            this.uneMainNightBeg.Location = new System.Drawing.Point(222, 98);
            this.uneMainNightBeg.MaskInput = "{LOC}nn.nn";
            this.uneMainNightBeg.MaxValue = 24;
            this.uneMainNightBeg.MinValue = 0;
            this.uneMainNightBeg.Name = "uneMainNightBeg";
            this.uneMainNightBeg.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.uneMainNightBeg.PromptChar = ' ';
            this.uneMainNightBeg.Size = new System.Drawing.Size(75, 21);
            this.uneMainNightBeg.SpinIncrement = 1;
            this.uneMainNightBeg.TabIndex = 73;
            this.uneMainNightBeg.ValueChanged += new System.EventHandler(this.uneMainNightBeg_ValueChanged);
            this.uneMainNightBeg.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.uneMainNightBeg_BeforeExitEditMode);
            // 
            // uneMainDay
            // 
            this.uneMainDay.FormatString = "";
            this.uneMainDay.Location = new System.Drawing.Point(222, 71);
            this.uneMainDay.MaskInput = "{LOC}nn.nn";
            this.uneMainDay.MaxValue = 24;
            this.uneMainDay.MinValue = 0;
            this.uneMainDay.Name = "uneMainDay";
            this.uneMainDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.uneMainDay.PromptChar = ' ';
            this.uneMainDay.ReadOnly = true;
            this.uneMainDay.Size = new System.Drawing.Size(75, 21);
            this.uneMainDay.SpinIncrement = 1;
            this.uneMainDay.TabIndex = 71;
            // 
            // ulMainDay
            // 
            this.ulMainDay.Location = new System.Drawing.Point(41, 75);
            this.ulMainDay.Name = "ulMainDay";
            this.ulMainDay.Size = new System.Drawing.Size(132, 23);
            this.ulMainDay.TabIndex = 70;
            this.ulMainDay.Text = "за основною ставкою:";
            // 
            // tbSPSum
            // 
            this.tbSPSum.Location = new System.Drawing.Point(222, 29);
            this.tbSPSum.Name = "tbSPSum";
            this.tbSPSum.ReadOnly = true;
            this.tbSPSum.Size = new System.Drawing.Size(75, 20);
            this.tbSPSum.TabIndex = 68;
            this.tbSPSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ulMainSPSum
            // 
            this.ulMainSPSum.Location = new System.Drawing.Point(19, 32);
            this.ulMainSPSum.Name = "ulMainSPSum";
            this.ulMainSPSum.Size = new System.Drawing.Size(150, 15);
            this.ulMainSPSum.TabIndex = 67;
            this.ulMainSPSum.Text = "за ставкою/тарифом:";
            // 
            // uneMainWrkAll
            // 
            this.uneMainWrkAll.FormatString = "";
            this.uneMainWrkAll.Location = new System.Drawing.Point(222, 2);
            this.uneMainWrkAll.MaskInput = "{LOC}nn.nn";
            this.uneMainWrkAll.MaxValue = 24;
            this.uneMainWrkAll.MinValue = 0;
            this.uneMainWrkAll.Name = "uneMainWrkAll";
            this.uneMainWrkAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.uneMainWrkAll.PromptChar = ' ';
            this.uneMainWrkAll.Size = new System.Drawing.Size(75, 21);
            this.uneMainWrkAll.SpinIncrement = 1;
            this.uneMainWrkAll.TabIndex = 66;
            this.uneMainWrkAll.ValueChanged += new System.EventHandler(this.uneMainWrkAll_ValueChanged);
            this.uneMainWrkAll.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.uneMainWrkAll_BeforeExitEditMode);
            // 
            // ulMainWrkAll
            // 
            this.ulMainWrkAll.Location = new System.Drawing.Point(15, 2);
            this.ulMainWrkAll.Name = "ulMainWrkAll";
            this.ulMainWrkAll.Size = new System.Drawing.Size(126, 30);
            this.ulMainWrkAll.TabIndex = 65;
            this.ulMainWrkAll.Text = "Відпрацьовано годин:";
            // 
            // splitter3
            // 
            this.splitter3.Location = new System.Drawing.Point(332, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 336);
            this.splitter3.TabIndex = 2;
            this.splitter3.TabStop = false;
            // 
            // upCalendar
            // 
            this.upCalendar.ClientArea.Controls.Add(this.ultraPanel6);
            this.upCalendar.Dock = System.Windows.Forms.DockStyle.Left;
            this.upCalendar.Location = new System.Drawing.Point(0, 0);
            this.upCalendar.Name = "upCalendar";
            this.upCalendar.Size = new System.Drawing.Size(332, 336);
            this.upCalendar.TabIndex = 1;
            // 
            // ultraPanel6
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraPanel7);
            this.ultraPanel6.ClientArea.Controls.Add(this.toolStrip3);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel6.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(332, 336);
            this.ultraPanel6.TabIndex = 9;
            // 
            // ultraPanel7
            // 
            this.ultraPanel7.AutoScroll = true;
            this.ultraPanel7.ClientArea.Controls.Add(this.umvsBoard);
            this.ultraPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel7.Location = new System.Drawing.Point(0, 25);
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraPanel7.Size = new System.Drawing.Size(332, 311);
            this.ultraPanel7.TabIndex = 7;
            // 
            // umvsBoard
            // 
            this.umvsBoard.AutoAppointmentDialog = false;
            this.umvsBoard.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.umvsBoard.CalendarInfo = this.ultraCalendarInfo1;
            this.umvsBoard.CalendarLook = this.ultraCalendarLook1;
            this.umvsBoard.Dock = System.Windows.Forms.DockStyle.Top;
            this.umvsBoard.Location = new System.Drawing.Point(0, 0);
            this.umvsBoard.Name = "umvsBoard";
            this.umvsBoard.OwnerNavigationStyle = Infragistics.Win.UltraWinSchedule.OwnerNavigationStyle.DropDown;
            this.umvsBoard.ScrollbarVisible = false;
            this.umvsBoard.Size = new System.Drawing.Size(332, 294);
            this.umvsBoard.TabIndex = 0;
            this.umvsBoard.VisibleWeeks = 6;
            this.umvsBoard.WeekendDisplayStyle = Infragistics.Win.UltraWinSchedule.WeekendDisplayStyleEnum.Full;
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.SettingsKey = "Board.ultraCalendarInfo1";
            this.ultraCalendarInfo1.AfterActiveDayChanged += new Infragistics.Win.UltraWinSchedule.AfterActiveDayChangedEventHandler(this.ultraCalendarInfo1_AfterActiveDayChanged);
            this.ultraCalendarInfo1.AfterSelectedNotesChange += new System.EventHandler(this.ultraCalendarInfo1_AfterSelectedNotesChange);
            // 
            // ultraCalendarLook1
            // 
            this.ultraCalendarLook1.SettingsKey = "Board.ultraCalendarLook1";
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslPeriod});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(332, 25);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tslPeriod
            // 
            this.tslPeriod.Name = "tslPeriod";
            this.tslPeriod.Size = new System.Drawing.Size(86, 22);
            this.tslPeriod.Text = "toolStripLabel1";
            // 
            // pDocHeader
            // 
            this.pDocHeader.Controls.Add(this.tbGraphicName);
            this.pDocHeader.Controls.Add(this.tbGraphicStr);
            this.pDocHeader.Controls.Add(this.ulMainGraphic);
            this.pDocHeader.Controls.Add(this.tbTn);
            this.pDocHeader.Controls.Add(this.tbWorker);
            this.pDocHeader.Controls.Add(this.ulWorker);
            this.pDocHeader.Controls.Add(this.ulDT_mod);
            this.pDocHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDocHeader.Location = new System.Drawing.Point(35, 14);
            this.pDocHeader.Name = "pDocHeader";
            this.pDocHeader.Size = new System.Drawing.Size(638, 89);
            this.pDocHeader.TabIndex = 124;
            // 
            // tbGraphicName
            // 
            this.tbGraphicName.Location = new System.Drawing.Point(134, 51);
            this.tbGraphicName.Name = "tbGraphicName";
            this.tbGraphicName.ReadOnly = true;
            this.tbGraphicName.Size = new System.Drawing.Size(311, 20);
            this.tbGraphicName.TabIndex = 129;
            // 
            // tbGraphicStr
            // 
            this.tbGraphicStr.Location = new System.Drawing.Point(78, 51);
            this.tbGraphicStr.Name = "tbGraphicStr";
            this.tbGraphicStr.ReadOnly = true;
            this.tbGraphicStr.Size = new System.Drawing.Size(50, 20);
            this.tbGraphicStr.TabIndex = 128;
            // 
            // ulMainGraphic
            // 
            this.ulMainGraphic.Location = new System.Drawing.Point(0, 54);
            this.ulMainGraphic.Name = "ulMainGraphic";
            this.ulMainGraphic.Size = new System.Drawing.Size(75, 23);
            this.ulMainGraphic.TabIndex = 127;
            this.ulMainGraphic.Text = "Графік:";
            // 
            // tbTn
            // 
            this.tbTn.Location = new System.Drawing.Point(78, 25);
            this.tbTn.Name = "tbTn";
            this.tbTn.ReadOnly = true;
            this.tbTn.Size = new System.Drawing.Size(50, 20);
            this.tbTn.TabIndex = 126;
            // 
            // tbWorker
            // 
            this.tbWorker.Location = new System.Drawing.Point(134, 25);
            this.tbWorker.Name = "tbWorker";
            this.tbWorker.ReadOnly = true;
            this.tbWorker.Size = new System.Drawing.Size(311, 20);
            this.tbWorker.TabIndex = 125;
            // 
            // ulWorker
            // 
            this.ulWorker.Location = new System.Drawing.Point(0, 28);
            this.ulWorker.Name = "ulWorker";
            this.ulWorker.Size = new System.Drawing.Size(85, 23);
            this.ulWorker.TabIndex = 124;
            this.ulWorker.Text = "Працівник:";
            // 
            // ulDT_mod
            // 
            this.ulDT_mod.Location = new System.Drawing.Point(405, 3);
            this.ulDT_mod.Name = "ulDT_mod";
            this.ulDT_mod.Size = new System.Drawing.Size(180, 23);
            this.ulDT_mod.TabIndex = 123;
            this.ulDT_mod.Text = "Дата заповнення";
            // 
            // pT2
            // 
            this.pT2.BackColor = System.Drawing.Color.White;
            this.pT2.Controls.Add(this.pT2_1);
            this.pT2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pT2.Location = new System.Drawing.Point(35, 23);
            this.pT2.Name = "pT2";
            this.pT2.Size = new System.Drawing.Size(691, 15);
            this.pT2.TabIndex = 17;
            // 
            // pT2_1
            // 
            this.pT2_1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pT2_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pT2_1.Location = new System.Drawing.Point(0, 0);
            this.pT2_1.Name = "pT2_1";
            this.pT2_1.Size = new System.Drawing.Size(16, 15);
            this.pT2_1.TabIndex = 0;
            // 
            // pR2
            // 
            this.pR2.BackColor = System.Drawing.Color.White;
            this.pR2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pR2.Location = new System.Drawing.Point(726, 23);
            this.pR2.Name = "pR2";
            this.pR2.Size = new System.Drawing.Size(15, 456);
            this.pR2.TabIndex = 16;
            // 
            // pR1
            // 
            this.pR1.BackColor = System.Drawing.Color.White;
            this.pR1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pR1.Location = new System.Drawing.Point(741, 23);
            this.pR1.Name = "pR1";
            this.pR1.Size = new System.Drawing.Size(15, 456);
            this.pR1.TabIndex = 14;
            // 
            // pT1
            // 
            this.pT1.BackColor = System.Drawing.Color.White;
            this.pT1.Controls.Add(this.pT1_1);
            this.pT1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pT1.Location = new System.Drawing.Point(35, 10);
            this.pT1.Name = "pT1";
            this.pT1.Size = new System.Drawing.Size(721, 13);
            this.pT1.TabIndex = 15;
            // 
            // pT1_1
            // 
            this.pT1_1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pT1_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pT1_1.Location = new System.Drawing.Point(0, 0);
            this.pT1_1.Name = "pT1_1";
            this.pT1_1.Size = new System.Drawing.Size(32, 13);
            this.pT1_1.TabIndex = 0;
            // 
            // ulDoc
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance1.FontData.SizeInPoints = 10F;
            this.ulDoc.Appearance = appearance1;
            this.ulDoc.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulDoc.Location = new System.Drawing.Point(0, 0);
            this.ulDoc.Name = "ulDoc";
            this.ulDoc.Size = new System.Drawing.Size(791, 22);
            this.ulDoc.TabIndex = 1;
            this.ulDoc.Text = "Документ";
            this.ulDoc.UseAppStyling = false;
            // 
            // pPart
            // 
            this.pPart.Controls.Add(this.ulvMenu);
            this.pPart.Controls.Add(this.ulParts);
            this.pPart.Dock = System.Windows.Forms.DockStyle.Left;
            this.pPart.Location = new System.Drawing.Point(0, 0);
            this.pPart.Name = "pPart";
            this.pPart.Size = new System.Drawing.Size(154, 501);
            this.pPart.TabIndex = 6;
            // 
            // ulvMenu
            // 
            this.ulvMenu.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulvMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulvMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.ulvMenu.ItemSettings.DefaultImage = ((System.Drawing.Image)(resources.GetObject("ulvMenu.ItemSettings.DefaultImage")));
            this.ulvMenu.ItemSettings.HideSelection = false;
            this.ulvMenu.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvMenu.Location = new System.Drawing.Point(0, 22);
            this.ulvMenu.Name = "ulvMenu";
            this.ulvMenu.Size = new System.Drawing.Size(154, 479);
            this.ulvMenu.TabIndex = 18;
            this.ulvMenu.Text = "ultraListView1";
            this.ulvMenu.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvMenu.ViewSettingsList.MultiColumn = false;
            // 
            // ulParts
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance2.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance2.FontData.SizeInPoints = 10F;
            this.ulParts.Appearance = appearance2;
            this.ulParts.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulParts.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulParts.Location = new System.Drawing.Point(0, 0);
            this.ulParts.Name = "ulParts";
            this.ulParts.Size = new System.Drawing.Size(154, 22);
            this.ulParts.TabIndex = 1;
            this.ulParts.Text = "Системи оплати";
            this.ulParts.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 501);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(945, 3);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // pMsg
            // 
            this.pMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pMsg.Location = new System.Drawing.Point(0, 504);
            this.pMsg.Name = "pMsg";
            this.pMsg.Size = new System.Drawing.Size(945, 16);
            this.pMsg.TabIndex = 4;
            this.pMsg.Visible = false;
            // 
            // Board
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Board";
            this.Size = new System.Drawing.Size(945, 520);
            this.Load += new System.EventHandler(this.Board_Load);
            this.ClientSizeChanged += new System.EventHandler(this.Board_ClientSizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            this.pPaper.ResumeLayout(false);
            this.pDocMain.ResumeLayout(false);
            this.pDetail.ResumeLayout(false);
            this.pDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneWrkHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainEveningHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainNightHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainDopWrkHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWrkDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceHW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceWE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceNN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAbsent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainDopDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainNightEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainEvening)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainNightBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMainWrkAll)).EndInit();
            this.upCalendar.ClientArea.ResumeLayout(false);
            this.upCalendar.ResumeLayout(false);
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ClientArea.PerformLayout();
            this.ultraPanel6.ResumeLayout(false);
            this.ultraPanel7.ClientArea.ResumeLayout(false);
            this.ultraPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.umvsBoard)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.pDocHeader.ResumeLayout(false);
            this.pDocHeader.PerformLayout();
            this.pT2.ResumeLayout(false);
            this.pT1.ResumeLayout(false);
            this.pPart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pMsg;
        private System.Windows.Forms.Panel pPart;
        private Infragistics.Win.UltraWinListView.UltraListView ulvMenu;
        private Infragistics.Win.Misc.UltraLabel ulParts;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel ulDoc;
        private System.Windows.Forms.Panel pBackGround;
        private System.Windows.Forms.Panel pT2;
        private System.Windows.Forms.Panel pT2_1;
        private System.Windows.Forms.Panel pR2;
        private System.Windows.Forms.Panel pR1;
        private System.Windows.Forms.Panel pT1;
        private System.Windows.Forms.Panel pT1_1;
        private System.Windows.Forms.Panel pPaper;
        private Infragistics.Win.Misc.UltraLabel ulDT_mod;
        private System.Windows.Forms.Panel pDocHeader;
        private System.Windows.Forms.TextBox tbTn;
        private System.Windows.Forms.TextBox tbWorker;
        private Infragistics.Win.Misc.UltraLabel ulWorker;
        private System.Windows.Forms.TextBox tbGraphicName;
        private System.Windows.Forms.TextBox tbGraphicStr;
        private Infragistics.Win.Misc.UltraLabel ulMainGraphic;
        private System.Windows.Forms.Panel pDocMain;
        private Infragistics.Win.Misc.UltraPanel upCalendar;
        private Infragistics.Win.Misc.UltraPanel ultraPanel6;
        private Infragistics.Win.Misc.UltraPanel ultraPanel7;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle umvsBoard;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel tslPeriod;
        private System.Windows.Forms.Splitter splitter3;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
        private System.Windows.Forms.Panel pDetail;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMainWrkAll;
        private Infragistics.Win.Misc.UltraLabel ulMainWrkAll;
        private System.Windows.Forms.TextBox tbSPSum;
        private Infragistics.Win.Misc.UltraLabel ulMainSPSum;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMainDay;
        private Infragistics.Win.Misc.UltraLabel ulMainDay;
        private Infragistics.Win.Misc.UltraLabel ulMainNightBeg;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMainNightBeg;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMainEvening;
        private Infragistics.Win.Misc.UltraLabel ulMainEvening;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMainNightEnd;
        private Infragistics.Win.Misc.UltraLabel ulMainNightEnd;
        private Infragistics.Win.Misc.UltraLabel ulMainDopDay;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMainDopDay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceHW;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceWE;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceNN;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAbsent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneWrkDays;
        private Infragistics.Win.Misc.UltraLabel ulWrkAllTime;
        private Infragistics.Win.Misc.UltraLabel ulWrkDays;
        private Infragistics.Win.Misc.UltraLabel ulWrkHours;
        private Infragistics.Win.Misc.UltraLabel ulMainEveningHours1;
        private Infragistics.Win.Misc.UltraLabel ulMainEveningHours2;
        private Infragistics.Win.Misc.UltraLabel ulMainNightHours1;
        private Infragistics.Win.Misc.UltraLabel ulMainNightHours2;
        private Infragistics.Win.Misc.UltraLabel ulMainDopWrkHours1;
        private Infragistics.Win.Misc.UltraLabel ulMainDopWrkHours2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneWrkHours;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMainEveningHours;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMainNightHours;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMainDopWrkHours;
    }
}
