/*
 * Collects a code and a name for a new system template that belongs to a given subsystem. Run
 * shows the form modally and returns the new template id, or 0 when the dialog is closed without
 * success. The OK handler checks that both fields are filled in and asks the IFRTmpl service to
 * add the template. The form closes with OK only when the service returns an id other than -1, and
 * a -1 keeps the form open with a duplicate message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using Infragistics.Win;
using Common.UI;
using MELVILIA.Config;

namespace ZvitFR
{
    public class FormNewSystemFRTmpl : FormZBase
    {
        private SubSystems _SubSys;
        private IFRTmpl _FRTmpl;
        /// <summary>
        /// Id of the template added by the last successful OK click; Run reads it after the dialog
        /// closes.
        /// </summary>
        private int IDTmpl;

        private IFRTmpl FRTmpl
        {
            get
            {
                if (_FRTmpl == null)
                {
                    _FRTmpl = MELVILIAEnvironment.GetObject<IFRTmpl>();
                }
                return _FRTmpl;
            }
        }

        /// <summary>
        /// The subsystem is kept for the add call. The button style is applied only outside
        /// DataBase interop mode, and only to the cancel button.
        /// </summary>
        public FormNewSystemFRTmpl(SubSystems subSystems)
        {
            _SubSys = subSystems;
            this.InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.DataBase)
            {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubtnCancel });
            }
        }

        /// <summary>
        /// The code is checked before the name. The first empty field gets the message and the
        /// focus, and the form stays open.
        /// </summary>
        private void ubtnSelect_Click(object sender, EventArgs e)
        {
            string charCode = ute_CharCode.Text;
            string name = ute_Name.Text;

            if (string.IsNullOrEmpty(charCode))
            {
                MsgBox.Show(Resource.EmptyValue);
                ute_CharCode.Focus();

                return;
            }
            if (string.IsNullOrEmpty(name))
            {
                MsgBox.Show(Resource.EmptyValue);
                ute_Name.Focus();

                return;
            }

            this.IDTmpl = this.FRTmpl.AddSystemTmpl(_SubSys, charCode, name, -1);
            // -1 from the service is reported as a duplicate and focuses the code field; any other
            // value is kept as the new id.
            if (this.IDTmpl == -1)
            {
                MsgBox.Show(Resource.DuplicateValue);
                ute_CharCode.Focus();

                return;
            }

            // Setting DialogResult closes the modal form. The OK button has no DialogResult of its
            // own, so every failed check above leaves the form open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns 0 on cancel or window close; on OK it returns the id stored by the click
        /// handler.
        /// </summary>
        public static int Run(SubSystems subSystems)
        {
            int id = 0;

            using (FormNewSystemFRTmpl form = new FormNewSystemFRTmpl(subSystems))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    id = form.IDTmpl;
                }
            }

            return id;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private global::DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private global::DevExpress.XtraEditors.SimpleButton ubtnSelect;

        private void InitializeComponent()
        {
            this.ubtnCancel = new global::DevExpress.XtraEditors.SimpleButton();
            this.ubtnSelect = new global::DevExpress.XtraEditors.SimpleButton();
            this.ute_CharCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ute_Name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ute_CharCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ute_Name)).BeginInit();
            this.SuspendLayout();
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(278, 92);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 24);
            this.ubtnCancel.TabIndex = 3;
            this.ubtnCancel.Text = "Скасувати";
            this.ubtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnSelect.Appearance.Options.UseFont = true;
            this.ubtnSelect.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
            this.ubtnSelect.Location = new System.Drawing.Point(197, 92);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.Size = new System.Drawing.Size(75, 24);
            this.ubtnSelect.TabIndex = 2;
            this.ubtnSelect.Text = "Ок";
            this.ubtnSelect.Click += new System.EventHandler(this.ubtnSelect_Click);
            // 
            // ute_CharCode
            // 
            this.ute_CharCode.Location = new System.Drawing.Point(107, 8);
            this.ute_CharCode.Name = "ute_CharCode";
            this.ute_CharCode.Size = new System.Drawing.Size(100, 21);
            this.ute_CharCode.TabIndex = 0;
            // 
            // ute_Name
            // 
            this.ute_Name.Location = new System.Drawing.Point(107, 49);
            this.ute_Name.Name = "ute_Name";
            this.ute_Name.Size = new System.Drawing.Size(246, 21);
            this.ute_Name.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel1.TabIndex = 17;
            this.ultraLabel1.Text = "Код :";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 53);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel2.TabIndex = 18;
            this.ultraLabel2.Text = "Найменування :";
            // 
            // FormNewSystemFRTmpl
            // 
            this.AcceptButton = this.ubtnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 128);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ute_Name);
            this.Controls.Add(this.ute_CharCode);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnSelect);
            this.Name = "FormNewSystemFRTmpl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Новий системний шаблон";
            ((System.ComponentModel.ISupportInitialize)(this.ute_CharCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ute_Name)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private global::Infragistics.Win.UltraWinEditors.UltraTextEditor ute_CharCode;
        private global::Infragistics.Win.UltraWinEditors.UltraTextEditor ute_Name;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel2;

        #endregion

    }
}
