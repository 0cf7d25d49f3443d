namespace EvreTix.Blnk
{
    partial class FormSelectReportRRO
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
            this.upUCDoc = new Infragistics.Win.Misc.UltraPanel();
            this.ubtnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ugRep3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
            this.ultraTreeCat = new Infragistics.Win.UltraWinTree.UltraTree();
            this.upUCDoc.ClientArea.SuspendLayout();
            this.upUCDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugRep3)).BeginInit();
            this.zvitColorPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCat)).BeginInit();
            this.SuspendLayout();
            // 
            // upUCDoc
            // 
            // 
            // upUCDoc.ClientArea
            // 
            this.upUCDoc.ClientArea.Controls.Add(this.ubtnCreate);
            this.upUCDoc.ClientArea.Controls.Add(this.ubtnCancel);
            this.upUCDoc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upUCDoc.Location = new System.Drawing.Point(0, 446);
            this.upUCDoc.Name = "upUCDoc";
            this.upUCDoc.Size = new System.Drawing.Size(768, 39);
            this.upUCDoc.TabIndex = 10;
            // 
            // ubtnCreate
            // 
            this.ubtnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCreate.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCreate.Appearance.Options.UseFont = true;
            this.ubtnCreate.AutoWidthInLayoutControl = true;
            this.ubtnCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnCreate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnCreate.Location = new System.Drawing.Point(580, 8);
            this.ubtnCreate.Name = "ubtnCreate";
            this.ubtnCreate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCreate.Size = new System.Drawing.Size(85, 23);
            this.ubtnCreate.TabIndex = 13;
            this.ubtnCreate.Text = "Створити";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnCancel.Location = new System.Drawing.Point(671, 8);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(85, 23);
            this.ubtnCancel.TabIndex = 14;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ugRep3
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugRep3.DisplayLayout.Appearance = appearance1;
            this.ugRep3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRep3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRep3.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRep3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugRep3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRep3.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugRep3.DisplayLayout.MaxColScrollRegions = 1;
            this.ugRep3.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugRep3.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugRep3.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugRep3.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugRep3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugRep3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugRep3.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugRep3.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugRep3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugRep3.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRep3.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugRep3.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugRep3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugRep3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugRep3.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugRep3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugRep3.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugRep3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugRep3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugRep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugRep3.Location = new System.Drawing.Point(282, 0);
            this.ugRep3.Name = "ugRep3";
            this.ugRep3.Size = new System.Drawing.Size(486, 446);
            this.ugRep3.TabIndex = 42;
            this.ugRep3.DoubleClick += new System.EventHandler(this.ugRep3_DoubleClick);
            // 
            // zvitColorPanel1
            // 
            this.zvitColorPanel1.Controls.Add(this.ultraTreeCat);
            this.zvitColorPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitColorPanel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorPanel1.Name = "zvitColorPanel1";
            this.zvitColorPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.zvitColorPanel1.Size = new System.Drawing.Size(282, 446);
            this.zvitColorPanel1.TabIndex = 44;
            // 
            // ultraTreeCat
            // 
            this.ultraTreeCat.ColumnSettings.CellWrapText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTreeCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeCat.HideSelection = false;
            this.ultraTreeCat.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraTreeCat.Location = new System.Drawing.Point(6, 6);
            this.ultraTreeCat.Name = "ultraTreeCat";
            this.ultraTreeCat.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.ultraTreeCat.Size = new System.Drawing.Size(270, 434);
            this.ultraTreeCat.TabIndex = 5;
            this.ultraTreeCat.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTreeCat_AfterActivate);
            // 
            // FormSelectReportRRO
            // 
            this.AcceptButton = this.ubtnCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(768, 485);
            this.Controls.Add(this.ugRep3);
            this.Controls.Add(this.zvitColorPanel1);
            this.Controls.Add(this.upUCDoc);
            this.Name = "FormSelectReportRRO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Створення звіту";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSelectReportRRO_FormClosed);
            this.Load += new System.EventHandler(this.FormSelectReportRRO_Load);
            this.upUCDoc.ClientArea.ResumeLayout(false);
            this.upUCDoc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugRep3)).EndInit();
            this.zvitColorPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCat)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraPanel upUCDoc;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugRep3;
        private ZvitClientInterface.ZvitColorPanel zvitColorPanel1;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTreeCat;
        private DevExpress.XtraEditors.SimpleButton ubtnCreate;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
    }
}
