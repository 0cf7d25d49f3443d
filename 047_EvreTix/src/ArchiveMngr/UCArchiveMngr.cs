/*
 * Manages the current firm's archive databases inside a tab. The grid lists archive records from
 * the history service. The user can attach existing archive files, delete records, switch a record
 * between connected and disconnected, and set up and start period archiving. Run checks the
 * connection type, reuses or creates one instance per main window and activates it. Most handlers
 * change state and then call UpdateMenu, which recomputes button states from the checkbox,
 * ParamsChanged, the path and period fields and the active grid row. Settings move between the
 * controls and the history service through LoadSettings and SaveSettings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using DevExpress.XtraEditors;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using ZvitInterface;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Text;
using MELVILIA.Config;
using ZvitInterface.Archive;
using Infragistics.Win;

namespace EvreTix.ArchiveMngr
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCArchiveMngr : UserControl, ITabUserControl, ITabUserControl2
    {
        /// <summary>
        /// Shared by all instances. Run assigns it before it creates an instance, and the
        /// constructor reads it for the subsystem color, so it must be set before any instance is
        /// constructed.
        /// </summary>
        public static IMainWindow _MainWindow;
        private string _caption = "Архівування документів";
        /// <summary>
        /// Both service objects are fetched when the field initializers run, which happens before
        /// the constructor body and so before LoadSettings uses RDHist.
        /// </summary>
        IArchive Arc = MELVILIAEnvironment.GetObject<IArchive>();
        IRDHistory RDHist = MELVILIAEnvironment.GetObject<IRDHistory>();

        /// <summary>
        /// ARCH_IDENT of the active data row as text. It is null when GetActiveDataRow finds no
        /// data row.
        /// </summary>
        private string CurArch_IDENT
        {
            get
            {
                var row = GetActiveDataRow();

                if (row != null)
                {
                    return row["ARCH_IDENT"].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Maps the combo's position to DivideTypes by adding one. Index 0 (data value "1") gives 1
        /// and index 2 gives 3. With nothing selected, index -1 gives 0, because an int-to-enum
        /// cast does not check the range and so does not throw.
        /// </summary>
        private DivideTypes DivType
        {
            get
            {
                DivideTypes dt = DivideTypes.Month;

                try
                {
                    dt = (DivideTypes)(uCmbPeriod.SelectedIndex + 1);
                }
                catch
                { }
                return dt;
            }
        }

        /// <summary>
        /// Computed once in the constructor. When false, the top and bottom panels stay hidden and
        /// UpdateMenu returns at once.
        /// </summary>
        private bool _IsEzvitDirContainsAppServer;

        /// <summary>
        /// Set by choosing a different folder or by any period change. Cleared by SaveSettings, and
        /// by LoadSettings when it restores a saved period. It gates the start button and the
        /// prompt in CloseQuery.
        /// </summary>
        private bool ParamsChanged = false;
        /// <summary>
        /// True when either field is missing: the path is empty or whitespace, or no period item is
        /// selected.
        /// </summary>
        private bool ParamsAreClear
        {
            get
            {
                return string.IsNullOrEmpty(uTEPath.Text.Trim()) || uCmbPeriod.SelectedIndex == -1;
            }
        }

        /// <summary>
        /// Captions for uBtnAct. UpdateMenu picks one from the active row's ARCH_STATUS.
        /// </summary>
        private string ConnectSTR = "Підключити";
        private string DisConnectSTR = "Відключити";

        /// <summary>
        /// Set for the whole of uBtStart_Click so that CloseQuery refuses to close the tab while
        /// archiving is being prepared or run.
        /// </summary>
        bool _lockClose;

        public UCArchiveMngr()
        {
            InitializeComponent();
            // The shared button styling is applied only when the program is not running in Dll
            // interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.Dll)
            {
                Common.UI.CustomControls.SetButtonsStyle(this.uBtStart, this.uBtnDel, this.uBtnAdd);
            }
                      

            // Management panels are shown only when MELVILIA.AppServer.exe sits in the same folder as
            // this assembly.
            _IsEzvitDirContainsAppServer = File.Exists(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "MELVILIA.AppServer.exe"));
           
            // Hiding both panels removes the archiving settings and the add, delete and connect
            // buttons. The grid stays visible.
            panelTop.Visible = panelBottom.Visible = _IsEzvitDirContainsAppServer;
            // Starts disabled. UpdateMenu enables it whenever uChAuto is checked.
            this.ultraGroupBox1.Enabled = false;

            // Reads the static _MainWindow, which Run has already set.
            this.zvitColorLabel1.Appearance.BackColor = _MainWindow.GetSubSysColor(SubSystems.DocumentFlows);
            
            // Runs after InitializeComponent because it writes into the controls. Checking uChAuto
            // here raises CheckedChanged, which ends in UpdateMenu.
            LoadSettings();

            // Lets the history service reconcile the stored archive statuses for the current firm
            // before the grid is first filled.
            RDHist.CheckArchivesAndChangeStatuses(Client.Globals.CurrentFirm);
        }

        /// <summary>
        /// Returns false in two cases, because &amp;&amp; binds tighter than ||. The first is no
        /// current connection while isGlobalFB is false. The second is a current connection whose
        /// type is "ORA" or "PG", in any letter case. For example, a connection of type "pg" gives
        /// false, and no connection with isGlobalFB true gives true.
        /// </summary>
        public static bool CheckConnection()
        {
            bool res = true;
            var si = MELVILIAEnvironment.GetObject<IStartupConnect>();
            var curCon = si.CurrentConnect;
            if (curCon == null && !si.isGlobalFB || curCon != null && (curCon.ConnectionType.ToUpper().Equals("ORA") || curCon.ConnectionType.ToUpper().Equals("PG")))
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Keeps one instance per main window. It scans TabUserControls for an existing
        /// UCArchiveMngr and creates and links a new one only if none is found. It then activates
        /// the control and applies the subsystem color.
        /// </summary>
        public static void Run(IMainWindow w)
        {

            if (!CheckConnection())
            {
                MsgBox.Show("Модуль використовується лише при СУБД Firebird");
                return;
            }
            // Assigned before new UCArchiveMngr() below, because the constructor reads it.
            _MainWindow = w;
            System.Windows.Forms.UserControl uc = null;
            foreach (System.Windows.Forms.UserControl _uc in w.TabUserControls)
                if (_uc is UCArchiveMngr)
                {
                    uc = _uc;
                    break;
                }

            if (uc == null)
            {
                uc = new UCArchiveMngr();
                w.LinkControl(uc);
            }

            w.ActivateControl(uc);
            w.ApplySubSysSubColor(SubSystems.DocumentFlows, uc);
        }

        #region ITabUserControl Members

        public string Caption
        {
            get
            {
                return this._caption;
            }
            set
            {
                this._caption = value;
            }
        }


        #endregion

        #region ITabUserControl2 Members

        /// <summary>
        /// Returning false keeps the tab open. The checks run in order: the archiving lock first.
        /// Next, with auto archiving checked and changed settings that are incomplete, it shows a
        /// message and blocks. With changed settings that are complete, it offers to start
        /// archiving.
        /// </summary>
        public bool CloseQuery()
        {
            if (_lockClose)
                return false;

            if (ParamsChanged && ParamsAreClear && uChAuto.Checked)
            {
                MsgBox.Show("Будь ласка заповніть всі необхідні налаштування");
                return false;
            }
            if (ParamsChanged && !ParamsAreClear && uChAuto.Checked)
            {
                if (MsgBox.Show("Ви бажаєте розпочати архівування згідно введених налаштувань?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Starts archiving with null sender and args, which the handler never reads.
                    // The tab stays open while it runs.
                    uBtStart_Click(null, null);
                    return false;
                }
                if (!uChAuto.Checked)
                {
                    ClearParams();
                    SaveSettings();
                }
            }
            return true;
        }

        /// <summary>
        /// Reloads the grid from the history service, then recomputes the button states for the new
        /// rows.
        /// </summary>
        public void RefreshView()
        {
            RefreshArchives();
            UpdateMenu();
        }


        #endregion

        #region Settings

        private void SaveSettings()
        {
            // The combo's DataValue strings become the stored number. "Квартал" holds "2" and is
            // saved as 2, and no selection is saved as -1.
            int period = uCmbPeriod.SelectedItem != null ? Convert.ToInt32(uCmbPeriod.SelectedItem.DataValue) : -1;
            RDHist.SaveAutoArchiveParams(Client.Globals.CurrentFirm, uChAuto.Checked, uTEPath.Text.Trim(), period);
            // Saved values no longer count as pending changes, so the start button and the close
            // prompt stop reacting to them.
            ParamsChanged = false;
        }

        private void LoadSettings()
        {
            uChAuto.Checked = RDHist.CheckAutoArchiveIsOn(Client.Globals.CurrentFirm);
            uTEPath.Text = RDHist.GetAutoArchivePath(Client.Globals.CurrentFirm);
            var period = RDHist.GetAutoArchivePeriod(Client.Globals.CurrentFirm);
            // -1 means no period was saved, so the combo stays unselected and ParamsAreClear stays
            // true.
            if (period != -1)
            {
                foreach (var item in uCmbPeriod.Items)
                {
                    if (Convert.ToInt32(item.DataValue) == period)
                    {
                        uCmbPeriod.SelectedItem = item;
                        // Setting SelectedItem raises ValueChanged, which sets ParamsChanged. This
                        // reset keeps loaded values from counting as a user edit.
                        ParamsChanged = false;
                        break;
                    }
                }
            }
        }
        #endregion
        #region Archive Actions

        /// <summary>
        /// Removes the progress control that StartCreateArchive put into panel3, then reloads the
        /// grid.
        /// </summary>
        private void ClearProgress()
        {
            this.panel3.Visible = false;
            this.panel3.Controls.Clear();
            this.RefreshView();
        }

        /// <summary>
        /// Lets the user pick one or more .fdb files and connects each one as an archive of the
        /// current firm. The dialog opens in the configured archive folder, or in the app data
        /// folder when no path is set.
        /// </summary>
        private void AddArchive()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            ofd.Filter = "FDB|*.fdb;";

            if (string.IsNullOrEmpty(uTEPath.Text.Trim()))
                ofd.InitialDirectory = ZvitInterface.DataFolders.AppData;
            else
                ofd.InitialDirectory = uTEPath.Text;

            if (ofd.ShowDialog() != DialogResult.OK)
            {
                ofd.Dispose();
                return;
            }

            string fileName = ofd.FileName;
            string[] fileNames = ofd.FileNames;
            ofd.Dispose();

            if (string.IsNullOrEmpty(fileName) || fileNames.Length == 0)
                return;

            // A leading backslash marks a UNC network path. The check looks at FileName, and a
            // match stops the whole operation.
            if (fileName.StartsWith(@"\"))
            {
                MsgBox.Show("Архівна база може бути підключена лише із поточного комп'ютера.");
                return;
            }
            object WaitHandle = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
            // Collects one line per problem file. Each file is handled on its own: an access
            // failure or a connect exception adds a line and moves on to the next file.
            StringBuilder sb = new StringBuilder();
            try
            {
                foreach (var _fileName in fileNames)
                {
                    if (!Arc.CheckArchiveAccess(_fileName))
                    {
                        sb.AppendLine($"Недостатньо прав доступу до файлу архіву: {_fileName}");
                        continue;
                    }
                    // The default is Success, which adds no line, so a file that connects cleanly
                    // leaves the report untouched.
                    var res = ConnectResult.Success;

                    try
                    {
                        res = Arc.ConnectArhive(_fileName, Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept, Client.Globals.PrgVersion);
                    }
                    catch (Exception connectEx)
                    {
                        sb.AppendLine($"Помилка підключення файлу архіву {_fileName}: {connectEx.Message}");
                        continue;
                    }
                    // Each non-success result adds a line that names the file. A result without a
                    // case here adds nothing.
                    switch (res)
                    {
                        case ConnectResult.Success:
                        {
                            break;
                        }
                        case ConnectResult.AnotherFirm:
                        {
                            sb.AppendLine($" Файл архіву {_fileName} належить іншій установі");
                            break;
                        }
                        case ConnectResult.AnotherVersionApp:
                        {
                            sb.AppendLine($"Невідповідна версія програми  в файлі {_fileName}");
                            break;
                        }
                        case ConnectResult.EmptyArchive:
                        {
                            sb.AppendLine($" Обрана архівна база не містить записів. Файл: {_fileName}");
                            break;
                        }

                        case ConnectResult.NotArchive:
                        {
                            sb.AppendLine($" Обраний файл: {_fileName} не є архівною базою");
                            break;
                        }
                        case ConnectResult.AlreadyConnected:
                        {
                            sb.AppendLine($" Архів уже доданий. Файл: {_fileName} ");
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions outside the per-file try land here. They end the loop, and the
                // message joins the report.
                sb.AppendLine(ex.Message);
            }
            finally
            {
                // Runs on every path: it hides the wait indicator and refreshes the grid. The
                // report window opens only when at least one line was collected.
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(WaitHandle);
                RefreshView();

                if (sb.Length > 0)
                {
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Протокол дадання архівів");
                }
            }
        }

        /// <summary>
        /// With several selected rows it asks for one confirmation and deletes every row by its
        /// CODE. With one selected row it uses the active data row for the message and the
        /// deletion. With none selected it does nothing.
        /// </summary>
        private void DelArchive()
        {
            int selectedCount = uGridArch.Selected.Rows.Count;
            if (selectedCount < 1)
            {
                return;
            }
            if (selectedCount > 1)
            {
                if (MsgBox.Show($"Увага! Ви видаляєте {selectedCount} записи про архівні бази  \r\nВідбудеться відключення архівних баз та очиститься список документів в реєстрі первинних документів з цих архівних баз. \r\nПродовжити?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (UltraGridRow item in uGridArch.Selected.Rows)
                    {
                        // CODE is read from the DataRow behind the grid row and converted to long
                        // for the history service.
                        RDHist.DelArchive(Convert.ToInt64(((DataRowView)item.ListObject).Row["CODE"]));                        
                    }
                    RefreshView();
                }
            }
            else
            {
                var row = GetActiveDataRow();
                if (row == null)
                {
                    return;
                }
                string ARCH_IDENT = row["ARCH_IDENT"].ToString();
                string dateBeg = Convert.ToDateTime(row["DOC_DATE_BEG"]).ToShortDateString();
                string dateEnd = Convert.ToDateTime(row["DOC_DATE_END"]).ToShortDateString();
                if (MsgBox.Show($"Увага! Ви видаляєте запис про архівну базу {ARCH_IDENT} \r\nз документами за період з {dateBeg} по {dateEnd}.\r\nВідбудеться відключення архівної бази та очиститься список документів в реєстрі первинних документів з цієї архівної бази. \r\nПродовжити?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    RDHist.DelArchive(Convert.ToInt64(row["CODE"]));
                    RefreshView();
                }
            }
        }

        /// <summary>
        /// Stops a nested RefreshArchives from running while one is already rebinding the grid.
        /// </summary>
        bool _lockRefresh;

        private void RefreshArchives()
        {
            if (_lockRefresh)
                return;

            _lockRefresh = true;

            if (RDHist == null)
                return;

            // A null table leaves the current DataSource and rows as they were.
            System.Data.DataTable dt = RDHist.GetListArchives(Client.Globals.CurrentFirm);

            if (dt != null)
            {
                uGridArch.DataSource = dt;
            }

            _lockRefresh = false;
        }

        /// <summary>
        /// Reselects the record whose ARCH_IDENT text equals id, for use after a rebind. If nothing
        /// matches and rows exist, the first row is selected instead. BeginUpdate and EndUpdate
        /// suspend painting while selection changes.
        /// </summary>
        private void SetActiveArchive(string id)
        {
            if (string.IsNullOrEmpty(id))
                return;

            uGridArch.BeginUpdate();

            uGridArch.Selected.Rows.Clear();
            uGridArch.Selected.Cells.Clear();

            foreach (UltraGridRow row in uGridArch.Rows)
            {
                if (String.Equals(row.Cells["ARCH_IDENT"].Value.ToString(), id))
                {
                    uGridArch.Selected.Rows.Add(row);
                    uGridArch.ActiveRow = row;
                    break;
                }

            }

            if (uGridArch.Selected.Rows.Count == 0 && uGridArch.Rows.Count != 0)
            {
                uGridArch.Selected.Rows.Add(uGridArch.Rows[0]);
                uGridArch.ActiveRow = uGridArch.Rows[0];
            }

            uGridArch.EndUpdate();

        }

        /// <summary>
        /// Handles the "..." button of the read-only path field. The picker starts at the current
        /// path, or at app data when the path is empty.
        /// </summary>
        private void ultraTextEditor1_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "bt_SelFolder")
            {
                if (!string.IsNullOrEmpty(uTEPath.Text))
                    folderBrowserDialog1.SelectedPath = uTEPath.Text;
                else
                    folderBrowserDialog1.SelectedPath = ZvitInterface.DataFolders.AppData;

                if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                    return;

                string path = folderBrowserDialog1.SelectedPath;

                // Network folders are rejected for the same reason as in AddArchive: a leading
                // backslash marks a UNC path.
                if (path.StartsWith(@"\"))
                {
                    MsgBox.Show("Архівна база повинна розміщуватись на поточному комп'ютері. Не в мережевих папках.");
                    return;
                }

                if (!Arc.CheckWriteAccess(path))
                {
                    MsgBox.Show(string.Format("Недостатньо прав для запису в каталог:\n'{0}'\nОберіть інший шлях для збереження архівної бази", path));
                    return;
                }


                // Picking the same folder again (trimmed comparison) changes nothing. A different
                // folder updates the text, enables start and marks the settings changed.
                if (path.Trim() != uTEPath.Text.Trim())
                {
                    uBtStart.Enabled = true;
                    uTEPath.Text = path;
                    ParamsChanged = true;
                }
            }
        }

        /// <summary>
        /// Fills the display-only status name from ARCH_STATUS. For example, the value "1" parses
        /// to 1 and shows the connected text, and 2 shows the disconnected text. Null, DBNull,
        /// non-numeric text and any other number leave ARCH_STATUSNAME unchanged.
        /// </summary>
        private void ultraGrid1_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            object arch_status = e.Row.Cells["ARCH_STATUS"].Value;
            if (arch_status == null || arch_status == DBNull.Value)
                return;

            int status;
            if (!int.TryParse(arch_status.ToString(), out status))
                return;

            switch (status)
            {
                case 1:
                    {
                        e.Row.Cells["ARCH_STATUSNAME"].Value = "Підключений";
                        break;
                    }
                case 2:
                    {
                        e.Row.Cells["ARCH_STATUSNAME"].Value = "Відключений";
                        break;
                    }
            }
        }

        /// <summary>
        /// Prefers the grid's ActiveRow. Without one, it takes the first row reported as selected
        /// by GridController, or returns null when the selection is empty.
        /// </summary>
        private UltraGridRow GetActiveRow()
        {
            if (uGridArch.ActiveRow != null)
            {
                return uGridArch.ActiveRow;
            }
            var row = ZvitClientInterface.GridController.GetSelectedRows(uGridArch);
            if (row == null || row.Length == 0)
            {
                return null;
            }
            return row[0] as UltraGridRow;
        }

        /// <summary>
        /// Returns the DataRow behind the active row. It returns null when there is no row or the
        /// row is not a data row, so callers need only a null check.
        /// </summary>
        private System.Data.DataRow GetActiveDataRow()
        {
            UltraGridRow ugr = GetActiveRow();
            if (ugr == null || !ugr.IsDataRow)
                return null;

            return ((DataRowView)ugr.ListObject).Row;
        }

        #endregion

        #region Events

        private void uGridArch_AfterRowActivate(object sender, EventArgs e)
        {
            UpdateMenu();
        }

        /// <summary>
        /// Central state update for the buttons. It does nothing when the management panels are
        /// hidden.
        /// </summary>
        public void UpdateMenu()
        {
            if (!_IsEzvitDirContainsAppServer)
            {
                return;
            }            

            if (uChAuto.Checked)
            {
                this.ultraGroupBox1.Enabled = true;
                
            }
            else
            {
                this.ultraGroupBox1.Enabled = false;
                
            }
            // Start needs both an unsaved change and complete settings. The empty-grid branch
            // below overrides this value.
            uBtStart.Enabled = ParamsChanged && !ParamsAreClear;
                        
            // With rows present, connect and delete need an active row. The connect caption then
            // follows the row's status: 1 shows DisConnectSTR, and anything else shows ConnectSTR.
            if (uGridArch.Rows.Count > 0)
            {
                var activeRow = GetActiveRow();
                if (activeRow == null)
                {
                    uBtnAct.Enabled = false;
                    uBtnDel.Enabled = false;
                    return;
                }
                
                uBtnAct.Enabled = true;
                uBtnDel.Enabled = true;

                if (activeRow == null || !activeRow.IsDataRow) 
                {
                    return;
                }

                if (activeRow.Cells["ARCH_STATUS"].Value != null && System.Convert.ToInt32(activeRow.Cells["ARCH_STATUS"].Value) == 1)
                {
                    uBtnAct.Text = DisConnectSTR;
                }
                else
                {
                    uBtnAct.Text = ConnectSTR;
                }
            }
            else
            {
                // With no rows, connect and delete are disabled. Start here depends only on
                // uChAuto and complete settings, not on ParamsChanged.
                uBtnDel.Enabled = false;
                uBtnAct.Enabled = false;
                if (uChAuto.Checked)
                {
                    if (!ParamsAreClear)
                    {
                        uBtStart.Enabled = true;
                    }
                    else
                        uBtStart.Enabled = false;
                }
                else { uBtStart.Enabled = false; }
            }
        }

        /// <summary>
        /// Switches the active record between Con and Discon in the history service. Any other
        /// status leaves it alone but still refreshes.
        /// </summary>
        private void uBtnAct_Click(object sender, EventArgs e)
        {
            var row = GetActiveDataRow();
            if (row == null)
                return;

            ArchStatuse cAtatus = (ArchStatuse)Convert.ToInt32(row["ARCH_STATUS"]);

            // The identifier is captured before RefreshArchives rebinds the grid and loses the
            // active row. SetActiveArchive uses it to select the same record again.
            var arch_IDENT = CurArch_IDENT;

            if (cAtatus == ArchStatuse.Con)
            {
                RDHist.SetArch_Status(arch_IDENT, ArchStatuse.Discon);
            }
            else if (cAtatus == ArchStatuse.Discon)
            { RDHist.SetArch_Status(arch_IDENT, ArchStatuse.Con); }

            RefreshArchives();
            SetActiveArchive(arch_IDENT);
            UpdateMenu();
        }

        private void uBtnAdd_Click(object sender, EventArgs e)
        {
            AddArchive();
        }

        private void uBtnDel_Click(object sender, EventArgs e)
        {
            DelArchive();
        }

        /// <summary>
        /// Sequence: lock closing, show an informational message that depends on whether archives
        /// exist, and save the settings. Then ask to close the other tabs, close them, check the
        /// disk against the document count, and create archives. The range runs from the firm's
        /// minimum period date to today.
        /// </summary>
        private void uBtStart_Click(object sender, EventArgs e)
        {
            _lockClose = true;
            if (uGridArch.Rows.Count > 0)
            {
                MsgBox.Show("Налаштування будуть застосовані під час створення наступної архівної бази");
                
            }
            else
                MsgBox.Show("Увага! До архівних баз будуть переміщені ВСІ документи з реєстру первинних документів, які мають стан обробки 'Архів'. Документи будуть розподілені за періодами згідно обраних налаштувань.");
            // Saving happens before the confirmation below, so answering No still keeps the
            // settings that were entered.
            SaveSettings();
            if (MsgBox.Show("Перед проведенням архівації всі вкладки будуть закриті. Бажаєте продовжити?", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                // Every early return clears the lock here, so the tab can close again.
                _lockClose = false;
                return;
            }

            Globals.MainWindow.CloseAllExceptMainMenuAndCurrent();

            var date_b = RDHist.GetMinPeriodDate(Client.Globals.CurrentFirm);

            DateTime date_e = DateTime.Today;
            if (!CheckRozmir(date_b, date_e))
                {
                    _lockClose = false;
                    return;
                }
            StartCreateArchive(date_b, date_e);

            _lockClose = false;
        }

        /// <summary>
        /// Counts summaries plus rows waiting for archiving. A count of zero shows a message and
        /// returns false. Otherwise the archive path's drive must have more than 130000 bytes free
        /// per counted item. For example, 1000 items need more than 130,000,000 bytes. On a
        /// shortfall it shows free space divided by 1000 twice, so 52,000,000 bytes shows as 52.
        /// Any exception is shown and yields false.
        /// </summary>
        bool CheckRozmir(DateTime beg, DateTime end)
        {
            bool res = false;


            object WaitHandle = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                int c = 0;
                var sumries = MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.IDFDocs>().GetGalsaRixSummaries(beg, end, Client.Globals.CurrentFirm);
                var galsaRixToArh = MELVILIAEnvironment.GetObject<IArchive>().GetDocsRstToArchive(Client.Globals.CurrentFirm, beg, end);
                var cArh = galsaRixToArh.Rows.Count;
                c = sumries.Count + cArh;
                if (c == 0)
                {
                    MsgBox.Show("Не знайдено жодного документа в статусі архівний");
                    res = false;
                }
                else
                {
                    DriveInfo info = new DriveInfo(Path.GetPathRoot(uTEPath.Text.Trim()));
                    long freeSpace = info.TotalFreeSpace;
                    if (freeSpace > (long)c * 130000)
                    {
                        res = true;
                    }
                    else
                    {                        
                        MsgBox.Show($"Вільного місця на диску {(freeSpace / 1000 / 1000).ToString()} MB");
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
            finally
            {
                // The wait indicator is hidden on the success, shortfall and exception paths
                // alike.
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(WaitHandle);
            }
            return res;
        }

        /// <summary>
        /// Builds ArchiveParams from the firm globals, the chosen division type, the dates and the
        /// trimmed path. It shows a UCProgress control in panel3, runs ArchiveSaver, then removes
        /// the progress and reports the outcome.
        /// </summary>
        private void StartCreateArchive(DateTime beg, DateTime end)
        {
            ArchiveParams arcParams = new ArchiveParams();
            UCProgress uc = new UCProgress();
            uc.Caption = $"Створення архіву документів за період з {beg.ToShortDateString()} по {end.ToShortDateString()}";

            panel3.Controls.Add(uc);
            panel3.Visible = true;

            var pr = MELVILIAEnvironment.GetObject<ZvitInterface.IProgress>();
            // The progress id is captured up front so the progress parameter can be deleted once
            // SaveArchive returns.
            var ProgressId = arcParams.Progress.Id;

            arcParams.IdOrg = Client.Globals.CurrentFirm;
            arcParams.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            arcParams.OrgDEPT = Client.Globals.CurrentFirmDept;
            arcParams.Version = Client.Globals.PrgVersion;
            arcParams.ToDivide = true;
            arcParams.DivType = DivType;
            arcParams.CrtDate = DateTime.Now;
            arcParams.Date_Beg = beg;
            arcParams.Date_End = end;
            // FormIdArchive runs after the organisation, version, division, creation date and
            // dates are set, and before Directory.
            arcParams.FormIdArchive();
            arcParams.Directory = uTEPath.Text.Trim();

            ArchiveSaver Arch = new ArchiveSaver();
            Arch.SaveArchive(arcParams, uc);

            this.ClearProgress();

            pr.DelProgressParam(ProgressId);

            StringBuilder errors = new StringBuilder();
            StringBuilder created = new StringBuilder();
            StringBuilder added = new StringBuilder();

            // Sorts each produced archive into one of three groups. An entry with a non-empty
            // Error goes to errors and is skipped for the rest. Added entries are listed as
            // supplemented, and all others as created, each with its date range.
            foreach (var item in Arch.archives)
            {
                if (!string.IsNullOrEmpty(item.Error))
                {
                    errors.AppendLine($"При створенні архіву {item.IdArchive} виникли наступні помилки: {item.Error} ");
                    errors.AppendLine();
                    continue;
                }
                if (item.Added)
                {
                    added.AppendLine(item.IdArchive);
                    added.AppendLine($"[ {item.Date_Beg.ToShortDateString()} - {item.Date_End.ToShortDateString()} ]");
                }
                else
                {
                    created.AppendLine(item.IdArchive);
                    created.AppendLine($"[ {item.Date_Beg.ToShortDateString()} - {item.Date_End.ToShortDateString()} ]");
                }

            }
            // A heading is added only when its section has entries. The combined report is shown
            // even when every section is empty.
            if (created.Length > 0)
                created.Insert(0, " Успішно створено архіви: \n");

            if (added.Length > 0)
                added.Insert(0, " Успішно доповнено архіви: \n");

            created.AppendLine();
            created.AppendLine(added.ToString());

            created.AppendLine(errors.ToString());

            FormTextPrm.CallFormTextPrm(DateTime.Now.Year, created.ToString(), "Протокол створення архівів");
            RTFDoc.PDRstUtils.ResetCanAutoSendArchive();
        }

        /// <summary>
        /// Guards against re-entry. Setting uChAuto.Checked inside the handler raises
        /// CheckedChanged again, and the flag makes that nested call return at once.
        /// </summary>
        bool _lockCheck;
        private void uChAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (_lockCheck)
                return;
            _lockCheck = true;
            // Unchecking with complete settings asks for confirmation. Yes clears and saves the
            // settings, and No checks the box again. Unchecking with incomplete settings clears
            // and saves without asking. Checking only refreshes the buttons.
            if (!uChAuto.Checked && !ParamsAreClear)
            {
                if (MsgBox.Show("Ви дійсно бажаєте відключити автоматичне архівування періодів?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ClearParams();
                    SaveSettings();
                }
                else
                {
                    uChAuto.Checked = true;
                }
            }
            else if(!uChAuto.Checked)
            {
                ClearParams();
                SaveSettings();
            }
            UpdateMenu();
            _lockCheck = false;
        }

        /// <summary>
        /// Changing the period to -1 can raise ValueChanged and set ParamsChanged. Callers follow
        /// with SaveSettings, which clears the flag again.
        /// </summary>
        private void ClearParams()
        {
            uTEPath.Text = string.Empty;
            uCmbPeriod.SelectedIndex = -1;
        }

        /// <summary>
        /// Any period change counts as a user edit, including the programmatic ones from
        /// LoadSettings and ClearParams. Those callers reset the flag afterwards.
        /// </summary>
        private void uCmbPeriod_ValueChanged(object sender, EventArgs e)
        {
            ParamsChanged = true;
            UpdateMenu();
        }

        #endregion
    }


}
