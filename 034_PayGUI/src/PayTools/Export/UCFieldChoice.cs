/*
 * A user control for choosing which fields a scheme contains, editing their export attributes and
 * setting their order. Candidate fields come from GetSysFields, which merges the fields of every
 * scheme that GetSchemeExp(-1, 0) returns, keyed by field number, and shows them as items in one
 * list view per explorer-bar group. The chosen fields of each loaded scheme live in dcFields, and
 * the current scheme's fields are copied into TabFields, which the grid shows through bindFld.
 * Each add, delete, edit or move updates both the grid row and the dcFields entry and sets a
 * status (0 none, 1 insert, 2 update, 3 delete) that SaveFields later turns into database calls.
 * Load builds the groups and dcSysFields, so if Init runs first, SetView skips coloring the list
 * items. Changes are written when the Validated event calls SaveScFields, which also stores the
 * grid order as Col_group.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Infragistics.Shared;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using PayInterface.Envr;
using PayInterface;
using PayGUI.PayEnv;
using System.Data.Common;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using Common.UI;
using static PayData.View;
namespace PayGUI.PayTools.Export
{
    /// <summary>
    /// Выбор полей для отображения
    /// </summary>
    public partial class UCFieldChoice : UserControl
    {
        /// <summary>
        /// Scheme rows that InitView loads for the current firm, scheme type and scheme; GetFields
        /// loads the fields of every row with a CODE.
        /// </summary>
        public SCHEMEEXPDataTable TabSchemes = null;
        /// <summary>
        /// Grid table for the current scheme's fields, created anew by InitTabFields on each
        /// InitView and refilled by BuildFields; rows marked 3 stay in it until DelFld's
        /// AcceptChanges or a rebuild, but bindFld's filter hides them.
        /// </summary>
        public SCHEMEEXPFLDDataTable TabFields = null;
        /// <summary>
        /// Binds TabFields to the grid under the filter ISCHANGE &lt; 3; its Position is a row
        /// index in that filtered view and drives the arrow buttons and the insert point of AddFld.
        /// </summary>
        private BindingSource bindFld = null;
        /// <summary>
        /// The scheme being edited; its scheme code selects the dcFields entry that the grid,
        /// sorting and saving work on.
        /// </summary>
        private ScExpItem _Scheme = null;
        /// <summary>
        /// Fields per scheme code, keyed by field number. Each item's Ischange holds the pending
        /// database action run by SaveFields: 0 none, 1 insert, 2 update, 3 delete; getField treats
        /// entries marked 3 as absent.
        /// </summary>
        public Dictionary<long,Dictionary<int, FldExpItem>> dcFields = null;
        /// <summary>
        /// Every field that can be chosen, keyed by field number and built on Load; it fills the
        /// list views and supplies the standard export types that ValidFields compares against.
        /// </summary>
        public Dictionary<int, FldExpItem> dcSysFields = null;

        /// <summary>
        /// Captions of the scheme parts; Load makes one explorer-bar group for each entry.
        /// </summary>
        Dictionary<SchemeParts, string> lstPart = null;
        /// <summary>
        /// Export type labels that fill the EXP_TYPE drop-down in SetView.
        /// </summary>
        Dictionary<TExpDbfType, string> lstType = null;
        
        /// <summary>
        /// Wires handlers, menus, tooltips and button images only; Load fills the field lists and
        /// Init loads a scheme, so no data exists until both have run.
        /// </summary>
        public UCFieldChoice()
        {
            InitializeComponent();
            
            _Scheme = new ScExpItem();
            lstPart = Env.Instance().Unit.GetSchemeParts();
            lstType = GetDbfType();
            
            bindFld = new BindingSource();
            // Every change of the current grid row re-evaluates which arrow buttons are shown.
            bindFld.PositionChanged += bindFld_PositionChanged;
            
            // Load builds the list views and binds the grid; Validated saves pending field changes
            // whenever focus leaves the control after validation.
            Load += UCFieldChoice_Load;
            this.Validated += UCFieldChoice_Validated;

            uebFldGrp.CreationFilter = new EvreTix.Utl.ExplorerBarCrtFltr(0);
            this.uebFldGrp.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.uebFldGrp_ActiveGroupChanged);
            // Each control gets its own menu instance from getCMFields; a menu already assigned is
            // kept.
            if (uebFldGrp.ContextMenuStrip == null)
            {
                uebFldGrp.ContextMenuStrip = getCMFields();
            }
            if (ugFldView.ContextMenuStrip == null)
            {
                ugFldView.ContextMenuStrip = getCMFields();
            }
            // Header clicks select instead of sorting, so grid rows keep the order of the bound
            // view; the move methods index ugFldView.Rows with bindFld.Position and rely on that
            // match.
            ugFldView.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            ugFldView.DisplayLayout.Override.SelectTypeCol = SelectType.None;

            // BeforeExitEditMode validates each edited cell and copies the row's export attributes
            // into dcFields.
            ugFldView.CellChange += ugFldView_CellChange;
            ugFldView.BeforeExitEditMode += ugFldView_BeforeExitEditMode;
                        
            ubAddFld.Click += ubAddFld_Click;
            ubDelFld.Click += ubDelFld_Click;
            ubMoveUp.Click += ubMoveUp_Click;
            ubMoveDown.Click += ubMoveDown_Click;

            // The tooltips name Ctrl shortcuts; Ctrl+Insert and Ctrl+Delete are handled in the
            // list views' KeyDown and also set on the context menu items.
            System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
            ToolTip1.AutoPopDelay = 2500;
            ToolTip1.InitialDelay = 1000;
            ToolTip1.ReshowDelay = 500;
            ToolTip1.ShowAlways = true;

            ToolTip1.SetToolTip(ubAddFld, "Додати поля до схеми відображення (Ctrl+Ins)");
            ToolTip1.SetToolTip(ubDelFld, "Видалити поля із схеми відображення (Ctrl+Del)");
            ToolTip1.SetToolTip(ubMoveUp, "Змінити порядок поля відносно початку (Ctrl+Home)");
            ToolTip1.SetToolTip(ubMoveDown, "Змінити порядок поля відносно кінця (Ctrl+End)");

            ubMoveUp.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar","move_up",36);
            ubMoveUp.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_up_Fill", 36);
            ubMoveDown.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_down", 36);
            ubMoveDown.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_down_Fill", 36);
            ubAddFld.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right", 36);
            ubAddFld.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right_Fill", 36);
            ubDelFld.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left", 36);
            ubDelFld.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left_Fill", 36);
            PayUi.UpdateFldToolsLayout(upUpDown,new[] { ubMoveUp, ubMoveDown });
            PayUi.UpdateFldToolsLayout(upFldTools, new[] { ubAddFld, ubDelFld });
        }

        //Инициализация данных схемы
        public void Init(ScExpItem scheme)
        {
            // Takes the given scheme object as it is and reloads schemes, fields and grid for it.
            _Scheme = scheme;
            InitView();
        }
        /// <summary>
        /// Copies the scheme row into the existing _Scheme object, turning DBNull into 0 or an
        /// empty string so the typed accessors are never read on null, then reloads the view.
        /// </summary>
        public void Init(SCHEMEEXPRow row)
        {
            SCHEMEEXPDataTable tab = row.Table as SCHEMEEXPDataTable;
            _Scheme.scheme = (row[tab.CODEColumn.ColumnName] == DBNull.Value ? 0 : row.CODE); //id
            _Scheme.sc_type = (row[tab.SC_TYPEColumn.ColumnName] == DBNull.Value ? (short)0 : row.SC_TYPE); //тип схемы (0-отображение,1-экспорт,2-импорт)
            _Scheme.name = (row[tab.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME); //Название схемы
            _Scheme.exp_folder = (row[tab.EXP_FOLDERColumn.ColumnName] == DBNull.Value ? string.Empty : row.EXP_FOLDER); //путь где находится шаблон схемы
            _Scheme.exp_file = (row[tab.EXP_FILEColumn.ColumnName] == DBNull.Value ? string.Empty : row.EXP_FILE); //имя шаблона
            _Scheme.file_type = (row[tab.FILE_TYPEColumn.ColumnName] == DBNull.Value ? (short)0 : row.FILE_TYPE); //тип файла
            _Scheme.vo_num = (row[tab.VO_NUMColumn.ColumnName] == DBNull.Value ? 0 : row.VO_NUM); //вид обработки
            _Scheme.bank = (row[tab.BANKColumn.ColumnName] == DBNull.Value ? 0 : row.BANK); //код банка

            InitView();
        }

        /// <summary>
        /// Инициализация данных выбора полей
        /// </summary>
        private void UCFieldChoice_Load(object sender, EventArgs e)
        {
            // Must come first: BuildSysFields and setPartSort below read dcSysFields, which stays
            // null until this query through IPayUni has run.
            dcSysFields = GetSysFields();
           
            var grp = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            uebFldGrp.Groups.Clear();
            UltraListView ulv;
            UltraExplorerBarGroup g;
            // One group per scheme part, each holding a single list view; all later code reaches
            // the list as Container.Controls[0], so nothing else may be placed first in a group
            // container.
            foreach (var gr in lstPart)
            {
                // The group key is the part's integer value as text, e.g. part 2 gives key "2",
                // which BuildSysFields and setPartSort look up through Part_sort.ToString().
                g = uebFldGrp.Groups.Add(((int)gr.Key).ToString(), gr.Value);
                
                // Items are keyed by the field number as text, which AddFld parses back and
                // getItem searches for; extended selection lets several fields be added at once.
                ulv = new UltraListView { Name = "ulvFld" + gr.Key.ToString(), Dock = DockStyle.Fill };
                ulv.ViewSettingsList.MultiColumn = false;
                ulv.ItemSettings.SelectionType = SelectionType.Extended;
                ulv.View = UltraListViewStyle.List;
                ulv.ItemSettings.HideSelection = false;
                ulv.ItemActivated += ulvFld_ItemActivated;
                ulv.KeyDown += ulvFld_KeyDown;
                ulv.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
                ulv.SubItemColumns.Add("MainCol");
                ulv.SubItemColumns[0].Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
                g.Container.Controls.Add(ulv);
            }

            // Rows marked 3 stay in the table but disappear from the grid; the grid is bound to
            // bindFld rather than to the table so this filter and Position apply.
            bindFld.Filter = "ISCHANGE < 3";
            ugFldView.DataSource = bindFld;
            
            // Fills the lists from dcSysFields; setPartSort then hides the groups that got no
            // field and activates the first group.
            BuildSysFields(uebFldGrp);
            //Показать закладки, содержащие поля схем
            setPartSort(uebFldGrp, dcSysFields);
        }

        

        /// <summary>
        /// Поиск активной позиции в списке
        /// </summary>
        private void uebFldGrp_ActiveGroupChanged(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
        {
            // When a group with items opens and has no active item, its first item becomes active
            // and selected, provided nothing is selected yet, so Ctrl+Insert has a target.
            if ((e.Group.Container.Controls[0] as UltraListView).Items.Count > 0 && (e.Group.Container.Controls[0] as UltraListView).ActiveItem == null)
            {
                setAltActiveItem(e.Group);
            }
        }
        #region Эвенты списка  полей

        private void ulvFld_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
        }

        /// <summary>
        /// Обработка горячих клавиш
        /// </summary>
        private void ulvFld_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 45 is Keys.Insert. Both shortcuts run the same code as the arrow buttons;
            // Ctrl+Delete acts on the cells selected in the grid, not on the list items.
            if (e.Control && e.KeyValue == 45) // Ctrl+Insert //  добавить поля
            {
                AddFld();
            }
            if (e.Control && e.KeyCode == Keys.Delete) // Ctrl+Delete //  удалить поля
            {
                DelFld();
            }
        }
        #endregion
        #region Методы обмена информацией с обрабатываемыми объектами

        /// <summary>
        /// Сохранить поля описания схемы при выходе из контрола
        /// </summary>
        private void UCFieldChoice_Validated(object sender, EventArgs e)
        {
            // Runs each time focus leaves the control after validation, so pending inserts,
            // updates, deletes and the grid order are written every time.
            SaveScFields();
        }

        /// <summary>
        /// Получить коды выбранных объектов
        /// </summary>
        public List<long> GetSchemeCD(DataTable tab)
        {
            // Each non-null CODE goes through its text and int.Parse before being widened to long,
            // so a code outside the int range throws here.
            return tab.Rows.Cast<DataRow>().Where(row => row["CODE"] != DBNull.Value).Select(row => int.Parse(row["CODE"].ToString())).Select(dummy => (long)dummy).ToList();
        }

        /// <summary>
        /// Candidate fields come from all schemes returned by GetSchemeExp(-1, 0), with one field
        /// query per scheme; a row that fails to convert is skipped by the empty catch.
        /// </summary>
        public Dictionary<int, FldExpItem> GetSysFields()
        {
            Dictionary<int, FldExpItem> dcSysFields = new Dictionary<int, FldExpItem>();
            IPayUni uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            SCHEMEEXPDataTable tab = uni.GetSchemeExp(-1, 0);
            foreach (SCHEMEEXPRow row in tab.Rows)
            {
                if (row[tab.CODEColumn.ColumnName] != DBNull.Value)
                {
                    SCHEMEEXPFLDDataTable tabfld = uni.GetSchemeExpFld(row.CODE);
                    foreach (SCHEMEEXPFLDRow fldrow in tabfld.Rows)
                    {
                        try
                        {
                            // Rows without CODE, SCHEME_ID, PART_SORT or NUM are skipped, since
                            // RowToItem reads CODE without a null check and NUM and PART_SORT key
                            // the lists and groups.
                            if (fldrow[tabfld.CODEColumn.ColumnName] == DBNull.Value || fldrow[tabfld.SCHEME_IDColumn.ColumnName] == DBNull.Value
                                || fldrow[tabfld.PART_SORTColumn.ColumnName] == DBNull.Value || fldrow[tabfld.NUMColumn.ColumnName] == DBNull.Value)
                                continue;
                            // The first row met for a field number wins; rows with that number
                            // from later schemes are ignored.
                            if (!dcSysFields.ContainsKey(fldrow.NUM))
                            {
                                dcSysFields.Add(fldrow.NUM, RowToItem(fldrow));
                            }
                        }
                        catch { }
                    }
                }
            }
            return dcSysFields;
        }
        /// <summary>
        /// Converts a typed field row into an item, mapping DBNull to 0, an empty string or false.
        /// CODE is read directly, so callers must filter null codes; Ischange is not set here, and
        /// MoveUp and MoveDown copy it from the row themselves.
        /// </summary>
        public FldExpItem RowToItem(SCHEMEEXPFLDRow row)
        {
            FldExpItem fld = new FldExpItem();
            // A null row gives a default item instead of an exception.
            if (row == null) return fld;
            SCHEMEEXPFLDDataTable tabfld = row.Table as SCHEMEEXPFLDDataTable;

            fld.Code = row.CODE;
            fld.Scheme = row[tabfld.SCHEME_IDColumn.ColumnName] == DBNull.Value ? 0 : row.SCHEME_ID;
            fld.Part_sort = row[tabfld.PART_SORTColumn.ColumnName] == DBNull.Value ? (short)0 : row.PART_SORT; //Закладка
            fld.Tab = row[tabfld.TABColumn.ColumnName] == DBNull.Value ? string.Empty : row.TAB; //Таблица
            fld.Num = row[tabfld.NUMColumn.ColumnName] == DBNull.Value ? 0 : row.NUM; //numeric -номер поля с таблице
            fld.Name = row[tabfld.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME; //Название поля в таблице
            fld.Col_src = row[tabfld.COL_SRCColumn.ColumnName] == DBNull.Value ? string.Empty : row.COL_SRC; //Системное название поля в таблице
            fld.Col_sys = row[tabfld.COL_SYSColumn.ColumnName] != DBNull.Value && row.COL_SYS; //Характер поля в таблице 0-поле не является системным;1-системное поле
            fld.Col_group = row[tabfld.COL_GROUPColumn.ColumnName] == DBNull.Value ? 0 : row.COL_GROUP; //Позиция группирования
            fld.Exp_src = row[tabfld.EXP_SRCColumn.ColumnName] == DBNull.Value ? string.Empty : row.EXP_SRC; //Поле экспорта
            fld.Exp_len = row[tabfld.EXP_LENColumn.ColumnName] == DBNull.Value ? 0 : row.EXP_LEN; // Длина поля
            fld.Exp_type = row[tabfld.EXP_TYPEColumn.ColumnName] == DBNull.Value ? (short)0 : row.EXP_TYPE; //тип поля экспорта (0-Алфавитный,1-Целый,2-Вещественный) xlsx,doc,xml,html(Алфавитный,Целый,Вещественный),dbf(С,N,I,D,М,L)
            fld.Exp_dec = row[tabfld.EXP_DECColumn.ColumnName] == DBNull.Value ? 0 : row.EXP_DEC; // Кол-во цифр после десятичной запятой для типа 2
            fld.Fix_val = row[tabfld.VALColumn.ColumnName] == DBNull.Value ? string.Empty : row.VAL; // Постоянное значение поля

            return fld;
        }
        /// <summary>
        /// Appends a row built from the item and accepts changes, so the row ends Unchanged and a
        /// later Delete marks it rather than removing it at once. A null table returns silently.
        /// </summary>
        private void ItemToRow(SCHEMEEXPFLDDataTable tab_fld, FldExpItem fld)
        {
            if (tab_fld == null) return;
            SCHEMEEXPFLDRow row = tab_fld.NewRow() as SCHEMEEXPFLDRow;

            row.CODE = fld.Code;
            row.SCHEME_ID = fld.Scheme;
            row.PART_SORT = fld.Part_sort; //Закладка
            row.NUM = fld.Num; //NUMERIC -- Номер поля в таблице
            row.NAME = fld.Name; //Название поля в таблице
            row.TAB = fld.Tab; //Таблица
            row.COL_SRC = fld.Col_src; //Системное название поля в таблице
            row.COL_SYS = fld.Col_sys; //Характер поля в таблице  0-поле не является системным;1-системное поле
            row.COL_GROUP = fld.Col_group; //Позиция группирования -поле по которому осуществляется подыгрыш в отчете
            row.EXP_SRC = fld.Exp_src; //Поле экспорта
            row.EXP_TYPE = fld.Exp_type; //Тип поля экспорта (0-Алфавитный,1-Целый,2-Вещественный) xlsx,doc,xml,html(Алфавитный,Целый,Вещественный),dbf(С,N,I,D,М,L)
            row.EXP_LEN = fld.Exp_len; //Длина поля
            row.EXP_DEC = fld.Exp_dec; //Кол-во цифр после десятичной запятой для типа 2
            row.VAL = fld.Fix_val; //Постоянное значение поля
            row.ISCHANGE = fld.Ischange;

            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }
        /// <summary>
        /// Overwrites an existing row with the item, ISCHANGE included, and accepts changes on the
        /// whole table; the move methods use it to write back the saved neighbor.
        /// </summary>
        public void ItemToRow(SCHEMEEXPFLDRow row, FldExpItem fld)
        {
            if (row == null) return;

            row.CODE = fld.Code;
            row.SCHEME_ID = fld.Scheme;
            row.PART_SORT = fld.Part_sort; //Закладка
            row.NUM = fld.Num; //NUMERIC -- Номер поля в таблице
            row.NAME = fld.Name; //Название поля в таблице
            row.TAB = fld.Tab; //Таблица
            row.COL_SRC = fld.Col_src; //Системное название поля в таблице
            row.COL_SYS = fld.Col_sys; //Характер поля в таблице  0-поле не является системным;1-системное поле
            row.COL_GROUP = fld.Col_group; //Позиция группирования -поле по которому осуществляется подыгрыш в отчете
            row.EXP_SRC = fld.Exp_src; //Поле экспорта
            row.EXP_TYPE = fld.Exp_type; //Тип поля экспорта (0-Алфавитный,1-Целый,2-Вещественный) xlsx,doc,xml,html(Алфавитный,Целый,Вещественный),dbf(С,N,I,D,М,L)
            row.EXP_LEN = fld.Exp_len; //Длина поля
            row.EXP_DEC = fld.Exp_dec; //Кол-во цифр после десятичной запятой для типа 2
            row.VAL = fld.Fix_val; //Постоянное значение поля
            row.ISCHANGE = fld.Ischange;

            row.Table.AcceptChanges();
        }
        /// <summary>
        /// Внести данные в объект отображения
        /// </summary>
        private void ItemToRow(BindingSource bind, FldExpItem fld, short ischange)
        {
            if (bind == null) return;

            // AddNew creates the row through the binding source's view; adding it to the table
            // below makes it part of TabFields.
            SCHEMEEXPFLDRow row = (bind.AddNew() as DataRowView).Row as SCHEMEEXPFLDRow;

            row.CODE = fld.Code;
            row.SCHEME_ID = fld.Scheme;
            row.PART_SORT = fld.Part_sort; //Закладка
            row.NUM = fld.Num; //NUMERIC -- Номер поля в таблице
            row.NAME = fld.Name; //Название поля в таблице
            row.TAB = fld.Tab; //Таблица
            row.COL_SRC = fld.Col_src; //Системное название поля в таблице
            row.COL_SYS = fld.Col_sys; //Характер поля в таблице  0-поле не является системным;1-системное поле
            row.COL_GROUP = fld.Col_group; //Позиция группирования -поле по которому осуществляется подыгрыш в отчете
            row.EXP_SRC = fld.Exp_src; //Поле экспорта
            row.EXP_TYPE = fld.Exp_type; //Тип поля экспорта (0-Алфавитный,1-Целый,2-Вещественный) xlsx,doc,xml,html(Алфавитный,Целый,Вещественный),dbf(С,N,I,D,М,L)
            row.EXP_LEN = fld.Exp_len; //Длина поля
            row.EXP_DEC = fld.Exp_dec; //Кол-во цифр после десятичной запятой для типа 2
            row.VAL = fld.Fix_val; //Постоянное значение поля
            // -1 keeps the item's own status; any other value overrides it, e.g. 3 writes a row
            // the filter hides.
            row.ISCHANGE = ischange == -1 ? fld.Ischange : ischange;

            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }
        /// <summary>
        /// Keeps the item's own Ischange by passing -1.
        /// </summary>
        private void ItemToRow(BindingSource bind, FldExpItem fld)
        {
            ItemToRow(bind, fld, -1);
        }
        /// <summary>
        /// Like the BindingSource overload of ItemToRow, but pos picks the place in the table's
        /// Rows: -1 appends, any other value inserts at that index. AddFld passes bindFld.Position,
        /// which is -1 while the grid is empty, so the first field is appended.
        /// </summary>
        private void InsRow(BindingSource bind, FldExpItem fld, int pos)
        {
            if (bind == null) return;

            SCHEMEEXPFLDRow row = (bind.AddNew() as DataRowView).Row as SCHEMEEXPFLDRow;
            
            row.CODE = fld.Code;
            row.SCHEME_ID = fld.Scheme;
            row.PART_SORT = fld.Part_sort; //Закладка
            row.NUM = fld.Num; //NUMERIC -- Номер поля в таблице
            row.NAME = fld.Name; //Название поля в таблице
            row.TAB = fld.Tab; //Таблица
            row.COL_SRC = fld.Col_src; //Системное название поля в таблице
            row.COL_SYS = fld.Col_sys; //Характер поля в таблице  0-поле не является системным;1-системное поле
            row.COL_GROUP = fld.Col_group; //Позиция группирования -поле по которому осуществляется подыгрыш в отчете
            row.EXP_SRC = fld.Exp_src; //Поле экспорта
            row.EXP_TYPE = fld.Exp_type; //Тип поля экспорта (0-Алфавитный,1-Целый,2-Вещественный) xlsx,doc,xml,html(Алфавитный,Целый,Вещественный),dbf(С,N,I,D,М,L)
            row.EXP_LEN = fld.Exp_len; //Длина поля
            row.EXP_DEC = fld.Exp_dec; //Кол-во цифр после десятичной запятой для типа 2
            row.VAL = fld.Fix_val; //Постоянное значение поля
            row.ISCHANGE = fld.Ischange;
            if (pos == -1)
            {
                row.Table.Rows.Add(row);
            }
            else
            {
                row.Table.Rows.InsertAt(row, pos);
            }
            
            row.Table.AcceptChanges();
        }
        #endregion
        #region Методы внутренней работы
        /// <summary>
        /// Returns a new map from each export type to its display label; BeforeExitEditMode looks
        /// labels up in reverse and ValidFields prints them, so each label must stay unique.
        /// </summary>
        public Dictionary<TExpDbfType, string> GetDbfType()
        {
            return new Dictionary<TExpDbfType, string>{
                {TExpDbfType.TE_L,"(L)Логічний"},
                {TExpDbfType.TE_C,"(C)Строка"},
                {TExpDbfType.TE_D,"(D)Дата"},
                {TExpDbfType.TE_I,"(I)Число"},
                {TExpDbfType.TE_M,"(M)Memo"},
                {TExpDbfType.TE_N,"(N)Число"}
            };
        }
        /// <summary>
        /// Returns null for numbers that are not candidate fields; throws if called before Load has
        /// filled dcSysFields.
        /// </summary>
        public FldExpItem GetSysField(int num)
        {
            return dcSysFields.ContainsKey(num) ? dcSysFields[num] : null;
        }
        /// <summary>
        /// Returns the entry only if it exists and is not pending delete, so entries marked 3 count
        /// as absent for adding, updating, deleting and coloring.
        /// </summary>
        private FldExpItem getField(long scheme, int num)
        {
            return dcFields.ContainsKey(scheme) && dcFields[scheme].ContainsKey(num) && dcFields[scheme][num].Ischange != 3 ? dcFields[scheme][num] : null;
        }
        /// <summary>
        /// Merges a field into an existing scheme dictionary and sets its status; does nothing when
        /// the scheme has no dictionary yet, which createField handles.
        /// </summary>
        private void addField(long scheme, FldExpItem fld)
        {
            if (dcFields.ContainsKey(scheme))
            {
                FldExpItem add = new FldExpItem(fld);
                add.Scheme = scheme;

                if (dcFields[scheme].ContainsKey(fld.Num))
                {
                    // Re-adding a field that is pending delete revives the existing entry: Code
                    // and Name are kept, the other attributes come from the copy and the status
                    // becomes 2, so saving updates the stored row instead of inserting another.
                    // Example: field 7 stored with code 40, deleted, then re-added keeps code 40
                    // with status 2.
                    if (dcFields[scheme][fld.Num].Ischange == 3)
                    {
                        dcFields[scheme][fld.Num].Tab = add.Tab;
                        dcFields[scheme][fld.Num].Part_sort = add.Part_sort;
                        dcFields[scheme][fld.Num].Col_src = add.Col_src;
                        dcFields[scheme][fld.Num].Col_sys = add.Col_sys;
                        dcFields[scheme][fld.Num].Col_group = add.Col_group;
                        
                        dcFields[scheme][fld.Num].Exp_src = add.Exp_src;
                        dcFields[scheme][fld.Num].Exp_type = add.Exp_type;
                        dcFields[scheme][fld.Num].Exp_len = add.Exp_len;
                        dcFields[scheme][fld.Num].Exp_dec = add.Exp_dec;
                        dcFields[scheme][fld.Num].Fix_val = add.Fix_val;
                        dcFields[scheme][fld.Num].Ischange = 2;
                    }
                    else
                    {
                        // A live entry is replaced by the copy; a copy with status 0 is raised to
                        // 2, while status 1 stays an insert.
                        dcFields[scheme][fld.Num] = add;
                        
                        if (dcFields[scheme][fld.Num].Ischange == 0)
                        {
                            dcFields[scheme][fld.Num].Ischange = 2;
                        }
                    }
                }
                else
                {
                    // Unknown field numbers become inserts.
                    add.Ischange = 1;
                    dcFields[scheme].Add(fld.Num, add);
                }
            }
        }
        /// <summary>
        /// Like addField, but creates the scheme's dictionary when it is missing, with the copy
        /// marked as an insert.
        /// </summary>
        private void createField(long scheme, FldExpItem fld)
        {
            if (dcFields.ContainsKey(scheme))
                addField(scheme, fld);
            else
            {
                FldExpItem add = new FldExpItem(fld);
                add.Scheme = scheme;
                add.Ischange = 1;

                Dictionary<int, FldExpItem> dcFld = new Dictionary<int, FldExpItem> { { fld.Num, add } };
                dcFields.Add(scheme, dcFld);
            }
        }
        /// <summary>
        /// Writes the editable export attributes into the live entry and returns when the field is
        /// absent or pending delete. A saved entry (0) becomes an update; a new one (1) stays an
        /// insert.
        /// </summary>
        public void UpdField(long scheme, int num, string exp_src, short exp_type, int exp_len, int exp_dec, int col_group, string fix_val)
        {
            FldExpItem fld = getField(scheme, num);
            if (fld == null) return;
            fld.Exp_src = exp_src;
            fld.Exp_type = exp_type;
            fld.Exp_len = exp_len;
            fld.Exp_dec = exp_dec;
            fld.Col_group = col_group;
            fld.Fix_val = fix_val;
            if (fld.Ischange == 0)
            {
                fld.Ischange = 2;
            }
        }
        /// <summary>
        /// Marks a live entry for deletion; it stays in dcFields until SaveFields deletes it in the
        /// database and calls RemoveField.
        /// </summary>
        public void DelField(long scheme, int num)
        {
            FldExpItem fld = getField(scheme, num);
            if (fld == null) return;
            fld.Ischange = 3;
        }
        /// <summary>
        /// Drops an entry whatever its status, and drops the scheme's dictionary once it is empty,
        /// so ContainsKey checks then treat the scheme as having no fields.
        /// </summary>
        public void RemoveField(long scheme, int num)
        {
            FldExpItem fld = null;
            if (dcFields.ContainsKey(scheme) && dcFields[scheme].ContainsKey(num))
            {
                fld = dcFields[scheme][num];
            }
            if (fld == null) return;

            dcFields[scheme].Remove(num);
            if (dcFields[scheme].Count == 0)
            {
                dcFields.Remove(scheme);
            }
        }
        /// <summary>
        /// Adds one item per candidate field to the group keyed by its Part_sort; system fields are
        /// added but hidden. Needs the groups created in Load.
        /// </summary>
        public void BuildSysFields(UltraExplorerBar bar)
        {
            foreach (var fld in dcSysFields)
            {
                var ulv = ((bar.Groups[fld.Value.Part_sort.ToString()].Container.Controls[0] as UltraListView));
                var item = ulv.Items.Add(fld.Key.ToString(), fld.Value.Name);
                item.SubItems[0].Value = fld.Value.Name;
                if (fld.Value.Col_sys) item.Visible = false;
            }
        }
        /// <summary>
        /// Colors each candidate item blue when the scheme holds it live and resets the color
        /// otherwise. Returns while the bar has no groups, as when Init runs before Load, so
        /// dcSysFields is not read then.
        /// </summary>
        public void SetViewSysFields(UltraExplorerBar bar, long scheme)
        {
            if (bar.Groups.Count == 0) return;
            foreach (var fld in dcSysFields)
            {
                var ulvFld = ((bar.Groups[fld.Value.Part_sort.ToString()].Container.Controls[0] as UltraListView).Items[fld.Key.ToString()]);
                // Items missing from their group are skipped.
                if (ulvFld == null) continue;
                if (getField(scheme, fld.Key) == null)
                    SetColorSystemNode(ulvFld);
                else
                    SetColorNonSystemNode(ulvFld);
            }
        }
        /// <summary>
        /// Refills TabFields with the scheme's live fields ordered by Col_group and returns the
        /// emptied table when the scheme has none. Fields sharing a Col_group keep only the first
        /// met: groups 2, 1, 2 give two rows, group 1 then the first group-2 field.
        /// </summary>
        public SCHEMEEXPFLDDataTable BuildFields(long scheme)
        {
            TabFields.Rows.Clear();
            if (!dcFields.ContainsKey(scheme)) return TabFields;

            SortedDictionary<int, FldExpItem> sortFld = new SortedDictionary<int, FldExpItem>();
            foreach (var fld in dcFields[scheme])
            {
                if (fld.Value.Ischange != 3 && !sortFld.ContainsKey(fld.Value.Col_group))
                    sortFld.Add(fld.Value.Col_group, fld.Value);
            }
            foreach (var fld in sortFld)
            {
                ItemToRow(TabFields, fld.Value);
            }
            return TabFields;
        }
        /// <summary>
        /// Stores the grid order as Col_group: walks the table rows in order, gives each live field
        /// known to dcFields the next position from 1, sets pending deletes to 0 and turns saved
        /// entries into updates. Example: rows NUM 5 (status 0), 9 (status 3), 12 (status 1) give 5
        /// position 1 and status 2, 9 position 0, 12 position 2 still as insert.
        /// </summary>
        public void SaveFieldPos(long scheme, SCHEMEEXPFLDDataTable tab)
        {
            if (tab == null || dcFields == null) return;
            if (!dcFields.ContainsKey(scheme)) return;
            short pos = 1;
            int num;
            foreach (SCHEMEEXPFLDRow row in tab.Rows)
            {
                num = row[tab.NUMColumn.ColumnName] == DBNull.Value ? 0 : row.NUM;
                if (dcFields[scheme].ContainsKey(num))
                {
                    if (dcFields[scheme][num].Ischange == 3)
                    {
                        dcFields[scheme][num].Col_group = 0;
                    }
                    else
                    {
                        dcFields[scheme][num].Col_group = pos;
                        if (dcFields[scheme][num].Ischange == 0)
                        {
                            dcFields[scheme][num].Ischange = 2;
                        }
                        pos++;
                    }
                }
            }
        }
        /// <summary>
        /// Empties the grid table only; dcFields is untouched, so nothing is marked for deletion.
        /// </summary>
        public void ClearFields()
        {
                TabFields.Rows.Clear();
        }
        #endregion
        #region Методы с базой данных
        /// <summary>
        /// Получить список полей для отображения
        /// </summary>
        /// <returns>Список полей для отображения</returns>
        public Dictionary<long,Dictionary<int, FldExpItem>> GetFields(SCHEMEEXPDataTable tab)
        {
            // Loads the fields of all schemes in tab with one query and groups them by SCHEME_ID,
            // then NUM. This local dictionary hides the dcFields field; a second row with the same
            // NUM in one scheme makes Add throw, the catch skips it, and the first row wins.
            Dictionary<int, FldExpItem> dcFields = null;
            Dictionary<long, Dictionary<int, FldExpItem>> _dcFlds = new Dictionary<long,Dictionary<int,FldExpItem>>();
            SCHEMEEXPFLDDataTable tabFields = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).GetSchemeExpFld(GetSchemeCD(tab));
            foreach (SCHEMEEXPFLDRow row in tabFields.Rows)
            {
                try
                {
                    if (row[tabFields.CODEColumn.ColumnName] == DBNull.Value || row[tabFields.SCHEME_IDColumn.ColumnName] == DBNull.Value
                               || row[tabFields.PART_SORTColumn.ColumnName] == DBNull.Value || row[tabFields.NUMColumn.ColumnName] == DBNull.Value)
                        continue;
                    if (_dcFlds.ContainsKey(row.SCHEME_ID))
                        dcFields = _dcFlds[row.SCHEME_ID];
                    else
                    {
                        dcFields = new Dictionary<int, FldExpItem>();
                        _dcFlds.Add(row.SCHEME_ID, dcFields);
                    }
                    dcFields.Add(row.NUM, RowToItem(row));
                }
                catch { }
            }
            return _dcFlds;
        }

        /// <summary>
        /// Добавление поля
        /// </summary>
        /// <param name="num">Номер поля для добавления</param>
        public void AddField(BindingSource bind, int pos, long scheme, int num)
        {
            // Only candidate fields can be added, and only when the scheme does not already hold
            // them live.
            FldExpItem fld = GetSysField(num);
            if (fld == null) return;            
            if (getField(scheme, num) == null)
            {
                // Code 0 because no database row exists yet; SaveFields stores the code returned
                // by the insert.
                FldExpItem add = new FldExpItem(fld);
                add.Code = 0;
                add.Scheme = scheme;
                add.Ischange = 1;

                // The grid row and the entry are written separately: if the entry was pending
                // delete, createField revives it as status 2 while the grid row keeps 1, the case
                // DelFld checks for.
                InsRow(bind, add, pos);
                createField(scheme, add);
            }
        }
        /// <summary>
        /// Copies the live fields of one scheme into another as inserts with Code 0; pending
        /// deletes are not copied, and nothing reaches the database until SaveFields.
        /// </summary>
        public void CopyFields(long old_sc, long new_sc)
        {
            if (dcFields.ContainsKey(old_sc))
            {
                FldExpItem add;
                foreach (var fld in dcFields[old_sc])
                {
                    if (fld.Value.Ischange != 3)
                    {
                        add = new FldExpItem(fld.Value);
                        add.Code = 0;
                        add.Scheme = new_sc;
                        add.Ischange = 1;
                        createField(new_sc, add);
                    }
                }
            }
        }
        /// <summary>
        /// Runs each entry's pending action against the database and resets its status; exceptions
        /// from the IPayUni calls reach the caller.
        /// </summary>
        public void SaveFields()
        {
            if (dcFields == null) return;

            IPayUni uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            // Both loops walk snapshots because RemoveField removes entries, and possibly whole
            // schemes, while they run.
            foreach (var scheme in dcFields.ToList())
            {
                foreach (var fld in scheme.Value.ToList())
                {
                    if (fld.Value.Ischange == 0) continue;
                    switch (fld.Value.Ischange)
                    {
                        // Insert: the returned code is kept on the entry so later updates and
                        // deletes can address the stored row.
                        case 1:
                            fld.Value.Code = uni.AddSchemeExpFld(fld.Value.Scheme, fld.Value.Tab, fld.Value.Num, fld.Value.Name, fld.Value.Col_src,
                                fld.Value.Exp_src, fld.Value.Exp_type, fld.Value.Exp_len, fld.Value.Exp_dec, fld.Value.Part_sort, fld.Value.Col_sys,
                                fld.Value.Col_group, fld.Value.Fix_val);
                            fld.Value.Ischange = 0;
                            break;
                        // An update sends only the export attributes, Col_group and fixed value;
                        // an entry with Code 0 first gets its code by scheme and field number.
                        case 2:
                            if (fld.Value.Code == 0)
                            {
                                fld.Value.Code = uni.GetSchemeExpFld(fld.Value.Scheme, fld.Value.Num);
                            }
                            uni.UpdSchemeExpFld(fld.Value.Code, fld.Value.Exp_src, fld.Value.Exp_type, fld.Value.Exp_len, fld.Value.Exp_dec, fld.Value.Col_group, fld.Value.Fix_val);
                            fld.Value.Ischange = 0;
                            break;
                        // Delete: after DelSchemeExp the entry leaves dcFields, and so does its
                        // scheme if it was the last.
                        case 3:
                            uni.DelSchemeExp(fld.Value.Code, false);
                            RemoveField(fld.Value.Scheme, fld.Value.Num);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Удаление полей схемы
        /// </summary>
        /// <param name="sc_code">код схемы</param>
        /// При необходимости реально удаляет позиции с БД
        public void DelFields(long sc_code)
        {
            // Marks every entry of the scheme for deletion, unsaved inserts included; neither the
            // grid table nor the database is touched here.
            if (dcFields.ContainsKey(sc_code))
            {
                foreach (var fld in dcFields[sc_code])
                {
                    fld.Value.Ischange = 3;
                }
            }
        }
        #endregion
        #region Сортировка
        /// <summary>
        /// Сортировка схемы перед выходом из формы
        /// </summary>
        public void SortFields()
        {
            // Rebuilds the current scheme's dictionary in the order of the grid table's rows,
            // using new copies; entries whose number has no row are dropped, and two rows with the
            // same NUM make Add throw.
            SCHEMEEXPFLDDataTable tab = bindFld.DataSource as SCHEMEEXPFLDDataTable;
            if (tab == null) return;
            // Needs a bound table and the current scheme in dcFields; otherwise nothing changes.
            if (!dcFields.ContainsKey(_Scheme.scheme)) return;

            Dictionary<int, FldExpItem> dcSrtFld = new Dictionary<int, FldExpItem>();
            int num;
            foreach (SCHEMEEXPFLDRow row in tab.Rows)
            {
                num = row[tab.NUMColumn.ColumnName] == DBNull.Value ? 0 : row.NUM;
                if (dcFields[_Scheme.scheme].ContainsKey(num))
                {
                    dcSrtFld.Add(num, new FldExpItem(dcFields[_Scheme.scheme][num]));
                }
            }
            // The inner dictionary is cleared and refilled rather than replaced, so dcFields keeps
            // the same object for the scheme.
            dcFields[_Scheme.scheme].Clear();
            foreach (var fld in dcSrtFld)
            {
                dcFields[_Scheme.scheme].Add(fld.Key, new FldExpItem(fld.Value));
            }
        }
        #endregion
        #region Проверка соответствия формата поля на формат экспорта
        /// <summary>
        /// Проверка соответствия формата поля на формат экспорта
        /// </summary>
        public void ValidFields(long scheme)
        {
            // Collects each table row, hidden pending deletes included, whose export type differs
            // from the candidate with the same COL_SRC, compared without trailing spaces or case;
            // string-typed rows are not reported.
            string change = string.Empty;
            Dictionary<TExpDbfType, string> lstExpType = GetDbfType();
            
            foreach (SCHEMEEXPFLDRow row in (bindFld.DataSource as SCHEMEEXPFLDDataTable))
            {
                foreach (var fld in dcSysFields)
                {
                    if (fld.Value.Col_src.TrimEnd().ToUpper() == row.COL_SRC.TrimEnd().ToUpper()
                        && row.EXP_TYPE != (short)TExpDbfType.TE_C //Не проверяется для строкового типа
                          && fld.Value.Exp_type != row.EXP_TYPE) // Тип не совпадает со стандартным
                        change += string.Format("Поле \"{0}\" з {1} на {2}{3}", row.NAME.TrimEnd(), lstExpType[GetExpType(fld.Value.Exp_type)],
                                lstExpType[GetExpType(row.EXP_TYPE)], Environment.NewLine);
                }
            }
            // The user is asked only when a difference was found; No leaves the changed types as
            // they are.
            if (!string.IsNullOrEmpty(change) && MsgBox.Show(string.Format("Змінено стандартні типи даних полів: {0}{1}Може виникнути помилка конвертування.{0}Відновити типи даних?", Environment.NewLine, change), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                RecoverDataTypes(scheme);
        }

        /// <summary>
        /// Возвращает к типам стандартной схемы
        /// </summary>
        private void RecoverDataTypes(long scheme)
        {
            // Resets EXP_TYPE on every row matching a candidate by COL_SRC, string-typed rows
            // included, and writes the same type into dcFields; statuses are not changed.
            foreach (SCHEMEEXPFLDRow row in bindFld.DataSource as SCHEMEEXPFLDDataTable)
            {
                foreach (var fld in dcSysFields)
                {
                    if (fld.Value.Col_src.TrimEnd().ToUpper() == row.COL_SRC.TrimEnd().ToUpper())
                    {
                        if (fld.Value.Exp_type != row.EXP_TYPE)
                            row.EXP_TYPE = fld.Value.Exp_type;
                        // The dictionary is addressed by the candidate's number, fld.Key, not by
                        // the row's own NUM.
                        if ((new List<long>(dcFields.Keys).Contains(scheme)) && (new List<int>(dcFields[scheme].Keys).Contains(fld.Key)))
                        {
                            dcFields[scheme][fld.Key].Exp_type = fld.Value.Exp_type;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Преобразование числа в перечисляемый тип TExpDbfType
        /// </summary>
        /// <returns></returns>
        private TExpDbfType GetExpType(short exptype)
        {
            // Returns the enum value equal to exptype when it lies between TE_I and TE_L; any
            // other value becomes TE_C.
            for (var i = TExpDbfType.TE_I; i <= TExpDbfType.TE_L; i++)
			{
                if (exptype == (short)i) return i;
			}
            return TExpDbfType.TE_C;
        }
        #endregion
        #region Метод начального заполнения данных
        /// <summary>
        /// Загрузка данных отображения
        /// </summary>
        public void InitView()
        {
            // GetFields reads the TabSchemes loaded first, and SetView needs both dcFields and the
            // new TabFields, hence this order.
            IPayUni uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            // Every scheme row returned gets its fields loaded into dcFields, so dcFields can hold
            // more schemes than _Scheme.
            TabSchemes = uni.GetSchemeExp(Globals.CurrentFirm, _Scheme.sc_type, _Scheme.scheme);
            dcFields = GetFields(TabSchemes);
            InitTabFields();
            SetView();
        }

        private void InitTabFields()
        {
            // A new table each time, so the extended properties below can be added without
            // duplicate-key errors.
            TabFields = new SCHEMEEXPFLDDataTable();
            // Column hints kept as extended properties (readonly, invisible, alignment, width);
            // they must exist before SetView hands TabFields to SetViewGrid.
            TabFields.CODEColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.SCHEME_IDColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.NUMColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_SRCColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.COL_SYSColumn.ExtendedProperties.Add("readonly", 1);
            TabFields.ISCHANGEColumn.ExtendedProperties.Add("readonly", 1);
            //invisible
            TabFields.CODEColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.TABColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.NUMColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.SCHEME_IDColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_SRCColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_SYSColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.COL_GROUPColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.PART_SORTColumn.ExtendedProperties.Add("invisible", 1);
            TabFields.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);
            //Что-то еще
            TabFields.EXP_LENColumn.ExtendedProperties.Add("allign", HAlign.Right);
            TabFields.EXP_DECColumn.ExtendedProperties.Add("allign", HAlign.Right);

            TabFields.NAMEColumn.ExtendedProperties.Add("col_width", 120);
            TabFields.EXP_SRCColumn.ExtendedProperties.Add("col_width", 90);
            TabFields.EXP_TYPEColumn.ExtendedProperties.Add("col_width", 70);
            TabFields.EXP_LENColumn.ExtendedProperties.Add("col_width", 60);
            TabFields.EXP_DECColumn.ExtendedProperties.Add("col_width", 60);
            TabFields.VALColumn.ExtendedProperties.Add("col_width", 100);

            TabFields.EXP_TYPEColumn.Caption = "Тип\nданих";
            TabFields.EXP_DECColumn.Caption = "Кількість\nзнаків\nпісля коми";
        }
        /// <summary>
        /// Настройка отображения
        /// </summary>
        private void SetView()
        {
            // Binds the scheme's live fields, ordered by Col_group, before the grid layout is set
            // up.
            bindFld.DataSource = BuildFields(_Scheme.scheme);
            Env.Instance().EnvView.SetViewGrid(ugFldView, TabFields, 0, 3, AutoFitStyle.None);
            if (ugFldView.DisplayLayout.Bands[0].Columns.Exists(TabFields.EXP_TYPEColumn.ColumnName))
            {
                // EXP_TYPE becomes a drop-down storing each export type's integer value and
                // showing its lstType label; BeforeExitEditMode maps the shown text back to a
                // type.
                ugFldView.DisplayLayout.ValueLists.Clear();
                ugFldView.DisplayLayout.ValueLists.Add(TabFields.EXP_TYPEColumn.ColumnName);
                foreach (var type in lstType)
                {
                    ugFldView.DisplayLayout.ValueLists[TabFields.EXP_TYPEColumn.ColumnName].ValueListItems.Add((int)type.Key, type.Value);
                }
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_TYPEColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_TYPEColumn.ColumnName].ValueList = ugFldView.DisplayLayout.ValueLists[TabFields.EXP_TYPEColumn.ColumnName];
            }
            // Length must be a non-negative integer of at least 1; decimals below may be 0.
            if (ugFldView.DisplayLayout.Bands[0].Columns.Exists(TabFields.EXP_LENColumn.ColumnName))
            {
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_LENColumn.ColumnName].CellActivation = Activation.AllowEdit;
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_LENColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegative;
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_DECColumn.ColumnName].PromptChar = ' ';
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_LENColumn.ColumnName].MinValue = 1;
            }
            if (ugFldView.DisplayLayout.Bands[0].Columns.Exists(TabFields.EXP_DECColumn.ColumnName))
            {
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_DECColumn.ColumnName].CellActivation = Activation.AllowEdit;
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_DECColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegative;
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_DECColumn.ColumnName].PromptChar = ' ';
                ugFldView.DisplayLayout.Bands[0].Columns[TabFields.EXP_DECColumn.ColumnName].MinValue = 0;
            }
            
            
                        
            // Colors the list items for the loaded scheme, activates the first group and updates
            // the arrows.
            SetViewSysFields(uebFldGrp, _Scheme.scheme);
            setActiveGroup(this.uebFldGrp, 0);
            setArrow();
        }
        /// <summary>
        /// Установить активную закладку
        /// </summary>
        /// <param name="index"></param>
        private void setActiveGroup(UltraExplorerBar bar, int index)
        {
            // Ignores a null bar or an index outside the groups; otherwise activates and selects
            // the group and makes its first item the only selected one.
            if (bar == null) return;
            if (index < 0 || index >= bar.Groups.Count) return;

            bar.ActiveGroup = bar.Groups[index];
            bar.SelectedGroup = bar.Groups[index];

            if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0)
            {
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Clear();
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem = (bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0];
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Add((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0], true);
            }
        }       
        #endregion
        #region Визуальная отрисовка управляющих элементов
        /// <summary>
        /// Окраска элементов в основной схеме
        /// </summary>
        private void SetColorSystemNode(UltraListViewItem item)
        {
            // Color.Empty brings back the default text color, marking a field the scheme does not
            // hold.
            item.Appearance.ForeColor = System.Drawing.Color.Empty;
        }

        private void SetColorNonSystemNode(UltraListViewItem item)
        {
            // Blue marks a field the scheme holds live.
            item.Appearance.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Отображение закладок, которые содержат поля схем
        /// </summary>
        /// <param name="filds">коллекция полей схемы</param>
        private void setPartSort(UltraExplorerBar bar, Dictionary<int, FldExpItem> filds)
        {
            // Hides every group, shows those that received a candidate field, then activates the
            // first group and selects its first item.
            if (bar == null) return;
            foreach (var group in bar.Groups)
            {
                group.Visible = false;
            }
            foreach (var fld in dcSysFields)
            {
                if (bar.Groups.Exists(fld.Value.Part_sort.ToString()))
                    bar.Groups[fld.Value.Part_sort.ToString()].Visible = true;
            }               
            
            if (bar.Groups.Count <= 0) return;
            bar.ActiveGroup = bar.Groups[0];
            if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0)
            {
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Clear();
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem = (bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0];
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Add((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0], true);
            }
        }
        #endregion
        #region Операции с записями схемы
        /// <summary>
        /// Сохранение можифицированной схемы в данные
        /// </summary>
        public void SaveScFields()
        {
            // Saves in three steps: flush pending actions, ignoring errors; store the grid order
            // as Col_group; save again, letting errors reach the caller. After a successful first
            // pass every remaining entry has status 0, so SaveFieldPos turns each one still in the
            // grid into an update and the second pass writes its new position.
            try
            {
                SaveFields();
            }
            catch { }
            SaveFieldPos(_Scheme.scheme, bindFld.DataSource as SCHEMEEXPFLDDataTable);
            SaveFields();
        }
        /// <summary>
        /// Получить позицию в списке для системных полей по номеру поля
        /// </summary>
        /// <param name="key">Номер поля с таблице</param>
        /// <returns>Позиция в списке для системных полей по номеру поля</returns>
        private UltraListViewItem getItem(string key)
        {
            // Searches every group's list for an item with this key and returns the first found,
            // or null.
            return (from ultraListView in
                        (from grp in uebFldGrp.Groups.Cast<UltraExplorerBarGroup>() select (grp.Container.Controls[0] as UltraListView))
                    where ultraListView.Items.Exists(key) select ultraListView.Items[key]).FirstOrDefault();
        }
        /// <summary>
        /// Установить элемент как активный если необходимо
        /// </summary>
        /// <returns>Активный элемент</returns>
        private UltraListViewItem setAltActiveItem(UltraExplorerBarGroup group, int index)
        {
            // Acts only when the index is in range and the list has neither an active nor a
            // selected item; returns the item made active, else null.
            if ((group.Container.Controls[0] as UltraListView).Items.Count > index && (group.Container.Controls[0] as UltraListView).ActiveItem == null && (group.Container.Controls[0] as UltraListView).SelectedItems.Count == 0)
            {
                (group.Container.Controls[0] as UltraListView).ActiveItem = (group.Container.Controls[0] as UltraListView).Items[index];
                (group.Container.Controls[0] as UltraListView).SelectedItems.Add((group.Container.Controls[0] as UltraListView).Items[index], true);
                return (group.Container.Controls[0] as UltraListView).ActiveItem;
            }
            return null;
        }
        /// <summary>
        /// Установить элемент как активный если необходимо
        /// </summary>
        /// <returns>Активный элемент</returns>
        private UltraListViewItem setAltActiveItem(UltraExplorerBarGroup group)
        {
            return setAltActiveItem(group, 0);
        }
        /// <summary>
        /// Добавить выбранные поля
        /// </summary>
        public void AddFld()
        {
            // Adds each item selected in the open group's list at the grid's current position,
            // parsing the item key back to the field number.
            if (uebFldGrp.ActiveGroup == null) return;

            foreach (var item in (uebFldGrp.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems)
            {
                AddField(bindFld, bindFld.Position, _Scheme.scheme, int.Parse(item.Key));
                // The item turns blue even when AddField added nothing, e.g. because the field was
                // already live.
                SetColorNonSystemNode(item);
            }
            setArrow();
        }
        /// <summary>
        /// Удаление поля
        /// </summary>
        public void DelFld()
        {
            int num;

            SCHEMEEXPFLDDataTable tab = bindFld.DataSource as SCHEMEEXPFLDDataTable;
            if (tab == null) return;

            // Distinct field numbers of the rows with selected cells; several selected cells in
            // one row count once.
            List<int> lstCellNum = new List<int>();
            ugFldView.BeginUpdate();
            foreach (var cell in ugFldView.Selected.Cells)
            {
                if ((cell.Row.ListObject != null) && ((cell.Row.ListObject as DataRowView) != null) && ((cell.Row.ListObject as DataRowView).Row as SCHEMEEXPFLDRow) != null)
                {
                    num = ((cell.Row.ListObject as DataRowView).Row as SCHEMEEXPFLDRow)[tab.NUMColumn.ColumnName] == DBNull.Value ? 0 : ((cell.Row.ListObject as DataRowView).Row as SCHEMEEXPFLDRow).NUM;
                    if (!lstCellNum.Contains(num))
                    {
                        lstCellNum.Add(num);
                    }
                }
            }
            long scheme;
            UltraListViewItem item;
            // Each collected number is handled once, at its first row in the table, and the loop
            // stops when none remain.
            foreach (SCHEMEEXPFLDRow row in tab.Rows)
            {
                num = row[tab.NUMColumn.ColumnName] == DBNull.Value ? 0 : row.NUM;
                if (lstCellNum.Contains(num))
                {
                    scheme = row[tab.SCHEME_IDColumn.ColumnName] == DBNull.Value ? 0 : row.SCHEME_ID;
                    // A field is unsaved only when the row says insert and the entry is gone or
                    // also says insert: it leaves both with no database call. Otherwise it was
                    // stored before, e.g. a revived entry with row status 1 and entry status 2, so
                    // the row is hidden as 3 and the entry is marked for SaveFields to delete.
                    if (row.ISCHANGE == 1 && (getField(scheme, num) == null || getField(scheme, num).Ischange == 1))
                    {
                        // The row was accepted earlier, so Delete only marks it Deleted and the
                        // Rows collection being walked does not change before AcceptChanges below.
                        row.Delete();
                        RemoveField(scheme, num);
                    }
                    else
                    {
                        row.ISCHANGE = 3;
                        DelField(scheme, num);
                    }
                    
                    // The list item gets the default color back, since the scheme no longer holds
                    // the field live.
                    item = getItem(num.ToString());
                    if (item != null)
                    {
                        SetColorSystemNode(item);
                    }
                    lstCellNum.Remove(num);
                    if (lstCellNum.Count == 0) break;
                }
            }
            // Removes the rows deleted above and commits the new ISCHANGE values.
            tab.AcceptChanges();

            ugFldView.EndUpdate();
            setArrow();
        }
        #endregion
        #region Перемещение позиций схемы
        /// <summary>
        /// Перемещение позиции схемы вверх
        /// </summary>
        public void MoveUpSchemeItem()
        {
            // Swaps the current row with the one above by exchanging column values instead of
            // moving row objects, so the field numbers trade places in tab.Rows, whose order
            // SaveFieldPos later turns into Col_group.
            if (bindFld == null || bindFld.DataSource == null) return;
            // Position indexes the filtered view, not tab.Rows. The first row cannot move up.
            if (bindFld.Count == 0 || bindFld.Position == 0) return;

            SCHEMEEXPFLDDataTable tab = bindFld.DataSource as SCHEMEEXPFLDDataTable;
            SCHEMEEXPFLDRow rowSelect = ((bindFld[bindFld.Position] as DataRowView).Row as SCHEMEEXPFLDRow);
            if (rowSelect == null) return;
            SCHEMEEXPFLDRow rowFirst = ((bindFld[bindFld.Position - 1] as DataRowView).Row as SCHEMEEXPFLDRow);
            if (rowFirst == null) return;

            // The upper row is copied, status included, before its columns are overwritten;
            // without this copy its values would be lost.
            FldExpItem fld = RowToItem(rowFirst);
            fld.Ischange = rowFirst.ISCHANGE;

            foreach (DataColumn col in tab.Columns)
            {
                rowFirst[col.ColumnName] = rowSelect[col.ColumnName];
            }

            // Writes the saved values into the former current row and accepts the table's changes.
            ItemToRow(rowSelect, fld);
            if (ugFldView.Selected.Cells != null)
            {
                ugFldView.Selected.Cells.Clear();
            }
            // The swap does not move Position, so the moved field now sits at Position - 1 and
            // becomes the active, selected name cell.
            ugFldView.ActiveRow = ugFldView.Rows[bindFld.Position - 1];
            ugFldView.ActiveCell = ugFldView.ActiveRow.Cells[tab.NAMEColumn.ColumnName];
            ugFldView.Selected.Cells.Add(ugFldView.ActiveCell);
            setArrow();
        }
        /// <summary>
        /// Перемещение позиции схемы вниз
        /// </summary>
        public void MoveDownSchemeItem()
        {
            if (bindFld == null || bindFld.DataSource == null) return;
            // Mirror of MoveUpSchemeItem: nothing happens on the last row; otherwise the current
            // row's values trade places with the row below.
            if (bindFld.Count == 0 || bindFld.Position == bindFld.Count - 1) return;

            SCHEMEEXPFLDDataTable tab = bindFld.DataSource as SCHEMEEXPFLDDataTable;
            SCHEMEEXPFLDRow rowSelect = ((bindFld[bindFld.Position] as DataRowView).Row as SCHEMEEXPFLDRow);
            if (rowSelect == null) return;
            SCHEMEEXPFLDRow rowNext = ((bindFld[bindFld.Position + 1] as DataRowView).Row as SCHEMEEXPFLDRow);
            if (rowNext == null) return;

            // The lower row is copied before being overwritten.
            FldExpItem fld = RowToItem(rowNext);
            fld.Ischange = rowNext.ISCHANGE;

            foreach (DataColumn col in tab.Columns)
            {
                rowNext[col.ColumnName] = rowSelect[col.ColumnName];
            }

            ItemToRow(rowSelect, fld);
            if (ugFldView.Selected.Cells != null)
            {
                ugFldView.Selected.Cells.Clear();
            }
            if (bindFld.Count > bindFld.Position + 1)
            {
                ugFldView.ActiveRow = ugFldView.Rows[bindFld.Position + 1];
                ugFldView.ActiveCell = ugFldView.ActiveRow.Cells[tab.NAMEColumn.ColumnName];
                ugFldView.Selected.Cells.Add(ugFldView.ActiveCell);
            }
            setArrow();
        }
        #endregion
        #region Обработка эвентов
        /// <summary>
        /// Эвенты управляющих элементов
        /// </summary>
        void ubAddFld_Click(object sender, EventArgs e)
        {
            AddFld();
        }

        void ubDelFld_Click(object sender, EventArgs e)
        {
            DelFld();
        }

        void ubMoveUp_Click(object sender, EventArgs e)
        {
            MoveUpSchemeItem();
        }
        void ubMoveDown_Click(object sender, EventArgs e)
        {
            MoveDownSchemeItem();
        }
        #endregion
        /// <summary>
        /// Регулировать видимость стрелок
        /// </summary>
        private void setArrow()
        {
            // Both arrows hide for an empty table; up hides at position 0, down when Position
            // equals the table's row count minus one. Example: 3 rows and Position 2 show only the
            // up arrow. The count comes from the table, rows hidden by the filter included.
            if (bindFld == null || bindFld.DataSource == null) return;
            if ((bindFld.DataSource as DataTable).Rows.Count == 0)
            {
                ubMoveUp.Visible = false;
                ubMoveDown.Visible = false;
                return;
            }
            else
            {
                ubMoveUp.Visible = true;
                ubMoveDown.Visible = true;
            }
            if (bindFld.Position == 0)
            {
                ubMoveUp.Visible = false;
            }
            if (bindFld.Position == (bindFld.DataSource as DataTable).Rows.Count - 1)
            {
                ubMoveDown.Visible = false;
            }
        }

        /// <summary>
        /// Эвенты
        /// </summary>
        void bindFld_PositionChanged(object sender, EventArgs e)
        {
            setArrow();
        }
        

        void ugFldView_CellChange(object sender, CellEventArgs e)
        {
        }

        void ugFldView_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            // The row's current export values are read first; they stay in place for every value
            // the edit does not change or cannot parse.
            DataRowView dr = bindFld.Current as DataRowView;
            if (dr == null) return;
            SCHEMEEXPFLDRow row = dr.Row as SCHEMEEXPFLDRow;
            if (row == null) return;
            string exp_src = row[TabFields.EXP_SRCColumn.ColumnName] == DBNull.Value ? string.Empty : row.EXP_SRC;
            short exp_type = row[TabFields.EXP_TYPEColumn.ColumnName] == DBNull.Value ? (short)0 : row.EXP_TYPE;
            int exp_len = row[TabFields.EXP_LENColumn.ColumnName] == DBNull.Value ? 0 : row.EXP_LEN;
            int exp_dec = row[TabFields.EXP_DECColumn.ColumnName] == DBNull.Value ? 0 : row.EXP_DEC;
            string fix_val = row[TabFields.VALColumn.ColumnName] == DBNull.Value ? string.Empty : row.VAL;
            // On cancel the cell is set back to the stored value for the four typed columns; if
            // that throws, the stored values go to dcFields instead and the active cell is
            // cleared.
            if (e.CancellingEditOperation)
            {
                try
                {
                    if ((sender as UltraGrid).ActiveCell != null)
                    {
                        if ((sender as UltraGrid).ActiveCell.Column.Key == TabFields.EXP_SRCColumn.ColumnName)
                            (sender as UltraGrid).ActiveCell.Value = exp_src;
                        else if ((sender as UltraGrid).ActiveCell.Column.Key == TabFields.EXP_TYPEColumn.ColumnName)
                            (sender as UltraGrid).ActiveCell.Value = exp_type;
                        else if ((sender as UltraGrid).ActiveCell.Column.Key == TabFields.EXP_LENColumn.ColumnName)
                            (sender as UltraGrid).ActiveCell.Value = exp_len;
                        else if ((sender as UltraGrid).ActiveCell.Column.Key == TabFields.EXP_DECColumn.ColumnName)
                            (sender as UltraGrid).ActiveCell.Value = exp_dec;
                    }
                }
                catch
                {
                    int col_group = row[TabFields.COL_GROUPColumn.ColumnName] == DBNull.Value ? 0 : row.COL_GROUP;
                    int num = row[TabFields.NUMColumn.ColumnName] == DBNull.Value ? 0 : row.NUM;
                    long scheme = row[TabFields.SCHEME_IDColumn.ColumnName] == DBNull.Value ? 0 : row.SCHEME_ID;
                    UpdField(scheme, num, exp_src, exp_type, exp_len, exp_dec, col_group, fix_val);
                    (sender as UltraGrid).ActiveCell = null;
                }
            }
            else
            {
                // The cell's shown text, trimmed, is what gets checked and parsed, not its value.
                string txt = (sender as UltraGrid).ActiveCell.Text.Trim();
                // Empty text is refused for every column but VAL; cancelling the event keeps the
                // editor open on the cell.
                if (string.IsNullOrEmpty(txt) && (sender as UltraGrid).ActiveCell.Column.Key != "VAL")
                {
                    MsgBox.Show(Properties.Resources.ErrorEmptyField, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
                try
                {
                    if ((sender as UltraGrid).ActiveCell.Column.Key == TabFields.EXP_SRCColumn.ColumnName)
                    {
                        // A name over 10 characters only draws a warning and is still accepted.
                        if (txt.Length > 10)
                        {
                            MsgBox.Show(String.Format("Назва поля \"{0}\" має бути не більше 10 символів", txt), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        exp_src = txt;
                    }
                    if ((sender as UltraGrid).ActiveCell.Column.Key == TabFields.EXP_TYPEColumn.ColumnName)
                        exp_type = (short)GetDbfType().Where(s => s.Value == txt).First().Key;
                    if ((sender as UltraGrid).ActiveCell.Column.Key == TabFields.EXP_LENColumn.ColumnName)
                        exp_len = int.Parse(txt.Replace("_", ""));
                    if ((sender as UltraGrid).ActiveCell.Column.Key == TabFields.EXP_DECColumn.ColumnName)
                        exp_dec = int.Parse(txt);
                    if ((sender as UltraGrid).ActiveCell.Column.Key == TabFields.VALColumn.ColumnName)
                        fix_val = txt;
                }
                catch { }
                // The entry is updated with the merged values even when parsing failed, then
                // UpdateData commits the editor's value to the bound row.
                int col_group = row[TabFields.COL_GROUPColumn.ColumnName] == DBNull.Value ? 0 : row.COL_GROUP;
                int num = row[TabFields.NUMColumn.ColumnName] == DBNull.Value ? 0 : row.NUM;
                long scheme = row[TabFields.SCHEME_IDColumn.ColumnName] == DBNull.Value ? 0 : row.SCHEME_ID;
                UpdField(scheme, num, exp_src, exp_type, exp_len, exp_dec, col_group, fix_val);
                (sender as UltraGrid).UpdateData();
                // A saved row turns into an update in the grid as well, matching what UpdField did
                // to the entry; rows with status 1 or 2 keep it.
                if (row.ISCHANGE == 0)
                {
                    row.ISCHANGE = 2;
                    (sender as UltraGrid).ActiveCell = null;
                }
            }
        }

        /// <summary>
        /// Создать контекстное меню
        /// </summary>
        /// <returns></returns>
        private ContextMenuStrip getCMFields()
        {
            // Both items run the button handlers. Their last arguments combine Keys flags: LButton
            // 1, MButton 4, Back 8 and Space 32 give 45, Keys.Insert, and RButton 2 with MButton,
            // Back and Space gives 46, Keys.Delete, so the items carry Ctrl+Insert and
            // Ctrl+Delete.
            ContextMenuStrip cmFld = Env.Instance().EnvView.CreateContextMenu();
            cmFld.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            Env.Instance().EnvView.InitContextMenuItem("Додати поля до схеми відображення", ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right", 36), ubAddFld_Click, Keys.LButton|Keys.MButton|Keys.Back|Keys.Space|Keys.Control),
            Env.Instance().EnvView.InitContextMenuItem("Видалити поля із схеми відображення", ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left", 36),ubDelFld_Click,Keys.RButton|Keys.MButton|Keys.Back|Keys.Space|Keys.Control)});
            return cmFld;
        }
    }
}
