/*
 * This control is a wizard page where the user picks how an organization configuration is set up:
 * create a new one, copy from a backup, or upgrade from an existing MIVENO installation folder (by
 * a db\zvit.fdb file, or by an Oracle connection read from config\global.xml). The constructor
 * decides which choices are shown or enabled, from the interop mode, the user's rights and the
 * DBMS kind reported by IUpgFromPrev. The host calls CreateSheetSink first to bind the shared
 * ManageOrgInstance and the previous page. NextSheet then builds the page for the checked option,
 * hands it the same orgInstance with this page as its previous one, and activates it in the host
 * FormSheetMain. PreviousSheet goes back to the stored page, and ReleaseResource drops both
 * references and disposes the control.
 */
using MELVILIA;
using MELVILIA.Config;
using MELVILIA.Document;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Backup;

namespace EvreTix.Org.Wizard
{
    /// <summary>
    /// The class is both the provider and the sink, so CreateSheetSink binds state and returns this
    /// same instance rather than a new object.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class UCWOWay : UserControl, ISheetSinkProvider, ISheetSink
    {
        // ссылка на предыдущий экран.
        private ISheetSink previousSheet;

        // создание организации.
        private ManageOrgInstance orgInstance;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.HelpProvider hpWay;
        private System.Windows.Forms.OpenFileDialog ofdBackup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.RadioButton rbNew;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.RadioButton rbBackup;
        private System.Windows.Forms.RadioButton rbFbMiveno;
        private Infragistics.Win.Misc.UltraLabel lblFbMivenoInfo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceLanguage;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel lblOraMiveno;
        private System.Windows.Forms.RadioButton rbOraMiveno;

        public UCWOWay()
        {
            InitializeComponent();
            // The help file is located relative to the application base directory, and F1 on this
            // page opens the topic whose id is "50".
            this.hpWay.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.chm";
            this.hpWay.SetHelpNavigator(this, HelpNavigator.TopicId);
            this.hpWay.SetHelpKeyword(this, "50");
            IUpgFromPrev up_from_prev = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IUpgFromPrev)) as IUpgFromPrev;
            // The upgrade-from-folder option is usable only when the current database is Oracle or
            // PostgreSQL; Activate recomputes this each time the page is shown.
            rbFbMiveno.Enabled = up_from_prev.IsORA() || up_from_prev.IsPg();
            // The Oracle-source option and its caption are shown only on PostgreSQL.
            rbOraMiveno.Visible = up_from_prev.IsPg(); // для PG добавить возможность обновления из ORACLE
            lblOraMiveno.Visible = up_from_prev.IsPg();
            IUser user = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IUser)) as IUser;
            // In read-only interop mode all upgrade options and the language selector are hidden,
            // and only the informational ultraLabel7 is shown.
            if (Client.Globals.InteropMode == PrgInteropMode.IMReadOnly)
            {
                ultraLabel1.UseAppStyling = false;
                rbFbMiveno.Visible = false;
                lblFbMivenoInfo.Visible = false;
                rbOraMiveno.Visible = false;
                lblOraMiveno.Visible = false;
                uceLanguage.Visible = false;
                ultraLabel4.Visible = false;
                ultraLabel7.Visible = true;
                int last_miveno_ver = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IBackup)) as IBackup).GetLastMivenoVer();
                // A value of zero or less means no version is known, so the label text is left as
                // is.
                if (last_miveno_ver > 0)
                {
                    Version ver = ConvertInt32ToVersion(last_miveno_ver);
                    // The version is prepended as major.minor(2 digits).build(3 digits); for
                    // example 921000 becomes Version(9,21,0) and is shown as "9.21.000".
                    ultraLabel7.Text = String.Format("Необхідна версія програми MIVENO не вище {0}.\r\n", String.Format("{0:D}.{1:D2}.{2:D3}", ver.Major, ver.Minor, ver.Build)) + ultraLabel7.Text;
                }
            }
            else
            {
                // если не администратор, то прячем радиокнопку - создать организацию.
                if (!Client.Globals.IsAdministrator())
                {
                    // Creating a new organization needs the schedule, config and interop
                    // subsystems, while loading from backup needs schedule and backup.
                    bool can_new = user.CheckUserCanCreateBackupOrg(Client.Globals.UserID, SubSystems.DS_999_SCHEDULE | SubSystems.DS_999_CONFIG | SubSystems.DS_999_INTEROP);
                    bool can_load = user.CheckUserCanCreateBackupOrg(Client.Globals.UserID, SubSystems.DS_999_SCHEDULE | SubSystems.DS_15_BACKUP);
                    // The chained assignment makes each option and its captions visible, and
                    // checks it, only when the matching right is granted.
                    rbNew.Visible = ultraLabel5.Visible = ultraLabel2.Visible = rbNew.Checked = can_new;
                    rbBackup.Visible = ultraLabel6.Visible = rbBackup.Checked = can_load;
                    if (can_new && can_load)
                    {
                        rbNew.Checked = true;
                    }
                    rbFbMiveno.Visible = false;
                    lblFbMivenoInfo.Visible = false;
                    rbOraMiveno.Visible = false;
                    lblOraMiveno.Visible = false;
                }
                else if (Client.Globals.TELDANEXArm)
                {
                    rbFbMiveno.Visible = false;
                    lblFbMivenoInfo.Visible = false;
                    rbOraMiveno.Visible = false;
                    lblOraMiveno.Visible = false;
                    // The backup caption's version requirement is swapped by text replacement; if
                    // the resource text lacks that phrase, the label stays unchanged.
                    ultraLabel6.Text = ultraLabel6.Text.Replace("Бест-Звіт Плюс не нижче 9.21.000.", "АРМ ЗВІТ СТРАХУВАЛЬНИКА 9.29.000.");
                }
            }
        }

        /// <summary>
        /// The host must call this before NextSheet, which does nothing while orgInstance is null;
        /// the language combo is reset to its first item each time.
        /// </summary>
        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            previousSheet = prev_sheet;
            orgInstance = org_instance;
            uceLanguage.SelectedIndex = 0;
            return this;
        }

        void ISheetSink.NextSheet()
        {
            if (orgInstance == null)
                return;

            ISheetSink next_sheet = null;
            // Only the first checked option in this order is acted upon; every branch passes this
            // as the previous page so Back returns here.
            if (rbNew.Checked)
            {
                // выбрали - создать новую конфигурацию.
                if (Client.Globals.TELDANEXArm)
                {
                    // для ПФУ новая конфигурация сразу создается на странице платника.
                    orgInstance.MailTable.Clear();
                    // The mail, address and organization tables are emptied, and then one blank
                    // organization row is added for the payer page to fill in.
                    orgInstance.HasEmail = false;
                    orgInstance.OrgAdrTelDataTable.Clear();
                    orgInstance.OrgAdrDataTable.Clear();
                    orgInstance.OrgDataTable.Clear();
                    if (orgInstance.OrgDataTable.Rows.Count == 0)
                    {
                        DataRow row = orgInstance.OrgDataTable.NewRow();
                        orgInstance.OrgDataTable.Rows.Add(row);
                    }
                    orgInstance.IsFromCert = false;
                    orgInstance.IsJur = true;
                    next_sheet = ((ISheetSinkProvider)new UCWONewPayer()).CreateSheetSink(orgInstance, this);
                }
                else
                {
                    next_sheet = ((ISheetSinkProvider)new UCWOCertQuery()).CreateSheetSink(orgInstance, this);
                }              
            }
            else if (rbBackup.Checked)
            {
                // выбрали - создать новую конфигурацию как копию одной из имеющихся.
                // для тех организаций, которые экспортировались ранее.
                // для тех организаций, которые загружены через бэкап.
                // для тех организаций, которые первоначально установлены.
                next_sheet = ((ISheetSinkProvider)new UCWOBackRestSelect(false)).CreateSheetSink(orgInstance, this);
            }
            else if (rbFbMiveno.Checked)
            {
                // Cancelling the folder dialog leaves the user on this page.
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    fbd.Dispose();
                    return;
                }
                string path = fbd.SelectedPath;
                fbd.Dispose();
                string connection_str = Path.Combine(path, "db\\zvit.fdb");
                // If db\zvit.fdb is not under the chosen folder, the method returns with no
                // message and stays on this page.
                if (!File.Exists(connection_str))
                    return;
                IUpgFromPrev upgFromPrev = MELVILIAEnvironment.GetObject<IUpgFromPrev>();
                string login = null;
                string password = null;
                // Superuser credentials are asked for only on PostgreSQL; otherwise login and
                // password reach UCBackupProcess as null.
                if (upgFromPrev.IsPg())
                {
                    using (FormAuthSuperuser authSuperuserForm = new FormAuthSuperuser(login, password))
                    {
                        if (authSuperuserForm.ShowDialog(this) != DialogResult.OK)
                            return;
                        login = authSuperuserForm.Login;
                        password = authSuperuserForm.Password;
                    }
                }
                next_sheet = ((ISheetSinkProvider)new UCBackupProcess(connection_str, UCBackupProcess.Mode.FbMiveno, login, password)).CreateSheetSink(orgInstance, this);
            }
            else if (rbOraMiveno.Checked)
            {
                string path = null;
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                    if (fbd.ShowDialog() != DialogResult.OK)
                        return;
                    path = fbd.SelectedPath;
                }
                // The chosen folder must contain config\global.xml; otherwise a message is shown
                // and the page stays.
                string conf_file = Path.Combine(path, "config\\global.xml");
                if (!File.Exists(conf_file))
                {
                    MsgBox.Show("Не знайдено файл конфігурації global.xml. Оберіть каталог з встановленною програмою.");
                    return;
                }
                byte[] data = null;
                // FileShare.ReadWrite allows the file to be read even while another process has it
                // open for writing; the whole file is loaded into a byte buffer.
                using (FileStream fs = new FileStream(conf_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    data = new byte[fs.Length];
                    fs.Read(data, 0, data.Length);
                }
                string dbms;
                string connection_str;
                // GetConnectionSettings parses the buffer into a DBMS name and a connection
                // string; a parse failure shows a message and aborts.
                if (!MELVILIAEnvironment.GetObject<IGlobalConfig>().GetConnectionSettings(data, out dbms, out connection_str))
                {
                    MsgBox.Show("Помилка розбору файла конфігурації global.xml. Оберіть каталог з встановленною програмою.");
                    return;
                }
                // The comparison ignores case, so "ora" is accepted as well; any other DBMS is
                // rejected.
                if (String.Compare(dbms, "ORA", true) != 0)
                {
                    MsgBox.Show("Оберіть каталог з встановленною програмою на базі Oracle.");
                    return;
                }
                string login = null;
                string password = null;
                // This branch always requires superuser credentials; cancelling the dialog aborts
                // the transition.
                using (FormAuthSuperuser authSuperuserForm = new FormAuthSuperuser(login, password))
                {
                    if (authSuperuserForm.ShowDialog(this) != DialogResult.OK)
                        return;
                    login = authSuperuserForm.Login;
                    password = authSuperuserForm.Password;
                }
                next_sheet = ((ISheetSinkProvider)new UCBackupProcess(connection_str, UCBackupProcess.Mode.OraMiveno, login, password)).CreateSheetSink(orgInstance, this);
            }
            // next_sheet stays null only when no option is checked, for example when neither right
            // was granted.
            if (next_sheet != null)
                next_sheet.Activate(this.Parent as FormSheetMain);
        }

        void ISheetSink.PreviousSheet()
        {
            // With no stored previous page, Back does nothing.
            if (previousSheet == null)
                return;
            previousSheet.Activate(this.Parent as FormSheetMain);
        }

        void ISheetSink.Activate(FormSheetMain parent_form)
        {
            // очищаем контейнер от любых элементов, реализующих ISheetSink - перед заполнением контейнера.
            foreach (Control c in parent_form.Controls)
            {
                if (c is ISheetSink && !(c is Infragistics.Win.Misc.UltraPanel))
                {
                    parent_form.Controls.Remove(c);
                    break;
                }
            }
            // Setting Parent adds this page to the host's Controls, and Fill docking makes it
            // occupy the area just freed.
            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;
            parent_form.SetEnableOperation(true, false);
            parent_form.ShowHideCancelOperation(true);
            IUpgFromPrev up_from_prev = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IUpgFromPrev)) as IUpgFromPrev;
            // This is rechecked on each activation, so returning to the page reflects the current
            // DBMS kind.
            rbFbMiveno.Enabled = up_from_prev.IsORA() || up_from_prev.IsPg(); 
            this.Show();
        }

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get
            {
                return previousSheet;
            }
        }

        /// <summary>
        /// References are cleared before Dispose so this disposed page does not keep the org
        /// instance or the previous page reachable.
        /// </summary>
        public void ReleaseResource()
        {
            this.orgInstance = null;
            this.previousSheet = null;
            this.Dispose();
        }

        /// <summary>
        /// Перевод версии приложения из числового формата в формат major.minor.build
        /// Конвертация используется для перевода версии приложения из БД
        /// </summary>
        /// <param name="convVerVal">Конвертируемая версия в числовом формате</param>
        /// <returns>Версия выраженная как major.minor.build в формате типа Version</returns>
        private Version ConvertInt32ToVersion(int convVerVal)
        {
            string intMajor = String.Empty;
            string intMinor = String.Empty;
            string intVer = String.Empty;
            // Six-digit values split 1-2-3 and all others split 2-2-3; for example 1002003 gives
            // "10", "02", "003", which becomes Version(10,2,3).
            if (convVerVal.ToString().Length == 6)
            {
                intMajor = convVerVal.ToString().Substring(0, 1);
                intMinor = convVerVal.ToString().Substring(1, 2);
                intVer = convVerVal.ToString().Substring(3, 3);
            }
            else
            {
                intMajor = convVerVal.ToString().Substring(0, 2);
                intMinor = convVerVal.ToString().Substring(2, 2);
                intVer = convVerVal.ToString().Substring(4, 3);
            }
            int major;
            if (int.TryParse(intMajor, out major))
            {
                int minor;
                if (int.TryParse(intMinor, out minor))
                {
                    int ver;
                    if (int.TryParse(intVer, out ver))
                    {
                        return new Version(major, minor, ver);
                    }
                }
            }
            // Returned when any of the three parts fails to parse.
            return new Version(9, 0, 1);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, positions and help flags come from the resource file; rbNew starts checked, and
        /// uceLanguage gets two items with data values 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOWay));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.hpWay = new System.Windows.Forms.HelpProvider();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.rbNew = new System.Windows.Forms.RadioButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.rbBackup = new System.Windows.Forms.RadioButton();
            this.rbFbMiveno = new System.Windows.Forms.RadioButton();
            this.lblFbMivenoInfo = new Infragistics.Win.Misc.UltraLabel();
            this.uceLanguage = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblOraMiveno = new Infragistics.Win.Misc.UltraLabel();
            this.rbOraMiveno = new System.Windows.Forms.RadioButton();
            this.ofdBackup = new System.Windows.Forms.OpenFileDialog();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceLanguage)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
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
            this.hpWay.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.hpWay.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.hpWay.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.hpWay.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
            this.pictureBox1.TabStop = false;
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Padding = new System.Drawing.Size(20, 3);
            this.hpWay.SetShowHelp(this.ultraLabel5, ((bool)(resources.GetObject("ultraLabel5.ShowHelp"))));
            // 
            // rbNew
            // 
            resources.ApplyResources(this.rbNew, "rbNew");
            this.rbNew.Checked = true;
            this.rbNew.Name = "rbNew";
            this.hpWay.SetShowHelp(this.rbNew, ((bool)(resources.GetObject("rbNew.ShowHelp"))));
            this.rbNew.TabStop = true;
            this.rbNew.UseVisualStyleBackColor = true;
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Padding = new System.Drawing.Size(20, 3);
            this.hpWay.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Padding = new System.Drawing.Size(20, 3);
            this.hpWay.SetShowHelp(this.ultraLabel7, ((bool)(resources.GetObject("ultraLabel7.ShowHelp"))));
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Padding = new System.Drawing.Size(20, 3);
            this.hpWay.SetShowHelp(this.ultraLabel6, ((bool)(resources.GetObject("ultraLabel6.ShowHelp"))));
            // 
            // rbBackup
            // 
            resources.ApplyResources(this.rbBackup, "rbBackup");
            this.rbBackup.Name = "rbBackup";
            this.hpWay.SetShowHelp(this.rbBackup, ((bool)(resources.GetObject("rbBackup.ShowHelp"))));
            this.rbBackup.TabStop = true;
            this.rbBackup.UseVisualStyleBackColor = true;
            // 
            // rbFbMiveno
            // 
            resources.ApplyResources(this.rbFbMiveno, "rbFbMiveno");
            this.rbFbMiveno.Name = "rbFbMiveno";
            this.hpWay.SetShowHelp(this.rbFbMiveno, ((bool)(resources.GetObject("rbFbMiveno.ShowHelp"))));
            this.rbFbMiveno.TabStop = true;
            this.rbFbMiveno.UseVisualStyleBackColor = true;
            // 
            // lblFbMivenoInfo
            // 
            resources.ApplyResources(this.lblFbMivenoInfo, "lblFbMivenoInfo");
            this.lblFbMivenoInfo.Name = "lblFbMivenoInfo";
            this.lblFbMivenoInfo.Padding = new System.Drawing.Size(20, 3);
            this.hpWay.SetShowHelp(this.lblFbMivenoInfo, ((bool)(resources.GetObject("lblFbMivenoInfo.ShowHelp"))));
            // 
            // uceLanguage
            // 
            this.uceLanguage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.uceLanguage, "uceLanguage");
            valueListItem1.DataValue = 0;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = 1;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.uceLanguage.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uceLanguage.Name = "uceLanguage";
            this.hpWay.SetShowHelp(this.uceLanguage, ((bool)(resources.GetObject("uceLanguage.ShowHelp"))));
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.hpWay.SetShowHelp(this.ultraLabel4, ((bool)(resources.GetObject("ultraLabel4.ShowHelp"))));
            // 
            // lblOraMiveno
            // 
            resources.ApplyResources(this.lblOraMiveno, "lblOraMiveno");
            this.lblOraMiveno.Name = "lblOraMiveno";
            this.lblOraMiveno.Padding = new System.Drawing.Size(20, 3);
            this.hpWay.SetShowHelp(this.lblOraMiveno, ((bool)(resources.GetObject("lblOraMiveno.ShowHelp"))));
            // 
            // rbOraMiveno
            // 
            resources.ApplyResources(this.rbOraMiveno, "rbOraMiveno");
            this.rbOraMiveno.Name = "rbOraMiveno";
            this.hpWay.SetShowHelp(this.rbOraMiveno, ((bool)(resources.GetObject("rbOraMiveno.ShowHelp"))));
            this.rbOraMiveno.TabStop = true;
            this.rbOraMiveno.UseVisualStyleBackColor = true;
            // 
            // ofdBackup
            // 
            resources.ApplyResources(this.ofdBackup, "ofdBackup");
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.uceLanguage);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel4);
            // 
            // ultraPanel2
            // 
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // UCWOWay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.lblOraMiveno);
            this.Controls.Add(this.rbOraMiveno);
            this.Controls.Add(this.lblFbMivenoInfo);
            this.Controls.Add(this.rbFbMiveno);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.rbBackup);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.rbNew);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.pictureBox1);
            this.hpWay.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UCWOWay";
            this.hpWay.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceLanguage)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
