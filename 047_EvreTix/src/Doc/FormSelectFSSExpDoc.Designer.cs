namespace EvreTix.Doc
{
    partial class FormSelectFSSExpDoc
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FSSEXP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SELECTED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERIODNAME");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectFSSExpDoc));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bntOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraGrpBoxParams = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtFormFSSNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLFssNum = new Infragistics.Win.Misc.UltraLabel();
            this.uComboEditorPerYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLYear = new Infragistics.Win.Misc.UltraLabel();
            this.uComboEditorFSSKind = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGridFSSDoc = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.FSSExpBS = new System.Windows.Forms.BindingSource(this.components);
            this.FSSExpDS = new ZvitData.RepDS();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrpBoxParams)).BeginInit();
            this.ultraGrpBoxParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFormFSSNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboEditorPerYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboEditorFSSKind)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFSSDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSSExpBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSSExpDS)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.bntOk);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(2, 352);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(784, 41);
            this.ultraPanel1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(684, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // bntOk
            // 
            this.bntOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bntOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bntOk.Appearance.Options.UseFont = true;
            this.bntOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bntOk.Location = new System.Drawing.Point(582, 8);
            this.bntOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bntOk.Name = "bntOk";
            this.bntOk.Size = new System.Drawing.Size(88, 23);
            this.bntOk.TabIndex = 0;
            this.bntOk.Text = "ОК";
            this.bntOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ultraGrpBoxParams
            // 
            this.ultraGrpBoxParams.Controls.Add(this.utxtFormFSSNum);
            this.ultraGrpBoxParams.Controls.Add(this.ultraLFssNum);
            this.ultraGrpBoxParams.Controls.Add(this.uComboEditorPerYear);
            this.ultraGrpBoxParams.Controls.Add(this.ultraLYear);
            this.ultraGrpBoxParams.Controls.Add(this.uComboEditorFSSKind);
            this.ultraGrpBoxParams.Controls.Add(this.ultraLabel);
            this.ultraGrpBoxParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGrpBoxParams.Location = new System.Drawing.Point(2, 2);
            this.ultraGrpBoxParams.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraGrpBoxParams.Name = "ultraGrpBoxParams";
            this.ultraGrpBoxParams.Size = new System.Drawing.Size(784, 87);
            this.ultraGrpBoxParams.TabIndex = 3;
            this.ultraGrpBoxParams.Text = "Параметри експорту";
            // 
            // utxtFormFSSNum
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtFormFSSNum.Appearance = appearance1;
            this.utxtFormFSSNum.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            this.utxtFormFSSNum.ButtonsRight.Add(editorButton1);
            this.utxtFormFSSNum.ImageTransparentColor = System.Drawing.SystemColors.ControlLightLight;
            this.utxtFormFSSNum.Location = new System.Drawing.Point(108, 57);
            this.utxtFormFSSNum.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.utxtFormFSSNum.Name = "utxtFormFSSNum";
            this.utxtFormFSSNum.ReadOnly = true;
            this.utxtFormFSSNum.Size = new System.Drawing.Size(152, 23);
            this.utxtFormFSSNum.TabIndex = 4;
            this.utxtFormFSSNum.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtFormFSSNum_EditorButtonClick);
            // 
            // ultraLFssNum
            // 
            this.ultraLFssNum.AutoSize = true;
            this.ultraLFssNum.Location = new System.Drawing.Point(7, 61);
            this.ultraLFssNum.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraLFssNum.Name = "ultraLFssNum";
            this.ultraLFssNum.Size = new System.Drawing.Size(94, 16);
            this.ultraLFssNum.TabIndex = 5;
            this.ultraLFssNum.Text = "Код дирекції";
            // 
            // uComboEditorPerYear
            // 
            this.uComboEditorPerYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uComboEditorPerYear.Location = new System.Drawing.Point(302, 57);
            this.uComboEditorPerYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.uComboEditorPerYear.Name = "uComboEditorPerYear";
            this.uComboEditorPerYear.Size = new System.Drawing.Size(117, 23);
            this.uComboEditorPerYear.TabIndex = 3;
            this.uComboEditorPerYear.ValueChanged += new System.EventHandler(this.uComboEditorPerYear_ValueChanged);
            // 
            // ultraLYear
            // 
            this.ultraLYear.AutoSize = true;
            this.ultraLYear.Location = new System.Drawing.Point(272, 61);
            this.ultraLYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraLYear.Name = "ultraLYear";
            this.ultraLYear.Size = new System.Drawing.Size(24, 16);
            this.ultraLYear.TabIndex = 2;
            this.ultraLYear.Text = "Рік";
            // 
            // uComboEditorFSSKind
            // 
            this.uComboEditorFSSKind.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "1 Фіксований сільгосп/податок";
            valueListItem1.Tag = 1;
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "2 Єдиний податок";
            valueListItem2.Tag = "2";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "3 Збір на обов\'язкове соціальне страхування";
            valueListItem3.Tag = "3";
            valueListItem4.DataValue = "ValueListItem3";
            valueListItem4.DisplayText = "4 На добровільних засадах";
            valueListItem4.Tag = "4";
            valueListItem5.DataValue = "ValueListItem4";
            valueListItem5.DisplayText = "6 Громадські організації інвалідів";
            valueListItem5.Tag = "6";
            valueListItem6.DataValue = "ValueListItem5";
            valueListItem6.DisplayText = "7 УТОГ і УТОС";
            valueListItem6.Tag = "7";
            this.uComboEditorFSSKind.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.uComboEditorFSSKind.Location = new System.Drawing.Point(108, 26);
            this.uComboEditorFSSKind.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.uComboEditorFSSKind.Name = "uComboEditorFSSKind";
            this.uComboEditorFSSKind.Size = new System.Drawing.Size(654, 23);
            this.uComboEditorFSSKind.TabIndex = 1;
            // 
            // ultraLabel
            // 
            this.ultraLabel.AutoSize = true;
            this.ultraLabel.Location = new System.Drawing.Point(7, 30);
            this.ultraLabel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraLabel.Name = "ultraLabel";
            this.ultraLabel.Size = new System.Drawing.Size(77, 16);
            this.ultraLabel.TabIndex = 0;
            this.ultraLabel.Text = "Вид збору";
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraGridFSSDoc);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(2, 89);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(784, 263);
            this.ultraPanel2.TabIndex = 4;
            // 
            // ultraGridFSSDoc
            // 
            this.ultraGridFSSDoc.DataSource = this.FSSExpBS;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridFSSDoc.DisplayLayout.Appearance = appearance2;
            this.ultraGridFSSDoc.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 103;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn2.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn2.Header.Caption = "Дата модиф.";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn2.Width = 147;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn3.Header.Caption = "Статус";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 107;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn4.Header.Caption = "Найменування";
            ultraGridColumn4.Header.VisiblePosition = 6;
            ultraGridColumn4.Width = 239;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn5.Header.Caption = "Код";
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Width = 125;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn6.Header.Caption = "";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 62;
            ultraGridColumn7.Header.Caption = "Період";
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Width = 209;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ultraGridFSSDoc.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridFSSDoc.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridFSSDoc.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridFSSDoc.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ultraGridFSSDoc.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridFSSDoc.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ultraGridFSSDoc.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridFSSDoc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridFSSDoc.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridFSSDoc.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ultraGridFSSDoc.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridFSSDoc.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFSSDoc.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridFSSDoc.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridFSSDoc.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridFSSDoc.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridFSSDoc.DisplayLayout.Override.CellAppearance = appearance9;
            this.ultraGridFSSDoc.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ultraGridFSSDoc.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridFSSDoc.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ultraGridFSSDoc.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ultraGridFSSDoc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridFSSDoc.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridFSSDoc.DisplayLayout.Override.RowAppearance = appearance12;
            this.ultraGridFSSDoc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFSSDoc.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridFSSDoc.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridFSSDoc.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridFSSDoc.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ultraGridFSSDoc.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridFSSDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridFSSDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraGridFSSDoc.Location = new System.Drawing.Point(0, 0);
            this.ultraGridFSSDoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraGridFSSDoc.Name = "ultraGridFSSDoc";
            this.ultraGridFSSDoc.Size = new System.Drawing.Size(784, 263);
            this.ultraGridFSSDoc.TabIndex = 11;
            // 
            // FSSExpBS
            // 
            this.FSSExpBS.DataMember = "FSSEXP";
            this.FSSExpBS.DataSource = this.FSSExpDS;
            // 
            // FSSExpDS
            // 
            this.FSSExpDS.DataSetName = "RepDS";
            this.FSSExpDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FormSelectFSSExpDoc
            // 
            this.AcceptButton = this.bntOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(788, 395);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraGrpBoxParams);
            this.Controls.Add(this.ultraPanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormSelectFSSExpDoc.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.MinimumSize = new System.Drawing.Size(660, 400);
            this.Name = "FormSelectFSSExpDoc";
            this.Text = "Експорт в форматі ФСС";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrpBoxParams)).EndInit();
            this.ultraGrpBoxParams.ResumeLayout(false);
            this.ultraGrpBoxParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFormFSSNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboEditorPerYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uComboEditorFSSKind)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFSSDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSSExpBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSSExpDS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton bntOk;
        private Infragistics.Win.Misc.UltraGroupBox ultraGrpBoxParams;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uComboEditorPerYear;
        private Infragistics.Win.Misc.UltraLabel ultraLYear;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uComboEditorFSSKind;
        private Infragistics.Win.Misc.UltraLabel ultraLabel;
        private Infragistics.Win.Misc.UltraLabel ultraLFssNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFormFSSNum;
        private System.Windows.Forms.BindingSource FSSExpBS;
        private ZvitData.RepDS FSSExpDS;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFSSDoc;
    }
}
