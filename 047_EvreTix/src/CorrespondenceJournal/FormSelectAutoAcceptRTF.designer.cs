namespace EvreTix.CorrespondenceJournal
{
    partial class FormSelectAutoAcceptRTF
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANKST", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PTNEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PTNNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTOPERDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASHDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PINDTAXNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXPDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANKST_CHILD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANKST_BANKST_CHILD");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANKST_BANKST_CHILD", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUSNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CADES");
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UT_Main");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Group");
            this.FormSellectAutoAcceptRTF_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ub_Ok = new DevExpress.XtraEditors.SimpleButton();
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.ug_DocPartner = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FormSellectAutoAcceptRTF_Fill_Panel.ClientArea.SuspendLayout();
            this.FormSellectAutoAcceptRTF_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ug_DocPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // FormSellectAutoAcceptRTF_Fill_Panel
            // 
            // 
            // FormSellectAutoAcceptRTF_Fill_Panel.ClientArea
            // 
            this.FormSellectAutoAcceptRTF_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.FormSellectAutoAcceptRTF_Fill_Panel.ClientArea.Controls.Add(this.ug_DocPartner);
            this.FormSellectAutoAcceptRTF_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormSellectAutoAcceptRTF_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormSellectAutoAcceptRTF_Fill_Panel.Location = new System.Drawing.Point(0, 68);
            this.FormSellectAutoAcceptRTF_Fill_Panel.Name = "FormSellectAutoAcceptRTF_Fill_Panel";
            this.FormSellectAutoAcceptRTF_Fill_Panel.Size = new System.Drawing.Size(852, 434);
            this.FormSellectAutoAcceptRTF_Fill_Panel.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ub_Ok);
            this.panel1.Controls.Add(this.ultraButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 388);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(852, 46);
            this.panel1.TabIndex = 5;
            // 
            // ub_Ok
            // 
            this.ub_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ub_Ok.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ub_Ok.Appearance.Options.UseFont = true;
            this.ub_Ok.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ub_Ok.Location = new System.Drawing.Point(662, 11);
            this.ub_Ok.Name = "ub_Ok";
            this.ub_Ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ub_Ok.Size = new System.Drawing.Size(75, 23);
            this.ub_Ok.TabIndex = 2;
            this.ub_Ok.Text = "ОК";
            this.ub_Ok.Click += new System.EventHandler(this.ub_Ok_Click);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ultraButton1.Appearance.Options.UseFont = true;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton1.Location = new System.Drawing.Point(753, 11);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 3;
            this.ultraButton1.Text = "Скасувати";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // ug_DocPartner
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ug_DocPartner.DisplayLayout.Appearance = appearance1;
            this.ug_DocPartner.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 29;
            ultraGridColumn4.Header.Caption = "Напрямок";
            ultraGridColumn4.MinWidth = 25;
            ultraGridColumn4.Width = 31;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 16;
            ultraGridColumn6.Format = "dd.MM.yyyy";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 123;
            ultraGridColumn7.Header.Caption = "Код";
            ultraGridColumn7.MinWidth = 25;
            ultraGridColumn7.Width = 67;
            ultraGridColumn8.Header.Caption = "ЄДРПОУ";
            ultraGridColumn8.MinWidth = 50;
            ultraGridColumn8.Width = 77;
            ultraGridColumn9.Header.Caption = "Найменування";
            ultraGridColumn9.MinWidth = 25;
            ultraGridColumn9.Width = 42;
            ultraGridColumn10.Header.Caption = "Найменування";
            ultraGridColumn10.MinWidth = 50;
            ultraGridColumn10.Width = 78;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn11.Header.Caption = "Дата створення";
            ultraGridColumn11.MinWidth = 50;
            ultraGridColumn11.Width = 76;
            ultraGridColumn12.Header.VisiblePosition = 12;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 53;
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.MinWidth = 100;
            ultraGridColumn13.Width = 178;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 30;
            ultraGridColumn15.Header.Caption = "Код";
            ultraGridColumn15.MinWidth = 50;
            ultraGridColumn15.Width = 76;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 32;
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 32;
            ultraGridColumn18.Header.Caption = "Філія";
            ultraGridColumn18.MinWidth = 20;
            ultraGridColumn18.Width = 51;
            ultraGridColumn19.Header.Caption = "ІПН";
            ultraGridColumn19.MinWidth = 50;
            ultraGridColumn19.Width = 92;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 33;
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 35;
            ultraGridColumn22.Header.Caption = "Підписант";
            ultraGridColumn22.MinWidth = 20;
            ultraGridColumn22.Width = 51;
            ultraGridColumn23.Header.VisiblePosition = 22;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 37;
            ultraGridColumn25.Header.VisiblePosition = 23;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.Caption = "Статус";
            ultraGridColumn26.Width = 53;
            ultraGridColumn27.Header.VisiblePosition = 25;
            ultraGridColumn27.Width = 137;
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
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
            ultraGridBand1.Override.GroupByRowDescriptionMask = "[value]";
            ultraGridColumn28.Header.VisiblePosition = 0;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 90;
            ultraGridColumn29.Header.VisiblePosition = 1;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 107;
            ultraGridColumn30.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn30.Header.VisiblePosition = 3;
            ultraGridColumn30.MinWidth = 100;
            ultraGridColumn30.Width = 195;
            ultraGridColumn31.Header.VisiblePosition = 2;
            ultraGridColumn31.MinWidth = 100;
            ultraGridColumn31.Width = 636;
            ultraGridColumn32.Header.VisiblePosition = 4;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 128;
            ultraGridColumn33.Header.VisiblePosition = 5;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 159;
            ultraGridColumn34.Header.VisiblePosition = 6;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 152;
            ultraGridColumn35.Header.VisiblePosition = 7;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.Width = 50;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35});
            this.ug_DocPartner.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ug_DocPartner.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ug_DocPartner.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ug_DocPartner.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ug_DocPartner.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ug_DocPartner.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ug_DocPartner.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ug_DocPartner.DisplayLayout.GroupByBox.Hidden = true;
            this.ug_DocPartner.DisplayLayout.GroupByBox.Prompt = " ";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ug_DocPartner.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ug_DocPartner.DisplayLayout.MaxColScrollRegions = 1;
            this.ug_DocPartner.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ug_DocPartner.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ug_DocPartner.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ug_DocPartner.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ug_DocPartner.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ug_DocPartner.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ug_DocPartner.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ug_DocPartner.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ug_DocPartner.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ug_DocPartner.DisplayLayout.Override.CellAppearance = appearance8;
            this.ug_DocPartner.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ug_DocPartner.DisplayLayout.Override.CellPadding = 0;
            this.ug_DocPartner.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ug_DocPartner.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ug_DocPartner.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ug_DocPartner.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ug_DocPartner.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ug_DocPartner.DisplayLayout.Override.RowAppearance = appearance11;
            this.ug_DocPartner.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ug_DocPartner.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ug_DocPartner.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ug_DocPartner.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ug_DocPartner.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ug_DocPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ug_DocPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ug_DocPartner.Location = new System.Drawing.Point(0, 0);
            this.ug_DocPartner.Name = "ug_DocPartner";
            this.ug_DocPartner.Size = new System.Drawing.Size(852, 434);
            this.ug_DocPartner.TabIndex = 4;
            this.ug_DocPartner.Text = "ultraGrid1";
            // 
            // _FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left
            // 
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 68);
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left.Name = "_FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left";
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 434);
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(32, 32);
            this.ultraToolbarsManager1.ImageSizeTouchLarge = new System.Drawing.Size(32, 32);
            this.ultraToolbarsManager1.ImageSizeTouchSmall = new System.Drawing.Size(32, 32);
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ultraToolbar1.Text = "UT_Main";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            buttonTool4.SharedPropsInternal.Caption = "Додати";
            buttonTool4.SharedPropsInternal.CustomizerCaption = "Додати";
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool5.SharedPropsInternal.Caption = "Видалити";
            buttonTool5.SharedPropsInternal.CustomizerCaption = "Видалити";
            buttonTool6.SharedPropsInternal.Caption = "Групування";
            buttonTool6.SharedPropsInternal.CustomizerCaption = "Групування";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager1.UseLargeImagesOnToolbar = true;
            this.ultraToolbarsManager1.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolbarListDropdown);
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right
            // 
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(852, 68);
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right.Name = "_FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right";
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 434);
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top
            // 
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top.Name = "_FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top";
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(852, 68);
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom
            // 
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 502);
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom.Name = "_FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom";
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(852, 0);
            this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FormSelectAutoAcceptRTF
            // 
            this.AcceptButton = this.ub_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 502);
            this.Controls.Add(this.FormSellectAutoAcceptRTF_Fill_Panel);
            this.Controls.Add(this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectAutoAcceptRTF";
            this.Text = "Автоматичне погодження первинних документів";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSellectAutoAcceptRTF_KeyDown);
            this.FormSellectAutoAcceptRTF_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FormSellectAutoAcceptRTF_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ug_DocPartner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectAutoAcceptRTF_Toolbars_Dock_Area_Top;
        private DevExpress.XtraEditors.SimpleButton ub_Ok;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ug_DocPartner;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraPanel FormSellectAutoAcceptRTF_Fill_Panel;
    }
}
