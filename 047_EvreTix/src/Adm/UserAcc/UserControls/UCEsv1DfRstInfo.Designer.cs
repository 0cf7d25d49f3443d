namespace EvreTix.Adm.UserAcc.UserControls
{
    partial class UCEsv1DfRstInfo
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbRestoreFromTrash = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbPrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbDeleteDocument = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditDocument = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gridForm = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsForm = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbRestoreFromTrash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDeleteDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditDocument)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsForm)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbRestoreFromTrash);
            this.ctrlTitle.Controls.Add(this.CbExport);
            this.ctrlTitle.Controls.Add(this.CbPrint);
            this.ctrlTitle.Controls.Add(this.CbDeleteDocument);
            this.ctrlTitle.Controls.Add(this.CbEditDocument);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(3, 3);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(442, 239);
            this.ctrlTitle.TabIndex = 0;
            this.ctrlTitle.Text = "Об\'єднана звітність ПДФО та ЄСВ";
            // 
            // CbRestoreFromTrash
            // 
            this.CbRestoreFromTrash.AutoSize = true;
            this.CbRestoreFromTrash.Location = new System.Drawing.Point(9, 115);
            this.CbRestoreFromTrash.Name = "CbRestoreFromTrash";
            this.CbRestoreFromTrash.Size = new System.Drawing.Size(143, 17);
            this.CbRestoreFromTrash.TabIndex = 22;
            this.CbRestoreFromTrash.Text = "Відновлення з корзини";
            // 
            // CbExport
            // 
            this.CbExport.AutoSize = true;
            this.CbExport.Location = new System.Drawing.Point(9, 92);
            this.CbExport.Name = "CbExport";
            this.CbExport.Size = new System.Drawing.Size(328, 17);
            this.CbExport.TabIndex = 21;
            this.CbExport.Text = "Відправка (експорт, відправка, зашифрувати та зберегти)";
            // 
            // CbPrint
            // 
            this.CbPrint.AutoSize = true;
            this.CbPrint.Location = new System.Drawing.Point(9, 69);
            this.CbPrint.Name = "CbPrint";
            this.CbPrint.Size = new System.Drawing.Size(48, 17);
            this.CbPrint.TabIndex = 20;
            this.CbPrint.Text = "Друк";
            // 
            // CbDeleteDocument
            // 
            this.CbDeleteDocument.AutoSize = true;
            this.CbDeleteDocument.Location = new System.Drawing.Point(9, 46);
            this.CbDeleteDocument.Name = "CbDeleteDocument";
            this.CbDeleteDocument.Size = new System.Drawing.Size(79, 17);
            this.CbDeleteDocument.TabIndex = 15;
            this.CbDeleteDocument.Text = "Видалення";
            // 
            // CbEditDocument
            // 
            this.CbEditDocument.Location = new System.Drawing.Point(9, 20);
            this.CbEditDocument.Name = "CbEditDocument";
            this.CbEditDocument.Size = new System.Drawing.Size(402, 20);
            this.CbEditDocument.TabIndex = 0;
            this.CbEditDocument.Text = "Створення (створення, редагування, імпорт, копіювання)";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.ctrlTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraGroupBox1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(448, 491);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.gridForm);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 248);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(442, 240);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Регулювання доступу до додатків";
            // 
            // gridForm
            // 
            this.gridForm.DataSource = this.bsForm;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridForm.DisplayLayout.Appearance = appearance1;
            this.gridForm.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridForm.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridForm.DisplayLayout.MaxColScrollRegions = 1;
            this.gridForm.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridForm.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridForm.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.gridForm.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridForm.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.gridForm.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridForm.DisplayLayout.Override.CellAppearance = appearance5;
            this.gridForm.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridForm.DisplayLayout.Override.CellPadding = 0;
            appearance6.TextHAlignAsString = "Left";
            this.gridForm.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.gridForm.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridForm.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.gridForm.DisplayLayout.Override.RowAppearance = appearance7;
            this.gridForm.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridForm.DisplayLayout.Override.TemplateAddRowAppearance = appearance8;
            this.gridForm.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridForm.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridForm.Location = new System.Drawing.Point(3, 16);
            this.gridForm.Name = "gridForm";
            this.gridForm.Size = new System.Drawing.Size(436, 221);
            this.gridForm.TabIndex = 0;
            this.gridForm.Text = "gridForm";
            this.gridForm.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridForm_CellChange);
            // 
            // UCEsv1DfRstInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCEsv1DfRstInfo";
            this.Size = new System.Drawing.Size(448, 491);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbRestoreFromTrash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDeleteDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditDocument)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        [Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Export)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbExport;
        [Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Modify)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditDocument;
        [Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Delete)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDeleteDocument;
        [Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Print)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbPrint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridForm;
        private System.Windows.Forms.BindingSource bsForm;
        [Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Restore)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbRestoreFromTrash;
    }
}
