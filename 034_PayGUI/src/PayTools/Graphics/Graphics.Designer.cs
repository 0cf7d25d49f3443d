using System;
using System.Windows.Forms;
using EvreTix;

namespace PayGUI.PayTools.Graphics
{
	public partial class Graphics : UserControl, ITabUserControl2
	{
		/// <summary>
		/// Designer layout; SuspendLayout/BeginInit pairs must stay matched with
		/// ResumeLayout/EndInit at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graphics));
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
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
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ugGraphic = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ulGraphics = new Infragistics.Win.Misc.UltraLabel();
			this.gbWorkTime = new System.Windows.Forms.GroupBox();
			this.ulLongDay1 = new Infragistics.Win.Misc.UltraLabel();
			this.nudLongDay = new System.Windows.Forms.NumericUpDown();
			this.cbNotUsePlan = new System.Windows.Forms.CheckBox();
			this.rbHours = new System.Windows.Forms.RadioButton();
			this.rbDays = new System.Windows.Forms.RadioButton();
			this.ulLongDay = new Infragistics.Win.Misc.UltraLabel();
			this.upShortenDay = new Infragistics.Win.Misc.UltraPanel();
			this.nudShortenLongDay = new System.Windows.Forms.NumericUpDown();
			this.ulShortenDay1 = new Infragistics.Win.Misc.UltraLabel();
			this.ulShortenDay = new Infragistics.Win.Misc.UltraLabel();
			this.upGraphicDetail = new Infragistics.Win.Misc.UltraPanel();
			this.cbUseDopInMain = new System.Windows.Forms.CheckBox();
			this.cbUseDop = new System.Windows.Forms.CheckBox();
			this.cbShortenDay = new System.Windows.Forms.CheckBox();
			this.cbHolIsWork = new System.Windows.Forms.CheckBox();
			this.cbTransWeekEnd = new System.Windows.Forms.CheckBox();
			this.cbUseTransDay = new System.Windows.Forms.CheckBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPanel7 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraMonthViewSingle1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle();
			this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
			this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
			this.pHandTime = new Infragistics.Win.Misc.UltraPanel();
			this.btnClearHandHours = new DevExpress.XtraEditors.SimpleButton();
			this.nudNightEnd_H = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudEvening_H = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudNightBeg_H = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.nudDay_H = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.tslPeriod = new System.Windows.Forms.ToolStripLabel();
			this.ulCalendar = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
			this.ugPlan = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.nudYear = new System.Windows.Forms.NumericUpDown();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.tsbRefreshCalendar = new System.Windows.Forms.ToolStripButton();
			this.tslYear = new System.Windows.Forms.ToolStripLabel();
			this.ulPlanTime = new Infragistics.Win.Misc.UltraLabel();
			this.ulDetail = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPanel8 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.ultraPanel9 = new Infragistics.Win.Misc.UltraPanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.uteGraphicPlan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uteGraphicPlanName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.splitter4 = new System.Windows.Forms.Splitter();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.pCycleTime = new System.Windows.Forms.Panel();
			this.nudNightEnd = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudEvening = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudDay = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudNightBeg = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.tbNormAll = new System.Windows.Forms.TextBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ulNightEnd = new Infragistics.Win.Misc.UltraLabel();
			this.ulEvening = new Infragistics.Win.Misc.UltraLabel();
			this.ulDay = new Infragistics.Win.Misc.UltraLabel();
			this.ulNightBeg = new Infragistics.Win.Misc.UltraLabel();
			this.ulNormAll = new Infragistics.Win.Misc.UltraLabel();
			this.splitter5 = new System.Windows.Forms.Splitter();
			this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
			this.uccBegin = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ugCycle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbAddCycle = new System.Windows.Forms.ToolStripButton();
			this.tsbDelCycle = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tslCycle = new System.Windows.Forms.ToolStripLabel();
			this.ulCycle = new Infragistics.Win.Misc.UltraLabel();
			this.upNotEdit = new Infragistics.Win.Misc.UltraPanel();
			this.ulReadOnlyMsg = new Infragistics.Win.Misc.UltraLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.ultraPanel1.ClientArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugGraphic)).BeginInit();
			this.gbWorkTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLongDay)).BeginInit();
			this.upShortenDay.ClientArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudShortenLongDay)).BeginInit();
			this.upGraphicDetail.ClientArea.SuspendLayout();
			this.ultraPanel6.ClientArea.SuspendLayout();
			this.ultraPanel7.ClientArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewSingle1)).BeginInit();
			this.pHandTime.ClientArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNightEnd_H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEvening_H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNightBeg_H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDay_H)).BeginInit();
			this.toolStrip3.SuspendLayout();
			this.ultraPanel5.ClientArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugPlan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
			this.toolStrip2.SuspendLayout();
			this.ultraPanel3.ClientArea.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.ultraPanel9.ClientArea.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uteGraphicPlan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGraphicPlanName)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.pCycleTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNightEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEvening)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNightBeg)).BeginInit();
			this.ultraPanel4.ClientArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uccBegin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugCycle)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.upNotEdit.ClientArea.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ugGraphic);
			this.ultraPanel1.ClientArea.Controls.Add(this.ulGraphics);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(248, 460);
			this.ultraPanel1.TabIndex = 0;
			this.ultraPanel1.AutoScroll = true;
			// 
			// ugGraphic
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugGraphic.DisplayLayout.Appearance = appearance1;
			this.ugGraphic.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugGraphic.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ugGraphic.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugGraphic.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ugGraphic.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugGraphic.DisplayLayout.GroupByBox.Hidden = true;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugGraphic.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ugGraphic.DisplayLayout.MaxColScrollRegions = 1;
			this.ugGraphic.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugGraphic.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugGraphic.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ugGraphic.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugGraphic.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ugGraphic.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugGraphic.DisplayLayout.Override.CellAppearance = appearance8;
			this.ugGraphic.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugGraphic.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ugGraphic.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.ugGraphic.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ugGraphic.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugGraphic.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ugGraphic.DisplayLayout.Override.RowAppearance = appearance11;
			this.ugGraphic.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugGraphic.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ugGraphic.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugGraphic.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugGraphic.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugGraphic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugGraphic.Location = new System.Drawing.Point(0, 22);
			this.ugGraphic.Name = "ugGraphic";
			this.ugGraphic.Size = new System.Drawing.Size(248, 438);
			this.ugGraphic.TabIndex = 1;
			this.ugGraphic.Text = "ultraGrid1";
			// 
			// ulGraphics
			// 
			appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
			appearance13.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance13.FontData.SizeInPoints = 10F;
			this.ulGraphics.Appearance = appearance13;
			this.ulGraphics.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ulGraphics.Dock = System.Windows.Forms.DockStyle.Top;
			this.ulGraphics.Location = new System.Drawing.Point(0, 0);
			this.ulGraphics.Name = "ulGraphics";
			this.ulGraphics.Size = new System.Drawing.Size(248, 22);
			this.ulGraphics.TabIndex = 0;
			this.ulGraphics.Text = "Графіки";
			this.ulGraphics.UseAppStyling = false;
			// 
			// gbWorkTime
			// 
			this.gbWorkTime.AutoSize = true;
			this.gbWorkTime.BackColor = System.Drawing.Color.White;
			this.gbWorkTime.BackgroundImageLayout = ImageLayout.None;
			this.gbWorkTime.Controls.Add(this.ulLongDay1);
			this.gbWorkTime.Controls.Add(this.nudLongDay);
			this.gbWorkTime.Controls.Add(this.cbNotUsePlan);
			this.gbWorkTime.Controls.Add(this.rbHours);
			this.gbWorkTime.Controls.Add(this.rbDays);
			this.gbWorkTime.Controls.Add(this.ulLongDay);
			this.gbWorkTime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gbWorkTime.Location = new System.Drawing.Point(6, 0);
			this.gbWorkTime.Name = "gbWorkTime";
			this.gbWorkTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gbWorkTime.Size = new System.Drawing.Size(329, 109);
			this.gbWorkTime.TabIndex = 24;
			this.gbWorkTime.TabStop = false;
			this.gbWorkTime.Text = "Облік робочого часу";
			this.gbWorkTime.Validating += new System.ComponentModel.CancelEventHandler(this.gbWorkTime_Validating);
			// 
			// ulLongDay1
			// 
			this.ulLongDay1.Location = new System.Drawing.Point(251, 64);
			this.ulLongDay1.Name = "ulLongDay1";
			this.ulLongDay1.Size = new System.Drawing.Size(40, 23);
			this.ulLongDay1.TabIndex = 7;
			this.ulLongDay1.Text = "годин";
			// 
			// nudLongDay
			// 
			this.nudLongDay.DecimalPlaces = 2;
			this.nudLongDay.Location = new System.Drawing.Point(196, 62);
			this.nudLongDay.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this.nudLongDay.Name = "nudLongDay";
			this.nudLongDay.Size = new System.Drawing.Size(53, 20);
			this.nudLongDay.TabIndex = 4;
			this.nudLongDay.ValueChanged += new System.EventHandler(this.nudLongDay_ValueChanged);
			// 
			// cbNotUsePlan
			// 
			this.cbNotUsePlan.AutoSize = true;
			this.cbNotUsePlan.Location = new System.Drawing.Point(127, 41);
			this.cbNotUsePlan.Name = "cbNotUsePlan";
			this.cbNotUsePlan.Size = new System.Drawing.Size(164, 17);
			this.cbNotUsePlan.TabIndex = 2;
			this.cbNotUsePlan.Text = "Не використовувати норму";
			this.cbNotUsePlan.UseVisualStyleBackColor = true;
			this.cbNotUsePlan.CheckedChanged += new System.EventHandler(this.cbNotUsePlan_CheckedChanged);
			// 
			// rbHours
			// 
			this.rbHours.AutoSize = true;
			this.rbHours.Location = new System.Drawing.Point(6, 41);
			this.rbHours.Name = "rbHours";
			this.rbHours.Size = new System.Drawing.Size(84, 17);
			this.rbHours.TabIndex = 1;
			this.rbHours.TabStop = true;
			this.rbHours.Text = "погодинний";
			this.rbHours.UseVisualStyleBackColor = true;
			this.rbHours.CheckedChanged += new System.EventHandler(this.rbHours_CheckedChanged);
			// 
			// rbDays
			// 
			this.rbDays.AutoSize = true;
			this.rbDays.Location = new System.Drawing.Point(6, 18);
			this.rbDays.Name = "rbDays";
			this.rbDays.Size = new System.Drawing.Size(73, 17);
			this.rbDays.TabIndex = 0;
			this.rbDays.TabStop = true;
			this.rbDays.Text = "поденний";
			this.rbDays.UseVisualStyleBackColor = true;
			// 
			// ulLongDay
			// 
			this.ulLongDay.Location = new System.Drawing.Point(18, 60);
			this.ulLongDay.Name = "ulLongDay";
			this.ulLongDay.Size = new System.Drawing.Size(180, 30);
			this.ulLongDay.TabIndex = 3;
			this.ulLongDay.Text = "Норма тривалості робочого дня";
			// 
			// upShortenDay
			// 
			// 
			// upShortenDay.ClientArea
			// 
			this.upShortenDay.ClientArea.Controls.Add(this.nudShortenLongDay);
			this.upShortenDay.ClientArea.Controls.Add(this.ulShortenDay1);
			this.upShortenDay.ClientArea.Controls.Add(this.ulShortenDay);
			this.upShortenDay.Location = new System.Drawing.Point(7, 94);
			this.upShortenDay.Name = "upShortenDay";
			this.upShortenDay.Size = new System.Drawing.Size(285, 26);
			this.upShortenDay.TabIndex = 23;
			// 
			// nudShortenLongDay
			// 
			this.nudShortenLongDay.DecimalPlaces = 2;
			this.nudShortenLongDay.Location = new System.Drawing.Point(187, 3);
			this.nudShortenLongDay.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this.nudShortenLongDay.Name = "nudShortenLongDay";
			this.nudShortenLongDay.Size = new System.Drawing.Size(51, 20);
			this.nudShortenLongDay.TabIndex = 5;
			this.nudShortenLongDay.ValueChanged += new System.EventHandler(this.nudShortenLongDay_ValueChanged);
			// 
			// ulShortenDay1
			// 
			this.ulShortenDay1.Location = new System.Drawing.Point(162, 5);
			this.ulShortenDay1.Name = "ulShortenDay1";
			this.ulShortenDay1.Size = new System.Drawing.Size(20, 15);
			this.ulShortenDay1.TabIndex = 12;
			this.ulShortenDay1.Text = "на";
			// 
			// ulShortenDay
			// 
			this.ulShortenDay.Location = new System.Drawing.Point(240, 5);
			this.ulShortenDay.Name = "ulShortenDay";
			this.ulShortenDay.Size = new System.Drawing.Size(40, 15);
			this.ulShortenDay.TabIndex = 6;
			this.ulShortenDay.Text = "годин";
			// 
			// upGraphicDetail
			// 
			this.upGraphicDetail.AutoScroll = true;
			this.upGraphicDetail.AutoSize = true;
			this.upGraphicDetail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			// 
			// upGraphicDetail.ClientArea
			// 
			this.upGraphicDetail.ClientArea.Controls.Add(this.cbUseDopInMain);
			this.upGraphicDetail.ClientArea.Controls.Add(this.cbUseDop);
			this.upGraphicDetail.ClientArea.Controls.Add(this.cbShortenDay);
			this.upGraphicDetail.ClientArea.Controls.Add(this.cbHolIsWork);
			this.upGraphicDetail.ClientArea.Controls.Add(this.upShortenDay);
			this.upGraphicDetail.ClientArea.Controls.Add(this.cbTransWeekEnd);
			this.upGraphicDetail.ClientArea.Controls.Add(this.cbUseTransDay);
			this.upGraphicDetail.Dock = System.Windows.Forms.DockStyle.Left;
			this.upGraphicDetail.Location = new System.Drawing.Point(3, 3);
			this.upGraphicDetail.Name = "upGraphicDetail";
			this.upGraphicDetail.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.upGraphicDetail.Size = new System.Drawing.Size(295, 176);
			this.upGraphicDetail.TabIndex = 21;
			this.upGraphicDetail.Validating += new System.ComponentModel.CancelEventHandler(this.ultraPanel3_Validating);
			// 
			// cbUseDopInMain
			// 
			this.cbUseDopInMain.AutoSize = true;
			this.cbUseDopInMain.BackColor = System.Drawing.Color.White;
			this.cbUseDopInMain.Location = new System.Drawing.Point(6, 140);
			this.cbUseDopInMain.Name = "cbUseDopInMain";
			this.cbUseDopInMain.Size = new System.Drawing.Size(265, 17);
			this.cbUseDopInMain.TabIndex = 25;
			this.cbUseDopInMain.Text = "Входження надурочного часу в систему оплати";
			this.cbUseDopInMain.UseVisualStyleBackColor = false;
			this.cbUseDopInMain.CheckedChanged += new System.EventHandler(this.cbUseDopInMain_CheckedChanged);
			// 
			// cbUseDop
			// 
			this.cbUseDop.AutoSize = true;
			this.cbUseDop.BackColor = System.Drawing.Color.White;
			this.cbUseDop.Location = new System.Drawing.Point(6, 120);
			this.cbUseDop.Name = "cbUseDop";
			this.cbUseDop.Size = new System.Drawing.Size(195, 17);
			this.cbUseDop.TabIndex = 24;
			this.cbUseDop.Text = "Використовувати надурочний час";
			this.cbUseDop.UseVisualStyleBackColor = false;
			this.cbUseDop.CheckedChanged += new System.EventHandler(this.cbUseDop_CheckedChanged);
			// 
			// cbShortenDay
			// 
			this.cbShortenDay.AutoSize = true;
			this.cbShortenDay.BackColor = System.Drawing.Color.White;
			this.cbShortenDay.Location = new System.Drawing.Point(6, 76);
			this.cbShortenDay.Name = "cbShortenDay";
			this.cbShortenDay.Size = new System.Drawing.Size(247, 17);
			this.cbShortenDay.TabIndex = 7;
			this.cbShortenDay.Text = "Скорочувати передсвятковий робочий день";
			this.cbShortenDay.UseVisualStyleBackColor = false;
			this.cbShortenDay.CheckedChanged += new System.EventHandler(this.cbShortenDay_CheckedChanged);
			// 
			// cbHolIsWork
			// 
			this.cbHolIsWork.AutoSize = true;
			this.cbHolIsWork.BackColor = System.Drawing.Color.White;
			this.cbHolIsWork.Location = new System.Drawing.Point(6, 54);
			this.cbHolIsWork.Name = "cbHolIsWork";
			this.cbHolIsWork.Size = new System.Drawing.Size(199, 17);
			this.cbHolIsWork.TabIndex = 10;
			this.cbHolIsWork.Text = "Вважати святковий день робочим";
			this.cbHolIsWork.UseVisualStyleBackColor = false;
			this.cbHolIsWork.CheckedChanged += new System.EventHandler(this.cbHolIsWork_CheckedChanged);
			// 
			// cbTransWeekEnd
			// 
			this.cbTransWeekEnd.AutoSize = true;
			this.cbTransWeekEnd.BackColor = System.Drawing.Color.White;
			this.cbTransWeekEnd.Location = new System.Drawing.Point(6, 8);
			this.cbTransWeekEnd.Name = "cbTransWeekEnd";
			this.cbTransWeekEnd.Size = new System.Drawing.Size(286, 17);
			this.cbTransWeekEnd.TabIndex = 8;
			this.cbTransWeekEnd.Text = "Переносити вихідний день, співпадаючий зі святом";
			this.cbTransWeekEnd.UseVisualStyleBackColor = false;
			this.cbTransWeekEnd.CheckedChanged += new System.EventHandler(this.cbTransWeekEnd_CheckedChanged);
			// 
			// cbUseTransDay
			// 
			this.cbUseTransDay.AutoSize = true;
			this.cbUseTransDay.BackColor = System.Drawing.Color.White;
			this.cbUseTransDay.Location = new System.Drawing.Point(6, 31);
			this.cbUseTransDay.Name = "cbUseTransDay";
			this.cbUseTransDay.Size = new System.Drawing.Size(249, 17);
			this.cbUseTransDay.TabIndex = 9;
			this.cbUseTransDay.Text = "Використовувати перенесення робочих днів";
			this.cbUseTransDay.UseVisualStyleBackColor = false;
			this.cbUseTransDay.CheckedChanged += new System.EventHandler(this.cbUseTransDay_CheckedChanged);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(248, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 460);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// ultraPanel6
			// 
			// 
			// ultraPanel6.ClientArea
			// 
			this.ultraPanel6.ClientArea.Controls.Add(this.ultraPanel7);
			this.ultraPanel6.ClientArea.Controls.Add(this.toolStrip3);
			this.ultraPanel6.ClientArea.Controls.Add(this.ulCalendar);
			this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel6.Location = new System.Drawing.Point(305, 22);
			this.ultraPanel6.Name = "ultraPanel6";
			this.ultraPanel6.Size = new System.Drawing.Size(519, 177);
			this.ultraPanel6.TabIndex = 8;
			// 
			// ultraPanel7
			// 
			this.ultraPanel7.AutoScroll = true;
			this.ultraPanel7.AutoScrollMinSize = new System.Drawing.Size(100, 100);
			this.ultraPanel7.AutoSize = true;
			this.ultraPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			// 
			// ultraPanel7.ClientArea
			// 
			this.ultraPanel7.ClientArea.Controls.Add(this.ultraMonthViewSingle1);
			this.ultraPanel7.ClientArea.Controls.Add(this.pHandTime);
			this.ultraPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel7.Location = new System.Drawing.Point(0, 47);
			this.ultraPanel7.Name = "ultraPanel7";
			this.ultraPanel7.Size = new System.Drawing.Size(519, 130);
			this.ultraPanel7.TabIndex = 7;
			// 
			// ultraMonthViewSingle1
			// 
			this.ultraMonthViewSingle1.AutoAppointmentDialog = false;
			this.ultraMonthViewSingle1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraMonthViewSingle1.CalendarInfo = this.ultraCalendarInfo1;
			this.ultraMonthViewSingle1.CalendarLook = this.ultraCalendarLook1;
			this.ultraMonthViewSingle1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraMonthViewSingle1.Location = new System.Drawing.Point(0, 0);
			this.ultraMonthViewSingle1.Name = "ultraMonthViewSingle1";
			this.ultraMonthViewSingle1.OwnerNavigationStyle = Infragistics.Win.UltraWinSchedule.OwnerNavigationStyle.None;
			this.ultraMonthViewSingle1.ScrollbarVisible = false;
			this.ultraMonthViewSingle1.Size = new System.Drawing.Size(340, 130);
			this.ultraMonthViewSingle1.TabIndex = 0;
			this.ultraMonthViewSingle1.VisibleWeeks = 6;
			this.ultraMonthViewSingle1.WeekendDisplayStyle = Infragistics.Win.UltraWinSchedule.WeekendDisplayStyleEnum.Full;
			// 
			// ultraCalendarInfo1
			// 
			this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
			this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
			this.ultraCalendarInfo1.SettingsKey = "";
			this.ultraCalendarInfo1.AfterActiveDayChanged += new Infragistics.Win.UltraWinSchedule.AfterActiveDayChangedEventHandler(this.ultraCalendarInfo1_AfterActiveDayChanged);
			this.ultraCalendarInfo1.AfterSelectedNotesChange += new System.EventHandler(this.ultraCalendarInfo1_AfterSelectedNotesChange);
			// 
			// ultraCalendarLook1
			// 
			this.ultraCalendarLook1.SettingsKey = "";
			// 
			// pHandTime
			// 
			this.pHandTime.AutoScroll = true;
			this.pHandTime.AutoScrollMinSize = new System.Drawing.Size(100, 100);
			this.pHandTime.AutoSize = true;
			// 
			// pHandTime.ClientArea
			// 
			this.pHandTime.ClientArea.Controls.Add(this.btnClearHandHours);
			this.pHandTime.ClientArea.Controls.Add(this.nudNightEnd_H);
			this.pHandTime.ClientArea.Controls.Add(this.nudEvening_H);
			this.pHandTime.ClientArea.Controls.Add(this.nudNightBeg_H);
			this.pHandTime.ClientArea.Controls.Add(this.ultraLabel4);
			this.pHandTime.ClientArea.Controls.Add(this.ultraLabel5);
			this.pHandTime.ClientArea.Controls.Add(this.ultraLabel6);
			this.pHandTime.ClientArea.Controls.Add(this.ultraLabel3);
			this.pHandTime.ClientArea.Controls.Add(this.nudDay_H);
			this.pHandTime.Dock = System.Windows.Forms.DockStyle.Right;
			this.pHandTime.Location = new System.Drawing.Point(340, 0);
			this.pHandTime.Name = "pHandTime";
			this.pHandTime.Size = new System.Drawing.Size(179, 130);
			this.pHandTime.TabIndex = 8;
			// 
			// btnClearHandHours
			// 
			this.btnClearHandHours.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btnClearHandHours.Appearance.Options.UseFont = true;
			this.btnClearHandHours.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnClearHandHours.Location = new System.Drawing.Point(6, 101);
			this.btnClearHandHours.Name = "btnClearHandHours";
			this.btnClearHandHours.Size = new System.Drawing.Size(169, 21);
			this.btnClearHandHours.TabIndex = 22;
			this.btnClearHandHours.Text = "Очистити зміни користувача";
			this.btnClearHandHours.Click += new System.EventHandler(this.btnClearHandHours_Click);
			// 
			// nudNightEnd_H
			// 
			this.nudNightEnd_H.FormatString = "";
			this.nudNightEnd_H.Location = new System.Drawing.Point(122, 78);
			this.nudNightEnd_H.MaskInput = "{LOC}nn.nn";
			this.nudNightEnd_H.MaxValue = 24;
			this.nudNightEnd_H.MinValue = 0;
			this.nudNightEnd_H.Name = "nudNightEnd_H";
			this.nudNightEnd_H.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudNightEnd_H.PromptChar = ' ';
			this.nudNightEnd_H.Size = new System.Drawing.Size(53, 21);
			this.nudNightEnd_H.SpinIncrement = 1;
			this.nudNightEnd_H.TabIndex = 21;
			this.nudNightEnd_H.AfterExitEditMode += new System.EventHandler(this.nudHandHours_AfterExitEditMode);
			this.nudNightEnd_H.Enter += new System.EventHandler(this.nudHandHours_Enter);
			// 
			// nudEvening_H
			// 
			this.nudEvening_H.FormatString = "";
			this.nudEvening_H.Location = new System.Drawing.Point(122, 54);
			this.nudEvening_H.MaskInput = "{LOC}nn.nn";
			this.nudEvening_H.MaxValue = 24;
			this.nudEvening_H.MinValue = 0;
			this.nudEvening_H.Name = "nudEvening_H";
			this.nudEvening_H.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudEvening_H.PromptChar = ' ';
			this.nudEvening_H.Size = new System.Drawing.Size(53, 21);
			this.nudEvening_H.SpinIncrement = 1;
			this.nudEvening_H.TabIndex = 20;
			this.nudEvening_H.AfterExitEditMode += new System.EventHandler(this.nudHandHours_AfterExitEditMode);
			this.nudEvening_H.Enter += new System.EventHandler(this.nudHandHours_Enter);
			// 
			// nudNightBeg_H
			// 
			this.nudNightBeg_H.FormatString = "";
			this.nudNightBeg_H.Location = new System.Drawing.Point(123, 6);
			this.nudNightBeg_H.MaskInput = "{LOC}nn.nn";
			this.nudNightBeg_H.MaxValue = 24;
			this.nudNightBeg_H.MinValue = 0;
			this.nudNightBeg_H.Name = "nudNightBeg_H";
			this.nudNightBeg_H.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudNightBeg_H.PromptChar = ' ';
			this.nudNightBeg_H.Size = new System.Drawing.Size(53, 21);
			this.nudNightBeg_H.SpinIncrement = 1;
			this.nudNightBeg_H.TabIndex = 19;
			this.nudNightBeg_H.AfterExitEditMode += new System.EventHandler(this.nudHandHours_AfterExitEditMode);
			this.nudNightBeg_H.Enter += new System.EventHandler(this.nudHandHours_Enter);
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(6, 78);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(110, 21);
			this.ultraLabel4.TabIndex = 18;
			this.ultraLabel4.Text = "Ніч (кін. доби):";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Location = new System.Drawing.Point(6, 54);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(110, 18);
			this.ultraLabel5.TabIndex = 17;
			this.ultraLabel5.Text = "Вечір:";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Location = new System.Drawing.Point(6, 6);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(110, 17);
			this.ultraLabel6.TabIndex = 16;
			this.ultraLabel6.Text = "Ніч (поч. доби):";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(6, 30);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(110, 21);
			this.ultraLabel3.TabIndex = 15;
			this.ultraLabel3.Text = "День:";
			// 
			// nudDay_H
			// 
			this.nudDay_H.FormatString = "";
			this.nudDay_H.Location = new System.Drawing.Point(123, 30);
			this.nudDay_H.MaskInput = "{LOC}nn.nn";
			this.nudDay_H.MaxValue = 24;
			this.nudDay_H.MinValue = 0;
			this.nudDay_H.Name = "nudDay_H";
			this.nudDay_H.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudDay_H.PromptChar = ' ';
			this.nudDay_H.Size = new System.Drawing.Size(52, 21);
			this.nudDay_H.SpinIncrement = 1;
			this.nudDay_H.TabIndex = 14;
			this.nudDay_H.AfterExitEditMode += new System.EventHandler(this.nudHandHours_AfterExitEditMode);
			this.nudDay_H.Enter += new System.EventHandler(this.nudHandHours_Enter);
			// 
			// toolStrip3
			// 
			this.toolStrip3.BackColor = System.Drawing.Color.White;
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslPeriod});
			this.toolStrip3.Location = new System.Drawing.Point(0, 22);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.Size = new System.Drawing.Size(519, 25);
			this.toolStrip3.TabIndex = 1;
			this.toolStrip3.Text = "toolStrip3";
			// 
			// tslPeriod
			// 
			this.tslPeriod.Name = "tslPeriod";
			this.tslPeriod.Size = new System.Drawing.Size(78, 22);
			this.tslPeriod.Text = "toolStripLabel1";
			// 
			// ulCalendar
			// 
			appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
			appearance14.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance14.FontData.SizeInPoints = 10F;
			appearance14.TextHAlignAsString = "Center";
			this.ulCalendar.Appearance = appearance14;
			this.ulCalendar.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
			this.ulCalendar.Dock = System.Windows.Forms.DockStyle.Top;
			this.ulCalendar.Location = new System.Drawing.Point(0, 0);
			this.ulCalendar.Name = "ulCalendar";
			this.ulCalendar.Size = new System.Drawing.Size(519, 22);
			this.ulCalendar.TabIndex = 0;
			this.ulCalendar.Text = "Календар";
			this.ulCalendar.UseAppStyling = false;
			// 
			// ultraPanel5
			// 
			this.ultraPanel5.AutoScroll = true;
			this.ultraPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			// 
			// ultraPanel5.ClientArea
			// 
			this.ultraPanel5.ClientArea.Controls.Add(this.ugPlan);
			this.ultraPanel5.ClientArea.Controls.Add(this.nudYear);
			this.ultraPanel5.ClientArea.Controls.Add(this.toolStrip2);
			this.ultraPanel5.ClientArea.Controls.Add(this.ulPlanTime);
			this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraPanel5.Location = new System.Drawing.Point(0, 22);
			this.ultraPanel5.Name = "ultraPanel5";
			this.ultraPanel5.Size = new System.Drawing.Size(302, 177);
			this.ultraPanel5.TabIndex = 6;
			// 
			// ugPlan
			// 
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugPlan.DisplayLayout.Appearance = appearance15;
			this.ugPlan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugPlan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance16.BorderColor = System.Drawing.SystemColors.Window;
			this.ugPlan.DisplayLayout.GroupByBox.Appearance = appearance16;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugPlan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
			this.ugPlan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugPlan.DisplayLayout.GroupByBox.Hidden = true;
			appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance18.BackColor2 = System.Drawing.SystemColors.Control;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugPlan.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
			this.ugPlan.DisplayLayout.MaxColScrollRegions = 1;
			this.ugPlan.DisplayLayout.MaxRowScrollRegions = 1;
			appearance19.BackColor = System.Drawing.SystemColors.Window;
			appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugPlan.DisplayLayout.Override.ActiveCellAppearance = appearance19;
			appearance20.BackColor = System.Drawing.SystemColors.Highlight;
			appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugPlan.DisplayLayout.Override.ActiveRowAppearance = appearance20;
			this.ugPlan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugPlan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance21.BackColor = System.Drawing.SystemColors.Window;
			this.ugPlan.DisplayLayout.Override.CardAreaAppearance = appearance21;
			appearance22.BorderColor = System.Drawing.Color.Silver;
			appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugPlan.DisplayLayout.Override.CellAppearance = appearance22;
			this.ugPlan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugPlan.DisplayLayout.Override.CellPadding = 0;
			appearance23.BackColor = System.Drawing.SystemColors.Control;
			appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance23.BorderColor = System.Drawing.SystemColors.Window;
			this.ugPlan.DisplayLayout.Override.GroupByRowAppearance = appearance23;
			appearance24.TextHAlignAsString = "Left";
			this.ugPlan.DisplayLayout.Override.HeaderAppearance = appearance24;
			this.ugPlan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugPlan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance25.BackColor = System.Drawing.SystemColors.Window;
			appearance25.BorderColor = System.Drawing.Color.Silver;
			this.ugPlan.DisplayLayout.Override.RowAppearance = appearance25;
			this.ugPlan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugPlan.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
			this.ugPlan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugPlan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugPlan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugPlan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugPlan.Location = new System.Drawing.Point(0, 47);
			this.ugPlan.Name = "ugPlan";
			this.ugPlan.Size = new System.Drawing.Size(302, 130);
			this.ugPlan.TabIndex = 0;
			this.ugPlan.Text = "ultraGrid1";
			// 
			// nudYear
			// 
			this.nudYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nudYear.Location = new System.Drawing.Point(101, 27);
			this.nudYear.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
			this.nudYear.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
			this.nudYear.Name = "nudYear";
			this.nudYear.Size = new System.Drawing.Size(61, 16);
			this.nudYear.TabIndex = 3;
			this.nudYear.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
			this.nudYear.ValueChanged += new System.EventHandler(this.nudYear_ValueChanged);
			// 
			// toolStrip2
			// 
			this.toolStrip2.BackColor = System.Drawing.Color.White;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefreshCalendar,
            this.tslYear});
			this.toolStrip2.Location = new System.Drawing.Point(0, 22);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(302, 25);
			this.toolStrip2.TabIndex = 2;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// tsbRefreshCalendar
			// 
			this.tsbRefreshCalendar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRefreshCalendar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRefreshCalendar.Name = "tsbRefreshCalendar";
			this.tsbRefreshCalendar.Size = new System.Drawing.Size(23, 22);
			this.tsbRefreshCalendar.Text = "toolStripButton3";
			this.tsbRefreshCalendar.Click += new System.EventHandler(this.tsbRefreshCalendar_Click);
			// 
			// tslYear
			// 
			this.tslYear.Name = "tslYear";
			this.tslYear.Size = new System.Drawing.Size(64, 22);
			this.tslYear.Text = "             Рік:";
			// 
			// ulPlanTime
			// 
			appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
			appearance27.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance27.FontData.SizeInPoints = 10F;
			appearance27.TextHAlignAsString = "Center";
			this.ulPlanTime.Appearance = appearance27;
			this.ulPlanTime.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
			this.ulPlanTime.Dock = System.Windows.Forms.DockStyle.Top;
			this.ulPlanTime.Location = new System.Drawing.Point(0, 0);
			this.ulPlanTime.Name = "ulPlanTime";
			this.ulPlanTime.Size = new System.Drawing.Size(302, 22);
			this.ulPlanTime.TabIndex = 0;
			this.ulPlanTime.Text = "Плановий робочий час";
			this.ulPlanTime.UseAppStyling = false;
			// 
			// ulDetail
			// 
			appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
			appearance28.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance28.FontData.SizeInPoints = 10F;
			this.ulDetail.Appearance = appearance28;
			this.ulDetail.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ulDetail.Dock = System.Windows.Forms.DockStyle.Top;
			this.ulDetail.Location = new System.Drawing.Point(0, 0);
			this.ulDetail.Name = "ulDetail";
			this.ulDetail.Size = new System.Drawing.Size(824, 22);
			this.ulDetail.TabIndex = 0;
			this.ulDetail.Text = "Реквізити";
			this.ulDetail.UseAppStyling = false;
			// 
			// ultraPanel3
			// 
			this.ultraPanel3.AutoScroll = true;
			this.ultraPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			// 
			// ultraPanel3.ClientArea
			// 
			this.ultraPanel3.ClientArea.Controls.Add(this.ultraPanel8);
			this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel2);
			this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel3.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel3.Name = "ultraPanel3";
			this.ultraPanel3.Size = new System.Drawing.Size(824, 23);
			this.ultraPanel3.TabIndex = 10;
			// 
			// ultraPanel8
			// 
			this.ultraPanel8.AutoScroll = true;
			this.ultraPanel8.AutoSize = true;
			this.ultraPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ultraPanel8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraPanel8.Location = new System.Drawing.Point(0, 23);
			this.ultraPanel8.Name = "ultraPanel8";
			this.ultraPanel8.Size = new System.Drawing.Size(824, 0);
			this.ultraPanel8.TabIndex = 7;
			// 
			// ultraLabel2
			// 
			appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
			appearance29.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance29.FontData.SizeInPoints = 10F;
			appearance29.TextHAlignAsString = "Left";
			this.ultraLabel2.Appearance = appearance29;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ultraLabel2.Size = new System.Drawing.Size(824, 21);
			this.ultraLabel2.TabIndex = 0;
			this.ultraLabel2.Text = "Параметри";
			this.ultraLabel2.UseAppStyling = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 23);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(824, 208);
			this.tabControl1.TabIndex = 4;
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.AutoScrollMinSize = new System.Drawing.Size(0, 175);
			this.tabPage1.BackColor = System.Drawing.Color.White;
			this.tabPage1.BackgroundImageLayout = ImageLayout.None;
			this.tabPage1.Controls.Add(this.ultraPanel9);
			this.tabPage1.Controls.Add(this.splitter4);
			this.tabPage1.Controls.Add(this.upGraphicDetail);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(816, 182);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Загальні";
			// 
			// ultraPanel9
			// 
			this.ultraPanel9.AutoScroll = true;
			this.ultraPanel9.AutoSize = true;
			this.ultraPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			// 
			// ultraPanel9.ClientArea
			// 
			this.ultraPanel9.ClientArea.Controls.Add(this.groupBox1);
			this.ultraPanel9.ClientArea.Controls.Add(this.gbWorkTime);
			this.ultraPanel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraPanel9.Location = new System.Drawing.Point(301, 3);
			this.ultraPanel9.Name = "ultraPanel9";
			this.ultraPanel9.Size = new System.Drawing.Size(338, 176);
			this.ultraPanel9.TabIndex = 26;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.uteGraphicPlan);
			this.groupBox1.Controls.Add(this.uteGraphicPlanName);
			this.groupBox1.Location = new System.Drawing.Point(6, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(299, 59);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Норма тривалості робочого часу";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 13);
			this.label1.TabIndex = 30;
			this.label1.Text = "Графік:";
			// 
			// uteGraphicPlan
			// 
			this.uteGraphicPlan.Location = new System.Drawing.Point(58, 27);
			this.uteGraphicPlan.MaxLength = 100;
			this.uteGraphicPlan.Name = "uteGraphicPlan";
			this.uteGraphicPlan.ReadOnly = true;
			this.uteGraphicPlan.Size = new System.Drawing.Size(51, 21);
			this.uteGraphicPlan.TabIndex = 28;
			// 
			// uteGraphicPlanName
			// 
			editorButton1.Key = "show";
			editorButton1.Text = "...";
			editorButton2.Key = "del";
			editorButton2.Text = " X ";
			this.uteGraphicPlanName.ButtonsRight.Add(editorButton1);
			this.uteGraphicPlanName.ButtonsRight.Add(editorButton2);
			this.uteGraphicPlanName.Location = new System.Drawing.Point(115, 27);
			this.uteGraphicPlanName.Name = "uteGraphicPlanName";
			this.uteGraphicPlanName.ReadOnly = true;
			this.uteGraphicPlanName.Size = new System.Drawing.Size(179, 21);
			this.uteGraphicPlanName.TabIndex = 29;
			this.uteGraphicPlanName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGraphicPlanName_EditorButtonClick);
			// 
			// splitter4
			// 
			this.splitter4.Location = new System.Drawing.Point(298, 3);
			this.splitter4.Name = "splitter4";
			this.splitter4.Size = new System.Drawing.Size(3, 176);
			this.splitter4.TabIndex = 25;
			this.splitter4.TabStop = false;
			// 
			// tabPage2
			// 
			this.tabPage2.AutoScroll = true;
			this.tabPage2.AutoScrollMinSize = new System.Drawing.Size(0, 175);
			this.tabPage2.BackColor = System.Drawing.Color.White;
			this.tabPage2.BackgroundImageLayout = ImageLayout.None;
			this.tabPage2.Controls.Add(this.pCycleTime);
			this.tabPage2.Controls.Add(this.splitter5);
			this.tabPage2.Controls.Add(this.ultraPanel4);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(816, 182);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Періоди";
			// 
			// pCycleTime
			// 
			this.pCycleTime.AutoScroll = true;
			this.pCycleTime.AutoSize = true;
			this.pCycleTime.BackColor = System.Drawing.Color.White;
			this.pCycleTime.Controls.Add(this.nudNightEnd);
			this.pCycleTime.Controls.Add(this.nudEvening);
			this.pCycleTime.Controls.Add(this.nudDay);
			this.pCycleTime.Controls.Add(this.nudNightBeg);
			this.pCycleTime.Controls.Add(this.tbNormAll);
			this.pCycleTime.Controls.Add(this.ultraLabel1);
			this.pCycleTime.Controls.Add(this.ulNightEnd);
			this.pCycleTime.Controls.Add(this.ulEvening);
			this.pCycleTime.Controls.Add(this.ulDay);
			this.pCycleTime.Controls.Add(this.ulNightBeg);
			this.pCycleTime.Controls.Add(this.ulNormAll);
			this.pCycleTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.pCycleTime.Location = new System.Drawing.Point(301, 3);
			this.pCycleTime.Name = "pCycleTime";
			this.pCycleTime.Size = new System.Drawing.Size(244, 176);
			this.pCycleTime.TabIndex = 5;
			this.pCycleTime.Validating += new System.ComponentModel.CancelEventHandler(this.pCycleTime_Validating);
			// 
			// nudNightEnd
			// 
			this.nudNightEnd.FormatString = "";
			this.nudNightEnd.Location = new System.Drawing.Point(176, 122);
			this.nudNightEnd.MaskInput = "{LOC}nn.nn";
			this.nudNightEnd.MaxValue = 24;
			this.nudNightEnd.MinValue = 0;
			this.nudNightEnd.Name = "nudNightEnd";
			this.nudNightEnd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudNightEnd.PromptChar = ' ';
			this.nudNightEnd.Size = new System.Drawing.Size(64, 21);
			this.nudNightEnd.SpinIncrement = 1;
			this.nudNightEnd.TabIndex = 15;
			this.nudNightEnd.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.nudNormHours_EditorSpinButtonClick);
			this.nudNightEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudNormHours_KeyPress);
			// 
			// nudEvening
			// 
			this.nudEvening.FormatString = "";
			this.nudEvening.Location = new System.Drawing.Point(176, 95);
			this.nudEvening.MaskInput = "{LOC}nn.nn";
			this.nudEvening.MaxValue = 24;
			this.nudEvening.MinValue = 0;
			this.nudEvening.Name = "nudEvening";
			this.nudEvening.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudEvening.PromptChar = ' ';
			this.nudEvening.Size = new System.Drawing.Size(64, 21);
			this.nudEvening.SpinIncrement = 1;
			this.nudEvening.TabIndex = 14;
			this.nudEvening.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.nudNormHours_EditorSpinButtonClick);
			this.nudEvening.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudNormHours_KeyPress);
			// 
			// nudDay
			// 
			this.nudDay.FormatString = "";
			this.nudDay.Location = new System.Drawing.Point(176, 69);
			this.nudDay.MaskInput = "{LOC}nn.nn";
			this.nudDay.MaxValue = 24;
			this.nudDay.MinValue = 0;
			this.nudDay.Name = "nudDay";
			this.nudDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudDay.PromptChar = ' ';
			this.nudDay.Size = new System.Drawing.Size(64, 21);
			this.nudDay.SpinIncrement = 1;
			this.nudDay.TabIndex = 13;
			this.nudDay.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.nudNormHours_EditorSpinButtonClick);
			this.nudDay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudNormHours_KeyPress);
			// 
			// nudNightBeg
			// 
			this.nudNightBeg.FormatString = "";
			this.nudNightBeg.Location = new System.Drawing.Point(176, 43);
			this.nudNightBeg.MaskInput = "{LOC}nn.nn";
			this.nudNightBeg.MaxValue = 24;
			this.nudNightBeg.MinValue = 0;
			this.nudNightBeg.Name = "nudNightBeg";
			this.nudNightBeg.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudNightBeg.PromptChar = ' ';
			this.nudNightBeg.Size = new System.Drawing.Size(64, 21);
			this.nudNightBeg.SpinIncrement = 1;
			this.nudNightBeg.TabIndex = 12;
			this.nudNightBeg.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.nudNormHours_EditorSpinButtonClick);
			this.nudNightBeg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudNormHours_KeyPress);
			// 
			// tbNormAll
			// 
			this.tbNormAll.BackColor = System.Drawing.Color.White;
			this.tbNormAll.Location = new System.Drawing.Point(176, 7);
			this.tbNormAll.Name = "tbNormAll";
			this.tbNormAll.ReadOnly = true;
			this.tbNormAll.Size = new System.Drawing.Size(65, 20);
			this.tbNormAll.TabIndex = 9;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(29, 28);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel1.TabIndex = 7;
			this.ultraLabel1.Text = "З них:";
			// 
			// ulNightEnd
			// 
			this.ulNightEnd.Location = new System.Drawing.Point(43, 122);
			this.ulNightEnd.Name = "ulNightEnd";
			this.ulNightEnd.Size = new System.Drawing.Size(160, 17);
			this.ulNightEnd.TabIndex = 4;
			this.ulNightEnd.Text = "Ніч (кінець доби):";
			// 
			// ulEvening
			// 
			this.ulEvening.Location = new System.Drawing.Point(43, 95);
			this.ulEvening.Name = "ulEvening";
			this.ulEvening.Size = new System.Drawing.Size(160, 18);
			this.ulEvening.TabIndex = 3;
			this.ulEvening.Text = "Вечір:";
			// 
			// ulDay
			// 
			this.ulDay.Location = new System.Drawing.Point(43, 69);
			this.ulDay.Name = "ulDay";
			this.ulDay.Size = new System.Drawing.Size(160, 21);
			this.ulDay.TabIndex = 2;
			this.ulDay.Text = "День:";
			// 
			// ulNightBeg
			// 
			this.ulNightBeg.Location = new System.Drawing.Point(43, 43);
			this.ulNightBeg.Name = "ulNightBeg";
			this.ulNightBeg.Size = new System.Drawing.Size(160, 17);
			this.ulNightBeg.TabIndex = 1;
			this.ulNightBeg.Text = "Ніч (початок доби):";
			// 
			// ulNormAll
			// 
			this.ulNormAll.Location = new System.Drawing.Point(6, 10);
			this.ulNormAll.Name = "ulNormAll";
			this.ulNormAll.Size = new System.Drawing.Size(160, 30);
			this.ulNormAll.TabIndex = 0;
			this.ulNormAll.Text = "Загальний час, годин:";
			// 
			// splitter5
			// 
			this.splitter5.Location = new System.Drawing.Point(298, 3);
			this.splitter5.Name = "splitter5";
			this.splitter5.Size = new System.Drawing.Size(3, 176);
			this.splitter5.TabIndex = 8;
			this.splitter5.TabStop = false;
			// 
			// ultraPanel4
			// 
			this.ultraPanel4.AutoScroll = true;
			this.ultraPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			// 
			// ultraPanel4.ClientArea
			// 
			this.ultraPanel4.ClientArea.Controls.Add(this.uccBegin);
			this.ultraPanel4.ClientArea.Controls.Add(this.ugCycle);
			this.ultraPanel4.ClientArea.Controls.Add(this.toolStrip1);
			this.ultraPanel4.ClientArea.Controls.Add(this.ulCycle);
			this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraPanel4.Location = new System.Drawing.Point(3, 3);
			this.ultraPanel4.Name = "ultraPanel4";
			this.ultraPanel4.Size = new System.Drawing.Size(295, 176);
			this.ultraPanel4.TabIndex = 4;
			// 
			// uccBegin
			// 
			appearance30.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.uccBegin.Appearance = appearance30;
			dateButton1.Caption = "Сьогодні";
			this.uccBegin.DateButtons.Add(dateButton1);
			this.uccBegin.Location = new System.Drawing.Point(172, 24);
			this.uccBegin.Name = "uccBegin";
			this.uccBegin.NonAutoSizeHeight = 21;
			this.uccBegin.Size = new System.Drawing.Size(100, 21);
			this.uccBegin.TabIndex = 4;
			this.uccBegin.ValueChanged += new System.EventHandler(this.uccBegin_ValueChanged);
			this.uccBegin.Validating += new System.ComponentModel.CancelEventHandler(this.uccBegin_Validating);
			// 
			// ugCycle
			// 
			appearance31.BackColor = System.Drawing.SystemColors.Window;
			appearance31.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugCycle.DisplayLayout.Appearance = appearance31;
			this.ugCycle.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugCycle.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance32.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance32.BorderColor = System.Drawing.SystemColors.Window;
			this.ugCycle.DisplayLayout.GroupByBox.Appearance = appearance32;
			appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugCycle.DisplayLayout.GroupByBox.BandLabelAppearance = appearance33;
			this.ugCycle.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugCycle.DisplayLayout.GroupByBox.Hidden = true;
			appearance34.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance34.BackColor2 = System.Drawing.SystemColors.Control;
			appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugCycle.DisplayLayout.GroupByBox.PromptAppearance = appearance34;
			this.ugCycle.DisplayLayout.MaxColScrollRegions = 1;
			this.ugCycle.DisplayLayout.MaxRowScrollRegions = 1;
			appearance35.BackColor = System.Drawing.SystemColors.Window;
			appearance35.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugCycle.DisplayLayout.Override.ActiveCellAppearance = appearance35;
			appearance36.BackColor = System.Drawing.SystemColors.Highlight;
			appearance36.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugCycle.DisplayLayout.Override.ActiveRowAppearance = appearance36;
			this.ugCycle.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugCycle.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance37.BackColor = System.Drawing.SystemColors.Window;
			this.ugCycle.DisplayLayout.Override.CardAreaAppearance = appearance37;
			appearance38.BorderColor = System.Drawing.Color.Silver;
			appearance38.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugCycle.DisplayLayout.Override.CellAppearance = appearance38;
			this.ugCycle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugCycle.DisplayLayout.Override.CellPadding = 0;
			appearance39.BackColor = System.Drawing.SystemColors.Control;
			appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance39.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance39.BorderColor = System.Drawing.SystemColors.Window;
			this.ugCycle.DisplayLayout.Override.GroupByRowAppearance = appearance39;
			appearance40.TextHAlignAsString = "Left";
			this.ugCycle.DisplayLayout.Override.HeaderAppearance = appearance40;
			this.ugCycle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugCycle.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance41.BackColor = System.Drawing.SystemColors.Window;
			appearance41.BorderColor = System.Drawing.Color.Silver;
			this.ugCycle.DisplayLayout.Override.RowAppearance = appearance41;
			this.ugCycle.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance42.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugCycle.DisplayLayout.Override.TemplateAddRowAppearance = appearance42;
			this.ugCycle.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugCycle.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugCycle.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugCycle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugCycle.Location = new System.Drawing.Point(0, 47);
			this.ugCycle.Name = "ugCycle";
			this.ugCycle.Size = new System.Drawing.Size(295, 129);
			this.ugCycle.TabIndex = 2;
			this.ugCycle.Text = "ultraGrid1";
			this.ugCycle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCycle_AfterCellUpdate);
			this.ugCycle.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugCycle_InitializeRow);
			this.ugCycle.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCycle_CellChange);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddCycle,
            this.tsbDelCycle,
            this.toolStripSeparator1,
            this.tslCycle});
			this.toolStrip1.Location = new System.Drawing.Point(0, 22);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(295, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbAddCycle
			// 
			this.tsbAddCycle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddCycle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddCycle.Name = "tsbAddCycle";
			this.tsbAddCycle.Size = new System.Drawing.Size(23, 22);
			this.tsbAddCycle.Text = "toolStripButton1";
			this.tsbAddCycle.Click += new System.EventHandler(this.tsbAddCycle_Click);
			// 
			// tsbDelCycle
			// 
			this.tsbDelCycle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDelCycle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelCycle.Name = "tsbDelCycle";
			this.tsbDelCycle.Size = new System.Drawing.Size(23, 22);
			this.tsbDelCycle.Text = "toolStripButton2";
			this.tsbDelCycle.Click += new System.EventHandler(this.tsbDelCycle_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tslCycle
			// 
			this.tslCycle.Name = "tslCycle";
			this.tslCycle.Size = new System.Drawing.Size(105, 22);
			this.tslCycle.Text = "   Початок періода:";
			// 
			// ulCycle
			// 
			appearance43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
			appearance43.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance43.FontData.SizeInPoints = 10F;
			appearance43.TextHAlignAsString = "Center";
			this.ulCycle.Appearance = appearance43;
			this.ulCycle.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
			this.ulCycle.Dock = System.Windows.Forms.DockStyle.Top;
			this.ulCycle.Location = new System.Drawing.Point(0, 0);
			this.ulCycle.Name = "ulCycle";
			this.ulCycle.Size = new System.Drawing.Size(295, 22);
			this.ulCycle.TabIndex = 0;
			this.ulCycle.Text = "Період графіка";
			this.ulCycle.UseAppStyling = false;
			// 
			// upNotEdit
			// 
			// 
			// upNotEdit.ClientArea
			// 
			this.upNotEdit.ClientArea.Controls.Add(this.ulReadOnlyMsg);
			this.upNotEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.upNotEdit.Location = new System.Drawing.Point(0, 231);
			this.upNotEdit.Name = "upNotEdit";
			this.upNotEdit.Size = new System.Drawing.Size(824, 26);
			this.upNotEdit.TabIndex = 3;
			// 
			// ulReadOnlyMsg
			// 
			appearance44.FontData.BoldAsString = "True";
			appearance44.FontData.SizeInPoints = 10F;
			appearance44.ForeColor = System.Drawing.Color.Red;
			appearance44.TextHAlignAsString = "Center";
			this.ulReadOnlyMsg.Appearance = appearance44;
			this.ulReadOnlyMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ulReadOnlyMsg.Location = new System.Drawing.Point(0, 0);
			this.ulReadOnlyMsg.Name = "ulReadOnlyMsg";
			this.ulReadOnlyMsg.Size = new System.Drawing.Size(824, 26);
			this.ulReadOnlyMsg.TabIndex = 0;
			this.ulReadOnlyMsg.Text = "Графік приймав участь у розрахунках - коригування заборонене";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(251, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AutoScroll = true;
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel1.Controls.Add(this.ultraPanel6);
			this.splitContainer1.Panel1.Controls.Add(this.splitter2);
			this.splitContainer1.Panel1.Controls.Add(this.ultraPanel5);
			this.splitContainer1.Panel1.Controls.Add(this.ulDetail);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
			this.splitContainer1.Panel2.Controls.Add(this.ultraPanel3);
			this.splitContainer1.Panel2.Controls.Add(this.upNotEdit);
			this.splitContainer1.Size = new System.Drawing.Size(824, 460);
			this.splitContainer1.SplitterDistance = 199;
			this.splitContainer1.TabIndex = 27;
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(302, 22);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 177);
			this.splitter2.TabIndex = 9;
			this.splitter2.TabStop = false;
			// 
			// Graphics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.ultraPanel1);
			this.Name = "Graphics";
			this.Size = new System.Drawing.Size(1075, 460);
			this.Load += new System.EventHandler(this.Graphics_Load);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugGraphic)).EndInit();
			this.gbWorkTime.ResumeLayout(false);
			this.gbWorkTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLongDay)).EndInit();
			this.upShortenDay.ClientArea.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudShortenLongDay)).EndInit();
			this.upGraphicDetail.ClientArea.ResumeLayout(false);
			this.upGraphicDetail.ClientArea.PerformLayout();
			this.ultraPanel6.ClientArea.ResumeLayout(false);
			this.ultraPanel6.ClientArea.PerformLayout();
			this.ultraPanel7.ClientArea.ResumeLayout(false);
			this.ultraPanel7.ClientArea.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewSingle1)).EndInit();
			this.pHandTime.ClientArea.ResumeLayout(false);
			this.pHandTime.ClientArea.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNightEnd_H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEvening_H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNightBeg_H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDay_H)).EndInit();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.ultraPanel5.ClientArea.ResumeLayout(false);
			this.ultraPanel5.ClientArea.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugPlan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.ultraPanel3.ClientArea.ResumeLayout(false);
			this.ultraPanel3.ClientArea.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.ultraPanel9.ClientArea.ResumeLayout(false);
			this.ultraPanel9.ClientArea.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uteGraphicPlan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGraphicPlanName)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.pCycleTime.ResumeLayout(false);
			this.pCycleTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNightEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEvening)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNightBeg)).EndInit();
			this.ultraPanel4.ClientArea.ResumeLayout(false);
			this.ultraPanel4.ClientArea.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uccBegin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugCycle)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.upNotEdit.ClientArea.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
