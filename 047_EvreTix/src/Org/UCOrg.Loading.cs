/*
 * Builds, loads and closes an organisation card shown as a tab. The constructor shows or hides
 * left-list items based on interop mode, enabled modules and global flags, wraps the grids in view
 * controllers, and may start a background history sync. On load, RefreshOrg fetches the
 * organisation by code through IOrg and merges it into orgOneDS, then fills derived display
 * fields. Depending on which list items are visible, it also loads and writes back FDMU data and
 * RTF system values. CloseQuery saves grid layouts, ends pending edits and asks the user about
 * unsaved history and card changes, and the editor-button handlers pick reference-book records
 * into the current row or clear them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Common.UI;
using DevExpress.XtraEditors.Repository;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitShared;
using ZvitInterface.ExeCryptor;
using ZvitInterface;
using SendOrgCardRes = ZvitShared.Helpers.SendOrgCardRes;
using ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds;
using ZvitClientInterface;

namespace EvreTix.Org
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCOrg : UserControl, ITabUserControl2, ITabUserControl6
    {
        /// <summary>
        /// UcOrgLoad restores the saved history grid layout only when the stored design number is
        /// at least this value, and SaveDesignVersion stores it on close, so raising it makes older
        /// saved history layouts be ignored once.
        /// </summary>
        private int HISTORY_REDESIGN_LEVEL = 1;

        private bool _CheckRcvMail = true;

        /// <summary>
        /// Конструктор
        /// <param name="idOrg">Код организации</param>
        /// </summary>
        public UCOrg(IMainWindow w, long idOrg)
        {
            // InitializeComponent must run first, because every following line reads or changes
            // designer-created controls.
            InitializeComponent();
            _mainWindow = w;

            panel1.Width = _mainWindow.GetLeftPartWidth();
            // One subsystem colour is assigned to the panel and both labels in a single chained
            // assignment.
            panel1.BackColor = zvitColorLabel1.Appearance.BackColor = ultraLabel55.Appearance.BackColor = _mainWindow.GetSubSysColor(SubSystems.Org);

            // Only the code is stored here; the data is loaded later by UcOrgLoad and RefreshView
            // through RefreshOrg.
            IdOrg = idOrg;

            // Items 7 and 14 are shown only when Globals.TELDANEXArm is false; item 14 can still
            // be hidden again by the interop check below.
            ulvLeft.Items["7"].Visible = ulvLeft.Items["14"].Visible = (!Globals.TELDANEXArm);
            var enabledModules = MELVILIAEnvironment.GetObject<IProtect>().GetEnabledModules(Globals.CurrentFirm);
            // Items 9 to 12 become visible only when some interop mode is active and module id
            // 131088 is in the current firm's enabled set; otherwise they keep their designer
            // visibility.
            if ((Globals.InteropMode != PrgInteropMode.WithoutInterop) && (enabledModules.Contains(131088)))
            {
                ulvLeft.Items["9"].Visible = true;
                ulvLeft.Items["10"].Visible = true;
                ulvLeft.Items["11"].Visible = true;
                ulvLeft.Items["12"].Visible = true;
            }

            if (Globals.InZvit)
            {
                ulvLeft.Items["13"].Visible = true;
            }

            // This check runs after the TELDANEXArm check, so without interop item 14 ends up
            // hidden whatever that check set.
            if (Globals.InteropMode == PrgInteropMode.WithoutInterop)
            {
                ulvLeft.Items["14"].Visible = false;
                ulvLeft.Items["16"].Visible = false;
                ulvLeft.Items["17"].Visible = false;
            }

            utcOrg.CreationFilter = new HideTabHeaders_CS.HideTabHeaders(); //скрытие закладок вкладок.

            //соохран/восст. грид адреса
            _gridCtrlAdr = new GridController(ugAddresses);

            //соохран/восст. грид история -- -- -- --
            _GridControllerHistory = new GridController(ugOrgHistory);

            //соохран/восст. грид учредители
            _gridCtrlFnd = new GridController(ugFounders);

            //соохран/восст. грид руководители
            _gridCtrlRr = new GridController(ugRRs);

            //соохран/восст. грид Лицензии
            _gridCtrlLcn = new GridController(ugLicense);

            //устанавливаем форматы ввода на поля с Ф4-спр
            Utils Utl = new Utils();
            Utl.InitF4Spr(this);

            //инфо о подсистемах лиц
            LoadLicSubSystems();
            // Item 8's visibility follows isVatRet, which is read right after LoadLicSubSystems
            // has run.
            ulvLeft.Items["8"].Visible = isVatRet;

            // An empty table is bound once here; RefreshOrg later refills this same instance with
            // Clear and Merge, so the binding never has to be reset.
            _RtfSysVal = new RTFDocDS.RDSYSVALSDataTable();
            rdSYSVALbs.DataSource = _RtfSysVal;

            utxtEmailNpf.KeyPress += utxtEmailNpf_KeyPress;


            //панель не видна для всех регионов
            ulvLeft.Items["15"].Visible = false;

            MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
            // The DEPT column is hidden when the current firm has no department value.
            ugOrgHistory.DisplayLayout.Bands[0].Columns["DEPT"].Hidden = string.IsNullOrEmpty(Globals.CurrentFirmDept);
            // The history is sorted ascending by DATEFROM, and with ScrollToLastItem below the
            // grid can scroll down to the newest rows.
            ugOrgHistory.DisplayLayout.Bands[0].SortedColumns.Add("DATEFROM", false);

            // SyncWithEDK is called on every construction but returns at once unless the interop
            // mode equals the enum's default value.
            SyncWithEDK();

            ugOrgHistory.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;

            if (Globals.InteropMode != PrgInteropMode.WithoutInterop)
            {
                // Buttons get the shared style only when an interop mode is active.
                CustomControls.SetButtonsStyle(WizardBtn,
                                              ubBuhSign,
                                              BuhImgRemoveBtn,
                                              ubDirSign,
                                              DirImgRemoveBtn,
                                              ubStamp,
                                              StampImgRemoveBtn,
                                              ubNNStamp,
                                              StampNaklImgRemoveBtn,
                                              ubLogoLoad,
                                              LogoImgRemoveBtn,
                                              ubUpdateEDKData);
            }

            Globals.MainWindow.ApplySubSysSubColor(ZvitColors.SelectedRowColor, ulvLeft);
        }

        /// <summary>
        /// Decides whether to build a history request for the current firm and, on a background
        /// thread, mails it. The mail is attempted when no request has been mailed yet during this
        /// control's life, when the mail path is marked as failed, or when new history was sent for
        /// the firm. A successful send sets _HistoryQuerySentByMail, so later calls skip the mail
        /// unless one of the other two conditions holds.
        /// </summary>
        private void SyncWithEDK()
        {
            if (Globals.InteropMode != default(PrgInteropMode)) return;

            //если синхронизация по почте не сработала и оффлайн то снимем признак запрета касается выгрузки ред.истории
            bool dataQueryByMailFailed = ((_CannotUseSpecOp && !Globals.InRcvMail) && (!Globals.OrgHistoryDataReceived));
            bool newOrgHistorySent = ZvitInterface.ObjHelper.GetOrg.CheckNewSentOrgHistory(Globals.CurrentFirm);
            // When new history has been sent and mail is not being received, the block on special
            // operations is lifted.
            if (newOrgHistorySent && !Globals.InRcvMail)
            {
                _CannotUseSpecOp = false;
            }

            if ((!_HistoryQuerySentByMail) || dataQueryByMailFailed || newOrgHistorySent)
            {
                // The lambda reads _CannotUseSpecOp and _HistoryQuerySentByMail when it runs on
                // the worker thread, not when it is queued.
                Utils.RunInThread(() =>
                {
                    try
                    {
                        byte[] letter;
                        bool syncErr = ZvitInterface.ObjHelper.GetOrg.SyncOrgHistory(Globals.CurrentFirm,
                                                                                     Globals.UserID,
                                                                                     Globals.SDOAddr,
                                                                                     Globals.SDOCertInn,
                                                                                     Globals.PrgVersion,
                                                                                     Globals.CurrentFirmEDRPOU,
                                                                                     Globals.CurrentFirmDept,
                                                                                     out letter);
                        // A sync error or a null letter means no request could be built, so
                        // nothing is mailed.
                        if (syncErr || (letter == null)) return;//не получилось сформировать запрос - нет синхронизации

                        // While special operations are still blocked and the mail-failure case
                        // does not apply, the built request is not mailed.
                        if (_CannotUseSpecOp && !dataQueryByMailFailed) return;

                        bool sent;
                        string errText;
                        EvreTix.Spr.PartnerQrySenderMail.Send(Globals.Ctx, letter, out sent, out errText);
                        // A failed send leaves the flag false, so the next call to SyncWithEDK
                        // tries again.
                        if (sent) _HistoryQuerySentByMail = true; //уже не пытаемся отправить снова - в течение жизни контрола
                    }
                    catch
                    {
                        //не получилось - оставляем флаг и просто ждем ответ по почте либо берем по специальному телу обменом
                        return;
                    }
                });
            }                
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="idOrg">Код организации</param>
        /// <param name="setModified">Признак установки состояния DATA SET'а "модифицирован" - сделано для вызова из формы для доп. заполнения РК</param>
        public UCOrg(IMainWindow w, long idOrg, bool setModified, bool callFromCorp): this(w, idOrg)
        {
            // _setModified is used in UcOrgLoad to mark the loaded row as modified; item 15 is
            // shown only when callFromCorp is true, overriding the hiding done in the base
            // constructor.
            _setModified = setModified;
            ulvLeft.Items["15"].Visible = callFromCorp;
        }

        /// <summary>
        /// Stores HISTORY_REDESIGN_LEVEL under SETK_DESIGN in the user config keyed by this
        /// control's type name, which is the same key UcOrgLoad reads.
        /// </summary>
        private void SaveDesignVersion()
        {
            string unique = this.GetType().Name;
            var cfg = UserConfig.GetConfig(unique);
            cfg[SETK_DESIGN] = HISTORY_REDESIGN_LEVEL.ToString();
            UserConfig.SaveConfig(unique, cfg);
        }

        /// <summary>
        /// Реализация переименнованного метода для проверки перед закрытием окна (контрола)
        /// </summary>
        /// <returns>Признак, что можно закрывать контрол (окно)</returns>
        public bool CloseQuery()
        {
            // Layouts are saved before any prompt, so they are kept even when the user cancels the
            // close.
            _gridCtrlAdr.SaveView();
            _gridCtrlFnd.SaveView();
            _gridCtrlRr.SaveView();
            _gridCtrlLcn.SaveView();
            _GridControllerHistory.SaveView();
            SaveDesignVersion();

            // EndEdit pushes pending control edits into the datasets so that the HasChanges checks
            // below can see them.
            rdSYSVALbs.EndEdit();
            orgBindingSource.EndEdit();
            orgHistoryBindingSource.EndEdit();

            // The NPF binding is only committed when item 13 is visible, matching UcOrgLoad, which
            // calls CheckNPF only in that case.
            if (ulvLeft.Items["13"].Visible)
            {
                npfBindingSource.EndEdit();
            }

            // The history prompt comes first and appears when ORGHISTORY has pending changes or
            // _EDKDataChanged is set.
            if (((orgOneDS.HasChanges()) && (orgOneDS.ORGHISTORY.GetChanges() != null)) || _EDKDataChanged)
            {
                DialogResult result =
                    ZvitClientInterface.MsgBox.Show(@"Історія в ЄДК має незбережені дані. Зберігти їх та відправити до Єдиного довідника контрагентів?",
                                   MessageBoxButtons.YesNoCancel,
                                   MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel)
                {
                    // Cancel keeps the control open.
                    return false;
                }
                else if (result == DialogResult.No)
                {
                    // No discards only the history changes; other card changes are still handled
                    // by the second prompt below.
                    orgOneDS.ORGHISTORY.RejectChanges();
                }
                else if (SendOrgHistory() != SendOrgCardRes.OK) return false;
            }
            // The second prompt covers the organisation dataset, the FDMU dataset and the RTF
            // system values.
            if (orgOneDS.HasChanges() || fdmuOneDS.HasChanges() || RtfSysValsChanged())
            {
                DialogResult result =
                    ZvitClientInterface.MsgBox.Show(@"Картка підприємства має незбережені дані. Зберегти?",
                                   Globals.PrgName, MessageBoxButtons.YesNoCancel,
                                   MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // A failed SaveAll keeps the control open, No discards all changes through
                    // CancelAll, and Cancel returns false.
                    if (!SaveAll()) return false;
                }
                else if (result == DialogResult.No) CancelAll();
                else return false;
            }
            return true;
        }

        /// <summary>
        /// When RefreshOrg has added a placeholder row, GetChanges would always report that added
        /// row. In that case the values count as changed only when either text field holds text;
        /// otherwise the table's own change tracking decides.
        /// </summary>
        private bool RtfSysValsChanged()
        {
            if (!_RtfSysValRowCreated)
            {
                return (_RtfSysVal.GetChanges() != null);
            }
            else
            {
                return ((utPrEdPlase.Text != string.Empty) || (utPrTaxSys.Text != string.Empty));
            }
        }

        /// <summary>
        /// Заголовок закладки
        /// </summary>
        public string Caption
        {
            get
            {
                return "Картка підприємства";
            }

            // The caption is fixed, and assignments to it are ignored.
            set { }

        }

        /// <summary>
        /// Перечитує картку підприємства
        /// </summary>
        public void RefreshView()
        {
            // RefreshOrg clears orgOneDS before merging, so any unsaved edits in it are dropped by
            // a refresh.
            RefreshOrg(IdOrg);
        }

        /// <summary>
        /// The main window's save tool is enabled while the card has unsaved changes.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool btn = _mainWindow.GetButtonToolByName("save");
            if (btn != null)
                btn.SharedProps.Enabled = orgOneDS.HasChanges() || fdmuOneDS.HasChanges();
        }

        /// <summary>
        /// Leaving the tab ends the edit of the bound card so that its changes are kept.
        /// </summary>
        public bool TabDeactivated()
        {
            orgBindingSource.EndEdit();
            // Always returns true, so leaving the tab is never blocked.
            return true;
        }

        /// <summary>
        /// Запускатель карточки
        /// </summary>
        /// <param name="w">Ссылка на интерфейс меню</param>
        public static void Run(IMainWindow w)
        {
            // Reuses the first open UCOrg tab. A new card is created and linked for
            // Globals.CurrentFirm only when none exists, and an existing tab keeps the
            // organisation it was opened with.
            UserControl crd = null;
            foreach (UserControl tab in w.TabUserControls)
            {
                if (tab is UCOrg)
                {
                    crd = tab;
                    break;
                }
            }
            if (crd == null)
            {
                crd = new UCOrg(w, Globals.CurrentFirm);
                w.LinkControl(crd);
            }
            w.ActivateControl(crd);
        }

        /// <summary>
        /// Запускатель карточки (для вызова из внешнего окна), с установкой состояния DATA SET'а "модифицирован"
        /// </summary>
        /// <param name="w">Ссылка на интерфейс меню</param>
        public static void RunAsModified(IMainWindow w)
        {
            // Same lookup as Run, but a newly created card is marked as modified on load; an
            // already open card is only activated and is not marked.
            UserControl crd = null;
            foreach (UserControl tab in w.TabUserControls)
            {
                if (tab is UCOrg)
                {
                    crd = tab;
                    break;
                }
            }
            if (crd == null)
            {
                crd = new UCOrg(w, Globals.CurrentFirm, setModified: true, callFromCorp: false);
                w.LinkControl(crd);
            }
            w.ActivateControl(crd);
        }

        /// <summary>
        /// Метод вызывает обновление данных
        /// </summary>
        /// <param name="code">Код организации</param>
        private void RefreshOrg(long code)
        {
            IOrg IOrgr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
            // When no IOrg service is available, the card is left as it was.
            if (IOrgr == null) return;

            OrgDS orgDS = IOrgr.GetOrgByCode(code);

            // Clear followed by Merge replaces the whole contents of orgOneDS with the service
            // result.
            orgOneDS.Clear();
            orgOneDS.Merge(orgDS);

            // orgOldChanged is taken after the merge, so it is the row inside orgOneDS, while
            // orgForCheckChanged below is the row of the returned orgDS.
            var orgOldChanged = orgOneDS.ORG.Count > 0 ? orgOneDS.ORG[0] : null;

            // The send button's state is computed from the history that was just merged.
            CheckSendEDKHistoryEnabled();

            if (orgDS.ORG.Count > 0)
            {
                var orgForCheckChanged = orgDS.ORG[0];
                IReps Reps = MELVILIAEnvironment.GetObject<IReps>();
                var hbG = MELVILIAEnvironment.GetObject<IRefBook>();

                bool checkChanged = true;
                // The change check is skipped when orgOneDS has no row or when the returned row
                // itself is not Unchanged.
                if (orgOldChanged == null) checkChanged = false;
                else if ((orgForCheckChanged as DataRow).RowState != DataRowState.Unchanged) checkChanged = false;

                cbIsOrgGov.Checked = !orgForCheckChanged.IsISGOVORGNull() && orgForCheckChanged.ISGOVORG != 0;
                

                // If the merged row became Modified although the returned row was Unchanged, its
                // changes are accepted, so a fresh load does not report unsaved data.
                if (checkChanged && (orgOldChanged != null) && (orgOldChanged.RowState == DataRowState.Modified))
                {
                    orgOldChanged.AcceptChanges();
                }

                cbGovType.Text = !orgForCheckChanged.IsGOVTYPENull()
                                    ? Reps.GetPartName(orgForCheckChanged.GOVTYPE)
                                    : string.Empty;
                cbGovDept.Text = string.Empty;

                // The department text stays empty unless both the type and the department are set
                // and the type is dpi or dku. Each of these looks up NUM in its own book and shows
                // "NUM NAME".
                if (!orgForCheckChanged.IsGOVTYPENull() && !orgForCheckChanged.IsGOVDEPTNull())
                {
                    Dictionary<string, object> rec;
                    switch (orgForCheckChanged.GOVTYPE)
                    {
                        case (int)Gov_type.dpi:
                            rec = hbG.GetRecord("HBTAXINSP", "NUM", orgForCheckChanged.GOVDEPT);
                            if (rec != null) cbGovDept.Text = $"{rec["NUM"]} {rec["NAME"]}";
                            break;
                        case (int)Gov_type.dku:
                            rec = hbG.GetRecord("HBDKU", "NUM", orgForCheckChanged.GOVDEPT);
                            if (rec != null) cbGovDept.Text = $"{rec["NUM"]} {rec["NAME"]}";
                            break;
                    }
                }

                // The text is empty when the field is null, when no record is found, or when its
                // NAME is null or DBNull.
                if (orgForCheckChanged.IsBANKFINTYPENull())
                    edBankFinType.Text = string.Empty;
                else
                {
                    object bankname;
                    Dictionary<string, object> _r =
                        hbG.GetRecord(RefBookType.BankFinStat, "NUM", orgForCheckChanged.BANKFINTYPE.ToString());
                    if (_r != null && _r.TryGetValue("NAME", out bankname) && bankname != null && bankname != DBNull.Value)
                        edBankFinType.Text = bankname.ToString();
                    else edBankFinType.Text = string.Empty;
                }

                // The leader's full name is split only when all three leader text fields are
                // empty. Splitting on spaces and dots with empty parts removed turns "Doe J. K."
                // into ["Doe", "J", "K"]. The parts are written to both the text boxes and ORG[0],
                // which makes the row modified again after the AcceptChanges above.
                if (string.IsNullOrEmpty(utxtLastnameBoss.Text) &&
                    string.IsNullOrEmpty(utxtNameBoss.Text) &&
                    string.IsNullOrEmpty(utxtPatronymBoss.Text) &&
                    !orgForCheckChanged.IsLEADFIONull() &&
                    !String.IsNullOrEmpty(orgForCheckChanged.LEADFIO))
                {
                    string[] data = orgForCheckChanged.LEADFIO.Split(new char[] {' ', '.'},
                                                                     StringSplitOptions.RemoveEmptyEntries);
                    orgOneDS.ORG[0].LEADLASTNAME = utxtLastnameBoss.Text = data[0];

                    if (data.Length > 1)
                        orgOneDS.ORG[0].LEADNAME = utxtNameBoss.Text = data[1];

                    if (data.Length > 2)
                        orgOneDS.ORG[0].LEADPATRONYM = utxtPatronymBoss.Text = data[2];
                }
                // Same split for the chief accountant's full name, into CHIEFACCLASTNAME,
                // CHIEFACCNAME and CHIEFACCPATRONYM.
                if (string.IsNullOrEmpty(utxtLastnameBuh.Text) &&
                    string.IsNullOrEmpty(utxtNameBuh.Text) &&
                    string.IsNullOrEmpty(utxtPatronymBuh.Text) &&
                    !orgForCheckChanged.IsCHIEFACCFIONull() &&
                    !String.IsNullOrEmpty(orgForCheckChanged.CHIEFACCFIO))
                {
                    string[] data =
                        orgForCheckChanged.CHIEFACCFIO.Split(new char[] {' ', '.'},
                                                             StringSplitOptions.RemoveEmptyEntries);
                    orgOneDS.ORG[0].CHIEFACCLASTNAME = utxtLastnameBuh.Text = data[0];

                    if (data.Length > 1)
                        orgOneDS.ORG[0].CHIEFACCNAME = utxtNameBuh.Text = data[1];

                    if (data.Length > 2)
                        orgOneDS.ORG[0].CHIEFACCPATRONYM = utxtPatronymBuh.Text = data[2];
                }

            }
            // FDMU data is loaded only when item 9 is visible, which the constructor allows only
            // with interop and the enabled module.
            if (ulvLeft.Items["9"].Visible)
            {
                FDMUDS fdmuDS = IOrgr.GetFDMUByCode(code);
                fdmuOneDS.Clear();
                fdmuOneDS.Merge(fdmuDS);

                FillUltraTextEditirSPR(eKODU,
                                       eKOPFG,
                                       eKVED,
                                       eKFV,
                                       eKOATUU,
                                       eARCHIVE,
                                       eSTATE_PR,
                                       eSTATE_BANKRUPT,
                                       eSTATE_BANKRUPT_PRO,
                                       eKPDTYP,
                                       eDEL_CLAS,
                                       eUPEREDANO_KODU);

                DataRowView currentFdmuAsDataRowView = (DataRowView) fdmuBindingSource.Current;
                //если ДАТА  стратег.предпр не пустая или №не пустая устанавливаем СТРАТЕГ
                if (currentFdmuAsDataRowView["STATE_ST_DATE"] != DBNull.Value ||
                    (currentFdmuAsDataRowView["STATE_ST_NO"] != DBNull.Value &&
                     !String.IsNullOrEmpty(Convert.ToString(currentFdmuAsDataRowView["STATE_ST_NO"]))))
                    currentFdmuAsDataRowView["STRATEG"] = true;
                else
                    currentFdmuAsDataRowView["STRATEG"] = false;

                ////если ДАТА монополиста не пустая или №не пустая устанавливаем монополист
                if (currentFdmuAsDataRowView["STATE_MON_DATE"] != DBNull.Value ||
                    (currentFdmuAsDataRowView["STATE_MON_NO"] != DBNull.Value &&
                     !String.IsNullOrEmpty(Convert.ToString(currentFdmuAsDataRowView["STATE_MON_NO"]))))
                    currentFdmuAsDataRowView["MONOPOLIST"] = true;
                else
                    currentFdmuAsDataRowView["MONOPOLIST"] = false;

                // ZKPO is overwritten with whatever the EDRPOU text box shows at this point.
                currentFdmuAsDataRowView["ZKPO"] = utxtEdprou.Text;

                // A null DEL_FLAG is treated as false.
                if (currentFdmuAsDataRowView["DEL_FLAG"] != DBNull.Value)
                {
                    showPanelSol(Convert.ToBoolean(currentFdmuAsDataRowView["DEL_FLAG"]));
                }
                else
                    showPanelSol(false);
                // The derived values are saved through UpdateFDMU during the load and then
                // accepted, so they do not show up as unsaved FDMU changes.
                fdmuBindingSource.EndEdit();
                IOrgr.UpdateFDMU(fdmuOneDS);
                fdmuOneDS.AcceptChanges();
            }
            if (ulvLeft.Items["14"].Visible)
            {
                RTFDocDS.RDSYSVALSDataTable rtfDs = ZvitInterface.ObjHelper.GetRTFs.GetSysVals(Globals.CurrentFirm);
                _RtfSysVal.Clear();
                _RtfSysVal.Merge(rtfDs);
                // When the firm has no system-values row, a new one is added for
                // Globals.CurrentFirm and _RtfSysValRowCreated makes RtfSysValsChanged judge
                // changes by its two text fields.
                if (_RtfSysVal.Count == 0)
                {
                    var row = _RtfSysVal.NewRDSYSVALSRow();
                    row.IDORG = Globals.CurrentFirm;
                    _RtfSysVal.AddRDSYSVALSRow(row);

                    _RtfSysValRowCreated = true;
                }

            }

        }

        /// <summary>
        /// Событие загрузки карточки
        /// </summary>
        private void UcOrgLoad(object sender, EventArgs e)
        {
            //метод вызывает предустановку данных
            RefreshOrg(IdOrg);

            // Auto-scroll is turned on for every tab page.
            foreach (UltraTab tab in utcOrg.Tabs)
            {
                tab.TabPage.AutoScroll=true;
            }

            if (ulvLeft.Items.Count > 0)
            {
                // The first list item is selected whenever the list has any items.
                ulvLeft.SelectedItems.Add(ulvLeft.Items[0]);
            }

            // The four grids load their saved layouts unconditionally; the history grid is handled
            // separately below.
            _gridCtrlAdr.LoadView();
            _gridCtrlFnd.LoadView();
            _gridCtrlRr.LoadView();
            _gridCtrlLcn.LoadView();

            int oldDesign;
            // The history layout is restored only when the stored value parses and is at least
            // HISTORY_REDESIGN_LEVEL. For example, a stored "0" with level 1 is skipped, and the
            // grid keeps the layout set in the constructor until CloseQuery stores "1".
            if (UserConfig.GetConfig(this.GetType().Name).TryGetValue(SETK_DESIGN, out var oldNumb) &&
                int.TryParse(oldNumb, out oldDesign) && oldDesign >= HISTORY_REDESIGN_LEVEL)
            {
                _GridControllerHistory.LoadView();
            }

            // With no organisation (none made yet) the card loads no row and its fields stay empty, as RefreshOrg leaves them.
            isJur = orgOneDS.ORG.Count > 0 && (!orgOneDS.ORG[0].IsJURNull() && (orgOneDS.ORG[0].JUR != 0));

            //при изменении признака Юр лицо ФЛП в контроле найдено явное вызывание доп. обработки
            UcomboPersonValueChanged(null, null);
            // The handler is subscribed after the explicit call above, so during load it runs
            // exactly once.
            ucomboPerson.ValueChanged += UcomboPersonValueChanged;

            // The "del" buttons on these three editors are shown only when the organisation is not
            // a legal entity.
            if (!isJur)
            {
                utxtKoatuu.ButtonsRight[@"del"].Visible = true;
                utxtTELDANEXCodeName.ButtonsRight[@"del"].Visible = true;
                utxtPayerCat.ButtonsRight[@"del"].Visible = true;
            }
            else
            {
                utxtKoatuu.ButtonsRight[@"del"].Visible = false;
                utxtTELDANEXCodeName.ButtonsRight[@"del"].Visible = false;
                utxtPayerCat.ButtonsRight[@"del"].Visible = false;
            }

            _currEdrpou = utxtEdprou.Text;
            _currFiliya = utxtFIliyaCode.Text;

            // The row is forced to Modified only if it is still Unchanged, so UpdateMenu and
            // CloseQuery then treat the card as having unsaved data.
            if (_setModified && (orgOneDS.ORG[0].RowState == DataRowState.Unchanged))
            {
                orgOneDS.ORG[0].SetModified();
            }
            if (ulvLeft.Items["13"].Visible)
            {
                CheckNPF();
            }

            panel1.Width = _mainWindow.GetLeftPartWidth();
        }

        /// <summary>
        /// The update button is enabled when a history row is in the Modified state or a row's
        /// SENDSTT equals the errorSendedByMail code. Rows that are only Added do not match
        /// ModifiedCurrent.
        /// </summary>
        private void CheckSendEDKHistoryEnabled()
        {
            var hasRowsToEDK = orgOneDS.ORGHISTORY.Select(null, null, DataViewRowState.ModifiedCurrent).Length > 0;
            var hasRowsToSend = orgOneDS.ORGHISTORY.Select($"SENDSTT = {(int)ReturnCode.errorSendedByMail}").Length > 0;
            ubUpdateEDKData.Enabled = hasRowsToEDK || hasRowsToSend;
        }

        private void UgRRsDoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            EditRrRow();
        }

        private void UgAddressesDoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            EditAdrRow();
        }

        private void UgFoundersDoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            EditRow();
        }

        /// <summary>
        /// Двойной щелчок по строке грида истории изменения данных предприятия
        /// </summary>
        private void ugOrgHistory_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            TsBtnEditHistory();
        }

        /// <summary>
        /// "show" opens the hbgovreg book starting from the current code (0 when null) and accepts
        /// the result only when the record has more than one entry. It then copies NUM and NAME
        /// into the row and the text box. Only the "del" key clears the value, and other keys do
        /// nothing.
        /// </summary>
        private void UtxtOrganEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                DataRowView currentOrgAsDataRowView = (DataRowView) orgBindingSource.Current;
                if (e.Button.Key.Equals("show"))
                {
                    long govreg = 0;
                    if (currentOrgAsDataRowView["GOVREG"] != DBNull.Value)
                        govreg = Convert.ToInt64(currentOrgAsDataRowView["GOVREG"]);
                    Dictionary<string, object> record = FormZvitSpr.GetRecord("hbgovreg", govreg.ToString());
                    if (record.Count > 1)
                    {
                        currentOrgAsDataRowView["GOVREG"] = record["NUM"];
                        currentOrgAsDataRowView["GOVREGNAME"] = record["NAME"];
                        utxtOrgan.Text = record["NAME"].ToString();
                    }
                }
                else if (e.Button.Key.Equals("del"))
                {
                    currentOrgAsDataRowView["GOVREG"] = DBNull.Value;
                    currentOrgAsDataRowView["GOVREGNAME"] = DBNull.Value;
                    utxtOrgan.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same pattern with the hbproperty book, except that any key other than "show" clears the
        /// value.
        /// </summary>
        private void UtxtFormPropertyEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                DataRowView currentOrgAsDataRowView = (DataRowView) orgBindingSource.Current;
                if (e.Button.Key == "show")
                {
                    long property = 0;
                    if (currentOrgAsDataRowView["PROPERTY"] != DBNull.Value)
                        property = Convert.ToInt64(currentOrgAsDataRowView["PROPERTY"]);
                    Dictionary<string, object> record = FormZvitSpr.GetRecord("hbproperty", property.ToString());
                    if (record.Count > 1)
                    {
                        currentOrgAsDataRowView["PROPERTY"] = record["NUM"];
                        currentOrgAsDataRowView["PROPERTYNAME"] = record["NAME"];
                        utxtFormProperty.Text = record["NAME"].ToString();
                    }
                }
                else
                {
                    currentOrgAsDataRowView["PROPERTY"] = DBNull.Value;
                    currentOrgAsDataRowView["PROPERTYNAME"] = DBNull.Value;
                    utxtFormProperty.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same pattern with the hborglegal book, but the current code is passed as a number and
        /// the record's CODE, not NUM, is stored.
        /// </summary>
        private void UtxtOrgPrFormEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                DataRowView currentOrgAsDataRowView = (DataRowView) orgBindingSource.Current;
                if (e.Button.Key == "show")
                {
                    long property = 0;
                    if (currentOrgAsDataRowView["ORGLEGAL"] != DBNull.Value)
                        property = Convert.ToInt64(currentOrgAsDataRowView["ORGLEGAL"]);
                    Dictionary<string, object> record = FormZvitSpr.GetRecord("hborglegal", property);
                    if (record.Count > 1)
                    {
                        currentOrgAsDataRowView["ORGLEGAL"] = record["CODE"];
                        currentOrgAsDataRowView["ORGLEGALNAME"] = record["NAME"];
                        utxtOrgPrForm.Text = record["NAME"].ToString();
                    }
                }
                else
                {
                    currentOrgAsDataRowView["ORGLEGAL"] = DBNull.Value;
                    currentOrgAsDataRowView["ORGLEGALNAME"] = DBNull.Value;
                    utxtOrgPrForm.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same pattern with the hbactivity book; any key other than "show" clears ACTIVITY and
        /// ACTIVITYNAME.
        /// </summary>
        private void UtxtBusinessTypeEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                DataRowView currentOrgAsDataRowView = (DataRowView) orgBindingSource.Current;
                if (e.Button.Key == "show")
                {
                    long property = 0;
                    if (currentOrgAsDataRowView["ACTIVITY"] != DBNull.Value)
                        property = Convert.ToInt64(currentOrgAsDataRowView["ACTIVITY"]);
                    Dictionary<string, object> record = FormZvitSpr.GetRecord("hbactivity", property.ToString());
                    if (record.Count > 1)
                    {
                        currentOrgAsDataRowView["ACTIVITY"] = record["NUM"];
                        currentOrgAsDataRowView["ACTIVITYNAME"] = record["NAME"];
                        utxtBusinessType.Text = record["NAME"].ToString();
                    }
                }
                else
                {
                    currentOrgAsDataRowView["ACTIVITY"] = DBNull.Value;
                    currentOrgAsDataRowView["ACTIVITYNAME"] = DBNull.Value;
                    utxtBusinessType.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same pattern with the hbfinanc book; any key other than "show" clears FINANC and
        /// FINANCNAME.
        /// </summary>
        private void UtxtFinanceEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                DataRowView currentOrgAsDataRowView = (DataRowView) orgBindingSource.Current;
                if (e.Button.Key == "show")
                {
                    long finance = 0;
                    if (currentOrgAsDataRowView["FINANC"] != DBNull.Value)
                        finance = Convert.ToInt64(currentOrgAsDataRowView["FINANC"]);
                    Dictionary<string, object> record = FormZvitSpr.GetRecord("hbfinanc", finance.ToString());
                    if (record.Count > 1)
                    {
                        currentOrgAsDataRowView["FINANC"] = record["NUM"];
                        currentOrgAsDataRowView["FINANCNAME"] = record["NAME"];
                        utxtFinance.Text = record["NAME"].ToString();
                    }
                }
                else
                {
                    currentOrgAsDataRowView["FINANC"] = DBNull.Value;
                    currentOrgAsDataRowView["FINANCNAME"] = DBNull.Value;
                    utxtFinance.Text = string.Empty;
                }
            }
        }
    }
}
