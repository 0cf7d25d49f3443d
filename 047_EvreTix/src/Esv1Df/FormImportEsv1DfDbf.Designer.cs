namespace EvreTix.Esv1Df {
   partial class FormImportEsv1DfDbf {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
         Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("btnDel");
         Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
         Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
         Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
         Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton();
         Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton();
         this.uceCodePage = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
         this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
         this.utxtImportDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
         this.edDod1M1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod1M2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod1M3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
         this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
         this.edDod2M1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod3M1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod4M1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod5M1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod2M2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod3M2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod4M2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod2M3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod3M3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod4M3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
         this.edDod6M1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod6M2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.edDod6M3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         ((System.ComponentModel.ISupportInitialize)(this.uceCodePage)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod1M1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod1M2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod1M3)).BeginInit();
         this.tableLayoutPanel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.edDod2M1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod3M1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod4M1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod5M1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod2M2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod3M2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod4M2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod2M3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod3M3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod4M3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod6M1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod6M2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod6M3)).BeginInit();
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // uceCodePage
         // 
         this.uceCodePage.Dock = System.Windows.Forms.DockStyle.Fill;
         this.uceCodePage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         valueListItem1.DataValue = 0;
         valueListItem1.DisplayText = "WIN 1251";
         valueListItem2.DataValue = 1;
         valueListItem2.DisplayText = "DOS 866";
         valueListItem3.DataValue = 2;
         valueListItem3.DisplayText = "DOS 866 UKR";
         this.uceCodePage.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
         this.uceCodePage.Location = new System.Drawing.Point(313, 6);
         this.uceCodePage.Margin = new System.Windows.Forms.Padding(6);
         this.uceCodePage.Name = "uceCodePage";
         this.uceCodePage.Size = new System.Drawing.Size(348, 34);
         this.uceCodePage.TabIndex = 0;
         // 
         // ubtnOk
         // 
         this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.ubtnOk.Appearance.Options.UseFont = true;
         this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         this.ubtnOk.Location = new System.Drawing.Point(1032, 11);
         this.ubtnOk.Margin = new System.Windows.Forms.Padding(8);
         this.ubtnOk.Name = "ubtnOk";
         this.ubtnOk.Size = new System.Drawing.Size(150, 44);
         this.ubtnOk.TabIndex = 0;
         this.ubtnOk.Text = "ОК";
         this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
         // 
         // ubtnCancel
         // 
         this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.ubtnCancel.Appearance.Options.UseFont = true;
         this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.ubtnCancel.Location = new System.Drawing.Point(1230, 11);
         this.ubtnCancel.Margin = new System.Windows.Forms.Padding(8);
         this.ubtnCancel.Name = "ubtnCancel";
         this.ubtnCancel.Size = new System.Drawing.Size(150, 44);
         this.ubtnCancel.TabIndex = 1;
         this.ubtnCancel.Text = "Скасувати";
         // 
         // utxtImportDir
         // 
         editorButton1.Key = "btnShow";
         editorButton1.Text = "...";
         editorButton2.Key = "btnDel";
         editorButton2.Text = " X ";
         this.utxtImportDir.ButtonsRight.Add(editorButton1);
         this.utxtImportDir.ButtonsRight.Add(editorButton2);
         this.tableLayoutPanel2.SetColumnSpan(this.utxtImportDir, 3);
         this.utxtImportDir.Dock = System.Windows.Forms.DockStyle.Fill;
         this.utxtImportDir.Location = new System.Drawing.Point(313, 52);
         this.utxtImportDir.Margin = new System.Windows.Forms.Padding(6);
         this.utxtImportDir.Name = "utxtImportDir";
         this.utxtImportDir.Size = new System.Drawing.Size(1069, 34);
         this.utxtImportDir.TabIndex = 1;
         this.utxtImportDir.ValueChanged += new System.EventHandler(this.utxtImportDir_ValueChanged);
         this.utxtImportDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImportDir_EditorButtonClick);
         // 
         // ultraLabel6
         // 
         this.ultraLabel6.AutoSize = true;
         this.ultraLabel6.Location = new System.Drawing.Point(3, 3);
         this.ultraLabel6.Name = "ultraLabel6";
         this.ultraLabel6.Size = new System.Drawing.Size(204, 27);
         this.ultraLabel6.TabIndex = 0;
         this.ultraLabel6.Text = "Оберіть кодування:";
         // 
         // ultraLabel8
         // 
         this.ultraLabel8.AutoSize = true;
         this.ultraLabel8.Location = new System.Drawing.Point(3, 49);
         this.ultraLabel8.Name = "ultraLabel8";
         this.ultraLabel8.Size = new System.Drawing.Size(301, 27);
         this.ultraLabel8.TabIndex = 1;
         this.ultraLabel8.Text = "Оберіть каталог для імпорту:";
         // 
         // ultraLabel9
         // 
         this.ultraLabel9.AutoSize = true;
         this.ultraLabel9.Location = new System.Drawing.Point(3, 95);
         this.ultraLabel9.Name = "ultraLabel9";
         this.ultraLabel9.Size = new System.Drawing.Size(290, 27);
         this.ultraLabel9.TabIndex = 2;
         this.ultraLabel9.Text = "Оберіть файли для імпорту:";
         // 
         // ultraLabel10
         // 
         this.ultraLabel10.AutoSize = true;
         this.ultraLabel10.Location = new System.Drawing.Point(3, 165);
         this.ultraLabel10.Name = "ultraLabel10";
         this.ultraLabel10.Size = new System.Drawing.Size(111, 27);
         this.ultraLabel10.TabIndex = 3;
         this.ultraLabel10.Text = "Додаток 1";
         // 
         // edDod1M1
         // 
         editorButton3.Text = "...";
         this.edDod1M1.ButtonsRight.Add(editorButton3);
         this.edDod1M1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod1M1.Location = new System.Drawing.Point(313, 168);
         this.edDod1M1.Margin = new System.Windows.Forms.Padding(6);
         this.edDod1M1.Name = "edDod1M1";
         this.edDod1M1.Size = new System.Drawing.Size(348, 34);
         this.edDod1M1.TabIndex = 2;
         this.edDod1M1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod1M2
         // 
         editorButton4.Text = "...";
         this.edDod1M2.ButtonsRight.Add(editorButton4);
         this.edDod1M2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod1M2.Location = new System.Drawing.Point(673, 168);
         this.edDod1M2.Margin = new System.Windows.Forms.Padding(6);
         this.edDod1M2.Name = "edDod1M2";
         this.edDod1M2.Size = new System.Drawing.Size(348, 34);
         this.edDod1M2.TabIndex = 3;
         this.edDod1M2.Visible = false;
         this.edDod1M2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod1M3
         // 
         editorButton5.Text = "...";
         this.edDod1M3.ButtonsRight.Add(editorButton5);
         this.edDod1M3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod1M3.Location = new System.Drawing.Point(1033, 168);
         this.edDod1M3.Margin = new System.Windows.Forms.Padding(6);
         this.edDod1M3.Name = "edDod1M3";
         this.edDod1M3.Size = new System.Drawing.Size(349, 34);
         this.edDod1M3.TabIndex = 4;
         this.edDod1M3.Visible = false;
         this.edDod1M3.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // tableLayoutPanel2
         // 
         this.tableLayoutPanel2.AutoSize = true;
         this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.tableLayoutPanel2.ColumnCount = 4;
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tableLayoutPanel2.Controls.Add(this.edDod1M3, 3, 4);
         this.tableLayoutPanel2.Controls.Add(this.edDod1M2, 2, 4);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel9, 0, 2);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel1, 1, 3);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel2, 2, 3);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel3, 3, 3);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel10, 0, 4);
         this.tableLayoutPanel2.Controls.Add(this.edDod1M1, 1, 4);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel4, 0, 5);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel12, 0, 6);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel16, 0, 7);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel20, 0, 8);
         this.tableLayoutPanel2.Controls.Add(this.edDod2M1, 1, 5);
         this.tableLayoutPanel2.Controls.Add(this.edDod3M1, 1, 6);
         this.tableLayoutPanel2.Controls.Add(this.edDod4M1, 1, 7);
         this.tableLayoutPanel2.Controls.Add(this.edDod5M1, 1, 8);
         this.tableLayoutPanel2.Controls.Add(this.edDod2M2, 2, 5);
         this.tableLayoutPanel2.Controls.Add(this.edDod3M2, 2, 6);
         this.tableLayoutPanel2.Controls.Add(this.edDod4M2, 2, 7);
         this.tableLayoutPanel2.Controls.Add(this.edDod2M3, 3, 5);
         this.tableLayoutPanel2.Controls.Add(this.edDod3M3, 3, 6);
         this.tableLayoutPanel2.Controls.Add(this.edDod4M3, 3, 7);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel5, 0, 9);
         this.tableLayoutPanel2.Controls.Add(this.edDod6M1, 1, 9);
         this.tableLayoutPanel2.Controls.Add(this.edDod6M2, 2, 9);
         this.tableLayoutPanel2.Controls.Add(this.edDod6M3, 3, 9);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel6, 0, 0);
         this.tableLayoutPanel2.Controls.Add(this.ultraLabel8, 0, 1);
         this.tableLayoutPanel2.Controls.Add(this.uceCodePage, 1, 0);
         this.tableLayoutPanel2.Controls.Add(this.utxtImportDir, 1, 1);
         this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel2.Name = "tableLayoutPanel2";
         this.tableLayoutPanel2.RowCount = 11;
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.Size = new System.Drawing.Size(1388, 563);
         this.tableLayoutPanel2.TabIndex = 11;
         // 
         // ultraLabel1
         // 
         appearance1.TextHAlignAsString = "Center";
         appearance1.TextVAlignAsString = "Middle";
         this.ultraLabel1.Appearance = appearance1;
         this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraLabel1.Location = new System.Drawing.Point(310, 128);
         this.ultraLabel1.Name = "ultraLabel1";
         this.ultraLabel1.Size = new System.Drawing.Size(354, 31);
         this.ultraLabel1.TabIndex = 22;
         this.ultraLabel1.Text = "Місяць 1";
         this.ultraLabel1.Visible = false;
         // 
         // ultraLabel2
         // 
         appearance2.TextHAlignAsString = "Center";
         appearance2.TextVAlignAsString = "Middle";
         this.ultraLabel2.Appearance = appearance2;
         this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraLabel2.Location = new System.Drawing.Point(670, 128);
         this.ultraLabel2.Name = "ultraLabel2";
         this.ultraLabel2.Size = new System.Drawing.Size(354, 31);
         this.ultraLabel2.TabIndex = 23;
         this.ultraLabel2.Text = "Місяць 2";
         this.ultraLabel2.Visible = false;
         // 
         // ultraLabel3
         // 
         appearance3.TextHAlignAsString = "Center";
         appearance3.TextVAlignAsString = "Middle";
         this.ultraLabel3.Appearance = appearance3;
         this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraLabel3.Location = new System.Drawing.Point(1030, 128);
         this.ultraLabel3.Name = "ultraLabel3";
         this.ultraLabel3.Size = new System.Drawing.Size(355, 31);
         this.ultraLabel3.TabIndex = 24;
         this.ultraLabel3.Text = "Місяць 3";
         this.ultraLabel3.Visible = false;
         // 
         // ultraLabel4
         // 
         this.ultraLabel4.AutoSize = true;
         this.ultraLabel4.Location = new System.Drawing.Point(3, 211);
         this.ultraLabel4.Name = "ultraLabel4";
         this.ultraLabel4.Size = new System.Drawing.Size(111, 27);
         this.ultraLabel4.TabIndex = 25;
         this.ultraLabel4.Text = "Додаток 2";
         // 
         // ultraLabel12
         // 
         this.ultraLabel12.AutoSize = true;
         this.ultraLabel12.Location = new System.Drawing.Point(3, 257);
         this.ultraLabel12.Name = "ultraLabel12";
         this.ultraLabel12.Size = new System.Drawing.Size(111, 27);
         this.ultraLabel12.TabIndex = 32;
         this.ultraLabel12.Text = "Додаток 3";
         // 
         // ultraLabel16
         // 
         this.ultraLabel16.AutoSize = true;
         this.ultraLabel16.Location = new System.Drawing.Point(3, 303);
         this.ultraLabel16.Name = "ultraLabel16";
         this.ultraLabel16.Size = new System.Drawing.Size(111, 27);
         this.ultraLabel16.TabIndex = 39;
         this.ultraLabel16.Text = "Додаток 4";
         // 
         // ultraLabel20
         // 
         this.ultraLabel20.AutoSize = true;
         this.ultraLabel20.Location = new System.Drawing.Point(3, 349);
         this.ultraLabel20.Name = "ultraLabel20";
         this.ultraLabel20.Size = new System.Drawing.Size(111, 27);
         this.ultraLabel20.TabIndex = 46;
         this.ultraLabel20.Text = "Додаток 5";
         // 
         // edDod2M1
         // 
         editorButton6.Text = "...";
         this.edDod2M1.ButtonsRight.Add(editorButton6);
         this.edDod2M1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod2M1.Location = new System.Drawing.Point(313, 214);
         this.edDod2M1.Margin = new System.Windows.Forms.Padding(6);
         this.edDod2M1.Name = "edDod2M1";
         this.edDod2M1.Size = new System.Drawing.Size(348, 34);
         this.edDod2M1.TabIndex = 5;
         this.edDod2M1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod3M1
         // 
         editorButton7.Text = "...";
         this.edDod3M1.ButtonsRight.Add(editorButton7);
         this.edDod3M1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod3M1.Location = new System.Drawing.Point(313, 260);
         this.edDod3M1.Margin = new System.Windows.Forms.Padding(6);
         this.edDod3M1.Name = "edDod3M1";
         this.edDod3M1.Size = new System.Drawing.Size(348, 34);
         this.edDod3M1.TabIndex = 8;
         this.edDod3M1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod4M1
         // 
         editorButton8.Text = "...";
         this.edDod4M1.ButtonsRight.Add(editorButton8);
         this.edDod4M1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod4M1.Location = new System.Drawing.Point(313, 306);
         this.edDod4M1.Margin = new System.Windows.Forms.Padding(6);
         this.edDod4M1.Name = "edDod4M1";
         this.edDod4M1.Size = new System.Drawing.Size(348, 34);
         this.edDod4M1.TabIndex = 11;
         this.edDod4M1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod5M1
         // 
         editorButton9.Text = "...";
         this.edDod5M1.ButtonsRight.Add(editorButton9);
         this.edDod5M1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod5M1.Location = new System.Drawing.Point(313, 352);
         this.edDod5M1.Margin = new System.Windows.Forms.Padding(6);
         this.edDod5M1.Name = "edDod5M1";
         this.edDod5M1.Size = new System.Drawing.Size(348, 34);
         this.edDod5M1.TabIndex = 14;
         this.edDod5M1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod2M2
         // 
         editorButton10.Text = "...";
         this.edDod2M2.ButtonsRight.Add(editorButton10);
         this.edDod2M2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod2M2.Location = new System.Drawing.Point(673, 214);
         this.edDod2M2.Margin = new System.Windows.Forms.Padding(6);
         this.edDod2M2.Name = "edDod2M2";
         this.edDod2M2.Size = new System.Drawing.Size(348, 34);
         this.edDod2M2.TabIndex = 6;
         this.edDod2M2.Visible = false;
         this.edDod2M2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod3M2
         // 
         editorButton11.Text = "...";
         this.edDod3M2.ButtonsRight.Add(editorButton11);
         this.edDod3M2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod3M2.Location = new System.Drawing.Point(673, 260);
         this.edDod3M2.Margin = new System.Windows.Forms.Padding(6);
         this.edDod3M2.Name = "edDod3M2";
         this.edDod3M2.Size = new System.Drawing.Size(348, 34);
         this.edDod3M2.TabIndex = 9;
         this.edDod3M2.Visible = false;
         this.edDod3M2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod4M2
         // 
         editorButton12.Text = "...";
         this.edDod4M2.ButtonsRight.Add(editorButton12);
         this.edDod4M2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod4M2.Location = new System.Drawing.Point(673, 306);
         this.edDod4M2.Margin = new System.Windows.Forms.Padding(6);
         this.edDod4M2.Name = "edDod4M2";
         this.edDod4M2.Size = new System.Drawing.Size(348, 34);
         this.edDod4M2.TabIndex = 12;
         this.edDod4M2.Visible = false;
         this.edDod4M2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod2M3
         // 
         editorButton13.Text = "...";
         this.edDod2M3.ButtonsRight.Add(editorButton13);
         this.edDod2M3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod2M3.Location = new System.Drawing.Point(1033, 214);
         this.edDod2M3.Margin = new System.Windows.Forms.Padding(6);
         this.edDod2M3.Name = "edDod2M3";
         this.edDod2M3.Size = new System.Drawing.Size(349, 34);
         this.edDod2M3.TabIndex = 7;
         this.edDod2M3.Visible = false;
         this.edDod2M3.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod3M3
         // 
         editorButton14.Text = "...";
         this.edDod3M3.ButtonsRight.Add(editorButton14);
         this.edDod3M3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod3M3.Location = new System.Drawing.Point(1033, 260);
         this.edDod3M3.Margin = new System.Windows.Forms.Padding(6);
         this.edDod3M3.Name = "edDod3M3";
         this.edDod3M3.Size = new System.Drawing.Size(349, 34);
         this.edDod3M3.TabIndex = 10;
         this.edDod3M3.Visible = false;
         this.edDod3M3.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod4M3
         // 
         editorButton15.Text = "...";
         this.edDod4M3.ButtonsRight.Add(editorButton15);
         this.edDod4M3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod4M3.Location = new System.Drawing.Point(1033, 306);
         this.edDod4M3.Margin = new System.Windows.Forms.Padding(6);
         this.edDod4M3.Name = "edDod4M3";
         this.edDod4M3.Size = new System.Drawing.Size(349, 34);
         this.edDod4M3.TabIndex = 13;
         this.edDod4M3.Visible = false;
         this.edDod4M3.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // ultraLabel5
         // 
         this.ultraLabel5.AutoSize = true;
         this.ultraLabel5.Location = new System.Drawing.Point(3, 395);
         this.ultraLabel5.Name = "ultraLabel5";
         this.ultraLabel5.Size = new System.Drawing.Size(111, 27);
         this.ultraLabel5.TabIndex = 53;
         this.ultraLabel5.Text = "Додаток 6";
         // 
         // edDod6M1
         // 
         editorButton16.Text = "...";
         this.edDod6M1.ButtonsRight.Add(editorButton16);
         this.edDod6M1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod6M1.Location = new System.Drawing.Point(313, 398);
         this.edDod6M1.Margin = new System.Windows.Forms.Padding(6);
         this.edDod6M1.Name = "edDod6M1";
         this.edDod6M1.Size = new System.Drawing.Size(348, 34);
         this.edDod6M1.TabIndex = 18;
         this.edDod6M1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod6M2
         // 
         editorButton17.Text = "...";
         this.edDod6M2.ButtonsRight.Add(editorButton17);
         this.edDod6M2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod6M2.Location = new System.Drawing.Point(673, 398);
         this.edDod6M2.Margin = new System.Windows.Forms.Padding(6);
         this.edDod6M2.Name = "edDod6M2";
         this.edDod6M2.Size = new System.Drawing.Size(348, 34);
         this.edDod6M2.TabIndex = 19;
         this.edDod6M2.Visible = false;
         this.edDod6M2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // edDod6M3
         // 
         editorButton18.Text = "...";
         this.edDod6M3.ButtonsRight.Add(editorButton18);
         this.edDod6M3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.edDod6M3.Location = new System.Drawing.Point(1033, 398);
         this.edDod6M3.Margin = new System.Windows.Forms.Padding(6);
         this.edDod6M3.Name = "edDod6M3";
         this.edDod6M3.Size = new System.Drawing.Size(349, 34);
         this.edDod6M3.TabIndex = 20;
         this.edDod6M3.Visible = false;
         this.edDod6M3.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDodFile_EditorButtonClick);
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.ColumnCount = 4;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel1.Controls.Add(this.ubtnCancel, 3, 0);
         this.tableLayoutPanel1.Controls.Add(this.ubtnOk, 1, 0);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 500);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 1;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.Size = new System.Drawing.Size(1388, 63);
         this.tableLayoutPanel1.TabIndex = 12;
         // 
         // FormImportEsv1DfDbf
         // 
         this.AcceptButton = this.ubtnOk;
         this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.ubtnCancel;
         this.ClientSize = new System.Drawing.Size(1388, 563);
         this.Controls.Add(this.tableLayoutPanel1);
         this.Controls.Add(this.tableLayoutPanel2);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Margin = new System.Windows.Forms.Padding(6);
         this.MaximizeBox = false;
         this.Name = "FormImportEsv1DfDbf";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Імпорт додатків звіту ПДФО та ЄСВ";
         this.Load += new System.EventHandler(this.FormImportContribution_Load);
         ((System.ComponentModel.ISupportInitialize)(this.uceCodePage)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod1M1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod1M2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod1M3)).EndInit();
         this.tableLayoutPanel2.ResumeLayout(false);
         this.tableLayoutPanel2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.edDod2M1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod3M1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod4M1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod5M1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod2M2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod3M2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod4M2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod2M3)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod3M3)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod4M3)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod6M1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod6M2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edDod6M3)).EndInit();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCodePage;
      private DevExpress.XtraEditors.SimpleButton ubtnOk;
      private DevExpress.XtraEditors.SimpleButton ubtnCancel;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtImportDir;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod1M3;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod1M2;
      private Infragistics.Win.Misc.UltraLabel ultraLabel9;
      private Infragistics.Win.Misc.UltraLabel ultraLabel1;
      private Infragistics.Win.Misc.UltraLabel ultraLabel2;
      private Infragistics.Win.Misc.UltraLabel ultraLabel3;
      private Infragistics.Win.Misc.UltraLabel ultraLabel10;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod1M1;
      private Infragistics.Win.Misc.UltraLabel ultraLabel4;
      private Infragistics.Win.Misc.UltraLabel ultraLabel12;
      private Infragistics.Win.Misc.UltraLabel ultraLabel16;
      private Infragistics.Win.Misc.UltraLabel ultraLabel20;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod2M1;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod3M1;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod4M1;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod5M1;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod2M2;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod3M2;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod4M2;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod2M3;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod3M3;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod4M3;
      private Infragistics.Win.Misc.UltraLabel ultraLabel5;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod6M1;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod6M2;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor edDod6M3;
      private Infragistics.Win.Misc.UltraLabel ultraLabel6;
      private Infragistics.Win.Misc.UltraLabel ultraLabel8;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
   }
}
