/*
 * Edits one person record held in a DataRowView through a modal dialog. CallFormEditPersons
 * attaches the row, shows the form, and then commits or cancels the row's pending edit depending
 * on how the dialog closed. On load, seven text editors are bound to row columns. The INN editor's
 * buttons either fill the row from a lookup record or clear it. The OK handler checks the required
 * fields and the phone and email formats before setting DialogResult, so invalid input keeps the
 * dialog open.
 */
using Common.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Org;
using EvreTix.Properties;
using ZvitInterface;

namespace EvreTix.Spr.PersonsVO
{
    public class FormEditPersons : FormZBase//Form
    {
        /// <summary>
        /// Row under edit; it is assigned by CallFormEditPersons after construction and before
        /// ShowDialog, which is why the bindings are created in Load rather than in the
        /// constructor.
        /// </summary>
        private DataRowView drv;
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtINN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLastname;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFirstname;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtMiddleName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtEmail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPhone;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPos;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormEditPersons()
        {
            InitializeComponent();
            // Only the Cancel button is restyled, and only outside web interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.Web)
            { Common.UI.CustomControls.SetButtonsStyle(btnCancel); }
        }

        /// <summary>
        /// Returns true only for an OK close. On OK, EndEdit commits the changes made through the
        /// bindings and the INN buttons; any other close calls CancelEdit and discards them.
        /// </summary>
        public static bool CallFormEditPersons(DataRowView drv)
        {
            bool result = false;
            using (FormEditPersons frm = new FormEditPersons() { drv = drv })
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                    // A row with no CODE gets -1 before commit; for example, DBNull becomes -1,
                    // while an existing CODE such as 15 is left unchanged.
                    if (drv["CODE"] == DBNull.Value)
                    {
                        drv["CODE"] = -1;
                    }
                    drv.EndEdit();
                }
                else
                {
                    drv.CancelEdit();
                }
            }
            return result;
        }

        private void FormEditPersons_Load(object sender, EventArgs e)
        {
            utxtEmail.DataBindings.Add(new Binding("Text", drv, "EMAIL", true)) ;
            utxtFirstname.DataBindings.Add(new Binding("Text", drv, "FIRSTNAME", true)) ;
            utxtINN.DataBindings.Add(new Binding("Text", drv, "NUM", true)) ;
            utxtLastname.DataBindings.Add(new Binding("Text", drv, "LASTNAME", true));
            utxtMiddleName.DataBindings.Add(new Binding("Text", drv, "MIDDLENAME", true)) ;
            utxtPhone.DataBindings.Add(new Binding("Text", drv, "TELNUM", true)) ;
            utxtPos.DataBindings.Add(new Binding("Text", drv, "POSTNAME", true)) ;
        }

        private void utxtINN_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (drv != null)
            {
                // "show" looks up a record by the current NUM, using an empty string when NUM is
                // DBNull. The result is applied only when the dictionary has more than one entry,
                // so an empty or one-entry result leaves the row untouched.
                if (e.Button.Key == "show")
                {
                    string inn = string.Empty;
                    if (drv["NUM"] != DBNull.Value)
                    {
                        inn = drv["NUM"].ToString();
                    }
                    Dictionary<string, object> row = FormZvitSpr.GetRecord(250, inn);

                    if (row.Count > 1)
                    {
                        // Values go into both the row and the editors so the screen updates at
                        // once. NAME has no editor, TELNUM comes from the NUMTEL key, and POSTNAME
                        // is not changed.
                        drv["NUM"] = row["NUM"].ToString().Trim();
                        drv["LASTNAME"] = row["LASTNAME"];
                        drv["FIRSTNAME"] = row["FIRSTNAME"];
                        drv["MIDDLENAME"] = row["MIDDLENAME"];
                        drv["NAME"] = row["NAME"];
                        drv["EMAIL"] = row["EMAIL"];
                        drv["TELNUM"] = row["NUMTEL"];
                        utxtINN.Text = row["NUM"].ToString().Trim();
                        utxtLastname.Text = row["LASTNAME"].ToString();
                        utxtMiddleName.Text = row["MIDDLENAME"].ToString();
                        utxtFirstname.Text = row["FIRSTNAME"].ToString();
                        utxtEmail.Text = row["EMAIL"].ToString();
                        utxtPhone.Text = row["NUMTEL"].ToString();
                    }
                }
                else if (e.Button.Key == "del")
                {
                    // Clears the six bound columns this handler fills and blanks their editors;
                    // NAME and POSTNAME keep their values.
                    drv["NUM"] = DBNull.Value;
                    drv["LASTNAME"] = DBNull.Value;
                    drv["FIRSTNAME"] = DBNull.Value;
                    drv["MIDDLENAME"] = DBNull.Value;
                    drv["EMAIL"] = DBNull.Value;
                    drv["TELNUM"] = DBNull.Value;
                    utxtINN.Text = String.Empty;
                    utxtLastname.Text = String.Empty;
                    utxtMiddleName.Text = String.Empty;
                    utxtFirstname.Text = String.Empty;
                    utxtEmail.Text = String.Empty;
                    utxtPhone.Text = String.Empty;
                }
            }
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks the editor text rather than the row, so typed values count even before the
            // bindings write them back. Focus always returns to INN, whichever field is empty.
            if (string.IsNullOrEmpty(utxtINN.Text) || string.IsNullOrEmpty(utxtLastname.Text)
                || string.IsNullOrEmpty(utxtFirstname.Text)
                )
            {
                MsgBox.Show("Поле ІПН, Прізвище та Ім'я обов'язкові для заповнення", MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtINN.Focus();
                return;
            }

            if (!string.IsNullOrEmpty(utxtPhone.Text))
            {
                // Allows an optional leading plus followed by digits, parentheses, spaces and
                // hyphens; "+38 (044) 123-45-67" passes, while "044/123" fails on the slash.
                if (!Regex.IsMatch(utxtPhone.Text, "^\\+?[0-9\\(\\) -]*$"))
                {
                    MsgBox.Show("Неправильний формат", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    utxtPhone.Focus();
                    return;
                }
            }

            if (!string.IsNullOrEmpty(utxtEmail.Text))
            {
                // Unlike the checks above, a failed email check leaves the focus where it is.
                if (!OrgFunc.EMailCheck(utxtEmail.Text))
                {
                    MsgBox.Show(Resources.WrongEmailConfig, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }


            // btnOK has no DialogResult of its own, so only this line closes the dialog with OK;
            // each early return keeps it open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Blocks typed characters that EmailSymbolCheck rejects. Pasted text does not raise
        /// KeyPress, which is why btnOK validates the email again.
        /// </summary>
        private void utxtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!OrgFunc.EmailSymbolCheck(e.KeyChar.ToString()))
            {
                e.Handled = true;
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The required fields (INN, last name, first name) get a Cornsilk background. INN is
        /// capped at 10 characters and email is lowercased. Enter triggers btnOK's validation
        /// through AcceptButton, and Esc cancels through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtINN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtLastname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtFirstname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtMiddleName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPos = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.utxtINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLastname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFirstname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPos)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(24, 14);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "ІПН";
            // 
            // utxtINN
            // 
            this.utxtINN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtINN.Appearance = appearance1;
            this.utxtINN.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            this.utxtINN.ButtonsRight.Add(editorButton1);
            this.utxtINN.ButtonsRight.Add(editorButton2);
            this.utxtINN.Location = new System.Drawing.Point(110, 12);
            this.utxtINN.MaxLength = 10;
            this.utxtINN.Name = "utxtINN";
            this.utxtINN.Size = new System.Drawing.Size(254, 21);
            this.utxtINN.TabIndex = 0;
            this.utxtINN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtINN_EditorButtonClick);
            // 
            // utxtLastname
            // 
            this.utxtLastname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtLastname.Appearance = appearance2;
            this.utxtLastname.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtLastname.Location = new System.Drawing.Point(110, 39);
            this.utxtLastname.MaxLength = 100;
            this.utxtLastname.Name = "utxtLastname";
            this.utxtLastname.Size = new System.Drawing.Size(254, 21);
            this.utxtLastname.TabIndex = 1;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 43);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Прізвище";
            // 
            // utxtFirstname
            // 
            this.utxtFirstname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtFirstname.Appearance = appearance3;
            this.utxtFirstname.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtFirstname.Location = new System.Drawing.Point(110, 66);
            this.utxtFirstname.MaxLength = 100;
            this.utxtFirstname.Name = "utxtFirstname";
            this.utxtFirstname.Size = new System.Drawing.Size(254, 21);
            this.utxtFirstname.TabIndex = 2;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 70);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(24, 14);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "Ім'я";
            // 
            // utxtMiddleName
            // 
            this.utxtMiddleName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtMiddleName.Location = new System.Drawing.Point(110, 93);
            this.utxtMiddleName.MaxLength = 100;
            this.utxtMiddleName.Name = "utxtMiddleName";
            this.utxtMiddleName.Size = new System.Drawing.Size(254, 21);
            this.utxtMiddleName.TabIndex = 3;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 97);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "По батькові";
            // 
            // utxtEmail
            // 
            this.utxtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.utxtEmail.Location = new System.Drawing.Point(110, 120);
            this.utxtEmail.MaxLength = 100;
            this.utxtEmail.Name = "utxtEmail";
            this.utxtEmail.Size = new System.Drawing.Size(254, 21);
            this.utxtEmail.TabIndex = 4;
            this.utxtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtEmail_KeyPress);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(12, 124);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel5.TabIndex = 10;
            this.ultraLabel5.Text = "Ел. пошта";
            // 
            // utxtPhone
            // 
            this.utxtPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtPhone.Location = new System.Drawing.Point(110, 147);
            this.utxtPhone.MaxLength = 30;
            this.utxtPhone.Name = "utxtPhone";
            this.utxtPhone.Size = new System.Drawing.Size(254, 21);
            this.utxtPhone.TabIndex = 5;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(12, 151);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel6.TabIndex = 12;
            this.ultraLabel6.Text = "Телефон";
            // 
            // utxtPos
            // 
            this.utxtPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtPos.Location = new System.Drawing.Point(110, 174);
            this.utxtPos.MaxLength = 100;
            this.utxtPos.Name = "utxtPos";
            this.utxtPos.Size = new System.Drawing.Size(254, 21);
            this.utxtPos.TabIndex = 6;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(12, 178);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel7.TabIndex = 14;
            this.ultraLabel7.Text = "Посада";
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.Location = new System.Drawing.Point(208, 219);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(289, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Скасувати";
            // 
            // FormEditPersons
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(376, 247);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.utxtPos);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.utxtPhone);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.utxtEmail);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.utxtMiddleName);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.utxtFirstname);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.utxtLastname);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.utxtINN);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditPersons";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Відповідальна особа";
            this.Load += new System.EventHandler(this.FormEditPersons_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utxtINN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLastname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFirstname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
