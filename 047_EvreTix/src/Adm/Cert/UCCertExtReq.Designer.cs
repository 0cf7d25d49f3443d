namespace EvreTix.Adm.Cert
{
	partial class UCCertExtReq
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImpDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Edrpou");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgDept");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Drfo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PersName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Position");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReqType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMail");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Diffs");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IJCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SttInsp");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SttGate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocsCnt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SttInspName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SttGateName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ArcStt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ArcFolder");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ArcComment");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WasOpened");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AdmRegComment");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignerInfo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateStart");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateEnd");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OldCertDateEnd");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RcvKvt1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RcvKvt2");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IssuerID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReIssue");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HaveMoney");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AutoProlong");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsKeyInDevice");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsSmartId");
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
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ugReq = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.dteTimeTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.dteTimeFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.uceAnswer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbAccRej = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ulblPer = new Infragistics.Win.Misc.UltraLabel();
			this.cbStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.dteDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.dteDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugReq)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dteTimeTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteTimeFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceAnswer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAccRej)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteDateFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteDateTo)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ugReq);
			this.ultraPanel1.ClientArea.Controls.Add(this.panel1);
			this.ultraPanel1.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(992, 565);
			this.ultraPanel1.TabIndex = 25;
			// 
			// ugReq
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugReq.DisplayLayout.Appearance = appearance1;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.Caption = "Отримано";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.Header.Caption = "ЄДРПОУ";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 79;
			ultraGridColumn4.Header.Caption = "Найменування";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 158;
			ultraGridColumn5.Header.Caption = "Філія";
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Width = 39;
			ultraGridColumn6.Header.Caption = "ДРФО";
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn7.Header.Caption = "П.І.Б.";
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Width = 139;
			ultraGridColumn8.Header.Caption = "Посада";
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn8.Width = 84;
			ultraGridColumn9.Header.Caption = "Призначення";
			ultraGridColumn9.Header.VisiblePosition = 8;
			ultraGridColumn9.Width = 86;
			ultraGridColumn10.Header.Caption = "Електронна пошта";
			ultraGridColumn10.Header.VisiblePosition = 9;
			ultraGridColumn11.Header.Caption = "Ім'я файлу";
			ultraGridColumn11.Header.VisiblePosition = 10;
			ultraGridColumn12.Header.Caption = "Наявні зміни";
			ultraGridColumn12.Header.VisiblePosition = 11;
			ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn12.Width = 77;
			ultraGridColumn13.Header.VisiblePosition = 12;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn14.Header.VisiblePosition = 13;
			ultraGridColumn14.Hidden = true;
			ultraGridColumn15.Header.VisiblePosition = 14;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn16.Header.Caption = "Наявні додатки";
			ultraGridColumn16.Header.VisiblePosition = 15;
			ultraGridColumn16.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn16.Width = 94;
			ultraGridColumn17.Header.Caption = "Адміністратор";
			ultraGridColumn17.Header.VisiblePosition = 16;
			ultraGridColumn18.Header.Caption = "Шлюз";
			ultraGridColumn18.Header.VisiblePosition = 17;
			ultraGridColumn19.Header.Caption = "Архів стан";
			ultraGridColumn19.Header.VisiblePosition = 18;
			appearance2.TextHAlignAsString = "Right";
			ultraGridColumn20.CellAppearance = appearance2;
			ultraGridColumn20.Header.Caption = "Тека";
			ultraGridColumn20.Header.VisiblePosition = 19;
			ultraGridColumn21.Header.Caption = "Коментар";
			ultraGridColumn21.Header.VisiblePosition = 20;
			ultraGridColumn21.Width = 361;
			ultraGridColumn22.Header.VisiblePosition = 21;
			ultraGridColumn22.Hidden = true;
			ultraGridColumn23.Header.Caption = "Коментар АР";
			ultraGridColumn23.Header.VisiblePosition = 22;
			ultraGridColumn23.Width = 361;
			ultraGridColumn24.Header.Caption = "Підпис АР";
			ultraGridColumn24.Header.VisiblePosition = 24;
			ultraGridColumn24.Width = 160;
			ultraGridColumn25.Header.Caption = "Початок дії";
			ultraGridColumn25.Header.VisiblePosition = 25;
			ultraGridColumn26.Header.Caption = "Кінець дії";
			ultraGridColumn26.Header.VisiblePosition = 26;
			ultraGridColumn27.Header.Caption = "Діючий сертифікат";
			ultraGridColumn27.Header.VisiblePosition = 27;
			ultraGridColumn28.Format = "dd.MM.yy HH:mm";
			ultraGridColumn28.Header.Caption = "Квитанція №1";
			ultraGridColumn28.Header.VisiblePosition = 28;
			ultraGridColumn29.Format = "dd.MM.yy HH:mm";
			ultraGridColumn29.Header.Caption = "Квитанція №2";
			ultraGridColumn29.Header.VisiblePosition = 29;
			ultraGridColumn30.Header.Caption = "Видавець";
			ultraGridColumn30.Header.VisiblePosition = 23;
			ultraGridColumn31.Header.Caption = "Перевидача";
			ultraGridColumn31.Header.VisiblePosition = 30;
			ultraGridColumn31.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn32.Header.VisiblePosition = 31;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn33.Header.Caption = "Буде погоджено";
			ultraGridColumn33.Header.VisiblePosition = 32;
			ultraGridColumn33.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn34.Header.Caption = "Захищений носій";
			ultraGridColumn34.Header.VisiblePosition = 33;
			ultraGridColumn34.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn35.Header.Caption = "CloudKey";
			ultraGridColumn35.Header.VisiblePosition = 34;
			ultraGridColumn35.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn35.Width = 113;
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
			ultraGridColumn23,
			ultraGridColumn24,
			ultraGridColumn25,
			ultraGridColumn26,
			ultraGridColumn27,
			ultraGridColumn28,
			ultraGridColumn29,
			ultraGridColumn30,
			ultraGridColumn31,
			ultraGridColumn32,
			ultraGridColumn33,
			ultraGridColumn34,
			ultraGridColumn35});
			ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridBand1.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
			ultraGridBand1.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugReq.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugReq.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugReq.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.ugReq.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugReq.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.ugReq.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugReq.DisplayLayout.GroupByBox.Hidden = true;
			this.ugReq.DisplayLayout.GroupByBox.Prompt = " ";
			this.ugReq.DisplayLayout.MaxColScrollRegions = 1;
			this.ugReq.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugReq.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugReq.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ugReq.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugReq.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugReq.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugReq.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugReq.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ugReq.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugReq.DisplayLayout.Override.CellAppearance = appearance8;
			this.ugReq.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugReq.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ugReq.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			this.ugReq.DisplayLayout.Override.GroupByRowDescriptionMask = "[value]";
			appearance10.TextHAlignAsString = "Left";
			this.ugReq.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ugReq.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugReq.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
			this.ugReq.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ugReq.DisplayLayout.Override.RowAppearance = appearance11;
			this.ugReq.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugReq.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ugReq.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugReq.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugReq.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugReq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugReq.Location = new System.Drawing.Point(0, 34);
			this.ugReq.Name = "ugReq";
			this.ugReq.Size = new System.Drawing.Size(992, 531);
			this.ugReq.TabIndex = 0;
			this.ugReq.Text = "ultraGrid1";
			this.ugReq.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugReq_InitializeRow);
			this.ugReq.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugReq_AfterSelectChange);
			this.ugReq.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugReq_DoubleClickCell);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.dteTimeTo);
			this.panel1.Controls.Add(this.dteTimeFrom);
			this.panel1.Controls.Add(this.uceAnswer);
			this.panel1.Controls.Add(this.cbAccRej);
			this.panel1.Controls.Add(this.ulblPer);
			this.panel1.Controls.Add(this.cbStatus);
			this.panel1.Controls.Add(this.dteDateFrom);
			this.panel1.Controls.Add(this.dteDateTo);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(992, 34);
			this.panel1.TabIndex = 21;
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(698, 10);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(8, 14);
			this.ultraLabel3.TabIndex = 18;
			this.ultraLabel3.Text = "-";
			// 
			// dteTimeTo
			// 
			this.dteTimeTo.DateTime = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
			this.dteTimeTo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.dteTimeTo.Location = new System.Drawing.Point(826, 6);
			this.dteTimeTo.MaskInput = "{time}";
			this.dteTimeTo.Name = "dteTimeTo";
			this.dteTimeTo.Size = new System.Drawing.Size(80, 21);
			this.dteTimeTo.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.dteTimeTo.TabIndex = 16;
			this.dteTimeTo.Value = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
			// 
			// dteTimeFrom
			// 
			this.dteTimeFrom.DateTime = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
			this.dteTimeFrom.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.dteTimeFrom.Location = new System.Drawing.Point(612, 6);
			this.dteTimeFrom.MaskInput = "{time}";
			this.dteTimeFrom.Name = "dteTimeFrom";
			this.dteTimeFrom.Size = new System.Drawing.Size(80, 21);
			this.dteTimeFrom.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.dteTimeFrom.TabIndex = 15;
			this.dteTimeFrom.Value = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
			// 
			// uceAnswer
			// 
			this.uceAnswer.AutoSize = true;
			this.uceAnswer.Location = new System.Drawing.Point(190, 8);
			this.uceAnswer.Name = "uceAnswer";
			this.uceAnswer.Size = new System.Drawing.Size(172, 17);
			this.uceAnswer.TabIndex = 14;
			this.uceAnswer.Text = "Очікується відповідь клієнта";
			this.uceAnswer.CheckedChanged += new System.EventHandler(this.uceAnswer_CheckedChanged);
			// 
			// cbAccRej
			// 
			this.cbAccRej.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem1.DataValue = "ValueListItem0";
			valueListItem1.DisplayText = "Всі";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Погоджено";
			valueListItem3.DataValue = "ValueListItem2";
			valueListItem3.DisplayText = "Відхилено";
			this.cbAccRej.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3});
			this.cbAccRej.Location = new System.Drawing.Point(190, 6);
			this.cbAccRej.Name = "cbAccRej";
			this.cbAccRej.Size = new System.Drawing.Size(110, 21);
			this.cbAccRej.TabIndex = 13;
			this.cbAccRej.AfterCloseUp += new System.EventHandler(this.combo_AfterCloseUp);
			// 
			// ulblPer
			// 
			this.ulblPer.AutoSize = true;
			this.ulblPer.Location = new System.Drawing.Point(417, 10);
			this.ulblPer.Name = "ulblPer";
			this.ulblPer.Size = new System.Drawing.Size(58, 14);
			this.ulblPer.TabIndex = 12;
			this.ulblPer.Text = "За період:";
			// 
			// cbStatus
			// 
			this.cbStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem4.DataValue = "ValueListItem0";
			valueListItem4.DisplayText = "Вхідні";
			valueListItem5.DataValue = "ValueListItem1";
			valueListItem5.DisplayText = "Архів";
			this.cbStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem4,
			valueListItem5});
			this.cbStatus.Location = new System.Drawing.Point(71, 6);
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.Size = new System.Drawing.Size(110, 21);
			this.cbStatus.TabIndex = 11;
			this.cbStatus.AfterCloseUp += new System.EventHandler(this.combo_AfterCloseUp);
			// 
			// dteDateFrom
			// 
			this.dteDateFrom.DateTime = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
			this.dteDateFrom.Location = new System.Drawing.Point(498, 6);
			this.dteDateFrom.Name = "dteDateFrom";
			this.dteDateFrom.Size = new System.Drawing.Size(108, 21);
			this.dteDateFrom.TabIndex = 2;
			this.dteDateFrom.Value = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
			// 
			// dteDateTo
			// 
			this.dteDateTo.DateTime = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
			this.dteDateTo.Location = new System.Drawing.Point(712, 6);
			this.dteDateTo.Name = "dteDateTo";
			this.dteDateTo.Size = new System.Drawing.Size(108, 21);
			this.dteDateTo.TabIndex = 1;
			this.dteDateTo.Value = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(29, 10);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(33, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Стан:";
			// 
			// UCCertExtReq
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraPanel1);
			this.Name = "UCCertExtReq";
			this.Size = new System.Drawing.Size(992, 565);
			this.Load += new System.EventHandler(this.UCCertExtReq_Load);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugReq)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dteTimeTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteTimeFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceAnswer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAccRej)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteDateFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteDateTo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraLabel ulblPer;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbStatus;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDateFrom;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDateTo;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugReq;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbAccRej;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAnswer;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteTimeFrom;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteTimeTo;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
	}
}
