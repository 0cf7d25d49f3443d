namespace EvreTix.RTFDoc.RTFView.BankDoc
{
    partial class UCBankDocInner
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

        private void InitializeComponent()
        {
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
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gbAddFile = new Infragistics.Win.Misc.UltraGroupBox();
            this.addBtn = new Infragistics.Win.Misc.UltraButton();
            this.gbSelectFile = new Infragistics.Win.Misc.UltraGroupBox();
            this.selectBtn = new Infragistics.Win.Misc.UltraButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.edMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.edPhoneNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.imgStatusDoc = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.edFirmRout1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edFirmRout1Name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btEditSide1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.edFirmEdrpou = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.edFirmName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel3 = new System.Windows.Forms.Panel();
            this.edNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.edDocDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.edSecondSenderName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnEditSender2 = new Infragistics.Win.Misc.UltraButton();
            this.edSenderName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnEditSender1 = new Infragistics.Win.Misc.UltraButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAddFile)).BeginInit();
            this.gbAddFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSelectFile)).BeginInit();
            this.gbSelectFile.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMail)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPhoneNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatusDoc)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edFirmRout1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFirmRout1Name)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edFirmEdrpou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFirmName)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDocDate)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSecondSenderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSenderName)).BeginInit();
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
            this.tableLayoutPanel1.Controls.Add(this.panel8, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.imgStatusDoc, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(863, 602);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel8
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel8, 2);
            this.panel8.Controls.Add(this.tableLayoutPanel2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(43, 254);
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(780, 110);
            this.panel8.TabIndex = 26;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.23354F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.14968F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.23354F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.14969F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.23354F));
            this.tableLayoutPanel2.Controls.Add(this.gbAddFile, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbSelectFile, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(780, 110);
            this.tableLayoutPanel2.TabIndex = 27;
            // 
            // gbAddFile
            // 
            this.gbAddFile.AllowDrop = true;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.gbAddFile.Appearance = appearance1;
            this.gbAddFile.BorderStyle = ((Infragistics.Win.Misc.GroupBoxBorderStyle)(4));
            appearance2.BorderColor = System.Drawing.Color.White;
            this.gbAddFile.ContentAreaAppearance = appearance2;
            this.gbAddFile.ContentPadding.Bottom = 5;
            this.gbAddFile.ContentPadding.Left = 5;
            this.gbAddFile.ContentPadding.Right = 5;
            this.gbAddFile.ContentPadding.Top = 5;
            this.gbAddFile.Controls.Add(this.addBtn);
            this.gbAddFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gbAddFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAddFile.ForeColor = System.Drawing.Color.Black;
            appearance3.BorderColor = System.Drawing.Color.White;
            this.gbAddFile.HeaderAppearance = appearance3;
            this.gbAddFile.Location = new System.Drawing.Point(106, 3);
            this.gbAddFile.Name = "gbAddFile";
            this.gbAddFile.Size = new System.Drawing.Size(229, 104);
            this.gbAddFile.TabIndex = 15;
            this.gbAddFile.UseAppStyling = false;
            this.gbAddFile.Click += new System.EventHandler(this.gbAddFile_Click);
            // 
            // addBtn
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.Image = global::EvreTix.Properties.Resources.bankDoc_add;
            appearance4.ImageBackground = global::EvreTix.Properties.Resources.Add_accompanying_documents_fon;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.addBtn.Appearance = appearance4;
            this.addBtn.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(4));
            this.addBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addBtn.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            appearance5.BorderColor = System.Drawing.Color.White;
            this.addBtn.HotTrackAppearance = appearance5;
            this.addBtn.ImageSize = new System.Drawing.Size(48, 48);
            this.addBtn.Location = new System.Drawing.Point(5, 5);
            this.addBtn.Margin = new System.Windows.Forms.Padding(10);
            this.addBtn.Name = "addBtn";
            this.addBtn.Padding = new System.Drawing.Size(25, 10);
            appearance6.BorderColor = System.Drawing.Color.White;
            this.addBtn.PressedAppearance = appearance6;
            this.addBtn.Size = new System.Drawing.Size(219, 94);
            this.addBtn.TabIndex = 0;
            this.addBtn.Text = "Додати супроводжуючі документи";
            this.addBtn.UseAppStyling = false;
            this.addBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.addBtn.Click += new System.EventHandler(this.gbAddFile_Click);
            this.addBtn.MouseEnter += new System.EventHandler(this.addBtn_Enter);
            this.addBtn.MouseLeave += new System.EventHandler(this.addBtn_Leave);
            // 
            // gbSelectFile
            // 
            this.gbSelectFile.AllowDrop = true;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            this.gbSelectFile.Appearance = appearance7;
            this.gbSelectFile.BorderStyle = ((Infragistics.Win.Misc.GroupBoxBorderStyle)(4));
            appearance8.BorderColor = System.Drawing.Color.White;
            this.gbSelectFile.ContentAreaAppearance = appearance8;
            this.gbSelectFile.ContentPadding.Bottom = 5;
            this.gbSelectFile.ContentPadding.Left = 5;
            this.gbSelectFile.ContentPadding.Right = 5;
            this.gbSelectFile.ContentPadding.Top = 5;
            this.gbSelectFile.Controls.Add(this.selectBtn);
            this.gbSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gbSelectFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSelectFile.ForeColor = System.Drawing.Color.Black;
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            this.gbSelectFile.HeaderAppearance = appearance9;
            this.gbSelectFile.Location = new System.Drawing.Point(444, 3);
            this.gbSelectFile.Name = "gbSelectFile";
            this.gbSelectFile.Size = new System.Drawing.Size(229, 104);
            this.gbSelectFile.TabIndex = 14;
            this.gbSelectFile.UseAppStyling = false;
            this.gbSelectFile.Click += new System.EventHandler(this.gbSelectFile_Click);
            // 
            // selectBtn
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BorderColor = System.Drawing.Color.White;
            appearance10.Image = global::EvreTix.Properties.Resources.bankDoc_clip;
            appearance10.ImageBackground = global::EvreTix.Properties.Resources.Add_accompanying_documents_fon;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance10.TextHAlignAsString = "Center";
            appearance10.TextVAlignAsString = "Middle";
            this.selectBtn.Appearance = appearance10;
            this.selectBtn.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(4));
            this.selectBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectBtn.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            this.selectBtn.HotTrackAppearance = appearance11;
            this.selectBtn.ImageSize = new System.Drawing.Size(48, 48);
            this.selectBtn.Location = new System.Drawing.Point(5, 5);
            this.selectBtn.Margin = new System.Windows.Forms.Padding(10);
            this.selectBtn.Name = "selectBtn";
            this.selectBtn.Padding = new System.Drawing.Size(25, 10);
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            this.selectBtn.PressedAppearance = appearance12;
            this.selectBtn.ShowFocusRect = false;
            this.selectBtn.Size = new System.Drawing.Size(219, 94);
            this.selectBtn.TabIndex = 1;
            this.selectBtn.Text = "Обрати звітність";
            this.selectBtn.UseAppStyling = false;
            this.selectBtn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.selectBtn.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.selectBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.selectBtn.Click += new System.EventHandler(this.gbSelectFile_Click);
            this.selectBtn.MouseEnter += new System.EventHandler(this.selectBtn_Enter);
            this.selectBtn.MouseLeave += new System.EventHandler(this.selectBtn_Leave);
            // 
            // panel7
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel7, 2);
            this.panel7.Controls.Add(this.edMail);
            this.panel7.Controls.Add(this.ultraLabel6);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(43, 157);
            this.panel7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(780, 30);
            this.panel7.TabIndex = 25;
            // 
            // edMail
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.edMail.Appearance = appearance13;
            this.edMail.AutoSize = false;
            this.edMail.BackColor = System.Drawing.Color.White;
            this.edMail.Location = new System.Drawing.Point(153, 5);
            this.edMail.MaxLength = 100;
            this.edMail.Name = "edMail";
            this.edMail.Size = new System.Drawing.Size(200, 21);
            this.edMail.TabIndex = 17;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(3, 9);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel6.TabIndex = 16;
            this.ultraLabel6.Text = "E-Mail:";
            // 
            // panel2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.edPhoneNumber);
            this.panel2.Controls.Add(this.ultraLabel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(43, 97);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(780, 30);
            this.panel2.TabIndex = 24;
            // 
            // edPhoneNumber
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.edPhoneNumber.Appearance = appearance14;
            this.edPhoneNumber.AutoSize = false;
            this.edPhoneNumber.BackColor = System.Drawing.Color.White;
            this.edPhoneNumber.Location = new System.Drawing.Point(153, 5);
            this.edPhoneNumber.MaxLength = 100;
            this.edPhoneNumber.Name = "edPhoneNumber";
            this.edPhoneNumber.Size = new System.Drawing.Size(200, 21);
            this.edPhoneNumber.TabIndex = 17;
            this.edPhoneNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edPhoneNumber_KeyPress);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(3, 9);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(105, 14);
            this.ultraLabel5.TabIndex = 16;
            this.ultraLabel5.Text = "Контактний номер:";
            // 
            // imgStatusDoc
            // 
            this.imgStatusDoc.BackColor = System.Drawing.Color.Transparent;
            this.imgStatusDoc.Dock = System.Windows.Forms.DockStyle.Right;
            this.imgStatusDoc.Location = new System.Drawing.Point(43, 367);
            this.imgStatusDoc.Name = "imgStatusDoc";
            this.imgStatusDoc.Size = new System.Drawing.Size(32, 232);
            this.imgStatusDoc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgStatusDoc.TabIndex = 23;
            this.imgStatusDoc.TabStop = false;
            this.imgStatusDoc.Visible = false;
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.panel5, 2);
            this.panel5.Controls.Add(this.edFirmRout1);
            this.panel5.Controls.Add(this.edFirmRout1Name);
            this.panel5.Controls.Add(this.btEditSide1);
            this.panel5.Controls.Add(this.ultraLabel2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(43, 187);
            this.panel5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(780, 27);
            this.panel5.TabIndex = 18;
            // 
            // edFirmRout1
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.edFirmRout1.Appearance = appearance15;
            this.edFirmRout1.AutoSize = false;
            this.edFirmRout1.BackColor = System.Drawing.Color.White;
            this.edFirmRout1.Enabled = false;
            this.edFirmRout1.Location = new System.Drawing.Point(153, 3);
            this.edFirmRout1.Name = "edFirmRout1";
            this.edFirmRout1.ReadOnly = true;
            this.edFirmRout1.Size = new System.Drawing.Size(165, 21);
            this.edFirmRout1.TabIndex = 5;
            // 
            // edFirmRout1Name
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.edFirmRout1Name.Appearance = appearance16;
            this.edFirmRout1Name.AutoSize = false;
            this.edFirmRout1Name.BackColor = System.Drawing.Color.White;
            this.edFirmRout1Name.Enabled = false;
            this.edFirmRout1Name.Location = new System.Drawing.Point(366, 3);
            this.edFirmRout1Name.Name = "edFirmRout1Name";
            this.edFirmRout1Name.ReadOnly = true;
            this.edFirmRout1Name.Size = new System.Drawing.Size(383, 21);
            this.edFirmRout1Name.TabIndex = 10;
            this.edFirmRout1Name.TabStop = false;
            // 
            // btEditSide1
            // 
            this.btEditSide1.Location = new System.Drawing.Point(315, 3);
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
            this.panel1.Controls.Add(this.edFirmEdrpou);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.edFirmName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(43, 70);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 27);
            this.panel1.TabIndex = 19;
            // 
            // edFirmEdrpou
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.edFirmEdrpou.Appearance = appearance17;
            this.edFirmEdrpou.AutoSize = false;
            this.edFirmEdrpou.BackColor = System.Drawing.Color.White;
            this.edFirmEdrpou.Enabled = false;
            this.edFirmEdrpou.Location = new System.Drawing.Point(153, 3);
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
            appearance18.BackColor = System.Drawing.Color.White;
            this.edFirmName.Appearance = appearance18;
            this.edFirmName.AutoSize = false;
            this.edFirmName.BackColor = System.Drawing.Color.White;
            this.edFirmName.Enabled = false;
            this.edFirmName.Location = new System.Drawing.Point(366, 3);
            this.edFirmName.Name = "edFirmName";
            this.edFirmName.ReadOnly = true;
            this.edFirmName.Size = new System.Drawing.Size(383, 21);
            this.edFirmName.TabIndex = 4;
            this.edFirmName.TabStop = false;
            // 
            // panel3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.edNum);
            this.panel3.Controls.Add(this.ultraLabel4);
            this.panel3.Controls.Add(this.ultraLabel3);
            this.panel3.Controls.Add(this.edDocDate);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(43, 40);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(780, 30);
            this.panel3.TabIndex = 20;
            // 
            // edNum
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.edNum.Appearance = appearance19;
            this.edNum.AutoSize = false;
            this.edNum.BackColor = System.Drawing.Color.White;
            this.edNum.Location = new System.Drawing.Point(153, 6);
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
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(364, 10);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(34, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Дата:";
            // 
            // edDocDate
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.edDocDate.Appearance = appearance20;
            this.edDocDate.AutoSize = false;
            this.edDocDate.BackColor = System.Drawing.Color.White;
            this.edDocDate.DateTime = new System.DateTime(2020, 2, 13, 0, 0, 0, 0);
            this.edDocDate.DropDownButtonDisplayStyle = ((Infragistics.Win.ButtonDisplayStyle)(2));
            this.edDocDate.Location = new System.Drawing.Point(411, 6);
            this.edDocDate.Name = "edDocDate";
            this.edDocDate.Size = new System.Drawing.Size(218, 21);
            this.edDocDate.TabIndex = 8;
            this.edDocDate.Value = new System.DateTime(2020, 2, 13, 0, 0, 0, 0);
            // 
            // panel4
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel4, 2);
            this.panel4.Controls.Add(this.ultraLabel8);
            this.panel4.Controls.Add(this.edSecondSenderName);
            this.panel4.Controls.Add(this.btnEditSender2);
            this.panel4.Controls.Add(this.edSenderName);
            this.panel4.Controls.Add(this.btnEditSender1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(43, 127);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(780, 30);
            this.panel4.TabIndex = 21;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(3, 7);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel8.TabIndex = 15;
            this.ultraLabel8.Text = "Підписанти:";
            // 
            // edSecondSenderName
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.edSecondSenderName.Appearance = appearance21;
            this.edSecondSenderName.AutoSize = false;
            this.edSecondSenderName.BackColor = System.Drawing.Color.White;
            this.edSecondSenderName.Enabled = false;
            this.edSecondSenderName.Location = new System.Drawing.Point(365, 4);
            this.edSecondSenderName.Name = "edSecondSenderName";
            this.edSecondSenderName.ReadOnly = true;
            this.edSecondSenderName.Size = new System.Drawing.Size(183, 21);
            this.edSecondSenderName.TabIndex = 12;
            // 
            // btnEditSender2
            // 
            this.btnEditSender2.Location = new System.Drawing.Point(545, 4);
            this.btnEditSender2.Name = "btnEditSender2";
            this.btnEditSender2.Size = new System.Drawing.Size(38, 21);
            this.btnEditSender2.TabIndex = 13;
            this.btnEditSender2.Text = "...";
            this.btnEditSender2.Click += new System.EventHandler(this.btnEditSender1_Click);
            // 
            // edSenderName
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            this.edSenderName.Appearance = appearance22;
            this.edSenderName.AutoSize = false;
            this.edSenderName.BackColor = System.Drawing.Color.White;
            this.edSenderName.Enabled = false;
            this.edSenderName.Location = new System.Drawing.Point(153, 4);
            this.edSenderName.Name = "edSenderName";
            this.edSenderName.ReadOnly = true;
            this.edSenderName.Size = new System.Drawing.Size(165, 21);
            this.edSenderName.TabIndex = 12;
            // 
            // btnEditSender1
            // 
            this.btnEditSender1.Location = new System.Drawing.Point(316, 4);
            this.btnEditSender1.Name = "btnEditSender1";
            this.btnEditSender1.Size = new System.Drawing.Size(38, 21);
            this.btnEditSender1.TabIndex = 13;
            this.btnEditSender1.Text = "...";
            this.btnEditSender1.Click += new System.EventHandler(this.btnEditSender1_Click);
            // 
            // UCBankDocInner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCBankDocInner";
            this.Size = new System.Drawing.Size(863, 602);
            this.Resize += new System.EventHandler(this.UCBankDocInner_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAddFile)).EndInit();
            this.gbAddFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSelectFile)).EndInit();
            this.gbSelectFile.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMail)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPhoneNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatusDoc)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edFirmRout1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFirmRout1Name)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edFirmEdrpou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFirmName)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDocDate)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSecondSenderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSenderName)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edNum;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor edDocDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmEdrpou;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmRout1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edFirmRout1Name;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.Misc.UltraButton btEditSide1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edSenderName;
        private Infragistics.Win.Misc.UltraButton btnEditSender1;
        private System.Windows.Forms.PictureBox imgStatusDoc;
        private Infragistics.Win.Misc.UltraGroupBox gbSelectFile;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edSecondSenderName;
        private Infragistics.Win.Misc.UltraButton btnEditSender2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edPhoneNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.Panel panel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edMail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infragistics.Win.Misc.UltraGroupBox gbAddFile;
        private Infragistics.Win.Misc.UltraButton addBtn;
        private Infragistics.Win.Misc.UltraButton selectBtn;
    }
}
