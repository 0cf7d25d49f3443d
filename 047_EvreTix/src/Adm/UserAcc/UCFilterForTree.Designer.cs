namespace EvreTix.Adm.UserAcc
{
    partial class UCFilterForTree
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
            Infragistics.Win.UltraWinEditors.EditorButton ultraButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("search");
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.eFilterDd = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eFilterLexem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eFilterDd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFilterLexem)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.Controls.Add(this.eFilterDd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.eFilterLexem, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(469, 28);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // eFilterDd
            // 
            this.eFilterDd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eFilterDd.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eFilterDd.Location = new System.Drawing.Point(3, 3);
            this.eFilterDd.Name = "eFilterDd";
            this.eFilterDd.Size = new System.Drawing.Size(134, 21);
            this.eFilterDd.TabIndex = 0;
            this.eFilterDd.ValueChanged += new System.EventHandler(this.EFilterDdValueChanged);
            // 
            // eFilterLexem
            // 
            ultraButton1.Key = "search";
            ultraButton1.Text = "Пошук";
            this.eFilterLexem.ButtonsRight.Add(ultraButton1);
            this.eFilterLexem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eFilterLexem.Location = new System.Drawing.Point(143, 3);
            this.eFilterLexem.Name = "eFilterLexem";
            this.eFilterLexem.Size = new System.Drawing.Size(323, 21);
            this.eFilterLexem.TabIndex = 1;
            this.eFilterLexem.ValueChanged += new System.EventHandler(this.EFilterLexemValueChanged);
            this.eFilterLexem.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EFilterLexemEditorButtonClick);
            this.eFilterLexem.Click += new System.EventHandler(this.EFilterLexemClick);
            this.eFilterLexem.Enter += new System.EventHandler(this.EFilterLexemEnter);
            this.eFilterLexem.Leave += new System.EventHandler(this.EFilterLexemLeave);
            // 
            // UCFilterForTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCFilterForTree";
            this.Size = new System.Drawing.Size(469, 28);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eFilterDd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFilterLexem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eFilterDd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eFilterLexem;
    }
}
