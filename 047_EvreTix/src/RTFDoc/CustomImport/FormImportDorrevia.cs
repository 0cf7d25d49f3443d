/*
 * Dialog for importing primary XML documents from one folder, with an optional responsible person.
 * Run shows the form; on OK the click handler checks that a folder is set and scans it through
 * CustomImportHelper, keeping the dialog open on any failure. Once the dialog closes with OK, Run
 * passes the static Import, the found files and the chosen person to CustomImportHelper.Import,
 * which runs Import on a worker thread. Import feeds each file to HelperImport.ImportCommonItem
 * and prepends a summary line to the protocol. The folder is loaded from and saved to the per-user
 * config under the form's class name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared.Helpers;
using CommonUI = Common.UI;

using ZvitClientInterface.Client;
using ZvitInterface.CustomImport;
using Common;
using MELVILIA.Config;

namespace EvreTix.RTFDoc.CustomImport
{
    /// <summary>
    /// Summary description for FormImportDorrevia.
    /// </summary>
    public class FormImportDorrevia : FormZBase
    {
        /// <summary>
        /// Holds the single entry for uteInvoice; ScanDirectories fills its FileNames on OK and
        /// Import reads them.
        /// </summary>
        public List<ImportFilesParameters> parameters;
        /// <summary>
        /// Stays null until a person is picked; then holds the pairs VO_NAME and VO_POS that are
        /// passed to every imported item.
        /// </summary>
        public List<KeyValuePair<string, string>> voPar;

        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteInvoice;
        private SimpleButton ubCancel;
        private SimpleButton ubOK;
        private UltraLabel ultraLabel1;
        private UltraTextEditor uteVO;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Config key under which the last used folder is kept for this form.
        /// </summary>
        const string SETK_FOLDER_PATH = "folder-path";

        #region Constructor
        /// <summary>
        /// InitDirectoryParameters must come after InitializeComponent because it writes to
        /// uteInvoice.
        /// </summary>
        public FormImportDorrevia()
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.MOJ)
            {
                CommonUI.CustomControls.SetButtonsStyle(ubCancel);
            }

            InitDirectoryParameters();
        }

        #endregion

        #region Static Methods

        public static void Run()
        {
            using (FormImportDorrevia form = new FormImportDorrevia())
            {
                // Cancel skips the import; OK means ubOK_Click already found files and stored them
                // in form.parameters.
                if (form.ShowDialog() != DialogResult.OK) return;
                CustomImportHelper.Import(Import, form.parameters, "Braravik", form.voPar);
            }
        }

        #endregion
        
        #region Custom Calls
        private void InitDirectoryParameters()
        {
            string invoiceFolderPath;
            // Reads the folder saved by FormImportDorrevia_FormClosing; with nothing saved the
            // FolderPath stays empty and OK will ask for a folder.
            UserConfig.GetParam(UserConfig.GetConfig(GetType().Name), SETK_FOLDER_PATH, out invoiceFolderPath);

            if (!string.IsNullOrEmpty(invoiceFolderPath))
            {
                uteInvoice.Text = invoiceFolderPath;
            }

            parameters = new List<ImportFilesParameters>();
            // An empty SearchKey makes the scan mask "**.xml", so every XML file in the folder is
            // taken.
            parameters.Add(new ImportFilesParameters { TextBoxName = "uteInvoice", SearchKey = "", FolderPath = invoiceFolderPath });
        }

        #endregion
        #region Events(Controls)

        /// <summary>
        /// ubOK has DialogResult OK, so setting DialogResult to None here is what keeps the dialog
        /// open after a failed check.
        /// </summary>
        private void ubOK_Click(object sender, EventArgs e)
        {
            if (parameters.Any(p => string.IsNullOrEmpty(p.FolderPath)))
            {
                MsgBox.Show("Вкажіть, будь ласка, каталог з файлами для імпорту", System.Windows.Forms.MessageBoxIcon.Exclamation);
                 
                DialogResult = DialogResult.None;
                return;
            }

            if (!CustomImportHelper.ScanDirectories(this, parameters))
            {
                DialogResult = DialogResult.None;
            }
        }

        private void ute_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            CustomImportHelper.ChooseFolderPath(sender, this, parameters);
        }

        #endregion 

        #region Custom Calls After OK Click

        public static void Import(List<ImportFilesParameters> parameters, StringBuilder importProto, IProgressParam prgsParam, List<KeyValuePair<string, string>> voPar)
        {
            // The total counts every file found, including ones that fail, e.g. 5 files with 3
            // successes give "Оброблено документів: 5, імпортовано документів: 3".
            var importCountTotal = parameters[0].FileNames.Count;
            var importedFilesCount = 0;

            if (parameters[0].FileNames.Count > 0)
            {
                prgsParam.TextCur = "Зачекайте, триває імпорт документів";
                // Each file adds 1 to ProgressCur, so the bar reaches ProgressMax when the last
                // file is done.
                prgsParam.ProgressMax = parameters[0].FileNames.Count;

                foreach (var item in parameters[0].FileNames)
                {
                    CustomImportHelper.ProcessProgressResult(
                        HelperImport.ImportCommonItem(item, Client.Globals.Ctx, importProto, parameters[0].FolderPath, CustomImportType.Velterel, voPar),
                        1, prgsParam, ref importedFilesCount);
                }

                importProto.AppendLine();
            }

            // Inserting at position 0 puts the summary above the "Протокол імпорту:" heading that
            // CustomImportHelper.Import wrote first.
            importProto.Insert(0, string.Format("Оброблено документів: {0}, імпортовано документів: {1}" + Environment.NewLine,
                importCountTotal, importedFilesCount));
        }
        #endregion

        private void uteVO_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // The "show" button picks a person from reference 303; any other button, here "del",
            // clears the choice.
            if (e.Button.Key == "show")
            {
                Dictionary<string, object> rec = FormZvitSpr.GetRecord(303);
                // Both NAME and POSTNAME must be present; otherwise the text and voPar keep their
                // previous values.
                if (rec != null && rec.ContainsKey("NAME") && rec.ContainsKey("POSTNAME"))
                {
                    string fio = uteVO.Text = rec["NAME"].ToString();
                    string post = rec["POSTNAME"].ToString();

                    voPar = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("VO_NAME", fio), new KeyValuePair<string, string>("VO_POS", post) };                    
                }
            }
            else
            {
                uteVO.Text = string.Empty;
                // The null check covers clearing before any person was ever picked.
                voPar?.Clear();
            }
        }

        /// <summary>
        /// Runs on OK and on cancel alike, so the last chosen folder is saved either way.
        /// </summary>
        private void FormImportDorrevia_FormClosing(object sender, FormClosingEventArgs e)
        {
            // нацияналізація конфігурації
            var myConfig = UserConfig.GetConfig(GetType().Name);
            // оновлення конфігурації
            UserConfig.SetParam(myConfig, SETK_FOLDER_PATH, parameters[0].FolderPath);
            // збереження
            UserConfig.SaveConfig(GetType().Name, myConfig);
        }

        #region Windows Form Designer generated code 
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both editors are read-only, so the folder and the person can only be set through their
        /// buttons; Enter triggers ubOK and Esc triggers ubCancel.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButtonShow = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButtonDel = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uteInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uteVO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uteInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteVO)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(112, 14);
            this.ultraLabel2.TabIndex = 10;
            this.ultraLabel2.Text = "Каталог для імпорту";
            // 
            // uteInvoice
            // 
            this.uteInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Text = "...";
            this.uteInvoice.ButtonsRight.Add(editorButton3);
            this.uteInvoice.Location = new System.Drawing.Point(220, 8);
            this.uteInvoice.Name = "uteInvoice";
            this.uteInvoice.ReadOnly = true;
            this.uteInvoice.Size = new System.Drawing.Size(326, 21);
            this.uteInvoice.TabIndex = 14;
            this.uteInvoice.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ute_EditorButtonClick);
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(471, 75);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 18;
            this.ubCancel.Text = "Скасувати";
            // 
            // ubOK
            // 
            this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Location = new System.Drawing.Point(390, 75);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 19;
            this.ubOK.Text = "OK";
            this.ubOK.Click += new System.EventHandler(this.ubOK_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 44);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(114, 14);
            this.ultraLabel1.TabIndex = 20;
            this.ultraLabel1.Text = "Відповідальна особа";
            // 
            // uteVO
            // 
            editorButtonShow.Key = "show";
            editorButtonShow.Text = "...";
            editorButtonDel.Key = "del";
            editorButtonDel.Text = " X ";
            this.uteVO.ButtonsRight.Add(editorButtonShow);
            this.uteVO.ButtonsRight.Add(editorButtonDel);
            this.uteVO.Location = new System.Drawing.Point(220, 39);
            this.uteVO.Name = "uteVO";
            this.uteVO.ReadOnly = true;
            this.uteVO.Size = new System.Drawing.Size(326, 21);
            this.uteVO.TabIndex = 24;
            this.uteVO.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteVO_EditorButtonClick);
            // 
            // FormImportDorrevia
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new System.Drawing.Size(558, 110);
            this.Controls.Add(this.uteVO);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ubOK);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.uteInvoice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportDorrevia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Імпорт первинних документів з xml для Braravik";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormImportDorrevia_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uteInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteVO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
