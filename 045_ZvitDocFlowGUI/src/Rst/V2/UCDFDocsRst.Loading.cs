/*
 * Handles the toolbar commands of a document registry grid and the loading, settings and access
 * logic behind it. Each command handler gathers documents, either from the grid selection through
 * GetDocInfoList or from a server query, and passes them to PDRstUtils. It also passes callbacks
 * that raise and lower _LockRefresh around the work and call ShowDocs afterwards. LoadSettings and
 * SaveSettings store filter and display flags under a config key built from the firm and the user.
 * LoadDocThread and LoadSummaryThread run on worker threads: the first stores the fetched grid
 * table in the shared LoadThParams, and the second applies summaries and hands their refresh to
 * the UI thread. AccessSettings caches role settings and add-permission flags until the current
 * firm changes.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using Newtonsoft.Json;
using ZvitDocFlowInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowInterface.Rst.V2;
using ZvitData;
using ZvitData.V2;
using EvreTix;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl;
using EvreTix.Nakl.RegLimitNds;
using EvreTix.RTFDoc;
using ZvitDocFlowGUI.Comparison;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared;
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        /// <summary>
        /// Resends the selected documents after a confirmation. It returns silently while the
        /// global wait counter is non-zero, when the user lacks processing rights, or when nothing
        /// is selected. The three lambdas let PDRstUtils suspend grid refresh while it works and
        /// reload the list at the end.
        /// </summary>
        private void sendAgain_Execute(ToolBase tool)
        {
            if (Client.Globals.WaitCount != 0)
                return;

            if (!IsUserAccessible(SettingsType.DOCUMENTS_PROCESSING))
                return;

            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();

            if (docInfoList == null || docInfoList.Count == 0)
                return;

            if (MsgBox.Show("Обрані документи будуть відправлені повторно. Продовжити?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                PDRstUtils.SendAgain(GetDocInfoList(), () => { _LockRefresh++; }, () => { _LockRefresh--; }, () => { ShowDocs(); });
            }
        }

        /// <summary>
        /// Does not use the grid selection. It queries the server for documents in a date range
        /// chosen in a dialog, matching fixed type and send-status codes and not in the trash. It
        /// then resends every found document after one confirmation, or shows a message and stops
        /// when nothing matches.
        /// </summary>
        private void resendNNRK_Execute(ToolBase tool)
        {
            if (Client.Globals.WaitCount != 0)
                return;

            if (!IsUserAccessible(SettingsType.DOCUMENTS_PROCESSING))
                return;

            using (FormSelectDate form = new FormSelectDate())
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
            
                // The conditions are combined into one server-side filter, and each one uses the
                // column alias form.
                ZvitInterface.RstCommon.ConditionsCollection conds = new ZvitInterface.RstCommon.ConditionsCollection();
                conds.Add(new ZvitInterface.RstCommon.Condition() { Name = "INTRASH", DataType = typeof(int), Type = ConditionType.Equal, Value = 0, Alias = true });
                // For Between, the dialog's start goes in Value and its end in Value2.
                conds.Add(new ZvitInterface.RstCommon.Condition() { Name = DOCDATE, DataType = typeof(DateTime), Type = ConditionType.Between, Value = form.GetStart(), Value2 = form.GetEnd(), Alias = true, ApplyForSubqueies = true });
                //тип КНД
                conds.Add(new ZvitInterface.RstCommon.Condition() { Name = "SDOCTYPE", DataType = typeof(short), Type = ConditionType.In, Value = new List<int> { 10100, 10101 }, Alias = true });
                //статуси Отправлен спец. получателю
                conds.Add(new ZvitInterface.RstCommon.Condition() { Name = "SENDSTT", DataType = typeof(short), Type = ConditionType.In, Value = new List<int> { 20, 40 }, Alias = true });
                // Summaries are not requested. VisibleFields starts empty and is filled below with
                // every configured field not marked Excluded, so the result carries those columns.
                DFDocSeekRstParams galsaRixParams = new DFDocSeekRstParams() { RstType = GalsaRixTypes.DF, Conditions = conds, RetSummaries = false, IdOrg = Client.Globals.CurrentFirm, IdUser = Client.Globals.UserID, VisibleFields = new List<string>() };
                foreach (FieldDescription field in _Cfg.Fields)
                {
                    if (!field.Excluded)
                        galsaRixParams.VisibleFields.Add(field.Name);
                }
                // Only Item2 is kept: the returned parameters, whose PrimaryGalsaRixDS holds the
                // found rows in its GALSARIX table.
                galsaRixParams = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRix(galsaRixParams).Item2;
                if (galsaRixParams.PrimaryGalsaRixDS.DS.GALSARIX.Count == 0)
                {
                    MsgBox.Show("Не знайдено жодного документа без фінальної квитації", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    var docInfoList = new PDRstUtils.DocInfoList();
                    // Each found row becomes a DocInfo through GetDocInfo, so the whole query
                    // result is resent rather than any grid selection.
                    foreach (DFDocsDS.GALSARIXRow cur in galsaRixParams.PrimaryGalsaRixDS.DS.GALSARIX)
                    {
                        docInfoList.Add(GetDocInfo(cur));
                    }
                    if (MsgBox.Show("Обрані документи будуть відправлені повторно. Продовжити?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        PDRstUtils.SendAgain(docInfoList, () => { _LockRefresh++; }, () => { _LockRefresh--; }, () => { ShowDocs(); });
                    }
                }
            }
        }

        /// <summary>
        /// Sends the selected documents through PDRstUtils.SendDPA with the cached AccessSettings.
        /// Unlike sendAgain, it checks the selection before the sending right and shows no
        /// confirmation.
        /// </summary>
        public void sendDPA_Execute(ToolBase t)//DSZSU-22259
        {
            if (Client.Globals.WaitCount != 0)
                return;

            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();

            if (docInfoList == null || docInfoList.Count == 0)
                return;

            if (!IsUserAccessible(SettingsType.DOCUMENTS_SENDING))
                return;

            PDRstUtils.SendDPA(docInfoList, AccessSettings, () => { _LockRefresh++; }, () => { _LockRefresh--; }, () => { ShowDocs(); }, false, true, false, null);
        }


        /// <summary>
        /// Reloads the list only when Revoke reports true.
        /// </summary>
        private void revoke_Execute(ToolBase tool)
        {
            if (PDRstUtils.Revoke(GetDocInfoList()))
                ShowDocs();
        }

        /// <summary>
        /// Runs the check on the selection and then reloads the list whatever the check did.
        /// </summary>
        public void check_NDS_Execute(ToolBase tool)
        {
            PDRstUtils.check_NDS_Execute(GetDocInfoList());
            ShowDocs();
        }

        /// <summary>
        /// Copies the toggle state into the flag and into the properties tab. The casts expect a
        /// StateButtonTool and a UCPropsTab and throw for any other type. RefreshCurRecord(true)
        /// redraws the current record with the new setting.
        /// </summary>
        private void linkedDocsShowAllways_Execute(ToolBase tool)
        {
            _ShowLinkedDocsAlways = ((StateButtonTool)tool).Checked;
            //Видимість кнопки "Закрыть документ"
            ((UCPropsTab)_PropsTabViewer).DisableCloseButtonForLinked = ((StateButtonTool)tool).Checked;
            RefreshCurRecord(true);
        }

        private void rvsDocsShowAllways_Execute(ToolBase tool)
        {
            _ShowRVSDocsAlways = ((StateButtonTool)tool).Checked;
            RefreshCurRecord(true);
        }
        /// <summary>
        /// Unlike the two toggles above, this sets the flag to true without reading the button
        /// state.
        /// </summary>
        private void rvsDocsShowSelSums_Execute(ToolBase tool)
        {
            _ShowRVSDocsSelSums = true;
            RefreshCurRecord(true);
        }

        /// <summary>
        /// Makes one DFSwitchDocToNextRoute call per selected document, using its CardCode, and
        /// reloads once after all of them.
        /// </summary>
        private void NextXchgStep_Execute(ToolBase tool)
        {
            foreach(var info in GetDocInfoList())
                ObjHelper.GetReps.DFSwitchDocToNextRoute(info.CardCode, SDoc.ERPN);
            
            ShowDocs();
        }

        private void comparisonERPN_Execute(ToolBase tool)
        {
            UCComparisonERPN.Run();
        }
        /// <summary>
        /// Returns the typed row behind the binding source's current item. It returns null when
        /// there is no current item or when the item does not wrap a GALSARIXRow.
        /// </summary>
        public ZvitData.V2.DFDocsDS.GALSARIXRow CurRow
        {
            get
            {
                if (bsDocs.Current is DataRowView drv)
                    return drv.Row as ZvitData.V2.DFDocsDS.GALSARIXRow;
                return null;
            }
        }

        /// <summary>
        /// Does nothing when the main window has no button with that name. The sum is refreshed
        /// only on request, and the button shows only outside demo mode while ShowRegLimit is set.
        /// </summary>
        private void RefreshRegLimitBanner(bool refreshSum = false)
        {
            ToolBase regLimitBtn = Client.Globals.MainWindow.GetControlContainerToolByName(MenuUtils.BTN_REG_LIMIT);
            if (regLimitBtn != null)
            {
                if (refreshSum)
                    UCRegNdsLimitBanner.RegNdsBanner.RefreshSum();
                regLimitBtn.SharedProps.Visible = (!Client.Globals.DemoMode && Client.Globals.ShowRegLimit);
            }
        }

        #region .====================   Accsess Functions   ====================
        /// <summary>
        /// Lazy cache that is rebuilt when it is empty or when the current firm differs from
        /// _IdOrg. Each _CanAdd flag is true for an administrator. Otherwise it is true when the
        /// document status for the code is anything but Hidden, with IsCurrFirmJur picking the J or
        /// F variant of the code. The setter replaces only the settings, not the flags or _IdOrg.
        /// </summary>
        public override SubSystemSettingsCollection AccessSettings
        {
            get
            {
                if (_AccessSettings == null || _IdOrg != Client.Globals.CurrentFirm)
                {
                    _AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object>
                            {
                                {SubSystemSettingsProperty.UserID, Client.Globals.UserID},
                                {SubSystemSettingsProperty.FirmID, Client.Globals.CurrentFirm},
                                {SubSystemSettingsProperty.SubSystem, (long)SubSystems.DFAdmin}
                            });
                    IRTFs ird = ObjHelper.GetRTFs;
                    _CanAddNakl = ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) || (ird.GetRTFDocumentStatus(_InitUser, (Client.Globals.IsCurrFirmJur ? "J12010" : "F12010"), Client.Globals.CurrentFirm) != RDRestrictionKind.Hidden);
                    _CanAdd2Forms = ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) || (ird.GetRTFDocumentStatus(_InitUser, (Client.Globals.IsCurrFirmJur ? "J12012" : "F12012"), Client.Globals.CurrentFirm) != RDRestrictionKind.Hidden);
                    _CanAddExpNakl = ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) || (ird.GetRTFDocumentStatus(_InitUser, (Client.Globals.IsCurrFirmJur ? "J12110" : "F12110"), Client.Globals.CurrentFirm) != RDRestrictionKind.Hidden);
                    _CanAddExp2Forms = ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) || (ird.GetRTFDocumentStatus(_InitUser, (Client.Globals.IsCurrFirmJur ? "J12112" : "F12112"), Client.Globals.CurrentFirm) != RDRestrictionKind.Hidden);
                    _PartnerNotifLetterReadOnly = ird.CheckIsTemplateReadOnly(_InitUser, "CltMail", NaklOpt.Acts);
                    // _IdOrg is set last, so the cache counts as filled for this firm only after
                    // every lookup above has finished.
                    _IdOrg = Client.Globals.CurrentFirm;
                }
                return _AccessSettings;
            }
            set
            {
                _AccessSettings = value;
            }
        }
        #endregion
        #region .====================   Customized Columns   ====================
        /// <summary>
        /// A name listed in HiddenByDefaultColumns is off by default. EDRPOU, DEPT and DEPTNAME are
        /// permanently off without a hardware key or in Interop mode, and CHECKCONTR is permanently
        /// off only in Interop mode. For example, "DEPT" in Interop mode gives disabledPermanently
        /// true.
        /// </summary>
        protected override void CheckFieldProps(string name, out bool disabledByDefault, out bool disabledPermanently)
        {
            disabledByDefault = Array.IndexOf(HiddenByDefaultColumns, name) >= 0;
            disabledPermanently = ((!Client.Globals.MainWindow.HWKeyPresent || Client.Globals.InteropMode == PrgInteropMode.Interop)
                && (name == "EDRPOU" || name == "DEPT" || name == "DEPTNAME"));
            if (name == CHECKCONTR && Client.Globals.InteropMode==PrgInteropMode.Interop) disabledPermanently = true;
        }
        #endregion

        #region .====================   Timer && Events Forms && Utils   ====================
        /// <summary>
        /// _LockRefresh stays raised while settings are applied, so changes made here do not each
        /// reload the grid. Any exception is swallowed and the counter is still lowered after the
        /// catch. The key is the runtime type name plus the firm, "@" and the user: firm 5 and user
        /// 12 give "UCDFDocsRst5@12". When no config exists under that key, the plain type name is
        /// used instead.
        /// </summary>
        protected override void LoadSettings()
        {
            _LockRefresh++;
            try
            {
                _GridController.LoadView(false, false);
                HideColGroups();
                //756031 - конфигурация по подразделениям
                string config_key = GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
                if (!UserConfig.IsConfigExists(config_key))
                    config_key = GetType().Name;
                Dictionary<string, string> config = UserConfig.GetConfig(config_key);
                string res;
                //890730 - Доопрацювати 756031: 1)не зберігати признак відключання фільтрації для кожного підрозділу; 2) визначення чи зберігати фільтр для операцій за партнерами в рамках єдиного налаштування кожного підрозділу-фірми
                UserConfig.GetParam(config, SETK_FILTER_OPER_PTN_SAVED, out res);
                // Case-insensitive match on "true"; any other value leaves the flag as it was.
                if (res != null && res.ToLower() == "true")
                    _PartnerOperFilterSaved = true;
                _FilterString = Utils.GetFilterConfigString(config);//фильтр
                // When the stored filter is enabled, filter_on_Execute runs with
                // _UpdateStatusesInFilterString set only for that call. The enabled state is then
                // recorded and ProcFilterChanged applies it.
                if (Utils.CheckFilterEnabled(config))
                {
                    _UpdateStatusesInFilterString = true;
                    filter_on_Execute(null);
                    _UpdateStatusesInFilterString = false;
                    _GridFilterEnabled = true;
                    ProcFilterChanged(null, true);
                }
                UserConfig.GetParam(config, SETK_TYPE_HIDDEN, out res);
                // TYPENAME is hidden only while this key is empty. SaveSettings always writes "?"
                // here, so this happens only until the first save.
                if (string.IsNullOrEmpty(res))
                    ugDocs.DisplayLayout.Bands[0].Columns["TYPENAME"].Hidden = true;
                UserConfig.GetParam(config, SETK_HIDE_EMPTY_COLUMNS, out res);
                // A missing value defaults to true. Otherwise Convert.ToBoolean parses it, and
                // text other than true or false throws, which ends loading through the catch.
                if (string.IsNullOrEmpty(res))
                    _HideEmptyColumns = true;
                else
                    _HideEmptyColumns = Convert.ToBoolean(res);
                // Same missing-means-true rule for the linked-documents flag.
                UserConfig.GetParam(config, SETK_LINKED_SHOW_ALWAYS, out res);
                if (string.IsNullOrEmpty(res))
                    _ShowLinkedDocsAlways = true;
                else
                    _ShowLinkedDocsAlways = Convert.ToBoolean(res);
                // Same missing-means-true rule for the RVS documents flag.
                UserConfig.GetParam(config, SETK_RVS_SHOW_ALWAYS, out res);
                if (string.IsNullOrEmpty(res))
                    _ShowRVSDocsAlways = true;
                else
                    _ShowRVSDocsAlways = Convert.ToBoolean(res);
                UserConfig.GetParam(config, SETK_RVS_SHOW_SELSUMS, out res);
                _ShowRVSDocsSelSums = true;

                // The column visibility controller is created only after the flags above are set.
                _GridController.CreateDTController(false);
                UserConfig.GetParam(config, SETK_INFO_MSG_IN_PROTO, out res);//820458
                // The button is checked only when the stored text is exactly "true". SaveSettings
                // writes the lowercase form, which matches.
                StateButtonTool info_check_proto = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
                if (info_check_proto != null)
                    info_check_proto.Checked = res == "true";
            }
            catch { }
            _LockRefresh--;
        }

        /// <summary>
        /// Always writes under the firm-and-user key, never under the plain type-name fallback that
        /// LoadSettings can read. Any exception is swallowed, so the config may be saved while the
        /// grid view is not.
        /// </summary>
        protected override void SaveSettings(bool isSaveView = true)
        {
            #region Save grid and other settings
            try
            {
                string config_key = GetType().Name;
                //757000 - для каждого подразделения
                config_key = config_key + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
                Dictionary<string, string> config = UserConfig.GetConfig(config_key);
                Utils.SetFilterEnabled(config, _GridFilterEnabled);//фильтр
                Utils.SetFilterConfigString(config, _FilterString);
                // The inner try keeps a failed group lookup from stopping the rest of the save.
                try { 
                var group = ugDocs.DisplayLayout.Bands[0].Groups.Cast<UltraGridGroup>().FirstOrDefault(grp => grp.Header.Caption == DEPT_GRP_CAPTION);
                int idy = group == null ? 0 : group.Header.VisiblePosition;
                //890730 - Доопрацювати 756031: 1)не зберігати признак відключання фільтрації для кожного підрозділу; 2) визначення чи зберігати фільтр для операцій за партнерами в рамках єдиного налаштування кожного підрозділу-фірми
                if (_PartnerOperFilterSaved)
                    UserConfig.SetParam(config, SETK_FILTER_OPER_PTN_SAVED, "true");
                } catch { }
                // The "?" only needs to be non-empty so that LoadSettings stops hiding TYPENAME.
                UserConfig.SetParam(config, SETK_TYPE_HIDDEN, "?");
                // HideEmptyColumns and the flags below are written for LoadSettings to read back
                // with Convert.ToBoolean.
                UserConfig.SetParam(config, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);
                UserConfig.SetParam(config, SETK_LINKED_SHOW_ALWAYS, _ShowLinkedDocsAlways);
                UserConfig.SetParam(config, SETK_RVS_SHOW_ALWAYS, _ShowRVSDocsAlways);
                UserConfig.SetParam(config, SETK_RVS_SHOW_SELSUMS, _ShowRVSDocsSelSums);
                StateButtonTool info_check_proto = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");//820458
                if (info_check_proto != null)
                    UserConfig.SetParam(config, SETK_INFO_MSG_IN_PROTO, info_check_proto.Checked.ToString().ToLower());
                UserConfig.SaveConfig(config_key, config);

                // For SaveView, OuterHiddenSettings holds each column key mapped to the inverse of
                // its controller visibility. It is cleared afterwards, and isSaveView false skips
                // writing the view.
                _GridController.OuterHiddenSettings = new Dictionary<string, bool>();
                foreach (var col in ugDocs.DisplayLayout.Bands[0].Columns)
                    _GridController.OuterHiddenSettings.Add(col.Key, !_GridController.CheckDTControllerVisState(col.Key));
                if (isSaveView)
                    _GridController.SaveView();
                _GridController.OuterHiddenSettings = null;
            }
            catch { }
            #endregion
        }
        #endregion

        #region .========================   Helpers And Related   ========================		
        /// <summary>
        /// Rights are checked against the DFAdmin subsystem only.
        /// </summary>
        protected override bool IsUserAccessible(SettingsType st)
        {
            return SubSystemAccess.IsAccess(SubSystems.DFAdmin, st, false);
        }

        /// <summary>
        /// True when the user has FICSAL_ACC_TINV access and the settings fetched for that
        /// subsystem number fewer than six.
        /// </summary>
        protected bool IsUserFullAccessibleFicsalAccTaxInvoices()
        {
            var DataAccess = MELVILIAEnvironment.GetObject<IManageRolesData>();
            var AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object>
            {
                {SubSystemSettingsProperty.UserID, Client.Globals.UserID},
                {SubSystemSettingsProperty.FirmID, Client.Globals.CurrentFirm},
                {SubSystemSettingsProperty.SubSystem, (long) SubSystems.FICSAL_ACC_TINV}
            });

            return SubSystemAccess.IsAccess(SubSystems.FICSAL_ACC_TINV) && AccessSettings.Count < 6;
        }

        /// <summary>
        /// Reads Caption; assigned values are ignored.
        /// </summary>
        public string CustomCaption { get => Caption; set { } }

        /// <summary>
        /// Runs after each reload. It auto-sizes the two date columns to the visible rows when they
        /// exist. It then unhides every column the controller marks visible, except INTRASHDATE,
        /// which is unhidden only while the trash is selected. The list of unhidden columns goes to
        /// DoHideEmptyColumns, and in Interop mode four columns are hidden last, overriding both
        /// steps.
        /// </summary>
        protected override void PerformActionsAfterShowDocs()
        {
            var band = ugDocs.DisplayLayout.Bands[0];
            if (band.Columns.IndexOf("CRTDATE") >= 0)
                band.Columns["CRTDATE"].PerformAutoResize(PerformAutoSizeType.VisibleRows);
            if (band.Columns.IndexOf("LASTOPER") >= 0)
                band.Columns["LASTOPER"].PerformAutoResize(PerformAutoSizeType.VisibleRows);

            List<string> unhideCols = new List<string>();
            try
            {
                // The column loop is batched between BeginUpdate and EndUpdate. The finally block
                // makes sure the grid resumes painting even if a lookup throws.
                ugDocs.BeginUpdate();
                foreach (UltraGridColumn column in band.Columns)
                {
                    bool visState = _GridController.CheckDTControllerVisState(column.Key);
                    if(column.Key=="INTRASHDATE")
                    {
                        if (!ParamsControl.IsIntrashSelected) visState = false;
                    }

                    if (visState)
                        unhideCols.Add(column.Key);
                }
                foreach (var col in unhideCols)
                    band.Columns[col].Hidden = false;
            }
            finally
            {
                ugDocs.EndUpdate();
            }

            DoHideEmptyColumns(band, unhideCols);

            if (Client.Globals.InteropMode == PrgInteropMode.Interop)
            {
                if (band.Columns.IndexOf(HASLINKED_DISP) >= 0)
                    band.Columns[HASLINKED_DISP].Hidden = true;
                if (band.Columns.IndexOf(CHECKCONTR) >= 0)
                    band.Columns[CHECKCONTR].Hidden = true;
                if (band.Columns.IndexOf("CHECKCONTRDISP") >= 0)
                    band.Columns["CHECKCONTRDISP"].Hidden = true;
                if (band.Columns.IndexOf(CHECKRVS) >= 0)
                    band.Columns[CHECKRVS].Hidden = true;
            }
        }

        /// <summary>
        /// Starting parameters for each load. They use CurrentFirmResolved, while resendNNRK and
        /// AccessSettings use CurrentFirm.
        /// </summary>
        protected override DFDocSeekRstParams InitRstQryParams()
        {
            return new DFDocSeekRstParams() { RstType = GalsaRixTypes.DF, IdOrg = Client.Globals.CurrentFirmResolved, IdUser = Client.Globals.UserID };
        }

        /// <summary>
        /// Worker-thread load of the grid rows. RetSummaries is cleared so this request returns
        /// rows only, and totals come from LoadSummaryThread. Old summaries are cleared so the
        /// previous load's totals are not shown.
        /// </summary>
        protected override void LoadDocThread(object p)
        {
            var thParams = p as LoadThParams;
            thParams.SeekRstParams.RetSummaries = false;
            try
            {
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                var dt = GetGalsaRix(thParams);
                sw.Stop();
                // Logs the server round trip time in milliseconds.
                Logger.LogTrace($"----- --- . РНД Main ", $"{sw.ElapsedMilliseconds} ms.");

                var ds = new DFDocsDS();
                // The deserialized table is merged into a typed DFDocsDS so rows become GALSARIXRow;
                // CurRow and GetDocInfo rely on that type. If GetGalsaRix returned null after an
                // error, the table stays empty and the error is not reported a second time.
                if (dt != null)
                    ds.Tables[GALSARIX].Merge(dt);
                thParams.SeekRstParams.PrimaryGalsaRixDS = new LightweightSerializableDS<DFDocsDS>(ds);
                thParams.DFGalsaRixDS = thParams.SeekRstParams.PrimaryGalsaRixDS.DS;
                if (_SummaryCalc != null && _SummaryCalc.Summaries != null)
                    _SummaryCalc.Summaries.Clear();

                // Status navigation data, when present, is filled from the freshly loaded table.
                if (thParams.SeekRstParams.StatusNav != null)
                    RDStatusGroup.FillTable(thParams.SeekRstParams.StatusNav, ds.Tables[GALSARIX], GalsaRixTypes.DF);
            }
            catch (Exception e)
            {
                MsgBox.Show(e.Message);
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Replaces thParams.SeekRstParams with the parameters the server returns, which
        /// LoadDocThread then fills. It returns the deserialized table, or null after showing the
        /// error.
        /// </summary>
        private static DataTable GetGalsaRix(LoadThParams thParams)
        {
            try
            {
                var objSrc = MELVILIAEnvironment.GetObject<IDFDocsV2>();
                (byte[] gridData, DFDocSeekRstParams seekParams) = objSrc.GetGalsaRixSerialized(thParams.SeekRstParams);
                thParams.SeekRstParams = seekParams;
                return Serializer2.DataTableCustomFormatter.Deserialize(gridData, true);
            }
            catch (Exception e)
            {
                MsgBox.Show("GetGalsaRix " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Worker-thread request for summaries only. GetGalsaRix3 returns updated parameters whose
        /// Summaries feed the grid's summary rows.
        /// </summary>
        protected override void LoadSummaryThread(object p)
        {
            var thParams = p as LoadThParams;
            try
            {
                var objSrc = MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.V2.IDFDocsV2>();
                // Новые документы
                thParams.SeekRstParams.RetSummaries = true;
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                thParams.SeekRstParams = objSrc.GetGalsaRix3(thParams.SeekRstParams).Item2;
                sw.Stop();
                Logger.LogTrace($"----- --- . РНД Summary ", $"{sw.ElapsedMilliseconds} ms.");

                // While waitThread is still sleeping, waiting or running, the fetched summaries
                // are dropped and not applied.
                if (waitThread != null)
                    if (waitThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin
                        || waitThread.ThreadState == System.Threading.ThreadState.Running)
                        return;
                _SummaryCalc.Summaries = thParams.SeekRstParams.Summaries;
                // Summary refresh touches grid controls, so it is posted to the UI thread with
                // BeginInvoke. It is skipped once the registry is closed.
                if (!_RstClosed)
                {
                    ugDocs.BeginInvoke(new MethodInvoker(delegate
                    {
                        foreach (object sh in ugDocs.DisplayLayout.Bands[0].Summaries)
                            ((SummarySettings)sh).Refresh();
                    }));
                }
            }
            catch (Exception e)
            {
                MsgBox.Show(e.Message);
                Logger.LogException(e);
            }
        }
        #endregion
    }
}
