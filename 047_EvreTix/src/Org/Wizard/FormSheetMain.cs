/*
 * Runs a modal wizard that hosts one sheet control at a time above a bottom panel of Next,
 * Previous, Cancel, Help and proxy buttons. Each static entry point (creating an organisation,
 * restoring a backup file, or setting up image signing) builds a form and a fresh
 * ManageOrgInstance, docks the first sheet, shows the dialog and disposes the form afterwards.
 * Next and Previous ask the current sheet to move, then rescan the form's controls to find the new
 * current sheet. When the instance becomes savable or finished, Next saves and closes. Closing
 * derives the EDRPOU result and releases every sheet in the chain and the instance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.IO;
using ZvitInterface.Utl;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Backup;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Utl;
using MELVILIA.Config;
using DevExpress.XtraEditors;
using Common.UI;

namespace EvreTix.Org.Wizard
{
    public class FormSheetMain : FormZBase
    {
        /// <summary>
        /// Sheet shown now; it is refreshed from the form's controls by UpdateCurrentSheet after
        /// each navigation, and can also be set from outside through CurrentSheet.
        /// </summary>
        private ISheetSink currentSheet;
        ManageOrgInstance orgInstance;
        private bool _OnlyBackupMode;
        string edrpou;
        bool _ImgWizard;
        UserProxyDesc _ProxySettings = new UserProxyDesc();
        /// <summary>
        /// Static, so it is shared by every wizard instance; ShowWizard resets it before showing
        /// the dialog and reads it back afterwards, while a successful save on Next sets it.
        /// </summary>
        static bool _hasCertif;

        public bool FullBackupRestored { get; set; }

        /// <summary>
        /// The image-signing flag takes precedence: when it is set, the caption and Cancel button
        /// ignore the backup flag. Otherwise backup mode hides Cancel and switches the caption.
        /// ShowImgWizard therefore sets _ImgWizard before assigning this property.
        /// </summary>
        public bool OnlyBackupMode
        {
            get
            {
                return _OnlyBackupMode;
            }
            set
            {
                _OnlyBackupMode = value;
                if (_ImgWizard)
                {
                    btnCancel.Visible = true;
                    Text = WORes.MainCaptionImgSign;
                    return;

                }
                if (_OnlyBackupMode)
                {
                    btnCancel.Visible = false;
                    Text = WORes.MainCaptionBackup;
                }
                else
                {
                    btnCancel.Visible = true;
                    Text = WORes.MainCaptionCrtOrg;
                }
            }
        }

        public FormSheetMain()
        {
            InitializeComponent();
            OnlyBackupMode = false;
            CanClose = true;
            _ImgWizard = false;
            btnProxy.Visible = false;
            // Button styling is applied only when the interop mode is not Cloud.
            if (Client.Globals.InteropMode != PrgInteropMode.Cloud)
            {
                CustomControls.SetButtonsStyle(btnCancel, btnPrevious, btnHelp, btnProxy);
            }

        }

        /// <summary>
        /// Returns the EDRPOU captured when the form closed, possibly with a ":DEPT" suffix, or
        /// null if no organisation row existed. The out values report whether certificates were
        /// saved and whether a full backup was restored. Both are read before Dispose, because
        /// closing has already released the instance.
        /// </summary>
        public static string ShowWizard(out bool HasCertif, out bool fullBackupRestored)
        {
            _hasCertif = false;
            FormSheetMain formSheet = new FormSheetMain();
            formSheet.orgInstance = new ManageOrgInstance();
            formSheet.OnlyBackupMode = false;
            UCWOWay uc = new UCWOWay();
            // The sink returned here, not the control itself, becomes the current sheet; the
            // control is docked separately below.
            formSheet.currentSheet = uc.CreateSheetSink(formSheet.orgInstance, null);
            uc.Dock = DockStyle.Fill;
            uc.Parent = formSheet;
            formSheet.btnPrevious.Enabled = false;
            formSheet.btnProxy.Visible = false;
            formSheet.ShowDialog();
            HasCertif = _hasCertif;
            fullBackupRestored = formSheet.FullBackupRestored;
            string edrpou = formSheet.edrpou;
            formSheet.Dispose();
            return edrpou;            
        }
        
        /// <summary>
        /// Disables the given sheet and the button panel, then overlays a fill-docked wait control.
        /// It returns that control as an opaque object, which must be passed back unchanged to
        /// HideWait. Refresh forces a repaint, so the overlay appears before a blocking call
        /// begins.
        /// </summary>
        public object ShowWait(string text, System.Windows.Forms.UserControl disControll)
        {
            disControll.Enabled = false;
            ultraPanelOper.Enabled = false;
            disControll.SendToBack();
            UCWait uc = new UCWait(WaitWindowKind.OperationWait);
            uc.Caption = text;
            uc.Size = ClientSize;
            uc.Parent = this;
            uc.Dock = DockStyle.Fill;
            uc.BringToFront();
            uc.Show();
            Refresh();
            return uc;
        }
        /// <summary>
        /// Reverses ShowWait: it detaches and disposes the overlay, then re-enables and raises the
        /// sheet. The argument is expected to be the UCWait returned by ShowWait.
        /// </summary>
        public void HideWait(object wait, System.Windows.Forms.UserControl disControll)
        {
            (wait as UCWait).Parent = null;
            (wait as UCWait).Dispose();
            disControll.Enabled = true;
            ultraPanelOper.Enabled = true;
            disControll.BringToFront();
            Refresh();
        }


        /// <summary>
        /// Picks the first sheet from the backup type detected from the file name. Zvb and Zbk
        /// start a backup process (database restore, or full restore with a full-backup firm set).
        /// ZBk first asks for the restore mode. Zfm, Zfc and Zg2 run an upgrade import. An
        /// unreadable name or an unknown type shows a message and returns without showing the
        /// wizard.
        /// </summary>
        public static void ShowWizardRestoreBackup(string fileName)
       
        {
            FormSheetMain formSheet = new FormSheetMain();
            formSheet.orgInstance = new ManageOrgInstance();
            formSheet.OnlyBackupMode = true;
            ISheetSink ss=null;

            BackupFileType fileType;
            try
            {
                // The type lookup may throw for an unrecognised name; the exception message is
                // shown and the method returns.
                fileType = BakFileExt.GetTypeByFileName(fileName);
            }
            catch (Exception ex)
            {

                MsgBox.Show(ex.Message); return;
            }
            if (fileType == BackupFileType.Zvb)
            {
                ss = new UCBackupProcess(fileName, UCBackupProcess.Mode.Zvb, RestoreMode.DB, null).CreateSheetSink(formSheet.orgInstance, null);
            }
            else if (fileType == BackupFileType.ZBk)
            {
                ss = new UCBackRestMode(fileName).CreateSheetSink(formSheet.orgInstance, null);
            }
            else if (fileType == BackupFileType.Zbk)
            {
                // In this branch the process control is assigned directly as the sink, without
                // CreateSheetSink.
                ss = new UCBackupProcess(fileName, UCBackupProcess.Mode.Zbk, RestoreMode.FUll, 
                    new  BakFirms() { FullBackup = true }    );
            }
            else if (fileType == BackupFileType.Zfm || fileType == BackupFileType.Zfc || fileType == BackupFileType.Zg2)
            {
                var orgTable=ObjHelper.GetOrg.GetOrgListForLogin();
                // If any organisation already exists, the user must confirm with Yes; any other
                // answer disposes the form and abandons the import.
                if (orgTable.OrgShortList.Rows.Count > 0)
                {
                    var dlgRes= MsgBox.Show(WORes.UpdateRestQryFromCorp, Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRes != System.Windows.Forms.DialogResult.Yes)
                    {
                        formSheet.Dispose();
                        return;
                    }
                }
                ss = new UCWOUpgProcess(fileName, UpgMode.UpdateReport).CreateSheetSink(formSheet.orgInstance, null);
            }
            else
            {
                MsgBox.Show(string.Format("Невідомий формат файла {0}", fileName));
                return;
            }
            formSheet.currentSheet = ss;
            (ss as UserControl).Dock = DockStyle.Fill;
            (ss as UserControl).Parent = formSheet;
            // Only this entry point calls Activate on its first sheet before showing the dialog.
            ss.Activate(formSheet);
            formSheet.btnPrevious.Enabled = false;
            formSheet.ShowDialog();
            formSheet.Dispose();
        }

        /// <summary>
        /// Write-only. FormClosing overwrites the value whenever the instance still holds an
        /// organisation row.
        /// </summary>
        internal string RestoredEdrpou
        {
            set { edrpou = value; }
        }

        
        /// <summary>
        /// Opens the wizard for an existing organisation row in image-signing mode. The instance is
        /// given the row and a specific exit message, which Cancel later shows for confirmation.
        /// </summary>
        public static void ShowImgWizard(DataRow row)
        {
            FormSheetMain formSheet = new FormSheetMain();
            formSheet.orgInstance = new ManageOrgInstance();
            formSheet.orgInstance.OrgRow = row;
            formSheet.orgInstance.Exitstr = Properties.Resources.ExitStrOrgManageMess3;
            formSheet._ImgWizard = true;
            formSheet.OnlyBackupMode = false;
            formSheet.Text = WORes.MainCaptionImgSign;
            UCImgWay uc = new UCImgWay();
            formSheet.currentSheet = uc.CreateSheetSink(formSheet.orgInstance, null);
            uc.Dock = DockStyle.Fill;
            uc.Parent = formSheet;
            formSheet.btnPrevious.Enabled = false;
            formSheet.ShowDialog();
            formSheet.Dispose();
        }

        /// <summary>
        /// The sheet performs the step back itself. Image-choice sheets release their resources on
        /// leaving, and the current sheet is then found again among the form's controls.
        /// </summary>
        private void ultraBtPrevious_Click(object sender, EventArgs e)
        {
            if (currentSheet == null)
                return;

            if (currentSheet is UCWOCertQuery)
                btnProxy.Visible = false;
            if (currentSheet is UCWORstDoc)
                btnProxy.Visible = false;
            if (currentSheet is UCWOLic)
                btnProxy.Visible = false;

            this.currentSheet.PreviousSheet();
            if (currentSheet is UCImgChoose)
                (currentSheet as UCImgChoose).ReleaseResource();
            this.UpdateCurrentSheet();

        }

        /// <summary>
        /// Moves forward through the sheet, then decides whether to finish. On an export-options
        /// sheet the form simply closes; this check runs before UpdateCurrentSheet rescans the
        /// controls. The proxy button is hidden after every step, so a sheet that needs it must
        /// show it again through SetVisibleProxyButton.
        /// </summary>
        private void ultraBtNext_Click(object sender, EventArgs e)
        {
            if (currentSheet == null)
                return;

            if (currentSheet is UCWOCertQuery)
                btnProxy.Visible = false;
            if (currentSheet is UCWORstDoc)
                btnProxy.Visible = false;
            if (currentSheet is UCWOLic)
                btnProxy.Visible = false;

            this.currentSheet.NextSheet();

            if (currentSheet is UCWOLawBlanksExportOptions)
            {
                this.Close();
                return;
            }

            if (currentSheet is UCImgChoose)
                (currentSheet as UCImgChoose).ReleaseResource();
            this.UpdateCurrentSheet();

            if (currentSheet is UCWOCertQuery)
                btnProxy.Visible = false;

            if (currentSheet is UCWORstDoc)
                btnProxy.Visible = false;

            if (currentSheet is UCWOLic)
                btnProxy.Visible = false;

            btnProxy.Visible = false;

            // The save-and-close path runs after any step that marks the instance as savable or
            // finished. DialogResult is set to OK once saved: Mono closes a modal form as soon as
            // its DialogResult is set, and the closing releases the organisation's instance.
            if ((this.orgInstance.CanSave || this.orgInstance.WizardFinished))
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (this.orgInstance.CanSave)
                    {
                        object wait = ShowWait(Properties.Resources.SaveOrgDataStr, this.currentSheet as UserControl);
                        try
                        {
                            // The wait overlay is removed in the finally block even when the save
                            // throws. The exception then reaches the outer catch, is shown in a
                            // message box, and the form stays open.
                            this.orgInstance.SaveOrgInstance(true);
                        }
                        finally
                        {
                            HideWait(wait, this.currentSheet as UserControl);
                        }

                        // Certificates count as present when the instance's certificate table has
                        // at least one row.
                        _hasCertif = orgInstance.CertTable.Rows.Count > 0;        
                        // Сохраняем в настройки, последний путь к  сертификатам
                        if(!string.IsNullOrEmpty(orgInstance.CertPath))
                        {
                            SaveCertPath();
                        }
                    }
                    DialogResult = DialogResult.OK;
                    this.Close();


                }
                catch (Exception ex)
                {
                    // A failure leaves DialogResult unchanged, so the wizard stays on the current
                    // sheet.
                    MsgBox.Show(ex.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    // Closing runs FormClosing, whose ReleaseResource disposes and nulls the
                    // instance. So the instance may already be null here. Clearing CanSave stops a
                    // later Next from saving again.
                    if(this.orgInstance!=null)
                        this.orgInstance.CanSave = false;
                }
            }
        }
        /// <summary>
        /// Lets sheets press a wizard button from code. With checkBeforePerform, the call goes
        /// through the button's PerformClick, so the button itself decides whether to raise Click.
        /// Without it, the handler is called directly, whatever the button's state, with null event
        /// args. Unknown values do nothing.
        /// </summary>
        internal void PerformBtClickOperation(EMainSheetBt bt, bool checkBeforePerform)
        {
            switch (bt)
            {
                case EMainSheetBt.NextButton:
                    if (checkBeforePerform)
                        btnNext.PerformClick();
                    else
                        ultraBtNext_Click(btnNext, null);
                    break;
                case EMainSheetBt.PreviousButton:
                    if (checkBeforePerform)
                        btnPrevious.PerformClick();
                    else
                        ultraBtPrevious_Click(btnPrevious, null);
                    break;
                case EMainSheetBt.CancelButton:
                    if (checkBeforePerform)
                        btnCancel.PerformClick();
                    else
                        ultraBtCancel_Click(btnCancel, null);
                    break;
                case EMainSheetBt.HelpButton:
                    if (checkBeforePerform)
                        btnHelp.PerformClick();
                    else
                        ubtnHelp_Click(btnHelp, null);
                    break;

                default:
                    break;
            }   
        }
        
        private void ultraBtCancel_Click(object sender, EventArgs e)
        {
            // The export-options sheet closes at once. Any other sheet closes only after the user
            // confirms the instance's exit message with OK.
            if (currentSheet is UCWOLawBlanksExportOptions || MsgBox.Show(this, orgInstance.Exitstr, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (currentSheet is UCImgChoose)
                    (currentSheet as UCImgChoose).ReleaseResource();
                this.Close();
            }
        }
        /// <summary>
        /// The last control that implements ISheetSink and is not an UltraPanel becomes current, so
        /// a newly added sheet wins over earlier ones. Captions are then applied in rising
        /// precedence: backup or create first, then the blanks-only caption, and the image-signing
        /// caption last.
        /// </summary>
        internal void UpdateCurrentSheet()
        {
            foreach (System.Windows.Forms.Control ctrl in Controls)
            {
                if(!(ctrl is Infragistics.Win.Misc.UltraPanel) && ctrl is ISheetSink)
                    currentSheet = ctrl as ISheetSink;
            }
            // Backup mode keeps the create caption on the way-choice and upgrade-selection sheets.
            if (_OnlyBackupMode && !(currentSheet is UCWOWay) && !(currentSheet is UCWOUpgSelect))
                Text = WORes.MainCaptionBackup;
            else
                Text = WORes.MainCaptionCrtOrg;

            if (OrgInstance.OnlyBlanks)
                Text = Properties.Resources.ManageOrgBlanks;

            if (_ImgWizard)
                Text = WORes.MainCaptionImgSign;
        }

        /// <summary>
        /// Argument order is next first, then previous. The same order applies in
        /// SetVisibleOperation.
        /// </summary>
        internal void SetEnableOperation(bool next_oper,bool prev_oper)
        {
            this.btnPrevious.Enabled = prev_oper;
            this.btnNext.Enabled = next_oper;
        }
        internal void SetVisibleOperation(bool next_oper, bool prev_oper)
        {
            this.btnPrevious.Visible = prev_oper;
            this.btnNext.Visible = next_oper;
        }

        internal void SetVisibleProxyButton(bool show)
        {
            this.btnProxy.Visible = show;
        }

        internal void ShowHideCancelOperation(bool action)
        {
            this.btnCancel.Visible = action;
        }

        internal string NextButtonText
        {
            get
            {
                return this.btnNext.Text;
            }
            set
            {
                this.btnNext.Text = value;
            }
        }

        internal bool PrevButtonEnable
        {
            get
            {
                return this.btnPrevious.Enabled;
            }
            set
            {
                this.btnPrevious.Enabled=value;
            }
        }
        
        public ISheetSink CurrentSheet
        {
            get { return currentSheet; }
            set { currentSheet = value; }
        }
        
        public ManageOrgInstance OrgInstance
        {
            get { return this.orgInstance; }
            set { this.orgInstance = value; }
        }

        /// <summary>
        /// FormClosing cancels any close attempt while this is false, including the window's close
        /// box. The constructor sets it to true.
        /// </summary>
        public bool CanClose { get; set; }

        public void DisabledPreviousButton()
        { 
            this.btnPrevious.Enabled = false;
        }

        public void HideHelpButton()
        {
            this.btnHelp.Visible = false;
        }

        /// <summary>
        /// The order matters: the EDRPOU is read from the instance before ReleaseResource disposes
        /// it. Any close that is not an OK finish is reported as Cancel.
        /// </summary>
        private void FormSheetMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Закрываем форму мастера только если это разрешено 
            // например при работе из сейла не разрешается закрывать крестиком
            if (!this.CanClose)
            {
                e.Cancel = true;
                return;
            }

            //После того как закрылось окно мастера - нужно определить сейл это или блан
            if (this.orgInstance != null && this.OrgInstance.OrgDataTable != null && this.orgInstance.OrgDataTable.Rows.Count > 0)
            {
                // A null EDRPOU becomes an empty string. A non-empty DEPT is appended after a
                // colon: EDRPOU "12345678" with DEPT "2" yields "12345678:2", and a null EDRPOU
                // with DEPT "2" yields ":2".
                edrpou = this.orgInstance.OrgDataTable[0].IsEDRPOUNull() ? "" : this.orgInstance.OrgDataTable[0].EDRPOU;
                if (!string.IsNullOrEmpty(this.orgInstance.OrgDataTable[0]["DEPT"].ToString()))
                {
                    this.edrpou += ":" + this.orgInstance.OrgDataTable[0]["DEPT"].ToString();
                }
            }
            
            if (this.DialogResult != DialogResult.OK)
                this.DialogResult = DialogResult.Cancel;

            ReleaseResource();

        }

        /// <summary>
        /// F1 opens the same help as the Help button, for whichever sheet is current.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ubtnHelp_Click(null, null);
            }           
        }  

        /// <summary>
        /// Opens the topic of Creation.chm in the base directory that matches the type of the
        /// current sheet, or shows a message if that file is absent. Upgrade selection chooses its
        /// topic by GetIsCorp. A backup process chooses by its mode. Image sheets use UCOrg.chm
        /// instead, which is checked separately. A sheet type that is not listed opens nothing.
        /// </summary>
        private void ubtnHelp_Click(object sender, EventArgs e)
        {
            string prgPath =AppDomain.CurrentDomain.BaseDirectory + "help\\Creation.chm";
            if (!File.Exists(prgPath))
            {
                MsgBox.Show(WORes.HelpIsMissing, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (currentSheet is UCWOBoss)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_07.htm");
            else if (currentSheet is UCWOCertQuery)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_01.htm");
            else if (currentSheet is UCWOLawBlanks2)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_14.htm");
            else if (currentSheet is UCWONewPayer)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_05.htm");
            else if (currentSheet is UCWOOrg)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_06.htm");
            else if (currentSheet is UCWOSPD)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_08.htm");
            else if (currentSheet is UCWORstDoc)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_09.htm");
            else if (currentSheet is UCWORstTeldanex)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_10.htm");
            else if (currentSheet is UCWORstOther)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_11.htm");
            else if (currentSheet is UCWOWay)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_00.htm");
            else if (currentSheet is UCWOCertLoadFromDisc)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_02.htm");
            else if (currentSheet is UCWOEMail)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_03.htm");
            else if (currentSheet is UCWOTypeLawBlanks)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_13.htm");
            else if (currentSheet is UCWOUpgSelect)
            {
                UCWOUpgSelect uc = currentSheet as UCWOUpgSelect;
                if(uc != null && uc.GetIsCorp())
                    Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_19.htm");
                else
                    Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_18.htm");
            }
            else if (currentSheet is UCBackRestMode)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_17.htm");
            
            // This check runs even after the chain above has matched. The early return keeps the
            // later checks from running for backup-process sheets.
            if(currentSheet is UCBackupProcess)
            {
                if((currentSheet as UCBackupProcess).BkMode == UCBackupProcess.Mode.FbMiveno)
                    Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_20.htm");
                else
                    Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_17.htm");

                return;
            }

            if (currentSheet is UCWOBackRestSelect)
            {
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "creation_00.htm#creation_3");
                return;
            }

            if(currentSheet is UCWOSignSett)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_04.htm");
            else if(currentSheet is UCWOLic)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_12.htm");
            else if(currentSheet is UCWOFinal)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_15.htm");
            else if (currentSheet is UCWOMailTest)
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "Creation_145.htm");
            else if(currentSheet is UCImgWay || currentSheet is UCImgLoad || currentSheet is UCImgChoose)
            {
                prgPath = AppDomain.CurrentDomain.BaseDirectory + "help\\UCOrg.chm";
                if (!File.Exists(prgPath))
                {
                    MsgBox.Show(WORes.HelpIsMissing, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Help.ShowHelp(this, prgPath, HelpNavigator.Topic, "sprorg_podp.htm");
            }

        }

        /// <summary>
        /// Walks the chain of previous sheets starting at the current one and releases each. The
        /// link is read before release, so releasing a sheet cannot break the walk. Afterwards the
        /// current sheet and the instance are dropped, and a second call finds both null. Each
        /// sheet must implement ISheetSinkProvider, because the casts are not checked.
        /// </summary>
        public void ReleaseResource()
        {
            ISheetSink elder = this.currentSheet;
            while (elder != null)
            {
                ISheetSink iterElder = elder;

                elder = (elder as ISheetSinkProvider).PreviousSheet;

                (iterElder as ISheetSinkProvider).ReleaseResource();
            }

            if (currentSheet != null)
            {
                (currentSheet as ISheetSinkProvider).ReleaseResource();
                currentSheet = null;
            }

            if (this.orgInstance != null)
            {
                this.orgInstance.Dispose();
                this.orgInstance = null;
            }

        }

        /// <summary>
        /// Loads the configuration and proxy settings of the logged-in user and opens the proxy
        /// dialog with them. The dialog receives the proxy description by reference.
        /// </summary>
        private void ubtnProxy_Click(object sender, EventArgs e)
        {
            IUser user = MELVILIAEnvironment.GetObject<IUser>();
            UsersDS.UserDataTable config = user.GetUserData((int)Globals.UserID);
            UserProxyDesc pe = user.GetUserProxy(Globals.UserID);
            ProxySettingsDialog.Call(config, ref pe);
           
        }

        /// <summary>
        /// Remembers the certificate folder only if it holds at least one file with the sk, key,
        /// dat or zs2 extension. The key joins the first organisation row's EDRPOU, so EDRPOU
        /// 12345678 gives SKEYPATH12345678. An existing entry is overwritten. The store is named
        /// after the Globals type.
        /// </summary>
        private void SaveCertPath()
        {
            string certPath = orgInstance.CertPath;
            ZvitDirInfo dirInfo = new ZvitDirInfo(certPath);
            FileInfo[] fiSK = dirInfo.GetFiles("*.sk");
            FileInfo[] fiKey = dirInfo.GetFiles("*.key");
            FileInfo[] fiDat = dirInfo.GetFiles("*.dat");
            FileInfo[] fiZs2 = dirInfo.GetFiles("*.zs2");
            if (fiSK.Length != 0 || fiKey.Length != 0 || fiDat.Length != 0 || fiZs2.Length != 0)
            {
                var config = ZvitClientInterface.UserConfig.GetConfig(typeof(Globals).Name);
                string ConfsKey = "SKEYPATH" + orgInstance.OrgDataTable.Rows[0]["EDRPOU"].ToString();
                if (!config.ContainsKey(ConfsKey))
                    config.Add(ConfsKey, certPath);
                else config[ConfsKey] = certPath;

                ZvitClientInterface.UserConfig.SaveConfig(typeof(Globals).Name, config);
            }

        }

        /// <summary>
        /// Moves keyboard focus to the chosen button; unknown values do nothing.
        /// </summary>
        public void SelectButton(EMainSheetBt button)
        {
            switch (button)
            {
                case EMainSheetBt.NextButton:
                    btnNext.Select();
                    break;
                case EMainSheetBt.PreviousButton:
                    btnPrevious.Select();
                    break;
                case EMainSheetBt.CancelButton:
                    btnCancel.Select();
                    break;
                case EMainSheetBt.HelpButton:
                    btnHelp.Select();
                    break;
                default:
                    break;
            }          
        }
        
        /// <summary>
        /// Only drops the references to the sheet and the instance; their release happens in
        /// ReleaseResource during FormClosing. The designer components are disposed only on an
        /// explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.currentSheet = null;
            orgInstance = null;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  
        /// <summary>
        /// Designer-created container and controls: the raised panel holds all five buttons, and
        /// the sheets are docked over the rest of the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private SimpleButton btnCancel;
        private SimpleButton btnProxy;

        /// <summary>
        /// Builds the button panel from resources, wires every button's Click to its handler, and
        /// hooks FormClosing. The form gets a fixed dialog border with no minimise or maximise box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSheetMain));
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnProxy = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            this.ultraPanelOper.ClientArea.Controls.Add(this.btnNext);
            this.ultraPanelOper.ClientArea.Controls.Add(this.btnPrevious);
            this.ultraPanelOper.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanelOper.ClientArea.Controls.Add(this.btnProxy);
            this.ultraPanelOper.ClientArea.Controls.Add(this.btnHelp);
            resources.ApplyResources(this.ultraPanelOper, "ultraPanelOper");
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnHelp.Appearance.Font")));
            this.btnHelp.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
            // 
            // btnProxy
            // 
            this.btnProxy.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton1.Appearance.Font2")));
            this.btnProxy.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnProxy, "btnProxy");
            this.btnProxy.Name = "btnProxy";
            this.btnProxy.Click += new System.EventHandler(this.ubtnProxy_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton1.Appearance.Font1")));
            this.btnCancel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.ultraBtCancel_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton1.Appearance.Font")));
            this.btnPrevious.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Click += new System.EventHandler(this.ultraBtPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton2.Appearance.Font")));
            this.btnNext.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new System.EventHandler(this.ultraBtNext_Click);
            // 
            // FormSheetMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanelOper);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSheetMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSheetMain_FormClosing);
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The Next, Previous and Help buttons. Sheets drive them through SetEnableOperation,
        /// SetVisibleOperation, NextButtonText, PrevButtonEnable and SelectButton.
        /// </summary>
        private SimpleButton btnHelp;
        private SimpleButton btnNext;
        private SimpleButton btnPrevious;
        #endregion
    }
}
