namespace EvreTix.Planner.TaskEditors
{
  partial class TaskEditorFullBackup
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
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
      this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
      this.uTextGB = new Infragistics.Win.Misc.UltraGroupBox();
      this.uceSaveOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.uneCountStor = new System.Windows.Forms.NumericUpDown();
      this.label4 = new Infragistics.Win.Misc.UltraLabel();
      this.utePathToBackUps = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraPanel2.ClientArea.SuspendLayout();
      this.ultraPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uTextGB)).BeginInit();
      this.uTextGB.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceSaveOnly)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.utePathToBackUps)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraPanel2
      // 
      // 
      // ultraPanel2.ClientArea
      // 
      this.ultraPanel2.ClientArea.Controls.Add(this.uTextGB);
      this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
      this.ultraPanel2.Margin = new System.Windows.Forms.Padding(5);
      this.ultraPanel2.Name = "ultraPanel2";
      this.ultraPanel2.Size = new System.Drawing.Size(795, 122);
      this.ultraPanel2.TabIndex = 15;
      // 
      // uTextGB
      // 
      this.uTextGB.Controls.Add(this.uceSaveOnly);
      this.uTextGB.Controls.Add(this.uneCountStor);
      this.uTextGB.Controls.Add(this.label4);
      this.uTextGB.Controls.Add(this.utePathToBackUps);
      this.uTextGB.Location = new System.Drawing.Point(3, 2);
      this.uTextGB.Margin = new System.Windows.Forms.Padding(5);
      this.uTextGB.Name = "uTextGB";
      this.uTextGB.Size = new System.Drawing.Size(767, 112);
      this.uTextGB.TabIndex = 44;
      this.uTextGB.Text = "Розташування резервних копій";
      // 
      // uceSaveOnly
      // 
      this.uceSaveOnly.AutoSize = true;
      this.uceSaveOnly.Location = new System.Drawing.Point(12, 69);
      this.uceSaveOnly.Margin = new System.Windows.Forms.Padding(5, 5, 12, 5);
      this.uceSaveOnly.MinimumSize = new System.Drawing.Size(178, 32);
      this.uceSaveOnly.Name = "uceSaveOnly";
      this.uceSaveOnly.Size = new System.Drawing.Size(178, 32);
      this.uceSaveOnly.TabIndex = 17;
      this.uceSaveOnly.Text = "Зберігати тільки";
      this.uceSaveOnly.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
      this.uceSaveOnly.CheckedChanged += new System.EventHandler(this.uceSaveOnly_CheckedChanged);
      // 
      // uneCountStor
      // 
      this.uneCountStor.Enabled = false;
      this.uneCountStor.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uneCountStor.Location = new System.Drawing.Point(272, 69);
      this.uneCountStor.Margin = new System.Windows.Forms.Padding(8, 5, 5, 5);
      this.uneCountStor.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
      this.uneCountStor.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.uneCountStor.Name = "uneCountStor";
      this.uneCountStor.Size = new System.Drawing.Size(125, 32);
      this.uneCountStor.TabIndex = 16;
      this.uneCountStor.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.uneCountStor.ValueChanged += new System.EventHandler(this.uneCountStor_ValueChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(428, 73);
      this.label4.Margin = new System.Windows.Forms.Padding(5);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(213, 39);
      this.label4.TabIndex = 15;
      this.label4.Text = "останніх копій";
      // 
      // utePathToBackUps
      // 
      appearance1.BackColor = System.Drawing.Color.White;
      this.utePathToBackUps.Appearance = appearance1;
      this.utePathToBackUps.BackColor = System.Drawing.Color.White;
      editorButton1.Text = "...";
      this.utePathToBackUps.ButtonsRight.Add(editorButton1);
      this.utePathToBackUps.Location = new System.Drawing.Point(10, 27);
      this.utePathToBackUps.Margin = new System.Windows.Forms.Padding(5);
      this.utePathToBackUps.Name = "utePathToBackUps";
      this.utePathToBackUps.Size = new System.Drawing.Size(747, 30);
      this.utePathToBackUps.TabIndex = 14;
      this.utePathToBackUps.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePathToBackUps_EditorButtonClick);
      // 
      // TaskEditorFullBackup
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraPanel2);
      this.Margin = new System.Windows.Forms.Padding(5);
      this.Name = "TaskEditorFullBackup";
      this.Size = new System.Drawing.Size(795, 129);
      this.ultraPanel2.ClientArea.ResumeLayout(false);
      this.ultraPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uTextGB)).EndInit();
      this.uTextGB.ResumeLayout(false);
      this.uTextGB.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uceSaveOnly)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.utePathToBackUps)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private Infragistics.Win.Misc.UltraPanel ultraPanel2;
    private Infragistics.Win.Misc.UltraGroupBox uTextGB;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSaveOnly;
        private System.Windows.Forms.NumericUpDown uneCountStor;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePathToBackUps;
    }
}
