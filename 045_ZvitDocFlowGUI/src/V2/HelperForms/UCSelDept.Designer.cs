namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCSelDept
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VCODE", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED", 3);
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
            this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
            this.ucOptions = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.uceShowDeptDocs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ucOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceShowDeptDocs)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCpt
            // 
            appearance1.TextVAlignAsString = "Top";
            this.lblCpt.Appearance = appearance1;
            this.lblCpt.Location = new System.Drawing.Point(3, 33);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new System.Drawing.Size(238, 21);
            this.lblCpt.TabIndex = 0;
            this.lblCpt.Text = "Підприємство:";
            // 
            // ucOptions
            // 
            this.ucOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucOptions.CheckedListSettings.CheckStateMember = "CHECKED";
            this.ucOptions.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ucOptions.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ucOptions.CheckedListSettings.ListSeparator = ",";
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucOptions.DisplayLayout.Appearance = appearance2;
            ultraGridColumn1.DataType = typeof(int);
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Код";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 80;
            ultraGridColumn3.Header.Caption = "Назва";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 165;
            ultraGridColumn4.Header.Caption = "*";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Width = 25;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.ucOptions.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucOptions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucOptions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ucOptions.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucOptions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ucOptions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucOptions.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ucOptions.DisplayLayout.MaxColScrollRegions = 1;
            this.ucOptions.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucOptions.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucOptions.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ucOptions.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucOptions.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ucOptions.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucOptions.DisplayLayout.Override.CellAppearance = appearance9;
            this.ucOptions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucOptions.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ucOptions.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ucOptions.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ucOptions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucOptions.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ucOptions.DisplayLayout.Override.RowAppearance = appearance12;
            this.ucOptions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucOptions.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ucOptions.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucOptions.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucOptions.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucOptions.DisplayMember = "VCODE";
            this.ucOptions.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucOptions.Location = new System.Drawing.Point(6, 55);
            this.ucOptions.Name = "ucOptions";
            this.ucOptions.Size = new System.Drawing.Size(246, 22);
            this.ucOptions.TabIndex = 2;
            this.ucOptions.ValueMember = "CODE";
            // 
            // uceShowDeptDocs
            // 
            this.uceShowDeptDocs.AutoSize = true;
            this.uceShowDeptDocs.Location = new System.Drawing.Point(6, 10);
            this.uceShowDeptDocs.Name = "uceShowDeptDocs";
            this.uceShowDeptDocs.Size = new System.Drawing.Size(179, 17);
            this.uceShowDeptDocs.TabIndex = 3;
            this.uceShowDeptDocs.Text = "Відображати документи філій";
            this.uceShowDeptDocs.CheckedChanged += new System.EventHandler(this.uceShowDeptDocs_CheckedChanged);
            // 
            // UCSelDept
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uceShowDeptDocs);
            this.Controls.Add(this.ucOptions);
            this.Controls.Add(this.lblCpt);
            this.Name = "UCSelDept";
            this.Size = new System.Drawing.Size(252, 80);
            ((System.ComponentModel.ISupportInitialize)(this.ucOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceShowDeptDocs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblCpt;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucOptions;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceShowDeptDocs;

    }
}
