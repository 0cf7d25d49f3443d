/*
 * Shows a fixed dialog where the user picks replacement DPS and KATOTTG values and chooses whether
 * they apply to selected records or to all records. Both text boxes are read-only, so each value
 * can only be set by its "..." button or cleared by its "X" button. Setting a value also ticks its
 * check box, and clearing it unticks it. After the dialog closes with OK, callers read the choices
 * through the public properties.
 */
namespace EvreTix.Spr
{
    using Common.UI;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using ZvitInterface;

    public class FormReplaceValues : FormZBase
    {
        private IContainer components;
        private UltraCheckEditor uceDps;
        private UltraCheckEditor uceKatottg;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraTextEditor utxtDps;
        private UltraTextEditor utxtKatottg;
        private UltraOptionSet uosVersion;
        private SimpleButton btOk;
        private SimpleButton btCancel;

        /// <summary>
        /// Outside the ipmFirst interop mode, only the cancel button gets the shared button style.
        /// </summary>
        public FormReplaceValues()
        {
            this.InitializeComponent();
            if (Globals.InteropMode != PrgInteropMode.ipmFirst)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { this.btCancel });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.uceDps = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceKatottg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtDps = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtKatottg = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uosVersion = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)(this.uceDps)).BeginInit();
            ((ISupportInitialize)(this.uceKatottg)).BeginInit();
            ((ISupportInitialize)(this.utxtDps)).BeginInit();
            ((ISupportInitialize)(this.utxtKatottg)).BeginInit();
            ((ISupportInitialize)(this.uosVersion)).BeginInit();
            this.SuspendLayout();
            this.uceDps.Location = new Point(12, 0x5f);
            this.uceDps.Name = "uceDps";
            this.uceDps.Size = new Size(0x10, 20);
            this.uceDps.TabIndex = 0;
            this.uceKatottg.Location = new Point(12, 0x90);
            this.uceKatottg.Name = "uceKatottg";
            this.uceKatottg.Size = new Size(0x10, 20);
            this.uceKatottg.TabIndex = 1;
            this.ultraLabel1.Location = new Point(12, 70);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(0x45, 0x13);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "ДПС:";
            this.ultraLabel2.Location = new Point(12, 0x79);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(0x4a, 0x11);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "КАТОТТГ:";
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            this.utxtDps.ButtonsRight.Add(editorButton1);
            this.utxtDps.ButtonsRight.Add(editorButton2);
            this.utxtDps.Location = new Point(0x31, 0x5e);
            this.utxtDps.Name = "utxtDps";
            this.utxtDps.ReadOnly = true;
            this.utxtDps.Size = new Size(0xde, 0x15);
            this.utxtDps.TabIndex = 7;
            this.utxtDps.EditorButtonClick += new EditorButtonEventHandler(this.utxtDps_EditorButtonClick);
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = " X ";
            this.utxtKatottg.ButtonsRight.Add(editorButton3);
            this.utxtKatottg.ButtonsRight.Add(editorButton4);
            this.utxtKatottg.Location = new Point(0x31, 0x8f);
            this.utxtKatottg.Name = "utxtKatottg";
            this.utxtKatottg.ReadOnly = true;
            this.utxtKatottg.Size = new Size(0xde, 0x15);
            this.utxtKatottg.TabIndex = 8;
            this.utxtKatottg.EditorButtonClick += new EditorButtonEventHandler(this.utxtKatottg_EditorButtonClick);
            this.uosVersion.BorderStyle = UIElementBorderStyle.None;
            this.uosVersion.CheckedIndex = 0;
            valueListItem1.CheckState = CheckState.Checked;
            valueListItem1.DataValue = "selected";
            valueListItem1.DisplayText = "лише по виділеним записам";
            valueListItem2.DataValue = "all";
            valueListItem2.DisplayText = "по всім записам";
            this.uosVersion.Items.AddRange(new ValueListItem[] { valueListItem1, valueListItem2 });
            this.uosVersion.ItemSpacingVertical = 10;
            this.uosVersion.Location = new Point(12, 12);
            this.uosVersion.Name = "uosVersion";
            this.uosVersion.Size = new Size(0xf2, 0x31);
            this.uosVersion.TabIndex = 9;
            this.uosVersion.Text = "лише по виділеним записам";
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.Appearance.Font = new Font("Segoe UI", 9f);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.AutoWidthInLayoutControl = true;
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Location = new Point(0x73, 0xb3);
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DefaultBoolean.False;
            this.btOk.Size = new Size(0x4b, 0x17);
            this.btOk.TabIndex = 13;
            this.btOk.Text = "ОК";
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.Appearance.Font = new Font("Segoe UI", 9f);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(0xc4, 0xb3);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DefaultBoolean.False;
            this.btCancel.Size = new Size(0x4b, 0x17);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "Скасувати";
            base.AcceptButton = this.btOk;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            base.ClientSize = new Size(0x11b, 0xd6);
            base.Controls.Add(this.btOk);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.uosVersion);
            base.Controls.Add(this.utxtKatottg);
            base.Controls.Add(this.utxtDps);
            base.Controls.Add(this.ultraLabel2);
            base.Controls.Add(this.ultraLabel1);
            base.Controls.Add(this.uceKatottg);
            base.Controls.Add(this.uceDps);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FormReplaceValues";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Заміна значень";
            ((ISupportInitialize)(this.uceDps)).EndInit();
            ((ISupportInitialize)(this.uceKatottg)).EndInit();
            ((ISupportInitialize)(this.utxtDps)).EndInit();
            ((ISupportInitialize)(this.utxtKatottg)).EndInit();
            ((ISupportInitialize)(this.uosVersion)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// True only when the "all" item is checked; CheckedIndex 0 makes "selected" the starting
        /// choice.
        /// </summary>
        public bool ReplaceAllValues =>
            this.uosVersion.Value.ToString() == "all";

        public bool FillKatottg =>
            this.uceKatottg.Checked;

        public bool FillDps =>
            this.uceDps.Checked;

        public string DpsValue =>
            this.utxtDps.Text;

        public string KatottgValue =>
            this.utxtKatottg.Text;

        /// <summary>
        /// For "show", the current text is passed as the lookup id to GetRecord. Only a dictionary
        /// with more than one entry replaces the text with its NUM field and ticks uceDps; any
        /// smaller result leaves both as they were. For "del", the value is cleared and uceDps is
        /// unticked.
        /// </summary>
        private void utxtDps_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key.Equals("show"))
            {
                string id = this.utxtDps.Text;
                Dictionary<string, object> dictionary = FormZvitSpr.GetRecord("HBTAXINSP", id);
                if (dictionary.Count > 1)
                {
                    this.utxtDps.Text = dictionary["NUM"].ToString();
                    this.uceDps.Checked = true;
                }
            }
            else if (e.Button.Key.Equals("del"))
            {
                this.utxtDps.Text = string.Empty;
                this.uceDps.Checked = false;
            }
        }

        /// <summary>
        /// Works like the DPS handler, except that the lookup uses the numeric reference key 0x923
        /// instead of a table name.
        /// </summary>
        private void utxtKatottg_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key.Equals("show"))
            {
                string id = this.utxtKatottg.Text;
                Dictionary<string, object> dictionary = FormZvitSpr.GetRecord(0x923, id);
                if (dictionary.Count > 1)
                {
                    this.utxtKatottg.Text = dictionary["NUM"].ToString();
                    this.uceKatottg.Checked = true;
                }
            }
            else if (e.Button.Key.Equals("del"))
            {
                this.utxtKatottg.Text = string.Empty;
                this.uceKatottg.Checked = false;
            }
        }
    }
}
