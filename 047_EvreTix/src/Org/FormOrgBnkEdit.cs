/*
 * Shows a modal dialog that edits one bank-account row: account number, account type, currency,
 * bank with its code, and a check box bound to MAIN. The static Edit hands the caller's
 * DataRowView to a BindingSource and shows the form. It then commits the row with EndEdit after
 * OK, or rolls it back with CancelEdit otherwise. The lookup editors are read-only; their "show"
 * button fills both the id and name columns from FormZvitSpr.GetRecord, and "del" nulls them.
 * Bindings are attached on Load, and every text change re-checks whether OK may be enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using System.Text.RegularExpressions;
using ZvitInterface;

namespace EvreTix.Org
{
    using Utils = ZvitClientInterface.Utils;
    public class FormOrgBnkEdit : FormZBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        /// <summary>
        /// Every editor binds to this one source, and its DataSource is the caller's row, so edits
        /// land in that row's pending edit until Edit commits or cancels them.
        /// </summary>
        private System.Windows.Forms.BindingSource dtbindingSource;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor5;
        private DevExpress.XtraEditors.SimpleButton ubtnOK;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;

        public FormOrgBnkEdit()
        {
            InitializeComponent();
            // The custom style is applied only outside integrated interop mode, and only to the
            // cancel button.
            if (Client.Globals.InteropMode != PrgInteropMode.Integrated)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubtnCancel });
            }
            new Utils().InitF4Spr(this);
        }

        /// <summary>
        /// Returns true only when the user leaves with OK and EndEdit succeeds. On every other path
        /// the row's pending changes are cancelled and the form is disposed. When isjuradrExist is
        /// true the MAIN check box is disabled, so that flag cannot be changed here.
        /// </summary>
        internal static bool Edit(DataRowView drv, bool isjuradrExist)
        {
            var frm = new FormOrgBnkEdit();
            frm.dtbindingSource.DataSource = drv;
            frm.ultraCheckEditor1.Enabled = !isjuradrExist;
            // Blocks until the form closes; DialogResult comes from the buttons or from
            // ubtnOK_Click.
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                try
                {
                    // Pushes control values into the row. Any exception here is caught and turned
                    // into a rollback and a false result.
                    frm.dtbindingSource.EndEdit();
                }
                catch
                {
                    drv.CancelEdit();
                    frm.Dispose();
                    return false;
                }
                frm.Dispose();
                return true;
            }
            else
            {
                drv.CancelEdit();
                frm.Dispose();
                return false;
            }
        }

        private void ultraTextEditor2_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Current is the DataRowView that Edit assigned as the DataSource.
            DataRowView record = (DataRowView)this.dtbindingSource.Current;
            switch (e.Button.Key)
            {
                case "show":
                    {
                        // A null ACCTYPE is sent to the lookup as "0"; for example, ACCTYPE 5 is
                        // sent as "5".
                        long num = 0;
                        if (record["ACCTYPE"] != DBNull.Value)
                        {
                            num = Convert.ToInt64(record["ACCTYPE"]);
                        }
                        Dictionary<string, object> dictionary = FormZvitSpr.GetRecord("hbacctype", num.ToString());
                        // Only a result with more than one entry is applied; otherwise the row is
                        // left unchanged.
                        if (dictionary.Count > 1)
                        {
                            record["ACCTYPE"] = dictionary["NUM"];
                            record["ACCTYPENAME"] = dictionary["NAME"];
                            // Setting Text directly refreshes the display at once; the editor's
                            // ValueChanged handler then re-evaluates OK.
                            this.ultraTextEditor2.Text = dictionary["NAME"].ToString();
                            return;
                        }
                        return;
                    }
                case "del":
                    // Clearing sets both the id and the name column to DBNull, so they never
                    // disagree.
                    record["ACCTYPE"] = DBNull.Value;
                    record["ACCTYPENAME"] = DBNull.Value;
                    this.ultraTextEditor2.Text = string.Empty;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Same pattern as the account-type lookup, using the CURRENCY and CURRNAME columns and the
        /// HBCURRENCY lookup.
        /// </summary>
        private void ultraTextEditor3_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView record = (DataRowView)this.dtbindingSource.Current;
            switch (e.Button.Key)
            {
                case "show":
                    {
                        long num = 0;
                        if (record["CURRENCY"] != DBNull.Value)
                        {
                            num = Convert.ToInt64(record["CURRENCY"]);
                        }
                        Dictionary<string, object> dictionary = FormZvitSpr.GetRecord("HBCURRENCY", num.ToString());
                        if (dictionary.Count > 1)
                        {
                            record["CURRENCY"] = dictionary["NUM"];
                            record["CURRNAME"] = dictionary["NAME"];
                            this.ultraTextEditor3.Text = dictionary["NAME"].ToString();
                            return;
                        }
                        return;
                    }
                case "del":
                    record["CURRENCY"] = DBNull.Value;
                    record["CURRNAME"] = DBNull.Value;
                    this.ultraTextEditor3.Text = string.Empty;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Also handles the buttons of ultraTextEditor5, so the bank-code field's buttons act on
        /// the bank choice.
        /// </summary>
        private void ultraTextEditor4_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView record = (DataRowView)this.dtbindingSource.Current;
            switch (e.Button.Key)
            {
                case "show":
                    {
                        long num = 0;
                        if (record["BANK"] != DBNull.Value)
                        {
                            num = Convert.ToInt64(record["BANK"]);
                        }
                        Dictionary<string, object> dictionary = FormZvitSpr.GetRecord("hbbank", num.ToString());
                        if (dictionary.Count > 1)
                        {
                            record["BANK"] = dictionary["NUM"];
                            record["BANKNAME"] = dictionary["NAME"];
                            // The bank code is taken from the same lookup record, which keeps IKOD
                            // matched to the chosen bank.
                            record["IKOD"] = dictionary["IKOD"];
                            this.ultraTextEditor4.Text = dictionary["NAME"].ToString();
                            this.ultraTextEditor5.Text = dictionary["IKOD"].ToString();
                            return;
                        }
                        return;
                    }
                case "del":
                    record["BANK"] = DBNull.Value;
                    record["BANKNAME"] = DBNull.Value;
                    record["IKOD"] = DBNull.Value;
                    this.ultraTextEditor4.Text = string.Empty;
                    this.ultraTextEditor5.Text = string.Empty;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Bindings are created here with formatting enabled, after Edit has set the DataSource.
        /// </summary>
        private void FormOrgBnkEdit_Load(object sender, EventArgs e)
        {
            this.ultraCheckEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dtbindingSource, "MAIN", true));
            this.ultraTextEditor4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dtbindingSource, "BANKNAME", true));
            this.ultraTextEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dtbindingSource, "CURRNAME", true));
            this.ultraTextEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dtbindingSource, "ACCTYPENAME", true));
            this.ultraTextEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dtbindingSource, "ACCNUM", true));
            this.ultraTextEditor5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dtbindingSource, "IKOD", true));
            // Runs the check once by hand so that a row loaded with all fields already filled
            // starts with OK enabled.
            this.ultraTextEditor_ValueChanged(sender, e);
        }

        /// <summary>
        /// Each of the four texts must be longer than one character. A one-character account number
        /// such as "7" keeps OK disabled. The bank code is not checked.
        /// </summary>
        private void ultraTextEditor_ValueChanged(object sender, EventArgs e)
        {
            if ((ultraTextEditor1.Text.Length > 1) &&
                (ultraTextEditor2.Text.Length > 1) &&
                (ultraTextEditor3.Text.Length > 1) &&
                (ultraTextEditor4.Text.Length > 1)
                )
            {
                ubtnOK.Enabled = true;
            }
            else
            {
                ubtnOK.Enabled = false;
            }
        }

        /// <summary>
        /// The designer gives ubtnOK DialogResult.OK. Setting None on a failed check keeps the
        /// dialog open. The pattern also matches an empty string, but OK cannot be enabled while
        /// the number has fewer than two characters.
        /// </summary>
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            // Spaces and punctuation are rejected, so for example "AB12 34" fails.
            if (!Regex.IsMatch(ultraTextEditor1.Text, "^[0-9a-zA-Z]*$"))
            {
                MsgBox.Show("В номері рахунку можуть бути лише цифри та літери англійського алфавіту", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
                ultraTextEditor1.Focus();
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns dtbindingSource, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In the layout set here, the lookup editors are read-only with their "del" buttons
        /// hidden, the account number is capped at 29 characters, and OK is the AcceptButton, so
        /// Enter also runs ubtnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrgBnkEdit));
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
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dtbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ubtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraCheckEditor1
            // 
            resources.ApplyResources(this.ultraCheckEditor1, "ultraCheckEditor1");
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            // 
            // ultraTextEditor4
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor4.Appearance = appearance1;
            this.ultraTextEditor4.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Key = "show";
            resources.ApplyResources(editorButton1, "editorButton1");
            editorButton2.Key = "del";
            resources.ApplyResources(editorButton2, "editorButton2");
            editorButton2.Visible = false;
            this.ultraTextEditor4.ButtonsRight.Add(editorButton1);
            this.ultraTextEditor4.ButtonsRight.Add(editorButton2);
            resources.ApplyResources(this.ultraTextEditor4, "ultraTextEditor4");
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            this.ultraTextEditor4.ReadOnly = true;
            this.ultraTextEditor4.ValueChanged += new System.EventHandler(this.ultraTextEditor_ValueChanged);
            this.ultraTextEditor4.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor4_EditorButtonClick);
            // 
            // ultraTextEditor3
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor3.Appearance = appearance2;
            this.ultraTextEditor3.BackColor = System.Drawing.Color.Cornsilk;
            editorButton3.Key = "show";
            resources.ApplyResources(editorButton3, "editorButton3");
            editorButton4.Key = "del";
            resources.ApplyResources(editorButton4, "editorButton4");
            editorButton4.Visible = false;
            this.ultraTextEditor3.ButtonsRight.Add(editorButton3);
            this.ultraTextEditor3.ButtonsRight.Add(editorButton4);
            resources.ApplyResources(this.ultraTextEditor3, "ultraTextEditor3");
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.ReadOnly = true;
            this.ultraTextEditor3.ValueChanged += new System.EventHandler(this.ultraTextEditor_ValueChanged);
            this.ultraTextEditor3.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor3_EditorButtonClick);
            // 
            // ultraTextEditor2
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor2.Appearance = appearance3;
            this.ultraTextEditor2.BackColor = System.Drawing.Color.Cornsilk;
            editorButton5.Key = "show";
            resources.ApplyResources(editorButton5, "editorButton5");
            editorButton6.Key = "del";
            resources.ApplyResources(editorButton6, "editorButton6");
            editorButton6.Visible = false;
            this.ultraTextEditor2.ButtonsRight.Add(editorButton5);
            this.ultraTextEditor2.ButtonsRight.Add(editorButton6);
            resources.ApplyResources(this.ultraTextEditor2, "ultraTextEditor2");
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.ReadOnly = true;
            this.ultraTextEditor2.ValueChanged += new System.EventHandler(this.ultraTextEditor_ValueChanged);
            this.ultraTextEditor2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor2_EditorButtonClick);
            // 
            // ultraTextEditor1
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor1.Appearance = appearance4;
            this.ultraTextEditor1.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.ultraTextEditor1, "ultraTextEditor1");
            this.ultraTextEditor1.MaxLength = 29;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ValueChanged += new System.EventHandler(this.ultraTextEditor_ValueChanged);
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraTextEditor5
            // 
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor5.Appearance = appearance5;
            this.ultraTextEditor5.BackColor = System.Drawing.Color.Cornsilk;
            editorButton7.Key = "show";
            resources.ApplyResources(editorButton7, "editorButton7");
            editorButton8.Key = "del";
            resources.ApplyResources(editorButton8, "editorButton8");
            editorButton8.Visible = false;
            this.ultraTextEditor5.ButtonsRight.Add(editorButton7);
            this.ultraTextEditor5.ButtonsRight.Add(editorButton8);
            resources.ApplyResources(this.ultraTextEditor5, "ultraTextEditor5");
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.ReadOnly = true;
            this.ultraTextEditor5.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor4_EditorButtonClick);
            // 
            // ubtnOK
            // 
            this.ubtnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOk.Appearance.Font")));
            this.ubtnOK.Appearance.Options.UseFont = true;
            this.ubtnOK.AutoWidthInLayoutControl = true;
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ubtnOK, "ubtnOK");
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FormOrgBnkEdit
            // 
            this.AcceptButton = this.ubtnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraTextEditor5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraCheckEditor1);
            this.Controls.Add(this.ultraTextEditor4);
            this.Controls.Add(this.ultraTextEditor3);
            this.Controls.Add(this.ultraTextEditor2);
            this.Controls.Add(this.ultraTextEditor1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormOrgBnkEdit";
            this.Load += new System.EventHandler(this.FormOrgBnkEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
