namespace EvreTix.Nakl.ImportFromDBF
{
    partial class FormVodokanalPD802
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.VZ21 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.VZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.FREAL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.KVZ03AR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.KVZ03 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.KVZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VZ21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FREAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ03AR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.Controls.Add(this.VZ21);
            this.ultraGroupBox.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox.Controls.Add(this.VZ02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox.Controls.Add(this.FREAL);
            this.ultraGroupBox.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox.Controls.Add(this.KVZ03AR);
            this.ultraGroupBox.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox.Controls.Add(this.KVZ03);
            this.ultraGroupBox.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox.Controls.Add(this.KVZ02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(536, 343);
            this.ultraGroupBox.TabIndex = 12;
            this.ultraGroupBox.Text = "Оберіть файли для імпорту";
            // 
            // VZ21
            // 
            this.VZ21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Text = "...";
            this.VZ21.ButtonsRight.Add(editorButton1);
            this.VZ21.Location = new System.Drawing.Point(14, 306);
            this.VZ21.Name = "VZ21";
            this.VZ21.Size = new System.Drawing.Size(510, 21);
            this.VZ21.TabIndex = 16;
            this.VZ21.Tag = "VZ21.DBF";
            this.VZ21.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(14, 285);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel1.TabIndex = 15;
            this.ultraLabel1.Text = "VZ21.DBF";
            // 
            // VZ02
            // 
            this.VZ02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Text = "...";
            this.VZ02.ButtonsRight.Add(editorButton2);
            this.VZ02.Location = new System.Drawing.Point(14, 254);
            this.VZ02.Name = "VZ02";
            this.VZ02.Size = new System.Drawing.Size(510, 21);
            this.VZ02.TabIndex = 13;
            this.VZ02.Tag = "VZ02.DBF";
            this.VZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(14, 233);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel3.TabIndex = 14;
            this.ultraLabel3.Text = "VZ02.DBF";
            // 
            // FREAL
            // 
            this.FREAL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Text = "...";
            this.FREAL.ButtonsRight.Add(editorButton3);
            this.FREAL.Location = new System.Drawing.Point(14, 202);
            this.FREAL.Name = "FREAL";
            this.FREAL.Size = new System.Drawing.Size(510, 21);
            this.FREAL.TabIndex = 11;
            this.FREAL.Tag = "FREAL.DBF";
            this.FREAL.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(14, 181);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel5.TabIndex = 12;
            this.ultraLabel5.Text = "FREAL.DBF";
            // 
            // KVZ03AR
            // 
            this.KVZ03AR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton4.Text = "...";
            this.KVZ03AR.ButtonsRight.Add(editorButton4);
            this.KVZ03AR.Location = new System.Drawing.Point(14, 150);
            this.KVZ03AR.Name = "KVZ03AR";
            this.KVZ03AR.Size = new System.Drawing.Size(510, 21);
            this.KVZ03AR.TabIndex = 10;
            this.KVZ03AR.Tag = "KVZ03AR.DBF";
            this.KVZ03AR.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(14, 129);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "KVZ03AR.DBF";
            // 
            // KVZ03
            // 
            this.KVZ03.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton5.Text = "...";
            this.KVZ03.ButtonsRight.Add(editorButton5);
            this.KVZ03.Location = new System.Drawing.Point(14, 98);
            this.KVZ03.Name = "KVZ03";
            this.KVZ03.Size = new System.Drawing.Size(510, 21);
            this.KVZ03.TabIndex = 7;
            this.KVZ03.Tag = "KVZ03.DBF";
            this.KVZ03.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(14, 77);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "KVZ03.DBF";
            // 
            // KVZ02
            // 
            this.KVZ02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton6.Text = "...";
            this.KVZ02.ButtonsRight.Add(editorButton6);
            this.KVZ02.Location = new System.Drawing.Point(14, 46);
            this.KVZ02.Name = "KVZ02";
            this.KVZ02.Size = new System.Drawing.Size(510, 21);
            this.KVZ02.TabIndex = 6;
            this.KVZ02.Tag = "KVZ02.DBF";
            this.KVZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(14, 25);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "KVZ02.DBF";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(449, 355);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 11;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(368, 355);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 10;
            this.ubtnOk.Text = "ОК";
            // 
            // FormVodokanalPD802
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(536, 390);
            this.Controls.Add(this.ultraGroupBox);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormVodokanalPD802";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Імпорт розшифровок";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VZ21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FREAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ03AR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor KVZ03;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor KVZ02;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnOk;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor KVZ03AR;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VZ21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VZ02;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor FREAL;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    }
}
