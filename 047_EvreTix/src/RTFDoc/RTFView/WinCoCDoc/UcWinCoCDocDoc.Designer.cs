namespace EvreTix.RTFDoc.RTFView.WinCoCDoc {
	partial class UcWinCoCDocDoc {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.imgStatusDoc = new System.Windows.Forms.PictureBox();
			this.gbSelectFile = new Infragistics.Win.Misc.UltraGroupBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.lblFooterAppend = new Infragistics.Win.Misc.UltraLabel();
			this.lblHeaderAppend = new Infragistics.Win.Misc.UltraLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.edDocName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.edFirmRoutCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.edFirmRout1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.edFirmRout1Name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btEditSide1 = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.edFirmCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.edFirmEdrpou = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.edFirmName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.panel3 = new System.Windows.Forms.Panel();
			this.edDocSum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.edNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.edSenderName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnEditSender1 = new Infragistics.Win.Misc.UltraButton();
			this.edDocDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.edEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.edOrderNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.edComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgStatusDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbSelectFile)).BeginInit();
			this.gbSelectFile.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edDocName)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edFirmRoutCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirmRout1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirmRout1Name)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edFirmCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirmEdrpou)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirmName)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edDocSum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edNum)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edSenderName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edDocDate)).BeginInit();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edOrderNum)).BeginInit();
			this.panel8.SuspendLayout();
			this.panel9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edComment)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.Controls.Add(this.imgStatusDoc, 1, 11);
			this.tableLayoutPanel1.Controls.Add(this.gbSelectFile, 1, 10);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel5, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.panel7, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.panel8, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.panel9, 1, 9);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 12;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(863, 602);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// imgStatusDoc
			// 
			this.imgStatusDoc.BackColor = System.Drawing.Color.Transparent;
			this.imgStatusDoc.Dock = System.Windows.Forms.DockStyle.Right;
			this.imgStatusDoc.Location = new System.Drawing.Point(43, 509);
			this.imgStatusDoc.Name = "imgStatusDoc";
			this.imgStatusDoc.Size = new System.Drawing.Size(32, 90);
			this.imgStatusDoc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgStatusDoc.TabIndex = 23;
			this.imgStatusDoc.TabStop = false;
			this.imgStatusDoc.Visible = false;
			// 
			// gbSelectFile
			// 
			this.gbSelectFile.AllowDrop = true;
			appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbSelectFile.Appearance = appearance1;
			this.tableLayoutPanel1.SetColumnSpan(this.gbSelectFile, 2);
			this.gbSelectFile.Controls.Add(this.panel6);
			this.gbSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.gbSelectFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSelectFile.ForeColor = System.Drawing.Color.Black;
			this.gbSelectFile.Location = new System.Drawing.Point(43, 349);
			this.gbSelectFile.Name = "gbSelectFile";
			this.gbSelectFile.Size = new System.Drawing.Size(777, 154);
			this.gbSelectFile.TabIndex = 14;
			this.gbSelectFile.UseAppStyling = false;
			this.gbSelectFile.Click += new System.EventHandler(this.gbSelectFile_Click);
			this.gbSelectFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.gbSelectFile_DragDrop);
			this.gbSelectFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.gbSelectFile_DragEnter);
			// 
			// panel6
			// 
			this.panel6.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel6.Controls.Add(this.ultraLabel6);
			this.panel6.Controls.Add(this.lblFooterAppend);
			this.panel6.Controls.Add(this.lblHeaderAppend);
			this.panel6.Controls.Add(this.pictureBox1);
			this.panel6.Location = new System.Drawing.Point(35, 7);
			this.panel6.MinimumSize = new System.Drawing.Size(373, 76);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(677, 140);
			this.panel6.TabIndex = 3;
			this.panel6.Click += new System.EventHandler(this.gbSelectFile_Click);
			// 
			// ultraLabel6
			// 
			appearance2.TextHAlignAsString = "Center";
			appearance2.TextVAlignAsString = "Middle";
			this.ultraLabel6.Appearance = appearance2;
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraLabel6.Location = new System.Drawing.Point(0, 97);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(677, 21);
			this.ultraLabel6.TabIndex = 3;
			this.ultraLabel6.Text = "(txt, rtf, doc, docx, xls, xlsx, pdf, jpeg, jpg, png, zip)";
			this.ultraLabel6.UseAppStyling = false;
			this.ultraLabel6.Click += new System.EventHandler(this.gbSelectFile_Click);
			// 
			// lblFooterAppend
			// 
			appearance3.TextHAlignAsString = "Center";
			appearance3.TextVAlignAsString = "Middle";
			this.lblFooterAppend.Appearance = appearance3;
			this.lblFooterAppend.AutoSize = true;
			this.lblFooterAppend.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFooterAppend.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblFooterAppend.Location = new System.Drawing.Point(0, 76);
			this.lblFooterAppend.Name = "lblFooterAppend";
			this.lblFooterAppend.Size = new System.Drawing.Size(677, 21);
			this.lblFooterAppend.TabIndex = 2;
			this.lblFooterAppend.Text = "або перетягніть їх у виділену область";
			this.lblFooterAppend.UseAppStyling = false;
			this.lblFooterAppend.Click += new System.EventHandler(this.gbSelectFile_Click);
			// 
			// lblHeaderAppend
			// 
			appearance4.FontData.BoldAsString = "True";
			appearance4.FontData.SizeInPoints = 12F;
			appearance4.TextHAlignAsString = "Center";
			appearance4.TextVAlignAsString = "Middle";
			this.lblHeaderAppend.Appearance = appearance4;
			this.lblHeaderAppend.AutoSize = true;
			this.lblHeaderAppend.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeaderAppend.Location = new System.Drawing.Point(0, 55);
			this.lblHeaderAppend.Name = "lblHeaderAppend";
			this.lblHeaderAppend.Size = new System.Drawing.Size(677, 21);
			this.lblHeaderAppend.TabIndex = 1;
			this.lblHeaderAppend.Text = "Виберіть вкладення ";
			this.lblHeaderAppend.UseAppStyling = false;
			this.lblHeaderAppend.Click += new System.EventHandler(this.gbSelectFile_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(677, 55);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.gbSelectFile_Click);
			// 
			// panel2
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);
			this.panel2.Controls.Add(this.edDocName);
			this.panel2.Controls.Add(this.ultraLabel7);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(43, 40);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(780, 24);
			this.panel2.TabIndex = 15;
			// 
			// edDocName
			// 
			appearance5.BackColor = System.Drawing.Color.White;
			this.edDocName.Appearance = appearance5;
			this.edDocName.AutoSize = false;
			this.edDocName.BackColor = System.Drawing.Color.White;
			this.edDocName.Location = new System.Drawing.Point(387, 0);
			this.edDocName.MaxLength = 100;
			this.edDocName.Name = "edDocName";
			this.edDocName.Size = new System.Drawing.Size(375, 21);
			this.edDocName.TabIndex = 1;
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(3, 3);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(195, 14);
			this.ultraLabel7.TabIndex = 12;
			this.ultraLabel7.Text = "Найменування документа у реєстрі:";
			// 
			// panel5
			// 
			this.panel5.AutoSize = true;
			this.panel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.SetColumnSpan(this.panel5, 2);
			this.panel5.Controls.Add(this.edFirmRoutCode);
			this.panel5.Controls.Add(this.edFirmRout1);
			this.panel5.Controls.Add(this.edFirmRout1Name);
			this.panel5.Controls.Add(this.btEditSide1);
			this.panel5.Controls.Add(this.ultraLabel2);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(43, 91);
			this.panel5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(780, 27);
			this.panel5.TabIndex = 18;
			// 
			// edFirmRoutCode
			// 
			appearance6.BackColor = System.Drawing.Color.White;
			this.edFirmRoutCode.Appearance = appearance6;
			this.edFirmRoutCode.AutoSize = false;
			this.edFirmRoutCode.BackColor = System.Drawing.Color.White;
			this.edFirmRoutCode.Location = new System.Drawing.Point(340, 3);
			this.edFirmRoutCode.MaxLength = 100;
			this.edFirmRoutCode.Name = "edFirmRoutCode";
			this.edFirmRoutCode.Size = new System.Drawing.Size(41, 21);
			this.edFirmRoutCode.TabIndex = 9;
			this.edFirmRoutCode.TabStop = false;
			// 
			// edFirmRout1
			// 
			appearance7.BackColor = System.Drawing.Color.White;
			this.edFirmRout1.Appearance = appearance7;
			this.edFirmRout1.AutoSize = false;
			this.edFirmRout1.BackColor = System.Drawing.Color.White;
			this.edFirmRout1.Enabled = false;
			this.edFirmRout1.Location = new System.Drawing.Point(134, 3);
			this.edFirmRout1.Name = "edFirmRout1";
			this.edFirmRout1.ReadOnly = true;
			this.edFirmRout1.Size = new System.Drawing.Size(165, 21);
			this.edFirmRout1.TabIndex = 5;
			// 
			// edFirmRout1Name
			// 
			appearance8.BackColor = System.Drawing.Color.White;
			this.edFirmRout1Name.Appearance = appearance8;
			this.edFirmRout1Name.AutoSize = false;
			this.edFirmRout1Name.BackColor = System.Drawing.Color.White;
			this.edFirmRout1Name.Enabled = false;
			this.edFirmRout1Name.Location = new System.Drawing.Point(387, 3);
			this.edFirmRout1Name.Name = "edFirmRout1Name";
			this.edFirmRout1Name.ReadOnly = true;
			this.edFirmRout1Name.Size = new System.Drawing.Size(375, 21);
			this.edFirmRout1Name.TabIndex = 10;
			this.edFirmRout1Name.TabStop = false;
			// 
			// btEditSide1
			// 
			this.btEditSide1.Location = new System.Drawing.Point(296, 3);
			this.btEditSide1.Name = "btEditSide1";
			this.btEditSide1.Size = new System.Drawing.Size(38, 21);
			this.btEditSide1.TabIndex = 6;
			this.btEditSide1.Text = "...";
			this.btEditSide1.Click += new System.EventHandler(this.btEditSide1_Click);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(3, 7);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(66, 14);
			this.ultraLabel2.TabIndex = 9;
			this.ultraLabel2.Text = "Отримувач:";
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
			this.panel1.Controls.Add(this.edFirmCode);
			this.panel1.Controls.Add(this.edFirmEdrpou);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Controls.Add(this.edFirmName);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(43, 64);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(780, 27);
			this.panel1.TabIndex = 19;
			// 
			// edFirmCode
			// 
			appearance9.BackColor = System.Drawing.Color.White;
			this.edFirmCode.Appearance = appearance9;
			this.edFirmCode.AutoSize = false;
			this.edFirmCode.BackColor = System.Drawing.Color.White;
			this.edFirmCode.Enabled = false;
			this.edFirmCode.Location = new System.Drawing.Point(340, 3);
			this.edFirmCode.MaxLength = 100;
			this.edFirmCode.Name = "edFirmCode";
			this.edFirmCode.Size = new System.Drawing.Size(41, 21);
			this.edFirmCode.TabIndex = 3;
			this.edFirmCode.TabStop = false;
			// 
			// edFirmEdrpou
			// 
			appearance10.BackColor = System.Drawing.Color.White;
			this.edFirmEdrpou.Appearance = appearance10;
			this.edFirmEdrpou.AutoSize = false;
			this.edFirmEdrpou.BackColor = System.Drawing.Color.White;
			this.edFirmEdrpou.Enabled = false;
			this.edFirmEdrpou.Location = new System.Drawing.Point(134, 3);
			this.edFirmEdrpou.Name = "edFirmEdrpou";
			this.edFirmEdrpou.ReadOnly = true;
			this.edFirmEdrpou.Size = new System.Drawing.Size(200, 21);
			this.edFirmEdrpou.TabIndex = 2;
			this.edFirmEdrpou.TabStop = false;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(3, 7);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(67, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Відправник:";
			// 
			// edFirmName
			// 
			appearance11.BackColor = System.Drawing.Color.White;
			this.edFirmName.Appearance = appearance11;
			this.edFirmName.AutoSize = false;
			this.edFirmName.BackColor = System.Drawing.Color.White;
			this.edFirmName.Enabled = false;
			this.edFirmName.Location = new System.Drawing.Point(387, 3);
			this.edFirmName.Name = "edFirmName";
			this.edFirmName.ReadOnly = true;
			this.edFirmName.Size = new System.Drawing.Size(375, 21);
			this.edFirmName.TabIndex = 4;
			this.edFirmName.TabStop = false;
			// 
			// panel3
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
			this.panel3.Controls.Add(this.edDocSum);
			this.panel3.Controls.Add(this.ultraLabel5);
			this.panel3.Controls.Add(this.edNum);
			this.panel3.Controls.Add(this.ultraLabel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(43, 118);
			this.panel3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(780, 30);
			this.panel3.TabIndex = 20;
			// 
			// edDocSum
			// 
			appearance12.BackColor = System.Drawing.Color.White;
			this.edDocSum.Appearance = appearance12;
			this.edDocSum.AutoSize = false;
			this.edDocSum.BackColor = System.Drawing.Color.White;
			this.edDocSum.FormatString = "#0.00";
			this.edDocSum.Location = new System.Drawing.Point(544, 6);
			this.edDocSum.MaskInput = "{double:13.2}";
			this.edDocSum.MaxValue = 9999999999999.99D;
			this.edDocSum.MinValue = -9999999999999.99D;
			this.edDocSum.Name = "edDocSum";
			this.edDocSum.Nullable = true;
			this.edDocSum.NullText = "-";
			this.edDocSum.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.edDocSum.PromptChar = ' ';
			this.edDocSum.Size = new System.Drawing.Size(218, 21);
			this.edDocSum.TabIndex = 11;
			this.edDocSum.Enter += new System.EventHandler(this.edDocSum_Enter);
			this.edDocSum.Leave += new System.EventHandler(this.edDocSum_Leave);
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(408, 10);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(36, 14);
			this.ultraLabel5.TabIndex = 4;
			this.ultraLabel5.Text = "Сума:";
			// 
			// edNum
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			this.edNum.Appearance = appearance13;
			this.edNum.AutoSize = false;
			this.edNum.BackColor = System.Drawing.Color.White;
			this.edNum.Location = new System.Drawing.Point(134, 6);
			this.edNum.MaxLength = 100;
			this.edNum.Name = "edNum";
			this.edNum.Size = new System.Drawing.Size(200, 21);
			this.edNum.TabIndex = 7;
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(3, 10);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(42, 14);
			this.ultraLabel4.TabIndex = 3;
			this.ultraLabel4.Text = "Номер:";
			// 
			// panel4
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel4, 2);
			this.panel4.Controls.Add(this.ultraLabel8);
			this.panel4.Controls.Add(this.edSenderName);
			this.panel4.Controls.Add(this.btnEditSender1);
			this.panel4.Controls.Add(this.edDocDate);
			this.panel4.Controls.Add(this.ultraLabel3);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(43, 148);
			this.panel4.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(780, 30);
			this.panel4.TabIndex = 21;
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.Location = new System.Drawing.Point(408, 7);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(87, 14);
			this.ultraLabel8.TabIndex = 15;
			this.ultraLabel8.Text = "ПІБ підписанта:";
			// 
			// edSenderName
			// 
			appearance14.BackColor = System.Drawing.Color.White;
			this.edSenderName.Appearance = appearance14;
			this.edSenderName.AutoSize = false;
			this.edSenderName.BackColor = System.Drawing.Color.White;
			this.edSenderName.Enabled = false;
			this.edSenderName.Location = new System.Drawing.Point(544, 4);
			this.edSenderName.Name = "edSenderName";
			this.edSenderName.ReadOnly = true;
			this.edSenderName.Size = new System.Drawing.Size(183, 21);
			this.edSenderName.TabIndex = 12;
			// 
			// btnEditSender1
			// 
			this.btnEditSender1.Location = new System.Drawing.Point(724, 4);
			this.btnEditSender1.Name = "btnEditSender1";
			this.btnEditSender1.Size = new System.Drawing.Size(38, 21);
			this.btnEditSender1.TabIndex = 13;
			this.btnEditSender1.Text = "...";
			this.btnEditSender1.Click += new System.EventHandler(this.btnEditSender1_Click);
			// 
			// edDocDate
			// 
			appearance15.BackColor = System.Drawing.Color.White;
			this.edDocDate.Appearance = appearance15;
			this.edDocDate.AutoSize = false;
			this.edDocDate.BackColor = System.Drawing.Color.White;
			this.edDocDate.DateTime = new System.DateTime(2020, 2, 13, 0, 0, 0, 0);
			this.edDocDate.Location = new System.Drawing.Point(134, 4);
			this.edDocDate.Name = "edDocDate";
			this.edDocDate.Size = new System.Drawing.Size(200, 21);
			this.edDocDate.TabIndex = 8;
			this.edDocDate.Value = new System.DateTime(2020, 2, 13, 0, 0, 0, 0);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(3, 7);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(34, 14);
			this.ultraLabel3.TabIndex = 2;
			this.ultraLabel3.Text = "Дата:";
			// 
			// panel7
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel7, 2);
			this.panel7.Controls.Add(this.edEmail);
			this.panel7.Controls.Add(this.ultraLabel10);
			this.panel7.Controls.Add(this.edOrderNum);
			this.panel7.Controls.Add(this.ultraLabel9);
			this.panel7.Location = new System.Drawing.Point(43, 181);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(777, 30);
			this.panel7.TabIndex = 24;
			// 
			// edEmail
			// 
			appearance16.BackColor = System.Drawing.Color.White;
			this.edEmail.Appearance = appearance16;
			this.edEmail.AutoSize = false;
			this.edEmail.BackColor = System.Drawing.Color.White;
			this.edEmail.Location = new System.Drawing.Point(543, 4);
			this.edEmail.MaxLength = 100;
			this.edEmail.Name = "edEmail";
			this.edEmail.Size = new System.Drawing.Size(219, 21);
			this.edEmail.TabIndex = 14;
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Location = new System.Drawing.Point(408, 9);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(106, 14);
			this.ultraLabel10.TabIndex = 13;
			this.ultraLabel10.Text = "Електронна пошта:";
			// 
			// edOrderNum
			// 
			appearance17.BackColor = System.Drawing.Color.White;
			this.edOrderNum.Appearance = appearance17;
			this.edOrderNum.AutoSize = false;
			this.edOrderNum.BackColor = System.Drawing.Color.White;
			this.edOrderNum.Location = new System.Drawing.Point(134, 4);
			this.edOrderNum.MaxLength = 100;
			this.edOrderNum.Name = "edOrderNum";
			this.edOrderNum.Size = new System.Drawing.Size(200, 21);
			this.edOrderNum.TabIndex = 12;
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(3, 8);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(109, 14);
			this.ultraLabel9.TabIndex = 4;
			this.ultraLabel9.Text = "Номер замовлення:";
			// 
			// panel8
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel8, 2);
			this.panel8.Controls.Add(this.ultraLabel11);
			this.panel8.Location = new System.Drawing.Point(43, 217);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(777, 30);
			this.panel8.TabIndex = 25;
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(3, 13);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(152, 14);
			this.ultraLabel11.TabIndex = 5;
			this.ultraLabel11.Text = "Коментар (до 500 символів)";
			// 
			// panel9
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel9, 2);
			this.panel9.Controls.Add(this.edComment);
			this.panel9.Location = new System.Drawing.Point(43, 253);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(777, 90);
			this.panel9.TabIndex = 26;
			// 
			// edComment
			// 
			appearance18.BackColor = System.Drawing.Color.White;
			this.edComment.Appearance = appearance18;
			this.edComment.AutoSize = false;
			this.edComment.BackColor = System.Drawing.Color.White;
			this.edComment.Location = new System.Drawing.Point(3, 3);
			this.edComment.MaxLength = 500;
			this.edComment.Multiline = true;
			this.edComment.Name = "edComment";
			this.edComment.Size = new System.Drawing.Size(759, 84);
			this.edComment.TabIndex = 13;
			// 
			// UcWinCoCDocDoc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "UcWinCoCDocDoc";
			this.Size = new System.Drawing.Size(863, 602);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgStatusDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbSelectFile)).EndInit();
			this.gbSelectFile.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edDocName)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edFirmRoutCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirmRout1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirmRout1Name)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edFirmCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirmEdrpou)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirmName)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edDocSum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edNum)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edSenderName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edDocDate)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edOrderNum)).EndInit();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edComment)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edNum;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor edDocDate;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmEdrpou;
		private Infragistics.Win.Misc.UltraGroupBox gbSelectFile;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Infragistics.Win.Misc.UltraLabel lblHeaderAppend;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmRout1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmRout1Name;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private Infragistics.Win.Misc.UltraButton btEditSide1;
		private Infragistics.Win.Misc.UltraLabel lblFooterAppend;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor edDocSum;
		private System.Windows.Forms.Panel panel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private System.Windows.Forms.PictureBox imgStatusDoc;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edDocName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmRoutCode;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmCode;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edSenderName;
		private Infragistics.Win.Misc.UltraButton btnEditSender1;
		private System.Windows.Forms.Panel panel7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edEmail;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edOrderNum;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private System.Windows.Forms.Panel panel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private System.Windows.Forms.Panel panel9;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edComment;
	}
}
