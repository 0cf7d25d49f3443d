/*
 * Lets the user pick one licence key, either from a list passed in or from one fetched on a worker
 * thread for the given _edrpou and _dept. Each licence is paired with the LicInfo that
 * GetLicInfoThread finds for its key: short lists are looked up inline, and longer ones on the
 * thread pool behind a modal progress form. LoadListData then sorts the list, filters it by the
 * current department, picks the most relevant entry, hides empty columns and fills the tree. In 1C
 * interop mode every licence becomes a root node; otherwise the most relevant licence is the root
 * and the rest sit under a "Показати всі" node. Activating a node fills the module list, and the
 * caller reads the choice through Key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELVILIA.Config;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using ZvitInterface.ExeCryptor;
using ZvitShared.Client;
using AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns;
using ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode;

namespace EvreTix.Adm
{
    public class FormSelOrgLic : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// _edrpou and _dept are used only by LoadThread as arguments to GetLicList; the LicList
        /// constructor leaves them null.
        /// </summary>
        private readonly string _edrpou;
        private readonly string _dept;
        /// <summary>
        /// Stays null until a list is supplied or loaded; FormSelOrgLic_Load uses that null to
        /// decide whether to fetch the list on a worker thread.
        /// </summary>
        private LicList _licList;
        /// <summary>
        /// Progress dialog for long lists; it is reused only while still undisposed, and the worker
        /// closes it after the last licence.
        /// </summary>
        private FormProgressBarParseLic _formParse;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel upButtons;
        private SimpleButton btCancel;
        private SimpleButton btOK;
        private Infragistics.Win.Misc.UltraPanel upLicense;
        private UltraTree utLic;
        private Infragistics.Win.Misc.UltraPanel upModules;
        private UltraListView ulwLicModules;
        private Infragistics.Win.Misc.UltraLabel lblModules;

        /// <summary>
        /// Pairs a licence entry with the LicInfo looked up for its key; LicInfo is null when
        /// neither the online nor the offline lookup gave one.
        /// </summary>
        private class LicenceList
        {
            public LicItem LicItem { get; set; }
            public ZvitInterface.ExeCryptor.LicInfo LicInfo { get; set; }
        }

        #region Properties

        /// <summary>
        /// Static, so a single lock is shared by every open instance; it serialises the worker's
        /// additions to ParsedLicenceLists.
        /// </summary>
        private static readonly object Lock = new object();

        // Кешуємо відсортований список ліцензій
        private List<LicenceList> ParsedLicenceLists { get; set; }

        #endregion

        #region Main methods

        public FormSelOrgLic(string edrpou, string dept)
        {
            InitializeComponent();
            InitializeSettings();

            _edrpou = edrpou;
            _dept = dept;
        }

        public FormSelOrgLic(LicList licList)
        {
            InitializeComponent();
            InitializeSettings();

            _licList = licList;
        }

        /// <summary>
        /// Rebuilds ParsedLicenceLists from scratch. As an async void method it runs synchronously
        /// up to its first await, and its exceptions are only logged, never passed back to the
        /// caller.
        /// </summary>
        private async void StartParseLicList(LicList licList)
        {
            try
            {
                ParsedLicenceLists = new List<LicenceList>();

                // Lists of up to three licences are parsed inline on the calling thread; longer
                // ones go to the thread pool with a progress dialog. If a progress form from an
                // earlier call is still alive, nothing is parsed and the list stays empty.
                if (licList.Count > 3)
                {
                    if (_formParse is null || _formParse.IsDisposed)
                    {
                        _formParse = new FormProgressBarParseLic(licList.Count)
                        {
                            Owner = this
                        };

                        // Запускаємо обробку ліцензій асинхронно
                        var processingTask = Task.Run(() => ProcessListParseAsync(licList));

                        // ShowDialog blocks here in a modal loop that still pumps messages, so the
                        // worker's Invoke calls can update and close the dialog; every Add happens
                        // before that Close, so the list is complete when this returns.
                        _formParse.ShowDialog();

                        await processingTask;
                    }
                }
                else
                {
                    foreach (var item in licList)
                    {
                        GetLicInfoThread(item, out var licInfoResult);
                        ParsedLicenceLists.Add(new LicenceList
                        {
                            LicItem = item,
                            LicInfo = licInfoResult
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("StartParseLicList", ex.Message);
            }
        }

        /// <summary>
        /// Looks up licences one after another, each on the thread pool, so the progress bar
        /// advances by one step per licence.
        /// </summary>
        private async Task ProcessListParseAsync(LicList licList)
        {
            foreach (var lic in licList)
            {
                // Обробляємо одну ліцензію асинхронно
                var licInfoResult = await Task.Run(() =>
                {
                    GetLicInfoThread(lic, out var licInfoResult);
                    return licInfoResult;
                });

                lock (Lock)
                {
                    ParsedLicenceLists.Add(new LicenceList
                    {
                        LicItem = lic,
                        LicInfo = licInfoResult
                    });
                }

                // Invoke needs a window handle, so progress updates are skipped until the dialog's
                // handle exists and after it is disposed.
                if (_formParse != null && !_formParse.IsDisposed && _formParse.IsHandleCreated)
                {
                    // Оновлюємо форму асинхронно
                    _formParse.Invoke(new Action(() => _formParse.UpdateProgress()));
                }
            }

            // Обробка після завершення всіх задач
            if (_formParse != null && !_formParse.IsDisposed && _formParse.IsHandleCreated)
            {
                // Closing the dialog ends the ShowDialog call in StartParseLicList.
                _formParse.Invoke(new Action(() => _formParse.Close()));
            }
        }

        #endregion

        #region Init/Load methods and settings

        /// <summary>
        /// Runs in both constructors before the fields are set. In 1C mode only the LicInfo column
        /// set is used and the module panel is hidden, giving a 360x200 window; otherwise the
        /// window is 925x300 and may later be narrowed by ConfigureColumns.
        /// </summary>
        private void InitializeSettings()
        {
            if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C)
            {
                // при 1С только список ключей
                utLic.Override.ColumnSet = utLic.ColumnSettings.ColumnSets["LicInfo"];
                upModules.Visible = false;
                Width = 360;
                Height = 200;
            }
            else
            {
                // при Медок дополнительные колонки 
                Common.UI.CustomControls.SetButtonsStyle(btCancel);
                Width = 925;
                Height = 300;
            }
        }

        /// <summary>
        /// With no list supplied, the fetch runs on a separate thread and LoadDone continues on the
        /// UI thread; with a list, parsing and filling happen right away.
        /// </summary>
        private void FormSelOrgLic_Load(object sender, EventArgs e)
        {
            if (_licList is null)
            {
                var loadThread = new Thread(LoadThread);
                loadThread.Start();
            }
            else
            {
                StartParseLicList(_licList);
                LoadListData();
            }
        }

        private void LoadThread()
        {
            try
            {
                // If the provider has no ILicences, licList stays null; StartParseLicList then
                // fails on Count inside its try, logs it and leaves an empty list, so the tree is
                // empty and OK is disabled.
                var licences = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ILicences)) as ILicences;

                var licList = licences?.GetLicList(
                    ZvitClientInterface.Client.Globals.UserID,
                    _edrpou,
                    _dept,
                    ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C,
                    false,
                    "");

                // Invoke runs LoadDone on the UI thread and blocks this thread until it returns;
                // an exception, including one from GetLicList, is passed instead so that the
                // dialog can report it and close.
                Invoke(new Action(() => { LoadDone(licList, null); }));
            }
            catch (Exception ex)
            {
                Invoke(new Action(() => { LoadDone(null, ex); }));
            }
        }

        private void LoadDone(LicList licList, Exception e)
        {
            // On error the message is shown and the dialog closes; otherwise the loaded list is
            // parsed and shown.
            if (e is not null)
            {
                ZvitClientInterface.MsgBox.Show(e.Message, MessageBoxIcon.Error);
                Close();
            }
            else
            {
                _licList = licList;
                StartParseLicList(_licList);
                LoadListData();
            }
        }

        /// <summary>
        /// Order matters: sort, then filter by department, then choose the primary entry from the
        /// filtered list, then hide empty columns before any node is added, because AddNode fills
        /// optional cells only when their column is visible.
        /// </summary>
        private void LoadListData()
        {
            utLic.BeginUpdate();
            // Detaching AfterActivate keeps the module list from being rebuilt for each
            // intermediate activation while nodes are cleared and added.
            utLic.AfterActivate -= utLic_AfterActivate;

            try
            {
                utLic.Nodes.Clear();

                LicenceList primaryLic = null;

                // Сортуємо ліцензії
                ParsedLicenceLists = SortLicenceLists(ParsedLicenceLists);

                // Фільтруємо списки за відділом (якщо визначено поточний відділ)
                if (!string.IsNullOrEmpty(ZvitClientInterface.Client.Globals.CurrentFirmDept))
                    ParsedLicenceLists = GetFilteredListByDept(ParsedLicenceLists, ZvitClientInterface.Client.Globals.CurrentFirmDept);

                primaryLic = GetMostRelevantLicenceList(ParsedLicenceLists);

                // Видаляємо не потрібні колонки, які повністю відсутні в усіх списках 
                ConfigureColumns();

                // Заповнюємо список ліцензій в залежності від програми взаємодії з ЗвітГенератором
                if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C)
                {
                    PopulateTreeForPrg1C(ParsedLicenceLists);
                }
                else if (primaryLic is not null)
                {
                    PopulateTreeForMiveno(primaryLic, ParsedLicenceLists);
                }

                // Обираємо ширину колонки не прокручуючи список колонок
                foreach (var column in utLic.ColumnSettings.ColumnSets["LicInfo"].Columns)
                {
                    // A zero preferred size lets the tree auto-fit each visible LicInfo column to
                    // its content instead of using a fixed width.
                    if (column.Visible)
                        column.LayoutInfo.PreferredCellSize = new Size(0, 0);
                }
            }
            finally
            {
                // The finally block restores painting and the handler even if filling throws.
                utLic.EndUpdate();
                utLic.AfterActivate += utLic_AfterActivate;
            }

            if (utLic.Nodes.Count > 0)
            {
                btOK.Enabled = true;
                // Renew ActiveNode
                utLic.ActiveNode = null;
                utLic.ActiveNode = utLic.Nodes[0];
            }
            else
                btOK.Enabled = false;
        }

        /// <summary>
        /// Sorts ascending by end date, then by department, then by the first corporate key ID. A
        /// null LicItem or LicInfo sorts first on its key, while a licence without corporate keys
        /// gets int.MaxValue and so sorts after those that have them.
        /// </summary>
        private static List<LicenceList> SortLicenceLists(List<LicenceList> lists)
        {
            return lists.OrderBy(l => l.LicItem?.EndDate)
                .ThenBy(l => l.LicInfo?.Dept)
                .ThenBy(l => l.LicInfo?.CorpKeys?.Count > 0
                    ? l.LicInfo.CorpKeys[0].ID
                    : int.MaxValue)
                .ToList();
        }

        /// <summary>
        /// Keeps licences of currentDept plus those with no department; if nothing matches, the
        /// whole list is returned, so the filter never empties the dialog. Example: departments
        /// "1", "2" and none, with currentDept "2", keep the last two.
        /// </summary>
        private static List<LicenceList> GetFilteredListByDept(List<LicenceList> lists, string currentDept)
        {
            var filtered = lists.Where(l =>
                l.LicInfo?.Dept == currentDept ||
                string.IsNullOrEmpty(l.LicInfo?.Dept))?.ToList();

            return filtered?.Count > 0 ? filtered : lists;
        }

        /// <summary>
        /// Ranks by how many modules are still active today, then by the latest active module end
        /// date. Example: 3 active modules beats 2, whatever the end dates. Returns null for an
        /// empty list, which leaves the Miveno tree empty and OK disabled.
        /// </summary>
        private static LicenceList GetMostRelevantLicenceList(List<LicenceList> lists)
        {
            // OrderByDescending is stable, so ties keep the order from SortLicenceLists, where the
            // earliest end date comes first.
            return lists
                .Select(l => new
                {
                    Licence = l,
                    ActivePricesCount = l.LicItem?.Prices?.Count(p => p.EndDate >= DateTime.Today) ?? 0,
                    MaxPriceEndDate = l.LicItem?.Prices?
                        .Where(p => p.EndDate >= DateTime.Today)
                        .Select(p => p.EndDate)
                        .DefaultIfEmpty(DateTime.MinValue)
                        .Max() ?? DateTime.MinValue
                })
                .OrderByDescending(x => x.ActivePricesCount)
                .ThenByDescending(x => x.MaxPriceEndDate)
                .Select(x => x.Licence)
                .FirstOrDefault();
        }

        /// <summary>
        /// Sorts the shared list in place, latest end date first, so Nodes[0] is the licence that
        /// ends last.
        /// </summary>
        private void PopulateTreeForPrg1C(List<LicenceList> lists)
        {
            lists.Sort((a, b) => b.LicItem.EndDate.CompareTo(a.LicItem.EndDate));

            foreach (var l in lists)
            {
                // Hiding sets Visible on the column set that every node shares, so after the first
                // node these cells are left unfilled as well.
                AddNode(l, "LicInfo",
                    hideColumns: ["KEYTYPE", "CMPL", "REGKEY", "DEPT", "SUBEDRPOU"]);
            }
        }

        /// <summary>
        /// Only primaryList sits at root level, so Nodes[0] and the Key fallback for "showAll" both
        /// refer to it. The Where below compares by reference, so only that exact instance is left
        /// out of the children.
        /// </summary>
        private void PopulateTreeForMiveno(LicenceList primaryList, List<LicenceList> allLists)
        {
            // Додаємо найактуальнішу ліцензію
            AddNode(primaryList, "LicInfo");

            // Додаємо вузол "Показати всі" тільки якщо є більше однієї ліцензії
            if (allLists.Count > 1)
            {
                // The "showAll" node gets no Tag, so activating it shows no modules and Key maps
                // it back to Nodes[0].
                var showAllNode = utLic.Nodes.Add("showAll", "Показати всі");

                // Додаємо решту ліцензій у цей вузол
                foreach (var l in allLists
                             .Where(l => l != primaryList)
                             .OrderByDescending(l => l.LicItem.EndDate)
                             .ThenByDescending(l => l.LicItem.Prices?.Count(p => p.EndDate >= DateTime.Today) ?? 0))
                {
                    AddNode(l, "LicInfoOther", showAllNode);
                }
            }
        }

        private void AddNode(LicenceList lic, string columnSet, UltraTreeNode parent = null,
            string[] hideColumns = null)
        {
            // The node goes under parent when one is given; otherwise it is added at root level.
            var node = parent?.Nodes.Add() ?? utLic.Nodes.Add();
            node.Override.ColumnSet = utLic.ColumnSettings.ColumnSets[columnSet];

            node.Cells["KEY"].Value = lic.LicItem.Key;
            node.Cells["KEYTYPE"].Value = lic.LicItem.PrgTypeName;
            node.Cells["ENDDATE"].Value = lic.LicItem.EndDate;
            node.Cells["CMPL"].Value = lic.LicItem.CmplName;

            // Optional cells are filled only while their column is visible, so columns hidden by
            // ConfigureColumns or hideColumns stay empty; a RegKey of 0 is shown as an empty cell.
            if (node.Cells.Exists("REGKEY") && node.Cells["REGKEY"].Column.Visible)
                node.Cells["REGKEY"].Value = lic.LicItem.RegKey == 0 ? null : lic.LicItem.RegKey;

            if (node.Cells.Exists("DEPT") && node.Cells["DEPT"].Column.Visible)
                node.Cells["DEPT"].Value = lic.LicInfo?.Dept;

            if (node.Cells.Exists("SUBEDRPOU") && node.Cells["SUBEDRPOU"].Column.Visible)
                node.Cells["SUBEDRPOU"].Value = lic.LicInfo?.CorpKeys?.Count > 0
                    ? GetSubordinateEdrpou(lic.LicInfo.CorpKeys)
                    : null;

            // Прячем колонки, которые не актуальны для списка ключей при 1С
            if (hideColumns != null)
            {
                foreach (string c in hideColumns)
                {
                    if (node.Cells.Exists(c)) node.Cells[c].Column.Visible = false;
                }
            }

            // The Tag carries the LicItem that Key and utLic_AfterActivate read back.
            node.Tag = lic.LicItem;
        }

        /// <summary>
        /// Get sub-edrpous from collection
        /// </summary>
        /// <param name="licInfoCorpKeys"></param>
        private static string GetSubordinateEdrpou(List<ZvitInterface.ExeCryptor.LicInfo.CorpKey> licInfoCorpKeys)
        {
            // Expects at least one key; callers check Count > 0 first, because an empty list would
            // make Remove start at -2.
            if (licInfoCorpKeys.Count == 1) return licInfoCorpKeys[0].EDRPOU;

            // Example: keys "111" and "222" build "111, 222, ", and trimming gives "111, 222".
            var results = licInfoCorpKeys
                .Aggregate(string.Empty, (current, licInfoCorpKey) => current + licInfoCorpKey.EDRPOU + ", ");
            // Remove the last two characters which are the unwanted comma and space
            return results.Remove(results.Length - 2, 2);
        }

        /// <summary>
        /// Get LicInfo from online DEP-server first, if possible
        /// </summary>
        /// <param name="lic"></param>
        /// <param name="info"></param>
        private static void GetLicInfoThread(LicItem lic, out ZvitInterface.ExeCryptor.LicInfo info)
        {
            // Инициализация выходного параметра по умолчанию
            info = null;

            bool isOnlineInfo;
            var prot = MELVILIAEnvironment.GetObject<IProtect>();
            ZvitInterface.ExeCryptor.LicInfo licInfoOnline = null;
            ZvitInterface.ExeCryptor.LicInfo licInfoOffline = null;

            // Try to get online LicInfo
            try
            {
                // The online lookup comes first, and its result wins whenever it is not null; any
                // exception from it is swallowed and treated as no online info.
                isOnlineInfo = prot.GetLicenseParams("", "",
                    lic.Key,
                    ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C,
                    ResourceLifeTimeManager.IsNetRealization,
                    false,
                    ref licInfoOnline);

                if (licInfoOnline is not null)
                {
                    // Присваиваем значение выходному параметру
                    info = licInfoOnline;
                    return;
                }
            }
            catch
            {
                isOnlineInfo = false;
            }

            // The offline lookup uses the same key and interop mode; a false result leaves info
            // null.
            if (!isOnlineInfo || licInfoOnline is null || licInfoOnline.EndDate < DateTime.Now.Date)
            {
                // when is't not possible to get online info about LicInfo, then try to get offline info
                if (!prot.GetLicenseInfo(lic.Key,
                        ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C,
                        out licInfoOffline))
                    licInfoOffline = null;

                // Присваиваем значение выходному параметру
                info = licInfoOffline;
            }
            else
            {
                info = null;
            }
        }

        #endregion

        #region Properties and Methods for work with selected LicKey

        /// <summary>
        /// Reads the choice from the active node; returns an empty string when nothing is active or
        /// the node has no Tag.
        /// </summary>
        public string Key
        {
            get
            {
                UltraTreeNode node = null;

                // Якщо вибрано ключ 
                if (utLic.ActiveNode is null) return string.Empty;

                node = utLic.ActiveNode;

                // Якщо вибрано вузол "Показати всі", повертаємо найкращий варіант знайдений раніше.
                if (node.Key == "showAll") node = utLic.Nodes[0];

                if (node.Tag is null) return string.Empty;

                // Every read of Key on a LicItem whose Discount is 10 calls the banner again, so
                // reading Key more than once repeats it.
                var licItem = node.Tag as LicItem;

                // Показуємо банер 
                if (licItem?.Discount == 10)
                    FormWebBanner.RunBanner10p();

                return licItem?.Key?.ToString() ?? string.Empty;
            }
        }

        #endregion

        #region Process for Zvit

        /// <summary>
        /// Rebuilds the module list for the activated node: one line per price with its name and
        /// end date, or a single line with the licence end date when there are no prices. Untagged
        /// nodes such as "showAll" leave the list empty.
        /// </summary>
        private void utLic_AfterActivate(object sender, NodeEventArgs e)
        {
            ulwLicModules.Items.Clear();

            if (!(e.TreeNode?.Tag is LicItem lic))
                return;

            // Якщо є ціни (Prices), відображаємо їх у списку ulwLicModules
            if (lic.Prices != null && lic.Prices.Count > 0)
            {
                foreach (var price in lic.Prices)
                {
                    // Item keys are fresh GUIDs, so prices with the same name and date don't
                    // collide on key.
                    ulwLicModules.Items.Add(Guid.NewGuid().ToString(), $"{price.Name} {price.EndDate:dd.MM.yyyy}");
                }
            }
            else
            {
                // Якщо Prices відсутні, відображаємо загальну інформацію
                ulwLicModules.Items.Add(Guid.NewGuid().ToString(), $"Звітність {lic.EndDate:dd.MM.yyyy}");
            }
        }

        /// <summary>
        /// Hides DEPT, REGKEY and SUBEDRPOU in both column sets when no licence has data for them,
        /// and narrows the form to match.
        /// </summary>
        private void ConfigureColumns()
        {
            // Ничего не делаем, если при 1С, так как все колонки нужны
            if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C)
            {
                return;
            }

            // Dictionary для отслеживания наличия данных в колонках
            var columnPresence = new Dictionary<string, bool>
            {
                { "DEPT", false },
                { "REGKEY", false },
                { "SUBEDRPOU", false }
            };

            // Проверяем наличие данных в колонках
            foreach (var list in ParsedLicenceLists)
            {
                if (!string.IsNullOrEmpty(list.LicInfo?.Dept))
                    columnPresence["DEPT"] = true;

                // A null LicItem makes null != 0 true, so it counts as having a registration key.
                if (list.LicItem?.RegKey != 0)
                    columnPresence["REGKEY"] = true;

                if (list.LicInfo?.CorpKeys?.Count > 0)
                    columnPresence["SUBEDRPOU"] = true;

                // Выходим из цикла, если все колонки найдены
                if (columnPresence.All(kvp => kvp.Value))
                    break;
            }

            // Размеры для видимых колонок
            var columnSizes = new Dictionary<string, int>
            {
                { "DEPT", 70 }, { "REGKEY", 120 }, { "SUBEDRPOU", 120 }
            };

            int widthReduced = 0;

            // Удаляем колонки, где данные отсутствуют
            foreach (var columnSet in utLic.ColumnSettings.ColumnSets)
            {
                foreach (var column in columnSet.Columns)
                {
                    if (columnPresence.ContainsKey(column.Key) && !columnPresence[column.Key])
                    {
                        column.Visible = false;
                        column.LayoutInfo.PreferredCellSize = new Size(0, 0);
                        // Each missing column is counted once per column set, and there are two
                        // sets, so the sum is halved below. Example: with DEPT and REGKEY missing,
                        // (70+120)*2 = 380, and the width drops by 190, from 925 to 735.
                        widthReduced += columnSizes[column.Key];
                    }
                }
            }

            // Корректируем размеры формы, если удалены колонки
            if (widthReduced > 0)
            {
                Width = Width - (widthReduced / 2);
                // MinimumSize is pinned to the narrowed size, so the user can't resize the form
                // below it.
                MinimumSize = new Size(Width, Height);

                if (Owner != null)
                    CenterToParent();
            }

            // Автонастройка ширины колонок
            utLic.ColumnSettings.AutoFitColumns = AutoFitColumns.ResizeAllColumns;
            utLic.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToLastItem;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both column sets use the same column keys, so AddNode fills cells the
        /// same way for either set; LicInfoOther hides the column labels for nodes under "showAll".
        /// AfterActivate and Load are wired here, and LoadListData unhooks AfterActivate while it
        /// rebuilds the tree.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelOrgLic));
            var columnSetLicInfo = new UltraTreeColumnSet();
            var appearance1 = new Infragistics.Win.Appearance();
            var colKey = new UltraTreeNodeColumn();
            var appearance2 = new Infragistics.Win.Appearance();
            var colKeyType = new UltraTreeNodeColumn();
            var colEndDate = new UltraTreeNodeColumn();
            var colCmpl = new UltraTreeNodeColumn();
            var appearance3 = new Infragistics.Win.Appearance();
            var colDept = new UltraTreeNodeColumn();
            var colRegKey = new UltraTreeNodeColumn();
            var colSubEdrpou = new UltraTreeNodeColumn();
            var columnSetLicInfoOther = new UltraTreeColumnSet();
            var appearance4 = new Infragistics.Win.Appearance();
            var colOtherKey = new UltraTreeNodeColumn();
            var appearance5 = new Infragistics.Win.Appearance();
            var colOtherKeyType = new UltraTreeNodeColumn();
            var colOtherEndDate = new UltraTreeNodeColumn();
            var colOtherCmpl = new UltraTreeNodeColumn();
            var appearance6 = new Infragistics.Win.Appearance();
            var colOtherDept = new UltraTreeNodeColumn();
            var colOtherRegKey = new UltraTreeNodeColumn();
            var colOtherSubEdrpou = new UltraTreeNodeColumn();
            var treeOverride = new Infragistics.Win.UltraWinTree.Override();
            upButtons = new Infragistics.Win.Misc.UltraPanel();
            btCancel = new SimpleButton();
            btOK = new SimpleButton();
            upLicense = new Infragistics.Win.Misc.UltraPanel();
            utLic = new UltraTree();
            upModules = new Infragistics.Win.Misc.UltraPanel();
            ulwLicModules = new UltraListView();
            lblModules = new Infragistics.Win.Misc.UltraLabel();
            upButtons.ClientArea.SuspendLayout();
            upButtons.SuspendLayout();
            upLicense.ClientArea.SuspendLayout();
            upLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)utLic).BeginInit();
            upModules.ClientArea.SuspendLayout();
            upModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ulwLicModules).BeginInit();
            SuspendLayout();
            // 
            // upButtons
            // 
            upButtons.ClientArea.Controls.Add(btCancel);
            upButtons.ClientArea.Controls.Add(btOK);
            resources.ApplyResources(upButtons, "upButtons");
            upButtons.Name = "upButtons";
            // 
            // btCancel
            // 
            resources.ApplyResources(btCancel, "btCancel");
            btCancel.Appearance.Font = (Font)resources.GetObject("btCancel.Appearance.Font");
            btCancel.Appearance.Options.UseFont = true;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Name = "btCancel";
            btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // btOK
            // 
            resources.ApplyResources(btOK, "btOK");
            btOK.Appearance.Font = (Font)resources.GetObject("btOK.Appearance.Font");
            btOK.Appearance.Options.UseFont = true;
            btOK.DialogResult = DialogResult.OK;
            btOK.Name = "btOK";
            btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // upLicense
            // 
            upLicense.ClientArea.Controls.Add(utLic);
            resources.ApplyResources(upLicense, "upLicense");
            upLicense.Name = "upLicense";
            // 
            // utLic
            // 
            utLic.AllowAutoDragScrolling = false;
            utLic.AllowKeyboardSearch = false;
            utLic.ColumnSettings.AllowSorting = DefaultableBoolean.False;
            utLic.ColumnSettings.AutoFitColumns = AutoFitColumns.ResizeAllColumns;
            utLic.ColumnSettings.BorderStyleCell = UIElementBorderStyle.None;
            utLic.ColumnSettings.BorderStyleColumnHeader = UIElementBorderStyle.None;
            utLic.ColumnSettings.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            resources.ApplyResources(appearance1, "appearance1");
            columnSetLicInfo.CellAppearance = appearance1;
            columnSetLicInfo.ColumnAutoSizeMode = ColumnAutoSizeMode.None;
            colKey.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            resources.ApplyResources(appearance2, "appearance2");
            colKey.CellAppearance = appearance2;
            colKey.DataType = typeof(string);
            colKey.Key = "KEY";
            colKey.LayoutInfo.MinimumCellSize = new Size(170, 0);
            colKey.LayoutInfo.SpanX = 2;
            colKey.LayoutInfo.SpanY = 2;
            resources.ApplyResources(colKey, "ultraTreeNodeColumn1");
            colKeyType.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colKeyType.DataType = typeof(string);
            colKeyType.Key = "KEYTYPE";
            colKeyType.LayoutInfo.MinimumCellSize = new Size(120, 0);
            colKeyType.LayoutInfo.SpanX = 2;
            colKeyType.LayoutInfo.SpanY = 2;
            resources.ApplyResources(colKeyType, "ultraTreeNodeColumn2");
            colEndDate.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colEndDate.DataType = typeof(DateTime);
            colEndDate.Format = "dd.MM.yyyy";
            colEndDate.Key = "ENDDATE";
            colEndDate.LayoutInfo.MinimumCellSize = new Size(130, 0);
            colEndDate.LayoutInfo.SpanX = 2;
            colEndDate.LayoutInfo.SpanY = 2;
            resources.ApplyResources(colEndDate, "ultraTreeNodeColumn3");
            colCmpl.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            resources.ApplyResources(appearance3, "appearance3");
            colCmpl.CellAppearance = appearance3;
            colCmpl.DataType = typeof(string);
            colCmpl.Key = "CMPL";
            colCmpl.LayoutInfo.MinimumCellSize = new Size(130, 0);
            colCmpl.LayoutInfo.SpanX = 2;
            colCmpl.LayoutInfo.SpanY = 2;
            resources.ApplyResources(colCmpl, "ultraTreeNodeColumn4");
            colCmpl.TipStyleCell = TipStyleCell.Show;
            colDept.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colDept.DataType = typeof(string);
            colDept.Key = "DEPT";
            colDept.LayoutInfo.MinimumCellSize = new Size(70, 0);
            colDept.LayoutInfo.SpanX = 2;
            colDept.LayoutInfo.SpanY = 2;
            resources.ApplyResources(colDept, "ultraTreeNodeColumn5");
            colRegKey.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colRegKey.DataType = typeof(string);
            colRegKey.Key = "REGKEY";
            colRegKey.LayoutInfo.MinimumCellSize = new Size(120, 0);
            colRegKey.LayoutInfo.SpanX = 2;
            colRegKey.LayoutInfo.SpanY = 2;
            resources.ApplyResources(colRegKey, "ultraTreeNodeColumn6");
            colSubEdrpou.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colSubEdrpou.DataType = typeof(string);
            colSubEdrpou.Key = "SUBEDRPOU";
            colSubEdrpou.LayoutInfo.MinimumCellSize = new Size(120, 0);
            colSubEdrpou.LayoutInfo.PreferredCellSize = new Size(120, 0);
            colSubEdrpou.LayoutInfo.SpanX = 2;
            colSubEdrpou.LayoutInfo.SpanY = 2;
            resources.ApplyResources(colSubEdrpou, "ultraTreeNodeColumn7");
            colSubEdrpou.TipStyleCell = TipStyleCell.Show;
            columnSetLicInfo.Columns.Add(colKey);
            columnSetLicInfo.Columns.Add(colKeyType);
            columnSetLicInfo.Columns.Add(colEndDate);
            columnSetLicInfo.Columns.Add(colCmpl);
            columnSetLicInfo.Columns.Add(colDept);
            columnSetLicInfo.Columns.Add(colRegKey);
            columnSetLicInfo.Columns.Add(colSubEdrpou);
            columnSetLicInfo.Key = "LicInfo";
            resources.ApplyResources(appearance4, "appearance4");
            columnSetLicInfoOther.CellAppearance = appearance4;
            columnSetLicInfoOther.ColumnAutoSizeMode = ColumnAutoSizeMode.None;
            colOtherKey.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            resources.ApplyResources(appearance5, "appearance5");
            colOtherKey.CellAppearance = appearance5;
            colOtherKey.DataType = typeof(string);
            colOtherKey.Key = "KEY";
            colOtherKey.LayoutInfo.AllowCellSizing = LayoutSizing.Horizontal;
            colOtherKey.LayoutInfo.LabelPosition = NodeLayoutLabelPosition.None;
            colOtherKey.LayoutInfo.MinimumCellSize = new Size(148, 0);
            colOtherKey.LayoutInfo.SpanX = 2;
            colOtherKey.LayoutInfo.SpanY = 2;
            colOtherKeyType.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colOtherKeyType.Key = "KEYTYPE";
            colOtherKeyType.LayoutInfo.AllowCellSizing = LayoutSizing.Horizontal;
            colOtherKeyType.LayoutInfo.LabelPosition = NodeLayoutLabelPosition.None;
            colOtherKeyType.LayoutInfo.MinimumCellSize = new Size(130, 0);
            colOtherKeyType.LayoutInfo.SpanX = 2;
            colOtherKeyType.LayoutInfo.SpanY = 2;
            colOtherEndDate.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colOtherEndDate.DataType = typeof(DateTime);
            colOtherEndDate.Format = "dd.MM.yyyy";
            colOtherEndDate.Key = "ENDDATE";
            colOtherEndDate.LayoutInfo.AllowCellSizing = LayoutSizing.Horizontal;
            colOtherEndDate.LayoutInfo.LabelPosition = NodeLayoutLabelPosition.None;
            colOtherEndDate.LayoutInfo.MinimumCellSize = new Size(130, 0);
            colOtherEndDate.LayoutInfo.SpanX = 2;
            colOtherEndDate.LayoutInfo.SpanY = 2;
            colOtherCmpl.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            resources.ApplyResources(appearance6, "appearance6");
            colOtherCmpl.CellAppearance = appearance6;
            colOtherCmpl.Key = "CMPL";
            colOtherCmpl.LayoutInfo.AllowCellSizing = LayoutSizing.Horizontal;
            colOtherCmpl.LayoutInfo.LabelPosition = NodeLayoutLabelPosition.None;
            colOtherCmpl.LayoutInfo.MinimumCellSize = new Size(130, 0);
            colOtherCmpl.LayoutInfo.SpanX = 2;
            colOtherCmpl.LayoutInfo.SpanY = 2;
            colOtherCmpl.TipStyleCell = TipStyleCell.Show;
            colOtherDept.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colOtherDept.DataType = typeof(string);
            colOtherDept.Key = "DEPT";
            colOtherDept.LayoutInfo.AllowCellSizing = LayoutSizing.Horizontal;
            colOtherDept.LayoutInfo.LabelPosition = NodeLayoutLabelPosition.None;
            colOtherDept.LayoutInfo.MinimumCellSize = new Size(70, 0);
            colOtherDept.LayoutInfo.SpanX = 2;
            colOtherDept.LayoutInfo.SpanY = 2;
            colOtherRegKey.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colOtherRegKey.Key = "REGKEY";
            colOtherRegKey.LayoutInfo.AllowCellSizing = LayoutSizing.Horizontal;
            colOtherRegKey.LayoutInfo.LabelPosition = NodeLayoutLabelPosition.None;
            colOtherRegKey.LayoutInfo.MinimumCellSize = new Size(122, 0);
            colOtherRegKey.LayoutInfo.SpanX = 2;
            colOtherRegKey.LayoutInfo.SpanY = 2;
            colOtherSubEdrpou.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            colOtherSubEdrpou.DataType = typeof(string);
            colOtherSubEdrpou.Key = "SUBEDRPOU";
            colOtherSubEdrpou.LayoutInfo.AllowCellSizing = LayoutSizing.Horizontal;
            colOtherSubEdrpou.LayoutInfo.LabelPosition = NodeLayoutLabelPosition.None;
            colOtherSubEdrpou.LayoutInfo.MinimumCellSize = new Size(120, 0);
            colOtherSubEdrpou.LayoutInfo.PreferredCellSize = new Size(120, 0);
            colOtherSubEdrpou.LayoutInfo.SpanX = 2;
            colOtherSubEdrpou.LayoutInfo.SpanY = 2;
            colOtherSubEdrpou.TipStyleCell = TipStyleCell.Show;
            columnSetLicInfoOther.Columns.Add(colOtherKey);
            columnSetLicInfoOther.Columns.Add(colOtherKeyType);
            columnSetLicInfoOther.Columns.Add(colOtherEndDate);
            columnSetLicInfoOther.Columns.Add(colOtherCmpl);
            columnSetLicInfoOther.Columns.Add(colOtherDept);
            columnSetLicInfoOther.Columns.Add(colOtherRegKey);
            columnSetLicInfoOther.Columns.Add(colOtherSubEdrpou);
            columnSetLicInfoOther.Key = "LicInfoOther";
            utLic.ColumnSettings.ColumnSets.Add(columnSetLicInfo);
            utLic.ColumnSettings.ColumnSets.Add(columnSetLicInfoOther);
            resources.ApplyResources(utLic, "utLic");
            utLic.FullRowSelect = true;
            utLic.Name = "utLic";
            treeOverride.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.SelectNodeOnly;
            treeOverride.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            utLic.Override = treeOverride;
            utLic.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
            utLic.AfterActivate += utLic_AfterActivate;
            // 
            // upModules
            // 
            upModules.ClientArea.Controls.Add(ulwLicModules);
            upModules.ClientArea.Controls.Add(lblModules);
            resources.ApplyResources(upModules, "upModules");
            upModules.Name = "upModules";
            // 
            // ulwLicModules
            // 
            resources.ApplyResources(ulwLicModules, "ulwLicModules");
            ulwLicModules.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.None;
            ulwLicModules.Name = "ulwLicModules";
            ulwLicModules.View = UltraListViewStyle.List;
            ulwLicModules.ViewSettingsList.ImageSize = new Size(0, 0);
            ulwLicModules.ViewSettingsList.MultiColumn = false;
            // 
            // lblModules
            // 
            resources.ApplyResources(lblModules, "lblModules");
            lblModules.Name = "lblModules";
            // 
            // FormSelOrgLic
            // 
            AcceptButton = btOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btCancel;
            Controls.Add(upLicense);
            Controls.Add(upModules);
            Controls.Add(upButtons);
            MaximizeBox = false;
            Name = "FormSelOrgLic";
            ShowInTaskbar = false;
            Load += FormSelOrgLic_Load;
            upButtons.ClientArea.ResumeLayout(false);
            upButtons.ResumeLayout(false);
            upLicense.ClientArea.ResumeLayout(false);
            upLicense.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)utLic).EndInit();
            upModules.ClientArea.ResumeLayout(false);
            upModules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ulwLicModules).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
