namespace EvreTix.TELDANEX.Personification
{
    partial class FormSPP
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtPoint = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtPart = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtArticle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtLaw = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpBeg = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.utxtReason = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.sppBS = new System.Windows.Forms.BindingSource(this.components);
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtArticle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLaw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sppBS)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.utxtPoint);
            this.ultraGroupBox2.Controls.Add(this.utxtPart);
            this.ultraGroupBox2.Controls.Add(this.utxtArticle);
            this.ultraGroupBox2.Controls.Add(this.utxtLaw);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Location = new System.Drawing.Point(6, 4);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(226, 144);
            this.ultraGroupBox2.TabIndex = 0;
            this.ultraGroupBox2.Text = "СПП";
            // 
            // utxtPoint
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtPoint.Appearance = appearance1;
            this.utxtPoint.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            editorButton2.Visible = false;
            this.utxtPoint.ButtonsRight.Add(editorButton1);
            this.utxtPoint.ButtonsRight.Add(editorButton2);
            this.utxtPoint.Location = new System.Drawing.Point(97, 82);
            this.utxtPoint.MaxLength = 5;
            this.utxtPoint.Name = "utxtPoint";
            this.utxtPoint.ReadOnly = true;
            this.utxtPoint.Size = new System.Drawing.Size(110, 21);
            this.utxtPoint.TabIndex = 2;
            this.utxtPoint.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtLaw_EditorButtonClick);
            // 
            // utxtPart
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtPart.Appearance = appearance2;
            this.utxtPart.BackColor = System.Drawing.Color.Cornsilk;
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = " X ";
            editorButton4.Visible = false;
            this.utxtPart.ButtonsRight.Add(editorButton3);
            this.utxtPart.ButtonsRight.Add(editorButton4);
            this.utxtPart.Location = new System.Drawing.Point(97, 109);
            this.utxtPart.MaxLength = 5;
            this.utxtPart.Name = "utxtPart";
            this.utxtPart.ReadOnly = true;
            this.utxtPart.Size = new System.Drawing.Size(110, 21);
            this.utxtPart.TabIndex = 3;
            this.utxtPart.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtLaw_EditorButtonClick);
            // 
            // utxtArticle
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtArticle.Appearance = appearance3;
            this.utxtArticle.BackColor = System.Drawing.Color.Cornsilk;
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton6.Key = "del";
            editorButton6.Text = " X ";
            editorButton6.Visible = false;
            this.utxtArticle.ButtonsRight.Add(editorButton5);
            this.utxtArticle.ButtonsRight.Add(editorButton6);
            this.utxtArticle.Location = new System.Drawing.Point(97, 55);
            this.utxtArticle.MaxLength = 3;
            this.utxtArticle.Name = "utxtArticle";
            this.utxtArticle.ReadOnly = true;
            this.utxtArticle.Size = new System.Drawing.Size(110, 21);
            this.utxtArticle.TabIndex = 1;
            this.utxtArticle.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtLaw_EditorButtonClick);
            // 
            // utxtLaw
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtLaw.Appearance = appearance4;
            this.utxtLaw.BackColor = System.Drawing.Color.Cornsilk;
            editorButton7.Key = "show";
            editorButton7.Text = "...";
            editorButton8.Key = "del";
            editorButton8.Text = " X ";
            editorButton8.Visible = false;
            this.utxtLaw.ButtonsRight.Add(editorButton7);
            this.utxtLaw.ButtonsRight.Add(editorButton8);
            this.utxtLaw.Location = new System.Drawing.Point(97, 28);
            this.utxtLaw.MaxLength = 3;
            this.utxtLaw.Name = "utxtLaw";
            this.utxtLaw.ReadOnly = true;
            this.utxtLaw.Size = new System.Drawing.Size(110, 21);
            this.utxtLaw.TabIndex = 0;
            this.utxtLaw.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtLaw_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(6, 86);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel8.TabIndex = 23;
            this.ultraLabel8.Text = "Пункт :";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(6, 113);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(54, 14);
            this.ultraLabel7.TabIndex = 22;
            this.ultraLabel7.Text = "Частина :";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(6, 59);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(47, 14);
            this.ultraLabel6.TabIndex = 21;
            this.ultraLabel6.Text = "Стаття :";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(6, 32);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel5.TabIndex = 20;
            this.ultraLabel5.Text = "Закон :";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(238, 31);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(162, 14);
            this.ultraLabel1.TabIndex = 26;
            this.ultraLabel1.Text = "Період дії підстави (початок) :";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(238, 58);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(178, 14);
            this.ultraLabel2.TabIndex = 27;
            this.ultraLabel2.Text = "Період дії підстави (закінчення) :";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(238, 85);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(200, 46);
            this.ultraLabel3.TabIndex = 28;
            this.ultraLabel3.Text = "Підтвердження щодо обгр. підстави :";
            // 
            // dtpBeg
            // 
            this.dtpBeg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpBeg.Checked = false;
            this.dtpBeg.CustomFormat = "dd.MM.yyyy";
            this.dtpBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeg.Location = new System.Drawing.Point(453, 25);
            this.dtpBeg.Name = "dtpBeg";
            this.dtpBeg.Size = new System.Drawing.Size(110, 20);
            this.dtpBeg.TabIndex = 1;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpEnd.Checked = false;
            this.dtpEnd.CustomFormat = "dd.MM.yyyy";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(453, 55);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 20);
            this.dtpEnd.TabIndex = 2;
            // 
            // utxtReason
            // 
            this.utxtReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtReason.Location = new System.Drawing.Point(453, 81);
            this.utxtReason.MaxLength = 100;
            this.utxtReason.Multiline = true;
            this.utxtReason.Name = "utxtReason";
            this.utxtReason.Size = new System.Drawing.Size(156, 66);
            this.utxtReason.TabIndex = 3;
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.AutoWidthInLayoutControl = true;
            this.ubtnOk.Location = new System.Drawing.Point(456, 159);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 30;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(537, 159);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 29;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // FormSPP
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 188);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.utxtReason);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpBeg);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormSPP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "СПП";
            this.Load += new System.EventHandler(this.FormSPP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtArticle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLaw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sppBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPoint;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPart;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtArticle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLaw;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.DateTimePicker dtpBeg;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtReason;
        private System.Windows.Forms.BindingSource sppBS;
        private DevExpress.XtraEditors.SimpleButton ubtnOk;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
    }
}
