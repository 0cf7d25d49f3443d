namespace ZvitDocFlowGUI.Rst
{
    partial class FormDocParams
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::Infragistics.Win.Appearance appearance1 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.ValueListItem valueListItem1 = new global::Infragistics.Win.ValueListItem();
            global::Infragistics.Win.ValueListItem valueListItem2 = new global::Infragistics.Win.ValueListItem();
            global::Infragistics.Win.ValueListItem valueListItem3 = new global::Infragistics.Win.ValueListItem();
            global::Infragistics.Win.Appearance appearance2 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new global::Infragistics.Win.UltraWinGrid.UltraGridBand("DOCPARAMS", -1);
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("XCHGCODE");
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("XCHGNAME", -1, null, 676993469, 1, 0);
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("TIMELIMIT", -1, null, 676993469, 2, 0, 1, global::Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
            global::Infragistics.Win.Appearance appearance3 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDEMAIL", -1, null, 676993470, 0, 0);
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAILADDR", -1, null, 676993470, 1, 0);
            global::Infragistics.Win.Appearance appearance4 = new global::Infragistics.Win.Appearance("...");
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormDocParams));
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSMS", -1, null, 676993470, 2, 0);
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("SMSADDR", -1, null, 676993470, 3, 0);
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("HASLIMIT", -1, null, 676993469, 0, 0);
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTENAME", -1, null, 0, global::Infragistics.Win.UltraWinGrid.SortIndicator.None, true);
            global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn("SDOCTYPE");
            global::Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Контроль часу отбробки", 676993469);
            global::Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Надсилати повідомлення про перевищення часу", 676993470);
            global::Infragistics.Win.Appearance appearance5 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance6 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance7 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance8 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance9 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance10 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance11 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance12 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance13 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance14 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance15 = new global::Infragistics.Win.Appearance();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.uceMailErrors = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbSubscribe = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceEvents = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceErrors = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uteEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblChangeRoute = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.opsXchgMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.bsLimData = new System.Windows.Forms.BindingSource(this.components);
            this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
            this.ugLim = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceMailErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSubscribe)).BeginInit();
            this.ugbSubscribe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opsXchgMode)).BeginInit();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsLimData)).BeginInit();
            this.pnlMain.ClientArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugLim)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.uceMailErrors);
            this.pnlHeader.Controls.Add(this.ugbSubscribe);
            this.pnlHeader.Controls.Add(this.lblChangeRoute);
            this.pnlHeader.Controls.Add(this.label1);
            this.pnlHeader.Controls.Add(this.opsXchgMode);
            this.pnlHeader.Controls.Add(this.lblCpt);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(910, 143);
            this.pnlHeader.TabIndex = 3;
            // 
            // uceMailErrors
            // 
            this.uceMailErrors.AutoSize = true;
            this.uceMailErrors.Location = new System.Drawing.Point(640, 3);
            this.uceMailErrors.Name = "uceMailErrors";
            this.uceMailErrors.Size = new System.Drawing.Size(187, 17);
            this.uceMailErrors.TabIndex = 4;
            this.uceMailErrors.Text = "Відправляти помилки на пошту";
            this.uceMailErrors.CheckedChanged += new System.EventHandler(this.uceMailErrors_CheckedChanged);
            // 
            // ugbSubscribe
            // 
            this.ugbSubscribe.Controls.Add(this.uceEvents);
            this.ugbSubscribe.Controls.Add(this.uceErrors);
            this.ugbSubscribe.Controls.Add(this.ultraLabel1);
            this.ugbSubscribe.Controls.Add(this.uteEmail);
            this.ugbSubscribe.Location = new System.Drawing.Point(628, 12);
            this.ugbSubscribe.Name = "ugbSubscribe";
            this.ugbSubscribe.Size = new System.Drawing.Size(270, 113);
            this.ugbSubscribe.TabIndex = 7;
            // 
            // uceEvents
            // 
            this.uceEvents.Location = new System.Drawing.Point(12, 87);
            this.uceEvents.Name = "uceEvents";
            this.uceEvents.Size = new System.Drawing.Size(120, 20);
            this.uceEvents.TabIndex = 3;
            this.uceEvents.Text = "Інші події";
            // 
            // uceErrors
            // 
            this.uceErrors.Location = new System.Drawing.Point(12, 61);
            this.uceErrors.Name = "uceErrors";
            this.uceErrors.Size = new System.Drawing.Size(120, 20);
            this.uceErrors.TabIndex = 2;
            this.uceErrors.Text = "Помилки";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "E-mail:";
            // 
            // uteEmail
            // 
            this.uteEmail.Location = new System.Drawing.Point(12, 34);
            this.uteEmail.Name = "uteEmail";
            this.uteEmail.Size = new System.Drawing.Size(243, 21);
            this.uteEmail.TabIndex = 0;
            // 
            // lblChangeRoute
            // 
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.lblChangeRoute.Appearance = appearance1;
            this.lblChangeRoute.AutoSize = true;
            this.lblChangeRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblChangeRoute.Location = new System.Drawing.Point(24, 118);
            this.lblChangeRoute.Name = "lblChangeRoute";
            this.lblChangeRoute.Size = new System.Drawing.Size(469, 17);
            this.lblChangeRoute.TabIndex = 6;
            this.lblChangeRoute.Text = "Увага! У зв\'язку зі зміною коду доступу вам необхідно змінити маршрут.";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(910, 1);
            this.label1.TabIndex = 5;
            // 
            // opsXchgMode
            // 
            this.opsXchgMode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "Реєстрація - Відправка зареєстрованих контрагенту";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Узгодження з контрагентом - Реєстрація - Відправка зареєстрованих контрагенту";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Тільки реєстрація";
            this.opsXchgMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.opsXchgMode.ItemSpacingVertical = 8;
            this.opsXchgMode.Location = new System.Drawing.Point(24, 40);
            this.opsXchgMode.Name = "opsXchgMode";
            this.opsXchgMode.Size = new System.Drawing.Size(729, 72);
            this.opsXchgMode.TabIndex = 4;
            this.opsXchgMode.ValueChanged += new System.EventHandler(this.opsXchgMode_ValueChanged);
            // 
            // lblCpt
            // 
            this.lblCpt.AutoSize = true;
            this.lblCpt.Location = new System.Drawing.Point(8, 16);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new System.Drawing.Size(378, 14);
            this.lblCpt.TabIndex = 3;
            this.lblCpt.Text = "Порядок обміну документами при використанні Автоматичної обробки";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btOK);
            this.pnlFooter.Controls.Add(this.btCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 569);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(910, 38);
            this.pnlFooter.TabIndex = 4;
            // 
            // btOK
            // 
            this.btOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOK.Appearance.Options.UseFont = true;
            this.btOK.AutoWidthInLayoutControl = true;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(738, 8);
            this.btOK.Name = "btOK";
            this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "ОК";
            // 
            // btCancel
            // 
            this.btCancel.AllowFocus = false;
            this.btCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(826, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Скасувати";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Padding = new System.Drawing.Size(8, 8);
            this.ultraLabel2.Size = new System.Drawing.Size(910, 30);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Контроль обробки";
            // 
            // bsLimData
            // 
            this.bsLimData.DataSource = typeof(ZvitData.DFDocsPrmDS.DOCPARAMSDataTable);
            // 
            // pnlMain
            // 
            // 
            // pnlMain.ClientArea
            // 
            this.pnlMain.ClientArea.Controls.Add(this.ugLim);
            this.pnlMain.ClientArea.Controls.Add(this.ultraLabel2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 143);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(910, 426);
            this.pnlMain.TabIndex = 7;
            // 
            // ugLim
            // 
            this.ugLim.DataSource = this.bsLimData;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugLim.DisplayLayout.Appearance = appearance2;
            this.ugLim.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeaderLines = 3;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.Header.Caption = "Документ";
            ultraGridColumn2.Width = 342;
            appearance3.TextHAlignAsString = "Right";
            ultraGridColumn3.CellAppearance = appearance3;
            ultraGridColumn3.Header.Caption = "Ліміт\r\nчасу\r\n(год)";
            ultraGridColumn3.MaxWidth = 75;
            ultraGridColumn3.MinWidth = 65;
            ultraGridColumn3.Width = 65;
            ultraGridColumn4.Header.Caption = "";
            ultraGridColumn4.MaxWidth = 32;
            ultraGridColumn4.MinWidth = 32;
            ultraGridColumn4.Width = 32;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.Tag = "...";
            ultraGridColumn5.CellButtonAppearance = appearance4;
            ultraGridColumn5.Header.Caption = "На адресу\r\nелектронної\r\nпошти";
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn5.Width = 422;
            ultraGridColumn6.Header.Caption = "";
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.MaxWidth = 32;
            ultraGridColumn6.MinWidth = 32;
            ultraGridColumn6.Width = 32;
            ultraGridColumn7.Header.Caption = "СМС\r\nна мобільний\r\nтелефон";
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 108;
            ultraGridColumn8.Header.Caption = "";
            ultraGridColumn8.MaxWidth = 32;
            ultraGridColumn8.MinWidth = 32;
            ultraGridColumn8.Width = 32;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 10;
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
            ultraGridColumn11});
            ultraGridGroup1.Header.Caption = "Контроль часу обробки";
            ultraGridGroup1.Key = "Контроль часу отбробки";
            ultraGridGroup2.Key = "Надсилати повідомлення про перевищення часу";
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
            ultraGridBand1.Override.GroupByRowDescriptionMask = "[value]";
            ultraGridBand1.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OncePerGroupedRowIsland;
            this.ugLim.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugLim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugLim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.ugLim.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugLim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.ugLim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugLim.DisplayLayout.GroupByBox.Hidden = true;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugLim.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.ugLim.DisplayLayout.MaxColScrollRegions = 1;
            this.ugLim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugLim.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugLim.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.ugLim.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugLim.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugLim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugLim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.ugLim.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            this.ugLim.DisplayLayout.Override.CellAppearance = appearance11;
            this.ugLim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugLim.DisplayLayout.Override.CellPadding = 0;
            this.ugLim.DisplayLayout.Override.DefaultRowHeight = 24;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.ugLim.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            this.ugLim.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
            appearance13.TextHAlignAsString = "Center";
            appearance13.TextVAlignAsString = "Middle";
            this.ugLim.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.ugLim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugLim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.ugLim.DisplayLayout.Override.RowAppearance = appearance14;
            this.ugLim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugLim.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.ugLim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugLim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugLim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugLim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugLim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugLim.Location = new System.Drawing.Point(0, 30);
            this.ugLim.Name = "ugLim";
            this.ugLim.Size = new System.Drawing.Size(910, 396);
            this.ugLim.TabIndex = 7;
            this.ugLim.Text = "ultraGrid1";
            // 
            // FormDocParams
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 607);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDocParams";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Налаштування обміну документами";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDocParams_FormClosing);
            this.Shown += new System.EventHandler(this.FormDocParams_Shown);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceMailErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSubscribe)).EndInit();
            this.ugbSubscribe.ResumeLayout(false);
            this.ugbSubscribe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opsXchgMode)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsLimData)).EndInit();
            this.pnlMain.ClientArea.ResumeLayout(false);
            this.pnlMain.ClientArea.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugLim)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opsXchgMode;
        private Infragistics.Win.Misc.UltraLabel lblCpt;
        private System.Windows.Forms.Panel pnlFooter;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.BindingSource bsLimData;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraLabel lblChangeRoute;
        private Infragistics.Win.Misc.UltraPanel pnlMain;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugLim;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceMailErrors;
        private Infragistics.Win.Misc.UltraGroupBox ugbSubscribe;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceEvents;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceErrors;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteEmail;
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
