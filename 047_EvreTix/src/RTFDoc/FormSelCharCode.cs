/*
 * Modal dialog for picking a characteristic code for a document type from the codes returned for
 * the current firm. The combo is an editable drop-down, so a code can also be typed. The caller
 * reads CharCode after ShowDialog; OK is the accept button, so Enter confirms.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using Common.UI;

namespace EvreTix.RTFDoc {
    /// <summary>
    /// Summary description for FormSelCharCode.
    /// </summary>
    public class FormSelCharCode : FormZBase {
        private System.ComponentModel.IContainer components;
        private SimpleButton ubOk;
        private SimpleButton ubCancel;
        private UltraComboEditor uceCharCodes;

        public FormSelCharCode(ZvitInterface.SDoc sDocType) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.MultiTab) {
                CustomControls.SetButtonsStyle(new SimpleButton[] { ubCancel });
            }

            base.CenterToScreen();

            foreach (var item in ZvitInterface.ObjHelper.GetRTFs.GetCharCodesForSDoc(sDocType, Client.Globals.CurrentFirm)) {
                uceCharCodes.Items.Add(item);
            }

            // Preselects the first code so an immediate OK returns it; with no codes the combo
            // stays empty.
            if (uceCharCodes.Items.Count > 0) {
                uceCharCodes.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Characteristic code
        /// </summary>
        public string CharCode {
            // Returns the editor text, which may be a typed value not in the list, or empty when
            // nothing was available or entered.
            get { return uceCharCodes.Text; }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.ubOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.uceCharCodes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uceCharCodes)).BeginInit();
            this.SuspendLayout();
            //
            // ubOk
            //
            this.ubOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOk.Appearance.Options.UseFont = true;
            this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOk.Location = new System.Drawing.Point(91, 69);
            this.ubOk.Name = "ubOk";
            this.ubOk.Size = new System.Drawing.Size(75, 23);
            this.ubOk.TabIndex = 0;
            this.ubOk.Text = "OK";
            //
            // ubCancel
            //
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(197, 69);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 1;
            this.ubCancel.Text = "Скасувати";
            //
            // uceCharCodes
            //
            this.uceCharCodes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uceCharCodes.Location = new System.Drawing.Point(12, 22);
            this.uceCharCodes.Name = "uceCharCodes";
            this.uceCharCodes.Size = new System.Drawing.Size(260, 21);
            this.uceCharCodes.TabIndex = 2;
            //
            // FormSelCharCode
            //
            this.AcceptButton = this.ubOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 103);
            this.Controls.Add(this.uceCharCodes);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.ubOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelCharCode";
            this.Text = "Оберіть документ для створення";
            ((System.ComponentModel.ISupportInitialize)(this.uceCharCodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
