namespace EvreTix.Spr
{
    partial class UCUpdHistory
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGridUpdHist;
        private System.Windows.Forms.BindingSource bsUpdHistory;
        private ZvitData.UpdHistoryDS updHistoryDS1;
        private System.Windows.Forms.Panel FormSelectSpr_Fill_Panel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RichTextBox uteCOMMENT;
        private ZvitClientInterface.ZvitColorLabel ultraLabel1;
        private ZvitClientInterface.ZvitColorPanel panel3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UPDHISTORY", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INSDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STARTVER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ENDVER");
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
            this.uGridUpdHist = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsUpdHistory = new System.Windows.Forms.BindingSource(this.components);
            this.updHistoryDS1 = new ZvitData.UpdHistoryDS();
            this.FormSelectSpr_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uteCOMMENT = new System.Windows.Forms.RichTextBox();
            this.ultraLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.panel3 = new ZvitClientInterface.ZvitColorPanel();
            ((System.ComponentModel.ISupportInitialize)(this.uGridUpdHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUpdHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updHistoryDS1)).BeginInit();
            this.FormSelectSpr_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uGridUpdHist
            // 
            this.uGridUpdHist.DataSource = this.bsUpdHistory;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridUpdHist.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Дата встановлення";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            ultraGridColumn2.Width = 165;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 48;
            ultraGridColumn4.Header.Caption = "З версії";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 100;
            ultraGridColumn5.Header.Caption = "До версії";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 100;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uGridUpdHist.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridUpdHist.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridUpdHist.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridUpdHist.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridUpdHist.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.uGridUpdHist.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridUpdHist.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridUpdHist.DisplayLayout.GroupByBox.Prompt = " ";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridUpdHist.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.uGridUpdHist.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridUpdHist.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridUpdHist.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridUpdHist.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uGridUpdHist.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridUpdHist.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGridUpdHist.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridUpdHist.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.uGridUpdHist.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridUpdHist.DisplayLayout.Override.CellAppearance = appearance8;
            this.uGridUpdHist.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridUpdHist.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridUpdHist.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.uGridUpdHist.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.uGridUpdHist.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridUpdHist.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.uGridUpdHist.DisplayLayout.Override.RowAppearance = appearance11;
            this.uGridUpdHist.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridUpdHist.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.uGridUpdHist.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridUpdHist.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridUpdHist.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGridUpdHist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridUpdHist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uGridUpdHist.Location = new System.Drawing.Point(6, 6);
            this.uGridUpdHist.Name = "uGridUpdHist";
            this.uGridUpdHist.Size = new System.Drawing.Size(288, 481);
            this.uGridUpdHist.TabIndex = 19;
            this.uGridUpdHist.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            this.uGridUpdHist.AfterRowActivate += new System.EventHandler(this.uGridUpdHist_AfterRowActivate);
            this.uGridUpdHist.MouseEnter += new System.EventHandler(this.uGridUpdHist_MouseEnter);
            // 
            // bsUpdHistory
            // 
            this.bsUpdHistory.DataSource = this.updHistoryDS1;
            this.bsUpdHistory.Position = 0;
            // 
            // updHistoryDS1
            // 
            this.updHistoryDS1.DataSetName = "UpdHistoryDS";
            this.updHistoryDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FormSelectSpr_Fill_Panel
            // 
            this.FormSelectSpr_Fill_Panel.Controls.Add(this.panel1);
            this.FormSelectSpr_Fill_Panel.Controls.Add(this.panel3);
            this.FormSelectSpr_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormSelectSpr_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormSelectSpr_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.FormSelectSpr_Fill_Panel.Name = "FormSelectSpr_Fill_Panel";
            this.FormSelectSpr_Fill_Panel.Size = new System.Drawing.Size(662, 493);
            this.FormSelectSpr_Fill_Panel.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(300, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(362, 493);
            this.panel1.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.uteCOMMENT);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(6, 23);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(356, 470);
            this.panel4.TabIndex = 11;
            // 
            // uteCOMMENT
            // 
            this.uteCOMMENT.BackColor = System.Drawing.SystemColors.Window;
            this.uteCOMMENT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uteCOMMENT.Location = new System.Drawing.Point(0, 0);
            this.uteCOMMENT.Name = "uteCOMMENT";
            this.uteCOMMENT.Size = new System.Drawing.Size(356, 470);
            this.uteCOMMENT.TabIndex = 11;
            this.uteCOMMENT.Text = "";
            this.uteCOMMENT.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.uteCOMMENT_LinkClicked);
            this.uteCOMMENT.MouseEnter += new System.EventHandler(this.uteCOMMENT_MouseEnter);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AllowDrop = true;
            appearance13.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance13.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance13.FontData.SizeInPoints = 10F;
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance13;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(356, 23);
            this.ultraLabel1.TabIndex = 10;
            this.ultraLabel1.Text = "Опис змін в оновлені";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uGridUpdHist);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6);
            this.panel3.Size = new System.Drawing.Size(300, 493);
            this.panel3.TabIndex = 9;
            // 
            // UCUpdHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FormSelectSpr_Fill_Panel);
            this.Name = "UCUpdHistory";
            this.Size = new System.Drawing.Size(662, 493);
            ((System.ComponentModel.ISupportInitialize)(this.uGridUpdHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUpdHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updHistoryDS1)).EndInit();
            this.FormSelectSpr_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
