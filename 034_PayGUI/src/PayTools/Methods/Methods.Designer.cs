namespace PayGUI.PayTools.Methods
{
    partial class Methods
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.utMethod = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ulMethod = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ufteName = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ubPostPrg = new DevExpress.XtraEditors.SimpleButton();
            this.ubPrg = new DevExpress.XtraEditors.SimpleButton();
            this.ubPrgUpd = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ufteDetail = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.uceCategory = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulType = new Infragistics.Win.Misc.UltraLabel();
            this.ulCat = new Infragistics.Win.Misc.UltraLabel();
            this.ulTyp = new Infragistics.Win.Misc.UltraLabel();
            this.ulOpis = new Infragistics.Win.Misc.UltraLabel();
            this.ulName = new Infragistics.Win.Misc.UltraLabel();
            this.ulView = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utMethod)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCategory)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.utMethod);
            this.ultraPanel1.ClientArea.Controls.Add(this.ulMethod);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(224, 483);
            this.ultraPanel1.TabIndex = 0;
            // 
            // utMethod
            // 
            this.utMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utMethod.LeftImagesSize = new System.Drawing.Size(24, 24);
            this.utMethod.Location = new System.Drawing.Point(0, 22);
            this.utMethod.Name = "utMethod";
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance1.ForeColor = System.Drawing.Color.Black;
            _override1.SelectedNodeAppearance = appearance1;
            this.utMethod.Override = _override1;
            this.utMethod.RightImagesSize = new System.Drawing.Size(24, 24);
            this.utMethod.Size = new System.Drawing.Size(224, 461);
            this.utMethod.TabIndex = 1;
            this.utMethod.UseAppStyling = false;
            this.utMethod.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            this.utMethod.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utMethod_AfterActivate);
            this.utMethod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utMethod_KeyDown);
            // 
            // ulMethod
            // 
            appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance2.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance2.FontData.SizeInPoints = 10F;
            this.ulMethod.Appearance = appearance2;
            this.ulMethod.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulMethod.Location = new System.Drawing.Point(0, 0);
            this.ulMethod.Name = "ulMethod";
            this.ulMethod.Size = new System.Drawing.Size(224, 22);
            this.ulMethod.TabIndex = 0;
            this.ulMethod.Text = "Метод розрахунку";
            this.ulMethod.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(224, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 483);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPanel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.ubPostPrg);
            this.ultraPanel2.ClientArea.Controls.Add(this.ubPrg);
            this.ultraPanel2.ClientArea.Controls.Add(this.ubPrgUpd);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPanel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.uceCategory);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulType);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulCat);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulTyp);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulOpis);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulName);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulView);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(227, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(536, 483);
            this.ultraPanel2.TabIndex = 2;
            this.ultraPanel2.Validating += new System.ComponentModel.CancelEventHandler(this.ultraPanel2_Validating);
            // 
            // ultraPanel4
            // 
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance3.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance3.BorderColor3DBase = System.Drawing.Color.Blue;
            this.ultraPanel4.Appearance = appearance3;
            this.ultraPanel4.BorderStyle = Infragistics.Win.UIElementBorderStyle.TwoColor;
            this.ultraPanel4.ClientArea.Controls.Add(this.ufteName);
            this.ultraPanel4.Location = new System.Drawing.Point(24, 59);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(439, 52);
            this.ultraPanel4.TabIndex = 15;
            // 
            // ufteName
            // 
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance4.FontData.BoldAsString = "True";
            appearance4.FontData.SizeInPoints = 9F;
            this.ufteName.Appearance = appearance4;
            this.ufteName.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ufteName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ufteName.Location = new System.Drawing.Point(0, 0);
            this.ufteName.Name = "ufteName";
            this.ufteName.Size = new System.Drawing.Size(435, 48);
            this.ufteName.TabIndex = 0;
            this.ufteName.UseAppStyling = false;
            this.ufteName.Value = "ufteName";
            // 
            // ubPostPrg
            // 
            this.ubPostPrg.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubPostPrg.Appearance.Options.UseFont = true;
            this.ubPostPrg.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubPostPrg.Location = new System.Drawing.Point(256, 409);
            this.ubPostPrg.Name = "ubPostPrg";
            this.ubPostPrg.Size = new System.Drawing.Size(186, 23);
            this.ubPostPrg.TabIndex = 14;
            this.ubPostPrg.Text = "Програма виконання проводок";
            this.ubPostPrg.Click += new System.EventHandler(this.ubPostPrg_Click);
            // 
            // ubPrg
            // 
            this.ubPrg.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubPrg.Appearance.Options.UseFont = true;
            this.ubPrg.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubPrg.Location = new System.Drawing.Point(57, 409);
            this.ubPrg.Name = "ubPrg";
            this.ubPrg.Size = new System.Drawing.Size(183, 23);
            this.ubPrg.TabIndex = 13;
            this.ubPrg.Text = "Програма розрахунку";
            this.ubPrg.Click += new System.EventHandler(this.ubPrg_Click);
            // 
            // ubPrgUpd
            // 
            this.ubPrgUpd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubPrgUpd.Appearance.Options.UseFont = true;
            this.ubPrgUpd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubPrgUpd.Location = new System.Drawing.Point(57, 445);
            this.ubPrgUpd.Name = "ubPrgUpd";
            this.ubPrgUpd.Size = new System.Drawing.Size(385, 23);
            this.ubPrgUpd.TabIndex = 13;
            this.ubPrgUpd.Text = "Завантажити за замовчуванням";
            this.ubPrgUpd.Click += new System.EventHandler(this.ubPrgUpd_Click);
            // 
            // ultraPanel3
            // 
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance5.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ultraPanel3.Appearance = appearance5;
            this.ultraPanel3.BorderStyle = Infragistics.Win.UIElementBorderStyle.TwoColor;
            this.ultraPanel3.ClientArea.Controls.Add(this.ufteDetail);
            this.ultraPanel3.Location = new System.Drawing.Point(24, 138);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(439, 199);
            this.ultraPanel3.TabIndex = 12;
            // 
            // ufteDetail
            // 
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance6.FontData.BoldAsString = "True";
            appearance6.FontData.SizeInPoints = 9F;
            this.ufteDetail.Appearance = appearance6;
            this.ufteDetail.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ufteDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ufteDetail.Location = new System.Drawing.Point(0, 0);
            this.ufteDetail.Name = "ufteDetail";
            this.ufteDetail.Size = new System.Drawing.Size(435, 195);
            this.ufteDetail.TabIndex = 0;
            this.ufteDetail.Value = "ufteDetail";
            // 
            // uceCategory
            // 
            this.uceCategory.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uceCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uceCategory.Location = new System.Drawing.Point(344, 349);
            this.uceCategory.Name = "uceCategory";
            this.uceCategory.Size = new System.Drawing.Size(117, 23);
            this.uceCategory.TabIndex = 10;
            // 
            // ulType
            // 
            this.ulType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulType.Location = new System.Drawing.Point(95, 355);
            this.ulType.Name = "ulType";
            this.ulType.Size = new System.Drawing.Size(150, 30);
            this.ulType.TabIndex = 7;
            this.ulType.Text = "ultraLabel8";
            // 
            // ulCat
            // 
            this.ulCat.Location = new System.Drawing.Point(255, 355);
            this.ulCat.Name = "ulCat";
            this.ulCat.Size = new System.Drawing.Size(85, 23);
            this.ulCat.TabIndex = 5;
            this.ulCat.Text = "Категорія:";
            // 
            // ulTyp
            // 
            this.ulTyp.Location = new System.Drawing.Point(26, 355);
            this.ulTyp.Name = "ulTyp";
            this.ulTyp.Size = new System.Drawing.Size(40, 23);
            this.ulTyp.TabIndex = 4;
            this.ulTyp.Text = "Тип:";
            // 
            // ulOpis
            // 
            this.ulOpis.Location = new System.Drawing.Point(24, 117);
            this.ulOpis.Name = "ulOpis";
            this.ulOpis.Size = new System.Drawing.Size(85, 15);
            this.ulOpis.TabIndex = 2;
            this.ulOpis.Text = "Опис:";
            // 
            // ulName
            // 
            this.ulName.Location = new System.Drawing.Point(24, 39);
            this.ulName.Name = "ulName";
            this.ulName.Size = new System.Drawing.Size(130, 14);
            this.ulName.TabIndex = 1;
            this.ulName.Text = "Найменування:";
            // 
            // ulView
            // 
            appearance7.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance7.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance7.FontData.SizeInPoints = 10F;
            this.ulView.Appearance = appearance7;
            this.ulView.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulView.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulView.Location = new System.Drawing.Point(0, 0);
            this.ulView.Name = "ulView";
            this.ulView.Size = new System.Drawing.Size(536, 22);
            this.ulView.TabIndex = 0;
            this.ulView.Text = "Реквізити";
            this.ulView.UseAppStyling = false;
            // 
            // Methods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "Methods";
            this.Size = new System.Drawing.Size(763, 483);
            this.Load += new System.EventHandler(this.Methods_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utMethod)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceCategory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinTree.UltraTree utMethod;
        private Infragistics.Win.Misc.UltraLabel ulMethod;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel ulView;
        private Infragistics.Win.Misc.UltraLabel ulName;
        private Infragistics.Win.Misc.UltraLabel ulCat;
        private Infragistics.Win.Misc.UltraLabel ulTyp;
        private Infragistics.Win.Misc.UltraLabel ulOpis;
        private Infragistics.Win.Misc.UltraLabel ulType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCategory;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteDetail;
        private DevExpress.XtraEditors.SimpleButton ubPostPrg;
        private DevExpress.XtraEditors.SimpleButton ubPrg;
        private DevExpress.XtraEditors.SimpleButton ubPrgUpd;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteName;
    }
}
