namespace EvreTix.TELDANEX.Appendixes.Appendix6
{
	partial class UCAppTELDANEX6
	{
		/// <summary>
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ugDocTree = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.docTreeBS = new System.Windows.Forms.BindingSource(this.components);
            this.panelOper = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.propsSplitter = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugDocTree
            // 
            this.ugDocTree.DataSource = this.docTreeBS;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.ugDocTree.DisplayLayout.Appearance = appearance1;
            this.ugDocTree.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDocTree.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDocTree.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugDocTree.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocTree.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocTree.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugDocTree.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ugDocTree.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugDocTree.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugDocTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocTree.Location = new System.Drawing.Point(0, 25);
            this.ugDocTree.Name = "ugDocTree";
            this.ugDocTree.Size = new System.Drawing.Size(684, 346);
            this.ugDocTree.TabIndex = 36;
            this.ugDocTree.Text = "ultraGrid1";
            this.ugDocTree.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(ugDocTree_InitializeRow);
            this.ugDocTree.AfterRowActivate += new System.EventHandler(ugDocTree_AfterRowActivate);
            this.ugDocTree.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(ugDocTree_DoubleClickCell);
            this.ugDocTree.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(ugDocTree_DoubleClickRow);
            this.ugDocTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ugDocTree_KeyPress);
            // 
            // panelOper
            // 
            this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOper.Location = new System.Drawing.Point(0, 374);
            this.panelOper.Name = "panelOper";
            this.panelOper.Size = new System.Drawing.Size(684, 26);
            this.panelOper.TabIndex = 38;
            // 
            // ultraLabel2
            // 
            appearance2.FontData.SizeInPoints = 13F;
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(684, 25);
            this.ultraLabel2.TabIndex = 37;
            this.ultraLabel2.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.tsLblPer,
            this.tsComboYear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(684, 25);
            this.toolStrip1.TabIndex = 35;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(23, 22);
            this.tsLblPer.Text = "Рік";
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(75, 25);
            this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboYear_SelectedIndexChanged);
            // 
            // propsSplitter
            // 
            this.propsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propsSplitter.Location = new System.Drawing.Point(0, 371);
            this.propsSplitter.Name = "propsSplitter";
            this.propsSplitter.Size = new System.Drawing.Size(684, 3);
            this.propsSplitter.TabIndex = 39;
            this.propsSplitter.TabStop = false;
            this.propsSplitter.Visible = false;
            // 
            // UCAppTELDANEX6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDocTree);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.propsSplitter);
            this.Controls.Add(this.panelOper);
            this.Name = "UCAppTELDANEX6";
            this.Size = new System.Drawing.Size(684, 400);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocTree;
        private System.Windows.Forms.BindingSource docTreeBS;
        private System.Windows.Forms.Panel panelOper;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel tsLblPer;
        private System.Windows.Forms.ToolStripComboBox tsComboYear;
        private System.Windows.Forms.Splitter propsSplitter;
    }
}
