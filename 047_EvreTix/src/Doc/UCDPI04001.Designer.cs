namespace EvreTix.Doc
{
    partial class UCDPI04001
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BindingList`1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A5");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A6");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_DOCID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RECNO", 1);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 2514003);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 2514004);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.ugTAB1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsTAB1 = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.edKOD_ADM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.edN2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.edN1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRstType = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugTAB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTAB1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edKOD_ADM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edN2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edN1)).BeginInit();
            this.SuspendLayout();
            // 
            // ugTAB1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.ugTAB1.DisplayLayout.Appearance = appearance1;
            this.ugTAB1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "№ з/п";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MaxWidth = 40;
            ultraGridColumn1.MinWidth = 40;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn1.Width = 40;
            ultraGridColumn2.Header.Caption = "номер";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MaxWidth = 80;
            ultraGridColumn2.MinWidth = 80;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn2.RowLayoutColumnInfo.ParentGroupKey = "NewGroup0";
            ultraGridColumn2.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 88);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Header.Caption = "дата";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaxWidth = 90;
            ultraGridColumn3.MinWidth = 90;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn3.RowLayoutColumnInfo.ParentGroupKey = "NewGroup0";
            ultraGridColumn3.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 88);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Width = 90;
            ultraGridColumn4.Header.Caption = "код за ЄДРПОУ\r\n(для юридичних осіб)\r\nабо реєстраційний номер\r\nоблікової картки\r\nплатника податків,\r\nсерія та номер паспорта";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.MaxWidth = 150;
            ultraGridColumn4.MinWidth = 150;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn4.RowLayoutColumnInfo.ParentGroupKey = "NewGroup1";
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(150, 0);
            ultraGridColumn4.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 88);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Width = 150;
            ultraGridColumn5.Header.Caption = "найменування  (для юридичної особи та постійного\r\nпредставництва неризидента),\r\nпрізвище, ім’я, по батькові ( для фізичної особи),\r\n дата, номер відповідного договору";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn5.RowLayoutColumnInfo.ParentGroupKey = "NewGroup1";
            ultraGridColumn5.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 88);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Header.Caption = "Сума\r\n(грн.)";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaxWidth = 100;
            ultraGridColumn6.MinWidth = 100;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(119, 0);
            ultraGridColumn6.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            ultraGridGroup1.Header.Caption = "Висновок";
            ultraGridGroup1.Key = "NewGroup0";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 2;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 4;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup2.Header.Caption = "Платник податку";
            ultraGridGroup2.Key = "NewGroup1";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.RowLayoutGroupInfo.OriginX = 6;
            ultraGridGroup2.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup2.RowLayoutGroupInfo.SpanX = 4;
            ultraGridGroup2.RowLayoutGroupInfo.SpanY = 3;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.ugTAB1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugTAB1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugTAB1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugTAB1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugTAB1.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ugTAB1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugTAB1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.ugTAB1.DisplayLayout.Override.RowAppearance = appearance2;
            this.ugTAB1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugTAB1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugTAB1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugTAB1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugTAB1.Location = new System.Drawing.Point(0, 67);
            this.ugTAB1.Name = "ugTAB1";
            this.ugTAB1.Size = new System.Drawing.Size(784, 418);
            this.ugTAB1.TabIndex = 0;
            this.ugTAB1.Text = "ultraGrid1";
            this.ugTAB1.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugTAB1_DoubleClickCell);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.ugTAB1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblRstType);
            this.panel1.Controls.Add(this.ultraLabel5);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 485);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.edKOD_ADM);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.edN2);
            this.panel2.Controls.Add(this.ultraLabel4);
            this.panel2.Controls.Add(this.edN1);
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(784, 33);
            this.panel2.TabIndex = 4;
            // 
            // edKOD_ADM
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            this.edKOD_ADM.Appearance = appearance3;
            this.edKOD_ADM.BackColor = System.Drawing.SystemColors.Window;
            this.edKOD_ADM.Location = new System.Drawing.Point(464, 8);
            this.edKOD_ADM.Name = "edKOD_ADM";
            this.edKOD_ADM.Size = new System.Drawing.Size(100, 21);
            this.edKOD_ADM.TabIndex = 5;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(288, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(165, 14);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Код адміністративного району ";
            // 
            // edN2
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.edN2.Appearance = appearance4;
            this.edN2.BackColor = System.Drawing.SystemColors.Window;
            this.edN2.Location = new System.Drawing.Point(168, 8);
            this.edN2.Name = "edN2";
            this.edN2.Size = new System.Drawing.Size(100, 21);
            this.edN2.TabIndex = 3;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(144, 8);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(15, 14);
            this.ultraLabel4.TabIndex = 2;
            this.ultraLabel4.Text = "№";
            // 
            // edN1
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.edN1.Appearance = appearance5;
            this.edN1.DateTime = new System.DateTime(2011, 6, 17, 0, 0, 0, 0);
            this.edN1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.edN1.Location = new System.Drawing.Point(40, 8);
            this.edN1.Name = "edN1";
            this.edN1.Size = new System.Drawing.Size(80, 21);
            this.edN1.TabIndex = 1;
            this.edN1.Value = new System.DateTime(2011, 6, 17, 0, 0, 0, 0);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(21, 14);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Від";
            // 
            // lblRstType
            // 
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.TextHAlignAsString = "Center";
            this.lblRstType.Appearance = appearance6;
            this.lblRstType.AutoSize = true;
            this.lblRstType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRstType.Location = new System.Drawing.Point(0, 34);
            this.lblRstType.Name = "lblRstType";
            this.lblRstType.Size = new System.Drawing.Size(784, 0);
            this.lblRstType.TabIndex = 2;
            // 
            // ultraLabel5
            // 
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.TextHAlignAsString = "Center";
            this.ultraLabel5.Appearance = appearance7;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel5.Location = new System.Drawing.Point(0, 17);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(784, 17);
            this.ultraLabel5.TabIndex = 5;
            this.ultraLabel5.Text = "про суми відшкодування податку на додану вартість, переданих до органів  Державного казначейства України";
            // 
            // ultraLabel1
            // 
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.TextHAlignAsString = "Center";
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(784, 17);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Реєстр висновків";
            // 
            // UCDPI04001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.panel1);
            this.Name = "UCDPI04001";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(800, 501);
            ((System.ComponentModel.ISupportInitialize)(this.ugTAB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTAB1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edKOD_ADM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edN2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edN1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ugTAB1;
        private System.Windows.Forms.BindingSource bsTAB1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lblRstType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor edN1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edN2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edKOD_ADM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    }
}
