namespace EvreTix.Nakl.ImportFromDBF
{
    partial class FormVodokanal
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.FREAL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.KVZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ELZVA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.KORIGNP = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.PVZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.MVZ08 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.VZ21 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.VZ20 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.VN01 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.PODADRES = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.NBANKNP = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ABLONGAD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.PODTELEF = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.KVZ04 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.DEBPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ABLONGNM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            this.uCE_DelDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Recalculate_checkBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.FREAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ELZVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KORIGNP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PVZ02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MVZ08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VN01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODADRES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NBANKNP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODTELEF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGNM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_DelDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Recalculate_checkBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(14, 218);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "KVZ02.DBF";
            // 
            // FREAL
            // 
            editorButton1.Text = "...";
            this.FREAL.ButtonsRight.Add(editorButton1);
            this.FREAL.Location = new System.Drawing.Point(14, 191);
            this.FREAL.Name = "FREAL";
            this.FREAL.Size = new System.Drawing.Size(336, 21);
            this.FREAL.TabIndex = 5;
            this.FREAL.Tag = "FREAL.DBF";
            this.FREAL.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // KVZ02
            // 
            editorButton2.Text = "...";
            this.KVZ02.ButtonsRight.Add(editorButton2);
            this.KVZ02.Location = new System.Drawing.Point(15, 239);
            this.KVZ02.Name = "KVZ02";
            this.KVZ02.Size = new System.Drawing.Size(336, 21);
            this.KVZ02.TabIndex = 6;
            this.KVZ02.Tag = "KVZ02.DBF";
            this.KVZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(641, 436);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 1;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(15, 170);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "FREAL.DBF";
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.Controls.Add(this.ELZVA);
            this.ultraGroupBox.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox.Controls.Add(this.KORIGNP);
            this.ultraGroupBox.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox.Controls.Add(this.PVZ02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox.Controls.Add(this.MVZ08);
            this.ultraGroupBox.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox.Controls.Add(this.VZ21);
            this.ultraGroupBox.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox.Controls.Add(this.VZ20);
            this.ultraGroupBox.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox.Controls.Add(this.VN01);
            this.ultraGroupBox.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox.Controls.Add(this.PODADRES);
            this.ultraGroupBox.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox.Controls.Add(this.NBANKNP);
            this.ultraGroupBox.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox.Controls.Add(this.ABLONGAD);
            this.ultraGroupBox.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox.Controls.Add(this.PODTELEF);
            this.ultraGroupBox.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox.Controls.Add(this.KVZ04);
            this.ultraGroupBox.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox.Controls.Add(this.KVZ02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox.Controls.Add(this.FREAL);
            this.ultraGroupBox.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox.Controls.Add(this.DEBPN);
            this.ultraGroupBox.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox.Controls.Add(this.ABLONGNM);
            this.ultraGroupBox.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(728, 422);
            this.ultraGroupBox.TabIndex = 5;
            this.ultraGroupBox.Text = "Оберіть файли для імпорту";
            // 
            // ELZVA
            // 
            editorButton3.Text = "...";
            this.ELZVA.ButtonsRight.Add(editorButton3);
            this.ELZVA.Location = new System.Drawing.Point(369, 386);
            this.ELZVA.Name = "ELZVA";
            this.ELZVA.Size = new System.Drawing.Size(336, 21);
            this.ELZVA.TabIndex = 29;
            this.ELZVA.Tag = "ELZVA.DBF";
            this.ELZVA.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(371, 368);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel16.TabIndex = 30;
            this.ultraLabel16.Text = "ELZVA.DBF";
            // 
            // KORIGNP
            // 
            editorButton4.Text = "...";
            this.KORIGNP.ButtonsRight.Add(editorButton4);
            this.KORIGNP.Location = new System.Drawing.Point(13, 386);
            this.KORIGNP.Name = "KORIGNP";
            this.KORIGNP.Size = new System.Drawing.Size(338, 21);
            this.KORIGNP.TabIndex = 28;
            this.KORIGNP.Tag = "KORIGNP.DBF";
            this.KORIGNP.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(14, 366);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(308, 14);
            this.ultraLabel15.TabIndex = 27;
            this.ultraLabel15.Text = "KORIGNP.DBF";
            // 
            // PVZ02
            // 
            editorButton5.Text = "...";
            this.PVZ02.ButtonsRight.Add(editorButton5);
            this.PVZ02.Location = new System.Drawing.Point(369, 337);
            this.PVZ02.Name = "PVZ02";
            this.PVZ02.Size = new System.Drawing.Size(336, 21);
            this.PVZ02.TabIndex = 25;
            this.PVZ02.Tag = "PVZ02.DBF";
            this.PVZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(371, 319);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel13.TabIndex = 26;
            this.ultraLabel13.Text = "PVZ02.DBF";
            // 
            // MVZ08
            // 
            editorButton6.Text = "...";
            this.MVZ08.ButtonsRight.Add(editorButton6);
            this.MVZ08.Location = new System.Drawing.Point(369, 289);
            this.MVZ08.Name = "MVZ08";
            this.MVZ08.Size = new System.Drawing.Size(336, 21);
            this.MVZ08.TabIndex = 23;
            this.MVZ08.Tag = "MVZ08.DBF";
            this.MVZ08.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(371, 270);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel14.TabIndex = 24;
            this.ultraLabel14.Text = "MVZ08.DBF";
            // 
            // VZ21
            // 
            editorButton7.Text = "...";
            this.VZ21.ButtonsRight.Add(editorButton7);
            this.VZ21.Location = new System.Drawing.Point(369, 239);
            this.VZ21.Name = "VZ21";
            this.VZ21.Size = new System.Drawing.Size(336, 21);
            this.VZ21.TabIndex = 21;
            this.VZ21.Tag = "VZ21.DBF";
            this.VZ21.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(371, 220);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel11.TabIndex = 22;
            this.ultraLabel11.Text = "VZ21.DBF";
            // 
            // VZ20
            // 
            editorButton8.Text = "...";
            this.VZ20.ButtonsRight.Add(editorButton8);
            this.VZ20.Location = new System.Drawing.Point(369, 191);
            this.VZ20.Name = "VZ20";
            this.VZ20.Size = new System.Drawing.Size(336, 21);
            this.VZ20.TabIndex = 19;
            this.VZ20.Tag = "VZ20.DBF";
            this.VZ20.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(371, 172);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel12.TabIndex = 20;
            this.ultraLabel12.Text = "VZ20.DBF";
            // 
            // VN01
            // 
            editorButton9.Text = "...";
            this.VN01.ButtonsRight.Add(editorButton9);
            this.VN01.Location = new System.Drawing.Point(369, 143);
            this.VN01.Name = "VN01";
            this.VN01.Size = new System.Drawing.Size(336, 21);
            this.VN01.TabIndex = 17;
            this.VN01.Tag = "VN01.DBF";
            this.VN01.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(371, 124);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel10.TabIndex = 18;
            this.ultraLabel10.Text = "VN01.DBF";
            // 
            // PODADRES
            // 
            editorButton10.Text = "...";
            this.PODADRES.ButtonsRight.Add(editorButton10);
            this.PODADRES.Location = new System.Drawing.Point(369, 96);
            this.PODADRES.Name = "PODADRES";
            this.PODADRES.Size = new System.Drawing.Size(336, 21);
            this.PODADRES.TabIndex = 15;
            this.PODADRES.Tag = "PODADRES.DBF";
            this.PODADRES.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(371, 78);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel8.TabIndex = 16;
            this.ultraLabel8.Text = "PODADRES.DBF";
            // 
            // NBANKNP
            // 
            editorButton11.Text = "...";
            this.NBANKNP.ButtonsRight.Add(editorButton11);
            this.NBANKNP.Location = new System.Drawing.Point(369, 50);
            this.NBANKNP.Name = "NBANKNP";
            this.NBANKNP.Size = new System.Drawing.Size(336, 21);
            this.NBANKNP.TabIndex = 13;
            this.NBANKNP.Tag = "NBANKNP.DBF";
            this.NBANKNP.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(371, 30);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel9.TabIndex = 14;
            this.ultraLabel9.Text = "NBANKNP.DBF";
            // 
            // ABLONGAD
            // 
            editorButton12.Text = "...";
            this.ABLONGAD.ButtonsRight.Add(editorButton12);
            this.ABLONGAD.Location = new System.Drawing.Point(14, 50);
            this.ABLONGAD.Name = "ABLONGAD";
            this.ABLONGAD.Size = new System.Drawing.Size(336, 21);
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
            editorButton13.Text = "...";
            this.PODTELEF.ButtonsRight.Add(editorButton13);
            this.PODTELEF.Location = new System.Drawing.Point(14, 337);
            this.PODTELEF.Name = "PODTELEF";
            this.PODTELEF.Size = new System.Drawing.Size(336, 21);
            this.PODTELEF.TabIndex = 8;
            this.PODTELEF.Tag = "PODTELEF.DBF";
            this.PODTELEF.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(13, 316);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel5.TabIndex = 10;
            this.ultraLabel5.Text = "PODTELEF.DBF";
            // 
            // KVZ04
            // 
            editorButton14.Text = "...";
            this.KVZ04.ButtonsRight.Add(editorButton14);
            this.KVZ04.Location = new System.Drawing.Point(13, 289);
            this.KVZ04.Name = "KVZ04";
            this.KVZ04.Size = new System.Drawing.Size(336, 21);
            this.KVZ04.TabIndex = 7;
            this.KVZ04.Tag = "KVZ04.DBF";
            this.KVZ04.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(14, 268);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "KVZ04.DBF";
            // 
            // DEBPN
            // 
            editorButton15.Text = "...";
            this.DEBPN.ButtonsRight.Add(editorButton15);
            this.DEBPN.Location = new System.Drawing.Point(14, 143);
            this.DEBPN.Name = "DEBPN";
            this.DEBPN.Size = new System.Drawing.Size(336, 21);
            this.DEBPN.TabIndex = 4;
            this.DEBPN.Tag = "DEBPN.DBF";
            this.DEBPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(15, 123);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(308, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "DEBPN.DBF";
            // 
            // ABLONGNM
            // 
            editorButton16.Text = "...";
            this.ABLONGNM.ButtonsRight.Add(editorButton16);
            this.ABLONGNM.Location = new System.Drawing.Point(14, 96);
            this.ABLONGNM.Name = "ABLONGNM";
            this.ABLONGNM.Size = new System.Drawing.Size(336, 21);
            this.ABLONGNM.TabIndex = 3;
            this.ABLONGNM.Tag = "ABLONGNM.DBF";
            this.ABLONGNM.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(15, 76);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "ABLONGNM.DBF";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(560, 436);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 0;
            this.ubtnOk.Text = "ОК";
            // 
            // uCE_DelDoc
            // 
            this.uCE_DelDoc.AutoSize = true;
            this.uCE_DelDoc.Location = new System.Drawing.Point(19, 431);
            this.uCE_DelDoc.Name = "uCE_DelDoc";
            this.uCE_DelDoc.Size = new System.Drawing.Size(265, 17);
            this.uCE_DelDoc.TabIndex = 10;
            this.uCE_DelDoc.Text = "Видалити невідправлені за попередній період";
            // 
            // Recalculate_checkBox
            // 
            this.Recalculate_checkBox.AutoSize = true;
            this.Recalculate_checkBox.Location = new System.Drawing.Point(346, 431);
            this.Recalculate_checkBox.Name = "Recalculate_checkBox";
            this.Recalculate_checkBox.Size = new System.Drawing.Size(120, 17);
            this.Recalculate_checkBox.TabIndex = 11;
            this.Recalculate_checkBox.Text = "Розраховувати ПН";
            // 
            // FormVodokanal
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(728, 464);
            this.Controls.Add(this.Recalculate_checkBox);
            this.Controls.Add(this.uCE_DelDoc);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ultraGroupBox);
            this.Controls.Add(this.ubtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormVodokanal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Імпорт податкових накладних";
            ((System.ComponentModel.ISupportInitialize)(this.FREAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ELZVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KORIGNP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PVZ02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MVZ08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VN01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODADRES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NBANKNP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODTELEF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGNM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_DelDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Recalculate_checkBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor FREAL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor KVZ02;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor DEBPN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ABLONGNM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ubtnOk;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PODTELEF;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor KVZ04;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ABLONGAD;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PODADRES;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor NBANKNP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VN01;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VZ21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VZ20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PVZ02;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor MVZ08;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor KORIGNP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCE_DelDoc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ELZVA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Recalculate_checkBox;
    }
}
