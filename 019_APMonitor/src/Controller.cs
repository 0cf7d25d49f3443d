/*
 * Drives a monitor window for an automatic-processing service that runs for several organizations.
 * Each organization is a ControlledItem with its own context and journal control. A 10-second
 * timer sends a synchronous Update action, refreshes the selected journal every third tick, and
 * every sixth tick may start a thread that uploads import folders to the server. Window actions go
 * through ProcessAction, where Start must first pass a blocking license check. Local UI actions
 * are handled directly, while service operations run through ProcessActionInternal, on a worker
 * thread with a wait control for anything but Update. After each action the service's last
 * operation initiator is compared with the stored one, and another user's configuration can be
 * adopted. Items are meant to be added through Init or CheckStartedServerInstance before
 * MainWindow is assigned, because the setter adds their controls and selects the first one, and
 * UpdateMenu reads the selected item.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

using System.Windows.Forms;
using System.ComponentModel;

using MELVILIA.Config;

using EvreTix;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System.Diagnostics;
using EvreTix.CorrespondenceJournal.Monitors;
using EvreTix.CorrespondenceJournal;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;

using ZvitShared.Helpers;
using ZvitShared.AutomaticProcessing;
using EvreTix.CorrespondenceJournal.Processors;
using ZvitShared.AutomaticProcessing.Settings;
using MELVILIA.Sink.Client;
using System.Timers;
using Infragistics.Win.Misc;

namespace APMonitor
{
    class Controller
    {
        /// <summary>
        /// Period of the refresh timer; the tick counters below count these 10-second intervals.
        /// </summary>
        private const int REFRESH_INTERVAL = 10000; //ms
        /// <summary>
        /// The journal refreshes on ticks where the counter is a positive multiple of 3, so on
        /// counter values 3 and 6 of each six-tick cycle.
        /// </summary>
        private const int REFRESH_JOURNAL_IN_TICKS = 3; //3*10sec = 30 sec.
        /// <summary>
        /// Counts 300 ms Join polls in DoProcessAction, so 6000 polls is about 1,800,000 ms, or 30
        /// minutes, before a remote operation is abandoned.
        /// </summary>
        private const int SERVER_OPER_TIMEOUT_IN_TICKS = 6000;
        /// <summary>
        /// The counter resets on the tick where it reaches 6, so uploads are attempted on the first
        /// tick and then once every sixth tick (60 s).
        /// </summary>
        private const int FILE_TRANSFER_INTERVAL = 6; //каждой 6-ой тик таймера (60 сек)
        /// <summary>
        /// Number of timer ticks since the last reset; it only ever holds 0 to 6.
        /// </summary>
        private int _TimerTicks = 0;
        /// <summary>
        /// Organization whose tab is shown; Update, the filters, search, progress and the menu all
        /// act on this item.
        /// </summary>
        private ControlledItem _CurrentSelected;
        /// <summary>
        /// Last known state of the whole service, as distinct from each item's own itemState; it
        /// drives the Stop All menu item and upload scheduling.
        /// </summary>
        private AutoProcState _ServiceState = AutoProcState.Stopped;
        /// <summary>
        /// Stop request for a running upload. StopAll sets it, NeedStopServerTransfer reads it, and
        /// TransferFilesToServer clears it when a new run begins.
        /// </summary>
        private bool _StopServerTransfer = false;
        /// <summary>
        /// True while TransferFilesToServer runs. It prevents overlapping uploads, keeps service
        /// progress from overwriting upload progress, and makes UpdateMenu treat the selected tab
        /// as running.
        /// </summary>
        private bool _InFileTransfering = false;

        private IMonitorWindow _MainWindow;
        /// <summary>
        /// Activity window in minutes passed to the service when it counts active monitor users and
        /// reports state.
        /// </summary>
        private const int USER_ACTIVE_INTERVAL_MINS = 10;
        /// <summary>
        /// Last operation initiator seen or produced by this monitor. SyncronizeConfigurations
        /// compares its OperTime with the service's to detect a change made elsewhere.
        /// </summary>
        private OperationInitiator _LastInitiator;
        /// <summary>
        /// Identifier of this monitor process, sent with every per-user service call.
        /// </summary>
        private int _RunId;
        /// <summary>
        /// Configuration-update dialog currently shown; while it is non-null, another
        /// synchronization does not open a second dialog.
        /// </summary>
        private FormUpdateConfig _CfgFrm;
        /// <summary>
        /// Filled by the license worker with the ids of organizations that passed both license
        /// checks.
        /// </summary>
        private List<long> _SelectedOrgs;
        /// <summary>
        /// Result of the license gate for a Start action; wkr_RunWorkerCompleted sets it to true
        /// only on success.
        /// </summary>
        private bool _PreProcessActionPassed = false;
        private List<ControlledItem> _Items = new List<ControlledItem>();
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the tick handler does not
        /// run on the UI thread.
        /// </summary>
        private System.Timers.Timer _RefreshTimer = new System.Timers.Timer();

        public AutoProcState ServiceState { get => _ServiceState; set => _ServiceState = value; }

        public Controller()
        {
            _RefreshTimer.Interval = REFRESH_INTERVAL;
            _RefreshTimer.Elapsed += _RefreshTimer_Elapsed;

            // The hash of "machine@processId" gives each running monitor a distinct id to the
            // service, for example for GetActiveUsersCount and OnUserExit.
            _RunId = (Environment.MachineName + "@" + Process.GetCurrentProcess().Id).GetHashCode();
        }

        /// <summary>
        /// One refresh tick, called by the timer and once directly by the MainWindow setter. That
        /// direct call has null arguments and runs as tick 0.
        /// </summary>
        private void _RefreshTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Disabling the timer keeps a slow tick from overlapping the next one; re-enabling
                // in finally restarts the interval after the handler ends, even if it throws.
                _RefreshTimer.Enabled = false;
                // Trace: counter values 3 and 6 refresh the journal; 0 on the first tick does not,
                // because of the positive check.
                if (_TimerTicks > 0 && _TimerTicks % REFRESH_JOURNAL_IN_TICKS == 0) //Обновляем журнал событий каждые 30 сек.
                {
                    _CurrentSelected.UserControl.RefreshJournal();
                }

                if (_TimerTicks % FILE_TRANSFER_INTERVAL == 0)
                {
                    // Reset only from 6, so the first tick (counter 0) still schedules an upload
                    // without resetting, and the counter then goes 1..6 repeatedly.
                    if (_TimerTicks > 0)
                    {
                        _TimerTicks = 0;
                    }

                    // Uploads run only while the service is started, on a separate thread so the
                    // tick is not held up by file transfer.
                    if (ServiceState == AutoProcState.Started && !_InFileTransfering)
                    {
                        System.Threading.Thread tr = new System.Threading.Thread(new System.Threading.ThreadStart(TransferFilesToServer));
                        tr.Start();
                    }
                }
                _TimerTicks++;
                // byTimer is true, so DoProcessAction skips marshalling a menu refresh; Update
                // itself runs synchronously on this timer thread.
                ProcessAction(new ActionBase(ActionType.Update), true);
            }
            finally
            {
                _RefreshTimer.Enabled = true;
            }
        }

        public IMonitorWindow MainWindow
        {
            get => _MainWindow;
            // Assigning a window attaches the existing items' controls, subscribes to tab switches
            // and actions, runs one tick immediately and starts the timer.
            set
            {
                _MainWindow = value;
                if (value != null)
                {
                    AddOrganizationControls();

                    _MainWindow.SwitchOrganization += _MainWindow_SwitchOrganization;
                    _MainWindow.Action += ProcessAction;

                    // The immediate tick shows service state at once instead of after the first
                    // 10-second interval.
                    _RefreshTimer_Elapsed(null, null);
                    _RefreshTimer.Start();
                }
                // The menu is recomputed after every assignment.
                UpdateMenu();
            }
        }

        /// <summary>
        /// Добавляет в окно контроллеры УК
        /// </summary>
        private void AddOrganizationControls()
        {
            // Passes every item in _Items to the window each time it is called; the first item
            // becomes the selection only if none is selected yet.
            foreach (ControlledItem item in _Items)
            {
                if (_CurrentSelected == null)
                {
                    _CurrentSelected = item;
                }
                _MainWindow.AddAutoProcUserControl(item);
            }
        }

        /// <summary>
        /// Переключиться на указанную закладку
        /// </summary>
        /// <param name="ti"></param>
        private void _MainWindow_SwitchOrganization(TabInfo ti)
        {
            //Switch to specified organization
            _CurrentSelected = ti.CtrlItem;
            // Organization parameters live in shared globals, so they are reloaded for the newly
            // selected organization before anything reads them.
            Client.Globals.LoadOrgParams(_CurrentSelected.Ctx.FirmCode);

            // A synchronous Update with byTimer false, so the selected tab's progress and status
            // are fetched and the menu is refreshed.
            ProcessAction(new ActionBase(ActionType.Update));
            _CurrentSelected.UserControl.RefreshJournal();
            // Initiator info is read straight from the service so the new tab shows who last
            // operated it.
            _CurrentSelected.UserControl.UpdateInitiatorInfo(CtrlIface.GetOperationInitiator());
        }

        /// <summary>
        /// Проверить запущен ли кто-нибудь на сервисе и если да, то получить его параметры.
        /// Функция вызывается при старте монитора
        /// </summary>
        /// <returns></returns>
        public bool CheckStartedServerInstance()
        {
            // Returns true only when the service is started and reports at least one configured
            // organization, which are then added as started items; ServiceState becomes Started
            // even when that list is empty.
            IAPServiceControl ctrl = CtrlIface;
            if (ctrl.State == AutoProcState.Started)
            {
                ServiceState = AutoProcState.Started;
                List<long> cfgOrg = ctrl.GetConfiguredOrgs();
                if (cfgOrg.Count > 0)
                {
                    Init(cfgOrg, true);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Инициализуем монитор со списком УК указанным в параметрах
        /// </summary>
        /// <param name="orgIds">Коды УК</param>
        /// <param name="setStarted">Необходимо устанавливать состояние как запущенный</param>
        public void Init(List<long> orgIds, bool setStarted)
        {
            // Adds one item per id in order, with no duplicate check, so a repeated id produces
            // two items.
            foreach (long id in orgIds)
            {
                AddOrg(id, setStarted);
            }
        }

        /// <summary>
        /// Добавляем выбранный пользователем бэкенд в список поддерживаемых
        /// и для него же создаем ControlledItem
        /// </summary>
        /// <param name="idOrg">Код бэкенда</param>
        /// <param name="setStarted">Необходимо устанавливать состояние бэкенда как запущенный</param>
        private ControlledItem AddOrg(long idOrg, bool setStarted)
        {
            // Builds the item for one organization: a detached context, the globals loaded for
            // that organization, and a journal control that gets a runner and is then preloaded.
            ControlledItem item = new ControlledItem();
            item.IdOrg = idOrg;
            item.Ctx = CtxDetached.GetInstance(idOrg, Client.Globals.UserID, false, false, false, Client.Globals.Ctx);
            // Globals are switched to this organization before its control is created and
            // preloaded.
            Client.Globals.LoadOrgParams(idOrg);
            item.UserControl = new EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal(SubSystems.fmAPMonitor, false, (Ctx)item.Ctx, true);

            // The runner is created before Preload, keeping the same order on every path that
            // builds an item.
            item.UserControl.CreateRunner();
            item.UserControl.Preload();
            if (setStarted)
            {
                // Only when setStarted is true is the item marked as already running on the
                // service; otherwise itemState stays at its default.
                item.itemState = AutoProcState.Started;
            }
            _Items.Add(item);

            return item;
        }

        /// <summary>
        /// Resolved from the environment on every access, not cached.
        /// </summary>
        public static IAPServiceControl CtrlIface => MELVILIAEnvironment.GetObject<IAPServiceControl>();

        /// <summary>
        /// Сохраняем текущую конфигурацию в файл (ACF)
        /// </summary>
        private void SaveAllSettings()
        {
            // Writes the current configuration to a user-chosen .acf file: XML with a
            // configuration root and one org element per item, each filled by its control, then
            // packed with ZipPacker. Cancelling the dialog writes nothing.
            using (SaveFileDialog sd = new SaveFileDialog())
            {
                sd.Filter = "(ACF files)|*.acf";
                if (sd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                XmlDocument xd = new XmlDocument();
                XmlNode confNode = xd.CreateElement("configuration");
                xd.AppendChild(confNode);
                foreach (ControlledItem item in _Items)
                {
                    XmlElement orgElem = xd.CreateElement("org");
                    orgElem.SetAttribute("EDRPOU", item.Ctx.FirmEDRPOU);
                    orgElem.SetAttribute("DEPT", item.Ctx.FirmDept);
                    confNode.AppendChild(orgElem);

                    item.UserControl.CreateSettingsNode(orgElem);
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    xd.Save(ms);
                    // The XML stream is rewound so the packer reads the document from its start
                    // and not from the end left by Save.
                    ms.Position = 0;
                    using (MemoryStream msZip = new MemoryStream())
                    {
                        ZvitInterface.UniCrypt.ZipPacker.PackXmlStream(ms, msZip);
                        msZip.Flush();
                        // ToArray copies the whole packed buffer whatever the stream position is.
                        File.WriteAllBytes(sd.FileName, msZip.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Восстановление текущей конфигурации из переданного параметра
        /// </summary>
        /// <param name="prms"></param>
        private void RestoreConfiguration(AutoProcStartParamsList prms)
        {
            // Applies a service-supplied configuration. Every item is first marked Stopped, then
            // each listed organization is reused or added, marked Started and given its
            // parameters. Items not in the list stay Stopped. The window is frozen throughout and
            // unfrozen in finally.
            try
            {
                _MainWindow.Freeze();

                // Keyed by FirmCode; if two items share a code, the later one is the one reused.
                Dictionary<long, ControlledItem> curOrgIds = new Dictionary<long, ControlledItem>();
                foreach (ControlledItem ci in _Items)
                {
                    ci.itemState = AutoProcState.Stopped;
                    curOrgIds[ci.Ctx.FirmCode] = ci;
                }

                List<long> cfgdOrgs = new List<long>();
                foreach (var p in prms)
                {
                    cfgdOrgs.Add(p.IdOrg);
                    if (!curOrgIds.TryGetValue(p.IdOrg, out ControlledItem item))
                    {
                        item = AddOrg(p.IdOrg, true);
                    }
                    else
                    {
                        // An existing item gets its organization's globals reloaded before
                        // ApplyParams, as a new item gets them inside AddOrg.
                        Client.Globals.LoadOrgParams(item.Ctx.FirmCode);
                    }
                    item.itemState = AutoProcState.Started;
                    item.UserControl.ApplyParams(p);
                }

                AddOrganizationControls();
                // When the stored selection is not among the items, the item whose FirmCode
                // matches the window's selected organization is used instead.
                if (!_Items.Contains(_CurrentSelected))
                {
                    _CurrentSelected = null;
                    long firmCode = _MainWindow.CurrentSelectedOrg;
                    foreach (var item in _Items)
                    {
                        if (item.Ctx.FirmCode == firmCode)
                        {
                            _CurrentSelected = item;
                            break;
                        }
                    }
                }
                // Shows the send-documents view on the selected tab after the configuration
                // changes.
                _CurrentSelected.UserControl.ActivateItem(LogEnum.EnumSendDocs);
            }
            finally
            {
                _MainWindow.Unfreeze();
            }

        }

        /// <summary>
        /// Обработка события действия
        /// </summary>
        /// <param name="action"></param>
        public void ProcessAction(ActionBase action)
        {
            // Entry point for window-raised actions; these are never timer-driven.
            ProcessAction(action, false);
        }

        /// <summary>
        /// Schedules a main-thread synchronization when the service's initiator is null, when none
        /// is stored, or when the OperTimes differ, and returns the BeginInvoke result. Example:
        /// stored OperTime T1 and service T1 gives false and nothing runs; service T2 queues the
        /// sync.
        /// </summary>
        private bool SyncronizeConfigurations(ActionBase action)
        {
            OperationInitiator initiator = CtrlIface.GetOperationInitiator();
            if ((initiator == null || _LastInitiator == null || _LastInitiator.OperTime != initiator.OperTime))
            {
                // Queued with BeginInvoke because this can run on the timer thread, and the
                // synchronization may show modal dialogs.
                return _MainWindow.BeginInvokeInMainThread(new MethodInvoker(() => SyncronizeConfigurationsMainThread(action, initiator)));
            }
            return false;
        }

        private void SyncronizeConfigurationsMainThread(ActionBase action, OperationInitiator initiator)
        {
            // With no initiator, or at most one active user (this monitor), there is nothing
            // foreign to adopt, so any open update dialog is closed and errors while closing are
            // ignored.
            if (initiator == null || CtrlIface.GetActiveUsersCount(_RunId, USER_ACTIVE_INTERVAL_MINS) <= 1)
            {
                if (_CfgFrm != null)
                {
                    try
                    {
                        _CfgFrm.Close();
                        _CfgFrm.Dispose();
                        _CfgFrm = null;
                    }
                    catch
                    {
                        //ничего не делаем
                    }
                }
                return;
            }

            // Adopts the service's state and initiator before comparing configurations.
            _ServiceState = initiator.State;
            _LastInitiator = initiator;
            _CurrentSelected.UserControl.UpdateInitiatorInfo(initiator);
            // The hash covers every non-skipped item regardless of state, since confSync is true.
            // Building it also stops skipStart items on the service, as CreateStartParams does; a
            // null reply takes the branch that only closes the dialog and updates states.
            string md5 = CreateStartParams(true).GetMD5HashSum();
            AutoProcStartParamsList prm = CtrlIface.GetAllRunnedTasksConfiguration(md5);

            if (prm != null)
            {
                // A dialog is already open from an earlier sync, so this one does nothing more.
                if (_CfgFrm != null)
                {
                    return;
                }

                // When the service is already stopped, a pending StopAll is turned into Update.
                // DoProcessAction then runs it synchronously as a state refresh instead of a stop.
                if (initiator.State == AutoProcState.Stopped && action.Type == ActionType.StopAll)
                {
                    action.Type = ActionType.Update;
                }

                try
                {
                    _CfgFrm = new FormUpdateConfig(initiator);
                    // Modal dialog telling the user about the other initiator; the finally block
                    // disposes it and clears the field even if showing it throws.
                    _CfgFrm.ShowDialog();
                    //Читатам флаг из диалогового окна, а не напрямую из юзер контрола, потому что юзер контрол у нас тольк один,
                    //а если запущено на других УК мы переключаемся на другие
                    if (_CfgFrm.SaveOptions)
                    {
                        // The local configuration is saved to a file before RestoreConfiguration
                        // replaces it.
                        SaveAllSettings();
                    }
                }
                finally
                {
                    if (_CfgFrm != null)
                    {
                        _CfgFrm.Dispose();
                        _CfgFrm = null;
                    }
                }

                //Повторно получаем конфигурацию после закрытия диалога. Для отобразившихся после закрытия диалога УК
                prm = CtrlIface.GetAllRunnedTasksConfiguration(md5);
                // The configuration is requested again after the dialog closes;
                // RestoreConfiguration runs only when the service still returns one.
                if (prm != null)
                {
                    RestoreConfiguration(prm);
                }

                // The service state is re-read because the configuration may have changed while
                // the dialog was open.
                _ServiceState = CtrlIface.State;
                UpdateMenu();
            }
            else
            {
                // The service returned no differing configuration: any open dialog is closed, and
                // if the other initiator stopped the service every item is marked Stopped.
                if (_CfgFrm != null)
                {
                    try
                    {
                        _CfgFrm.Close();
                        _CfgFrm.Dispose();
                        _CfgFrm = null;
                    }
                    catch
                    {
                        //ничего не делаем
                    }
                }

                if (initiator.State == AutoProcState.Stopped)
                {
                    foreach (var ci in _Items)
                    {
                        ci.itemState = AutoProcState.Stopped;
                    }
                }

                UpdateMenu();
            }
        }

        private void PreProcessAction(ActionBase action, bool byTimer)
        {
           // Only Start is gated. CheckLicense blocks while pumping messages and leaves its
           // verdict in _PreProcessActionPassed; for other actions the flag is not touched.
           if (action.Type == ActionType.Start)
            {
                _PreProcessActionPassed = false;
                CheckLicense();
                if (!_PreProcessActionPassed)
                {
                    return;
                }
            }
        }

        private void EndProcessAction(ActionBase action, bool byTimer)
        {
           
        }

        /// <summary>
        /// Обработка события действия
        /// </summary>
        /// <param name="action"></param>
        public void ProcessAction(ActionBase action, bool byTimer)
        {
            // Start is re-dispatched through here after its pre-start phase, so the license check
            // runs again on that second pass.
            PreProcessAction(action, byTimer);

            // A Start whose license check failed or was declined ends here, and nothing is sent to
            // the service.
            if (!_PreProcessActionPassed && action.Type == ActionType.Start)
            {
                return;
            }

            try
            {
                DoProcessAction(action, byTimer);
            }
            finally
            {
                EndProcessAction(action, byTimer);
            }
        }

        private void DoProcessAction(ActionBase action, bool byTimer)
        {
            // With a remote service, Start and both stops first fetch the current initiator and
            // synchronize on the calling thread, so another user's configuration is dealt with
            // before acting.
            if (!Ctx.IsLocalAutoProc)
            {
                if (action.Type == ActionType.Start || action.Type == ActionType.StopAll || action.Type == ActionType.StopCur)
                {
                    
                    _LastInitiator = CtrlIface.GetOperationInitiator();
                    SyncronizeConfigurationsMainThread(action, _LastInitiator);
                }
            }

            // Add has no return after adding items, so it continues into the common path. There
            // ProcessActionInternal has no case for it, and then SyncronizeConfigurations and the
            // menu refresh run.
            if (action.Type == ActionType.Add)//выбор организаций для добавления
            {
                using (FormChooseFewOrg fc = new FormChooseFewOrg())
                {
                    if (fc.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    List<long> addIds = fc.SelectedOrgs;
                    foreach (ControlledItem item in _Items)
                    {
                        // Organizations that already have an item are removed from the chosen ids,
                        // so only new ones are added, and they are added as not started.
                        addIds.Remove(item.Ctx.FirmCode);
                    }
                    if (addIds.Count == 0)
                    {
                        return;
                    }

                    foreach (long id in addIds)
                    {
                        AddOrg(id, false);
                    }
                    AddOrganizationControls();
                }
            }
            else if (action.Type == ActionType.FilterOn)
            {
                _CurrentSelected.UserControl.filter_on_Execute(null);
                UpdateMenu();
                return;
            }
            else if (action.Type == ActionType.FilterOff)
            {
                _CurrentSelected.UserControl.filter_off_Execute(null);
                UpdateMenu();
                return;
            }
            else if (action.Type == ActionType.Settings)
            {
                // Sign-check parameters are reset and the selected organization's globals are
                // loaded before the company-parameters dialog. Two of the resulting global
                // settings are then pushed to the service.
                Client.Globals.ResetSignCheckParams();
                Client.Globals.LoadOrgParams(_CurrentSelected.Ctx.FirmCode);
                FormCompanyParams.RunForWin32Window(_MainWindow.Win32Window);
                CtrlIface.UpdateLocalStoredParams(Client.Globals.UseOCSP_TSP, Client.Globals.PrintDocRek);
                return;
            }
            else if (action.Type == ActionType.Search)
            {
                _CurrentSelected.UserControl.find_Execute(null);
                return;
            }
            else if (action.Type == ActionType.Help)
            {
                // The help file is looked up as help\AP.chm under the application base directory.
                Help.ShowHelp(null, Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help"), "AP.chm"), HelpNavigator.Topic);
                return;
            }
            else if (action.Type == ActionType.Export)
            {
                // Lets the user pick among the current items, then exports each chosen item's
                // journal grid to Excel. Each grid is named by EDRPOU, or EDRPOU_DEPT when a
                // department is set; for example 12345678 with department 01 becomes 12345678_01.
                List<long> orgs = new List<long>();
                foreach (var item in _Items)
                {
                    orgs.Add(item.IdOrg);
                }
                using (FormChooseFewOrg fc = new FormChooseFewOrg(orgs, false))
                {
                    fc.setCaption("Експорт журналу подій");
                    fc.setExplain("Експортувати журнал подій наступних підприємств:");
                    fc.hideToolBarItem("help");
                    
                    if (fc.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    List<long> exportTable = fc.SelectedOrgs;
                    fc.Dispose();
                    Dictionary<UltraGrid, string> fileNames = new Dictionary<UltraGrid, string>();
                    foreach (var item in _Items)
                    {
                        if (exportTable.Contains(item.IdOrg))
                        {
                            string orgIdent = (String.IsNullOrEmpty(item.Ctx.FirmDept)) ? item.Ctx.FirmEDRPOU : item.Ctx.FirmEDRPOU + "_" + item.Ctx.FirmDept;
                            fileNames.Add(item.UserControl.UGJournalLogs, orgIdent);
                        }
                    }
                    new ExportUltraGridToExcel(fileNames).Export();
                }
                return;
            }
            else if (action.Type == ActionType.Start)
            {
                // Every item must pass its own start check. The first one that fails has its tab
                // brought forward, and the Start is abandoned.
                foreach (ControlledItem item in _Items)
                {  
                    if (!item.UserControl.CheckIsStartPossible())
                    {
                        _MainWindow.SwitchToTab(item.Ctx.FirmCode);
                        return;
                    }
                }
            }

            // An action already marked processed skips both the service call and the follow-up
            // synchronization.
            if (action.Processed)
            {
                return;
            }

            Exception excp = null;
            string proto = null;
            // Update runs inline on the calling thread, often the timer thread, with no wait
            // control, and errors are kept for the common handling below.
            if (action.Type == ActionType.Update)
            {
                try
                {
                    proto = ProcessActionInternal(action);
                }
                catch (Exception ex)
                {
                    excp = ex;
                }
            }
            else
            {
                // Every other action runs on its own thread while this thread polls it. proto and
                // excp are written by that thread and read only after the wait loop.
                System.Threading.Thread tr = new System.Threading.Thread(new System.Threading.ThreadStart(delegate ()
                {
                    try
                    {
                        proto = ProcessActionInternal(action);
                    }
                    catch (Exception ex)
                    {
                        excp = ex;
                    }
                }));
                tr.Start();
                int timeout = SERVER_OPER_TIMEOUT_IN_TICKS;

                if (action.Type == ActionType.StopAll)
                {
                    // The upload stop flag is raised before waiting, so an upload in progress can
                    // end while the stop is carried out.
                    _StopServerTransfer = true;
                }
                UCWait w = CreateWaitControl();
                try
                {

                    // Each loop waits up to 300 ms for the worker and then pumps messages so the
                    // window stays responsive. Only a remote service is timed out, after 6000
                    // polls; a local one is waited on without limit.
                    while (!tr.Join(300))
                    {
                        timeout--;

                        if (timeout == 0 && !Ctx.IsLocalAutoProc)
                        {
                            try
                            {
                                if (tr.IsAlive)
                                {
                                    // Interrupt takes effect only when the worker is blocked in a
                                    // wait, sleep or join; a timeout error is recorded either way
                                    // and the loop ends.
                                    tr.Interrupt();
                                }
                            }
                            catch
                            {
                                //тhrow the exception later
                            }
                            excp = new FormattedException(Properties.Resources.TimeoutExceeded);
                            break;
                        }
                        Application.DoEvents();
                    }
                }
                finally
                {
                    // The wait control is hidden even when waiting throws.
                    if (w != null)
                    {
                        _MainWindow.HideWaitControl(w);
                    }
                }
            }

            // A non-empty result is a failed-start protocol, shown in a text form with the current
            // year.
            if (!String.IsNullOrEmpty(proto))
            {
                FormTextPrm.CallFormTextPrm(DateTime.Today.Year, proto, Properties.Resources.FailedStartProtoCaption);
            }

            bool exit = false;
            if (excp != null)
            {
                // RetryException ends the session. Its message is skipped only when the retry
                // dialog's Terminate is set; otherwise the message is shown before the application
                // exits.
                exit = excp is RetryException;
                IDialogRetry dlog = MELVILIAEnvironment.GetObject<IDialogRetry>();
                if (!exit || !dlog.Terminate)
                {
                    // StateChangeForbiddenException shows just its message, FormatException gets
                    // the error prefix, and any other exception is shown in full with its stack
                    // trace.
                    if (excp is StateChangeForbiddenException)
                    {
                        MsgBox.Show(excp.Message, "MIVENO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (excp is FormatException)
                    {
                        MsgBox.Show(Properties.Resources.ErrorHappened + excp.Message, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MsgBox.Show(Properties.Resources.ErrorHappened + excp.ToString(), "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (exit)  // если завершить сеанс
                {
                    Program.ServiceAccessFailed = true;
                    Application.Exit();
                }
            }
            else if (action.Type == ActionType.Start)
            {
                // Start runs in two passes. The first pass only fills PreStartData, and this code
                // lets the user pick certificates before re-dispatching. A failed or completed
                // start stops here.
                StartAction sa = action as StartAction;
                if (sa.PreStartFailed || sa.Started)
                {
                    return;
                }

                if (sa.PreStartPhase && sa.PreStartData != null && sa.PreStartData.Count > 0)
                {
                    // Organizations offered no certificates are dropped. Example: A with two
                    // certificates and B with none leaves only A, and the form is told that some
                    // were dropped.
                    List<BasicOrgInfo> toRemove = new List<BasicOrgInfo>();
                    foreach (KeyValuePair<BasicOrgInfo, ProposedCertList> kv in sa.PreStartData)
                    {
                        if (kv.Value.Count == 0)
                        {
                            toRemove.Add(kv.Key);
                        }
                    }

                    foreach (BasicOrgInfo key in toRemove)
                    {
                        sa.PreStartData.Remove(key);
                    }

                    if (sa.PreStartData.Count > 0)
                    {
                        using (FormSelectCert frm = new FormSelectCert(sa.PreStartData, toRemove.Count > 0))
                        {
                            frm.SaveKeysOnServer = sa.SaveKeysOnServer;
                            // Cancelling certificate selection abandons the Start, with no
                            // re-dispatch and no synchronization.
                            if (frm.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            sa.SaveKeysOnServer = frm.SaveKeysOnServer;
                            sa.Keys = frm.Keys;
                            sa.SelectedSerials = frm.SelectedSerials;

                            if (frm.orgToSkipStart.Count > 0)
                            {
                                // orgToSkipStart holds organization ids; each matching item is
                                // flagged so the second pass stops it on the service instead of
                                // starting it.
                                foreach (long orgHash in frm.orgToSkipStart)
                                {
                                    foreach (var item in _Items)
                                    {
                                        if (item.IdOrg == orgHash)
                                        {
                                            item.skipStart = true;
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                // Second pass with PreStartPhase set. If every organization was dropped, Keys
                // stays null, key upload is skipped and the service is simply started.
                ProcessAction(action);
            }

            if (!exit)  //если продолжить сеанс
            {
                // Runs after every non-exiting action, so changes by another initiator are noticed
                // right after this monitor acts.
                SyncronizeConfigurations(action);

                if (!byTimer)
                {
                    // Window-raised actions refresh the menu on the main thread; timer ticks rely
                    // on the synchronization path for that.
                    _MainWindow.InvokeInMainThread(new MethodInvoker(UpdateMenu));
                }

                //указания действий в локальной модели
                if (action.Type == ActionType.ClearJournal)
                {
                    // The service clears the journal inside ProcessActionInternal; the local table
                    // is emptied afterwards to match.
                    _CurrentSelected.UserControl.ClearJournalTable();
                }
            }
        }

        /// <summary>
        /// Обработка действия с выполнением сервисных торации 
        /// </summary>
        /// <param name="action"></param>
        private string ProcessActionInternal(ActionBase action)
        {
            // Performs the service call for an action. It returns protocol text for
            // DoProcessAction to display, or null when there is nothing to show.
            switch (action.Type)
            {
                case ActionType.Update:
                    // Gets service state for the selected organization only, with this monitor's
                    // id and activity window.
                    AutoProcStateComplex ast = CtrlIface.GetStateComplex(_CurrentSelected.Ctx.FirmCode, _RunId, USER_ACTIVE_INTERVAL_MINS);
                    if (ast != null)
                    {
                        StateEventSubscriber sb = ast.SubscriptionStates;
                        if (sb != null)
                        {
                            // Service progress is applied when it shows work, or when no upload is
                            // running, so an idle zero from the service does not overwrite upload
                            // progress.
                            if (sb.Cur > 0 || !_InFileTransfering)
                            {
                                _CurrentSelected.UserControl.UpdateProgress(0, sb.Max, sb.Cur, sb.CurWeight, sb.MaxWeight);
                            }
                            _CurrentSelected.UserControl.UpdateStatus(sb.StatusText);
                            if (sb.InProgressRcvMail)
                            {
                                _MainWindow.UpdateMailRcvProgress(sb.MailRcvStatusText, sb.MailRcvProgressCur, sb.MailRcvProgressMax);
                            }
                            else
                            {
                                _MainWindow.HideMailRcvProgress();
                            }
                        }

                        _CurrentSelected.UserControl.UpdateInitiatorInfo(ast.LastOperationInitiator);
                        // A missing initiator clears the stored one, so the next comparison in
                        // SyncronizeConfigurations triggers a synchronization.
                        if (ast.LastOperationInitiator == null)
                        {
                            _LastInitiator = null;
                        }
                        _ServiceState = ast.State;
                    }
                    else
                    {
                        // No state came back: mail progress and initiator info are cleared, as is
                        // the stored initiator.
                        _MainWindow.HideMailRcvProgress();
                        _CurrentSelected.UserControl.UpdateInitiatorInfo(null);
                        _LastInitiator = null;
                    }
                    break;
                case ActionType.Start:
                    // Every pass sends parameters for items that are not yet started before the
                    // phase logic runs.
                    CtrlIface.Configure(CreateStartParams(false));
                    ServiceState = CtrlIface.State;
                    StartAction sa = action as StartAction;
                    if (sa.PreStartPhase)
                    {
                        // A second pass after a failure does nothing. With keys chosen, the
                        // save-on-server preference is stored globally and the keys are uploaded;
                        // an upload error becomes the returned message and marks the start failed.
                        if (sa.PreStartFailed)
                        {
                            return null;
                        }
                        else if (sa.Keys != null)
                        {
                            //отмечаем, нужно ли сохранить введенные ключи на сервере
                            ObjHelper.GetGlobalConfig.ApStoreKeys = sa.SaveKeysOnServer;
                            try
                            {
                                CtrlIface.AddSKeys(sa.Keys, sa.SaveKeysOnServer, sa.SelectedSerials);
                            }
                            catch (Exception e)
                            {
                                sa.PreStartFailed = true;
                                return e.Message;
                            }
                        }
                    }
                    else
                    {
                        // First pass: it asks the service for pre-start certificate data. On
                        // failure the service's last start protocol is preferred over the
                        // exception text.
                        sa.PreStartPhase = true;
                        try
                        {
                            sa.PreStartData = CtrlIface.PreStart();
                        }
                        catch (Exception e)
                        {
                            sa.PreStartFailed = true;

                            string preStartMsg = CtrlIface.GetLastStartProtocol();
                            if (String.IsNullOrEmpty(preStartMsg))
                            {
                                return e.Message;
                            }
                            else
                            {
                                return preStartMsg;
                            }
                            
                        }
                        // The stored save-keys preference is preset on the action so the
                        // certificate form opens with it.
                        sa.SaveKeysOnServer = ObjHelper.GetGlobalConfig.ApStoreKeys;
                        return null; //требуется вмешательство пользователя. необходимо сделать Prestart
                    }

                    OperationInitiator initiator = GetUserInfo();
                    try
                    {
                        // A false result is a refused start. skipStart flags are cleared for the
                        // next attempt and the start protocol is returned for display.
                        if (!CtrlIface.Start(initiator))
                        {
                            sa.PreStartFailed = true;
                            foreach (ControlledItem item in _Items)
                            {
                                item.skipStart = false;
                            }

                            return CtrlIface.GetLastStartProtocol();
                        }
                    }
                    catch (Exception e)
                    {
                        sa.PreStartFailed = true;

                        string startMsg = CtrlIface.GetLastStartProtocol();
                        if (String.IsNullOrEmpty(startMsg))
                        {
                            return e.Message;
                        }
                        else
                        {
                            return startMsg;
                        }
                    }

                    ServiceState = CtrlIface.State;
                    // Items that are not started and not skipped take the service state; every
                    // other item only has its skipStart flag cleared. Example: A stopped gets the
                    // service state, B skipped stays as is, C already started stays started.
                    foreach (ControlledItem ci in _Items)
                    {
                        if (ci.itemState != AutoProcState.Started && !ci.skipStart)
                        {
                            ci.itemState = CtrlIface.State;
                        }
                        else
                        {
                            ci.skipStart = false;
                        }
                    }

                    // Keeping this start's initiator lets the later comparison match this start's
                    // OperTime.
                    if (ServiceState == AutoProcState.Started)
                    {
                        _LastInitiator = initiator;
                    }
                    sa.Started = true;
                    break;
                case ActionType.StopAll:
                    // The upload stop is requested even when the service is already stopped and no
                    // stop is sent.
                    _StopServerTransfer = true;
                    if (ServiceState == AutoProcState.Stopped)
                    {
                        return null;
                    }
                    CtrlIface.Stop(GetUserInfo());
                    // Items already Stopped keep that state; the others take whatever state the
                    // service reports after the stop.
                    foreach (ControlledItem ci in _Items)
                    {
                        if (ci.itemState != AutoProcState.Stopped)
                        {
                            ci.itemState = CtrlIface.State;
                        }
                    }
                    // The refresh calls ProcessActionInternal directly, so it stays on this worker
                    // thread without another wait loop.
                    ProcessActionInternal(new ActionBase(ActionType.Update));
                    _CurrentSelected.UserControl.RefreshJournal();
                    break;
                case ActionType.StopCur:
                    if (ServiceState == AutoProcState.Stopped)
                    {
                        return null;
                    }
                    // Only the selected organization is stopped on the service, and only its item
                    // is marked Stopped.
                    CtrlIface.StopCurrent(_CurrentSelected.IdOrg, GetUserInfo());
                    _CurrentSelected.itemState = AutoProcState.Stopped;
                    ProcessActionInternal(new ActionBase(ActionType.Update));
                    _CurrentSelected.UserControl.RefreshJournal();
                    break;
                case ActionType.ClearJournal:
                    // Journal user events are cleared on the service side; DoProcessAction then
                    // empties the local table.
                    ObjHelper.GetJournalEvents.ClearUserEvents(0);
                    break;
            }

            return null;
        }

        /// <summary>
        /// Builds the initiator stamp for start and stop calls: the current UTC time, IP, machine
        /// name ("-" if it cannot be read), user id, and display name falling back to the login
        /// when the name is empty.
        /// </summary>
        private OperationInitiator GetUserInfo()
        {
            UserInfo ui = Client.Globals.GetUserInfo();
            string name = String.IsNullOrEmpty(ui.userName) ? ui.userLogin : ui.userName;
            string machineName;
            try
            {
                machineName = Environment.MachineName;
            }
            catch
            {
                machineName = "-";
            }
            return new OperationInitiator()
            {
                OperTime = DateTime.UtcNow,
                IP = Ctx.GetMachineIP(),
                MachineName = machineName,
                UserId = Client.Globals.UserID,
                UserName = name
            };
        }

        /// <summary>
        /// Builds service start parameters from each control's current settings plus the shared
        /// globals. Skipped items are stopped on the service and left out. Example with A started,
        /// B stopped, C skipped: confSync false gives [B], and true gives [A, B].
        /// </summary>
        private AutoProcStartParamsList CreateStartParams(bool confSync)
        {
            AutoProcStartParamsList confList = new AutoProcStartParamsList();
            foreach (ControlledItem sender in _Items)
            {
                if (sender.skipStart)
                {
                    CtrlIface.StopCurrent(sender.IdOrg, GetUserInfo());
                    continue;
                }

                if (sender.itemState != AutoProcState.Started || confSync)
                {
                    //Дополняем параметрами запуска по УК
                    Dictionary<LogEnum, Dictionary<string, object>> itemParams = sender.UserControl.GetParams();
                    // Runner parameters are refreshed from the control before the runner's
                    // properties are copied into the common parameters.
                    sender.UserControl.UpdateRunnerParams();

                    AutoProcCommonParams prms = new AutoProcCommonParams()
                    {
                        Interval = sender.UserControl.Interval,
                        DuplicateProtocolMessages = sender.UserControl.AutoProcRunner.DuplicateLogMessagesInStatus,
                        CheckEDK = sender.UserControl.AutoProcRunner.SendEDKCheckedOnly,
                        ReplaceDocDataWithEDKData = sender.UserControl.AutoProcRunner.ReplaceWithEDKData,
                        ReceiveMail = ((IRcvMailProcessorPresenter)sender.UserControl.AutoProcRunner).AllowReceiveMail,
                        QuerySignCert = ((IRcvMailProcessorPresenter)sender.UserControl.AutoProcRunner).QuerySignCert,
                        QueryCryptCert = ((IRcvMailProcessorPresenter)sender.UserControl.AutoProcRunner).QueryEncipherCert,
                        RcvMailDays = sender.UserControl.RcvMailDays,
                        RcvMailTimeStart = sender.UserControl.RcvMailTimeStart,
                        RcvMailTimeEnd = sender.UserControl.RcvMailTimeEnd,
                        UseOCSP_TSP = Client.Globals.UseOCSP_TSP,
                        UseGovTSP = Client.Globals.UseGovTSP,
                        PrintDocRek = Client.Globals.PrintDocRek
                    };
                    confList.Add(new AutoProcStartParams()
                    {
                        IdOrg = sender.Ctx.FirmCode,
                        IdUser = Client.Globals.UserID,
                        CommonParams = prms,
                        ItemParams = itemParams
                    });
                }
            }
            return confList;
        }
       
        /// <summary>
        /// Polled by the upload processor to learn that StopAll asked it to stop.
        /// </summary>
        private bool NeedStopServerTransfer()
        {
            return _StopServerTransfer;
        }

        /// <summary>
        /// Runs on its own thread. It gathers, per item, the import-from-disk folder that currently
        /// exists and uploads them to a remote service in one synchronous run. Errors are logged
        /// rather than raised, and the busy flag is cleared in finally.
        /// </summary>
        private void TransferFilesToServer()
        {
            if (_InFileTransfering)
            {
                return;
            }

            _StopServerTransfer = false;
            _InFileTransfering = true;
            try
            {

                List<LocalPathSettingsItem> toProc = new List<LocalPathSettingsItem>();
                List<ControlledItem> currentItems = new List<ControlledItem>();

                lock (_Items)
                {
                    // Items are copied under a lock on _Items and the copy is iterated from then
                    // on.
                    currentItems.AddRange(_Items);
                }

                foreach (ControlledItem cn in currentItems)
                {
                    if (cn.UserControl.GetParams().ContainsKey(LogEnum.EnumImportFromDisc))
                    {
                        // Only items whose parameters include import-from-disk reach here; the
                        // folder comes from that processor's settings.
                        AutoImportFromDiskSettMT itm = cn.UserControl.AutoProcRunner.AutoItemProcList[LogEnum.EnumImportFromDisc].Settings as AutoImportFromDiskSettMT;
                        if (Directory.Exists(itm.ImpDirName))
                        {
                            toProc.Add(new LocalPathSettingsItem() { Code = cn.Ctx.FirmCode, EDRPOU = cn.Ctx.FirmEDRPOU, Dept = cn.Ctx.FirmDept, Path = itm.ImpDirName });
                        }
                    }
                }
                // Nothing is uploaded for a local service or when no folder exists.
                if (toProc.Count > 0 && !Ctx.IsLocalAutoProc)
                {
                    SendDocsToServerProcItem sdsp = new SendDocsToServerProcItem(toProc, NeedStopServerTransfer);
                    sdsp.LoggerEvent += OnSaveEvent;
                    sdsp.ProgressEvent += OnUpdateProgress;
                    sdsp.Run();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException("Controller.TransferFilesToServer", ex);
            }
            finally
            {
                _InFileTransfering = false;
            }
        }

        private void OnUpdateProgress(object sender, ProgressEventArgs prgs)
        {
            // Upload progress always goes to the currently selected tab, whichever organization is
            // being uploaded.
            _CurrentSelected.UserControl.UpdateProgress(prgs.Min, prgs.Max, prgs.Cur, prgs.CurWeight, prgs.MaxWeight);
        }

        private void OnSaveEvent(object sender, AutoProcessLoggerEventArgs args)
        {
            // Each upload log entry is stored as an import-from-disk user event stamped with local
            // time, and the selected journal is then reloaded.
            ObjHelper.GetJournalEvents.SaveUserEvent(args.IDOrg, args.IDUsr, LogEnum.EnumImportFromDisc, DateTime.Now, args.Text, args.ErrMsg, args.CardCode, args.IdAppendix, args.DocsSent);
            _CurrentSelected.UserControl.RefreshJournal();
        }

        /// <summary>
        /// Обновляем состояние кнопок меню монитора
        /// </summary>
        private void UpdateMenu()
        {
            // Sets menu items from the selected item and the overall service state; the tool keys
            // must exist in the window's toolbar.
            ToolBase start_mi = _MainWindow.GetMenuItemByKey("start");
            ToolBase stop_mi = _MainWindow.GetMenuItemByKey("stop");
            ToolBase stopPopupMenu_mi = _MainWindow.GetMenuItemByKey("stopPopupMenu");
            ToolBase stopAll_mi = _MainWindow.GetMenuItemByKey("stopAll");
            ToolBase stopCur_mi = _MainWindow.GetMenuItemByKey("stopCur");

            ToolBase add_mi = _MainWindow.GetMenuItemByKey("add");
            ToolBase filterOn_mi = _MainWindow.GetMenuItemByKey("filterOn");
            ToolBase filterOff_mi = _MainWindow.GetMenuItemByKey("filterOff");

            //Можно переключаться на заблокированную вкладку, но у нее заблокированное меню.
            if (_CurrentSelected.itemState == AutoProcState.Started || _InFileTransfering)
            {
                start_mi.SharedProps.Enabled = false;
                stop_mi.SharedProps.Enabled = stopCur_mi.SharedProps.Enabled = true;
                _CurrentSelected.UserControl.ReadOnly = true;
            }
            else
            {
                start_mi.SharedProps.Enabled = true;
                stop_mi.SharedProps.Enabled = stopCur_mi.SharedProps.Enabled = false;
                _CurrentSelected.UserControl.ReadOnly = false;
            }

            _MainWindow.CanDetachOrganizations(_Items);
            // Stop All depends on the service state, not on the selected item.
            stopAll_mi.SharedProps.Enabled = stopPopupMenu_mi.SharedProps.Enabled =
                _ServiceState == AutoProcState.Started;
            // With one item the plain Stop is shown; with several, the popup with Stop All and
            // Stop Current is shown instead.
            stop_mi.SharedProps.Visible = _Items.Count == 1;
            stopPopupMenu_mi.SharedProps.Visible = _Items.Count > 1;

            // SetFilterState gets false when a filter is active on the control or on its active
            // operations monitor, and true otherwise.
            if (_CurrentSelected.UserControl.IsFilterEnabled ||
                (_CurrentSelected.UserControl.ActiveControl is UCOperMonitor && ((UCOperMonitor)_CurrentSelected.UserControl.ActiveControl).IsFilterEnabled))
            {
                _MainWindow.SetFilterState(false);
            }
            else
            {
                _MainWindow.SetFilterState(true);
            }
        }

        /// <summary>
        /// Выход из монитора. Отключение напряму от сервиса
        /// </summary>
        public void OnExit()
        {
            //Сохраняем настройки
            foreach (ControlledItem item in _Items)
            {
                // Each organization's globals are loaded before its control saves settings, the
                // same load-before-use order used elsewhere.
                Client.Globals.LoadOrgParams(item.Ctx.FirmCode);
                item.UserControl.SaveSettings();
            }

            //Отключаемся
            if (!Ctx.IsLocalAutoProc)
            {
                // Only a remote service is told that this monitor, identified by its run id, has
                // exited.
                CtrlIface.OnUserExit(_RunId);
            }
        }

        /// <summary>
        /// Удаление item-а. Не дает удалить последний item
        /// </summary>
        /// <returns></returns>
        public bool RemoveItem(ControlledItem item)
        {
            // A started item cannot be removed. The last remaining item is never removed and false
            // is returned. The selection is not changed here.
            if (item.itemState == AutoProcState.Started)
            {
                throw new Exception("Can't remove organization settings while prosessing is runned");
            }

            if (_Items.Count > 1)
            {
                _Items.Remove(item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// создаем wait - котроллер и блокируем основное окно
        /// </summary>
        private UCWait CreateWaitControl()
        {
            // Shows the window's wait control with the standard wait text and returns it so the
            // caller can hide it.
            return (_MainWindow.ShowWaitControl(Properties.Resources.Wait));
        }

        /// <summary>
        /// Runs the license and permission check on a BackgroundWorker and spins on DoEvents until
        /// it is no longer busy. The pumping lets the completion handler run on this thread and set
        /// _PreProcessActionPassed before PreProcessAction reads it.
        /// </summary>
        private void CheckLicense()
        {
            CheckThreadParam p = new CheckThreadParam();
            
            p.OrgItems = new List<OrgItem>();
            foreach (ControlledItem item in _Items)
            {
                p.OrgItems.Add(new OrgItem()
                {
                    EDRPOU = item.Ctx.FirmEDRPOU,
                    Dept = item.Ctx.FirmDept,
                    Id = item.Ctx.FirmCode,
                    Name = item.Ctx.FirmName
                });
            }
            
            BackgroundWorker wkr = new BackgroundWorker();
            wkr.DoWork += wkr_DoWork;
            wkr.RunWorkerCompleted += wkr_RunWorkerCompleted;
            p.WaitControl = CreateWaitControl();
            p.WaitControl.Caption = "Зачекайте, перевірка параметрів";
            p.WaitControl.Dock = DockStyle.Fill;
            p.WaitControl.BringToFront();
            wkr.RunWorkerAsync(p);
            while (wkr.IsBusy)
            {
                Application.DoEvents();
            }
        }

        private void wkr_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker stored its argument as the result, so this is the same parameter object,
            // even after an early return.
            CheckThreadParam p = (CheckThreadParam)e.Result;
            _MainWindow.HideWaitControl(p.WaitControl);
            p.WaitControl.Parent = null;
            p.WaitControl.Dispose();
            p.WaitControl = null;
            // A denied permission has already been reported by the worker; the gate stays closed.
            if (p.AccessCheckFailed)
            {
                return;
            }

            if (p.Failed)
            {
                StringBuilder sb;
                // The heading uses the plural wording when more than one organization failed.
                if (p.FailedCnt > 1)
                {
                    sb = new StringBuilder("Немає діючої ліцензії на «Обмін документами з контрагентами» для підприємств:");
                }
                else 
                {
                    sb = new StringBuilder("Немає діючої ліцензії на «Обмін документами з контрагентами» для підприємства:");
                }
                sb.AppendLine();
                int counter = 0;
                foreach (OrgItem item in p.OrgItems)
                {
                    if (item.HasNoDocFlowLicense)
                    {
                        if (String.IsNullOrEmpty(item.Dept))
                        {
                            sb.AppendFormat("{0} «{1}»", item.EDRPOU, item.Name);
                        }
                        else
                        {
                            sb.AppendFormat("{0}({1}) «{2}»", item.EDRPOU, item.Dept, item.Name);
                        }
                        counter++;
                        // The counter ends the last failed organization's line without a comma.
                        // Example with FailedCnt 2: the first entry ends with ",", the second with
                        // a plain line break.
                        if (counter == p.FailedCnt)
                        {
                            sb.AppendLine();
                        }
                        else
                        {
                            sb.AppendLine(",");
                        }
                    }
                }

                // When some organizations are licensed, the user may start with only those. Yes
                // removes the unlicensed ones from the items and the window and opens the gate; No
                // leaves it closed.
                if (p.FailedCnt < p.OrgItems.Count)
                {
                    sb.Append("Запустити автоматичну обробку тільки для тих підприємств, у яких є ліцензія?");
                    if (MsgBox.Show(sb.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        foreach (OrgItem item in p.OrgItems)
                        {
                            if (item.HasNoDocFlowLicense)
                            {
                                foreach (ControlledItem ctr in _Items)
                                {
                                    if (ctr.Ctx.FirmCode == item.Id)
                                    {
                                        RemoveItem(ctr);
                                        _MainWindow.RemoveItem(item.Id);
                                        break;
                                    }
                                }
                            }
                        }
                        _PreProcessActionPassed = true;
                    }
                }
                else
                {
                    // When no organization is licensed, only an error is shown and the gate stays
                    // closed.
                    MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                _PreProcessActionPassed = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Permission is checked once, for the first organization only,
        /// unless the user is an administrator. Each organization must then pass the KEY-field
        /// license check, have a valid license date, and be allowed to run the module.
        /// </summary>
        private void wkr_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = e.Argument;
            CheckThreadParam p = (CheckThreadParam)e.Argument;
            IManageRolesData mr = ObjHelper.GetManageRolesData;

            bool isAdmin = ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID);
            bool permissionCheked = false;
            IProtect prt = MELVILIAEnvironment.GetObject<IProtect>();
            // The list is rebuilt on every check, so it holds only the organizations that passed
            // the latest one.
            _SelectedOrgs = new List<long>();
            LicInfo li;
            foreach (OrgItem item in p.OrgItems)
            {
                if (!isAdmin && !permissionCheked)
                {
                    SubSystemSettingsCollection perm = mr.GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object>
                    {
                        { SubSystemSettingsProperty.User, Client.Globals.UserID },
                        { SubSystemSettingsProperty.Organization, item.Id },
                        { SubSystemSettingsProperty.SubSystem, (long)SubSystems.fmAPMonitor }
                    });
                    // Denial applies when availability is explicitly false or when any settings
                    // entries come back; the check then ends with AccessCheckFailed set.
                    if ((perm.IsAvailable.HasValue && !perm.IsAvailable.Value) || perm.Count > 0)
                    {
                        MsgBox.Show("Для даного користувача заборонений запуск автоматичної обробки", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        p.AccessCheckFailed = true;
                        return;
                    }
                    permissionCheked = true;
                }

                object[] objs = ObjHelper.GetOrg.GetOrgFieldsByCode(item.Id, "KEY");
                bool licc = false; ;
                // Without a KEY value the license check is skipped and licc stays false, so the
                // organization counts as unlicensed.
                if ((objs != null) && (objs.Length > 0) && (objs[0] != null))
                {
                    licc = prt.GetLicenseParams(item.EDRPOU, item.Dept, objs[0].ToString(), false, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, out li);
                    // Valid license parameters with an expired date are still treated as no
                    // license.
                    if (li != null && !li.IsDateValid)
                    {
                        licc = false;
                    }
                }
                if (!licc)
                {
                    item.HasNoDocFlowLicense = true;
                    p.FailedCnt++;
                    p.Failed = true;
                }
                else if (!prt.CanRunModule(item.Id, SubSystems.fmCSP))
                {
                    item.HasNoDocFlowLicense = true;
                    p.FailedCnt++;
                    p.Failed = true;
                }
                else
                {
                    _SelectedOrgs.Add(item.Id);
                }
            }
        }
    }
}
