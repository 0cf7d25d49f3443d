/*
 * A modal dialog that collects three export settings: the text encoding for DBF data, the target
 * DBF format, and a destination folder that must already exist. The public properties read the
 * controls directly, so they reflect whatever is selected when they are read. The dialog closes
 * with OK only after the folder check in the OK handler passes, and the browse button fills the
 * folder box.
 */
namespace EvreTix.Spr.Persons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using ZvitClientInterface;
    using ZvitInterface;

    public class FormExportOpts : FormZBase
    {
        private IContainer components;
        private RadioButton rbEnc1;
        private RadioButton rbEnc2;
        private TextBox tbFolderPath;
        private UltraGroupBox groupBox1;
        private UltraGroupBox ultraGroupBox1;
        private UltraOptionSet uosVersion;
        private SimpleButton bOK;
        private SimpleButton bCancel;
        private SimpleButton bChoose;

        /// <summary>
        /// Gives "866" only when rbEnc1 is checked and "1251" otherwise; rbEnc2 starts checked, so
        /// the default is "1251".
        /// </summary>
        public string FDBEncoding
        {
            get
            {
                if (!this.rbEnc1.Checked)
                {
                    return "1251";
                }
                return "866";
            }
        }

        public string FolderPath => this.tbFolderPath.Text;

        /// <summary>
        /// The option set holds the short values 3 and 7, so the getter goes through
        /// Convert.ToInt32; the default index 0 means 3, which reads as false.
        /// </summary>
        public bool UseFoxFormat
        {
            get
            {
                return (Convert.ToInt32(this.uosVersion.Value) == 7);
            }
            set
            {
                this.uosVersion.Value = value ? 7 : 3;
            }
        }

        public FormExportOpts()
        {
            this.InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.Server)
            {
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { this.bCancel, this.bChoose });
            }
        }

        /// <summary>
        /// Also runs on Enter, since this button is the AcceptButton. An empty or missing path
        /// fails Directory.Exists and keeps the dialog open.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(this.tbFolderPath.Text))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MsgBox.Show(string.Format("Директорії \n[{0}]\n не існує.", this.tbFolderPath.Text), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void bChoose_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only a confirmed choice replaces the path; cancelling keeps the current text.
                this.tbFolderPath.Text = dialog.SelectedPath;
            }
        }

        private void FormExportOpts_Load(object sender, EventArgs e)
        {
            base.CenterToScreen();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// bCancel closes the dialog with Cancel through its DialogResult alone, without a click
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            ValueListItem item = new ValueListItem();
            ValueListItem item2 = new ValueListItem();
            this.rbEnc1 = new RadioButton();
            this.rbEnc2 = new RadioButton();
            this.tbFolderPath = new TextBox();
            this.groupBox1 = new UltraGroupBox();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.uosVersion = new UltraOptionSet();
            this.bOK = new SimpleButton();
            this.bCancel = new SimpleButton();
            this.bChoose = new SimpleButton();
            ((ISupportInitialize)this.groupBox1).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.ultraGroupBox1).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)this.uosVersion).BeginInit();
            base.SuspendLayout();
            this.rbEnc1.AutoSize = true;
            this.rbEnc1.Location = new Point(0x1d, 0x18);
            this.rbEnc1.Name = "rbEnc1";
            this.rbEnc1.Size = new Size(60, 0x11);
            this.rbEnc1.TabIndex = 0;
            this.rbEnc1.Text = "CP 866";
            this.rbEnc1.UseVisualStyleBackColor = true;
            this.rbEnc2.AutoSize = true;
            this.rbEnc2.Checked = true;
            this.rbEnc2.Location = new Point(0x1d, 0x30);
            this.rbEnc2.Name = "rbEnc2";
            this.rbEnc2.Size = new Size(0x42, 0x11);
            this.rbEnc2.TabIndex = 1;
            this.rbEnc2.TabStop = true;
            this.rbEnc2.Text = "CP 1251";
            this.rbEnc2.UseVisualStyleBackColor = true;
            this.tbFolderPath.Location = new Point(0x67, 0xbf);
            this.tbFolderPath.Name = "tbFolderPath";
            this.tbFolderPath.Size = new Size(0x153, 20);
            this.tbFolderPath.TabIndex = 2;
            this.groupBox1.Controls.Add(this.rbEnc2);
            this.groupBox1.Controls.Add(this.rbEnc1);
            this.groupBox1.Location = new Point(13, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x1ab, 0x4b);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.Text = "Оберіть кодування текстових даних";
            this.ultraGroupBox1.Controls.Add(this.uosVersion);
            this.ultraGroupBox1.Location = new Point(15, 0x5d);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(0x11d, 0x51);
            this.ultraGroupBox1.TabIndex = 7;
            this.ultraGroupBox1.Text = "Оберіть цільовий формат DBF-файла: ";
            this.uosVersion.BorderStyle = UIElementBorderStyle.None;
            this.uosVersion.CheckedIndex = 0;
            item.DataValue = (short)3;
            item.DisplayText = "DBF III (dBase III)";
            item2.DataValue = (short)7;
            item2.DisplayText = "DBF VII (FoxPro) ";
            this.uosVersion.Items.AddRange(new ValueListItem[] { item, item2 });
            this.uosVersion.ItemSpacingVertical = 10;
            this.uosVersion.Location = new Point(6, 0x13);
            this.uosVersion.Name = "uosVersion";
            this.uosVersion.Size = new Size(0xf2, 0x31);
            this.uosVersion.TabIndex = 2;
            this.uosVersion.Text = "DBF III (dBase III)";
            this.bOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bOK.Appearance.Font = new Font("Segoe UI", 9f);
            this.bOK.Appearance.Options.UseFont = true;
            this.bOK.AutoWidthInLayoutControl = true;
            this.bOK.Location = new Point(0x11e, 0xdf);
            this.bOK.Name = "bOK";
            this.bOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bOK.Size = new Size(0x4b, 0x17);
            this.bOK.TabIndex = 13;
            this.bOK.Text = "ОК";
            this.bOK.Click += new EventHandler(this.bOK_Click);
            this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bCancel.Appearance.Font = new Font("Segoe UI", 9f);
            this.bCancel.Appearance.Options.UseFont = true;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new Point(0x16f, 0xdf);
            this.bCancel.Name = "bCancel";
            this.bCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bCancel.Size = new Size(0x4b, 0x17);
            this.bCancel.TabIndex = 12;
            this.bCancel.Text = "Скасувати";
            this.bChoose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bChoose.Appearance.Font = new Font("Segoe UI", 9f);
            this.bChoose.Appearance.Options.UseFont = true;
            this.bChoose.AutoWidthInLayoutControl = true;
            this.bChoose.Location = new Point(15, 0xbd);
            this.bChoose.Name = "bChoose";
            this.bChoose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bChoose.Size = new Size(0x4b, 0x17);
            this.bChoose.TabIndex = 3;
            this.bChoose.Text = "Вибрати";
            this.bChoose.Click += new EventHandler(this.bChoose_Click);
            base.AcceptButton = this.bOK;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1c6, 0x102);
            base.Controls.Add(this.bChoose);
            base.Controls.Add(this.bOK);
            base.Controls.Add(this.bCancel);
            base.Controls.Add(this.ultraGroupBox1);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.tbFolderPath);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FormExportOpts";
            this.Text = "Експорт даних ";
            base.Load += new EventHandler(this.FormExportOpts_Load);
            ((ISupportInitialize)this.groupBox1).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.ultraGroupBox1).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.uosVersion).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
