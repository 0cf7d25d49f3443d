namespace EvreTix.Nakl.ImportFromDBF
{
    public partial class FormVodokanalAct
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton19 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton20 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton21 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.VZ06S = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.FREAL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.VZ21 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.VZ20 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.VN01 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.PVZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.PODADRES = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ABLONGAD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.PODTELEF = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.KVZ04 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.KVZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ABLONGNM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.uCE_DelDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VZ06S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FREAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VN01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PVZ02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODADRES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODTELEF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGNM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_DelDoc)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.Controls.Add(this.VZ06S);
            this.ultraGroupBox.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox.Controls.Add(this.FREAL);
            this.ultraGroupBox.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox.Controls.Add(this.VZ21);
            this.ultraGroupBox.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox.Controls.Add(this.VZ20);
            this.ultraGroupBox.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox.Controls.Add(this.VN01);
            this.ultraGroupBox.Controls.Add(this.PVZ02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox.Controls.Add(this.PODADRES);
            this.ultraGroupBox.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox.Controls.Add(this.ABLONGAD);
            this.ultraGroupBox.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox.Controls.Add(this.PODTELEF);
            this.ultraGroupBox.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox.Controls.Add(this.KVZ04);
            this.ultraGroupBox.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox.Controls.Add(this.KVZ02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox.Controls.Add(this.ABLONGNM);
            this.ultraGroupBox.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(781, 312);
            this.ultraGroupBox.TabIndex = 8;
            this.ultraGroupBox.Text = "Оберіть файли для імпорту";
            // 
            // VZ06S
            // 
            editorButton10.Text = "...";
            this.VZ06S.ButtonsRight.Add(editorButton10);
            this.VZ06S.Location = new System.Drawing.Point(396, 280);
            this.VZ06S.Name = "VZ06S";
            this.VZ06S.Size = new System.Drawing.Size(350, 21);
            this.VZ06S.TabIndex = 36;
            this.VZ06S.Tag = "VZ06S.DBF";
            this.VZ06S.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(396, 261);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(306, 14);
            this.ultraLabel15.TabIndex = 35;
            this.ultraLabel15.Text = "VZ06S.DBF";
            // 
            // FREAL
            // 
            editorButton11.Text = "...";
            this.FREAL.ButtonsRight.Add(editorButton11);
            this.FREAL.Location = new System.Drawing.Point(396, 235);
            this.FREAL.Name = "FREAL";
            this.FREAL.Size = new System.Drawing.Size(350, 21);
            this.FREAL.TabIndex = 34;
            this.FREAL.Tag = "FREAL.DBF";
            this.FREAL.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(396, 215);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel3.TabIndex = 33;
            this.ultraLabel3.Text = "FREAL.DBF";
            // 
            // VZ21
            // 
            editorButton12.Text = "...";
            this.VZ21.ButtonsRight.Add(editorButton12);
            this.VZ21.Location = new System.Drawing.Point(396, 189);
            this.VZ21.Name = "VZ21";
            this.VZ21.Size = new System.Drawing.Size(350, 21);
            this.VZ21.TabIndex = 31;
            this.VZ21.Tag = "VZ21.DBF";
            this.VZ21.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(396, 169);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(313, 15);
            this.ultraLabel11.TabIndex = 32;
            this.ultraLabel11.Text = "VZ21.DBF";
            // 
            // VZ20
            // 
            editorButton13.Text = "...";
            this.VZ20.ButtonsRight.Add(editorButton13);
            this.VZ20.Location = new System.Drawing.Point(396, 143);
            this.VZ20.Name = "VZ20";
            this.VZ20.Size = new System.Drawing.Size(350, 21);
            this.VZ20.TabIndex = 29;
            this.VZ20.Tag = "VZ20.DBF";
            this.VZ20.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(396, 123);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(313, 15);
            this.ultraLabel12.TabIndex = 30;
            this.ultraLabel12.Text = "VZ20.DBF";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(396, 77);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(313, 15);
            this.ultraLabel2.TabIndex = 28;
            this.ultraLabel2.Text = "VN01.DBF";
            // 
            // VN01
            // 
            editorButton14.Text = "...";
            this.VN01.ButtonsRight.Add(editorButton14);
            this.VN01.Location = new System.Drawing.Point(396, 97);
            this.VN01.Name = "VN01";
            this.VN01.Size = new System.Drawing.Size(350, 21);
            this.VN01.TabIndex = 27;
            this.VN01.Tag = "VN01.DBF";
            this.VN01.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // PVZ02
            // 
            editorButton15.Text = "...";
            this.PVZ02.ButtonsRight.Add(editorButton15);
            this.PVZ02.Location = new System.Drawing.Point(396, 51);
            this.PVZ02.Name = "PVZ02";
            this.PVZ02.Size = new System.Drawing.Size(350, 21);
            this.PVZ02.TabIndex = 25;
            this.PVZ02.Tag = "PVZ02.DBF";
            this.PVZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(396, 31);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel10.TabIndex = 26;
            this.ultraLabel10.Text = "PVZ02.DBF";
            // 
            // PODADRES
            // 
            editorButton16.Text = "...";
            this.PODADRES.ButtonsRight.Add(editorButton16);
            this.PODADRES.Location = new System.Drawing.Point(15, 278);
            this.PODADRES.Name = "PODADRES";
            this.PODADRES.Size = new System.Drawing.Size(350, 21);
            this.PODADRES.TabIndex = 23;
            this.PODADRES.Tag = "PODADRES.DBF";
            this.PODADRES.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(15, 258);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel8.TabIndex = 24;
            this.ultraLabel8.Text = "PODADRES.DBF";
            // 
            // ABLONGAD
            // 
            editorButton17.Text = "...";
            this.ABLONGAD.ButtonsRight.Add(editorButton17);
            this.ABLONGAD.Location = new System.Drawing.Point(15, 49);
            this.ABLONGAD.Name = "ABLONGAD";
            this.ABLONGAD.Size = new System.Drawing.Size(350, 21);
            this.ABLONGAD.TabIndex = 2;
            this.ABLONGAD.Tag = "ABLONGAD.DBF";
            this.ABLONGAD.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(15, 30);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel7.TabIndex = 12;
            this.ultraLabel7.Text = "ABLONGAD.DBF";
            // 
            // PODTELEF
            // 
            editorButton18.Text = "...";
            this.PODTELEF.ButtonsRight.Add(editorButton18);
            this.PODTELEF.Location = new System.Drawing.Point(15, 232);
            this.PODTELEF.Name = "PODTELEF";
            this.PODTELEF.Size = new System.Drawing.Size(350, 21);
            this.PODTELEF.TabIndex = 8;
            this.PODTELEF.Tag = "PODTELEF.DBF";
            this.PODTELEF.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(15, 212);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel5.TabIndex = 10;
            this.ultraLabel5.Text = "PODTELEF.DBF";
            // 
            // KVZ04
            // 
            editorButton19.Text = "...";
            this.KVZ04.ButtonsRight.Add(editorButton19);
            this.KVZ04.Location = new System.Drawing.Point(15, 186);
            this.KVZ04.Name = "KVZ04";
            this.KVZ04.Size = new System.Drawing.Size(350, 21);
            this.KVZ04.TabIndex = 7;
            this.KVZ04.Tag = "KVZ04.DBF";
            this.KVZ04.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(15, 166);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "KVZ04.DBF";
            // 
            // KVZ02
            // 
            editorButton20.Text = "...";
            this.KVZ02.ButtonsRight.Add(editorButton20);
            this.KVZ02.Location = new System.Drawing.Point(15, 140);
            this.KVZ02.Name = "KVZ02";
            this.KVZ02.Size = new System.Drawing.Size(350, 21);
            this.KVZ02.TabIndex = 6;
            this.KVZ02.Tag = "KVZ02.DBF";
            this.KVZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(15, 120);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "KVZ02.DBF";
            // 
            // ABLONGNM
            // 
            editorButton21.Text = "...";
            this.ABLONGNM.ButtonsRight.Add(editorButton21);
            this.ABLONGNM.Location = new System.Drawing.Point(15, 94);
            this.ABLONGNM.Name = "ABLONGNM";
            this.ABLONGNM.Size = new System.Drawing.Size(350, 21);
            this.ABLONGNM.TabIndex = 3;
            this.ABLONGNM.Tag = "ABLONGNM.DBF";
            this.ABLONGNM.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(15, 75);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "ABLONGNM.DBF";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(613, 331);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 6;
            this.ubtnOk.Text = "ОК";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(694, 331);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 7;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // uCE_DelDoc
            // 
            this.uCE_DelDoc.AutoSize = true;
            this.uCE_DelDoc.Location = new System.Drawing.Point(19, 326);
            this.uCE_DelDoc.Name = "uCE_DelDoc";
            this.uCE_DelDoc.Size = new System.Drawing.Size(265, 17);
            this.uCE_DelDoc.TabIndex = 9;
            this.uCE_DelDoc.Text = "Видалити невідправлені за попередній період";
            // 
            // FormVodokanalAct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.ubtnOk;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(781, 360);
            this.Controls.Add(this.uCE_DelDoc);
            this.Controls.Add(this.ultraGroupBox);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormVodokanalAct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Імпорт актів";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VZ06S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FREAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VN01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PVZ02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODADRES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODTELEF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGNM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_DelDoc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PVZ02;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PODADRES;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ABLONGAD;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PODTELEF;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor KVZ04;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor KVZ02;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ABLONGNM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ubtnOk;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VN01;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VZ21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VZ20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor FREAL;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VZ06S;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCE_DelDoc;
    }
}
