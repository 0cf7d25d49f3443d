/*
 * Keeps an enterprise's pay types (VOS rows), their groups, their per-type parameters and a
 * code-to-VoGroup map of parameter types in memory, and fills the Infragistics grids, explorer bar
 * and list views that show them. One of the Init overloads must run first to replace the empty
 * tables from the constructor with data for Globals.CurrentFirm. After that, the lookup,
 * code-generation, naming and parameter methods read and edit those tables in place. The check,
 * delete and table-entry methods fetch a service interface from the environment provider on every
 * call. Parameter lookups by Rows.Find depend on the two-column primary key (CDVO, CD_PARAM) that
 * Init and CopyParams put on the parameter table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using PayInterface.Envr;
using static PayData.Vos;
using PayGUI.PayEnv;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using PayInterface;
using Infragistics.Win.UltraWinExplorerBar;
using System.Drawing;
using Props=PayGUI.Properties;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using PayGUI.Wizards;
using static PayData.Calculate;
using static PayData.TableEntriece;
using MELVILIA.Config;
using static PayData.View;

namespace PayGUI.PayTools.Vos
{
    /// <summary>
    /// Класс для работы с Вами оплаты при работе в учетной инструментарии
    /// </summary>
    public class VoEdit
    {
        /// <summary>
        /// Pay type rows that GetVo, GetCode, GetCharcode, CheckCharcode and the name makers scan
        /// in row order. An Init overload replaces the whole table, and the setter also lets a
        /// caller swap it.
        /// </summary>
        private VOSDataTable zrpVos;
        /// <summary>
        /// Виды оплат входящие в предприятие
        /// </summary>
        public VOSDataTable ZrpVos
        {
            get { return zrpVos; }
            set { zrpVos = value; }
        }

        /// <summary>
        /// Group rows filtered by GroupByVo and read by InitVo's caller. Only this class can
        /// replace the table, but its rows stay editable from outside.
        /// </summary>
        private VOGROUPDataTable zrpVosGroup;
        /// <summary>
        /// Группы входящие в предприятие
        /// </summary>
        public VOGROUPDataTable ZrpVosGroup
        {
            get { return zrpVosGroup; }
            private set { zrpVosGroup = value; }
        }

        /// <summary>
        /// Parameter rows keyed by (CDVO, CD_PARAM) once Init has run. The instance built by the
        /// constructor has no primary key, so Rows.Find on it throws until an Init overload or
        /// CopyParams sets one.
        /// </summary>
        private VOPARAMDataTable zrpVosParam;
        /// <summary>
        /// Таблица параметров Видов оплат
        /// </summary>
        public VOPARAMDataTable ZrpVosParam
        {
            get { return zrpVosParam; }
            private set { zrpVosParam = value; }
        }

        /// <summary>
        /// Parameter type descriptions keyed by the type's CODE. When the source has repeated
        /// codes, only the first row for each code is kept. GetParamType returns null for codes
        /// that are not present.
        /// </summary>
        private Dictionary<int, VoGroup> zrpVosParamType;
        public Dictionary<int, VoGroup> ZrpVosParamType
        {
            get { return zrpVosParamType; }
            private set { zrpVosParamType = value; }
        }

        /// <summary>
        /// Класс для работы с Вами оплаты при работе в учетной инструментарии
        /// </summary>
        public VoEdit()
        {
            // Empty tables let the scanning methods run before Init: GetVo returns null, GetCode
            // returns 1 and GetCharcode returns the first candidate.
            zrpVos = new VOSDataTable();
            zrpVosGroup = new VOGROUPDataTable();
            zrpVosParam = new VOPARAMDataTable();
            zrpVosParamType = new Dictionary<int, VoGroup>();
        }

        /// <summary>
        /// Loads the full, unfiltered pay type, group and parameter sets for the current firm
        /// through IPayEnvr, then rebuilds the parameter type map from IPayUni.
        /// </summary>
        public void Init()
        {
            IPayEnvr env = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            zrpVos = env.GetVos(Globals.CurrentFirm);
            zrpVosGroup = env.GetVoGroups(Globals.CurrentFirm);
            zrpVosParam = env.GetVosParam(Globals.CurrentFirm);
            // The composite key makes Rows.Find({cdvo, cd_param}) work in GetParamCD, SetParam and
            // LoadStartParam. If the loaded data has a repeated (CDVO, CD_PARAM) pair, setting the
            // key throws.
            zrpVosParam.PrimaryKey = new DataColumn[] { zrpVosParam.Columns[zrpVosParam.CDVOColumn.ColumnName], zrpVosParam.Columns[zrpVosParam.CD_PARAMColumn.ColumnName] };
            IPayUni unit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            // A new dictionary on each call means no type from an earlier load survives.
            zrpVosParamType = new Dictionary<int, VoGroup>();
            VOPARAMTYPEDataTable tab = unit.GetVoParamType();
            foreach (VOPARAMTYPERow row in tab.Rows)
            {
                if (!zrpVosParamType.ContainsKey(row.CODE))
                {
                    // A null NAME is turned into an empty string, because the typed NAME accessor
                    // throws on DBNull.
                    zrpVosParamType.Add(row.CODE, new VoGroup(row.PTYPE, row[tab.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME, 0));
                }
            }
        }

        /// <summary>
        /// Takes the VoList of the current firm's environment and passes it on to the
        /// three-argument overload.
        /// </summary>
        public void Init(List<int> cdvoExclude, DateTime period)
        {
            VoList vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo;
            Init(vo, cdvoExclude, period);
        }

       /// <summary>
       /// Unlike Init(), the pay type table goes through GetTabVo's period and exclusion filter,
       /// and groups and parameters are built from the given VoList rather than read per firm.
       /// </summary>
       public void Init(VoList vo,List<int> cdvoExclude, DateTime period)
        {
            // A null cdvoExclude skips all filtering in GetTabVo. An empty list still drops rows
            // with a null CODE and rows whose parameter 204 is false.
            zrpVos = GetTabVo(cdvoExclude, period);
            zrpVosGroup = Env.Instance().Unit.GetVoGroupsTable(vo);
            zrpVosParam = Env.Instance().Unit.GetVoParamsTable(vo);
            zrpVosParam.PrimaryKey = new DataColumn[] { zrpVosParam.Columns[zrpVosParam.CDVOColumn.ColumnName], zrpVosParam.Columns[zrpVosParam.CD_PARAMColumn.ColumnName] };
            IPayUni unit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            zrpVosParamType = new Dictionary<int, VoGroup>();
            VOPARAMTYPEDataTable tab = unit.GetVoParamType();
            foreach (VOPARAMTYPERow row in tab.Rows)
            {
                if (!zrpVosParamType.ContainsKey(row.CODE))
                {
                    zrpVosParamType.Add(row.CODE, new VoGroup(row.PTYPE, row[tab.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME, 0));
                }
            }
        }

        /// <summary>
        /// Binds a pay type table to the grid, marks the columns that are hidden and read-only, and
        /// then recolours every row that is not marked system.
        /// </summary>
        public void SetGrid(BindingSource dtbind, VOSDataTable tab, UltraGrid grid, AutoFitStyle style, Boolean modulecolor = true)
        {
            dtbind.DataSource = tab;
            // The grid's data source is cleared before the new binding, so the grid rebinds even
            // when the same BindingSource is passed again.
            grid.DataSource = null;
            grid.DataSource = dtbind;
            // modulecolor only picks the third argument of SetPropGrid, 1 when true and 0 when
            // false.
            if (modulecolor)
                PayGUI.PayEnv.Env.Instance().EnvView.SetPropGrid(grid, true, 1);
            else
                PayGUI.PayEnv.Env.Instance().EnvView.SetPropGrid(grid, true, 0);

            // ExtendedProperties is a hashtable, and Add throws when a key already exists. Each
            // table instance can therefore pass through SetGrid only once, and a second call needs
            // a fresh table.
            tab.CODEColumn.ExtendedProperties.Add("invisible", 1);
            tab.NUMColumn.ExtendedProperties.Add("invisible", 1);
            tab.CM_SYSColumn.ExtendedProperties.Add("invisible", 1);
            tab.METHODColumn.ExtendedProperties.Add("invisible", 1);
            tab.VO_TYPEColumn.ExtendedProperties.Add("invisible", 1);
            tab.CD_GROUPColumn.ExtendedProperties.Add("invisible", 1);
            tab.SORTCODEColumn.ExtendedProperties.Add("invisible", 1);
            tab.PARAM1Column.ExtendedProperties.Add("invisible", 1);
            tab.PARAM2Column.ExtendedProperties.Add("invisible", 1);
            tab.PARAM3Column.ExtendedProperties.Add("invisible", 1);
            tab.PARAM4Column.ExtendedProperties.Add("invisible", 1);
            tab.MAKEFUTUREColumn.ExtendedProperties.Add("invisible", 1);
            tab.TYPEPOSTINGColumn.ExtendedProperties.Add("invisible", 1);
            tab.USECLASS8Column.ExtendedProperties.Add("invisible", 1);
            tab.DT_BEGColumn.ExtendedProperties.Add("invisible", 1);
            tab.DT_ENDColumn.ExtendedProperties.Add("invisible", 1);
            tab.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);
            tab.EXPLAINColumn.ExtendedProperties.Add("invisible", 1);
            // CHARCODE and NAME are the only columns that stay visible and read-only here. The
            // other visible columns keep their defaults.
            tab.CHARCODEColumn.ExtendedProperties.Add("readonly", 1);
            tab.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            tab.CHARCODEColumn.ExtendedProperties.Add("col_width", 65);
            tab.CHARCODEColumn.ExtendedProperties.Add("headerallign", HAlign.Left);
            // All column markers are set before SetViewGrid receives the table, so they are
            // present when the grid layout is built.
            PayGUI.PayEnv.Env.Instance().EnvView.SetViewGrid(grid, tab, 0, 1, style);
            // The check uses the cell text. A CM_SYS of 2, or a null shown as empty text, counts
            // as "not 0" and gets the colour from SetColorNonSystemNode.
            foreach (UltraGridRow row in grid.Rows)
            {
                if (row.Cells[tab.CM_SYSColumn.Ordinal].Text != "0")
                    PayGUI.PayEnv.Env.Instance().Unit.SetColorNonSystemNode(row);
            }
        }

        /// <summary>
        /// Настройка отображения строк периода в гриде
        /// </summary>
        /// <param name="dtbind"></param>
        /// <param name="tab"></param>
        /// <param name="grid"></param>
        public void SetGridCalcPer(BindingSource dtbind, CALCPERIODDataTable tab, UltraGrid grid,DateTime period)
        {
            // The binding is made before the null check, so a null table still clears the grid
            // before the method returns.
            dtbind.DataSource = tab;
            grid.DataSource = null;
            grid.DataSource = dtbind;
            if (tab == null)
                return;
            
            // DateTime.MinValue means "no preselection". Otherwise the cursor moves to the row
            // whose DT_UP equals period, and BindingSource.Find returns -1 when no row matches.
            if (period != DateTime.MinValue)
            {
                int find = dtbind.Find(tab.DT_UPColumn.ColumnName, period);
                dtbind.Position = find;
            }
            
            PayGUI.PayEnv.Env.Instance().EnvView.SetPropGrid(grid, true, 0);

            // These are the same once-per-table hashtable keys as in SetGrid, so a calculation
            // period table cannot be set up twice.
            tab.DT_UPColumn.ExtendedProperties.Add("invisible", 1);            
            tab.TMPDAYSColumn.ExtendedProperties.Add("invisible", 1);
            tab.TMPHOURSColumn.ExtendedProperties.Add("invisible", 1);
            tab.EXPLANColumn.ExtendedProperties.Add("invisible", 1);
            tab.CODEPOSTVOColumn.ExtendedProperties.Add("invisible", 1);
            tab.PERIODColumn.ExtendedProperties.Add("readonly", 1);
            tab.DAYSColumn.ExtendedProperties.Add("readonly", 1);
            tab.HOURSColumn.ExtendedProperties.Add("readonly", 1);
            tab.RSUMColumn.ExtendedProperties.Add("readonly", 1);
            PayGUI.PayEnv.Env.Instance().EnvView.SetViewGrid(grid, tab, 0, 1, AutoFitStyle.ResizeAllColumns);
        }

        /// <summary>
        /// Установка текущего рекорда вида оплаты
        /// </summary>
        /// <param name="dtbind"></param>
        /// <param name="charcode"></param>
        /// <param name="name"></param>
        public void SetVoName(BindingSource dtbind, TextBox charcode, TextBox name)
        {
            // With no data source, the text boxes are left as they are. With a source but no
            // current row, both are cleared.
            if (dtbind.DataSource == null)
                return;

            DataRowView rv = dtbind.Current as DataRowView;
            if (rv == null)
            {
                charcode.Text = string.Empty;
                name.Text = string.Empty;
                return;
            }
            // The current DataRowView must wrap a VOSRow, so this only fits bindings made over a
            // VOSDataTable, as SetGrid makes.
            VOSRow row = rv.Row as VOSRow;
            charcode.Text = row.CHARCODE;
            name.Text = row.NAME;
        }

        /// <summary>
        /// Возвращает тип отображения Вида оплаты
        /// </summary>
        /// <param name="ParamVo"></param>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public int GetViewVo(VoList ParamVo, int cdvo)
        {
            // Checks boolean parameters 1 to 14 in ascending order and returns the first one that
            // is set. For example, if parameters 3 and 7 are true, the result is 3. It returns 0
            // when none is set.
            for (int i = 1; i < 15; i++)
            {
                if (ParamVo.GetParamAsBool(cdvo, ((short)i)))
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// Получить активную группу
        /// </summary>
        /// <param name="bar"></param>
        /// <returns></returns>
        public VO_TYPE GetActiveGroup(UltraExplorerBar bar)
        {
            // The group key is the VO_TYPE integer as text, which matches how SetActiveGroup looks
            // groups up. A non-numeric key throws here because no catch is used. With no active
            // group, the result is OPLATA.
            if (bar.ActiveGroup != null)
                return ((VO_TYPE)int.Parse(bar.ActiveGroup.Key));
            else
                return VO_TYPE.OPLATA;
        }

        /// <summary>
        /// Код Вида оплаты из активной группы
        /// </summary>
        /// <param name="bar"></param>
        /// <returns></returns>
        public long GetActiveGroupCD(UltraExplorerBar bar)
        {
            // Each list item's key is a group CODE written by InitVo, so this returns the active
            // item's group code.
            long cd = 0;
            // Any exception gives 0, as do no active group and an empty list. This includes a null
            // ActiveItem and a key that long.Parse rejects.
            try
            {
                if (bar.ActiveGroup != null)
                {
                    if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0)
                        cd = long.Parse((bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem.Key);
                }
            }
            catch
            { }
            return cd;
        }

        public void SetActiveGroup(UltraExplorerBar bar, VO_TYPE index, long group)
        {
            // Finds the group by its VO_TYPE key, makes it both active and selected, and then
            // makes the item keyed by the group code the single active and selected item in that
            // group's list.
            if (bar == null)
                return;
            // An exception from a missing group or an empty container is swallowed. This can leave
            // the bar with the group changed but the item not.
            try
            {
                bar.ActiveGroup = bar.Groups[((int)index).ToString()];
                bar.SelectedGroup = bar.Groups[((int)index).ToString()];
                // When the list is empty or has no item with that key, the group switches but the
                // earlier item selection stays.
                if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0)
                    if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Exists(group.ToString()))
                    {
                        (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Clear();
                        (bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem = (bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[group.ToString()];
                        (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Add((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[group.ToString()], true);
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Возвращает строку сообщения то обязательном поле в гриде
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetMsg(int pos, VO_TYPE type)
        {
            // pos picks the message. pos 0 depends on type, and VIDERZANN gives no text. Codes 10
            // to 17 append a quoted field name to ErrorEmptyField, and 18 to 20 are fixed date
            // messages. Any other pos returns an empty string. For example, GetMsg(11, any type)
            // gives ErrorEmptyField followed by the quoted word for percent.
            string msg = string.Empty;
            switch (pos)
            {
                case 0:
                    switch (type)
                    {
                        case VO_TYPE.VIDERZANN:
                            break;
                        case VO_TYPE.OPLATA:
                            if (pos == 0)
                                msg = WizardRes.MsgLetVoCharge;
                            else
                                msg = WizardRes.ErrorChargeChoice;
                            break;
                        case VO_TYPE.SUTRIMANNJA:
                            if (pos == 0)
                                msg = WizardRes.ErrorDeducateChoice;
                            else
                                msg = WizardRes.ErrorDeducateChoice;
                            break;
                    }
                    break;
                case 10:
                    msg = WizardRes.ErrorEmptyField + "\"сума\"";
                    break;
                case 11:
                    msg = WizardRes.ErrorEmptyField + "\"процент\"";
                    break;
                case 12:
                    msg = WizardRes.ErrorEmptyField + "\"графік роботи\"";
                    break;
                case 13:
                    msg = WizardRes.ErrorEmptyField + "\"рахунок для зарахування\"";
                    break;
                case 14:
                    msg = WizardRes.ErrorEmptyField + "\"ІПН/паспорт отримувача\"";
                    break;
                case 15:
                    msg = WizardRes.ErrorEmptyField + "\"ПІБ отримувача\"";
                    break;
                case 16:
                    msg = WizardRes.ErrorEmptyField + "\"заміщуємий працівник\"";
                    break;
                case 17:
                    msg = WizardRes.ErrorEmptyField + "\"Нараховується на\"";
                    break;
                case 18:
                    msg = "Дата початку розрахунку вида оплати більше дати його закінчення";
                    break;
                case 19:
                    msg = "Неправильний формат дати початку розрахунку виду оплати";
                    break;
                case 20:
                    msg = "Неправильний формат дати закінчення розрахунку виду оплати";
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Формирует словарь типов начисления для вида оплата с заменой
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetTypeCalc()
        {
            // Builds a new dictionary on each call with the fixed keys 1 to 4, which label the
            // ways a substitution payment can be charged.
            Dictionary<int, string> dict = new Dictionary<int, string>();
            dict.Add(1, "Різниця заробітку відсутнього та заміщуючого працівника");
            dict.Add(2, "Відсоток від заробітку відсутнього працівника");
            dict.Add(3, "Відсоток від заробітку заміщуючого працівника");
            dict.Add(4, "Сума введена вручну");
            return dict;
        }

        /// <summary>
        /// Инициализация ExplorerBar Видов оплат
        /// </summary>
        /// <param name="Group"></param>
        /// <param name="bar"></param>
        public void InitVo(Dictionary<string, string> Group, UltraExplorerBar bar, VOGROUPDataTable tabgroup, bool colormenu = true)
        {
            // Rebuilds the bar from scratch. Each dictionary entry becomes one expanded group
            // whose container holds a single docked UltraListView, and that list holds the
            // tabgroup rows whose VO_TYPE text equals the entry key.
            bar.Groups.Clear();
            foreach (KeyValuePair<string, string> kvp in Group)
            {
                UltraExplorerBarGroup ebg = new UltraExplorerBarGroup();
                // Add returns the group that the bar owns, so the object created on the line above
                // is dropped.
                ebg = bar.Groups.Add(kvp.Key, kvp.Value);
                ebg.Expanded = true;
                UltraListView ulv = new UltraListView()
                {
                    Name = "ulvGroup" + kvp.Key,
                    Dock = DockStyle.Fill
                };
                ulv.ViewSettingsList.MultiColumn = false;
                // Extended selection with HideSelection off keeps the chosen group visible after
                // the list loses focus. SetActiveGroup depends on this list being Controls[0] of
                // the container.
                ulv.ItemSettings.SelectionType = SelectionType.Extended;
                ulv.View = UltraListViewStyle.List;
                ulv.ItemSettings.HideSelection = false;
                ulv.ViewSettingsList.ImageSize = new Size(24, 24);
                ulv.ItemSettings.DefaultImage = Props.Resources.folder_closed;
                ulv.ItemSettings.ActiveAppearance.Image = Props.Resources.folder;
                ulv.SubItemColumns.Add("MainCol");
                ulv.SubItemColumns[0].Sorting = Sorting.None;
                ulv.BorderStyle = UIElementBorderStyle.None;
                if (colormenu)
                {
                    // The active-item colour comes from the main window for the combined Calculate
                    // and Tax subsystem flags, and the custom draw filter is set only when
                    // colormenu is true.
                    System.Drawing.Color col = Globals.MainWindow.GetSubSysSubColor(ZvitInterface.SubSystems.Calculate | ZvitInterface.SubSystems.Tax);
                    ulv.ItemSettings.ActiveAppearance.BackColor = col;
                    ulv.ItemSettings.ActiveAppearance.BackColor2 = col;
                    ulv.DrawFilter = new ZvitColorSelection((IUltraControl)(ulv));
                }
                ebg.Container.Controls.Add(ulv);
                foreach (VOGROUPRow ritem in tabgroup.Rows)
                {
                    if (ebg.Key == ritem.VO_TYPE.ToString())
                    {
                        // The item key is the group CODE, which GetActiveGroupCD parses and
                        // SetActiveGroup looks up. The tag keeps the VO_TYPE key of the owning
                        // group.
                        UltraListViewItem item = (ebg.Container.Controls[0] as UltraListView).Items.Add(ritem.CODE.ToString(), ritem.NAME);
                        item.SubItems[0].Value = (object)ritem.NAME;
                        item.Tag = (object)kvp.Key;
                    }
                }
                // Each item gets 28 pixels, so 5 items ask for 140. The container only grows, so a
                // taller setting from an earlier layout stays.
                int height = (ebg.Container.Controls[0] as UltraListView).Items.Count * 28;
                if (ebg.Settings.ContainerHeight < height)
                    ebg.Settings.ContainerHeight = height;
            }
        }

        /// <summary>
        /// Получает вид оплаты по коду
        /// </summary>
        /// <param name="code"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public VOSRow GetVo(int code, Boolean num)
        {
            // Scans in row order and returns the first match or null. With num true it compares
            // NUM, otherwise CODE, and NUM is set to 0 for rows added through AddVoRec.
            int codeTest = 0;
            VOSRow row = null;
            foreach (VOSRow r in zrpVos.Rows)
            {
                if (num)
                    codeTest = r.NUM;
                else
                    codeTest = r.CODE;
                if (codeTest == code)
                {

                    row = r;
                    break;
                }
            }
            return row;
        }

        /// <summary>
        /// Получает вид оплаты по символьному коду
        /// </summary>
        /// <param name="charcode"></param>
        /// <returns></returns>
        public VOSRow GetVo(String charcode)
        {
            // Compares exactly with string equality, so case and spacing must match. Returns the
            // first matching row, or null.
            VOSRow row = null;
            foreach (VOSRow r in zrpVos.Rows)
            {
                if (r.CHARCODE == charcode)
                {
                    row = r;
                    break;
                }
            }
            return row;
        }

        /// <summary>
        /// Проверка принимал ли участие ВО в расчетах
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool CheckVoCalc(long firm, int code)
        {
            // Asks IPayVos whether calculations already use this pay type. DelVo refuses to delete
            // when this returns true.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos).ChkVoCalc(firm, code);
        }

        /// <summary>
        /// Проверка на существование в схемах заданного типа,для заданного типа документа,в схеме указанного
        /// ВидаОплаты
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="VoNum"></param>
        /// <returns></returns>
        public bool ContainsVOInScheme(long firm, int VoNum)
        {
            //DOC_TYPE = 7 - это схемы типа {Відомість розрахункова}
            foreach (SCHEMERow row in (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as
                IPayUni).GetSchemeViews(firm, 7, 0))
            {
                // The DBNull check comes first, because the typed VO_NUM accessor throws on null.
                // The first scheme row with a matching number returns true.
                if (row["VO_NUM"] != DBNull.Value && row["VO_NUM"] != null)
                    if (row.VO_NUM == VoNum)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// добавление записи в таблицу Видов оплат
        /// </summary>
        /// <param name="bind"></param>
        /// <param name="charcode"></param>
        /// <param name="name"></param>
        /// <param name="method"></param>
        /// <param name="cm_sys"></param>
        /// <param name="type"></param>
        /// <param name="group"></param>
        /// <param name="sortcode"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        /// <param name="param4"></param>
        /// <param name="makefuture"></param>
        /// <param name="typeposting"></param>
        /// <param name="useclass8"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        /// <param name="ischange"></param>
        public void AddVoRec(BindingSource bind, int code, string charcode, string name, int method, int cm_sys, short type,
            int group, int sortcode, short param1, short param2, short param3, short param4, short makefuture,
            short typeposting, short useclass8, DateTime dt_beg, DateTime dt_end, short ischange)
        {
            // A code of -1 adds nothing.
            if (code == (int)-1)
                return;
            // The row is created through the BindingSource, so the bound view gets the new row.
            VOSRow row = (bind.AddNew() as DataRowView).Row as VOSRow;
            row.CODE = code;
            // NUM always starts at 0, so GetVo(code, true) finds new rows only under 0.
            row.NUM = 0;
            row.CHARCODE = charcode;
            row.NAME = name;
            row.METHOD = method;
            row.CM_SYS = cm_sys;
            row.VO_TYPE = type;
            row.CD_GROUP = group;
            row.SORTCODE = sortcode;
            row.PARAM1 = param1;
            row.PARAM2 = param2;
            row.PARAM3 = param3;
            row.PARAM4 = param4;
            row.MAKEFUTURE = makefuture;
            row.TYPEPOSTING = typeposting;
            row.USECLASS8 = useclass8;
            row.DT_BEG = dt_beg;
            row.DT_END = dt_end;
            row.ISCHANGE = ischange;
            // AcceptChanges runs on the whole table. It commits this row and every other pending
            // edit, and it removes rows already marked deleted. Change state therefore lives in
            // ISCHANGE, not in RowState.
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// добавление записи в таблицу Видов оплат
        /// </summary>
        /// <param name="bind"></param>
        /// <param name="charcode"></param>
        /// <param name="name"></param>
        /// <param name="method"></param>
        /// <param name="cm_sys"></param>
        /// <param name="type"></param>
        /// <param name="group"></param>
        /// <param name="sortcode"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        /// <param name="param4"></param>
        /// <param name="makefuture"></param>
        /// <param name="typeposting"></param>
        /// <param name="useclass8"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        /// <param name="ischange"></param>
        public void AddVoRec(VOSDataTable tab, int code, string charcode, string name, int method, int cm_sys, short type,
            int group, int sortcode, short param1, short param2, short param3, short param4, short makefuture,
            short typeposting, short useclass8, DateTime dt_beg, DateTime dt_end, short ischange)
        {
            // Same as the BindingSource overload, except that the row goes straight into tab, so a
            // view bound elsewhere only sees it through the table.
            if (code == (int)-1)
                return;
            VOSRow row = tab.NewRow() as VOSRow;
            row.CODE = code;
            row.NUM = 0;
            row.CHARCODE = charcode;
            row.NAME = name;
            row.METHOD = method;
            row.CM_SYS = cm_sys;
            row.VO_TYPE = type;
            row.CD_GROUP = group;
            row.SORTCODE = sortcode;
            row.PARAM1 = param1;
            row.PARAM2 = param2;
            row.PARAM3 = param3;
            row.PARAM4 = param4;
            row.MAKEFUTURE = makefuture;
            row.TYPEPOSTING = typeposting;
            row.USECLASS8 = useclass8;
            row.DT_BEG = dt_beg;
            row.DT_END = dt_end;
            row.ISCHANGE = ischange;
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// добавление записи в таблицу Видов оплат
        /// </summary>
        /// <param name="bind"></param>
        /// <param name="row_src"></param>
        public void AddVoRec(VOSDataTable tab, VOSRow row_src)
        {
            // Copies row_src field by field. Nulls become 0, an empty string or DateTime.MinValue.
            // Columns are read by name from tab, so row_src must use the same column names.
            VOSRow row = tab.NewRow() as VOSRow;
            row.CODE = row_src[tab.CODEColumn.ColumnName] == DBNull.Value ? 0 : row_src.CODE;
            row.NUM = row_src[tab.NUMColumn.ColumnName] == DBNull.Value ? (short)0 : row_src.NUM;
            row.CHARCODE = row_src[tab.CHARCODEColumn.ColumnName] == DBNull.Value ? string.Empty : row_src.CHARCODE;
            row.NAME = row_src[tab.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row_src.NAME;
            row.METHOD = row_src[tab.METHODColumn.ColumnName] == DBNull.Value ? 0 : row_src.METHOD;
            row.CM_SYS = row_src[tab.CM_SYSColumn.ColumnName] == DBNull.Value ? 0 : row_src.CM_SYS;
            row.VO_TYPE = row_src[tab.VO_TYPEColumn.ColumnName] == DBNull.Value ? (short)0 : row_src.VO_TYPE;
            row.CD_GROUP = row_src[tab.CD_GROUPColumn.ColumnName] == DBNull.Value ? 0 : row_src.CD_GROUP;
            row.SORTCODE = row_src[tab.SORTCODEColumn.ColumnName] == DBNull.Value ? 0 : row_src.SORTCODE;
            row.PARAM1 = row_src[tab.PARAM1Column.ColumnName] == DBNull.Value ? (short)0 : row_src.PARAM1;
            row.PARAM2 = row_src[tab.PARAM2Column.ColumnName] == DBNull.Value ? (short)0 : row_src.PARAM2;
            row.PARAM3 = row_src[tab.PARAM3Column.ColumnName] == DBNull.Value ? (short)0 : row_src.PARAM3;
            row.PARAM4 = row_src[tab.PARAM4Column.ColumnName] == DBNull.Value ? (short)0 : row_src.PARAM4;
            row.MAKEFUTURE = row_src[tab.MAKEFUTUREColumn.ColumnName] == DBNull.Value ? (short)0 : row_src.MAKEFUTURE;
            row.TYPEPOSTING = row_src[tab.TYPEPOSTINGColumn.ColumnName] == DBNull.Value ? (short)0 : row_src.TYPEPOSTING;
            row.USECLASS8 = row_src[tab.USECLASS8Column.ColumnName] == DBNull.Value ? (short)0 : row_src.USECLASS8;
            row.DT_BEG = row_src[tab.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row_src.DT_BEG;
            row.DT_END = row_src[tab.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row_src.DT_END;
            row.ISCHANGE = row_src[tab.ISCHANGEColumn.ColumnName] == DBNull.Value ? (short)0 : row_src.ISCHANGE;
            // DelVo uses this copy to send a single pay type, with ISCHANGE already set, to the
            // service.
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();

        }

        /// <summary>
        /// Генерирует символьный код для нового ВидаОплаты
        /// </summary>
        /// <returns></returns>
        public string GetCharcode(string ccode)
        {
            string charcode = string.Empty;
            int i = 0;
            string code;

            // A null, empty or shorter-than-three prefix is replaced by "???". Only the first
            // three characters of a longer prefix are used.
            if (string.IsNullOrEmpty(ccode))
                ccode = "???";
            else if (ccode.Length < 3)
                ccode = "???";

            // Tries candidates in a fixed order. i=0 gives the 3-character prefix, 1 to 9 give the
            // first two characters plus the digit, 10 to 99 give the first character plus two
            // digits, and 100 to 999 give the number alone. For "ABC" with "ABC" and "AB1" taken,
            // the result is "AB2".
            while (string.IsNullOrEmpty(charcode))
            {
                bool isAlready = false;
                if (i == 0)
                    code = ccode.Substring(0, 3);
                else if (i > 0 && i < 10)
                    code = ccode.Substring(0, 2) + i.ToString();
                else if (i >= 10 && i < 100)
                    code = ccode.Substring(0, 1) + i.ToString();
                else if (i >= 100 && i < 1000)
                    code = i.ToString();
                else
                    break;

                // Checks with exact string equality against CHARCODE, the same rule that
                // CheckCharcode uses.
                foreach (VOSRow r in zrpVos.Rows)
                {
                    if (r.CHARCODE == code)
                    {
                        isAlready = true;
                        break;
                    }
                }
                if (!isAlready)
                    charcode = code;

                i++;
            }
            return charcode;
        }

        /// <summary>
        /// Returns the default name with the smallest number from 1 upward that no row uses. If
        /// numbers 1 and 2 are taken, the result ends in 3.
        /// </summary>
        public string MakeAddName()
        {
            string name = string.Empty;
            int i = 1;
            bool isAlready = false;
            do
            {
                isAlready = false;
                name = "Найменування виду оплати " + i.ToString();
                foreach (VOSRow r in zrpVos.Rows)
                {
                    // Rows with ISCHANGE 3, the marker DelVo and DelParam set when deleting, do
                    // not block a name.
                    if (r.NAME == name && r.ISCHANGE != 3)
                    {
                        isAlready = true;
                        break;
                    }
                }
                i++;
            }
            while (isAlready);

            return name;
        }

        /// <summary>
        /// Starts with "{Копія} " before the source name and then tries "{Копія~1} ", "{Копія~2} "
        /// and so on until a name is free.
        /// </summary>
        public string MakeCopyName(string pCalcName)
        {
            string name = string.Empty;
            int i = 0;
            bool isAlready = false;
            do
            {
                isAlready = false;
                if (i == 0)
                    name = "{Копія} " + pCalcName;
                else
                    name = "{Копія~" + i.ToString() + "} " + pCalcName;
                foreach (VOSRow r in zrpVos.Rows)
                {
                    // As in MakeAddName, a name held only by a row marked 3 counts as free.
                    if (r.NAME == name && r.ISCHANGE != 3)
                    {
                        isAlready = true;
                        break;
                    }
                }
                i++;
            }
            while (isAlready);

            return name;
        }

        /// <summary>
        /// Возвращает код (отображаемый номер для видов оплат)
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public int GetCode(Boolean num)
        {
            // Returns the largest value plus one, taken from SORTCODE when num is true and from
            // CODE otherwise. Codes 3, 7 and 5 give 8, and an empty table gives 1.
            int code = 0;
            foreach (VOSRow r in zrpVos.Rows)
            {
                if (num)
                {
                    if (code < r.SORTCODE)
                        code = r.SORTCODE;
                }
                else
                {
                    if (code < r.CODE)
                        code = r.CODE;
                }
            }
            code++;
            return code;
        }

        /// <summary>
        /// Looks up by CODE and returns an empty string when no row matches.
        /// </summary>
        public string GetNameByCode(int code)
        {
            string s = string.Empty;

            VOSRow row = GetVo(code, false);
            if (row != null)
                s = row.NAME;
            return s;
        }

        /// <summary>
        /// Проверяет валидность символьного кода
        /// </summary>
        /// <param name="charcode"></param>
        /// <returns></returns>
        public bool CheckCharcode(string charcode)
        {
            // True means no row has this exact CHARCODE yet.
            bool b = true;
            foreach (VOSRow r in zrpVos.Rows)
            {
                if (r.CHARCODE == charcode)
                {
                    b = false;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Returns a new table holding imported copies of the rows of the given type whose PARAM1
        /// is 1. Edits to the result do not reach zrpVos.
        /// </summary>
        public VOSDataTable GetConstVo(VO_TYPE vo_type)
        {
            VOSDataTable tab = new VOSDataTable();
            foreach (VOSRow r in zrpVos.Rows)
            {
                if (r.VO_TYPE == (short)vo_type && r.PARAM1 == 1)
                    tab.ImportRow(r);
            }
            return tab;
        }

        /// <summary>
        /// Убираем неиспользуемые в предприятии группы
        /// </summary>
        public void GroupByVo()
        {
            // Collects every CD_GROUP used by a pay type, so a group with no pay type is removed
            // from the group table.
            List<int> listGroup = new List<int>();
            foreach (VOSRow row in ZrpVos.Rows)
            {
                if (!listGroup.Contains(row.CD_GROUP))
                    listGroup.Add(row.CD_GROUP);
            }
            // InitVo receives the group table from its caller, so this must run before InitVo if
            // the bar should leave out empty groups.
            foreach (VOGROUPRow row in ZrpVosGroup.Rows)
            {
                if (!listGroup.Contains(row.CODE))
                    row.Delete();
            }
            // AcceptChanges takes the deleted groups out of the table for good.
            ZrpVosGroup.AcceptChanges();
        }

        /// <summary>
        /// Удаить Вид оплаты
        /// </summary>
        /// <param name="row_src"></param>
        public void DelVo(VOSRow row_vo)
        {
            // The order is: confirm with the user, refuse when calculations use the code, then
            // save and delete. A "No" answer or a used code leaves the row untouched.
            if (row_vo == null)
                return;
            if (MsgBox.Show("Ви дійсно бажаєте видалити вид оплати \n\"" + row_vo.NAME + "\"?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            //Есть ли данные в расчетах
            if (CheckVoCalc(Globals.CurrentFirm, row_vo.CODE))
            {
                MsgBox.Show("Даний вид оплати приймав участь у розрахунках. Видалення неможливе!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // ISCHANGE 3 must be set before the copy, so the one-row table sent to SetVos carries
            // it.
            row_vo.ISCHANGE = 3;
            VOSDataTable tabdel = new VOSDataTable();
            // The copy is sent to SetVos together with the current user's id.
            this.AddVoRec(tabdel, row_vo);
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr)
                .SetVos(Globals.CurrentFirm, tabdel, null, null, null, PayGUI.PayEnv.Env.Instance().EnvUAcc._UserID);
            // The local row is deleted only after the service call. If SetVos throws, the row
            // stays in the table, with ISCHANGE already set to 3.
            row_vo.Delete();
            row_vo.Table.AcceptChanges();
        }

        public VOSDataTable GetTabVo(List<int> cdvo_exclude,  DateTime period)
        {
            IPayEnvr env = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            // Loads pay types for the current firm valid for period. Filtering happens only when
            // an exclusion list is given, and then it drops rows with a null CODE, rows whose
            // boolean parameter 204 is false, and codes in the list.
            VOSDataTable tab = env.GetVos(Globals.CurrentFirm, period);
            if (cdvo_exclude != null)
            {
                VoList code = env.GetEnvr(Globals.CurrentFirm)._Vo;
                foreach (VOSRow row in tab.Rows)
                {
                    if (row[tab.CODEColumn.ColumnName] == DBNull.Value)
                    {
                        // Delete only marks rows that are already in the table, so the loop can
                        // continue. AcceptChanges below removes them for good.
                        row.Delete();
                        continue;
                    }
                    if (!code.GetParamAsBool(row.CODE, 204))
                    {
                        row.Delete();
                        continue;
                    }
                    if (cdvo_exclude.Contains(row.CODE))
                        row.Delete();
                }
                tab.AcceptChanges();
            }
            return tab;
        }

        /// <summary>
        /// Возвращает ВидОплатыПараметра по параметру из таблицы ZvitVosParam
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public VoGroup GetParamType(int code)
        {
            // Returns null for a parameter type code that Init did not load.
            if (zrpVosParamType.ContainsKey(code))
                return zrpVosParamType[code];
            return null;
        }
        /// <summary>
        /// Возвращает значение параметра по ВО и CD_PARAM
        /// </summary>
        /// <param name="cdvo"></param>
        /// <param name="cd_param"></param>
        /// <returns></returns>
        public double GetParamCD(int cdvo, short cd_param)
        {
            // Returns 0 for a missing (cdvo, cd_param) pair, so a stored 0 and a missing parameter
            // look the same.
            VOPARAMRow row = zrpVosParam.Rows.Find(new object[] { cdvo, cd_param }) as VOPARAMRow;
            if (row == null)
                return 0;
            return row.VAL_PARAM;
        }

        /// <summary>
        /// Возвращает код параметра CD_PARAM по ВО, CD_PARAM_MIN, CD_PARAM_MAX
        /// </summary>
        /// <param name="cdvo"></param>
        /// <param name="cd_prmMin"></param>
        /// <param name="cd_prmMax"></param>
        /// <returns></returns>
        public short GetParamCD(int cdvo, short cd_prmMin, short cd_prmMax)
        {
            // Searches the half-open range from cd_prmMin up to but not including cd_prmMax, in
            // table order, and returns the first nonzero parameter's code. With the range 10 to 20
            // and rows 12=0 and 15=2.5, it returns 15. It returns 0 when none matches.
            foreach (VOPARAMRow row in zrpVosParam.Rows)
            {
                if (row.CDVO == cdvo && row.CD_PARAM >= cd_prmMin && row.CD_PARAM < cd_prmMax
                    && row.VAL_PARAM != 0)
                    return row.CD_PARAM;
            }
            return 0;
        }

        public void SetParam(int cdvo, short cd_param, double val_param, short ischange)
        {
            // A missing pair is ignored, so this never adds a row.
            VOPARAMRow row = zrpVosParam.Rows.Find(new object[] { cdvo, cd_param }) as VOPARAMRow;
            if (row == null)
                return;
            row.VAL_PARAM = val_param;
            // Only ischange 2 is applied, and it never overwrites 1. A row added with 1 keeps that
            // marker through later value changes, and any other value leaves ISCHANGE as it was.
            if (ischange == 2)
            {
                if (row.ISCHANGE != 1)
                    row.ISCHANGE = ischange;
            }
            // Commits just this row, unlike AddRecPrm, which commits the whole table.
            row.AcceptChanges();
        }

        /// <summary>
        /// Удалить параметры по коду Вида оплаты
        /// </summary>
        /// <param name="cdvo"></param>
        public void DelParam(int cdvo)
        {
            // Rows marked 1 are deleted as they are. Other rows are marked 3 first and then
            // deleted. AcceptChanges then takes all of them out of the table.
            foreach (VOPARAMRow r in zrpVosParam)
            {
                if (r.CDVO == cdvo)
                {
                    if (r.ISCHANGE == 1)
                        r.Delete();
                    else
                    {
                        r.ISCHANGE = 3;
                        r.Delete();
                    }
                }
            }
            zrpVosParam.AcceptChanges();
        }
        /// <summary>
        /// Загружает параметры ВиовОплат из новой базы данных
        /// </summary>
        public void LoadStartParam(int pcdvo)
        {
            List<int> listVo = new List<int>();
            // One key array is reused for every Rows.Find below.
            object[] args = new object[2];

            IPayVos u = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos;
            // Reads the reference parameter set with a firm argument of -1. Its rows are keyed by
            // the old pay type codes that GetCdVo returns.
            VOPARAMDataTable tabPrmOld = u.GetVosParam(-1);
            DataTable tabSync = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).GetVoSync(Globals.CurrentFirm);
            // A nonzero pcdvo limits the load to that one code. 0 loads every NEW_CODE in the
            // firm's sync table, with a null NEW_CODE read as 0.
            if (pcdvo != 0)
                listVo.Add(pcdvo);
            else
            {
                foreach (DataRow rtab in tabSync.Rows)
                {
                    // int.Parse on the text throws when a NEW_CODE is not an integer.
                    listVo.Add(rtab["NEW_CODE"] == DBNull.Value ? 0 : int.Parse(rtab["NEW_CODE"].ToString()));
                }
            }

            foreach (int rlist in listVo)
            {
                // Each new code is mapped to an old code. If it cannot be mapped, the result is 0
                // and that code is skipped.
                int cd = this.GetCdVo(tabSync, rlist);
                if (cd != 0)
                {
                    foreach (VOPARAMRow rtab in tabPrmOld.Rows)
                    {
                        if (rtab.CDVO == cd)
                        {
                            args[0] = rlist;
                            args[1] = rtab.CD_PARAM;
                            VOPARAMRow prmrow = zrpVosParam.Rows.Find(args) as VOPARAMRow;
                            // A missing parameter is added with marker 1, and one with a different
                            // value is updated with marker 2. For a sync row NEW_CODE 50 and
                            // LAST_CODE 12, an old row (12, 3, 1.5) adds (50, 3, 1.5) when code 50
                            // has no parameter 3.
                            if (prmrow == null)
                                this.AddRecPrm(zrpVosParam, rlist, rtab.CD_PARAM, rtab.VAL_PARAM, 1);
                            else if (prmrow.VAL_PARAM != rtab.VAL_PARAM)
                                this.SetParam(rlist, rtab.CD_PARAM, rtab.VAL_PARAM, 2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Загружает параметры для указанного вида оплаты
        /// </summary>
        public void LoadStartParam(int pcdvo, int defcdvo)
        {
            // Replaces every parameter of pcdvo with those that defcdvo has in the -1 reference
            // set, each added with marker 1.
            IPayVos u = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos;
            // DelParam has already committed the removal, so re-adding the same (pcdvo, CD_PARAM)
            // keys does not break the primary key.
            DelParam(pcdvo);
            VOPARAMDataTable tabPrmOld = u.GetVosParam(-1);
            foreach (VOPARAMRow rtab in tabPrmOld.Rows)
            {
                if (rtab.CDVO == defcdvo)
                    this.AddRecPrm(zrpVosParam, pcdvo, rtab.CD_PARAM, rtab.VAL_PARAM, 1);
            }
        }

        public void LoadStartVOinTE(int pcdvo, int defcdvo, TabEntrList lstTE)
        {
            // First, every table entry row of pcdvo, fetched with isnullvo true, is passed to
            // SetDelVoInTE with false.
            TABENTRVODataTable tab = GetVoTE(pcdvo, true);
            foreach (TABENTRVORow r in tab.Rows)
            {
                lstTE.SetDelVoInTE((int)r.ENT_PART, (int)r.ENT_SUBPART, pcdvo, false);
            }
            tab.Clear();
            // Next, the table entry rows of defcdvo are read with a firm argument of -1. Each one
            // is matched to an existing entry for pcdvo, or a new one is made. It is marked 1 and
            // added to the list's TabEntrVo collection.
            tab = GetVoTE( -1, defcdvo, false);
            foreach (TABENTRVORow r in tab.Rows)
            {
                TabEntrVo vo = lstTE.GetVoInTE((int)r.ENT_PART, (int)r.ENT_SUBPART, pcdvo);
                if (vo == null)
                    vo = new TabEntrVo((int)r.ENT_PART, (int)r.ENT_SUBPART, pcdvo);
                vo.Ischange = 1;
                lstTE.TabEntrVo.Add(vo);
            }
            // This flag tells the owner of lstTE that its pay type entries changed. Nothing is
            // saved here.
            lstTE.IsChangeVoTE = true;
        }

        /// <summary>
        /// Запрос на получение данных из БАЗЫ по указанному коду Вида оплаты
        /// </summary>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public VOSDataTable GetVo(long firm, int cdvo)
        {
            // Reads one pay type from the service, not from the in-memory zrpVos. The result is a
            // separate table.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos).GetVos(firm, cdvo);
        }

        /// <summary>
        /// Maps a new pay type code to its old code through the sync table. First pass: exact
        /// NEW_CODE match returns LAST_CODE. If the matched row has no LAST_CODE, the second pass
        /// takes the first row whose LAST_METHOD equals the NEW_METHOD of the matched row. Returns
        /// 0 when no row matches NEW_CODE or the second pass finds no row.
        /// </summary>
        private int GetCdVo(DataTable tab_sync, int cdvo)
        {
            int new_code;
            int last_code;
            int result = 0;
            int last_method;
            int method = 0;
            bool found = false;
            foreach (DataRow r in tab_sync.Rows)
            {
                new_code = r["NEW_CODE"] == DBNull.Value ? 0 : int.Parse(r["NEW_CODE"].ToString());
                last_code = r["LAST_CODE"] == DBNull.Value ? 0 : int.Parse(r["LAST_CODE"].ToString());
                // Only the matched row's method is kept for the fallback below.
                if (cdvo == new_code)
                {
                    method = r["NEW_METHOD"] == DBNull.Value ? 0 : int.Parse(r["NEW_METHOD"].ToString());
                    found = true;
                    result = last_code;
                    break;
                }
            }
            // A match with a LAST_CODE returns at once. So does a code that is not in the sync
            // table, which returns 0. For rows (NEW 50, LAST null, NEW_METHOD 4) and (NEW 51, LAST
            // 12, LAST_METHOD 4), GetCdVo(50) falls through and returns 12.
            if (result != 0 || !found)
                return result;
            // Fallback: any old code that shares the method. Rows with a null LAST_METHOD (read as
            // 0) match a method of 0.
            foreach (DataRow r in tab_sync.Rows)
            {
                last_code = r["LAST_CODE"] == DBNull.Value ? 0 : int.Parse(r["LAST_CODE"].ToString());
                last_method = r["LAST_METHOD"] == DBNull.Value ? 0 : int.Parse(r["LAST_METHOD"].ToString());
                // The first row with the same method wins, even one whose LAST_CODE is null. That
                // case returns 0 and makes the caller skip the code.
                if (method == last_method)
                {
                    result = last_code;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Возвращает параметры указанного вида оплаты, при этом удаляет из 
        /// таблицы параметров ТБЛВОПАРАМ параметры отсутствующих видов оплаты
        /// </summary>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public VOPARAMDataTable GetParams(int cdvo)
        {
            // Builds a separate table with the rows of cdvo, each added with marker 1 whatever its
            // own ISCHANGE. It also removes from zrpVosParam every parameter whose CDVO has no pay
            // type in zrpVos.
            VOPARAMDataTable tab = new VOPARAMDataTable();
            List<VOPARAMRow> listdel = new List<VOPARAMRow>();
            foreach (VOPARAMRow row in zrpVosParam.Rows)
            {
                // Runs one Select on zrpVos for each parameter row. A parameter of a deleted pay
                // type, such as CDVO 40 when zrpVos has no CODE 40, is queued for removal.
                if (zrpVos.Select("CODE =" + (row.CDVO).ToString()).Length == 0)
                    listdel.Add(row);
                if (row.CDVO == cdvo)
                {
                    this.AddRecPrm(tab, row.CDVO, row.CD_PARAM, row.VAL_PARAM, 1);
                }
            }
            // Removal waits until the loop ends, because removing rows from a DataTable while
            // enumerating it throws.
            foreach (VOPARAMRow row in listdel)
            {
                zrpVosParam.RemoveVOPARAMRow(row);
            }
            zrpVosParam.AcceptChanges();
            return tab;
        }

        /// <summary>
        /// Копирует параметры по cdvo старого вида оплаты в новый код нового Вида оплаты
        /// (вызывается при копировании вида оплаты)
        /// </summary>
        /// <param name="cdvo_old"></param>
        /// <param name="cdvo_new"></param>
        public void CopyParams(int cdvo_old, int cdvo_new)
        {
            // The primary key is set again so that adding to zrpVosParam checks the (CDVO,
            // CD_PARAM) key. If cdvo_new already has one of the copied CD_PARAM values, Rows.Add
            // throws.
            zrpVosParam.PrimaryKey = new DataColumn[] { zrpVosParam.Columns[zrpVosParam.CDVOColumn.ColumnName], zrpVosParam.Columns[zrpVosParam.CD_PARAMColumn.ColumnName] };
            // GetParams also removes orphaned parameters from zrpVosParam before the copy is made.
            foreach (VOPARAMRow row in GetParams(cdvo_old).Rows)
            {
                AddRecPrm(zrpVosParam, cdvo_new, row.CD_PARAM, row.VAL_PARAM, 1);
            }
            zrpVosParam.AcceptChanges();
        }

        /// <summary>
        /// Adds one parameter row and commits the whole table. From then on, the ISCHANGE value
        /// passed in is the only record that the row is new.
        /// </summary>
        private void AddRecPrm(VOPARAMDataTable tab, int cdvo, short cd_param, double val_prm, short ischange)
        {
            VOPARAMRow row = tab.NewRow() as VOPARAMRow;
            row.CDVO = cdvo;
            row.CD_PARAM = cd_param;
            row.VAL_PARAM = val_prm;
            row.ISCHANGE = ischange;
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }
        /// <summary>
        /// Возвращает записи таблицы ТБЛЗАПВО для указанного кода вида оплаты
        /// (тоесть все части и подчасти таблицы выплат в которых участвует данный тип
        /// вида оплаты)
        /// </summary>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public TABENTRVODataTable GetVoTE(int code)
        {
            // Reads the table entry rows for the current firm.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces).GetTabEntrVo(Globals.CurrentFirm, code);
        }

        /// <summary>
        /// Возвращает записи таблицы ТБЛЗАПВО для указанного кода вида оплаты
        /// (тоесть все части и подчасти таблицы выплат в которых участвует данный тип
        /// вида оплаты)
        /// </summary>
        /// <param name="code"></param>
        /// <param name="isnullvo">выбирать строки где код вида оплаты 0(нулевой код вида оплаты в параметре не учитывается)</param>
        /// <returns></returns>
        public TABENTRVODataTable GetVoTE(int code, bool isnullvo)
        {
            // Like GetVoTE(code), with isnullvo passed on to the service.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces).GetTabEntrVo(Globals.CurrentFirm, code, isnullvo);
        }

        /// <summary>
        /// Возвращает записи таблицы ТБЛЗАПВО для указанного кода вида оплаты
        /// (тоесть все части и подчасти таблицы выплат в которых участвует данный тип
        /// вида оплаты)
        /// </summary>
        /// <param name="code"></param>
        /// <param name="isnullvo">выбирать строки где код вида оплаты 0(нулевой код вида оплаты в параметре не учитывается)</param>
        /// <returns></returns>
        public TABENTRVODataTable GetVoTE(long Firm, int code, bool isnullvo)
        {
            // Takes the firm explicitly. LoadStartVOinTE uses this overload with -1 to read the
            // reference rows.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces).GetTabEntrVo(Firm, code, isnullvo);
        }

        /// <summary>
        /// Удалить ВО из таблицы выплаты
        /// </summary>
        /// <param name="part"></param>
        /// <param name="subpart"></param>
        /// <param name="cdvo"></param>
        public void DelVoFromTE(int part, int subpart, int cdvo)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces).DelVoFromTE(Globals.CurrentFirm, part, subpart, cdvo);
        }

        /// <summary>
        /// Задействовать ВО в таблице выплаты
        /// </summary>
        /// <param name="part"></param>
        /// <param name="subpart"></param>
        /// <param name="cdvo"></param>
        public void SetVoInTE(int part, int subpart, int cdvo)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces).SavePartVo(Globals.CurrentFirm, part, subpart, cdvo);
        }

        /// <summary>
        /// Проверка на задействованность вида оплаты в таблице выплаты
        /// </summary>
        /// <param name="part"></param>
        /// <param name="subpart"></param>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public bool IsVoInTE(int part, int subpart, int cdvo)
        {
            // Asks the service at once for the current firm. Unsaved changes in a TabEntrList are
            // not seen.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces).IsVoInTE(Globals.CurrentFirm, part, subpart, cdvo);
        }
    }


}
