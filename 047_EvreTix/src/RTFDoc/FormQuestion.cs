/*
 * Modal question box with three answers: Call sets the message text and returns the DialogResult
 * of the button the user pressed. The constructor adds a system question icon and, depending on
 * the interop mode, either titles the form FREDO or applies the custom button style.
 */
using ZvitClientInterface;
using Common.UI;
using ZvitClientInterface.Client;
using ZvitInterface;
using System.Drawing;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Форма вопроса
    /// </summary>
    public class FormQuestion : FormZBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel lblText;
        private DevExpress.XtraEditors.SimpleButton ubOk;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private DevExpress.XtraEditors.SimpleButton ultraButton3;
        private System.Windows.Forms.PictureBox pbIco;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FormQuestion()
        {
            InitializeComponent();

            CenterToScreen();

            // FromHicon creates a new bitmap owned by this form; it is not part of components, so
            // Dispose frees it separately.
            pbIco.Image = Bitmap.FromHicon(SystemIcons.Question.Handle);
            if (Globals.InteropMode == PrgInteropMode.FREDO)
			{
                this.Text = "FREDO";
            }
            else
			{
                CustomControls.SetButtonsStyle(ultraButton3, ubCancel);
            }
            
        }

        /// <summary>
        /// Вывод формы
        /// </summary>
        public static System.Windows.Forms.DialogResult Call(string text)
        {
            using (var frmQuestion = new FormQuestion())
            {
                frmQuestion.lblText.Text = text;
                // The result is Yes from the ОК button, No from Ні, and Cancel from the third
                // button or from closing the window.
                return frmQuestion.ShowDialog();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                pbIco.Image?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblText = new Infragistics.Win.Misc.UltraLabel();
            this.ubOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.pbIco = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIco)).BeginInit();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new Point(89, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(424, 60);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "lblText";
            // 
            // ubOk
            // 
            this.ubOk.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubOk.Appearance.Options.UseFont = true;
            this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOk.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ubOk.Location = new Point(55, 89);
            this.ubOk.Name = "ubOk";
            this.ubOk.Size = new Size(75, 23);
            this.ubOk.TabIndex = 1;
            this.ubOk.Text = "ОК";
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.ubCancel.Location = new Point(157, 89);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new Size(75, 23);
            this.ubCancel.TabIndex = 2;
            this.ubCancel.Text = "Ні";
            // 
            // ultraButton3
            // 
            this.ultraButton3.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ultraButton3.Appearance.Options.UseFont = true;
            this.ultraButton3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ultraButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton3.Location = new Point(263, 89);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new Size(267, 23);
            this.ultraButton3.TabIndex = 3;
            this.ultraButton3.Text = "Не відправляти відмінні документи";
            // 
            // pbIco
            // 
            this.pbIco.Location = new Point(12, 12);
            this.pbIco.Name = "pbIco";
            this.pbIco.Size = new Size(57, 60);
            this.pbIco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbIco.TabIndex = 4;
            this.pbIco.TabStop = false;
            // 
            // FormQuestion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(542, 128);
            this.Controls.Add(this.pbIco);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.ubOk);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQuestion";
            this.Text = "MiveNo";
            ((System.ComponentModel.ISupportInitialize)(this.pbIco)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
