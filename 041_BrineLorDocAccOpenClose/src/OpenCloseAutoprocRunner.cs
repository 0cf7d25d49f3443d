/*
 * Runs the automatic processing cycle for this module on top of the shared runner base. The
 * constructor reads the auto-send settings to decide whether mail is received, whether an
 * encryption certificate is requested and how often the cycle runs, then builds the item list. The
 * list always holds an auto-send item and adds an import-from-directory item first when
 * auto-import is enabled. StartReceive and StopReceive keep a local working flag in step with the
 * base runner's start and stop.
 */
using ZvitInterface;
using ZvitShared.AutomaticProcessing;
using ZvitShared.AutomaticProcessing.Processors;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitClientInterface;
using ZvitData;

namespace BrineLorDoc.AccOpenClose
{
    class OpenCloseAutoprocRunner : AutoProcRunner
    {
        /// <summary>
        /// Assembly-qualified type names of the settings controls, passed to LoadSettings to select
        /// which stored settings are read.
        /// </summary>
        public const string IMPORT_SETTINGS_CONTROL = "EvreTix.CorrespondenceJournal.Settings.UCAutoImpFromDiskSett, EvreTix";
        public const string COMMON_SETTINGS_CONTROL = "EvreTix.CorrespondenceJournal.Settings.UCCommon, EvreTix";

        /// <summary>
        /// Backs IsWorking and is changed only in the constructor, StartReceive and StopReceive.
        /// </summary>
        private bool _IsWorking;
        
        public OpenCloseAutoprocRunner(IUCAutoRefreshView autoRefreshView, IAutoProcEventsSubscriber updateStatusHandler, JournalEventsDS.LogsDataTable logNumTable, SubSystems subSystem)
            : base(Client.Globals.Ctx, autoRefreshView, updateStatusHandler, logNumTable, subSystem)
        {
            _IsWorking = false;

            AutoSendSett sett = new AutoSendSett();
            sett.LoadSettings(null, null, sett.GetType().Name);
            AllowReceiveMail = sett.RcvMail;
            QueryEncipherCert = sett.AutoSend; 
            // RunInterval is taken as minutes and converted to milliseconds, so 5 becomes 5 * 1000
            // * 60 = 300000.
            Interval = sett.RunInterval * 1000 * 60;

            _AutoItemProcList = new AutoProcItems();
        }

        public override bool IsWorking
        {
            get { return _IsWorking; }
        }

        public override bool StartReceive(int? rcvInterval, bool savePwd, SubSystems subSystem = 0)
        {
            // A null interval falls back to the one configured in the constructor.
            if (!rcvInterval.HasValue)
                rcvInterval = Interval;

            // The flag mirrors the base result, so a failed start leaves the runner marked as not
            // working.
            if (base.StartReceive(rcvInterval, savePwd, subSystem))
            {
                _IsWorking = true;
                return true;
            }
            else
            {
                _IsWorking = false;
                return false;
            }
        }
        public override void StopReceive()
        {
            _IsWorking = false;
            base.StopReceive();
        }

        protected override ZFormPartSubSys PartSubSystem
        {
            get { return ZFormPartSubSys.None; }
        }
        
        #region AutoreceiveProcItemList
        /// <summary>
        /// Item list for the combined BankDocCorresp, PrintMoz and TransferMoz subsystem flags.
        /// </summary>
        private class AutoProcItems : AutoProcItemList
        {
            public AutoProcItems()
                : base(Client.Globals.Ctx, SubSystems.BankDocCorresp | SubSystems.PrintMoz | SubSystems.TransferMoz)
            {
                LoadItems();
            }

            private void LoadItems()
            {
                // Clearing first keeps a repeated load from duplicating items.
                Clear();
                IAutoProcItem itm;
                
                AutoSendSett smtpSett = new AutoSendSett();
                smtpSett.LoadSettings(null, null, smtpSett.GetType().Name);

                new AutoImportFromDiskSettMT(Client.Globals.Ctx).LoadSettings(control: IMPORT_SETTINGS_CONTROL);
                // The import item is added only when auto-import is switched on, and it loads its
                // own settings.
                if (smtpSett.AutoImport)
                {
                    itm = new ImportFromDirProcItemMT();
                    (itm as ImportFromDirProcItemMT).BankSubSys = true;
                    AutoImportFromDiskSettMT sett = new AutoImportFromDiskSettMT(Client.Globals.Ctx);
                    sett.LoadSettings(control: IMPORT_SETTINGS_CONTROL);
                    (itm as ImportFromDirProcItemMT).InitAfterCreate(null, sett, Client.Globals.Ctx);

                    Add(itm);
                    // Each added item is paired with a log kind appended to _RunEnumList in the
                    // same order.
                    _RunEnumList.Add(LogEnum.Automatic_Import);
                }
                
                // The auto-send item is added in every case, after any import item.
                AutoSendProc procSmtp = new AutoSendProc();
                AutoSendSett sett1 = new AutoSendSett();
                sett1.LoadSettings();
                procSmtp.InitAfterCreate(null, sett1, Client.Globals.Ctx);
                Add(procSmtp);
                _RunEnumList.Add(LogEnum.Automated_Sending);

                CommonSettings sett10 = new CommonSettings(Client.Globals.Ctx);
                sett10.LoadSettings(control: COMMON_SETTINGS_CONTROL);
                CommonSettings = sett10;
            }
        }
        #endregion
    }
}
