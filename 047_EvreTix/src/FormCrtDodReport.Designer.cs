namespace EvreTix
{
    partial class FormCrtDodReport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCrtDodReport));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FORMCMPL", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CREATED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SELECTED");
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
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ChBox_ViewDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.uGFRMCMPL = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tmplDS = new ZvitData.TmplDS();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChBox_ViewDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGFRMCMPL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmplDS)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ChBox_ViewDoc);
            this.ultraPanel2.ClientArea.Controls.Add(this.ubtnCancel);
            this.ultraPanel2.ClientArea.Controls.Add(this.ubtnCreate);
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // ChBox_ViewDoc
            // 
            this.ChBox_ViewDoc.Checked = true;
            this.ChBox_ViewDoc.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ChBox_ViewDoc, "ChBox_ViewDoc");
            this.ChBox_ViewDoc.Name = "ChBox_ViewDoc";
            // 
            // ubtnCancel
            // 
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnCancel.Appearance.Font")));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ubtnCreate
            // 
            resources.ApplyResources(this.ubtnCreate, "ubtnCreate");
            this.ubtnCreate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnCreate.Appearance.Font")));
            this.ubtnCreate.Appearance.Options.UseFont = true;
            this.ubtnCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnCreate.Name = "ubtnCreate";
            this.ubtnCreate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // uGFRMCMPL
            // 
            resources.ApplyResources(this.uGFRMCMPL, "uGFRMCMPL");
            this.uGFRMCMPL.DataMember = "FORMCMPL";
            this.uGFRMCMPL.DataSource = this.tmplDS;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGFRMCMPL.DisplayLayout.Appearance = appearance1;
            this.uGFRMCMPL.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 171;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn7.Header");
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn7.Width = 426;
            ultraGridColumn7.ForceApplyResources = "Header";
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn8.Header");
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.Width = 118;
            ultraGridColumn8.ForceApplyResources = "Header";
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 234;
            ultraGridColumn9.ForceApplyResources = "Header";
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Width = 26;
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            this.uGFRMCMPL.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGFRMCMPL.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGFRMCMPL.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.uGFRMCMPL.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGFRMCMPL.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.uGFRMCMPL.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGFRMCMPL.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.uGFRMCMPL.DisplayLayout.MaxColScrollRegions = 1;
            this.uGFRMCMPL.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGFRMCMPL.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGFRMCMPL.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uGFRMCMPL.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGFRMCMPL.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.uGFRMCMPL.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGFRMCMPL.DisplayLayout.Override.CellAppearance = appearance8;
            this.uGFRMCMPL.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGFRMCMPL.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uGFRMCMPL.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.uGFRMCMPL.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.uGFRMCMPL.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.uGFRMCMPL.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.uGFRMCMPL.DisplayLayout.Override.RowAppearance = appearance11;
            this.uGFRMCMPL.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGFRMCMPL.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.uGFRMCMPL.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGFRMCMPL.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGFRMCMPL.Name = "uGFRMCMPL";
            // 
            // tmplDS
            // 
            this.tmplDS.DataSetName = "TmplDS";
            this.tmplDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // FormCrtDodReport
            // 
            this.AcceptButton = this.ubtnCreate;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.uGFRMCMPL);
            this.Controls.Add(this.ultraPanel2);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormCrtDodReport.IconOptions.Icon")));
            this.Name = "FormCrtDodReport";
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChBox_ViewDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGFRMCMPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmplDS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ChBox_ViewDoc;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private DevExpress.XtraEditors.SimpleButton ubtnCreate;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGFRMCMPL;
        private ZvitData.TmplDS tmplDS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
