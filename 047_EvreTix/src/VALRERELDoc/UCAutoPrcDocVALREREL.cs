/*
 * Runs automatic processing of a firm's outgoing tax invoices and acts on a timer, and shows the
 * firm's documents for a chosen month in a grid. Start runs one pass at once and then one on every
 * tick of the interval chosen in minutes. Each pass runs on a BackgroundWorker: it imports
 * certificate files from the chosen folder, drops rejected invoices, signs the rest, and mails
 * them grouped by partner EDRPOU; on completion it starts the shared AutoMail object. The crypto
 * session and that AutoMail object are created by the first pass and reused by later ones. A
 * second timer reloads the grid every 30 minutes, and the interval and folder persist in the user
 * config under the class name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using static ZvitData.CertDS;
using static ZvitData.RepDS;
using EvreTix.CorrespondenceJournal;
using EvreTix.Doc;
using EvreTix.Nakl;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitShared.Mechanics;
using static ZvitShared.Mechanics.Mailer;

namespace EvreTix.VALRERELDoc
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Implements both tab interfaces so the main window can host it; Run reuses an existing
    /// instance instead of opening a second tab.
    /// </summary>
    public class UCAutoPrcDocVALREREL : UserControl, ITabUserControl2, ITabUserControl
    {
        #region private vars

        /// <summary>
        /// Wraps the grid for filter and search; it is created last in the constructor, after the
        /// columns are configured.
        /// </summary>
        private GridController _GrdCtrl;
        /// <summary>
        /// Config key for the check interval, stored in milliseconds as _Interval returns it.
        /// </summary>
        private readonly string SETK_INTRVL = "INTRVL";
        /// <summary>
        /// Config key for the certificate folder read by each worker pass.
        /// </summary>
        private readonly string SETK_CERTPTH = "CRTPATH";
        /// <summary>
        /// STATUS value treated as rejected: CheckDocs sets and deletes it, ToSignReestrNakl skips
        /// it, and InitializeRow colors it.
        /// </summary>
        private const int RejectedStatus = 3;
        /// <summary>
        /// Period kind used when filling the period list; the constructor sets it to Month before
        /// FillPeriodInfo runs.
        /// </summary>
        private EPeriodType _PerType;
        /// <summary>
        /// 1800000 ms = 30 × 60 × 1000, so the grid reloads every 30 minutes while processing runs.
        /// </summary>
        private readonly Int32 IntervalRefreshGrid = 1800000; // 30
        private IContainer components;
        private BackgroundWorker bgw;
        private UltraListView lvParts;
        private UltraPanel ultraPanel1;
        private UltraLabel ulLab1;
        private Splitter props2;
        private UltraLabel ultraLabel3;
        private ToolStripComboBox tsComboYear;
        private UltraGrid ultraGrid2;
        private BindingSource bsDocVALREREL;
        private ToolStripComboBox tsComboPeriod;
        private ToolStripSeparator toolStripSeparator5;
        private Splitter splitter3;
        private ToolStripLabel tsLblPer;
        /// <summary>
        /// Main processing timer; its Enabled flag is the "running" state that RefreshView,
        /// CloseQuery and ReceiveValrerelDocs read.
        /// </summary>
        private Timer _timer;
        private UltraListView ulvStt;
        private UltraPanel uPHeader;
        private UltraLabel lblHR;
        private UltraLabel ultraLabel5;
        private UltraComboEditor cbInterval;
        private UltraLabel ultraLabel4;
        private UltraTextEditor utxtCerPath;
        private UltraLabel ultraLabel6;
        private UltraComboEditor uceYear;
        private UltraComboEditor ucePeriod;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;

        // таймер для проверки непрочитанных писем с сервера
        private Timer _timerUpdateGrid;
        /// <summary>
        /// Set by the first worker pass once the crypto session is open; nothing in this class
        /// clears it, and it gates editing, filtering, search and the session end in CloseQuery.
        /// </summary>
        private bool IsRunned;
        /// <summary>
        /// Remembers the last sort column and direction so AfterSortChange can detect a third click
        /// on the same header.
        /// </summary>
        private UltraGridColumn curSortedColumn;
        private SortIndicator curSortIndicator;
        /// <summary>
        /// Created on the first worker pass, started after each successful pass while the timer
        /// runs, and stopped and reset in StopProcess.
        /// </summary>
        private AutoMail autoMail;

        #endregion
        #region private props

        //интервал срабатывания таймера
        private int _Interval
        {
            // Converts the selected minutes to milliseconds, e.g. item 20 gives 20 × 60 × 1000 =
            // 1200000.
            get => Convert.ToInt32(cbInterval.SelectedItem.DataValue) * 60 * 1000;
            set
            {
                // Converts milliseconds back to whole minutes, rounding down: 1200000 gives 20,
                // and 450000 gives 7.
                var valmin = Math.Floor((double)value / (60 * 1000));

                // Items are in ascending order (1…60), so the first item not below the target
                // rounds up to the nearest offered value: 7 minutes selects 10.
                foreach (var item in cbInterval.Items)
                {
                    if (Convert.ToInt32(item.DataValue) >= valmin)
                    {
                        cbInterval.Text = item.DisplayText;
                        break;
                    }
                }

                // Values above the largest item match nothing; if that leaves the text empty, the
                // last item (60 minutes) is used.
                if (string.IsNullOrEmpty(cbInterval.Text))
                {
                    cbInterval.Text = cbInterval.Items[cbInterval.Items.Count - 1].DisplayText;
                }
            }
        }

        //папка с сертификатами
        private string _Path
        {
            get => utxtCerPath.Text;
            set => utxtCerPath.Text = value;
        }

        //дата периода
        private DateTime _PerDate
        {
            get
            {
                // The month number comes from the selected item's position (index 0 gives month
                // 1), and the day is always the 1st.
                return new DateTime(Convert.ToInt32(uceYear.Text), Convert.ToInt32(ucePeriod.SelectedIndex + 1), 1);
            }
        }

        #endregion
        #region constructor

        public UCAutoPrcDocVALREREL(IMainWindow w)
        {
            InitializeComponent();

            // The worker runs one processing pass; its completion handler runs on the UI thread
            // and starts the receive step.
            bgw = new BackgroundWorker();
            bgw.RunWorkerCompleted += bgw_RunWorkerCompleted;
            bgw.DoWork += bgw_DoWork;

            _PerType = EPeriodType.Month;

            // The designer wires these handlers, so they are detached while items are activated
            // and the combos are filled; otherwise each change would reload the grid before the
            // config is loaded.
            ulvStt.ItemActivated -= ulvStt_ItemActivated;
            lvParts.ItemActivated -= lvParts_ItemActivated;
            ucePeriod.ValueChanged -= ucePeriod_ValueChanged;
            uceYear.ValueChanged -= ucePeriod_ValueChanged;

            // RefreshGrid and GetCurrSendSttFilter read ActiveItem on both lists, so each list
            // needs an active item before the first load.
            ulvStt.Items[0].Activate();
            lvParts.Items[0].Activate();

            FillPeriodInfo(); //заполняем поле периодом

            _timer = new Timer();
            _timer.Tick += _timer_Tick;

            int interval = 0;
            string path = string.Empty;
            LoadConfig(ref interval, ref path);

            // A missing or unparseable INTRVL setting leaves 0, which falls back to 1200000 ms (20
            // minutes).
            if (interval == 0) { interval = 1200000; }
            _Interval = interval;

            if (!string.IsNullOrEmpty(path))
            {
                _Path = path;
            }

            // The band's columns come from the bound table, so they can only be hidden and
            // captioned after this first load.
            RefreshGrid();

            ultraGrid2.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            ultraGrid2.DisplayLayout.Bands[0].Columns["STATUS"].Hidden = true;

            ultraGrid2.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
            ultraGrid2.DisplayLayout.Bands[0].Columns["CHARCODE"].Hidden = true;
            ultraGrid2.DisplayLayout.Bands[0].Columns["DOCNAME"].Header.Caption = "Найменування документа";
            ultraGrid2.DisplayLayout.Bands[0].Columns["DOCTYPE"].Hidden = true;

            ultraGrid2.DisplayLayout.Bands[0].Columns["SENDSTT"].Hidden = true;
            ultraGrid2.DisplayLayout.Bands[0].Columns["SENDSTTNAME"].Header.Caption = "Статус";
            ultraGrid2.DisplayLayout.Bands[0].Columns["PARTNERIPN"].Hidden = true;
            ultraGrid2.DisplayLayout.Bands[0].Columns["PARTNEREDRPOU"].Header.Caption = "ЄДРПОУ";
            ultraGrid2.DisplayLayout.Bands[0].Columns["PARTNEREDRPOU"].Header.VisiblePosition = 0;
            ultraGrid2.DisplayLayout.Bands[0].Columns["PARTNERNAME"].Header.Caption = "Найменування контрагента";
            ultraGrid2.DisplayLayout.Bands[0].Columns["PARTNERNAME"].Header.VisiblePosition = 1;
            ultraGrid2.DisplayLayout.Bands[0].Columns["MODDATE"].Header.Caption = "Дата";
            ultraGrid2.DisplayLayout.Bands[0].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm";

            // Handlers are attached again only now, so later user changes reload the grid.
            ulvStt.ItemActivated += ulvStt_ItemActivated;
            lvParts.ItemActivated += lvParts_ItemActivated;
            ucePeriod.ValueChanged += ucePeriod_ValueChanged;
            uceYear.ValueChanged += ucePeriod_ValueChanged;

            Globals.MainWindow.MergeToolbar(this);

            IsRunned = false;
            _GrdCtrl = new GridController(ultraGrid2);
        }

        #endregion
        #region private methods
        /// <summary>
        /// The ref arguments are left unchanged when a key is missing or does not parse, so the
        /// caller's defaults stand.
        /// </summary>
        private void LoadConfig(ref int interval, ref string path)
        {
            var config = UserConfig.GetConfig(GetType().Name);

            int trInterval = 0;
            if (config.ContainsKey(SETK_INTRVL) && int.TryParse(config[SETK_INTRVL], out trInterval))
            {
                interval = trInterval;
            }

            if (config.ContainsKey(SETK_CERTPTH))
            {
                path = config[SETK_CERTPTH];
            }
        }

        //Заполняем комбобокс всеми наименованиями месяцев
        private void FillPeriodInfo()
        {
            // Passed to GetPeriodList; only month-type entries from the result are used.
            var WritableOnly = false;
            var lst = ObjHelper.GetReps.GetPeriodList(WritableOnly);

            foreach (var p in lst)
            {
                if (p.PerType == EPeriodType.Month) // для формы месяц
                {
                    ucePeriod.Items.Add(p);

                    // Preselects the entry for the current calendar month.
                    if (p.PerMonth == Convert.ToInt32(DateTime.Today.Month) && p.PerType == _PerType)
                        ucePeriod.Text = p.ToString();
                }
            }
            if (_PerType == EPeriodType.None && string.IsNullOrEmpty(ucePeriod.Text))
                ucePeriod.Text = lst[0].ToString();

            // Lets the drop-down list every month without scrolling.
            ucePeriod.MaxDropDownItems = ucePeriod.Items.Count;

            FillYearInfo(); //заполняем поле годом
        }

        private void FillYearInfo()
        {
            // Years run from the work start year through next year, so a start three years ago
            // gives five entries.
            int EndYear = DateTime.Now.AddYears(1).Year;
            int StartYear = Globals.WorkDateBeg.Year;
            for (var i = StartYear; i <= EndYear; i++)
            {
                uceYear.Items.Add(i);
            }
            uceYear.Text = DateTime.Today.Year.ToString();
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // A pass still in progress makes the tick do nothing, so passes never overlap; the
            // folder is passed as the argument so the worker does not read the text box.
            if (bgw != null && !bgw.IsBusy)
            {
                bgw.RunWorkerAsync(_Path);
            }
        }

        void refresh_Execute(ToolBase tool)
        {
            RefreshGrid();
        }
        #endregion

        #region public method
        /// <summary>
        /// Activates the existing tab of this type if one is open; otherwise it creates and links a
        /// new one.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UserControl ctrl = null;
            foreach (UserControl c in w.TabUserControls)
            {
                if (c is UCAutoPrcDocVALREREL)
                {
                    ctrl = c;
                    break;
                }
            }

            if (ctrl == null)
            {
                ctrl = new UCAutoPrcDocVALREREL(w);
                w.LinkControl(ctrl);
            }

            w.ActivateControl(ctrl);
        }

        #endregion

        #region interface methods

        public void UpdateMenu() { }

        /// <summary>
        /// Closing is refused while the timer is enabled; the user has to press stop first.
        /// </summary>
        public bool CloseQuery()
        {
            if (_timer.Enabled)
            {
                return false; //запрет закрытия страницы, остановите сначала процесс
            }
            else
            {
                // Ends the crypto session opened by the first worker pass; it is skipped when no
                // pass ever ran.
                if (IsRunned)
                {
                    DocSigner.EndCryptoTrans();
                }

                SaveConfig();

                return true;
            }
        }

        /// <summary>
        /// Adds each key on first save and overwrites it later; the interval is saved in
        /// milliseconds, which LoadConfig and the _Interval setter read back.
        /// </summary>
        private void SaveConfig()
        {
            var config = UserConfig.GetConfig(GetType().Name);

            if (!config.ContainsKey(SETK_INTRVL))
            {
                config.Add(SETK_INTRVL, _Interval.ToString());
            }
            else
            {
                config[SETK_INTRVL] = _Interval.ToString();
            }

            if (!config.ContainsKey(SETK_CERTPTH))
            {
                config.Add(SETK_CERTPTH, _Path);
            }
            else
            {
                config[SETK_CERTPTH] = _Path;
            }

            UserConfig.SaveConfig(GetType().Name, config);
        }

        public String Caption { get => "Автоматична обробка документів УСЦ"; set { } }

        /// <summary>
        /// Only start is enabled while the timer is off; stop is enabled only while it is on, and
        /// the other commands are disabled while it is on.
        /// </summary>
        public void RefreshView()
        {
            var btn = Globals.MainWindow.GetMenuItemByName("start_action");
            if (btn != null) btn.SharedProps.Enabled = !_timer.Enabled;

            btn = Globals.MainWindow.GetMenuItemByName("stop_action");
            if (btn != null) btn.SharedProps.Enabled = _timer.Enabled;

            btn = Globals.MainWindow.GetMenuItemByName("filter_on");
            if (btn != null) btn.SharedProps.Enabled = !_timer.Enabled;

            btn = Globals.MainWindow.GetMenuItemByName("filter_off");
            if (btn != null) btn.SharedProps.Enabled = !_timer.Enabled;

            btn = Globals.MainWindow.GetMenuItemByName("find");
            if (btn != null) btn.SharedProps.Enabled = !_timer.Enabled;

            btn = Globals.MainWindow.GetMenuItemByName("edit");
            if (btn != null) btn.SharedProps.Enabled = !_timer.Enabled;

            btn = Globals.MainWindow.GetMenuItemByName("receive_all");
            if (btn != null) btn.SharedProps.Enabled = !_timer.Enabled;
        }

        /// <summary>
        /// обновление датагрида
        /// </summary>
        private void RefreshGrid()
        {
            // Loads the whole chosen month: for March the range runs from the 1st to the 31st,
            // since AddMonths(1).AddDays(-1) gives the month's last day. The document-type key and
            // the status filter come from the two side lists.
            bsDocVALREREL.DataSource = ObjHelper.GetReps.GetTableAutoProcessDocVALREREL(Globals.CurrentFirm, 
                _PerDate, _PerDate.AddMonths(1).AddDays(-1), Convert.ToInt32(lvParts.ActiveItem.Key), GetCurrSendSttFilter());
        }

        /// <summary>
        /// Получаем текущий фильтр по типу документа, выбранному в списке слева у формы
        /// </summary>
        private List<DocSendStt> GetCurrSendSttFilter()
        {
            // Maps the status list key to a group of send statuses; key 0 matches no case and
            // returns an empty list.
            List<DocSendStt> Filter = new List<DocSendStt>();
            switch (Convert.ToInt32(ulvStt.ActiveItem.Key))
            {
                // Key 1: documents created, waiting for signature or queued, not yet delivered.
                case 1:
                    Filter.Add(DocSendStt.Created);
                    Filter.Add(DocSendStt.SignatureWaiting);
                    Filter.Add(DocSendStt.Signed);
                    Filter.Add(DocSendStt.SignedSigWaiting); // Откачка на нашей стороне подписанного документа
                    Filter.Add(DocSendStt.KvtSigWaiting); // Откачка на нашей стороне квитка
                    Filter.Add(DocSendStt.QueuedForSend);
                    Filter.Add(DocSendStt.QueuedWaiting); // Ожидание передачи
                    break;
                // Key 2: sent documents and their receipt states, including receipt errors and
                // duplicates.
                case 2:
                    Filter.Add(DocSendStt.KvitReceived);
                    Filter.Add(DocSendStt.RecKvtError);
                    Filter.Add(DocSendStt.RecKvtEQ); // КА1
                    Filter.Add(DocSendStt.RecKvtWaiting);
                    Filter.Add(DocSendStt.QueuedKvtError); // Одержано квитанцію якій не вдається зіставити передану інформацію
                    Filter.Add(DocSendStt.Duplicated); // Выбрана другая попытка
                    Filter.Add(DocSendStt.Sent);
                    break;
                // Key 3: accepted or confirmed documents.
                case 3:
                    Filter.Add(DocSendStt.Accepted);
                    Filter.Add(DocSendStt.IsMarkedWaiting); // Документ обробляется
                    Filter.Add(DocSendStt.SigOk); // Документ принят и подписан
                    break;
                // Key 4: documents rejected on sending or on receipt.
                case 4:
                    Filter.Add(DocSendStt.Rejected_Send);
                    Filter.Add(DocSendStt.Rejected_Rec);
                    break;
            }
            return Filter;
        }
        private void lvParts_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// Opens the current grid row in its own viewer. It does nothing once IsRunned is set, and
        /// nothing for types other than the two handled below.
        /// </summary>
        void edit_Execute(ToolBase tool)
        {
            if (!IsRunned)
            {
                if (bsDocVALREREL.Current != null)
                {
                    long code = Convert.ToInt64(((DataRowView)bsDocVALREREL.Current)["CODE"]);
                    DocType dt = (DocType)Convert.ToInt32(((DataRowView)bsDocVALREREL.Current)["DOCTYPE"]);

                    if (dt == DocType.Zvit) // Налоговые
                    {
                        ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(code, false);
                        var p = new EvreTix.Nakl.OutNaklEditParams();
                        DocManager.OpenDocView(doc, p, ZvitInterface.SubSystems.BuhDoc, false, null, true);
                    }
                    else if (dt == DocType.Act) // Акты
                    {
                        var param = new UCDocRunParams
                        {
                            CardCode = code,
                            RtfPartMode = RTFDocPart.RTFAttach
                        };
                        UCDoc.Run(param);
                    }
                }
            }
        }

        private void ultraGrid2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the grid opens the current row, the same as a double click.
            if (e.KeyChar == '\r')
                edit_Execute(null);
        }

        private void ultraGrid2_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            edit_Execute(null);
        }

        /// <summary>
        /// The settings controls are disabled first so the interval, folder and period cannot
        /// change while processing runs.
        /// </summary>
        private void start_action_Execute(ToolBase tool)
        {
            CtrlsEnabled(false);

            var btn = Globals.MainWindow.GetMenuItemByName("start_action");

            if (btn != null)
                btn.SharedProps.Enabled = false;

            btn = Globals.MainWindow.GetMenuItemByName("stop_action");
            if (btn != null)
                btn.SharedProps.Enabled = true;

            StartProcess();
        }

        private void StartProcess()
        {
            // Runs the first pass at once instead of waiting a full interval; the timer interval
            // is set from the combo afterwards.
            _timer_Tick(this, null);

            _timer.Interval = _Interval;
            _timer.Enabled = true;

            RefreshView();

            // A new grid timer is created on each start; StopProcess stops it.
            _timerUpdateGrid = new Timer();
            _timerUpdateGrid.Tick += _timerUpdateGrid_Tick;
            _timerUpdateGrid.Interval = IntervalRefreshGrid;
            _timerUpdateGrid.Start();
        }

        private void _timerUpdateGrid_Tick(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = sender as BackgroundWorker;
            StartProcessDocsVALREREL(bgWorker, e);
        }

        /// <summary>
        /// Runs on the worker thread, in this order: open the crypto session once, import
        /// certificates, drop rejected invoices, sign and send; the receive follows on the UI thread.
        /// </summary>
        private void StartProcessDocsVALREREL(BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            // The session and AutoMail are created once per control and reused by later passes;
            // CloseQuery ends the session.
            if (!IsRunned)
            {
                autoMail = new AutoMail();
                // 1. Инициализация для подписи документов
                DocSigner.BeginCryptoTrans(false);
                IsRunned = true;
            }

            // 2. подгрузка сертификатов
            GetNewCertif((string)e.Argument);

            // 3
            var dt = ObjHelper.GetReps.GetVALRERELDocsToSend(Globals.CurrentFirm);

            // Must run before sending so rejected invoices never reach the grouping step.
            CheckDocs(ref dt);

            // 4
            SendValrerelDocs(dt);

            // 5 runs in bgw_RunWorkerCompleted, on the thread that stops the process
        }

        /// <summary>
        /// Only rows whose DOCTYPE is 0 are examined. A row is dropped if CheckDocumentList reports
        /// anything for its code, or if its STATUS already equals RejectedStatus.
        /// </summary>
        private void CheckDocs(ref DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if (Convert.ToInt32(dr["DOCTYPE"]) == 0)// zvit
                {
                    long code = Convert.ToInt64(dr["CODE"]);
                    if (code > 0)
                    {
                        if (ObjHelper.GetReps.CheckDocumentList(new List<long>() { code }, false).Count > 0)
                        {
                            dr["STATUS"] = RejectedStatus;
                        }
                    }
                    if (Convert.ToInt32(dr["STATUS"]) == RejectedStatus)
                        dr.Delete();
                }
            }
            // Commits the deletions; without it, the rows stay in the Deleted state and reading
            // their fields in the later loops over dt.Rows would throw.
            dt.AcceptChanges();
        }

        public static void GetNewCertif(string path)
        {
            // A missing or empty folder path skips the import entirely.
            if (Directory.Exists(path))
            {
                List<string> files = new List<string>();
                // Both extensions are searched in all subfolders.
                files.AddRange(Directory.GetFiles(path, "*.crt", SearchOption.AllDirectories));
                files.AddRange(Directory.GetFiles(path, "*.cer", SearchOption.AllDirectories));
                CreateCertData(files);
            }
        }

        /// <summary>
        /// The counter counts only accepted rows, so a batch is saved when 101 rows are collected.
        /// For example, 250 accepted certificates are saved as 101, 101 and 48.
        /// </summary>
        private static void CreateCertData(List<string> selected_file_names)
        {
            CERTIFDataTable dt = new CERTIFDataTable();

            int counter = 0;
            List<string> readFiles = new List<string>();
            foreach (string file in selected_file_names)
            {
                byte[] buff = File.ReadAllBytes(file);

                // The file is deleted after its batch is saved, whether or not it was accepted.
                // Every .crt and .cer found is therefore consumed exactly once.
                SetNewCertRow(dt, buff, ref counter);
                readFiles.Add(file);

                // Clearing the table and the read-file list after each save keeps each batch
                // independent.
                if (counter > 100)
                {
                    counter = 0;
                    SaveCert(dt);
                    dt.Clear();
                    DeleteReadFiles(readFiles);
                }
            }
            // The last partial batch is saved only if it has rows, but every file read is deleted
            // either way.
            if (counter > 0) SaveCert(dt);
            DeleteReadFiles(readFiles);
            dt.Dispose();
            dt = null;
        }

        /// <summary>
        /// Files already gone are skipped. The list is cleared so the next batch deletes only newly
        /// read files.
        /// </summary>
        private static void DeleteReadFiles(List<string> files)
        {
            foreach (string f in files)
            {
                if (File.Exists(f))
                    File.Delete(f);
            }
            files.Clear();
        }

        private static void SetNewCertRow(CERTIFDataTable certif, byte[] buff, ref int counter)
        {
            // Считывание сертификата
            UACertInfo cert = new UACertInfo();
            // A nonzero result means the bytes could not be parsed, so the file adds no row but is
            // still deleted by the caller.
            if (UniCryptWrapper.UCL_Cert_GetStructB(buff, ref cert) != 0) return; // сертификат не считался

            // проверяем сертификат на нахождение в белом списке
            int CertType = UniCryptWrapper.GetCertACSK(cert.IssuerSN);

            CERTIFRow dr = certif.NewCERTIFRow();
            dr.CERTBLOCK = 0;
            dr.SERIAL = cert.Serial;
            dr.CERTDATA = buff;
            dr.DTFROM = cert.GetDateBeg;
            dr.DTEND = cert.GetDateEnd;
            dr.DTIMP = DateTime.Now.Date;
            dr.EDRPOU = cert.EDRPOU;
            dr.DRFO = cert.DRFO;
            dr.ISNAME = cert.Name;
            dr.ISSUERNAME = cert.Issuer;
            dr.CERTTYPE = CertType;
            dr.EMAIL = cert.Email;
            // -1 means no level; only rows that end at level 2 are kept below.
            dr.SIGNLEVEL = -1;
            dr.SN = cert.SN;
            dr.DEPT = !string.IsNullOrEmpty(cert.UnitName) && cert.UnitName.Length > 4 ? string.Empty : cert.UnitName;

            // For the two listed issuer kinds the level comes from the certificate itself. For
            // other issuers, level 2 is forced only when DRFO equals an EDRPOU shorter than 10
            // characters.
            if (CertType == (int)UACertACSKType.Main || CertType == (int)UACertACSKType.EDKE)
            {
                dr.SIGNLEVEL = cert.Type; // вычисляем уровень сертификата
            }
            else
            {
                // Дополнение для корвективы фиктивных сертификатов
                if (cert.DRFO == cert.EDRPOU && cert.EDRPOU.Length < 10)
                {
                    dr.SIGNLEVEL = 2;
                }
            }

            // Only level 2 certificates are added and counted toward the batch size.
            if (dr.SIGNLEVEL == 2) // выбираем только сертификаты 2 ой подписи
            {
                certif.AddCERTIFRow(dr);
                counter++;
            }
        }

        /// <summary>
        /// An empty batch skips the registry call.
        /// </summary>
        private static void SaveCert(CERTIFDataTable dt)
        {
            if (dt.Count > 0)
            {
                MELVILIAEnvironment.GetObject<ICert>().SaveCertReestr(dt);
            }
        }

        private void ReceiveValrerelDocs()
        {
            // Stop may be pressed while a pass is running; this check keeps the pass's completion
            // from starting AutoMail again.
            if (_timer.Enabled)
                autoMail.Start();
        }

        /// <summary>
        /// Invoices and acts are handled separately, because each type uses its own signing format
        /// and mail header.
        /// </summary>
        private void SendValrerelDocs(DataTable dt)
        {
            // цикл по документам (Отдельные упаковки под разных контрагентов)
            // 1. получить передаваемые документы и на выходе получить упакованный документ в виде xml c подельными документами
            // 2. отправка документа
            Dictionary<string, DOCSIGNDataTable> ReestrNaklPack = ToSignReestrNakl(dt);
            DOCSIGNDataTable ResTable = new DOCSIGNDataTable();

            foreach (KeyValuePair<string, DOCSIGNDataTable> pair in ReestrNaklPack)
            {
                DOCSIGNDataTable table = pair.Value;
                // All partner groups are merged so the whole type is signed in one batch, while
                // the dictionary keeps the grouping for sending.
                ResTable.Merge(table);
            }

            if (ResTable.Rows.Count > 0)
            {
                MailerSendDocs(ResTable, ReestrNaklPack, DocType.Zvit);
            }

            Dictionary<string, DOCSIGNDataTable> ReestrActPack = ToSignReestrAct(dt);
            DOCSIGNDataTable ResTable1 = new DOCSIGNDataTable();

            foreach (KeyValuePair<string, DOCSIGNDataTable> pair in ReestrActPack)
            {
                DOCSIGNDataTable table = pair.Value;

                ResTable1.Merge(table);
            }

            if (ResTable1.Rows.Count > 0)
            {
                MailerSendDocs(ResTable1, ReestrActPack, DocType.Act);
            }
        }

        /// <summary>
        /// Signs the merged table, then sends one message per partner EDRPOU with that partner's
        /// document codes as recipients.
        /// </summary>
        private void MailerSendDocs(DOCSIGNDataTable resTable, Dictionary<string, DOCSIGNDataTable> dict, DocType docType)
        {
            var mail = MELVILIAEnvironment.GetObject<IZMail>();

            if (docType == DocType.Zvit)
            {
                // по оригинальному формату, нужен для квитков и отчетов по налоговым накладным
                if (!DocSigner.MakePackDocsSign(resTable, ZFormPartSubSys.BuhDoc, ZvitInterface.SubSystems.BuhDoc, null))
                {
                    return;
                }
            }
            else if (docType == DocType.Act)
            {
                // по адаптивному формату, нужен для стандартной выгрузки и отправки
                if (!DocSigner.MakePackDocsSignAdaptive(resTable, ZFormPartSubSys.BuhDoc, null, ZvitInterface.SubSystems.BuhDoc, false, null, false))
                {
                    return;
                }
            }

            foreach (KeyValuePair<string, DOCSIGNDataTable> pair in dict)
            {
                DOCSIGNDataTable table = pair.Value;
                string edrpou = pair.Key;

                // Groups with an empty key or a partner missing from the FNS address book are not
                // sent.
                if (!string.IsNullOrEmpty(edrpou))
                {
                    // проверяем есть ли в адресной книге данный КА
                    if (mail.CheckExistsEdrpouInAddrBook(edrpou, Globals.CurrentFirm, MailAddrType.FNS))
                    {
                        var list = new SendRecipientList();
                        foreach (DOCSIGNRow docsignRow in table)
                        {
                            // The recipient list holds one entry per signed document code, all
                            // addressed to the same EDRPOU.
                            list.Add(new SendRecipient(docsignRow.CODE, edrpou));
                        }

                        var hdr = new MailHeader(MailClienGRACE: false,
                            MailClientGrace2: Globals.InteropMode == PrgInteropMode.Grace,
                            MailQueryType: MailHeader.MailTypeVs.ReesrtAttach);

                        if(docType == DocType.Zvit)
                            hdr.HdrKvtDocType = MailHeader.KvtDocType.Zvit;
                        else
                            hdr.HdrKvtDocType = MailHeader.KvtDocType.Act;

                        Utils.GetMailer().Send(new SendParams(list, MailAddrType.FNS)
                        {
                            RcvId = edrpou,
                            SoEnabled = true,
                            AddHdr = hdr,
                            UseCadesCrypt = true
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Groups signed act rows by trimmed partner EDRPOU. For example, rows for A, A and B give
        /// A with two rows and B with one. Rows with no EDRPOU are skipped.
        /// </summary>
        private Dictionary<string, DOCSIGNDataTable> ToSignReestrAct(DataTable dt)
        {
            long Firm = Globals.CurrentFirm;
            // Used only as a row template for the partner and address-book helpers; the rows are
            // never added to it.
            DataTable addrTable = new DataTable();

            addrTable.Columns.Add("edrpou", typeof(string));
            addrTable.Columns.Add("ipn", typeof(string));
            addrTable.Columns.Add("name", typeof(string));

            var mail = MELVILIAEnvironment.GetObject<IZMail>();
            var iPartner = MELVILIAEnvironment.GetObject<IPartner>();
            Dictionary<string, DOCSIGNDataTable> ReestrNaklDictionary = new Dictionary<string, DOCSIGNDataTable>();

            foreach (DataRow dr in dt.Rows)
            {
                if (Convert.ToInt32(dr["DOCTYPE"]) == (int)DocType.Act && dr["EDRPOU"] != DBNull.Value)
                {
                    string edrpou = dr["EDRPOU"].ToString().Trim();
                    if (!string.IsNullOrEmpty(edrpou))
                    {
                        // проверяем КА на существование
                        if (!iPartner.CheckPartnerDSByEDRPOU(edrpou, string.Empty, Firm))
                        {
                            var newRow = addrTable.NewRow();
                            newRow["edrpou"] = edrpou;
                            newRow["name"] = dr["NAME"].ToString();

                            NaklHelper.AddNewPartner(Firm, newRow, false);
                        }

                        // проверяем есть ли в адресной книге данный КА
                        if (!mail.CheckExistsEdrpouInAddrBook(edrpou, Firm, MailAddrType.FNS))
                        {
                            var newRow = addrTable.NewRow();
                            newRow["edrpou"] = edrpou;
                            newRow["name"] = dr["NAME"].ToString();
                            // When the address-book entry cannot be added, the document is skipped
                            // for this pass and considered again on the next tick.
                            if (!NaklHelper.AddNewAddrRowForPartner(Firm, newRow))
                            {
                                continue; // проблемы при добавлении ПН в адр.книгу
                            }
                        }

                        // для одного контрагента отправляем все имеющиейся документы одним сообщением

                        DOCSIGNDataTable table1 = new DOCSIGNDataTable();

                        long code = Convert.ToInt64(dr["CODE"]);

                        // проверим наличие подисанного документа в реестре:
                        DOCSIGNDataTable t = ObjHelper.GetReps.GetDocumentSigningData(code);
                        // A document not yet in the signing registry is added, and the first
                        // exported signature file is stored in its first row.
                        if (t.Count == 0)
                        {
                            List<ExpItemInfo> expItemInfo; // файл с подписью
                            // подписи нет в реестре мы его вставим
                            table1 = DocOperations.SetDocumentToSigningReestr(code, true,
                                out expItemInfo, ZvitInterface.SubSystems.BuhDoc, true);

                            if (table1 != null && table1.Count > 0 && expItemInfo != null && expItemInfo.Count > 0)
                            {
                                table1[0].SIGNFILE = expItemInfo[0].Data;
                                table1[0].AcceptChanges();
                            }
                        }
                        else
                        {
                            table1 = t;
                        }
                        
                        if (table1 != null && table1.Count > 0)
                        {
                            DOCSIGNDataTable resTable;
                            if (!ReestrNaklDictionary.TryGetValue(edrpou, out resTable))
                            {
                                resTable = new DOCSIGNDataTable();
                                ReestrNaklDictionary.Add(edrpou, resTable);
                            }
                            // Only the first registry row of each document is imported into the
                            // partner's group.
                            resTable.ImportRow(table1[0]);
                        }
                    }
                }
            }

            return ReestrNaklDictionary;
        }
        /// <summary>
        /// Groups non-rejected invoice rows by partner EDRPOU. The EDRPOU is first resolved from
        /// the IPN; only when that finds nothing is the row's own EDRPOU used, after the partner is
        /// created.
        /// </summary>
        private Dictionary<string, DOCSIGNDataTable> ToSignReestrNakl(DataTable dt)
        {
            long Firm = Globals.CurrentFirm;
            DataTable addrTable = new DataTable();

            addrTable.Columns.Add("edrpou", typeof(string));
            addrTable.Columns.Add("ipn", typeof(string));
            addrTable.Columns.Add("name", typeof(string));

            var mail = MELVILIAEnvironment.GetObject<IZMail>();
            var iPartner = MELVILIAEnvironment.GetObject<IPartner>();
            Dictionary<string, DOCSIGNDataTable> ReestrNaklDictionary = new Dictionary<string, DOCSIGNDataTable>();

            foreach (DataRow dr in dt.Rows)
            {
                if (Convert.ToInt32(dr["DOCTYPE"]) == 0 && Convert.ToInt32(dr["STATUS"]) != RejectedStatus) // zvit
                {
                    string edrpou = string.Empty;                    
                    string IpnReg = string.Empty;
                    // IpnReg is an out value that the rest of this method does not read.
                    edrpou = iPartner.GetEdrpouByIPN(dr["IPN"].ToString(), Globals.CurrentFirm, out IpnReg);

                    if (string.IsNullOrEmpty(edrpou) && dr["EDRPOU"] != DBNull.Value && !string.IsNullOrEmpty(dr["EDRPOU"].ToString()))
                    {
                        var newRow = addrTable.NewRow();
                        newRow["edrpou"] = dr["EDRPOU"];
                        newRow["name"] = dr["NAME"].ToString();
                        newRow["ipn"] = dr["IPN"].ToString();
                        NaklHelper.AddNewPartner(Firm, newRow, false);

                        edrpou = dr["EDRPOU"].ToString().Trim();
                    }

                    if (!string.IsNullOrEmpty(edrpou))
                    {
                        // проверяем есть ли в адресной книге данный КА
                        if (!mail.CheckExistsEdrpouInAddrBook(edrpou, Firm, MailAddrType.FNS))
                        {
                            var newRow = addrTable.NewRow();
                            newRow["edrpou"] = edrpou;
                            newRow["name"] = dr["NAME"].ToString();
                            newRow["ipn"] = dr["IPN"].ToString();

                            if (!NaklHelper.AddNewAddrRowForPartner(Firm, newRow))
                            {
                                continue; // проблемы при добавлении ПН в адр.книгу
                            }
                        }

                        DOCSIGNDataTable table1 = new DOCSIGNDataTable();

                        long code = Convert.ToInt64(dr["CODE"]);
                        var statusNakl = ObjHelper.GetNakl.GetNaklSendDPAStatus(code);
                        // Invoices whose DPA status is ReportFirst or ReportLast are left out of
                        // the send.
                        if (statusNakl != NaklStatus.ReportFirst && statusNakl != NaklStatus.ReportLast)
                        {
                            // проверим наличие подисанного документа в реестре:
                            DOCSIGNDataTable t = ObjHelper.GetReps.GetDocumentSigningData(code);
                            if (t.Count == 0)
                            {
                                // подписи нет в реестре мы его вставим, т.е. подпишем документ
                                string fileName = Guid.NewGuid().ToString().Replace("-", "").ToUpper() + ".XML";
                                // выполняем экспорт документа
                                List<ZDocExpItem> list = DocOperations.ExportToXml(code);
                                // An empty export skips the document for this pass.
                                if (list == null || list.Count == 0 || list[0] == null)
                                {
                                    continue;
                                }
                                // заносим документ в реестр для передачи
                                table1 = ObjHelper.GetReps.SetDocumentToSigningReestr(code, list[0].FileBody, fileName, null, list[0].FileName);
                            }
                            else
                            {
                                table1 = t;
                            }

                            if (table1.Count > 0)
                            {
                                DOCSIGNDataTable resTable;
                                if (!ReestrNaklDictionary.TryGetValue(edrpou, out resTable))
                                {
                                    resTable = new DOCSIGNDataTable();
                                    ReestrNaklDictionary.Add(edrpou, resTable);
                                }
                                resTable.ImportRow(table1[0]);
                            }
                        }

                    }
                }

            }

            return ReestrNaklDictionary;
        }

        /// <summary>
        /// Runs on the UI thread. A failure in any pass step shows its message and skips the
        /// receive step, while the timer keeps running and the next tick tries again.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MsgBox.Show(e.Error.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // 5
                ReceiveValrerelDocs();
            }
        }

        /// <summary>
        /// Re-enables the settings and reloads the grid so it shows the statuses reached during the
        /// run.
        /// </summary>
        private void stop_action_Execute(ToolBase tool)
        {
            StopProcess();
            CtrlsEnabled(true);
            RefreshGrid();
        }

        private void CtrlsEnabled(bool enabled)
        {
            cbInterval.Enabled = enabled;
            ucePeriod.Enabled = enabled;
            uceYear.Enabled = enabled;
            utxtCerPath.Enabled = enabled;
        }

        /// <summary>
        /// Stops both timers and the mailer; a pass already in progress runs to its end, and its
        /// completion then skips the receive step because the timer is off.
        /// </summary>
        private void StopProcess()
        {
            _timerUpdateGrid.Stop();
            _timer.Enabled = false;
            autoMail.Stop();
            autoMail.Reset();

            RefreshView();
        }

        private void utxtCerPath_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // A cancelled dialog leaves the folder text unchanged.
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    utxtCerPath.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        #region private methods

        private void ucePeriod_ValueChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        #endregion

        private void UCAutoPrcDocVALREREL_Load(object sender, EventArgs e)
        {
        }

        private void ulvStt_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            RefreshGrid();
        }
        private void filter_on_Execute(ToolBase tool)
        {
            if (!IsRunned)
            {
                _GrdCtrl.FilterOn();
            }
        }

        private void filter_off_Execute(ToolBase tool)
        {
            if (!IsRunned)
            {
                _GrdCtrl.FilterOff();
            }
        }
        private void find_Execute(ToolBase tool)
        {
            if (!IsRunned)
            {
                _GrdCtrl.Search();
            }
        }

        private void ultraGrid2_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The DBNull check comes first, because Convert.ToInt32 cannot convert DBNull.
            if (e.Row.Cells["STATUS"].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells["STATUS"].Value) == RejectedStatus)
            {
                e.Row.Appearance.ForeColor = ZvitColors.RecError;
            }
        }

        private void ultraGrid2_AfterSortChange(object sender, BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count == 0) return;
            // Makes header clicks cycle through ascending, descending and unsorted. When the grid
            // reports ascending for the column last seen descending, the sort is replaced by the
            // hidden CODE column in ascending order and the memory is cleared. Group-by columns
            // are left alone.
            if (curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key && e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && curSortIndicator == SortIndicator.Descending && !e.Band.SortedColumns[0].IsGroupByColumn)
            {
                e.Band.SortedColumns.Clear();
                e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                curSortedColumn = null;
                curSortIndicator = SortIndicator.None;
            }
            else
            {
                // Records the column and direction for comparison on the next sort change.
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }

        #endregion
        #region generated code
        /// <summary>
        /// Disposes the designer-held components when the control itself is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and wires the ItemActivated and ValueChanged handlers that the
        /// constructor detaches and reattaches. The document-type list gets keys "0" to "3", which
        /// RefreshGrid passes on as an integer. The status list gets keys "0" to "4", which
        /// GetCurrSendSttFilter maps to status groups. The interval combo holds minute values in
        /// ascending order, 1 to 60, which the _Interval setter relies on to round up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinListView.UltraListViewItem ulvStt_Item_1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Всі", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ulvStt_Item_2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Податкові накладні", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ulvStt_Item_3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Додатки 2", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ulvStt_Item_4 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Акти", null, null);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ulvStt_Item_5 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Всі", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ulvStt_Item_6 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Імпортовані", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ulvStt_Item_7 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Відправлені", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ulvStt_Item_8 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Підтверджені", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ulvStt_Item_9 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Відхилені", null, null);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BindingList`1", -1);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion1 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(487);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(623);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion3 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(669);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            this.lvParts = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ulLab1 = new Infragistics.Win.Misc.UltraLabel();
            this.props2 = new System.Windows.Forms.Splitter();
            this.ulvStt = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.ultraGrid2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsDocVALREREL = new System.Windows.Forms.BindingSource(this.components);
            this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.uPHeader = new Infragistics.Win.Misc.UltraPanel();
            this.utxtCerPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uceYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucePeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblHR = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cbInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lvParts)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvStt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocVALREREL)).BeginInit();
            this.uPHeader.ClientArea.SuspendLayout();
            this.uPHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCerPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // lvParts
            // 
            this.lvParts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lvParts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvParts.ImageTransparentColor = System.Drawing.Color.White;
            this.lvParts.ItemSettings.DefaultImage = global::EvreTix.Properties.Resources.empty16x16;
            this.lvParts.ItemSettings.HideSelection = false;
            ulvStt_Item_1.Key = "0";
            ulvStt_Item_2.Key = "1";
            ulvStt_Item_3.Key = "2";
            ulvStt_Item_4.Key = "3";
            this.lvParts.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ulvStt_Item_1,
            ulvStt_Item_2,
            ulvStt_Item_3,
            ulvStt_Item_4});
            this.lvParts.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvParts.Location = new System.Drawing.Point(0, 297);
            this.lvParts.Name = "lvParts";
            this.lvParts.Size = new System.Drawing.Size(200, 89);
            this.lvParts.TabIndex = 12;
            this.lvParts.Text = "ultraListView1";
            this.lvParts.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvParts.ViewSettingsList.MultiColumn = false;
            this.lvParts.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvParts_ItemActivated);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lvParts);
            this.ultraPanel1.ClientArea.Controls.Add(this.ulLab1);
            this.ultraPanel1.ClientArea.Controls.Add(this.props2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ulvStt);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 102);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(200, 386);
            this.ultraPanel1.TabIndex = 38;
            // 
            // ulLab1
            // 
            appearance34.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance34.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance34.FontData.SizeInPoints = 10F;
            this.ulLab1.Appearance = appearance34;
            this.ulLab1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulLab1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulLab1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulLab1.Location = new System.Drawing.Point(0, 275);
            this.ulLab1.Name = "ulLab1";
            this.ulLab1.Size = new System.Drawing.Size(200, 22);
            this.ulLab1.TabIndex = 11;
            this.ulLab1.Text = "Тип документа";
            this.ulLab1.UseAppStyling = false;
            // 
            // props2
            // 
            this.props2.Dock = System.Windows.Forms.DockStyle.Top;
            this.props2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.props2.Location = new System.Drawing.Point(0, 272);
            this.props2.Name = "props2";
            this.props2.Size = new System.Drawing.Size(200, 3);
            this.props2.TabIndex = 13;
            this.props2.TabStop = false;
            // 
            // ulvStt
            // 
            this.ulvStt.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulvStt.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulvStt.ImageTransparentColor = System.Drawing.Color.White;
            this.ulvStt.ItemSettings.DefaultImage = global::EvreTix.Properties.Resources.empty16x161;
            this.ulvStt.ItemSettings.HideSelection = false;
            ulvStt_Item_5.Key = "0";
            ulvStt_Item_6.Key = "1";
            ulvStt_Item_7.Key = "2";
            ulvStt_Item_8.Key = "3";
            ulvStt_Item_9.Key = "4";
            this.ulvStt.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ulvStt_Item_5,
            ulvStt_Item_6,
            ulvStt_Item_7,
            ulvStt_Item_8,
            ulvStt_Item_9});
            this.ulvStt.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvStt.Location = new System.Drawing.Point(0, 22);
            this.ulvStt.Name = "ulvStt";
            this.ulvStt.Size = new System.Drawing.Size(200, 250);
            this.ulvStt.TabIndex = 14;
            this.ulvStt.Text = "ultraListView1";
            this.ulvStt.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvStt.ViewSettingsList.MultiColumn = false;
            this.ulvStt.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvStt_ItemActivated);
            // 
            // ultraLabel3
            // 
            appearance37.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance37.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance37.FontData.SizeInPoints = 10F;
            this.ultraLabel3.Appearance = appearance37;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(200, 22);
            this.ultraLabel3.TabIndex = 8;
            this.ultraLabel3.Text = "Стан";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(85, 21);
            // 
            // ultraGrid2
            // 
            this.ultraGrid2.DataSource = this.bsDocVALREREL;
            this.ultraGrid2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid2.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid2.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
            this.ultraGrid2.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
            this.ultraGrid2.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid2.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.ultraGrid2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid2.DisplayLayout.GroupByBox.Hidden = true;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid2.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.ultraGrid2.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid2.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid2.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid2.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.ultraGrid2.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid2.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid2.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.TextVAlignAsString = "Middle";
            this.ultraGrid2.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid2.DisplayLayout.Override.CellAppearance = appearance32;
            this.ultraGrid2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid2.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid2.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            this.ultraGrid2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid2.DisplayLayout.Override.RowAppearance = appearance35;
            this.ultraGrid2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid2.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid2.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.ultraGrid2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid2.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraGrid2.Location = new System.Drawing.Point(203, 102);
            this.ultraGrid2.Name = "ultraGrid2";
            this.ultraGrid2.Size = new System.Drawing.Size(487, 386);
            this.ultraGrid2.TabIndex = 34;
            this.ultraGrid2.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid2_InitializeRow);
            this.ultraGrid2.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGrid2_AfterSortChange);
            this.ultraGrid2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraGrid2_KeyPress);
            this.ultraGrid2.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid2_DoubleClickRow);
            // 
            // tsComboPeriod
            // 
            this.tsComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboPeriod.Name = "tsComboPeriod";
            this.tsComboPeriod.Size = new System.Drawing.Size(121, 21);
            this.tsComboPeriod.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitter3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.splitter3.Location = new System.Drawing.Point(200, 102);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 386);
            this.splitter3.TabIndex = 35;
            this.splitter3.TabStop = false;
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(41, 22);
            this.tsLblPer.Text = "Період";
            // 
            // uPHeader
            // 
            // 
            // uPHeader.ClientArea
            // 
            this.uPHeader.ClientArea.Controls.Add(this.utxtCerPath);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel6);
            this.uPHeader.ClientArea.Controls.Add(this.uceYear);
            this.uPHeader.ClientArea.Controls.Add(this.ucePeriod);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel1);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel2);
            this.uPHeader.ClientArea.Controls.Add(this.lblHR);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel5);
            this.uPHeader.ClientArea.Controls.Add(this.cbInterval);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel4);
            this.uPHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPHeader.Location = new System.Drawing.Point(0, 0);
            this.uPHeader.Name = "uPHeader";
            this.uPHeader.Size = new System.Drawing.Size(690, 102);
            this.uPHeader.TabIndex = 39;
            // 
            // utxtCerPath
            // 
            editorButton1.Text = "...";
            this.utxtCerPath.ButtonsRight.Add(editorButton1);
            this.utxtCerPath.Location = new System.Drawing.Point(81, 37);
            this.utxtCerPath.Name = "utxtCerPath";
            this.utxtCerPath.Size = new System.Drawing.Size(597, 21);
            this.utxtCerPath.TabIndex = 21;
            this.utxtCerPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCerPath_EditorButtonClick);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(3, 41);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel6.TabIndex = 20;
            this.ultraLabel6.Text = "Сертифікати";
            // 
            // uceYear
            // 
            this.uceYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceYear.Location = new System.Drawing.Point(163, 72);
            this.uceYear.Name = "uceYear";
            this.uceYear.Size = new System.Drawing.Size(75, 21);
            this.uceYear.TabIndex = 19;
            this.uceYear.ValueChanged += new System.EventHandler(this.ucePeriod_ValueChanged);
            // 
            // ucePeriod
            // 
            this.ucePeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucePeriod.Location = new System.Drawing.Point(49, 72);
            this.ucePeriod.Name = "ucePeriod";
            this.ucePeriod.Size = new System.Drawing.Size(108, 21);
            this.ucePeriod.TabIndex = 18;
            this.ucePeriod.ValueChanged += new System.EventHandler(this.ucePeriod_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 76);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel1.TabIndex = 17;
            this.ultraLabel1.Text = "Період";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance22.BackColor = System.Drawing.Color.Silver;
            this.ultraLabel2.Appearance = appearance22;
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 65);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(671, 1);
            this.ultraLabel2.TabIndex = 16;
            this.ultraLabel2.UseAppStyling = false;
            // 
            // lblHR
            // 
            this.lblHR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.BackColor = System.Drawing.Color.Silver;
            this.lblHR.Appearance = appearance24;
            this.lblHR.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.lblHR.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.lblHR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHR.Location = new System.Drawing.Point(8, 30);
            this.lblHR.Name = "lblHR";
            this.lblHR.Size = new System.Drawing.Size(671, 1);
            this.lblHR.TabIndex = 13;
            this.lblHR.UseAppStyling = false;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(324, 7);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel5.TabIndex = 12;
            this.ultraLabel5.Text = "хвилин";
            // 
            // cbInterval
            // 
            this.cbInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "1";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "2";
            valueListItem3.DataValue = 3;
            valueListItem3.DisplayText = "3";
            valueListItem4.DataValue = 4;
            valueListItem4.DisplayText = "4";
            valueListItem5.DataValue = 5;
            valueListItem5.DisplayText = "5";
            valueListItem6.DataValue = 10;
            valueListItem6.DisplayText = "10";
            valueListItem7.DataValue = 15;
            valueListItem7.DisplayText = "15";
            valueListItem8.DataValue = 20;
            valueListItem8.DisplayText = "20";
            valueListItem9.DataValue = 25;
            valueListItem9.DisplayText = "25";
            valueListItem10.DataValue = 30;
            valueListItem10.DisplayText = "30";
            valueListItem11.DataValue = 60;
            valueListItem11.DisplayText = "60";
            this.cbInterval.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.cbInterval.Location = new System.Drawing.Point(262, 3);
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.Size = new System.Drawing.Size(56, 21);
            this.cbInterval.TabIndex = 11;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(3, 7);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(253, 14);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "Перевіряти наявність нових повідомлень кожні";
            // 
            // UCAutoPrcDocVALREREL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGrid2);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.uPHeader);
            this.Name = "UCAutoPrcDocVALREREL";
            this.Size = new System.Drawing.Size(690, 488);
            this.Load += new System.EventHandler(this.UCAutoPrcDocVALREREL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvParts)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvStt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocVALREREL)).EndInit();
            this.uPHeader.ClientArea.ResumeLayout(false);
            this.uPHeader.ClientArea.PerformLayout();
            this.uPHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utxtCerPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInterval)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
