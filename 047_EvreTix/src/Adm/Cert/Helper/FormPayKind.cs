/*
 * Shows a borderless payment-choice dialog. The pay-online and invoice buttons each set their
 * matching flag and close the form with OK through their DialogResult, and the small close button
 * closes it with Cancel. The caller reads the flags afterwards to decide what to do. The
 * send-receipt button lets the user pick one file and checks its extension and size. It then reads
 * the file, encodes it as Base64, passes it to FormWebChat.SendKvt and closes with OK.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ZvitClientInterface;
using EvreTix.WebChat;

namespace EvreTix.Adm.Cert.Helper
{
    public class FormPayKind : FormZBase
    {
        #region Поля

        private System.ComponentModel.IContainer components;
        private UltraButton btnPayOn;
        private UltraButton btnInvoice;
        private UltraButton btnSendRec;
        private UltraButton btnClose;

        #endregion

        #region Конструктор
        public FormPayKind()
        {
            InitializeComponent();
        }

        public FormPayKind(string phone)
        {
            InitializeComponent();
        }
        #endregion


        #region Свойства

        /// <summary>
        /// These flags start false, are only ever set to true by the click handlers, and are never
        /// reset.
        /// </summary>
        public bool CrtInvoice { get; set; }

        public bool Acquiring { get; set; }

        public bool PayOnline { get; set; }

        public bool IsPaid { get; set; }
        #endregion

        #region Обработка нажатия кнопок


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form without setting any flag.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnAcquiring_Click(object sender, EventArgs e)
        {
            Acquiring = true;
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
           IsPaid = true;
        }

        private void btnInvoice_Click(object sender, EventArgs e)
        {
            CrtInvoice = true;
        }

        private void btnPayOn_Click(object sender, EventArgs e)
        {
            PayOnline = true;
        }
        private void btnSendRec_Click(object sender, EventArgs e)
        {
            using (var sOpenFileDialog = new OpenFileDialog())
            {
                // The filter only limits what the dialog lists, because the user can still type
                // any name in the file box. For that reason the extension is checked again below.
                sOpenFileDialog.Filter = @"Image Files (*.jpeg;*.jpg;*.png;*.doc;*.docx;*.pdf)|*.jpeg;*.jpg;*.png;*.doc;*.docx;*.pdf";
                sOpenFileDialog.Multiselect = false; // разрешаем выбирать только 1 файл

                if (sOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Multiselect is off, so FileNames holds exactly one entry once the result is
                    // OK.
                    var fileInfo = new FileInfo(sOpenFileDialog.FileNames[0]);

                    //Проверка расширений
                    string ext = fileInfo.Extension.ToLower();
                    string[] allowedExtensions = { ".jpeg", ".jpg", ".png", ".doc", ".docx", ".pdf" };

                    if (!allowedExtensions.Contains(ext))
                    {
                        MessageBox.Show("Файл " + fileInfo.Name + " має недозволений формат.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Проверка размера файла
                    if (fileInfo.Length == 0)
                    {
                        MessageBox.Show("Файл " + fileInfo.Name + " має розмір 0 байт.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The limit is 10 × 1024 × 1024 = 10,485,760 bytes. A file of exactly that
                    // size is accepted.
                    const long maxFileSize = 10 * 1024 * 1024; // 10 МБ
                    if (fileInfo.Length > maxFileSize)
                    {
                        MessageBox.Show("Файл " + fileInfo.Name + " перевищує максимально допустимий розмір 10 МБ.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The size checks use FileInfo, but the file itself is read again here, so
                    // errors while reading are handled by the catch blocks.
                    try
                    {
                        var bytes = File.ReadAllBytes(sOpenFileDialog.FileNames[0]);
                        var vBase64 = Convert.ToBase64String(bytes);
                        FormWebChat.SendKvt(vBase64);

                        // The designer gives this button no DialogResult, so OK is set here only
                        // after a successful send. On any error the form stays open.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    catch (IOException)
                    {
                        MsgBox.Show("Файл " + fileInfo.Name + " використовується іншим процесом.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show("Сталася помилка при обробці файлу " + fileInfo.Name + ":\n" + ex.Message, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion

        #region Состояние объекта

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Here btnPayOn and btnInvoice are given DialogResult OK and btnClose Cancel, while
        /// btnSendRec gets none. Click handlers are attached to three of the buttons.
        /// </summary>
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
            this.btnPayOn = new Infragistics.Win.Misc.UltraButton();
            this.btnInvoice = new Infragistics.Win.Misc.UltraButton();
            this.btnSendRec = new Infragistics.Win.Misc.UltraButton();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            //
            // btnPayOn
            //
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ImageBackground = global::EvreTix.Properties.Resources.btnPayOnNormalNw;
            this.btnPayOn.Appearance = appearance1;
            this.btnPayOn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnPayOn.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.ImageBackground = global::EvreTix.Properties.Resources.btnPayOnHoverNw;
            this.btnPayOn.HotTrackAppearance = appearance2;
            this.btnPayOn.Location = new System.Drawing.Point(256, 346);
            this.btnPayOn.Name = "btnPayOn";
            this.btnPayOn.ShowFocusRect = false;
            this.btnPayOn.ShowOutline = false;
            this.btnPayOn.Size = new System.Drawing.Size(200, 38);
            this.btnPayOn.TabIndex = 40;
            this.btnPayOn.UseAppStyling = false;
            this.btnPayOn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnPayOn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnPayOn.Click += new System.EventHandler(this.btnPayOn_Click);
            //
            // btnInvoice
            //
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ImageBackground = global::EvreTix.Properties.Resources.btnCrtInvNormalNw;
            this.btnInvoice.Appearance = appearance3;
            this.btnInvoice.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnInvoice.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.ImageBackground = global::EvreTix.Properties.Resources.btnCrtInvHoverNw;
            this.btnInvoice.HotTrackAppearance = appearance4;
            this.btnInvoice.Location = new System.Drawing.Point(475, 346);
            this.btnInvoice.Name = "btnInvoice";
            this.btnInvoice.ShowFocusRect = false;
            this.btnInvoice.ShowOutline = false;
            this.btnInvoice.Size = new System.Drawing.Size(200, 38);
            this.btnInvoice.TabIndex = 39;
            this.btnInvoice.UseAppStyling = false;
            this.btnInvoice.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnInvoice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnInvoice.Click += new System.EventHandler(this.btnInvoice_Click);
            //
            // btnSendRec
            //
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.ImageBackground = global::EvreTix.Properties.Resources.btnSendRecNormalNw;
            this.btnSendRec.Appearance = appearance5;
            this.btnSendRec.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = global::EvreTix.Properties.Resources.btnSendRecHoverNw;
            this.btnSendRec.HotTrackAppearance = appearance6;
            this.btnSendRec.Location = new System.Drawing.Point(37, 346);
            this.btnSendRec.Name = "btnSendRec";
            this.btnSendRec.ShowFocusRect = false;
            this.btnSendRec.ShowOutline = false;
            this.btnSendRec.Size = new System.Drawing.Size(200, 38);
            this.btnSendRec.TabIndex = 41;
            this.btnSendRec.UseAppStyling = false;
            this.btnSendRec.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnSendRec.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSendRec.Click += new System.EventHandler(this.btnSendRec_Click);
            //
            // btnClose
            //
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ImageBackground = global::EvreTix.Properties.Resources.btnClose;
            this.btnClose.Appearance = appearance7;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.HotTrackAppearance = appearance8;
            this.btnClose.Location = new System.Drawing.Point(677, 12);
            this.btnClose.Name = "btnClose";
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.PressedAppearance = appearance9;
            this.btnClose.ShowFocusRect = false;
            this.btnClose.ShowOutline = false;
            this.btnClose.Size = new System.Drawing.Size(18, 18);
            this.btnClose.TabIndex = 42;
            this.btnClose.UseAppStyling = false;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // FormPayKind
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::EvreTix.Properties.Resources.FormPayKindBkgdNewV2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(712, 442);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSendRec);
            this.Controls.Add(this.btnPayOn);
            this.Controls.Add(this.btnInvoice);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPayKind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
