/*
 * A wizard page that asks how a firm's certificate data will be obtained: from a folder on disk,
 * from an identification code, or not at all. CreateSheetSink wires it to the shared
 * ManageOrgInstance and the page before it. Activate then swaps it into the parent form and
 * revalidates the inputs. The validators copy the editor texts into certPath and EDRPOU and pass
 * an enable flag to the parent's SetEnableOperation. NextSheet writes those fields into the org
 * instance, builds the page matching the checked radio button and activates it, while
 * PreviousSheet clears them and goes back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using ZvitInterface;


namespace EvreTix.Org.Wizard
{
	[ToolboxItem(false), DesignTimeVisible(false)]
    public class UCWOCertQuery : System.Windows.Forms.UserControl, ISheetSinkProvider, ISheetSink
    {
        /// <summary>
        /// Page to return to; set only by CreateSheetSink, and PreviousSheet does nothing while it
        /// is null.
        /// </summary>
        private ISheetSink previousSheet;
        /// <summary>
        /// Shared wizard state handed on to the next page; NextSheet returns silently while it is
        /// null.
        /// </summary>
        private ManageOrgInstance orgInstance;
        /// <summary>
        /// Last code text copied by EdrpouFromInternetChanged; NextSheet stores it as
        /// LoadEDRPOUINN.
        /// </summary>
        private string EDRPOU = string.Empty;
        /// <summary>
        /// Last folder text copied by CertPathChanged or the folder dialog; cleared whenever a
        /// radio button toggles.
        /// </summary>
        private string certPath = string.Empty;
        /// <summary>
        /// Holds a folder that was picked but held no certificate files, so the browser reopens
        /// there.
        /// </summary>
        private string selectedFolder = string.Empty;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.RadioButton rBtLoadFromInternet;
        private Infragistics.Win.Misc.UltraLabel ultraLEDRPOUINN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorEDRPOU;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorCertPath;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.RadioButton rBtLoadFromDisc;
        private System.Windows.Forms.RadioButton rBtCertNotExists;
        private System.Windows.Forms.HelpProvider hpCertQuery;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Points F1 help at a CHM file under the application's base directory and opens it by
        /// topic id.
        /// </summary>
        public UCWOCertQuery()
        {
            InitializeComponent();
            hpCertQuery.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.CHM";
            hpCertQuery.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            hpCertQuery.SetHelpKeyword(this, "58");
        }

        /// <summary>
        /// Must run before Activate or NextSheet, since both rely on the stored instance and
        /// previous page; returns this control as the sink.
        /// </summary>
        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            this.previousSheet = prev_sheet;
            this.orgInstance = org_instance;
            return this;

        }
        #region ISheetSink Members

        void ISheetSink.NextSheet()
        {
            if (this.orgInstance == null) return;
            this.orgInstance.CertPath = this.certPath;
            this.orgInstance.LoadEDRPOUINN = this.EDRPOU;
            ISheetSink currSheet = null;
            // For a new firm, clears mail, address, phone and org tables, then adds one blank org
            // row, so the next pages start from exactly one empty record.
            if (!this.orgInstance.EditCurrFirm)
            {

                this.orgInstance.MailTable.Clear();
                this.orgInstance.HasEmail = false; 
                this.orgInstance.OrgAdrTelDataTable.Clear();
                this.orgInstance.OrgAdrDataTable.Clear();
                this.orgInstance.OrgDataTable.Clear();
                if (this.orgInstance.OrgDataTable.Rows.Count == 0)
                {
                    DataRow dr = this.orgInstance.OrgDataTable.NewRow();
                    this.orgInstance.OrgDataTable.Rows.Add(dr);
                }
            }
            // The checked radio decides the next page, and each new page gets this one as its
            // previous sheet. Disk and internet set IsFromCert; the no-certificate choice clears
            // it and sets IsJur. If none is checked, currSheet stays null and nothing happens.
            if (rBtLoadFromDisc.Checked)
            {
                this.orgInstance.IsFromCert = true; 
                currSheet = ((ISheetSinkProvider)new UCWOCertLoadFromDisc()).CreateSheetSink(this.orgInstance , this);
            }
            else if (this.rBtLoadFromInternet.Checked)
            {
                this.orgInstance.IsFromCert = true; 
                currSheet = ((ISheetSinkProvider)new UCWOCertLoad()).CreateSheetSink(this.orgInstance, this);
            }
            else if (this.rBtCertNotExists.Checked)
            {   
                this.orgInstance.IsFromCert = false;
                this.orgInstance.IsJur = true;
                currSheet =  ((ISheetSinkProvider)new UCWONewPayer()).CreateSheetSink(this.orgInstance, this);
            }
            if (currSheet != null)
            {
                currSheet.Activate(this.Parent as FormSheetMain);
            }
        }

        void ISheetSink.PreviousSheet()
        {
            // Resets IsJur, IsFiz, both editors, both fields and their copies in the org instance,
            // so a later visit starts empty.
            if (this.previousSheet == null) return;
            this.orgInstance.IsJur = false;
            this.orgInstance.IsFiz = false;
            this.orgInstance.CertPath = this.ultraTextEditorCertPath.Text = this.certPath = String.Empty;
            this.orgInstance.LoadEDRPOUINN = this.ultraTextEditorEDRPOU.Text = this.EDRPOU = String.Empty;
            this.previousSheet.Activate(this.Parent as FormSheetMain);
        }

        void ISheetSink.Activate(FormSheetMain parent_form)
        {
            // Detaches the first ISheetSink child of the parent that is not an UltraPanel, the
            // page currently shown, before docking this one in its place.
            foreach (Control c in parent_form.Controls)
            {
                if (!(c is Infragistics.Win.Misc.UltraPanel) && c is ISheetSink)
                {
                    c.Parent = null;
                    break;
                }
            }
            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;
            parent_form.SetEnableOperation(false,true);
            parent_form.OnlyBackupMode = false;
            parent_form.SetVisibleProxyButton(true);

            // The path check runs first and the code check only if it fails; the last
            // SetEnableOperation call sets the state. If neither passes, the no-certificate
            // handler re-enables only when its radio is checked.
            if (!CertPathChanged() && !EdrpouFromInternetChanged())
            {
                rBtCertNotExists_CheckedChanged(rBtCertNotExists, null);
            }
            this.Show();
        }
        #endregion

        private void ultraTextEditorCertPath_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // Starts at the remembered empty folder, but a current certPath takes precedence.
            folderBrowserDialog.SelectedPath = selectedFolder;
            SendKeys.Send("{TAB}{TAB}{RIGHT}");
            if (!string.IsNullOrEmpty(certPath))
            {
                folderBrowserDialog.SelectedPath = certPath;
            }
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                certPath = ultraTextEditorCertPath.Text =  folderBrowserDialog.SelectedPath;

                // Counts files with extension .crt, .cer or .jks, case-insensitive, and stops at
                // the first match. A folder with key.dat and a.CER gives 1 and is kept.
                int certsCount = 0;
                DirectoryInfo dirInfo = new DirectoryInfo(certPath);
                foreach (FileInfo file in dirInfo.GetFiles())
                {                    
                    switch ((System.IO.Path.GetExtension(file.Name) ?? String.Empty).ToLower())
                    {
                        case ".crt":
                        case ".cer":
                        case ".jks":
                            certsCount++;
                            break;
                        default:
                            break;
                    }
                    if (certsCount > 0) break;
                }
                // No certificate file found: the folder is remembered, the editor shows a prompt
                // instead of the path, certPath is cleared and the parent is disabled.
                if (certsCount == 0)
                {
                    selectedFolder = certPath;
                    ultraTextEditorCertPath.Text = "Вкажіть, будь ласка, каталог з сертифікатами";
                    certPath = string.Empty;
                    (Parent as FormSheetMain).SetEnableOperation(false, true);
                }
            }
            ultraLabel1.Focus();
        }

        private void rBtLoadFromDisc_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button losing and the one gaining the check. The
            // path editor is usable only while this one is checked, and re-checking revalidates
            // whatever text it still holds.
            RadioButton r = sender as RadioButton;
            ultraTextEditorCertPath.Enabled = r.Checked;
            certPath = string.Empty;
            if (r.Checked)
            {
                ultraTextEditorCertPath_ValueChanged(null, null);
            }
        }

        private void rBtLoadFromInternet_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the code editor only while checked and revalidates its text; certPath is
            // cleared afterwards because the code validator never touches it.
            RadioButton r = sender as RadioButton;
            ultraTextEditorEDRPOU.Enabled = r.Checked;
            if (r.Checked)
            {
                ultraTextEditorEDRPOU_ValueChanged(null, null);
            }
            certPath = string.Empty;
        }

        private void ultraTextEditorCertPath_ValueChanged(object sender, EventArgs e)
        {
            CertPathChanged();
        }

        private bool CertPathChanged()
        {
            // Valid only when the text names an existing directory; certificate files are not
            // rechecked here. The text is copied into certPath even when invalid, so a prompt
            // message yields false.
            bool enable = !String.IsNullOrEmpty(this.ultraTextEditorCertPath.Text) && Directory.Exists(this.ultraTextEditorCertPath.Text);
            (Parent as FormSheetMain).SetEnableOperation(enable,true);
            this.certPath = this.ultraTextEditorCertPath.Text;
            return enable;
        }

        private void ultraTextEditorEDRPOU_ValueChanged(object sender, EventArgs e)
        {
            EdrpouFromInternetChanged();
        }

        private bool EdrpouFromInternetChanged()
        {
            // Accepts 8 to 10 digits, or any text OrgHelper.IsPassport accepts. "12345678" passes
            // the regex, while seven digits must pass IsPassport. MaxLength 10 already caps the
            // input.
            bool enable = !String.IsNullOrEmpty(this.ultraTextEditorEDRPOU.Text) &&
                (System.Text.RegularExpressions.Regex.IsMatch(this.ultraTextEditorEDRPOU.Text, @"^[0-9]{8,10}$") || 
                ZvitInterface.OrgHelper.IsPassport(this.ultraTextEditorEDRPOU.Text));
            (Parent as FormSheetMain).SetEnableOperation(enable, true);
            this.EDRPOU = this.ultraTextEditorEDRPOU.Text;
            return enable;
        }

        private void rBtCertNotExists_CheckedChanged(object sender, EventArgs e)
        {
            // Checking it enables the parent unconditionally; unchecking only clears certPath.
            // Activate calls it with this radio as the sender.
            RadioButton r = sender as RadioButton;
            if (r.Checked)
            {
                (Parent as FormSheetMain).SetEnableOperation(true, true);
            }
            certPath = string.Empty;
        }

        #region ISheetSinkProvider Members

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get
            {
                return previousSheet;
            }
        }
        #endregion

        /// <summary>
        /// Drops the references to the shared state and previous page, then disposes the control.
        /// </summary>
        public void ReleaseResource()
        {
            this.EDRPOU = null;
            this.certPath = null;
            this.previousSheet = null;
            this.orgInstance = null;       
            this.Dispose();
        }

        private void ultraTextEditorEDRPOU_TextChanged(object sender, EventArgs e)
        {
            // Removes characters matching OrgFunc.PatternLatin and puts the caret back, clamped to
            // the new length. With the caret at 6 in a six-character text that loses one
            // character, it ends at 5.
            int _selectionstart = this.ultraTextEditorEDRPOU.SelectionStart;
            this.ultraTextEditorEDRPOU.Text = System.Text.RegularExpressions.Regex.Replace(this.ultraTextEditorEDRPOU.Text, OrgFunc.PatternLatin, "");
            this.ultraTextEditorEDRPOU.SelectionStart = this.ultraTextEditorEDRPOU.Text.Length == 0 ? 0 : (_selectionstart <= this.ultraTextEditorEDRPOU.Text.Length ? _selectionstart : this.ultraTextEditorEDRPOU.Text.Length);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOCertQuery));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.rBtLoadFromInternet = new System.Windows.Forms.RadioButton();
            this.ultraLEDRPOUINN = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorEDRPOU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorCertPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.rBtLoadFromDisc = new System.Windows.Forms.RadioButton();
            this.rBtCertNotExists = new System.Windows.Forms.RadioButton();
            this.hpCertQuery = new System.Windows.Forms.HelpProvider();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorEDRPOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCertPath)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.hpCertQuery.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.hpCertQuery.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.hpCertQuery.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.hpCertQuery.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
            // 
            // rBtLoadFromInternet
            // 
            resources.ApplyResources(this.rBtLoadFromInternet, "rBtLoadFromInternet");
            this.rBtLoadFromInternet.Name = "rBtLoadFromInternet";
            this.hpCertQuery.SetShowHelp(this.rBtLoadFromInternet, ((bool)(resources.GetObject("rBtLoadFromInternet.ShowHelp"))));
            this.rBtLoadFromInternet.TabStop = true;
            this.rBtLoadFromInternet.UseVisualStyleBackColor = true;
            this.rBtLoadFromInternet.CheckedChanged += new System.EventHandler(this.rBtLoadFromInternet_CheckedChanged);
            // 
            // ultraLEDRPOUINN
            // 
            resources.ApplyResources(this.ultraLEDRPOUINN, "ultraLEDRPOUINN");
            this.ultraLEDRPOUINN.Name = "ultraLEDRPOUINN";
            this.hpCertQuery.SetShowHelp(this.ultraLEDRPOUINN, ((bool)(resources.GetObject("ultraLEDRPOUINN.ShowHelp"))));
            // 
            // ultraTextEditorEDRPOU
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditorEDRPOU.Appearance = appearance4;
            this.ultraTextEditorEDRPOU.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.ultraTextEditorEDRPOU, "ultraTextEditorEDRPOU");
            this.ultraTextEditorEDRPOU.MaxLength = 10;
            this.ultraTextEditorEDRPOU.Name = "ultraTextEditorEDRPOU";
            this.hpCertQuery.SetShowHelp(this.ultraTextEditorEDRPOU, ((bool)(resources.GetObject("ultraTextEditorEDRPOU.ShowHelp"))));
            this.ultraTextEditorEDRPOU.ValueChanged += new System.EventHandler(this.ultraTextEditorEDRPOU_ValueChanged);
            this.ultraTextEditorEDRPOU.TextChanged += new System.EventHandler(this.ultraTextEditorEDRPOU_TextChanged);
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.hpCertQuery.SetShowHelp(this.ultraLabel5, ((bool)(resources.GetObject("ultraLabel5.ShowHelp"))));
            // 
            // ultraTextEditorCertPath
            // 
            resources.ApplyResources(this.ultraTextEditorCertPath, "ultraTextEditorCertPath");
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditorCertPath.Appearance = appearance5;
            this.ultraTextEditorCertPath.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            resources.ApplyResources(editorButton1, "editorButton1");
            this.ultraTextEditorCertPath.ButtonsRight.Add(editorButton1);
            this.ultraTextEditorCertPath.Name = "ultraTextEditorCertPath";
            this.hpCertQuery.SetShowHelp(this.ultraTextEditorCertPath, ((bool)(resources.GetObject("ultraTextEditorCertPath.ShowHelp"))));
            this.ultraTextEditorCertPath.ValueChanged += new System.EventHandler(this.ultraTextEditorCertPath_ValueChanged);
            this.ultraTextEditorCertPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditorCertPath_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.hpCertQuery.SetShowHelp(this.ultraLabel3, ((bool)(resources.GetObject("ultraLabel3.ShowHelp"))));
            // 
            // rBtLoadFromDisc
            // 
            resources.ApplyResources(this.rBtLoadFromDisc, "rBtLoadFromDisc");
            this.rBtLoadFromDisc.Checked = true;
            this.rBtLoadFromDisc.Name = "rBtLoadFromDisc";
            this.hpCertQuery.SetShowHelp(this.rBtLoadFromDisc, ((bool)(resources.GetObject("rBtLoadFromDisc.ShowHelp"))));
            this.rBtLoadFromDisc.TabStop = true;
            this.rBtLoadFromDisc.UseVisualStyleBackColor = true;
            this.rBtLoadFromDisc.CheckedChanged += new System.EventHandler(this.rBtLoadFromDisc_CheckedChanged);
            // 
            // rBtCertNotExists
            // 
            resources.ApplyResources(this.rBtCertNotExists, "rBtCertNotExists");
            this.rBtCertNotExists.Name = "rBtCertNotExists";
            this.hpCertQuery.SetShowHelp(this.rBtCertNotExists, ((bool)(resources.GetObject("rBtCertNotExists.ShowHelp"))));
            this.rBtCertNotExists.TabStop = true;
            this.rBtCertNotExists.UseVisualStyleBackColor = true;
            this.rBtCertNotExists.CheckedChanged += new System.EventHandler(this.rBtCertNotExists_CheckedChanged);
            // 
            // UCWOCertQuery
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rBtCertNotExists);
            this.Controls.Add(this.ultraTextEditorCertPath);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.rBtLoadFromDisc);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraTextEditorEDRPOU);
            this.Controls.Add(this.ultraLEDRPOUINN);
            this.Controls.Add(this.rBtLoadFromInternet);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraPanel1);
            this.hpCertQuery.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UCWOCertQuery";
            this.hpCertQuery.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorEDRPOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCertPath)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
   }



}
