/*
 * Shows a modal print-options dialog and turns its checkboxes into a PrintDocAddInfo flag set and
 * booleans returned through ref parameters. Each static Call method creates a new form and
 * arranges its controls into one of three layouts: a single document box, an original/copy group,
 * or a main/addenda group. It then sets the Kvt2 and _IsForPD fields, calls ShowDialog, reads the
 * boxes and disposes the form. Load restores the last checkbox states from a per-user config keyed
 * by the form's type name, and FormClosing writes them back on every close, whether OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.UI;
using ZvitClientInterface;
using ZvitShared.Helpers;


namespace EvreTix.Doc
{
    /// <summary>
    /// Форма запроса о печати документа, квитанции №1,№2.
    /// </summary>
    public class FormPrintOtherDocInfo : FormZBase
    {
        #region  Параметры конфиг. файла

        /// <summary>
        /// Keys in the per-user config dictionary; values are written as bool.ToString() text and
        /// read back with Convert.ToBoolean.
        /// </summary>
        private const string PRINT_DOC = "printdoc";
        private const string PRINT_KVT = "printkvt";
        private const string PRINT_COPY = "printcopy";
        private const string PRINT_ORIG = "printorig";

        #endregion

        /// <summary>
        /// Признак квитанции 2
        /// </summary>
        bool Kvt2 = false;

        /// <summary>
        /// Set when CallFormPrintOtherDocInfo receives flags that contain ItIsPrinting. The
        /// original/copy group then decides printing instead of the single document box, whose
        /// state is neither loaded nor saved. It must be set before ShowDialog because Load reads
        /// it.
        /// </summary>
        bool _IsForPD = false;

        #region WinForm Designer generated code

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        /// <summary>
        /// One checkbox serves both receipts: Load relabels it when Kvt2 is set, and its Checked
        /// state is mapped to the Kvt1 or Kvt2 flag.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheKvt1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOrig;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCopy;
        private Infragistics.Win.Misc.UltraGroupBox gb1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDoc;
        private Infragistics.Win.Misc.UltraGroupBox gB2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCEDod;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCEMain;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.ComponentModel.IContainer components;
        #endregion

        public FormPrintOtherDocInfo()
        {
            InitializeComponent();
            // Only btnCancel is passed to the style helper, and only when the interop mode is not
            // the controlled COM mode.
            if (Client.Globals.InteropMode !=
                ZvitInterface.PrgInteropMode.PRG_INTEROP_COM_IS_CONTROLLED)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] {
                    btnCancel, });
            }
            this.FormClosing += new FormClosingEventHandler(FormPrintOtherDocInfo_FormClosing);
        }

        /// <summary>
        /// Shared handler of the document and receipt boxes. When both are shown, OK stays enabled
        /// only while at least one is checked; if either is hidden, the button is left as it is.
        /// </summary>
        void CheckedChanged(object sender, EventArgs e)
        {
            if (uceDoc.Visible && ucheKvt1.Visible)
            {
                btnOK.Enabled = uceDoc.Checked || ucheKvt1.Checked;
            }
        }

        /// <summary>
        /// Runs on every close, including Cancel and the window's close box, so checkbox states are
        /// kept even when nothing prints. Each SetConfigValue call saves the whole config, which
        /// gives four saves, or three in the PD layout.
        /// </summary>
        void FormPrintOtherDocInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_IsForPD)
            {
                SetConfigValue(PRINT_DOC, uceDoc.Checked.ToString());
            }
            SetConfigValue(PRINT_KVT, ucheKvt1.Checked.ToString());
            SetConfigValue(PRINT_ORIG, uceOrig.Checked.ToString());
            SetConfigValue(PRINT_COPY, uceCopy.Checked.ToString());
        }

        public static bool CallFormPrintOtherDocInfo(ref bool printDoc, ref PrintDocAddInfo pdai)
        {
            return CallFormPrintOtherDocInfo(false, ref printDoc, ref pdai);
        }
        public static bool CallFormPrintOtherDocInfo(bool Kvt2, ref bool printDoc, ref PrintDocAddInfo pdai)
        {
            return CallFormPrintOtherDocInfo(Kvt2, ref printDoc, ref pdai, false);
        }
        public static bool CallFormPrintOtherDocInfo(bool Kvt2, ref bool printDoc, ref PrintDocAddInfo pdai, bool hideKvt)
        {
            // Kvt1 is always passed as the inverse of Kvt2, so these overloads can yield at most
            // one receipt flag.
            return CallFormPrintOtherDocInfo(Kvt2, !Kvt2, ref printDoc, ref pdai, hideKvt);
        }
        /// <summary>
        /// Отобразить форму для печати документа
        /// </summary>
        /// <param name="Kvt1">Признак печати квитанции 1</param>
        /// <param name="Kvt2">Признак печати квитанции 2</param>
        /// <param name="printDoc">Признак печати документа</param>
        public static bool CallFormPrintOtherDocInfo(bool Kvt1, bool Kvt2, ref bool printDoc, ref PrintDocAddInfo pdai, bool hideKvt)
        {
            bool RetVal = false;
            FormPrintOtherDocInfo fprnInfo = new FormPrintOtherDocInfo();
            fprnInfo.gB2.Visible = false;
            // Without ItIsPrinting on input, only the document and receipt boxes show. The
            // document box takes the original box's Y (24) at the receipt's X (28), the receipt
            // moves up from 110 to 65, and the form shrinks to match.
            if (((int)pdai & (int)PrintDocAddInfo.ItIsPrinting) == 0)
            {
                fprnInfo.uceCopy.Visible = false;
                fprnInfo.uceOrig.Visible = false;
                fprnInfo.uceDoc.Visible = true;
                fprnInfo.gb1.Visible = false;
                fprnInfo.uceDoc.Location = new System.Drawing.Point(fprnInfo.ucheKvt1.Location.X, fprnInfo.uceOrig.Location.Y);
                fprnInfo.ucheKvt1.Location = new System.Drawing.Point(fprnInfo.ucheKvt1.Location.X, fprnInfo.ucheKvt1.Location.Y - 45);
                fprnInfo.Height -= 45.RD();
            }
            else
            {
                // The bit is known to be set here, so XOR clears it. If the user cancels, the
                // caller's pdai comes back without ItIsPrinting and printDoc is unchanged.
                pdai ^= PrintDocAddInfo.ItIsPrinting;
                fprnInfo._IsForPD = true;
                fprnInfo.uceDoc.Visible = false;
            }
            if (hideKvt)
            {
                fprnInfo.ucheKvt1.Visible = false;
                fprnInfo.Height -= 30.RD();
            }
            // Must precede ShowDialog, since Load uses it to relabel the receipt box.
            fprnInfo.Kvt2 = Kvt2;
            if (fprnInfo.ShowDialog() == DialogResult.OK)
            {
                // printDoc becomes true on any OK; whether the document itself prints is carried
                // only by the ItIsPrinting bit.
                printDoc = true;
                pdai = 0;
                if (fprnInfo.ucheKvt1.Checked)
                {
                    if (Kvt2)
                        pdai |= PrintDocAddInfo.Kvt2;
                    if (Kvt1)
                        pdai |= PrintDocAddInfo.Kvt1;
                }
                // ItIsPrinting is set first and then kept or toggled off, so it ends up set only
                // when the deciding box is checked. For example, PD layout with Original unchecked
                // and Copy checked gives Copy alone, while both checked gives Copy | ItIsPrinting.
                pdai |= PrintDocAddInfo.ItIsPrinting;
                if (fprnInfo.uceCopy.Checked && fprnInfo._IsForPD)
                    pdai |= PrintDocAddInfo.Copy;
                // && binds tighter than ||, so this reads as (original and PD layout) or (document
                // and not PD layout).
                if (fprnInfo.uceOrig.Checked && fprnInfo._IsForPD || fprnInfo.uceDoc.Checked && !fprnInfo._IsForPD)
                    pdai |= PrintDocAddInfo.ItIsPrinting;
                else
                    pdai ^= PrintDocAddInfo.ItIsPrinting;
                RetVal = true;
            }
            // All control values are read above, before the form is disposed.
            fprnInfo.Dispose();
            fprnInfo = null;
            return RetVal;
        }

        /// <summary>
        /// Passing null keeps the designer caption.
        /// </summary>
        public static bool CallFormPrintPacketDocs(bool Kvt2, ref bool AddMain, ref bool AddDod, ref PrintDocAddInfo pdai)
        {
            return CallFormPrintPacketDocs(Kvt2, ref AddMain, ref AddDod, ref pdai, null);
        }

        public static bool CallFormPrintPacketDocs(bool Kvt2, ref bool AddMain, ref bool AddDod, ref PrintDocAddInfo pdai, string caption)
        {
            bool RetVal = false;
            FormPrintOtherDocInfo fprnInfo = new FormPrintOtherDocInfo();
            if (caption != null)
                fprnInfo.Text = caption;
            // Packet layout: the original, copy and document boxes are hidden and disabled, and
            // the main/addenda group moves into the original/copy group's place. The receipt box
            // shows only for Kvt2; without it the form is 30.RD() shorter.
            fprnInfo.uceCopy.Visible = false;
            fprnInfo.uceOrig.Visible = false;
            fprnInfo.uceDoc.Visible = false;
            fprnInfo.uceCopy.Enabled = false;
            fprnInfo.uceOrig.Enabled = false;
            fprnInfo.uceDoc.Enabled = false;
            fprnInfo.ucheKvt1.Visible = Kvt2;
            fprnInfo.gb1.Visible = false;
            fprnInfo.gb1.Enabled = false;
            fprnInfo.gB2.Visible = true;
            fprnInfo.gB2.Location = new System.Drawing.Point(fprnInfo.gb1.Location.X, fprnInfo.gb1.Location.Y);
            fprnInfo.Height = Kvt2 ? fprnInfo.Height : fprnInfo.Height - 30.RD();
            fprnInfo.uCEMain.Visible = true;
            // The main document starts checked, while the addenda box keeps its designer default
            // of unchecked.
            fprnInfo.uCEMain.Checked = true;
            fprnInfo.uCEDod.Visible = true;
            if (fprnInfo.ShowDialog() == DialogResult.OK)
            {
                AddMain = fprnInfo.uCEMain.Checked;
                AddDod = fprnInfo.uCEDod.Checked;
                pdai = 0;
                // Checked is read whether or not the box is visible, and the Kvt1 branch is taken
                // whenever Kvt2 is false.
                if (fprnInfo.ucheKvt1.Checked)
                {
                    if (Kvt2)
                        pdai = PrintDocAddInfo.Kvt2;
                    else
                        pdai = PrintDocAddInfo.Kvt1;
                }
                // The single-document boxes are disabled in this layout, so this bit stays set
                // unless neither main nor addenda is checked; in that case the check below clears
                // it with XOR.
                pdai |= PrintDocAddInfo.ItIsPrinting;
                if (fprnInfo.uceCopy.Enabled && fprnInfo.uceCopy.Checked && fprnInfo._IsForPD)
                    pdai |= PrintDocAddInfo.Copy;
                if (fprnInfo.uceOrig.Enabled && fprnInfo.uceDoc.Enabled)
                {
                    if (fprnInfo.uceOrig.Checked && fprnInfo._IsForPD || fprnInfo.uceDoc.Checked && !fprnInfo._IsForPD)
                        pdai |= PrintDocAddInfo.ItIsPrinting;
                    else
                        pdai ^= PrintDocAddInfo.ItIsPrinting;
                }
                if (!fprnInfo.uCEMain.Checked && !fprnInfo.uCEDod.Checked)
                    pdai ^= PrintDocAddInfo.ItIsPrinting;
                RetVal = true;
            }
            fprnInfo.Dispose();
            fprnInfo = null;
            return RetVal;
        }

        /// <summary>
        /// Обработчик кнопки ОК
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The original/copy group is visible only in the PD layout. There at least one of
            // original, copy or receipt must be checked; otherwise a warning shows and the dialog
            // stays open. Other layouts close without this check.
            if (gb1.Visible)
            {
                if (!uceOrig.Checked && !uceCopy.Checked && !ucheKvt1.Checked)
                {
                    MsgBox.Show("Оберіть тип документа", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // Setting DialogResult closes the modal form and makes ShowDialog return OK; Cancel
            // comes from btnCancel's designer DialogResult.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Получить значение параметра из конфиг. файл соответствующего пользователя
        /// </summary>
        /// <param name="paramName">Имя параметра</param>
        /// <param name="value">Значение параметра</param>
        /// <returns>true - значение получено успешно, false-иначе</returns>
        private bool GetConfigValue(string paramName, out string value)
        {
            // Returns false with value null when the key is missing or any exception occurs, since
            // all errors are swallowed.
            value = null;
            try
            {
                // The config is keyed by the form's type name, so every instance of this form
                // shares one dictionary.
                Dictionary<string, string> dco = UserConfig.GetConfig(this.GetType().Name);
                if (dco.ContainsKey(paramName))
                {
                    value = dco[paramName];
                    return true;
                }
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Установить значение параметра в конфиг. файл текущего пользователя
        /// при закрытии формы.
        /// </summary>
        private void SetConfigValue(string paramName, string value)
        {
            try
            {
                // Read-modify-write: a missing key is added and an existing one overwritten, then
                // the whole dictionary is saved. Any exception is swallowed.
                Dictionary<string, string> dco = UserConfig.GetConfig(this.GetType().Name);

                if (!dco.ContainsKey(paramName))
                {
                    dco.Add(paramName, value);
                }
                else
                {
                    dco[paramName] = value;
                }
                UserConfig.SaveConfig(this.GetType().Name, dco);
            }
            catch { }
        }

        private void FormPrintOtherDocInfo_Load(object sender, EventArgs e)
        {
            // Replaces every "1" in the label with "2"; a label without a "1" stays as it is.
            if (Kvt2)
            {
                ucheKvt1.Text = ucheKvt1.Text.Replace("1", "2");
            }
            string value;
            // When no value is stored, the document and original boxes keep their designer default
            // of checked, while the receipt and copy boxes are forced unchecked. Convert.ToBoolean
            // throws FormatException for text other than True/False (case-insensitive), and Load
            // does not catch it.
            GetConfigValue(PRINT_DOC, out value);
            if (!_IsForPD && !string.IsNullOrEmpty(value))
            {
                uceDoc.Checked = Convert.ToBoolean(value);
            }
            GetConfigValue(PRINT_KVT, out value);
            ucheKvt1.Checked = !string.IsNullOrEmpty(value) && Convert.ToBoolean(value);
            GetConfigValue(PRINT_ORIG, out value);
            if (!string.IsNullOrEmpty(value))
            {
                uceOrig.Checked = Convert.ToBoolean(value);
            }
            GetConfigValue(PRINT_COPY, out value);
            uceCopy.Checked = !string.IsNullOrEmpty(value) && Convert.ToBoolean(value);
        }


        /// <summary>
        /// Disposes the designer component container, if present, before the base form.
        /// </summary>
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
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ucheKvt1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOrig = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceCopy = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gb1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gB2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uCEDod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCEMain = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ucheKvt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb1)).BeginInit();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gB2)).BeginInit();
            this.gB2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEDod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEMain)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(127, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new System.Drawing.Point(28, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ucheKvt1
            // 
            this.ucheKvt1.AutoSize = true;
            this.ucheKvt1.Checked = true;
            this.ucheKvt1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ucheKvt1.Location = new System.Drawing.Point(28, 110);
            this.ucheKvt1.Name = "ucheKvt1";
            this.ucheKvt1.Size = new System.Drawing.Size(133, 17);
            this.ucheKvt1.TabIndex = 3;
            this.ucheKvt1.Text = "Друкувати квитанцію";
            this.ucheKvt1.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // uceOrig
            // 
            this.uceOrig.Checked = true;
            this.uceOrig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceOrig.Location = new System.Drawing.Point(16, 24);
            this.uceOrig.Name = "uceOrig";
            this.uceOrig.Size = new System.Drawing.Size(120, 20);
            this.uceOrig.TabIndex = 5;
            this.uceOrig.Text = "Оригінал";
            // 
            // uceCopy
            // 
            this.uceCopy.Location = new System.Drawing.Point(16, 56);
            this.uceCopy.Name = "uceCopy";
            this.uceCopy.Size = new System.Drawing.Size(120, 20);
            this.uceCopy.TabIndex = 6;
            this.uceCopy.Text = "Копія";
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.uceCopy);
            this.gb1.Controls.Add(this.uceOrig);
            this.gb1.Location = new System.Drawing.Point(12, 12);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(171, 92);
            this.gb1.TabIndex = 7;
            this.gb1.Text = "Документ";
            // 
            // uceDoc
            // 
            this.uceDoc.Checked = true;
            this.uceDoc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceDoc.Location = new System.Drawing.Point(28, 136);
            this.uceDoc.Name = "uceDoc";
            this.uceDoc.Size = new System.Drawing.Size(84, 20);
            this.uceDoc.TabIndex = 8;
            this.uceDoc.Text = "Документ";
            this.uceDoc.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // gB2
            // 
            this.gB2.Controls.Add(this.uCEDod);
            this.gB2.Controls.Add(this.uCEMain);
            this.gB2.Location = new System.Drawing.Point(189, 12);
            this.gB2.Name = "gB2";
            this.gB2.Size = new System.Drawing.Size(180, 92);
            this.gB2.TabIndex = 9;
            this.gB2.Text = "Документ";
            this.gB2.Visible = false;
            // 
            // uCEDod
            // 
            this.uCEDod.AutoSize = true;
            this.uCEDod.Location = new System.Drawing.Point(16, 56);
            this.uCEDod.Name = "uCEDod";
            this.uCEDod.Size = new System.Drawing.Size(66, 17);
            this.uCEDod.TabIndex = 6;
            this.uCEDod.Text = "Додатки";
            // 
            // uCEMain
            // 
            this.uCEMain.AutoSize = true;
            this.uCEMain.Checked = true;
            this.uCEMain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uCEMain.Location = new System.Drawing.Point(16, 25);
            this.uCEMain.Name = "uCEMain";
            this.uCEMain.Size = new System.Drawing.Size(125, 17);
            this.uCEMain.TabIndex = 5;
            this.uCEMain.Text = "Головний документ";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnOK);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 157);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(214, 31);
            this.ultraPanel1.TabIndex = 10;
            // 
            // FormPrintOtherDocInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 188);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.gB2);
            this.Controls.Add(this.uceDoc);
            this.Controls.Add(this.ucheKvt1);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrintOtherDocInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Друк";
            this.Load += new System.EventHandler(this.FormPrintOtherDocInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ucheKvt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb1)).EndInit();
            this.gb1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gB2)).EndInit();
            this.gB2.ResumeLayout(false);
            this.gB2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEDod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEMain)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
