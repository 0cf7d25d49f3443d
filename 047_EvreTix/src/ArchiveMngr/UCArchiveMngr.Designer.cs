namespace EvreTix.ArchiveMngr
{
    partial class UCArchiveMngr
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ARCH_IDENT", -1, null, 107637579, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRT_DATE", -1, null, 107637579, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PRG_VERSION", -1, null, 107637579, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOC_DATE_BEG", -1, null, 107637580, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOC_DATE_END", -1, null, 107637580, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ARCH_NAME", -1, null, 107637579, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ARCH_COMMENT", -1, null, 107637579, 6, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ARCH_PATH", -1, null, 107637579, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ARCH_STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ARCH_STATUSNAME", 0, null, 107637579, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Архів", 107637579);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 107637580);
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("bt_SelFolder");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.uGridArch = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uCmbPeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uChAuto = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel2 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.uBtStart = new DevExpress.XtraEditors.SimpleButton();
            this.uBtnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.uBtnDel = new DevExpress.XtraEditors.SimpleButton();
            this.uBtnAct = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uGridArch)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChAuto)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // uGridArch
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridArch.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.Caption = "Ідентифікатор";
            ultraGridColumn3.Width = 250;
            ultraGridColumn4.Format = "dd/MM/yyyy HH:mm";
            ultraGridColumn4.Header.Caption = "Дата створення";
            ultraGridColumn5.Header.Caption = "Версія";
            ultraGridColumn6.Header.Caption = "з";
            ultraGridColumn7.Header.Caption = "по";
            ultraGridColumn8.Header.Caption = "Найменування";
            ultraGridColumn9.Header.Caption = "Коментар";
            ultraGridColumn10.Header.Caption = "Шлях до архіву";
            ultraGridColumn10.Width = 200;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn12.Header.Caption = "Статус";
            ultraGridColumn12.Width = 110;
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
            ultraGridColumn12});
            ultraGridGroup1.Key = "Архів";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.Header.Caption = "Документи";
            ultraGridGroup2.Key = "NewGroup1";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
            this.uGridArch.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridArch.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridArch.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridArch.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridArch.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.uGridArch.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridArch.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridArch.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.uGridArch.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridArch.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridArch.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridArch.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uGridArch.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGridArch.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridArch.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGridArch.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridArch.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.uGridArch.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.uGridArch.DisplayLayout.Override.CellAppearance = appearance8;
            this.uGridArch.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridArch.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridArch.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.uGridArch.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.uGridArch.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridArch.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.uGridArch.DisplayLayout.Override.RowAppearance = appearance11;
            this.uGridArch.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridArch.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.uGridArch.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridArch.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridArch.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGridArch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridArch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridArch.Location = new System.Drawing.Point(0, 143);
            this.uGridArch.Name = "uGridArch";
            this.uGridArch.Size = new System.Drawing.Size(836, 119);
            this.uGridArch.TabIndex = 0;
            this.uGridArch.Text = "ultraGrid1";
            this.uGridArch.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.uGridArch.AfterRowActivate += new System.EventHandler(this.uGridArch_AfterRowActivate);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uGridArch);
            this.panel1.Controls.Add(this.panelTop);
            this.panel1.Controls.Add(this.zvitColorLabel1);
            this.panel1.Controls.Add(this.panelBottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(836, 299);
            this.panel1.TabIndex = 1;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panel3);
            this.panelTop.Controls.Add(this.ultraGroupBox1);
            this.panelTop.Controls.Add(this.uChAuto);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 6);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(836, 137);
            this.panelTop.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(604, 26);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 70);
            this.panel3.TabIndex = 7;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uBtStart);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.uCmbPeriod);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.uTEPath);
            this.ultraGroupBox1.Location = new System.Drawing.Point(6, 26);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(592, 101);
            this.ultraGroupBox1.TabIndex = 6;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(16, 19);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "За періодом:";
            // 
            // uCmbPeriod
            // 
            this.uCmbPeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "1";
            valueListItem1.DisplayText = "Місяць";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "Квартал";
            valueListItem3.DataValue = "3";
            valueListItem3.DisplayText = "Рік";
            this.uCmbPeriod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uCmbPeriod.Location = new System.Drawing.Point(400, 13);
            this.uCmbPeriod.Name = "uCmbPeriod";
            this.uCmbPeriod.Size = new System.Drawing.Size(183, 21);
            this.uCmbPeriod.TabIndex = 4;
            this.uCmbPeriod.ValueChanged += new System.EventHandler(this.uCmbPeriod_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 49);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(127, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Шлях зберігання архіву";
            // 
            // uTEPath
            // 
            this.uTEPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.uTEPath.Appearance = appearance13;
            this.uTEPath.AutoSize = false;
            this.uTEPath.BackColor = System.Drawing.SystemColors.ButtonFace;
            editorButton1.Key = "bt_SelFolder";
            editorButton1.Text = "...";
            this.uTEPath.ButtonsRight.Add(editorButton1);
            this.uTEPath.Location = new System.Drawing.Point(228, 43);
            this.uTEPath.Name = "uTEPath";
            this.uTEPath.ReadOnly = true;
            this.uTEPath.Size = new System.Drawing.Size(355, 21);
            this.uTEPath.TabIndex = 0;
            this.uTEPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor1_EditorButtonClick);
            // 
            // uChAuto
            // 
            this.uChAuto.AutoSize = true;
            this.uChAuto.Location = new System.Drawing.Point(6, 4);
            this.uChAuto.Name = "uChAuto";
            this.uChAuto.Size = new System.Drawing.Size(132, 17);
            this.uChAuto.TabIndex = 3;
            this.uChAuto.Text = "Архівування періодів";
            this.uChAuto.CheckedChanged += new System.EventHandler(this.uChAuto_CheckedChanged);
            // 
            // zvitColorLabel1
            // 
            appearance14.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance14;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(836, 6);
            this.zvitColorLabel1.TabIndex = 4;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.uBtnAct);
            this.panelBottom.Controls.Add(this.uBtnDel);
            this.panelBottom.Controls.Add(this.uBtnAdd);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 262);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(836, 37);
            this.panelBottom.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 299);
            this.panel2.TabIndex = 2;
            this.panel2.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            // 
            // uBtStart
            // 
            this.uBtStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uBtStart.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.uBtStart.Appearance.Options.UseFont = true;
            this.uBtStart.AutoWidthInLayoutControl = true;
            this.uBtStart.Location = new System.Drawing.Point(400, 70);
            this.uBtStart.Name = "uBtStart";
            this.uBtStart.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtStart.Size = new System.Drawing.Size(183, 25);
            this.uBtStart.TabIndex = 11;
            this.uBtStart.Text = "Розпочати архівування";
            this.uBtStart.Click += new System.EventHandler(this.uBtStart_Click);
            // 
            // uBtnAdd
            // 
            this.uBtnAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.uBtnAdd.Appearance.Options.UseFont = true;
            this.uBtnAdd.Location = new System.Drawing.Point(8, 6);
            this.uBtnAdd.Name = "uBtnAdd";
            this.uBtnAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtnAdd.Size = new System.Drawing.Size(130, 25);
            this.uBtnAdd.TabIndex = 9;
            this.uBtnAdd.Text = "Додати існуючий";
            this.uBtnAdd.Click += new System.EventHandler(this.uBtnAdd_Click);
            // 
            // uBtnDel
            // 
            this.uBtnDel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.uBtnDel.Appearance.Options.UseFont = true;
            this.uBtnDel.Location = new System.Drawing.Point(154, 6);
            this.uBtnDel.Name = "uBtnDel";
            this.uBtnDel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtnDel.Size = new System.Drawing.Size(130, 25);
            this.uBtnDel.TabIndex = 10;
            this.uBtnDel.Text = "Видалити";
            this.uBtnDel.Click += new System.EventHandler(this.uBtnDel_Click);
            // 
            // uBtnAct
            // 
            this.uBtnAct.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.uBtnAct.Appearance.Options.UseFont = true;
            this.uBtnAct.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uBtnAct.Location = new System.Drawing.Point(301, 6);
            this.uBtnAct.Name = "uBtnAct";
            this.uBtnAct.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtnAct.Size = new System.Drawing.Size(130, 25);
            this.uBtnAct.TabIndex = 2;
            this.uBtnAct.Text = "Підключити";
            this.uBtnAct.Click += new System.EventHandler(this.uBtnAct_Click);
            // 
            // UCArchiveMngr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "UCArchiveMngr";
            this.Size = new System.Drawing.Size(846, 299);
            ((System.ComponentModel.ISupportInitialize)(this.uGridArch)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChAuto)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid uGridArch;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChAuto;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panelTop;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCmbPeriod;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEPath;
        private System.Windows.Forms.Panel panelBottom;
        private DevExpress.XtraEditors.SimpleButton uBtStart;
        private DevExpress.XtraEditors.SimpleButton uBtnAct;
        private DevExpress.XtraEditors.SimpleButton uBtnDel;
        private DevExpress.XtraEditors.SimpleButton uBtnAdd;
    }
}
