namespace EvreTix.CorrespondenceJournal.Settings {
    partial class UCAutoImpBankSt {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("clean");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("clean");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("clean");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("clean");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.edImportDirOkState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.edTemplate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.edImportDirErrorState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.edImportDirNameState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panelOpt = new System.Windows.Forms.Panel();
            this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ucActivationPlacement = new EvreTix.CorrespondenceJournal.Settings.UCActivationPlacement();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edImportDirOkState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edImportDirErrorState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edImportDirNameState)).BeginInit();
            this.panelOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.ultraLabel2);
            this.panel4.Controls.Add(this.edImportDirOkState);
            this.panel4.Controls.Add(this.ultraLabel1);
            this.panel4.Controls.Add(this.edTemplate);
            this.panel4.Controls.Add(this.ultraLabel13);
            this.panel4.Controls.Add(this.edImportDirErrorState);
            this.panel4.Controls.Add(this.ultraLabel12);
            this.panel4.Controls.Add(this.edImportDirNameState);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 88);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(650, 171);
            this.panel4.TabIndex = 2;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 110);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(199, 14);
            this.ultraLabel2.TabIndex = 53;
            this.ultraLabel2.Text = "Каталог з імпортованими виписками";
            // 
            // edImportDirOkState
            // 
            this.edImportDirOkState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "add";
            editorButton1.Text = "...";
            editorButton2.Key = "clean";
            editorButton2.Text = " X ";
            this.edImportDirOkState.ButtonsRight.Add(editorButton1);
            this.edImportDirOkState.ButtonsRight.Add(editorButton2);
            this.edImportDirOkState.Location = new System.Drawing.Point(251, 106);
            this.edImportDirOkState.Name = "edImportDirOkState";
            this.edImportDirOkState.ReadOnly = true;
            this.edImportDirOkState.Size = new System.Drawing.Size(367, 21);
            this.edImportDirOkState.TabIndex = 54;
            this.edImportDirOkState.Tag = "okimport";
            this.edImportDirOkState.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImpPath_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 141);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(169, 14);
            this.ultraLabel1.TabIndex = 51;
            this.ultraLabel1.Text = "Шаблон первинного документа ";
            // 
            // edTemplate
            // 
            this.edTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Key = "add";
            editorButton3.Text = "...";
            editorButton4.Key = "clean";
            editorButton4.Text = " X ";
            this.edTemplate.ButtonsRight.Add(editorButton3);
            this.edTemplate.ButtonsRight.Add(editorButton4);
            this.edTemplate.Location = new System.Drawing.Point(251, 137);
            this.edTemplate.Name = "edTemplate";
            this.edTemplate.ReadOnly = true;
            this.edTemplate.Size = new System.Drawing.Size(367, 21);
            this.edTemplate.TabIndex = 52;
            this.edTemplate.Tag = "badimport";
            this.edTemplate.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor1_EditorButtonClick);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel13.Location = new System.Drawing.Point(8, 78);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(191, 14);
            this.ultraLabel13.TabIndex = 49;
            this.ultraLabel13.Text = "Каталог з помилковими виписками";
            // 
            // edImportDirErrorState
            // 
            this.edImportDirErrorState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            editorButton5.Key = "add";
            editorButton5.Text = "...";
            editorButton6.Key = "clean";
            editorButton6.Text = " X ";
            this.edImportDirErrorState.ButtonsRight.Add(editorButton5);
            this.edImportDirErrorState.ButtonsRight.Add(editorButton6);
            this.edImportDirErrorState.Location = new System.Drawing.Point(251, 74);
            this.edImportDirErrorState.Name = "edImportDirErrorState";
            this.edImportDirErrorState.ReadOnly = true;
            this.edImportDirErrorState.Size = new System.Drawing.Size(367, 21);
            this.edImportDirErrorState.TabIndex = 50;
            this.edImportDirErrorState.Tag = "badimport";
            this.edImportDirErrorState.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImpPath_EditorButtonClick);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(8, 48);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(181, 14);
            this.ultraLabel12.TabIndex = 47;
            this.ultraLabel12.Text = "Каталог з виписками для імпорту";
            // 
            // edImportDirNameState
            // 
            this.edImportDirNameState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            editorButton7.Key = "add";
            editorButton7.Text = "...";
            editorButton8.Key = "clean";
            editorButton8.Text = " X ";
            this.edImportDirNameState.ButtonsRight.Add(editorButton7);
            this.edImportDirNameState.ButtonsRight.Add(editorButton8);
            this.edImportDirNameState.Location = new System.Drawing.Point(251, 42);
            this.edImportDirNameState.Name = "edImportDirNameState";
            this.edImportDirNameState.ReadOnly = true;
            this.edImportDirNameState.Size = new System.Drawing.Size(367, 21);
            this.edImportDirNameState.TabIndex = 48;
            this.edImportDirNameState.Tag = "import";
            this.edImportDirNameState.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImpPath_EditorButtonClick);
            // 
            // panelOpt
            // 
            this.panelOpt.BackColor = System.Drawing.Color.White;
            this.panelOpt.Controls.Add(this.ultraOptionSet1);
            this.panelOpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOpt.Location = new System.Drawing.Point(0, 30);
            this.panelOpt.Name = "panelOpt";
            this.panelOpt.Padding = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.panelOpt.Size = new System.Drawing.Size(650, 58);
            this.panelOpt.TabIndex = 55;
            // 
            // ultraOptionSet1
            // 
            this.ultraOptionSet1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraOptionSet1.CheckedIndex = 0;
            this.ultraOptionSet1.Dock = System.Windows.Forms.DockStyle.Left;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Імпорт файлів вручну ";
            valueListItem1.Tag = "byone";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Імпорт файлів з каталога ";
            valueListItem2.Tag = "bydir";
            this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSet1.ItemSpacingVertical = 10;
            this.ultraOptionSet1.Location = new System.Drawing.Point(10, 5);
            this.ultraOptionSet1.Name = "ultraOptionSet1";
            this.ultraOptionSet1.Size = new System.Drawing.Size(232, 53);
            this.ultraOptionSet1.TabIndex = 0;
            this.ultraOptionSet1.Text = "Імпорт файлів вручну ";
            this.ultraOptionSet1.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // ucActivationPlacement
            // 
            this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
            this.ucActivationPlacement.Name = "ucActivationPlacement";
            this.ucActivationPlacement.Size = new System.Drawing.Size(650, 30);
            this.ucActivationPlacement.TabIndex = 59;
            // 
            // UCAutoImpBankSt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panelOpt);
            this.Controls.Add(this.ucActivationPlacement);
            this.Name = "UCAutoImpBankSt";
            this.Size = new System.Drawing.Size(650, 259);
            this.Load += new System.EventHandler(this.UCAutoImpBankSt_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edImportDirOkState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edImportDirErrorState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edImportDirNameState)).EndInit();
            this.panelOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edImportDirErrorState;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edImportDirNameState;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edTemplate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edImportDirOkState;
        private System.Windows.Forms.Panel panelOpt;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;
        private UCActivationPlacement ucActivationPlacement;

    }
}
