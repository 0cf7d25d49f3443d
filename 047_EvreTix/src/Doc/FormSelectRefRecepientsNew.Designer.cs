namespace EvreTix.Doc
{
    partial class FormSelectRefRecepientsNew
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectRefRecepientsNew));
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.PartnerDS = new ZvitData.PartnerDS();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ugbAddress = new Infragistics.Win.Misc.UltraGroupBox();
            this.upAddress = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.btnAdd = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel8 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.PartnerDS)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAddress)).BeginInit();
            this.ugbAddress.SuspendLayout();
            this.upAddress.ClientArea.SuspendLayout();
            this.upAddress.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.ultraPanel8.ClientArea.SuspendLayout();
            this.ultraPanel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PartnerDS
            // 
            this.PartnerDS.DataSetName = "PartnerDS";
            this.PartnerDS.Locale = new System.Globalization.CultureInfo("uk-UA");
            this.PartnerDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPanel4);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(8, 8);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(895, 43);
            this.ultraPanel2.TabIndex = 9;
            // 
            // ultraLabel3
            // 
            appearance1.ForeColor = System.Drawing.Color.Gray;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Top";
            this.ultraLabel3.Appearance = appearance1;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel3.Location = new System.Drawing.Point(50, 14);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(795, 14);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Text = "Контрагент: {0}";
            // 
            // ultraLabel1
            // 
            appearance2.TextHAlignAsString = "Center";
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(50, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(795, 14);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "Кому відправити {0} {1} від {2}?";
            // 
            // ultraLabel5
            // 
            appearance3.TextHAlignAsString = "Center";
            this.ultraLabel5.Appearance = appearance3;
            this.ultraLabel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel5.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(50, 43);
            this.ultraLabel5.TabIndex = 10;
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraPictureBox1);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel4.Location = new System.Drawing.Point(845, 0);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(50, 43);
            this.ultraPanel4.TabIndex = 13;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(14, 10);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(20, 20);
            this.ultraPictureBox1.TabIndex = 1;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ugbAddress);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(8, 51);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(895, 220);
            this.ultraPanel1.TabIndex = 10;
            // 
            // ugbAddress
            // 
            this.ugbAddress.Controls.Add(this.upAddress);
            this.ugbAddress.Controls.Add(this.ultraPanel8);
            this.ugbAddress.Location = new System.Drawing.Point(0, 0);
            this.ugbAddress.Name = "ugbAddress";
            this.ugbAddress.Size = new System.Drawing.Size(893, 210);
            this.ugbAddress.TabIndex = 0;
            this.ugbAddress.Text = "Адресати";
            // 
            // upAddress
            // 
            this.upAddress.AutoScroll = true;
            this.upAddress.ClientArea.Controls.Add(this.ultraPanel3);
            this.upAddress.ClientArea.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.upAddress_ControlRemoved);
            this.upAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upAddress.Location = new System.Drawing.Point(3, 36);
            this.upAddress.Name = "upAddress";
            scrollBarLook1.VerticalScrollBarWidth = 8;
            this.upAddress.ScrollBarLook = scrollBarLook1;
            this.upAddress.Size = new System.Drawing.Size(887, 171);
            this.upAddress.TabIndex = 29;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel3.ClientArea.Controls.Add(this.btnAdd);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(887, 35);
            this.ultraPanel3.TabIndex = 26;
            // 
            // ultraLabel4
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(41, 11);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(122, 14);
            this.ultraLabel4.TabIndex = 29;
            this.ultraLabel4.Text = "Додати новий контакт";
            this.ultraLabel4.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAdd
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.Image = global::EvreTix.Properties.Resources.add;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAdd.Appearance = appearance5;
            this.btnAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnAdd.Location = new System.Drawing.Point(11, 6);
            this.btnAdd.Name = "btnAdd";
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            this.btnAdd.PressedAppearance = appearance6;
            this.btnAdd.Size = new System.Drawing.Size(24, 24);
            this.btnAdd.TabIndex = 27;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // ultraPanel8
            // 
            this.ultraPanel8.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel8.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel8.Location = new System.Drawing.Point(3, 16);
            this.ultraPanel8.Name = "ultraPanel8";
            this.ultraPanel8.Size = new System.Drawing.Size(887, 20);
            this.ultraPanel8.TabIndex = 28;
            // 
            // ultraLabel6
            // 
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance7;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(284, 3);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel6.TabIndex = 30;
            this.ultraLabel6.Text = "Email";
            // 
            // ultraLabel2
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance8;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(11, 3);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(86, 14);
            this.ultraLabel2.TabIndex = 29;
            this.ultraLabel2.Text = "Назва контакту";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraButton1);
            this.panel1.Controls.Add(this.ubCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(8, 276);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(895, 30);
            this.panel1.TabIndex = 11;
            // 
            // tt
            // 
            this.tt.OwnerDraw = true;
            this.tt.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.tt_Draw);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraButton1.Appearance.Options.UseFont = true;
            this.ultraButton1.AutoWidthInLayoutControl = true;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButton1.Location = new System.Drawing.Point(342, 4);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton1.Size = new System.Drawing.Size(92, 23);
            this.ultraButton1.TabIndex = 2;
            this.ultraButton1.Text = "Відправити";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(464, 4);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.Size = new System.Drawing.Size(105, 23);
            this.ubCancel.TabIndex = 3;
            this.ubCancel.Text = "Скасувати";
            // 
            // FormSelectRefRecepientsNew
            // 
            this.AcceptButton = this.ultraButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 314);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectRefRecepientsNew";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Вибір адресатів";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectRefRecepientsNew_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PartnerDS)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbAddress)).EndInit();
            this.ugbAddress.ResumeLayout(false);
            this.upAddress.ClientArea.ResumeLayout(false);
            this.upAddress.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            this.ultraPanel8.ClientArea.ResumeLayout(false);
            this.ultraPanel8.ClientArea.PerformLayout();
            this.ultraPanel8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ZvitData.PartnerDS PartnerDS;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ugbAddress;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private System.Windows.Forms.ToolTip tt;
        private Infragistics.Win.Misc.UltraPanel upAddress;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton btnAdd;
        private Infragistics.Win.Misc.UltraPanel ultraPanel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
    }
}
