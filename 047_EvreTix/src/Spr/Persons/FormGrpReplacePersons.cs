/*
 * Shows a modal group-replace dialog for person records and returns the user's choices. The user
 * picks whether to act on all records or only on the selected ones, ticks which fields to replace,
 * and sets their new values. Each field has a small enabling checkbox (uch*) whose CheckedChanged
 * handler turns its value editor (uche*, date editor or department box) on or off. Run opens the
 * dialog and, on OK, copies only the ticked fields into a PersonsRelpaceInfo.
 */
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using ZvitInterface;

namespace EvreTix.Spr.Persons
{
    public class FormGrpReplacePersons : FormZBase
    {
        private IContainer components;
        private UltraOptionSet uosSelType;
        private UltraDateTimeEditor udteAdd;
        private UltraCheckEditor ucheNotUsed;
        private UltraLabel ulEnd;
        private UltraLabel ulAdd;
        private UltraCheckEditor ucheNRC;
        private UltraDateTimeEditor udteEnd;
        private UltraCheckEditor ucheSPD;
        private UltraCheckEditor ucheWOFree;
        private UltraCheckEditor ucheWorkBook;
        private UltraCheckEditor ucheSPFU;
        private UltraTextEditor utxtDepartment;
        private UltraLabel ulDept;
        private UltraCheckEditor uchWOFree;
        private UltraCheckEditor uchWorkBook;
        private UltraCheckEditor uchSPFU;
        private UltraCheckEditor uchSPD;
        private UltraCheckEditor uchNotUsed;
        private UltraCheckEditor uchNRC;
        private UltraCheckEditor uchAdd;
        private UltraCheckEditor uchDept;
        private UltraCheckEditor uchEnd;
        private UltraLabel ultraLabel1;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        /// <summary>
        /// Every value editor starts disabled to match its unticked enabling checkbox, and the
        /// handlers below re-enable it. The DesignMode guard leaves the controls enabled in the
        /// designer.
        /// </summary>
        public FormGrpReplacePersons()
        {
            InitializeComponent();
            // The cancel button gets the custom style only when the program is not in ZVIT interop
            // mode.
            if (Globals.InteropMode != PrgInteropMode.ZVIT)
            {
                CustomControls.SetButtonsStyle(btnCancel);
            }

            if (!this.DesignMode)
            {
                ucheWOFree.Enabled = false;
                ucheWorkBook.Enabled = false;
                ucheSPFU.Enabled = false;
                ucheSPD.Enabled = false;
                ucheNotUsed.Enabled = false;
                ucheNRC.Enabled = false;
                ulAdd.Enabled = udteAdd.Enabled = false;
                ulEnd.Enabled = udteEnd.Enabled = false;
                ulDept.Enabled = utxtDepartment.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, from btnOK (its DialogResult) or the
        /// Enter key (AcceptButton). pri is assigned a new object even on cancel, so callers should
        /// check the return value before using it.
        /// </summary>
        public static bool Run(out PersonsRelpaceInfo pri)
        {
            bool b = false;
            pri = new PersonsRelpaceInfo();
            using (FormGrpReplacePersons dlg = new FormGrpReplacePersons())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The option set's items have values 0 (all records) and 1 (selected records
                    // only). The default CheckedIndex of 1 picks selected records only.
                    pri.SelectType = (CheckSelectedType)Convert.ToInt32(dlg.uosSelType.Value);
                    // Each flag is written as 1 or 0 only when its enabling box is ticked. For
                    // example, uchWOFree ticked with ucheWOFree unticked sets WOFEE = 0, while
                    // uchWOFree unticked leaves WOFEE as the constructor left it.
                    if (dlg.uchWOFree.Checked)
                    {
                        pri.WOFEE = dlg.ucheWOFree.Checked ? 1 : 0;
                    }
                    if (dlg.uchWorkBook.Checked)
                    {
                        pri.WORKBOOK = dlg.ucheWorkBook.Checked ? 1 : 0;
                    }
                    if (dlg.uchSPFU.Checked)
                    {
                        pri.SPFU = dlg.ucheSPFU.Checked ? 1 : 0;
                    }
                    if (dlg.uchSPD.Checked)
                    {
                        pri.SPD = dlg.ucheSPD.Checked ? 1 : 0;
                    }
                    if (dlg.uchNotUsed.Checked)
                    {
                        pri.NOTUSED = dlg.ucheNotUsed.Checked ? 1 : 0;
                    }
                    if (dlg.uchNRC.Checked)
                    {
                        pri.NRC = dlg.ucheNRC.Checked ? 1 : 0;
                    }
                    if (dlg.uchAdd.Checked)
                    {
                        pri.DATEADD = dlg.udteAdd.DateTime;
                    }
                    if (dlg.uchEnd.Checked)
                    {
                        pri.DATEEND = dlg.udteEnd.DateTime;
                    }
                    if (dlg.uchDept.Checked)
                    {
                        // Tag holds the department code from the lookup. If the department box is
                        // ticked but nothing was picked, or the X button cleared it, DEPID becomes
                        // -1.
                        if (dlg.utxtDepartment.Tag != null)
                        {
                            pri.DEPID = Convert.ToInt32(dlg.utxtDepartment.Tag);
                        }
                        else
                        {
                            pri.DEPID = -1;
                        }
                    }

                    b = true;
                }
            }
            return b;
        }

        /// <summary>
        /// The "show" key opens the department lookup. Any other key, and only "del" is added,
        /// clears both the text and the stored code.
        /// </summary>
        private void utxtDepartment_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                Dictionary<string, object> dict = FormZvitSpr.GetRecord(219, 0L);
                // The lookup result is applied only when the dictionary has more than one entry;
                // otherwise the current department stays as it was.
                if (dict.Count > 1)
                {
                    utxtDepartment.Text = dict["NAME"].ToString();
                    utxtDepartment.Tag = dict["CODE"];
                }
            }
            else
            {
                utxtDepartment.Text = string.Empty;
                utxtDepartment.Tag = null;
            }
        }

        /// <summary>
        /// These handlers all work the same way: each copies its enabling checkbox's state onto the
        /// editor, and label where there is one, that it governs.
        /// </summary>
        private void uchWOFree_CheckedChanged(object sender, EventArgs e)
        {
            ucheWOFree.Enabled = uchWOFree.Checked;
        }

        private void uchWorkBook_CheckedChanged(object sender, EventArgs e)
        {
            ucheWorkBook.Enabled = uchWorkBook.Checked;
        }

        private void uchSPFU_CheckedChanged(object sender, EventArgs e)
        {
            ucheSPFU.Enabled = uchSPFU.Checked;
        }

        private void uchSPD_CheckedChanged(object sender, EventArgs e)
        {
            ucheSPD.Enabled = uchSPD.Checked;
        }

        private void uchNotUsed_CheckedChanged(object sender, EventArgs e)
        {
            ucheNotUsed.Enabled = uchNotUsed.Checked;
        }

        private void uchNRC_CheckedChanged(object sender, EventArgs e)
        {
            ucheNRC.Enabled = uchNRC.Checked;
        }

        private void uchAdd_CheckedChanged(object sender, EventArgs e)
        {
            ulAdd.Enabled = udteAdd.Enabled = uchAdd.Checked;
        }

        private void uchEnd_CheckedChanged(object sender, EventArgs e)
        {
            ulEnd.Enabled = udteEnd.Enabled = uchEnd.Checked;
        }

        private void uchDept_CheckedChanged(object sender, EventArgs e)
        {
            ulDept.Enabled = utxtDepartment.Enabled = uchDept.Checked;
        }

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers. The editor button keys "show" and "del"
        /// set here must match the key test in utxtDepartment_EditorButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.uosSelType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.udteAdd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ucheNotUsed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ulEnd = new Infragistics.Win.Misc.UltraLabel();
            this.ulAdd = new Infragistics.Win.Misc.UltraLabel();
            this.ucheNRC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.udteEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ucheSPD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheWOFree = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheWorkBook = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheSPFU = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtDepartment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulDept = new Infragistics.Win.Misc.UltraLabel();
            this.uchWOFree = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchWorkBook = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchSPFU = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchSPD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchNotUsed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchNRC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchAdd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchDept = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchEnd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uosSelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheNotUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheNRC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheSPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheWOFree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheWorkBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheSPFU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchWOFree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchWorkBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchSPFU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchSPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchNotUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchNRC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // uosSelType
            // 
            this.uosSelType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosSelType.CheckedIndex = 1;
            this.uosSelType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            new Infragistics.Win.ValueListItem(0, "по всім записам"),
            new Infragistics.Win.ValueListItem(1, "лише по виділеним записам")});
            this.uosSelType.ItemSpacingVertical = 5;
            this.uosSelType.Location = new System.Drawing.Point(12, 12);
            this.uosSelType.Name = "uosSelType";
            this.uosSelType.Size = new System.Drawing.Size(265, 50);
            this.uosSelType.TabIndex = 11;
            this.uosSelType.Text = "лише по виділеним записам";
            // 
            // udteAdd
            // 
            this.udteAdd.FormatString = "dd.MM.yyyy";
            this.udteAdd.Location = new System.Drawing.Point(115, 238);
            this.udteAdd.MaskInput = "";
            this.udteAdd.Name = "udteAdd";
            this.udteAdd.ShowInkButton = Infragistics.Win.ShowInkButton.WhenInkAvailable;
            this.udteAdd.Size = new System.Drawing.Size(116, 21);
            this.udteAdd.TabIndex = 33;
            // 
            // ucheNotUsed
            // 
            this.ucheNotUsed.Location = new System.Drawing.Point(32, 185);
            this.ucheNotUsed.Name = "ucheNotUsed";
            this.ucheNotUsed.Size = new System.Drawing.Size(183, 20);
            this.ucheNotUsed.TabIndex = 28;
            this.ucheNotUsed.Text = "Не використовується";
            // 
            // ulEnd
            // 
            this.ulEnd.AutoSize = true;
            this.ulEnd.Location = new System.Drawing.Point(29, 267);
            this.ulEnd.Name = "ulEnd";
            this.ulEnd.Size = new System.Drawing.Size(64, 14);
            this.ulEnd.TabIndex = 27;
            this.ulEnd.Text = "Звільнено :";
            // 
            // ulAdd
            // 
            this.ulAdd.AutoSize = true;
            this.ulAdd.Location = new System.Drawing.Point(32, 243);
            this.ulAdd.Name = "ulAdd";
            this.ulAdd.Size = new System.Drawing.Size(61, 14);
            this.ulAdd.TabIndex = 26;
            this.ulAdd.Text = "Прийнято :";
            // 
            // ucheNRC
            // 
            this.ucheNRC.Location = new System.Drawing.Point(32, 213);
            this.ucheNRC.Name = "ucheNRC";
            this.ucheNRC.Size = new System.Drawing.Size(317, 20);
            this.ucheNRC.TabIndex = 35;
            this.ucheNRC.Text = "Ознака неповного робочого часу";
            // 
            // udteEnd
            // 
            this.udteEnd.FormatString = "dd.MM.yyyy";
            this.udteEnd.Location = new System.Drawing.Point(115, 264);
            this.udteEnd.MaskInput = "";
            this.udteEnd.Name = "udteEnd";
            this.udteEnd.ShowInkButton = Infragistics.Win.ShowInkButton.WhenInkAvailable;
            this.udteEnd.Size = new System.Drawing.Size(116, 21);
            this.udteEnd.TabIndex = 34;
            // 
            // ucheSPD
            // 
            this.ucheSPD.Location = new System.Drawing.Point(32, 161);
            this.ucheSPD.Name = "ucheSPD";
            this.ucheSPD.Size = new System.Drawing.Size(317, 20);
            this.ucheSPD.TabIndex = 32;
            this.ucheSPD.Text = "Ознаки фізичної особи СПД";
            // 
            // ucheWOFree
            // 
            this.ucheWOFree.Location = new System.Drawing.Point(32, 83);
            this.ucheWOFree.Name = "ucheWOFree";
            this.ucheWOFree.Size = new System.Drawing.Size(317, 20);
            this.ucheWOFree.TabIndex = 29;
            this.ucheWOFree.Text = "Без сплати внесків (наявність спецстажу)";
            // 
            // ucheWorkBook
            // 
            this.ucheWorkBook.Location = new System.Drawing.Point(32, 109);
            this.ucheWorkBook.Name = "ucheWorkBook";
            this.ucheWorkBook.Size = new System.Drawing.Size(317, 20);
            this.ucheWorkBook.TabIndex = 30;
            this.ucheWorkBook.Text = "Наявність трудової книжки";
            // 
            // ucheSPFU
            // 
            this.ucheSPFU.Location = new System.Drawing.Point(32, 135);
            this.ucheSPFU.Name = "ucheSPFU";
            this.ucheSPFU.Size = new System.Drawing.Size(317, 20);
            this.ucheSPFU.TabIndex = 31;
            this.ucheSPFU.Text = "Звітувався до ПФУ по даній установі";
            // 
            // utxtDepartment
            // 
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            this.utxtDepartment.ButtonsRight.Add(editorButton1);
            this.utxtDepartment.ButtonsRight.Add(editorButton2);
            this.utxtDepartment.Location = new System.Drawing.Point(117, 294);
            this.utxtDepartment.Name = "utxtDepartment";
            this.utxtDepartment.ReadOnly = true;
            this.utxtDepartment.Size = new System.Drawing.Size(352, 21);
            this.utxtDepartment.TabIndex = 36;
            this.utxtDepartment.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDepartment_EditorButtonClick);
            // 
            // ulDept
            // 
            this.ulDept.AutoSize = true;
            this.ulDept.Location = new System.Drawing.Point(29, 295);
            this.ulDept.Name = "ulDept";
            this.ulDept.Size = new System.Drawing.Size(62, 14);
            this.ulDept.TabIndex = 37;
            this.ulDept.Text = "Підрозділ :";
            // 
            // uchWOFree
            // 
            this.uchWOFree.AutoSize = true;
            this.uchWOFree.Location = new System.Drawing.Point(12, 86);
            this.uchWOFree.Name = "uchWOFree";
            this.uchWOFree.Size = new System.Drawing.Size(14, 13);
            this.uchWOFree.TabIndex = 38;
            this.uchWOFree.CheckedChanged += new System.EventHandler(this.uchWOFree_CheckedChanged);
            // 
            // uchWorkBook
            // 
            this.uchWorkBook.AutoSize = true;
            this.uchWorkBook.Location = new System.Drawing.Point(12, 112);
            this.uchWorkBook.Name = "uchWorkBook";
            this.uchWorkBook.Size = new System.Drawing.Size(14, 13);
            this.uchWorkBook.TabIndex = 39;
            this.uchWorkBook.CheckedChanged += new System.EventHandler(this.uchWorkBook_CheckedChanged);
            // 
            // uchSPFU
            // 
            this.uchSPFU.AutoSize = true;
            this.uchSPFU.Location = new System.Drawing.Point(12, 138);
            this.uchSPFU.Name = "uchSPFU";
            this.uchSPFU.Size = new System.Drawing.Size(14, 13);
            this.uchSPFU.TabIndex = 40;
            this.uchSPFU.CheckedChanged += new System.EventHandler(this.uchSPFU_CheckedChanged);
            // 
            // uchSPD
            // 
            this.uchSPD.AutoSize = true;
            this.uchSPD.Location = new System.Drawing.Point(12, 164);
            this.uchSPD.Name = "uchSPD";
            this.uchSPD.Size = new System.Drawing.Size(14, 13);
            this.uchSPD.TabIndex = 41;
            this.uchSPD.CheckedChanged += new System.EventHandler(this.uchSPD_CheckedChanged);
            // 
            // uchNotUsed
            // 
            this.uchNotUsed.AutoSize = true;
            this.uchNotUsed.Location = new System.Drawing.Point(12, 188);
            this.uchNotUsed.Name = "uchNotUsed";
            this.uchNotUsed.Size = new System.Drawing.Size(14, 13);
            this.uchNotUsed.TabIndex = 42;
            this.uchNotUsed.CheckedChanged += new System.EventHandler(this.uchNotUsed_CheckedChanged);
            // 
            // uchNRC
            // 
            this.uchNRC.AutoSize = true;
            this.uchNRC.Location = new System.Drawing.Point(12, 216);
            this.uchNRC.Name = "uchNRC";
            this.uchNRC.Size = new System.Drawing.Size(14, 13);
            this.uchNRC.TabIndex = 43;
            this.uchNRC.CheckedChanged += new System.EventHandler(this.uchNRC_CheckedChanged);
            // 
            // uchAdd
            // 
            this.uchAdd.AutoSize = true;
            this.uchAdd.Location = new System.Drawing.Point(12, 243);
            this.uchAdd.Name = "uchAdd";
            this.uchAdd.Size = new System.Drawing.Size(14, 13);
            this.uchAdd.TabIndex = 44;
            this.uchAdd.CheckedChanged += new System.EventHandler(this.uchAdd_CheckedChanged);
            // 
            // uchDept
            // 
            this.uchDept.AutoSize = true;
            this.uchDept.Location = new System.Drawing.Point(12, 295);
            this.uchDept.Name = "uchDept";
            this.uchDept.Size = new System.Drawing.Size(14, 13);
            this.uchDept.TabIndex = 45;
            this.uchDept.CheckedChanged += new System.EventHandler(this.uchDept_CheckedChanged);
            // 
            // uchEnd
            // 
            this.uchEnd.AutoSize = true;
            this.uchEnd.Location = new System.Drawing.Point(12, 267);
            this.uchEnd.Name = "uchEnd";
            this.uchEnd.Size = new System.Drawing.Size(14, 13);
            this.uchEnd.TabIndex = 46;
            this.uchEnd.CheckedChanged += new System.EventHandler(this.uchEnd_CheckedChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 62);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(337, 20);
            this.ultraLabel1.TabIndex = 47;
            this.ultraLabel1.Text = "Оберіть поля для заміни та вкажіть їх значення:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(313, 335);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 49;
            this.btnOK.Text = "ОК";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(394, 335);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 48;
            this.btnCancel.Text = "Скасувати";
            // 
            // FormGrpReplacePersons
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 370);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.uchEnd);
            this.Controls.Add(this.uchDept);
            this.Controls.Add(this.uchAdd);
            this.Controls.Add(this.uchNRC);
            this.Controls.Add(this.uchNotUsed);
            this.Controls.Add(this.uchSPD);
            this.Controls.Add(this.uchSPFU);
            this.Controls.Add(this.uchWorkBook);
            this.Controls.Add(this.uchWOFree);
            this.Controls.Add(this.utxtDepartment);
            this.Controls.Add(this.ulDept);
            this.Controls.Add(this.udteAdd);
            this.Controls.Add(this.ucheNotUsed);
            this.Controls.Add(this.ulEnd);
            this.Controls.Add(this.ulAdd);
            this.Controls.Add(this.ucheNRC);
            this.Controls.Add(this.udteEnd);
            this.Controls.Add(this.ucheSPD);
            this.Controls.Add(this.ucheWOFree);
            this.Controls.Add(this.ucheWorkBook);
            this.Controls.Add(this.ucheSPFU);
            this.Controls.Add(this.uosSelType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGrpReplacePersons";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Групова заміна";
            ((System.ComponentModel.ISupportInitialize)(this.uosSelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheNotUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheNRC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheSPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheWOFree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheWorkBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheSPFU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchWOFree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchWorkBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchSPFU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchSPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchNotUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchNRC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
