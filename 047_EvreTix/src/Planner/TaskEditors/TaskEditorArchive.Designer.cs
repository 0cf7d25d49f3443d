namespace EvreTix.Planner.TaskEditors
{
  partial class TaskEditorArchive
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
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
      this.uCh_CheckBase = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.label1 = new Infragistics.Win.Misc.UltraLabel();
      this.uceSaveOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.uneCountStor = new System.Windows.Forms.NumericUpDown();
      this.label4 = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this.uCh_CheckBase)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceSaveOnly)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).BeginInit();
      this.SuspendLayout();
      // 
      // uCh_CheckBase
      // 
      this.uCh_CheckBase.AutoSize = true;
      this.uCh_CheckBase.Location = new System.Drawing.Point(4, 95);
      this.uCh_CheckBase.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
      this.uCh_CheckBase.Name = "uCh_CheckBase";
      this.uCh_CheckBase.Size = new System.Drawing.Size(379, 29);
      this.uCh_CheckBase.TabIndex = 12;
      this.uCh_CheckBase.Text = "Створювати архів з перевіркою бази";
      this.uCh_CheckBase.Visible = false;
      this.uCh_CheckBase.CheckedChanged += new System.EventHandler(this.CheckedChanged);   
      // 
      // ultraTextEditor1
      // 
      this.ultraTextEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      editorButton1.Text = "...";
      this.ultraTextEditor1.ButtonsRight.Add(editorButton1);
      this.ultraTextEditor1.Location = new System.Drawing.Point(376, 6);
      this.ultraTextEditor1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
      this.ultraTextEditor1.Name = "ultraTextEditor1";     
      this.ultraTextEditor1.Size = new System.Drawing.Size(460, 30);
      this.ultraTextEditor1.TabIndex = 14;
      this.ultraTextEditor1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor1_EditorButtonClick);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(4, 12);
      this.label1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(154, 25);
      this.label1.TabIndex = 13;
      this.label1.Text = "Каталог архівів";
      // 
      // uceSaveOnly
      // 
      this.uceSaveOnly.AutoSize = true;
      this.uceSaveOnly.Location = new System.Drawing.Point(4, 56);
      this.uceSaveOnly.Margin = new System.Windows.Forms.Padding(4, 6, 11, 6);
      this.uceSaveOnly.MinimumSize = new System.Drawing.Size(178, 29);
      this.uceSaveOnly.Name = "uceSaveOnly";
      this.uceSaveOnly.Size = new System.Drawing.Size(183, 29);      
      this.uceSaveOnly.TabIndex = 17;
      this.uceSaveOnly.Text = "Зберігати тільки";
      this.uceSaveOnly.CheckedChanged += new System.EventHandler(this.uceSaveOnly_CheckedChanged);      
      // 
      // uneCountStor
      // 
      this.uneCountStor.Enabled = false;
      this.uneCountStor.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uneCountStor.Location = new System.Drawing.Point(271, 50);
      this.uneCountStor.Margin = new System.Windows.Forms.Padding(17, 6, 4, 6);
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
      this.uneCountStor.Size = new System.Drawing.Size(124, 32);
      this.uneCountStor.TabIndex = 16;
      this.uneCountStor.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(437, 57);
      this.label4.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(273, 25);
      this.label4.TabIndex = 15;
      this.label4.Text = "останніх копій (згідно типу).";
      // 
      // TaskEditorArchive
      // 

      this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.uceSaveOnly);
      this.Controls.Add(this.uneCountStor);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.ultraTextEditor1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.uCh_CheckBase);      
      this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
      this.Name = "TaskEditorArchive";
      this.Size = new System.Drawing.Size(838, 433);
      ((System.ComponentModel.ISupportInitialize)(this.uCh_CheckBase)).EndInit();      
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceSaveOnly)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_CheckBase;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
    private Infragistics.Win.Misc.UltraLabel label1;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSaveOnly;
    private System.Windows.Forms.NumericUpDown uneCountStor;
    private Infragistics.Win.Misc.UltraLabel label4;
  }
}
