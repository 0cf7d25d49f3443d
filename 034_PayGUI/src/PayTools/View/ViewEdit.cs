/*
 * Keeps the in-memory editing state for payroll forms (schemes), the fields shown on each form and
 * the timesheet symbol settings, and writes changes back through the IPayUni service. InitView
 * loads the system field catalogue, the firm's forms, every form's fields into dcFields keyed by
 * form code and then field number, and the board-view table. Edits only touch rows and dictionary
 * entries and record pending work in an ISCHANGE flag (insert, update, delete or none);
 * AcceptChanges is called after most edits, so DataRowState does not carry that information.
 * SaveScheme, SaveFields and SaveBoardTools walk those flags, call the matching server operations
 * and reset the flags. A form added in the editor carries a temporary code until SaveScheme swaps
 * in the server code across the tables, explorer-bar list keys and dcFields, so fields saved
 * before that would still carry the temporary code.
 */
using PayInterface.Envr;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using ZvitClientInterface;
using MELVILIA.Config;
using PayInterface;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Infragistics.Win.UltraWinDataSource;
using static PayData.Boards;
using ZvitClientInterface.Client;
using PayGUI.PayEnv;
using static PayData.View;

namespace PayGUI.PayTools.View
{
    /// <summary>
    /// Клас редактора форм
    /// </summary>
    public class ViewEdit
    {
        /// <summary>
        /// Таблиця форм
        /// </summary>
        public SCHEMEDataTable TabSchemes;
        /// <summary>
        /// Таблиця полів
        /// </summary>
        public SCHEMEFLDDataTable TabFields;
        /// <summary>
        /// Словник полів
        /// </summary>
        public Dictionary<int, Dictionary<int, FieldItem>> dcFields;
        /// <summary>
        /// Словник системних полів
        /// </summary>
        public Dictionary<int, FieldItem> dcSysFields;
        /// <summary>
        /// Таблиця умовних познчачень табеля
        /// </summary>
        public PayData.Boards.BOARDVIEWDataTable TabBrdTools;
        /// <summary>
        /// Конструктор
        /// </summary>
        public ViewEdit()
        { 
        }

        //==================================================================================//
        //                            Ініціалізація редактора                               //
        //==================================================================================//

        /// <summary>
        /// Ініціалізація редактора
        /// </summary>
        public void InitView()
        {
            // The system catalogue is loaded first and does not depend on the firm's forms;
            // AddField, BuildSysFields and SetViewSysFields all read it later.
            dcSysFields = GetSysFields();
            IPayUni unit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            // TabSchemes must be loaded before GetFields, which takes the list of form codes from
            // it to fetch the fields.
            TabSchemes = unit.GetSchemeViews(Globals.CurrentFirm);
            dcFields = GetFields(TabSchemes);
            // The board view is loaded once with scheme argument 0; SetTabCD, SetBrdTool,
            // CopyBrdTool, DelBrdTool and SaveBoardTools all work on this one table afterwards.
            TabBrdTools = unit.GetBoardView(Globals.CurrentFirm, 0);
            // Runs last; BuildFields and ClearFields need TabFields, so InitView must have run
            // before either is called.
            InitTabFields();
        }

        /// <summary>
        /// Оновити список системних полів
        /// </summary>
        public void RefreshSysFields()
        {
            // Only the system catalogue is reloaded; dcFields and the form tables keep their
            // pending edits.
            dcSysFields = GetSysFields();
        }

        /// <summary>
        /// Одержати масив форматів
        /// </summary>
        public List<int> GetSchemeCD(SCHEMEDataTable tab)
        {
            // Rows with a null CODE are left out, so an empty table, or one with no codes, gives
            // an empty list.
            List<int> cds = new List<int>();
            foreach (SCHEMERow sc_row in tab.Rows)
            {
                if (sc_row[tab.CODEColumn.ColumnName] != DBNull.Value)
                {
                    cds.Add(sc_row.CODE);
                }
            }
            return cds;
        }

        /// <summary>
        /// Одержати список системних полів
        /// </summary>
        public Dictionary<int, FieldItem> GetSysFields()
        {
            Dictionary<int, FieldItem> dcResult = new Dictionary<int, FieldItem>();
            IPayUni unit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            // Loads the forms that hold the system field catalogue; the firm and type arguments
            // are passed as they stand.
            SCHEMEDataTable sc_tab = unit.GetSchemeViews(-1L, (short)SCHEME_TYPE.SCH__NULL);
            List<int> cds = GetSchemeCD(sc_tab);

            // The early return means that, below it, cds has at least one entry, which the VO loop
            // depends on when it passes cds[0] as the scheme of every generated item.
            if (cds.Count == 0)
            {
                return dcResult;
            }
            SCHEMEFLDDataTable tab = unit.GetSchemeFields(cds);

            foreach (SCHEMEFLDRow r in tab.Rows)
            {
                try
                {
                    // A row missing any of the key columns is skipped, and any exception while a
                    // row is read is swallowed, so one bad row cannot stop the catalogue from
                    // loading.
                    if (r[tab.CODEColumn.ColumnName] == DBNull.Value || r[tab.SCHEMEColumn.ColumnName] == DBNull.Value || r[tab.PART_SORTColumn.ColumnName] == DBNull.Value || r[tab.NUMColumn.ColumnName] == DBNull.Value) continue;
                    // Keyed by field number only: when several catalogue forms hold the same NUM,
                    // the first row read is kept and later ones are ignored.
                    if (!dcResult.ContainsKey(((SCHEMEFLDRow)r).NUM)) dcResult.Add(((SCHEMEFLDRow)r).NUM, RowToItem((SCHEMEFLDRow)r));
                }
                catch { }
            }

            // Adds one catalogue entry for each VO of the current firm that the stored catalogue
            // does not already have, so stored fields take priority over generated ones.
            foreach (KeyValuePair<int, VoItem> vo in (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo.TabVos)
            {
                // The dictionary key is the VO number converted by VoNumToSys, while the item's
                // own source value keeps the raw VO number as text.
                int sys_num = PayGUI.PayEnv.Env.Instance().EnvIni.VoNumToSys(vo.Value.Num);
                if (!dcResult.ContainsKey(sys_num))
                {
                    // Names are cut to fit: a 60-character VO name becomes a 50-character full
                    // name and a 20-character short name; names at or under the limits are kept
                    // whole.
                    string full_name = vo.Value.Name.Length > 50 ? vo.Value.Name.Substring(0, 50) : vo.Value.Name;
                    string short_name = vo.Value.Name.Length > 20 ? vo.Value.Name.Substring(0, 20) : vo.Value.Name;
                    // VoTypeToPart is evaluated once for each test. The vacation branch and the
                    // sick, business-trip and travel branch build identical items; any other part
                    // differs only in three of the numeric arguments. Every item gets code 0 and
                    // the first catalogue form's code.
                    if (this.VoTypeToPart(vo.Value.Vo_type) == (short)PART_TYPE.P_VACA) dcResult.Add(sys_num, new FieldItem(0, cds[0], sys_num, full_name, short_name, vo.Value.Num.ToString(), true, false, 60, 45, 2, 0, 0, 3, this.VoTypeToPart(vo.Value.Vo_type)));
                    else if (this.VoTypeToPart(vo.Value.Vo_type) == (short)PART_TYPE.P_SICK || this.VoTypeToPart(vo.Value.Vo_type) == (short)PART_TYPE.P_BUSNTR || this.VoTypeToPart(vo.Value.Vo_type) == (short)PART_TYPE.P_TRAV) dcResult.Add(sys_num, new FieldItem(0, cds[0], sys_num, full_name, short_name, vo.Value.Num.ToString(), true, false, 60, 45, 2, 0, 0, 3, this.VoTypeToPart(vo.Value.Vo_type)));
                    else dcResult.Add(sys_num, new FieldItem(0, cds[0], sys_num, full_name, short_name, vo.Value.Num.ToString(), true, false, 45, 40, 0, 0, 0, 3, this.VoTypeToPart(vo.Value.Vo_type)));
                }
            }

            return dcResult;
        }

        /// <summary>
        /// Конвертувати рядок таблиці в об'єкт
        /// </summary>
        public FieldItem RowToItem(SCHEMEFLDRow row)
        {
            FieldItem field = new FieldItem();
            // A null row gives a default item instead of throwing, so callers always receive an
            // object.
            if (row == null) return field;
            SCHEMEFLDDataTable tab = (row).Table as SCHEMEFLDDataTable;
            field.Code = ((SCHEMEFLDRow)row).CODE;
            // Null columns become neutral values: 0 for numbers, an empty string for text and
            // false for flags. Ischange is not taken from the row, so the item's pending-action
            // flag comes from FieldItem itself.
            field.Scheme = row[tab.SCHEMEColumn.ColumnName] == DBNull.Value ? 0 : ((SCHEMEFLDRow)row).SCHEME;
            field.Part_sort = row[tab.PART_SORTColumn.ColumnName] == DBNull.Value ? (short)0 : ((SCHEMEFLDRow)row).PART_SORT;
            field.Num = row[tab.NUMColumn.ColumnName] == DBNull.Value ? 0 : row.NUM;
            field.Name = row[tab.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME;
            field.ShortName = row[tab.SHORTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.SHORTNAME;
            field.Col_src = row[tab.COL_SRCColumn.ColumnName] == DBNull.Value ? string.Empty : row.COL_SRC;
            field.Col_show = row[tab.COL_SHOWColumn.ColumnName] != DBNull.Value && row.COL_SHOW;
            field.Col_sys = row[tab.COL_SYSColumn.ColumnName] != DBNull.Value && row.COL_SYS;
            field.Col_width = row[tab.COL_WIDTHColumn.ColumnName] == DBNull.Value ? 0 : row.COL_WIDTH;
            field.Col_len = row[tab.COL_LENColumn.ColumnName] == DBNull.Value ? 0 : row.COL_LEN;
            field.Col_type = row[tab.COL_TYPEColumn.ColumnName] == DBNull.Value ? (short)0 : row.COL_TYPE;
            field.Col_group = row[tab.COL_GROUPColumn.ColumnName] == DBNull.Value ? (short)0 : row.COL_GROUP;
            field.Col_allign = row[tab.COL_ALLIGNColumn.ColumnName] == DBNull.Value ? (short)0 : row.COL_ALLIGN;
            field.Col_sort = row[tab.COL_SORTColumn.ColumnName] == DBNull.Value ? (short)0 : row.COL_SORT;
            return field;
        }

        /// <summary>
        /// Конвертувати об'єкт в рядок таблиці
        /// </summary>
        private void ItemToRow(SCHEMEFLDDataTable tab_fld, FieldItem fld)
        {
            if (tab_fld == null) return;
            // Builds a new row in the given table from the item, appends it and accepts it, so it
            // ends in the Unchanged state; pending work is carried by the copied Ischange value.
            SCHEMEFLDRow row = tab_fld.NewRow() as SCHEMEFLDRow;
            row.CODE = fld.Code;
            row.SCHEME = fld.Scheme;
            row.PART_SORT = fld.Part_sort;
            row.NUM = fld.Num;
            row.NAME = fld.Name;
            row.SHORTNAME = fld.ShortName;
            row.COL_SRC = fld.Col_src;
            row.COL_SHOW = fld.Col_show;
            row.COL_SYS = fld.Col_sys;
            row.COL_WIDTH = fld.Col_width;
            row.COL_LEN = fld.Col_len;
            row.COL_TYPE = fld.Col_type;
            row.COL_GROUP = fld.Col_group;
            row.COL_ALLIGN = fld.Col_allign;
            row.COL_SORT = fld.Col_sort;
            row.ISCHANGE = fld.Ischange;
            // The row must be added before AcceptChanges, because AcceptChanges on the table
            // affects only rows that belong to it.
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Конвертувати об'єкт в рядок таблиці
        /// </summary>
        public void ItemToRow(SCHEMEFLDRow row, FieldItem fld)
        {
            // Overwrites every column of an existing row from the item, including ISCHANGE, then
            // accepts the whole table; a null row is ignored.
            if (row == null) return;
            row.CODE = fld.Code;
            row.SCHEME = fld.Scheme;
            row.PART_SORT = fld.Part_sort;
            row.NUM = fld.Num;
            row.NAME = fld.Name;
            row.SHORTNAME = fld.ShortName;
            row.COL_SRC = fld.Col_src;
            row.COL_SHOW = fld.Col_show;
            row.COL_SYS = fld.Col_sys;
            row.COL_WIDTH = fld.Col_width;
            row.COL_LEN = fld.Col_len;
            row.COL_TYPE = fld.Col_type;
            row.COL_GROUP = fld.Col_group;
            row.COL_ALLIGN = fld.Col_allign;
            row.COL_SORT = fld.Col_sort;
            row.ISCHANGE = fld.Ischange;
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Конвертувати об'єкт в рядок таблиці
        /// </summary>
        private void ItemToRow(BindingSource bind, FieldItem fld, short ischange)
        {
            if (bind == null) return;
            // AddNew on the BindingSource supplies a row of the bound table; the underlying
            // SCHEMEFLDRow is filled in and then added to that table explicitly.
            SCHEMEFLDRow row = (bind.AddNew() as System.Data.DataRowView).Row as SCHEMEFLDRow;
            row.CODE = fld.Code;
            row.SCHEME = fld.Scheme;
            row.PART_SORT = fld.Part_sort;
            row.NUM = fld.Num;
            row.NAME = fld.Name;
            row.SHORTNAME = fld.ShortName;
            row.COL_SRC = fld.Col_src;
            row.COL_SHOW = fld.Col_show;
            row.COL_SYS = fld.Col_sys;
            row.COL_WIDTH = fld.Col_width;
            row.COL_LEN = fld.Col_len;
            row.COL_TYPE = fld.Col_type;
            row.COL_GROUP = fld.Col_group;
            row.COL_ALLIGN = fld.Col_allign;
            row.COL_SORT = fld.Col_sort;
            // ischange -1 keeps the item's own flag; any other value overrides it, for example 0
            // writes 0 whatever the item holds.
            row.ISCHANGE = ischange == -1 ? fld.Ischange : ischange;
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Конвертувати об'єкт в рядок таблиці
        /// </summary>
        private void ItemToRow(BindingSource bind, FieldItem fld)
        {
            // Shortcut that keeps the item's own ISCHANGE value.
            ItemToRow(bind, fld, -1);
        }

        /// <summary>
        /// Вставити рядок в таблицю
        /// </summary>
        private void InsRow(BindingSource bind, FieldItem fld, int pos)
        {
            if (bind == null) return;
            SCHEMEFLDRow row = (bind.AddNew() as System.Data.DataRowView).Row as SCHEMEFLDRow;
            row.CODE = fld.Code;
            row.SCHEME = fld.Scheme;
            row.PART_SORT = fld.Part_sort;
            row.NUM = fld.Num;
            row.NAME = fld.Name;
            row.SHORTNAME = fld.ShortName;
            row.COL_SRC = fld.Col_src;
            row.COL_SHOW = fld.Col_show;
            row.COL_SYS = fld.Col_sys;
            row.COL_WIDTH = fld.Col_width;
            row.COL_LEN = fld.Col_len;
            row.COL_TYPE = fld.Col_type;
            row.COL_GROUP = fld.Col_group;
            row.COL_ALLIGN = fld.Col_allign;
            row.COL_SORT = fld.Col_sort;
            row.ISCHANGE = fld.Ischange;
            // pos -1 appends at the end; any other value inserts at that index, so a row dropped
            // at grid position 2 becomes the third row of the table.
            if (pos == -1) row.Table.Rows.Add(row); else row.Table.Rows.InsertAt(row, pos);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Обновити рядок в таблиці
        /// </summary>
        private void UpdRow(BindingSource bind, FieldItem fld, int pos)
        {
            if (bind == null) return;
            // The BindingSource's DataSource must be the SCHEMEFLDDataTable itself, because the
            // rows are searched directly in that table.
            SCHEMEFLDDataTable tab = bind.DataSource as SCHEMEFLDDataTable;
            bool found = false;
            foreach (SCHEMEFLDRow row in tab.Rows)
            {
                // Matched by field number alone, without the layout code, because the bound table
                // holds one layout's fields. pos is used only when no row matches.
                if (fld.Num == row.NUM)
                {
                    found = true;
                    row.CODE = fld.Code;
                    row.SCHEME = fld.Scheme;
                    row.PART_SORT = fld.Part_sort;
                    row.NUM = fld.Num;
                    row.NAME = fld.Name;
                    row.SHORTNAME = fld.ShortName;
                    row.COL_SRC = fld.Col_src;
                    row.COL_SHOW = fld.Col_show;
                    row.COL_SYS = fld.Col_sys;
                    row.COL_WIDTH = fld.Col_width;
                    row.COL_LEN = fld.Col_len;
                    row.COL_TYPE = fld.Col_type;
                    row.COL_GROUP = fld.Col_group;
                    row.COL_ALLIGN = fld.Col_allign;
                    row.COL_SORT = fld.Col_sort;
                    row.ISCHANGE = fld.Ischange;
                    row.Table.AcceptChanges();
                }
            }
            // Every row with a matching number is overwritten, not only the first; the fallback
            // insert runs only when none matched.
            if (!found) InsRow(bind, fld, pos);
        }

        //==================================================================================//
        //                                   Об'єкт полів                                   //
        //==================================================================================//

        /// <summary>
        /// Ініціалізація об'єкта полів
        /// </summary>
        private void InitTabFields()
        {
            // A fresh table is created on every call; ExtendedProperties is a hashtable whose Add
            // throws on a key that is already present, so repeating these calls on the same table
            // would fail.
            TabFields = new SCHEMEFLDDataTable();
            // The readonly, invisible and col_width markers are only data in ExtendedProperties;
            // DataTable does not act on them, so they matter only to code that reads them when it
            // binds the table. SHORTNAME is the only column named here that is not marked
            // readonly.
            TabFields.CODEColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.SCHEMEColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.NUMColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_SRCColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_SHOWColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_SYSColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_WIDTHColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_LENColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_TYPEColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_GROUPColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_ALLIGNColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_SORTColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.PART_SORTColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.ISCHANGEColumn.ExtendedProperties.Add("readonly", 1);

            // Every column named here is hidden except NAME and SHORTNAME, which are the ones left
            // for display.
            TabFields.CODEColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.NUMColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.SCHEMEColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_SRCColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_SHOWColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_SYSColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_WIDTHColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_LENColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_TYPEColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_GROUPColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_ALLIGNColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_SORTColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.PART_SORTColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);

            // Column width hints for the two visible columns.
            TabFields.NAMEColumn.ExtendedProperties.Add("col_width", 100);
            TabFields.SHORTNAMEColumn.ExtendedProperties.Add("col_width", 50);
        }

        //==================================================================================//
        //                                   Об'єкт форм                                    //
        //==================================================================================//

        /// <summary>
        /// Установити код форми в таблицях
        /// </summary>
        private void SetTabCD(UltraExplorerBar group, short sc_type, int old_sc, int new_sc)
        {
            // A no-op when the codes match; otherwise every place that refers to the form by code
            // is moved to the new code.
            if (old_sc == new_sc) return;

            string col_code = string.Empty;
            DataTable tab;
            // For a timesheet-symbol form the code is the SCHEME column of TabBrdTools; for any
            // other form it is the CODE column of TabSchemes.
            if (sc_type == (short)SCHEME_TYPE.SCH_BRDTOOL)
            {
                tab = TabBrdTools;
                col_code = TabBrdTools.SCHEMEColumn.ColumnName;
            }
            else
            {
                tab = TabSchemes;
                col_code = TabSchemes.CODEColumn.ColumnName;
            }

            foreach (DataRow r in tab.Rows)
            {
                // Values are compared as text parsed to int, with a null cell read as 0, so the
                // column type does not matter. Example: a cell holding 5 matches old_sc 5 and is
                // set to new_sc.
                if ((r[col_code] == DBNull.Value ? 0 : int.Parse(r[col_code].ToString())) == old_sc)
                {
                    r[col_code] = new_sc;
                }
            }
            tab.AcceptChanges();

            // Each explorer-bar group is expected to hold an UltraListView as its first control,
            // with list items keyed by form code; renaming the key keeps later lookups by the new
            // code working.
            foreach (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup br_group in group.Groups)
            {
                UltraListView list = (br_group.Container).Controls[0] as UltraListView;
                if (list.Items.Exists(old_sc.ToString()))
                {
                    list.Items[old_sc.ToString()].Key = new_sc.ToString();
                }
            }

            // The form's field dictionary is moved under the new code. Example: the entries under
            // temporary code 5 are rebuilt with Scheme 1042 under key 1042, keeping their flags,
            // and key 5 is removed.
            if (dcFields.ContainsKey(old_sc))
            {
                FieldItem f;
                foreach (KeyValuePair<int, FieldItem> pair in dcFields[old_sc])
                {
                    // A new item is built for the new code, and its Ischange is set again from the
                    // old entry so pending inserts and updates are still saved.
                    f = new FieldItem(pair.Value);
                    f.Scheme = new_sc;
                    f.Ischange = pair.Value.Ischange;
                    if (dcFields.ContainsKey(new_sc))
                    {
                        dcFields[new_sc].Add(pair.Key, f);                     
                    }
                    else
                    {
                        Dictionary<int, FieldItem> dicN = new Dictionary<int, FieldItem>();
                        dicN.Add(pair.Key, f);
                        dcFields.Add(new_sc, dicN);
                    }
                }
                // Removed only after the loop, because changing dcFields while the inner
                // dictionary is enumerated is not needed and the old key must stay readable until
                // every entry is moved.
                dcFields.Remove(old_sc);
            }
        }

        /// <summary>
        /// Видалити рядки таблиці
        /// </summary>
        private void DelFromTable(DataTable tab, int sc_code)
        {
            // Works only on tables that have an ISCHANGE column and a column named like
            // TabBrdTools' SCHEME column; any other table is left unchanged.
            if (!tab.Columns.Contains("ISCHANGE") || !tab.Columns.Contains(TabBrdTools.SCHEMEColumn.ColumnName)) return;
            foreach (DataRow row in tab.Rows)
            {
                int ischange;
                // A null ISCHANGE is read as 0; only rows flagged CS_ACT__DEL for the given form
                // are deleted, and AcceptChanges then removes them from the table.
                if (row["ISCHANGE"] != DBNull.Value) ischange = short.Parse(row["ISCHANGE"].ToString()); else ischange = 0;
                if (ischange == PayInterface.Const.CS_ACT__DEL)
                {
                    if ((row[TabBrdTools.SCHEMEColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(row[TabBrdTools.SCHEMEColumn.ColumnName].ToString())) == sc_code) row.Delete();
                }
            }
            tab.AcceptChanges();
        }

        /// <summary>
        /// Конвертувати тип ВО в тим розрахункової відомості
        /// </summary>
        private short VoTypeToPart(VO_TYPE vo_type)
        {
            // P_SICK is the default, so VT__SICK and any type not listed both map to P_SICK;
            // travel maps to P_BUSNTR and yearly holiday to P_VACA.
            short part_type = (short)PART_TYPE.P_SICK;
            switch (vo_type)
            {
                case VO_TYPE.VT__SICK:
                    part_type = (short)PART_TYPE.P_SICK; break;
                case VO_TYPE.VT__TRAVEL:
                    part_type = (short)PART_TYPE.P_BUSNTR; break;
                case VO_TYPE.VT__HOLIDAY_YR:
                    part_type = (short)PART_TYPE.P_VACA; break;
            }
            return part_type;
        }

        /// <summary>
        /// Одержати системне поле за номером
        /// </summary>
        public FieldItem GetSysField(int num)
        {
            // Returns the catalogue object itself; FieldItem is a class, as the null return shows,
            // so callers that change it change dcSysFields too.
            if (dcSysFields.ContainsKey(num)) return dcSysFields[num];
            return null;
        }

        /// <summary>
        /// Перевірити чи є поле у словнику і чи воно не помічено на видалення
        /// </summary>
        private FieldItem get_field(int scheme, int num)
        {
            // Entries flagged for deletion are treated as absent here, so UpdField and DelField
            // ignore them.
            if (dcFields.ContainsKey(scheme) && dcFields[scheme].ContainsKey(num)
                && dcFields[scheme][num].Ischange != (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL) return dcFields[scheme][num];
            return null;
        }

        /// <summary>
        /// Перевірити чи є поле у словнику
        /// </summary>
        private FieldItem get_field(int scheme, int num, bool isDeleted)
        {
            // With isDeleted true, entries flagged for deletion are returned too; AddField uses
            // this to find a field it can revive.
            if (dcFields.ContainsKey(scheme) && dcFields[scheme].ContainsKey(num))
                if (isDeleted || dcFields[scheme][num].Ischange != (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL) return dcFields[scheme][num];
            return null;
        }

        /// <summary>
        /// Додати/Обновити поле в словнику
        /// </summary>
        private void add_field(int scheme, FieldItem fld)
        {
            // Does nothing when the form has no dictionary yet; create_field handles that case.
            if (dcFields.ContainsKey(scheme))
            {
                FieldItem field = new FieldItem(fld);
                field.Scheme = scheme;
                if (dcFields[scheme].ContainsKey(fld.Num))
                {
                    // A field marked for deletion is revived in place. Only its display attributes
                    // are overwritten. It becomes an update when it has a server code, so that code
                    // is reused; a field that was never saved is inserted again.
                    if (dcFields[scheme][fld.Num].Ischange == (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL)
                    {
                        dcFields[scheme][fld.Num].ShortName = field.ShortName;
                        dcFields[scheme][fld.Num].Part_sort = field.Part_sort;
                        dcFields[scheme][fld.Num].Col_group = field.Col_group;
                        dcFields[scheme][fld.Num].Col_len = field.Col_len;
                        dcFields[scheme][fld.Num].Col_show = field.Col_show;
                        dcFields[scheme][fld.Num].Col_sort = field.Col_sort;
                        dcFields[scheme][fld.Num].Col_width = field.Col_width;
                        dcFields[scheme][fld.Num].Col_allign = field.Col_allign;
                        dcFields[scheme][fld.Num].Ischange = dcFields[scheme][fld.Num].Code == 0 ? (short)SCHEME_FLD_ACT.SC_FLD_ACT__INS : (short)SCHEME_FLD_ACT.SC_FLD_ACT__UPD;
                    }
                    else
                    {
                        // A live entry is replaced by the new item, whose flag comes from fld;
                        // NONE becomes UPD so the change is saved, while INS or UPD from fld are
                        // kept.
                        dcFields[scheme][fld.Num] = field;
                        if (dcFields[scheme][fld.Num].Ischange == (short)SCHEME_FLD_ACT.SC_FLD_ACT__NONE) dcFields[scheme][fld.Num].Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__UPD;
                    }
                }
                else
                {
                    // A number new to this form is recorded as a pending insert.
                    field.Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__INS;
                    dcFields[scheme].Add(fld.Num, field);
                }
            }
        }

        /// <summary>
        /// Створити запис в словнику
        /// </summary>
        private void create_field(int scheme, FieldItem fld)
        {
            // Unlike add_field, this also creates the form's inner dictionary when it is missing,
            // so it works for a form that had no fields before.
            if (dcFields.ContainsKey(scheme))
            {
                add_field(scheme, fld);
            }
            else
            {
                // A new item is built for the first field of the form and flagged as an insert
                // under the given form code.
                FieldItem field = new FieldItem(fld);
                field.Scheme = scheme;
                field.Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__INS;
                Dictionary<int, FieldItem> dic = new Dictionary<int, FieldItem>();
                dic.Add(fld.Num, field);
                dcFields.Add(scheme, dic);
            }
        }

        /// <summary>
        /// Обновити поле
        /// </summary>
        public void UpdField(int scheme, int num, string shortname, short col_group)
        {
            // Only ShortName and Col_group are changed, which matches SaveFields, where an update
            // sends just these two values to the server.
            FieldItem fld = get_field(scheme, num);
            if (fld != null)
            {
                // An absent or deleted field is ignored, and a pending insert stays an insert so
                // it is still created on save.
                fld.ShortName = shortname;
                fld.Col_group = col_group;                
                if (fld.Ischange == (short)SCHEME_FLD_ACT.SC_FLD_ACT__NONE)
                    fld.Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__UPD;
            }
        }

        /// <summary>
        /// Видалити поле
        /// </summary>
        public void DelField(int scheme, int num)
        {
            FieldItem fld = get_field(scheme, num);
            if (fld != null)
            {
                // The entry stays in dcFields flagged DEL, hidden from get_field and BuildFields,
                // until SaveFields deletes it on the server and removes it.
                fld.Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL;
            }
        }
        
        /// <summary>
        /// Видалити запис із словника
        /// </summary>
        public void RemoveField(int scheme, int num)
        {
            FieldItem fld = null;
            // Removes the entry whatever its flag, with nothing sent to the server.
            if (dcFields.ContainsKey(scheme) && dcFields[scheme].ContainsKey(num))
            {
                fld = dcFields[scheme][num];
            }
            if (fld != null)
            {
                dcFields[scheme].Remove(num);
                // An empty inner dictionary is dropped, so ContainsKey on the form is false
                // afterwards; BuildFields then returns an empty table and add_field does nothing
                // for that form.
                if (dcFields[scheme].Count == 0) dcFields.Remove(scheme);
            }
        }
        
        /// <summary>
        /// Побудувати системні поля
        /// </summary>
        public void BuildSysFields(UltraExplorerBar bar)
        {
            // Adds one list item for each catalogue field, placed in the explorer-bar group whose
            // key is the field's Part_sort; a group must exist for every Part_sort in use.
            foreach (KeyValuePair<int, FieldItem> pair in dcSysFields)
            {
                // The item key is the field number as text, which SetViewSysFields uses to find
                // the item again.
                UltraListViewItem item = ((bar.Groups[pair.Value.Part_sort.ToString()].Container).Controls[0] as UltraListView
                         ).Items.Add(pair.Key.ToString(), pair.Value.Name);
                item.SubItems[0].Value = pair.Value.Name;
                // Hidden fields are still added, so lookups by key succeed; they are only made
                // invisible.
                if (!pair.Value.Col_show) item.Visible = false;
            }
        }

        /// <summary>
        /// Виставити колір відображення системних полів
        /// </summary>
        public void SetViewSysFields(UltraExplorerBar bar, int scheme)
        {
            // Returns early when the bar has no groups yet, for example before BuildSysFields has
            // run.
            if (bar.Groups.Count == 0) return;
            foreach (KeyValuePair<int, FieldItem> pair in dcSysFields)
            {
                UltraListViewItem item = ((bar.Groups[pair.Value.Part_sort.ToString()].Container).Controls[0] as UltraListView
                         ).Items[pair.Key.ToString()];
                if (item != null && pair.Value.Col_show)
                {
                    // Blue marks a catalogue field that the form already uses and has not deleted;
                    // otherwise the default colour is restored. Hidden items are skipped.
                    if (get_field(scheme, pair.Key) == null)
                    {
                        SetColorSystemNode(item);
                    }
                    else
                    {
                        SetColorNonSystemNode(item);
                    }
                }
            }
        }

        /// <summary>
        /// Побудувати об'єкт полів по словнику
        /// </summary>
        public SCHEMEFLDDataTable BuildFields(int scheme)
        {
            // The shared TabFields table is emptied and refilled for the given form on every call,
            // so rows built for another form are gone.
            TabFields.Rows.Clear();
            if (!dcFields.ContainsKey(scheme)) return TabFields;
            // SortedDictionary orders the fields by Col_group, so the rows come out in
            // column-position order.
            SortedDictionary<short, FieldItem> dcTmp = new SortedDictionary<short, FieldItem>();
            foreach (KeyValuePair<int, FieldItem> pair in dcFields[scheme])
            {
                if (pair.Value.Ischange != (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL)
                {
                    if (!dcTmp.ContainsKey(pair.Value.Col_group))
                    {
                        dcTmp.Add(pair.Value.Col_group, pair.Value);
                    }
                    else
                    {
                        // A clashing position is moved to the lowest free slot from 1 to 2000, and
                        // the new Col_group is written to the stored item itself. Example: A and B
                        // both at 3 and C at 1, read in the order A, C, B: B finds 1 taken and
                        // gets 2, giving C, B, A. Ischange is not changed.
                        for (short i = 1; i <= 2000; i++)
                        {
                            if (!dcTmp.ContainsKey(i))
                            {
                                pair.Value.Col_group = i;
                                dcTmp.Add(pair.Value.Col_group, pair.Value);
                                break;
                            }
                        }
                    }
                }
            }

            // Rows are appended in ascending Col_group order, and each is accepted so the grid
            // table starts in the Unchanged state.
            foreach (KeyValuePair<short, FieldItem> pair in dcTmp)
            {
                this.ItemToRow(TabFields, pair.Value);
            }
            return TabFields;
        }

        /// <summary>
        /// Запам'ятати позиції колонок
        /// </summary>
        public void SaveFieldPos(int scheme, SCHEMEFLDDataTable tab)
        {
            // Writes the grid's current row order back into the dictionary as Col_group positions,
            // the key BuildFields sorts by.
            if (tab == null) return;
            if (!dcFields.ContainsKey(scheme)) return;
            // Positions start at 1 and increase only for live fields. Example: rows with numbers
            // 7, 9 (deleted) and 4 give 7 the value 1, 9 the value 0 and 4 the value 2.
            int i = 1, num;
            foreach (SCHEMEFLDRow row in tab.Rows)
            {
                try
                {
                    num = row[tab.NUMColumn.ColumnName] == DBNull.Value ? 0 : row.NUM;

                    if (dcFields[scheme].ContainsKey(num))
                    {
                        // A deleted field gets position 0 and does not use up a number.
                        if (dcFields[scheme][num].Ischange == (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL)
                        {
                            dcFields[scheme][num].Col_group = 0;
                        }
                        else
                        {
                            // An unchanged field becomes UPD, so the new position is saved; rows
                            // whose number is not in the form's dictionary are skipped, and errors
                            // on a row are swallowed.
                            dcFields[scheme][num].Col_group = (short)i;
                            if (dcFields[scheme][num].Ischange == (short)SCHEME_FLD_ACT.SC_FLD_ACT__NONE)
                                dcFields[scheme][num].Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__UPD;
                            i++;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Очистити об'єкт полів
        /// </summary>
        public void ClearFields()
        {
            TabFields.Rows.Clear();
        }

        /// <summary>
        /// Одержати всі поля по формі 
        /// </summary>
        public Dictionary<int, Dictionary<int, FieldItem>> GetFields(SCHEMEDataTable tab)
        {
            // Builds a two-level dictionary from the server's fields for every coded form in tab:
            // outer key form code, inner key field number.
            Dictionary<int, FieldItem> dcTmp;
            Dictionary<int, Dictionary<int, FieldItem>> dcResult = new Dictionary<int, Dictionary<int, FieldItem>>();
            IPayUni unit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            SCHEMEFLDDataTable tab_flds = unit.GetSchemeFields(GetSchemeCD(tab));
            foreach (SCHEMEFLDRow row in tab_flds.Rows)
            {
                try
                {
                    // Rows missing a key column are skipped, and any exception while a row is read
                    // is swallowed.
                    if (row[tab_flds.CODEColumn.ColumnName] == DBNull.Value || row[tab_flds.SCHEMEColumn.ColumnName] == DBNull.Value || row[tab_flds.PART_SORTColumn.ColumnName] == DBNull.Value || row[tab_flds.NUMColumn.ColumnName] == DBNull.Value) continue;
                    if (dcResult.ContainsKey(((SCHEMEFLDRow)row).SCHEME))
                    {
                        dcTmp = dcResult[((SCHEMEFLDRow)row).SCHEME];
                    }
                    else
                    {
                        dcTmp = new Dictionary<int, FieldItem>();
                        dcResult.Add(((SCHEMEFLDRow)row).SCHEME, dcTmp);
                    }
                    // When a form holds the same number twice, the first row read is kept.
                    if (!dcTmp.ContainsKey(((SCHEMEFLDRow)row).NUM)) dcTmp.Add(((SCHEMEFLDRow)row).NUM, this.RowToItem((SCHEMEFLDRow)row));
                }
                catch { }
            }
            return dcResult;
        }

        /// <summary>
        /// Додати поле в об'єкт полів
        /// </summary>
        public void AddField(BindingSource bind, int pos, int scheme, int num)
        {
            //Витягнути об'єкт запису зі словника системних полів
            FieldItem fld = GetSysField(num);

            //Якщо запис немає то вийти
            if (fld == null) return;

            //Якщо запису в полів немає то отримати системний запис 
            if (get_field(scheme, num, true) == null)
            {
                // A new FieldItem is built from the catalogue entry, so the code, scheme and flag
                // changes below affect only the new item and not dcSysFields.
                FieldItem field = new FieldItem(fld);
                field.Code = 0;
                field.Scheme = scheme;
                field.Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__INS;
                InsRow(bind, field, pos);
                // The grid row is inserted first and the dictionary entry second; create_field
                // builds its own item, so the grid row and the dictionary hold separate objects.
                create_field(scheme, field);
            }
            else if (((FieldItem)get_field(scheme, num, true)).Ischange == (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL)
            {
                // The revived entry is passed to add_field as both the stored entry and the new
                // value, so its attributes stay as they are and only its flag changes.
                FieldItem field = get_field(scheme, num, true);
                add_field(scheme, field);
                UpdRow(bind, field, pos);
                bind.ResumeBinding();
            }
        }

        /// <summary>
        /// Копіювати поля з однієї форми на іншу
        /// </summary>
        public void CopyFields(int old_sc, int new_sc)
        {
            // Nothing happens when the source form has no fields; deleted source fields are not
            // copied.
            if (dcFields.ContainsKey(old_sc))
            {
                FieldItem f;
                foreach (KeyValuePair<int, FieldItem> pair in dcFields[old_sc])
                {
                    if (pair.Value.Ischange != (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL)
                    {
                        f = new FieldItem(pair.Value);
                        // Code 0 and an INS flag make each copy a new server record under new_sc,
                        // separate from the source's record.
                        f.Code = 0;
                        f.Scheme = new_sc;
                        f.Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__INS;
                        create_field(new_sc, f);
                    }
                }
            }
        }

        /// <summary>
        /// Зберегти поля
        /// </summary>
        public void SaveFields()
        {
            SchemeGroups grp;
            Dictionary<int, List<int>> dcNums = new Dictionary<int, List<int>>();
            List<SchemeGroups> grps = new List<SchemeGroups>();

            IPayUni unit = (IPayUni)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni));
            // Saves the pending field changes of every form, one form at a time.
            foreach (KeyValuePair<int, Dictionary<int, FieldItem>> pair_sc in dcFields)
            {
                try
                {
                    foreach (KeyValuePair<int, FieldItem> pair in pair_sc.Value)
                    {
                        // Unchanged fields are skipped and take no part in the group list below.
                        if (pair.Value.Ischange == (short)SCHEME_FLD_ACT.SC_FLD_ACT__NONE) continue;

                        switch (pair.Value.Ischange)
                        {
                            case (short)SCHEME_FLD_ACT.SC_FLD_ACT__INS:
                                // The server returns the new record's code, which is stored so
                                // later updates and deletes can address it; the flag is then
                                // cleared.
                                pair.Value.Code = unit.AddReestrView(pair.Value.Scheme, pair.Value.Num, pair.Value.Name, pair.Value.ShortName,
                                    pair.Value.Col_src, pair.Value.Col_show, pair.Value.Col_sys, pair.Value.Col_width, pair.Value.Col_len, pair.Value.Col_type,
                                    pair.Value.Col_group, pair.Value.Col_sort, pair.Value.Col_allign, pair.Value.Part_sort);
                                pair.Value.Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__NONE;
                                break;
                            case (short)SCHEME_FLD_ACT.SC_FLD_ACT__UPD:
                                // A field with code 0 has its code looked up on the server by form
                                // and number before the update.
                                if (pair.Value.Code == 0) pair.Value.Code = unit.GetReestrView(pair.Value.Scheme, pair.Value.Num);
                                unit.UpdReestrView(pair.Value.Code, pair.Value.ShortName, pair.Value.Col_group);
                                pair.Value.Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__NONE;
                                break;
                            case (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL:
                                // The record is deleted on the server and the number noted;
                                // dictionary entries are removed after the loop, because removing
                                // them from a dictionary while it is enumerated throws
                                // InvalidOperationException.
                                unit.DelReestrView(pair.Value.Code);
                                //Запам'ятати № полів які позначені на видалення
                                if (dcNums.ContainsKey(pair.Value.Scheme))
                                {
                                    if (!dcNums[pair.Value.Scheme].Contains(pair.Value.Num)) dcNums[pair.Value.Scheme].Add(pair.Value.Num);
                                }
                                else
                                {
                                    dcNums.Add(pair.Value.Scheme, new List<int>() { pair.Value.Num });
                                }
                                break;
                        }

                        //Запам'ятати групи в яких були зміни поля
                        grp = PayGUI.PayEnv.Env.Instance().EnvIni.GetGroupByScheme(pair.Value.Scheme);
                        // Each form group with at least one saved change is collected once;
                        // GRP__NULL is left out.
                        if (grp != SchemeGroups.GRP__NULL && !grps.Contains(grp)) grps.Add(grp);
                    }
                }
                catch (Exception err)
                {
                    // An exception stops the remaining fields of the current form only; the error
                    // is shown and the loop goes on with the next form.
                    MsgBox.Show("Помилка збереження схем:\n" + err.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            //Очистити словник
            foreach (KeyValuePair<int, List<int>> pair in dcNums)
            {
                // Numbers are noted only after DelReestrView has returned, so a delete that threw
                // leaves its entry in dcFields flagged DEL.
                foreach (int num in pair.Value)
                {
                    RemoveField(pair.Key, num);
                }
            }

            // SetActiveScheme is called once for each collected group after all forms are saved.
            foreach (SchemeGroups item in grps)
            {
                PayGUI.PayEnv.Env.Instance().EnvIni.SetActiveScheme(item);
            }
        }

        /// <summary>
        /// Видалити записи в словнику по формі
        /// </summary>
        public void DelFields(int sc_code)
        {
            // Every field of the form is flagged DEL, pending inserts included, so none of them
            // appear in BuildFields afterwards.
            if (dcFields.ContainsKey(sc_code))
            {
                foreach (KeyValuePair<int, FieldItem> pair in dcFields[sc_code])
                {
                    pair.Value.Ischange = (short)SCHEME_FLD_ACT.SC_FLD_ACT__DEL;
                }
            }
        }

        /// <summary>
        /// Встановити системний колір для елемента списку
        /// </summary>
        public void SetColorSystemNode(UltraListViewItem item)
        {
            // Color.Empty clears the set colour, so the item falls back to its default appearance.
            item.Appearance.ForeColor = Color.Empty;
        }

        /// <summary>
        /// Встановити колір елемента списку що не системний
        /// </summary>
        public void SetColorNonSystemNode(UltraListViewItem item)
        {
            // Blue is the colour SetViewSysFields gives to catalogue fields that the current form
            // uses.
            item.Appearance.ForeColor = Color.Blue;
        }

        //==================================================================================//
        //                                  Об'єкт записів                                  //
        //==================================================================================//

        /// <summary>
        /// Повернути всі групи схем
        /// </summary>
        public Dictionary<SchemeGroups, string> GetSchemeGroups()
        {
            // A new dictionary with all seven groups and their display names is built on every
            // call.
            return new Dictionary<SchemeGroups, string>() 
                {
                    { SchemeGroups.GRP_PAYROLL,  "Розрахункова відомість" },
                    { SchemeGroups.GRP_PAYCARD,  "Реєстр особових рахунків" },
                    { SchemeGroups.GRP_PAYSLIP,  "Реєстр розрахункових листів" },
                    { SchemeGroups.GRP_PAYDOC,   "Реєстр документів" },
                    { SchemeGroups.GRP_TABEL,    "Табель" },
                    { SchemeGroups.GRP_BRDTOOL,  "Табель (умовні позначення)" },
                    { SchemeGroups.GRP_DOCJOUR,  "Шаблони документів" }
                };
        }

        /// <summary>
        /// Повернути групи схем за типом
        /// </summary>
        public Dictionary<SchemeGroups, string> GetSchemeGroups(SchemeGroups schem)
        {
            // Returns a one-entry dictionary for a known group and an empty one for any other
            // value, such as GRP__NULL.
            Dictionary<SchemeGroups, string> grps = new Dictionary<SchemeGroups, string>();
            switch (schem)
            {
                case SchemeGroups.GRP_PAYROLL:
                    grps.Add(SchemeGroups.GRP_PAYROLL, "Розрахункова відомість"); break;
                case SchemeGroups.GRP_PAYCARD:
                    grps.Add(SchemeGroups.GRP_PAYCARD, "Реєстр особових рахунків"); break;
                case SchemeGroups.GRP_PAYSLIP:
                    grps.Add(SchemeGroups.GRP_PAYSLIP, "Реєстр розрахункових листів"); break;
                case SchemeGroups.GRP_PAYDOC:
                    grps.Add(SchemeGroups.GRP_PAYDOC, "Реєстр документів"); break;
                case SchemeGroups.GRP_TABEL:
                    grps.Add(SchemeGroups.GRP_TABEL, "Табель"); break;
                case SchemeGroups.GRP_BRDTOOL:
                    grps.Add(SchemeGroups.GRP_BRDTOOL, "Табель (умовні позначення)"); break;
                case SchemeGroups.GRP_DOCJOUR:
                    grps.Add(SchemeGroups.GRP_DOCJOUR, "Шаблони документів"); break;
            }
            return grps;
        }

        /// <summary>
        /// Повернути имена форм по групі форм
        /// </summary>
        public Dictionary<int, string> GetSchemeNames(SchemeGroups grp)
        {
            // SC_TYPE is compared with the group's numeric value, so the form types in TabSchemes
            // and the SchemeGroups values must match. Forms flagged for deletion are still listed.
            Dictionary<int, string> dc = new Dictionary<int, string>();
            foreach (SCHEMERow row in TabSchemes.Rows)
            {
                if (row[TabSchemes.CODEColumn.ColumnName] != DBNull.Value && row.SC_TYPE == (int)grp) dc.Add(row.CODE, row.NAME);
            }
            return dc;
        }

        /// <summary>
        /// Повернути запис з таблиці форм
        /// </summary>
        public SCHEMERow GetScheme(int sc_code)
        {
            // Returns the first row with the given code, including rows flagged DEL; null when
            // there is none.
            foreach (SCHEMERow row in TabSchemes.Rows)
            {
                if (row[TabSchemes.CODEColumn.ColumnName] != DBNull.Value && row.CODE == sc_code) return row;
            }
            return null;
        }

        /// <summary>
        /// Повернути запис з таблиці форм
        /// </summary>
        public SCHEMERow GetScheme(SCHEMEDataTable tab, int sc_code)
        {
            foreach (SCHEMERow row in tab.Rows)
            {
                if (row[tab.CODEColumn.ColumnName] != DBNull.Value && row.CODE == sc_code) return row;
            }
            return null;
        }

        /// <summary>
        /// Заповнити об'єкт формами
        /// </summary>
        public void FillScViewItem(ScViewItem item, int sc_code)
        {
            // When the code is unknown, item is left unchanged.
            SCHEMERow row = GetScheme(sc_code);
            if (row != null)
            {
                // Null columns become empty text, false, 0 or DateTime.MinValue; AddScheme uses
                // MinValue the other way round to leave dates null.
                item.name = row[TabSchemes.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME;
                item.autovo = row[TabSchemes.AUTOVOColumn.ColumnName] != DBNull.Value && row.AUTOVO;
                item.isfixed = row[TabSchemes.FIXEDColumn.ColumnName] != DBNull.Value && row.FIXED;
                item.vo_num = row[TabSchemes.VO_NUMColumn.ColumnName] == DBNull.Value ? 0 : row.VO_NUM;
                item.dt_beg = row[TabSchemes.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                item.dt_end = row[TabSchemes.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                item.dt_rp = row[TabSchemes.DT_RPColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_RP;
                item.rpercent = row[TabSchemes.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                item.rsum = row[TabSchemes.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
            }
        }

        /// <summary>
        /// Повернути значення автоматичного виконання по формі
        /// </summary>
        public bool GetSchemeAutoVo(int sc_code)
        {
            // False both for an unknown code and for a null AUTOVO.
            SCHEMERow row = GetScheme(sc_code);
            return row != null && (row[TabSchemes.AUTOVOColumn.ColumnName] != DBNull.Value && row.AUTOVO);
        }

        /// <summary>
        /// Повернути значення автоматичного проведення операцій
        /// </summary>
        public bool GetSchemeIsFixed(int sc_code)
        {
            // False both for an unknown code and for a null FIXED.
            SCHEMERow row = GetScheme(sc_code);
            return row != null && (row[TabSchemes.FIXEDColumn.ColumnName] != DBNull.Value && row.FIXED);
        }

        /// <summary>
        /// Повернути значення автоматичного виконання по формі
        /// </summary>
        public bool GetSchemeAutoVo(SCHEMEDataTable tab, int sc_code)
        {
            // Same test as the overload above, but searching the given table instead of
            // TabSchemes.
            SCHEMERow row = GetScheme(tab, sc_code);
            return row != null && (row[tab.AUTOVOColumn.ColumnName] != DBNull.Value && row.AUTOVO);
        }

        /// <summary>
        /// Додати запис в об'єкт форм
        /// </summary>
        public void AddScheme(short sc_type, int sc_code, string name, bool col_del, short col_frozen, int old_code)
        {
            // Defaults used when old_code names no existing form.
            bool autovo = false;
            int vo_num = 0;
            double rpersent = 0, rsum = 0; DateTime dt_beg = DateTime.MinValue, dt_end = DateTime.MinValue, dt_rp = DateTime.MinValue;
            // The new form copies the auto flag, VO number, dates, percent and sum from form
            // old_code; FIXED is not copied, and the name, delete and frozen values come from the
            // arguments.
            SCHEMERow row_old = GetScheme(old_code);
            if (row_old != null)
            {
                autovo = row_old[TabSchemes.AUTOVOColumn.ColumnName] != DBNull.Value && row_old.AUTOVO;
                vo_num = row_old[TabSchemes.VO_NUMColumn.ColumnName] == DBNull.Value ? 0 : row_old.VO_NUM;
                dt_beg = row_old[TabSchemes.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row_old.DT_BEG;
                dt_end = row_old[TabSchemes.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row_old.DT_END;
                dt_rp = row_old[TabSchemes.DT_RPColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row_old.DT_RP;
                rpersent = row_old[TabSchemes.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row_old.RPERCENT;
                rsum = row_old[TabSchemes.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row_old.RSUM;
            }
            
            // sc_code is the temporary code of a form that has not been saved yet; SaveScheme
            // skips rows with code 0, so it must be non-zero.
            SCHEMERow row = TabSchemes.NewRow() as SCHEMERow;
            row.CODE = sc_code;
            row.SC_TYPE = sc_type;
            row.NAME = name;
            row.COL_DELETE = col_del;
            row.COL_FROZEN = col_frozen;
            row.AUTOVO = autovo;
            // A zero VO number and MinValue dates are left null in the row, so FillScViewItem
            // reads them back as 0 and MinValue.
            if (vo_num != 0) row.VO_NUM = vo_num;
            if (dt_beg != DateTime.MinValue) row.DT_BEG = dt_beg;
             if (dt_end != DateTime.MinValue) row.DT_END = dt_end;
           if (dt_rp != DateTime.MinValue) row.DT_RP = dt_rp;
            row.RPERCENT = rpersent;
            row.RSUM = rsum;
            // Flagged as an insert; SaveScheme sends it to the server and replaces the temporary
            // code with the returned one.
            row.ISCHANGE = (short)SC_ACT.SC_ACT__INS;
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Змінити імя форми
        /// </summary>
        public void UpdScheme(short sc_type, int sc_code, string name)
        {
            // Only the first row matching both type and code is renamed.
            foreach (SCHEMERow row in TabSchemes.Rows)
            {
                if (row[TabSchemes.SC_TYPEColumn.ColumnName] != DBNull.Value && row[TabSchemes.CODEColumn.ColumnName] != DBNull.Value
                    && row.SC_TYPE == sc_type && row.CODE == sc_code)
                {
                    row[TabSchemes.NAMEColumn.ColumnName] = name;
                    // An unchanged form becomes an update; a pending insert stays an insert and is
                    // created with the new name, because SaveScheme reads the values from the row.
                    if (row.ISCHANGE == (int)SC_ACT.SC_ACT__NONE) row.ISCHANGE = (int)SC_ACT.SC_ACT__UPD;
                    // Accepting the row keeps its DataRowState Unchanged; the pending work is
                    // carried by ISCHANGE alone.
                    row.AcceptChanges();
                    return;
                }
            }
        }

        /// <summary>
        /// Змінити номер ВО
        /// </summary>
        public void UpdScheme(short sc_type, int sc_code, int vo_num)
        {
            // Sets the VO number of the first form matching type and code, with the same flag
            // handling as the rename.
            foreach (SCHEMERow row in TabSchemes.Rows)
            {
                if (row[TabSchemes.SC_TYPEColumn.ColumnName] != DBNull.Value && row[TabSchemes.CODEColumn.ColumnName] != DBNull.Value
                    && row.SC_TYPE == sc_type && row.CODE == sc_code)
                {
                    row[TabSchemes.VO_NUMColumn.ColumnName] = vo_num;
                    if (row.ISCHANGE == (int)SC_ACT.SC_ACT__NONE) row.ISCHANGE = (int)SC_ACT.SC_ACT__UPD;
                    row.AcceptChanges();
                    return;
                }
            }
        }

        /// <summary>
        /// Змінити ознаку автоматичної обробки
        /// </summary>
        public void UpdScheme(short sc_type, int sc_code, bool autovo, bool isfixed)
        {
            // Sets the auto and fixed flags of the first matching form; SaveScheme sends FIXED
            // only on update, not on insert.
            foreach (SCHEMERow row in TabSchemes.Rows)
            {
                if (row[TabSchemes.SC_TYPEColumn.ColumnName] != DBNull.Value && row[TabSchemes.CODEColumn.ColumnName] != DBNull.Value
                    && row.SC_TYPE == sc_type && row.CODE == sc_code)
                {
                    row[TabSchemes.AUTOVOColumn.ColumnName] = autovo;
                    row[TabSchemes.FIXEDColumn.ColumnName] = isfixed;
                    if (row.ISCHANGE == (int)SC_ACT.SC_ACT__NONE) row.ISCHANGE = (int)SC_ACT.SC_ACT__UPD;
                    row.AcceptChanges();
                    return;
                }
            }
        }

        /// <summary>
        /// Видалити запис в об'єкті форм
        /// </summary>
        public void DelScheme(short sc_type, int sc_code)
        {
            // Unlike the UpdScheme overloads, every matching row is flagged, not just the first.
            foreach (SCHEMERow row in TabSchemes.Rows)
            {
                if (row[TabSchemes.SC_TYPEColumn.ColumnName] != DBNull.Value && row[TabSchemes.CODEColumn.ColumnName] != DBNull.Value
                    && row.SC_TYPE == sc_type && row.CODE == sc_code)
                {
                    // The row stays in the table flagged DEL until SaveScheme deletes it on the
                    // server and removes it.
                    row.ISCHANGE = (int)SC_ACT.SC_ACT__DEL;
                }
            }
            TabSchemes.AcceptChanges();
        }

        /// <summary>
        /// Зберегти об'єкт форм
        /// </summary>
        public void SaveScheme(UltraExplorerBar group)
        {
            string name;
            bool col_del, autovo, isfixed;
            short col_frozen;
            int vo_num;
            DateTime dt_beg, dt_end, dt_rp;
            double rpercent, rsum;
            List<SchemeGroups> grps = new List<SchemeGroups>();
            List<SCHEMERow> dels = new List<SCHEMERow>();
            IPayUni unit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            // Saves every form with a pending action; rows whose code is 0 or null, or whose type
            // is null, are skipped.
            foreach (SCHEMERow row in TabSchemes.Rows)
            {
                #region Перебрати всі записи та провести обробку
                if (row.ISCHANGE != (int)SC_ACT.SC_ACT__NONE && row.CODE != 0 && 
                    row[TabSchemes.CODEColumn.ColumnName] != DBNull.Value && row[TabSchemes.SC_TYPEColumn.ColumnName] != DBNull.Value)
                {
                    // Null columns become neutral values, and these values are passed to the
                    // server calls below.
                    name = row[TabSchemes.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME;
                    col_del = row[TabSchemes.COL_DELETEColumn.ColumnName] != DBNull.Value && row.COL_DELETE;
                    col_frozen = row[TabSchemes.COL_FROZENColumn.ColumnName] == DBNull.Value ? (short)0 : row.COL_FROZEN;
                    autovo = row[TabSchemes.AUTOVOColumn.ColumnName] != DBNull.Value && row.AUTOVO;
                    isfixed = row[TabSchemes.FIXEDColumn.ColumnName] != DBNull.Value && row.FIXED;
                    vo_num = row[TabSchemes.VO_NUMColumn.ColumnName] == DBNull.Value ? 0 : row.VO_NUM;
                    dt_beg = row[TabSchemes.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                    dt_end = row[TabSchemes.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                    dt_rp = row[TabSchemes.DT_RPColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_RP;
                    rpercent = row[TabSchemes.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                    rsum = row[TabSchemes.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;

                    switch (row.ISCHANGE)
                    {
                        case (int)SC_ACT.SC_ACT__INS:
                            // A returned code of 0 leaves the row flagged INS with its temporary
                            // code, so the next save tries the insert again.
                            int scheme = unit.AddSchemeView(Globals.CurrentFirm, row.SC_TYPE, name, col_del, col_frozen, autovo, vo_num, dt_beg, dt_end, dt_rp, rpercent, rsum);
                            if (scheme != 0)
                            {
                                // SetTabCD moves everything that refers to the temporary code; for
                                // a symbol form it changes TabBrdTools, not TabSchemes, so the
                                // row's own CODE is set on the next line.
                                SetTabCD(group, row.SC_TYPE, row.CODE, scheme);
                                row.CODE = scheme;
                                row.ISCHANGE = (short)SC_ACT.SC_ACT__NONE;
                            }
                            break;
                        case (int)SC_ACT.SC_ACT__UPD:
                            // The update sends the row's values, including FIXED, and then clears
                            // the flag.
                            unit.UpdSchemeView(row.CODE, name, col_del, col_frozen, autovo, vo_num, dt_beg, dt_end, dt_rp, rpercent, rsum, isfixed);
                            row.ISCHANGE = (short)SC_ACT.SC_ACT__NONE;
                            // When the updated form is the active one for its group, the active
                            // form's cached auto flag is changed to match.
                            if (row.CODE == PayGUI.PayEnv.Env.Instance().EnvIni.GetActiveSchemeCD((SchemeGroups)row.SC_TYPE))
                                PayGUI.PayEnv.Env.Instance().EnvIni.GetActiveScheme((SchemeGroups)row.SC_TYPE).autovo = autovo;
                            break;
                        case (int)SC_ACT.SC_ACT__DEL:
                            unit.DelSchemeView(row.CODE);
                            // Deleting the group's active form adds the group to the list handled
                            // after the loop.
                            if (row.CODE == PayGUI.PayEnv.Env.Instance().EnvIni.GetActiveSchemeCD((SchemeGroups)row.SC_TYPE) && !grps.Contains((SchemeGroups)row.SC_TYPE)) grps.Add((SchemeGroups)row.SC_TYPE);
                            dels.Add(row);
                            break;
                    }
                }
                #endregion
            }

            // Deleted rows are marked only after the loop, and AcceptChanges then removes them
            // from TabSchemes.
            foreach (SCHEMERow r in dels)
            {
                r.Delete();
            }
            TabSchemes.AcceptChanges();

            // SetActiveScheme is called once for each group that lost its active form.
            foreach (SchemeGroups pr in grps)
            {
                PayGUI.PayEnv.Env.Instance().EnvIni.SetActiveScheme(pr);
            }
        }

        /// <summary>
        /// Чи існує запис із вводимим імям в об'єкті форм
        /// </summary>
        public bool ExistSchemeName(string name)
        {
            foreach (SCHEMERow row in TabSchemes.Rows)
            {
                // Names are compared exactly (case-sensitive); forms of every type count, except
                // those flagged for deletion.
                if (row[TabSchemes.NAMEColumn.ColumnName] != DBNull.Value && row.NAME == name && row.ISCHANGE != (int)SC_ACT.SC_ACT__DEL)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether any row of tab has the given code; rows flagged for deletion count too.
        /// </summary>
        public bool ExistSchemeCode(SCHEMEDataTable tab, int scheme)
        {
            foreach (SCHEMERow row in tab.Rows)
            {
                if (row[TabSchemes.CODEColumn.ColumnName] != DBNull.Value && row.CODE == scheme)    
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Чи форма не захищена від видалення
        /// </summary>
        public bool CanDeleteScheme(int scheme)
        {
            bool canDel = true;
            foreach (SCHEMERow row in TabSchemes.Rows)
            {
                if (row[TabSchemes.CODEColumn.ColumnName] != DBNull.Value && row.CODE == scheme)
                {
                    // A null COL_DELETE counts as deletable, and an unknown code also returns
                    // true.
                    canDel = row[TabSchemes.COL_DELETEColumn.ColumnName] == DBNull.Value || row.COL_DELETE;
                    break;
                }
            }
            return canDel;
        }

        //==================================================================================//
        //                                      Об'єкт табелю                               //
        //==================================================================================//

        private void AddBrdToolsRow(UltraDataSource udsBoard,
            int cdvo, string charcode, string name, string symbol, Color color)
        {
            // Adds one grid row and fills it by column key; a key not listed below is left unset,
            // and ISCHANGE starts at 0.
            UltraDataRow row = udsBoard.Rows.Add();
            string col;
            for (int i = 0; i < udsBoard.Band.Columns.Count; i++)
            {
                col = udsBoard.Band.Columns[i].Key;
                if (!String.IsNullOrEmpty(col))
                {
                    switch (col)
                    {
                        case "CDVO":  row[col] = cdvo; break;
                        case "CDVONUM":   row[col] = charcode; break;
                        case "CDVONAME":  row[col] = name; break;
                        case "SYMBOL": row[col] = symbol; break;
                        case "COLOR":   row[col] = color; break;
                        case "ISCHANGE": row[col] = 0; break;
                    }
                }
            }
        }

        /// <summary>
        /// The names become the grid column keys through ToString, and the values match the column
        /// indexes, because InitGridBoardTools adds the columns in this order.
        /// </summary>
        private enum BrdToolsKey : int
        {
            CDVO = 0,
            CDVONUM = 1,
            CDVONAME = 2,
            SYMBOL = 3,
            COLOR = 4,
            ISCHANGE = 5
        }

        /// <summary>
        /// Builds a new unbound data source with the six columns and binds it to the grid;
        /// BuildBoardTools then fills it.
        /// </summary>
        public void InitGridBoardTools(UltraGrid grid)
        {
            UltraDataSource uds = new UltraDataSource();
            uds.Band.Columns.Clear();

            // CDVO, CDVONUM and CDVONAME are read-only in the data source; symbol, colour and
            // ISCHANGE stay editable.
            uds.Band.Columns.Add(BrdToolsKey.CDVO.ToString(), typeof(System.Int32)).ReadOnly = DefaultableBoolean.True;
            uds.Band.Columns.Add(BrdToolsKey.CDVONUM.ToString(), typeof(System.String)).ReadOnly = DefaultableBoolean.True;
            uds.Band.Columns.Add(BrdToolsKey.CDVONAME.ToString(), typeof(System.String)).ReadOnly = DefaultableBoolean.True;
            uds.Band.Columns.Add(BrdToolsKey.SYMBOL.ToString(), typeof(System.String)).ReadOnly = DefaultableBoolean.Default;
            uds.Band.Columns.Add(BrdToolsKey.COLOR.ToString(), typeof(Color)).ReadOnly = DefaultableBoolean.Default;
            uds.Band.Columns.Add(BrdToolsKey.ISCHANGE.ToString(), typeof(System.Int32)).ReadOnly = DefaultableBoolean.Default;
            grid.DataSource = uds;

            grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

            // Column indexes follow BrdToolsKey: 0 is CDVO, which is hidden; CDVONUM and CDVONAME
            // cannot be edited.
            grid.DisplayLayout.Bands[0].Columns[0].Hidden = true;
            grid.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.NoEdit;
            grid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "Код";


            grid.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;
            grid.DisplayLayout.Bands[0].Columns[1].Width = 50;
            grid.DisplayLayout.Bands[0].Columns[1].Header.Caption = "Код";

            grid.DisplayLayout.Bands[0].Columns[2].CellActivation = Activation.NoEdit;
            grid.DisplayLayout.Bands[0].Columns[2].Width = 250;
            grid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "Найменування";

            grid.DisplayLayout.Bands[0].Columns[3].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Symbols are limited to three characters and centred in the cell.
            grid.DisplayLayout.Bands[0].Columns[3].MaxLength= 3;
            grid.DisplayLayout.Bands[0].Columns[3].Header.Caption = "Умовне позначення";

            grid.DisplayLayout.Bands[0].Columns[4].Header.Caption = "Колір відображення";

            // ISCHANGE is kept in the data source but hidden.
            grid.DisplayLayout.Bands[0].Columns[5].Hidden = true;

            grid.ContextMenuStrip = new ContextMenuStrip();
        }

        /// <summary>
        /// Refills the grid source for form schema: three fixed day-type rows first, then the VOs
        /// that are marked for the timesheet.
        /// </summary>
        public void BuildBoardTools(UltraDataSource udsBoard, int schema)
        {
            udsBoard.Rows.Clear();
            EnvrObjItem env = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm);

            string sDesc;
            string symbol;
            Color color;
            PayData.Boards.BOARDVIEWRow brdTool;

            // Day types and VO keys share the CDVO column, so each day type's numeric value is
            // stored as its code, with an empty character code.
            List<PayInterface.Period.DAY_TYPE> daytypes = new List<PayInterface.Period.DAY_TYPE>();
            daytypes.Add(PayInterface.Period.DAY_TYPE.DAY_HOLIDAY);
            daytypes.Add(PayInterface.Period.DAY_TYPE.DAY_HOLIDAY_PUBLIC);
            daytypes.Add(PayInterface.Period.DAY_TYPE.DAY_WORKTIME_ABSENT);
            foreach (PayInterface.Period.DAY_TYPE daytype in daytypes)
            {
                if (daytype == PayInterface.Period.DAY_TYPE.DAY_HOLIDAY) sDesc = "Вихідний";
                else if (daytype == PayInterface.Period.DAY_TYPE.DAY_HOLIDAY_PUBLIC) sDesc = "Свято";
                else sDesc = "Неявка";

                // The Unit helpers look up the stored setting in TabBrdTools for this form and
                // code and give its symbol and colour.
                brdTool = PayGUI.PayEnv.Env.Instance().Unit.GetBrdTool(TabBrdTools, schema, (int)daytype);
                symbol = PayGUI.PayEnv.Env.Instance().Unit.GetBrdSymbol(brdTool, (int)daytype);
                color = PayGUI.PayEnv.Env.Instance().Unit.GetBrdColor(brdTool, (int)daytype);
                this.AddBrdToolsRow(udsBoard, (int)daytype, string.Empty, sDesc, symbol, color);
            }

            foreach (KeyValuePair<int, VoItem> vo in env._Vo.TabVos)
            {
                // A VO is listed when its timesheet parameter is set or when it is periodical.
                if (env._Vo.GetParamAsBool(vo.Key, (short)VOPARAM.PARAM__BRDTOOL) || env._Vo.IsVoPeriodical(vo.Key))
                {
                    brdTool = PayGUI.PayEnv.Env.Instance().Unit.GetBrdTool(TabBrdTools, schema, vo.Key);
                    symbol = PayGUI.PayEnv.Env.Instance().Unit.GetBrdSymbol(brdTool, vo.Key);
                    color = PayGUI.PayEnv.Env.Instance().Unit.GetBrdColor(brdTool, vo.Key);
                    this.AddBrdToolsRow(udsBoard, vo.Key, vo.Value.Charcode, vo.Value.Name, symbol, color);
                }
            }
        }

        /// <summary>
        /// Встановит умовне позначення табеля
        /// </summary>
        public void SetBrdTool(short sc_code, int cdvo, string charcode, string name, string symbol, int color)
        {
            // Finds the setting by form and code; when none exists, a new row is added at the end
            // of the method.
            foreach (PayData.Boards.BOARDVIEWRow row in TabBrdTools.Rows)
            {
                if (row[TabBrdTools.SCHEMEColumn.ColumnName] != DBNull.Value
                    && row[TabBrdTools.CDVOColumn.ColumnName] != DBNull.Value
                    && row.SCHEME == sc_code && row.CDVO == cdvo)
                {
                    row[TabBrdTools.SYMBOLColumn.ColumnName] = symbol;
                    row[TabBrdTools.COLORColumn.ColumnName] = color;
                    // An unchanged row becomes an update; a pending insert keeps its flag.
                    if (row.ISCHANGE == (int)PayInterface.Const.CS_ACT__NONE)
                    {
                        row.ISCHANGE = (int)PayInterface.Const.CS_ACT__UPD;
                        return;
                    }
                    else if (row.ISCHANGE == (short)SC_ACT.SC_ACT__DEL)
                    {
                        // A row flagged for deletion is revived as an update.
                        row.ISCHANGE = (short)SC_ACT.SC_ACT__UPD;
                    }
                    return;
                }
            }
            // Reached only when no row for this form and code exists.
            AddBrdTool(TabBrdTools, sc_code, cdvo, charcode, name, symbol, color);
        }

        /// <summary>
        /// Додати умовне позначення табеля
        /// </summary>
        public void AddBrdTool(PayData.Boards.BOARDVIEWDataTable tab, int sc_code, int cdvo,
            string charcode, string name, string symbol, int color)
        {
            // Code 0 marks a record not yet stored; SaveBoardTools looks the server code up
            // itself.
            PayData.Boards.BOARDVIEWRow row = tab.NewRow() as PayData.Boards.BOARDVIEWRow;
            row.CODE = 0;
            row.SCHEME = sc_code;
            row.CDVO = cdvo;
            row.CDVONUM = charcode;
            row.CDVONAME = name;
            row.SYMBOL = symbol;
            row.COLOR = color;
            // Flagged as an insert, then accepted so the row's own state stays Unchanged.
            row.ISCHANGE = (int)PayInterface.Const.CS_ACT__INS;
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Копіювати умовні позначення між формами
        /// </summary>
        public void CopyBrdTool(int old_sc, int new_sc)
        {
            // Copies are built in a separate table first, because adding rows to TabBrdTools while
            // its rows are enumerated would throw.
            PayData.Boards.BOARDVIEWDataTable tab = new PayData.Boards.BOARDVIEWDataTable();
            foreach (PayData.Boards.BOARDVIEWRow row in TabBrdTools.Rows)
            {
                // Only unchanged rows of the source form are copied, so its unsaved edits do not
                // reach the copy.
                if (row.ISCHANGE == (int)PayInterface.Const.CS_ACT__NONE && row[TabBrdTools.SCHEMEColumn.ColumnName] != DBNull.Value && row.SCHEME == old_sc)
                {
                    AddBrdTool(tab, new_sc,
                        row["CDVO"] == DBNull.Value ? 0 : row.CDVO,
                        row[TabBrdTools.CDVONUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.CDVONUM,
                        row[TabBrdTools.CDVONAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.CDVONAME,
                        row[TabBrdTools.SYMBOLColumn.ColumnName] == DBNull.Value ? string.Empty : row.SYMBOL,
                        row[TabBrdTools.COLORColumn.ColumnName] == DBNull.Value ? 0 : row.COLOR);
                }
            }

            // Each copy goes into TabBrdTools as a new insert under new_sc.
            foreach (PayData.Boards.BOARDVIEWRow row in tab.Rows)
            {
                AddBrdTool(TabBrdTools, new_sc,
                    row["CDVO"] == DBNull.Value ? 0 : row.CDVO,
                    row[TabBrdTools.CDVONUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.CDVONUM,
                    row[TabBrdTools.CDVONAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.CDVONAME,
                    row[TabBrdTools.SYMBOLColumn.ColumnName] == DBNull.Value ? string.Empty : row.SYMBOL,
                    row[TabBrdTools.COLORColumn.ColumnName] == DBNull.Value ? 0 : row.COLOR);
            }
        }

        /// <summary>
        /// Видалити записи в таблиці і словнику по формі
        /// </summary>
        public void DelBrdTool(int sc_code)
        {
            // Marks the form's settings for removal.
            foreach (PayData.Boards.BOARDVIEWRow row in TabBrdTools.Rows)
            {
                if (row[TabBrdTools.SCHEMEColumn.ColumnName] != DBNull.Value && row.SCHEME == sc_code)
                {
                    // Rows already stored on the server (unchanged or updated) are flagged DEL, so
                    // SaveBoardTools deletes them there.
                    if (row.ISCHANGE == (int)PayInterface.Const.CS_ACT__NONE || row.ISCHANGE == (int)PayInterface.Const.CS_ACT__UPD)
                    {
                        row.ISCHANGE = (int)PayInterface.Const.CS_ACT__DEL;
                    }
                    else if (row.ISCHANGE == (int)PayInterface.Const.CS_ACT__INS)
                    {
                        // A pending insert was never stored, so the row is dropped without a
                        // server call.
                        row.Delete();
                    }
                }
            }
            TabBrdTools.AcceptChanges();
        }

        /// <summary>
        /// Зберегти умовні позначення табеля
        /// </summary>
        public void SaveBoardTools()
        {
            int code, scheme, cdvo, color_num;
            string symbol;
            Color color;

            IPayUni unit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            // Goes through every row with a pending action; the server record is looked up by
            // firm, form and code instead of by the row's CODE column.
            foreach (PayData.Boards.BOARDVIEWRow row in TabBrdTools.Rows)
            {
                if (row.ISCHANGE == (int)PayInterface.Const.CS_ACT__NONE) continue;

                // Symbols are trimmed, so spaces alone compare equal to an empty symbol.
                symbol = row[TabBrdTools.SYMBOLColumn.ColumnName] == DBNull.Value ? 
                    string.Empty :
                    row.SYMBOL.Trim();

                // The stored integer is read as an ARGB colour; a null cell gives Color.Empty.
                color = row[TabBrdTools.COLORColumn.ColumnName] == DBNull.Value ? 
                    Color.Empty : 
                    Color.FromArgb(row.COLOR);

                cdvo = row["CDVO"] == DBNull.Value ? 0 : row.CDVO;

                scheme = row[TabBrdTools.SCHEMEColumn.ColumnName] == DBNull.Value ? 0 : row.SCHEME;

                code = unit.GetBoardTool(Globals.CurrentFirm, scheme, cdvo);
                // A row flagged for deletion, or a symbol and colour equal to the defaults for this
                // code, need no stored override.
                // The local row is dropped, and any stored record is deleted on the server.
                if (row.ISCHANGE == (int)PayInterface.Const.CS_ACT__DEL ||
                    (symbol == PayGUI.PayEnv.Env.Instance().Unit.GetBrdSymbolAlt(cdvo) &&
                    color == PayGUI.PayEnv.Env.Instance().Unit.GetBrdColorAlt(cdvo)))
                {
                    row.Delete();
                    if (code != 0)
                    {
                        unit.DelBoardTool(code);
                    }
                }
                else
                {
                    // The flag is cleared, and the record is created when the server has none for
                    // this form and code, or updated by its code otherwise.
                    row.ISCHANGE = (int)PayInterface.Const.CS_ACT__NONE;
                    color_num = color.ToArgb();
                    if (code == 0)
                    {
                        unit.AddBoardTool(Globals.CurrentFirm, scheme, cdvo, symbol, color_num);
                    }
                    else
                    {
                        unit.UpdBoardTool(code, symbol, color_num);
                    }
                }
            }
            TabBrdTools.AcceptChanges();
        }

        /// <summary>
        /// Одержати умовні позначення табеля з таблиці
        /// </summary>
        private Dictionary<int, Dictionary<int, FieldItem>> GetBrdView(PayData.Boards.BOARDVIEWDataTable tab_brd, int scheme)
        {
            // Builds form code, then code, then symbol-and-colour items from a board-view table.
            int schem, cdvo, color;
            string symbol;
            Dictionary<int, Dictionary<int, FieldItem>> dcBoards = new Dictionary<int, Dictionary<int, FieldItem>>();

            // With no table given, the settings of the given form are loaded from the server.
            if (tab_brd == null)
            {
                IPayUni unit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
                tab_brd = unit.GetBoardView(Globals.CurrentFirm, scheme);
            }

            foreach (PayData.Boards.BOARDVIEWRow row in tab_brd.Rows)
            {
                schem = row[tab_brd.SCHEMEColumn.ColumnName] == DBNull.Value ? 0 : row.SCHEME;
                cdvo = row[tab_brd.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
                // Rows with a zero or null form or code are skipped; when one form has the same
                // code twice, the first row is kept.
                if (cdvo != 0 && schem != 0)
                {
                    color = row[tab_brd.COLORColumn.ColumnName] == DBNull.Value ? 0 : row.COLOR;
                    symbol = row[tab_brd.SYMBOLColumn.ColumnName] == DBNull.Value ? string.Empty : row.SYMBOL;
                    if (dcBoards.ContainsKey(schem))
                    {
                        if (!dcBoards[schem].ContainsKey(cdvo))
                        {
                            dcBoards[schem].Add(cdvo, new FieldItem(symbol, color));
                        }
                    }
                    else
                    {
                        Dictionary<int, FieldItem> dc = new Dictionary<int, FieldItem>(); 
                        dc.Add(cdvo, new FieldItem(symbol, color));
                        dcBoards.Add(schem, dc);
                    }
                }
            }
            return dcBoards;
        }

        /// <summary>
        /// Одержати умовні позначення табеля по таблиці
        /// </summary>
        public Dictionary<int, Dictionary<int, FieldItem>> GetBrdView(PayData.Boards.BOARDVIEWDataTable tab_brd)
        {
            // Uses the given table; the scheme argument 0 matters only when the table is null.
            return this.GetBrdView(tab_brd, 0);
        }

        /// <summary>
        /// Одержати умовні позначення табеля по формі
        /// </summary>
        public Dictionary<int, Dictionary<int, FieldItem>> GetBrdView(int scheme)
        {
            // Passes no table, so the settings are loaded from the server for this form.
            return this.GetBrdView(null, scheme);
        }
    }
}
