/*
 * Hosts the settings tab where display schemes are created, renamed, copied, deleted and made
 * active, and where each scheme's field list or board-symbol table is edited. The left explorer
 * bar lists schemes per SchemeGroups value. Activating one (ItemActivated) records _Group and
 * _Scheme, picks the tab, limits the field-source bar to the SchemeParts that group uses and has
 * ViewEdit rebuild the bound field table. Edits go into ViewEdit's tables at once and raise
 * svField or svBrd plus isChange; SaveChange then persists the scheme list and the parts whose
 * flag is set. Field rows carry an ISCHANGE marker, and the binding filter hides rows marked 3, so
 * deleted fields vanish from the grid before the save. UpdateMenu mirrors the permission flags and
 * isChange onto the main window's toolbar buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using PayGUI.PayEnv;
using PayGUI.PayTools.HandBook;
using PayInterface;
using PayInterface.Envr;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using EvreTix.Utl;
using ZvitInterface;
using MELVILIA.Config;
using static PayData.View;

namespace PayGUI.PayTools.View
{
	public partial class View : UserControl, ITabUserControl2
	{
		#region Класс

        /// <summary>
        /// Static, so a value set by RunView(SchemeGroups, bool) stays in force for every View
        /// created afterwards in the process. When true, the constructor tints the two grids and
        /// View_Load tints the active items of every list view.
        /// </summary>
        private static bool _usesubcolor = true;

        /// <summary>
        /// Null when the control is built through RunView. The constructor then skips grid tinting,
        /// and RefreshReestr returns without touching other tabs.
        /// </summary>
        private IMainWindow _MainWindow;

        /// <summary>
        /// isVisibleAdd, isVisibleCopy and isVisibleDel are recomputed by ItemActivated and
        /// ueb_ActiveGroupChanged on every selection change. They feed both UpdateMenu (toolbar
        /// buttons) and getCMSchemes (scheme context menu).
        /// </summary>
        private bool isVisibleAdd;             // Возможность добавления
        private bool isVisibleCopy;           // Возможность копирования
        private bool isVisibleDel;             // Возможность удаления
        /// <summary>
        /// Only read, by UpdateMenu, where it drives the edit, filter and find buttons.
        /// </summary>
        private bool isVisibleOther;         // Возможность себя на других вкладках (реестр)

        /// <summary>
        /// False while ItemActivated loads a scheme's name into uteName, so uteName_ValueChanged
        /// does not take that programmatic text change for a user edit. ItemActivated's finally
        /// block turns it back on.
        /// </summary>
        private bool isEditing;

        /// <summary>
        /// Pending-save flags. svField is raised by any change to the field table: add, delete,
        /// move, rename, or copy or delete of a non-BRD scheme. svBrd is raised by board-tool
        /// changes. SaveChange persists only the parts whose flag is set and then clears it.
        /// </summary>
        private bool svField;
        private bool svBrd;

        /// <summary>
        /// Current state of the two per-scheme toggles. They are set only through setAutoVo and
        /// setFixed, so the button images stay in step. AutoFld and FixedFld flip one of them and
        /// then write both to the scheme.
        /// </summary>
        private bool chkAutoVo;
        private bool chkIsFixed;

        /// <summary>
        /// Group and code of the scheme whose fields are loaded. ItemActivated reads the old pair
        /// to save field positions before replacing it, and SaveChange uses it to decide whether
        /// SaveFieldPos applies.
        /// </summary>
        private SchemeGroups _Group;
        private int _Scheme;
        /// <summary>
        /// Scheme name compared in SaveChange and ItemActivated. A SchemeGroups.LIC scheme with
        /// exactly this name may be saved and loaded without a 'Вид оплати' value and without the
        /// warning.
        /// </summary>
        private static string SEND_PDF = "Відправка розрахункових листів"; 
        /// <summary>
        /// Groups to offer in uebSchemes and parts to offer in uebFldGrp, each mapped to its
        /// caption. View_Load turns every entry into an explorer-bar group keyed by the enum's
        /// integer value as text, so enum value 3 becomes key "3".
        /// </summary>
        private Dictionary<SchemeGroups, string> lstMenu;
        private Dictionary<SchemeParts, string> lstPart;

        /// <summary>
        /// Binds ugFldView to viewEdit.TabFields with the filter ISCHANGE &lt; 3. Its Position is
        /// the grid row that field inserts, moves and the arrow buttons refer to.
        /// </summary>
        private BindingSource bindFld;
        private ViewEdit viewEdit;

        #endregion
        #region Свойства
        /// <summary>
        /// Unsaved-changes flag, set through ValueChanged so that the Save toolbar button follows
        /// it.
        /// </summary>
        private bool isChange;
        public bool IsChange {
            get { return isChange; }
            set { isChange = value; }
        }
        #endregion

        #region Конструкторы/Деструкторы


        /// <summary>
        /// Shows every scheme group by passing an empty list to the main constructor.
        /// </summary>
        public View(IMainWindow w)
			: this (w, new List<SchemeGroups>())
		{
		}

        List<SchemeGroups> curgr = new List<SchemeGroups>();
		/// <summary>
		/// Builds the control: loads scheme data through ViewEdit, chooses which scheme groups to
		/// offer, and wires the explorer bars, grids, name editor and field buttons. It also sets
		/// the button images, tooltips and layout. With a non-empty list only its first element is
		/// passed to GetSchemeGroups. Groups and list items are filled later, in View_Load.
		/// </summary>
		public View(IMainWindow w, List<SchemeGroups> currgr) {
			_MainWindow = w;

			// The designer controls must exist before any of the wiring below touches them.
			InitializeComponent ();

            // Created here but bound to a table only in View_Load. Until then setArrow returns
            // early, because DataSource is still null.
            bindFld = new BindingSource ();
		    bindFld.PositionChanged += bindFld_PositionChanged;

			viewEdit = new ViewEdit ();
			viewEdit.InitView ();

            // An empty list asks for all groups. Otherwise only currgr[0] is passed, so
            // RunView(SchemeGroups, bool) limits the tab to that one group.
            if (currgr.Count == 0)
                lstMenu = viewEdit.GetSchemeGroups ();
            else
                lstMenu = viewEdit.GetSchemeGroups(currgr[0]);

            // The field-source parts come from the environment's unit rather than from viewEdit.
            lstPart = Env.Instance ().Unit.GetSchemeParts ();

            // Both explorer bars get the same creation filter and their own group-change handler.
            // uebSchemes drives scheme selection, and uebFldGrp drives the list of fields that can
            // be added.
            uebSchemes.CreationFilter = new ExplorerBarCrtFltr (0);
            uebSchemes.ActiveGroupChanged += uebSchemes_ActiveGroupChanged;

            uebFldGrp.CreationFilter = new ExplorerBarCrtFltr (0);
            uebFldGrp.ActiveGroupChanged += uebFldGrp_ActiveGroupChanged;

            // getCMFields is called twice, so the field bar and the grid each own a separate menu.
            // SetCMFieldsView later shows or hides items on each of them.
            uebFldGrp.ContextMenuStrip = getCMFields ();
            ugFldView.ContextMenuStrip = getCMFields ();

            // Header clicks select instead of the designer's multi-column sort, and column
            // selection is switched off.
            ugFldView.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            ugFldView.DisplayLayout.Override.SelectTypeCol = SelectType.None;

		    // Grid typing marks the field table dirty. BeforeExitEditMode validates a changed
		    // short name and stores it.
		    ugFldView.CellChange += ugFldView_CellChange;
		    ugFldView.BeforeExitEditMode += ugFldView_BeforeExitEditMode;

            ugBoardTools.CellChange += ugBoardTools_CellChange;

		    // Renaming goes through three events. ValueChanged marks a change, KeyPress turns Esc
		    // into a forced cancel, and BeforeExitEditMode checks for duplicate names and writes
		    // the new one.
		    uteName.BeforeExitEditMode += uteName_BeforeExitEditMode;
		    uteName.KeyPress += uteName_KeyPress;
		    uteName.ValueChanged += uteName_ValueChanged;

            // Each tool button gets a plain icon and a filled one for hot tracking. setAutoVo and
            // setFixed later swap that pair to show the toggle state.
            ubAddFld.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right", 36);
            ubAddFld.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right_Fill", 36);
            ubDelFld.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left", 36);
            ubDelFld.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left_Fill", 36);
            ubFixed.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "pin", 36);
            ubFixed.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "pin_Fill", 36);
            ubAutoVo.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "settings_2", 36);
            ubAutoVo.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "settings_2_Fill", 36);
            ubAltVal.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "check", 36);
            ubAltVal.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "check_Fill", 36);
            ubMoveDown.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_down", 36);
            ubMoveDown.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_down_Fill", 36);
            ubMoveUp.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_up", 36);
            ubMoveUp.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "move_up_Fill", 36);

            // The buttons call the same methods as the context-menu items and the key shortcuts.
            ubAddFld.Click += ubAddFld_Click;
            ubDelFld.Click += ubDelFld_Click;
            ubAutoVo.Click += ubAutoVo_Click;
            ubMoveUp.Click += ubMoveUp_Click;
            ubMoveDown.Click += ubMoveDown_Click;
            ubAltVal.Click += ubAltVal_Click;
            ubFixed.Click += ubFixed_Click;

            // The tooltips name keyboard shortcuts. Ctrl+Ins and Ctrl+Del are handled in
            // ulvFld_KeyDown, and Ctrl+A and Ctrl+L are the shortcut keys given to the
            // context-menu items in getCMFields.
            System.Windows.Forms.ToolTip tt = new System.Windows.Forms.ToolTip ();
            tt.AutoPopDelay = 2500;
            tt.InitialDelay = 1000;
            tt.ReshowDelay = 500;
            tt.ShowAlways = true;
            tt.SetToolTip (ubAddFld, "Додати поля до схеми відображення (Ctrl+Ins)");
            tt.SetToolTip (ubDelFld, "Видалити поля із схеми відображення (Ctrl+Del)");
            tt.SetToolTip (ubMoveUp, "Змінити порядок поля відносно початку (Ctrl+Home)");
            tt.SetToolTip (ubMoveDown, "Змінити порядок поля відносно кінця (Ctrl+End)");
            tt.SetToolTip (ubAutoVo, "Автоматично налаштовувати поля з видами оплат (Ctrl+A)");
            tt.SetToolTip (ubAltVal, "Встановити значення за замовчанням (Ctrl+L)");
            tt.SetToolTip (ubFixed, "Дозволити фіксування колонок");

            // Widens the scheme pane from the designer's 83 pixels.
            upMenu.Width = 275;

            // Tinting needs the main window, so it is skipped for controls built by RunView.
            if (_usesubcolor && w != null) {
                w.ApplySubSysSubColor(ZvitInterface.SubSystems.SS_PAY, ugBoardTools);
                w.ApplySubSysSubColor(ZvitInterface.SubSystems.SS_PAY, ugFldView);
            }
			
			// Overrides the designer padding; pPaper's right padding grows from 10 to 30 pixels.
			pToolsBrdSymb.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			pPaper.Padding = new System.Windows.Forms.Padding(10, 0, 30, 10);

            // PayUi.UpdateFldToolsLayout positions the five field buttons and the two move buttons
            // once now, and again from the Resize handlers attached below.
            PayUi.UpdateFldToolsLayout (upFldTools, ubAddFld, ubDelFld, ubFixed, ubAutoVo, ubAltVal);
            upFldTools.Resize += delegate (object s, EventArgs e) {
                PayUi.UpdateFldToolsLayout (upFldTools, ubAddFld, ubDelFld, ubFixed, ubAutoVo, ubAltVal);
            };
            PayUi.UpdateFldToolsLayout (upUpDown, ubMoveUp, ubMoveDown);
            upFldTools.Resize += delegate (object s, EventArgs e) {
                PayUi.UpdateFldToolsLayout (upUpDown, ubMoveUp, ubMoveDown);
            };
		}
		#endregion
		#region Методы реализации интерфейса ITabUserControl2

		/// <summary>
		/// Запрос на закрытие окна
		/// </summary>
		/// <returns>true - можно закрывать</returns>
		public bool CloseQuery() {
			// Always allows the tab to close.
			return true;
		}
		/// <summary>
		/// Свойство, возвращающее заголовок TAB'а
		/// </summary>
		public string Caption {
			// Fixed tab caption; the setter ignores the value it is given.
			get { return "Вигляд"; }
			set { }
		}

		/// <summary>
        /// Обновление
		/// </summary>
		public void RefreshView() {
		}
		/// <summary>
        /// Оформление системы
		/// </summary>
		/// <param name="w"></param>
		public static void Run(IMainWindow w) {
            // Reuses an open View tab if the main window has one, so the same instance is
            // activated again. Otherwise it creates one, links it to the window and then activates
            // it.
            UserControl exact_view_control = null;
            foreach(UserControl exist_control in w.TabUserControls)
                if(exist_control is View) {
                    exact_view_control = exist_control;
                    break;
                }

            if(exact_view_control == null) {
                // If EnvIni.Init returns false, no control is created and nothing is activated.
                if (!EnvIni.Init(w,true)) {
                    return;
                }
            
                exact_view_control = new View(w);
                w.LinkControl(exact_view_control);
            }

			// Runs for both the found control and the new one.
			w.ActivateControl(exact_view_control);
		}
		#endregion
		#region Методы доступа/представлений

        /// <summary>
        /// Builds a View without a main window, so toolbar tinting in the constructor and the
        /// refreshing of other tabs are skipped.
        /// </summary>
        public static UserControl RunView()
        {
            return new View ((IMainWindow)null);
        }

        public static UserControl RunView (SchemeGroups sch, bool usesubcolor = true)
        {
            // Sets the static flag before construction, so the new control and every later one use
            // it.
            _usesubcolor = usesubcolor;
            // Wraps the single group in a list, so the main constructor limits uebSchemes to that
            // group.
            return new View((IMainWindow)null, new List<SchemeGroups>(new SchemeGroups[] {(SchemeGroups)sch}));
        }
		/// <summary>
		/// Обновление меню
		/// </summary>
		public void UpdateMenu() {
            // Each toolbar button is looked up by name on the global main window and skipped when
            // absent. Add, delete and copy follow the permission flags, save follows isChange, and
            // edit, the two filter buttons and find follow isVisibleOther.
            ButtonTool tool =
                ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (tool != null) {
                tool.SharedProps.Enabled = isVisibleAdd;
            }

            tool =
                ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool != null) {
                tool.SharedProps.Enabled = isVisibleOther;
            }

            tool =
                ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tool != null) {
                tool.SharedProps.Enabled = isVisibleDel;
            }

            tool =
                ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (tool != null) {
                tool.SharedProps.Enabled = isVisibleCopy;
            }

            tool =
                ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("save");
		    if (tool != null)
            {
		        tool.SharedProps.Enabled = isChange;
		    }

            tool =
                ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (tool != null) {
                tool.SharedProps.Enabled = isVisibleOther;
            }

            tool =
                ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (tool != null) {
                tool.SharedProps.Enabled = isVisibleOther;
            }

            tool =
                ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("find");
            if (tool != null) {
                tool.SharedProps.Enabled = isVisibleOther;
            }
		}
		#endregion
		#region Методы обработки событий

        private void Translate()
        {
        }

        /// <summary>
        /// Editor button of the 'Вид оплати' field. It opens a handbook lookup, shows the chosen
        /// record's NAME and stores its NUM on the active scheme. With no active group or scheme,
        /// the name is shown but nothing is stored and no change is flagged.
        /// </summary>
        private void txt_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            //Получаем значение кода из справочника и Приводим справочник в нужное состояние для вывода информации
            // "Вид оплаты"
            Dictionary<string, object> returntable = HandBookEdit.GetRecord(475, 0L);
            // An empty result means nothing was chosen, so the editor keeps its text.
            if (returntable.Count > 0)
            {
                this.utHandBookTextEditor.Text = returntable["NAME"].ToString();
                //Заполняем 
                // Схему отображения и Vid_opl 
                short group = getActiveGroup ();
                // The scheme code is the active list item's key, or 0 when no item is active.
                int scheme = getActiveItem () == null ? 0 : int.Parse (getActiveItem ().Key);

                if (group == 0 || scheme == 0)
                    return;

                // NUM is parsed as an integer and passed to the UpdScheme overload that takes one.
                viewEdit.UpdScheme (group, scheme, int.Parse(returntable["NUM"].ToString()));

                ValueChanged (true);
            }
        }

		/// <summary>
		/// При загрузке UserControl
		/// </summary>
        private void View_Load(object sender, EventArgs e) {
            // Fills both explorer bars, binds the field grid and the board grid, and activates the
            // first group of each bar. The initial state below gives ItemActivated a defined
            // previous group: PAY with scheme 0, so no field positions are saved for it.
            Translate();

            _Group = SchemeGroups.PAY;
            _Scheme = 0;

            UltraExplorerBarGroup group = new UltraExplorerBarGroup();

            // Creates one group per entry of lstMenu, keyed by the enum's integer value as text,
            // each holding a single-select list view. Items are later reached through
            // Container.Controls[0], so the list view must stay the first control of its group.
            uebSchemes.Groups.Clear ();
            foreach (KeyValuePair<SchemeGroups, string> item in lstMenu) {
                group = uebSchemes.Groups.Add (((int)item.Key).ToString(), item.Value);

                UltraListView ulv = new UltraListView ();
                ulv.Name = "ulvGrp" + item.Key.ToString();
                ulv.Dock = DockStyle.Fill;
                ulv.ViewSettingsList.MultiColumn = false;
                ulv.ItemSettings.SelectionType = SelectionType.Single;
                ulv.View = UltraListViewStyle.SmallIcon;
                ulv.ItemSettings.HideSelection = false;
                // Activating an item loads the scheme. A double-click or Enter makes it the
                // group's active scheme.
                ulv.ItemActivated += new ItemActivatedEventHandler (ulv_ItemActivated);
                ulv.DoubleClick += new System.EventHandler(this.ulv_DoubleClick);
                ulv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ulv_KeyDown);
                ulv.ViewSettingsList.ImageSize = new Size (16, 16);
                ulv.ItemSettings.DefaultImage = null;
                // Items are sorted ascending by the single sub-item column, which holds the scheme
                // name.
                ulv.SubItemColumns.Add("MainCol");
                ulv.SubItemColumns[0].Sorting = Sorting.Ascending;
                // BRD and LIC groups are created but hidden, so their schemes are still loaded
                // into them below without showing.
                if (item.Key == SchemeGroups.BRD || item.Key == SchemeGroups.LIC) {
                    group.Visible = false;
                }
                group.Container.Controls.Add (ulv);
                // The active-item colour comes from the global main window, not _MainWindow, so
                // this also runs for controls built by RunView.
                if (_usesubcolor) {
                    Color color = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysSubColor (SubSystems.SS_PAY);
                    ulv.ItemSettings.ActiveAppearance.BackColor = color;
                    ulv.ItemSettings.ActiveAppearance.BackColor2 = color;
                    ulv.DrawFilter = new ZvitColorSelection (ulv);
                }
            }

            // Adds each scheme whose SC_TYPE is among the offered groups. The group is found by
            // SC_TYPE's text, which matches the integer key used above. The scheme EnvIni reports
            // as active for its group gets the check image, and every other one the empty image.
            foreach(SCHEMERow row in viewEdit.TabSchemes.Rows) {
                if (lstMenu.ContainsKey((SchemeGroups)row.SC_TYPE)) {
                    group = uebSchemes.Groups[row.SC_TYPE.ToString()];
                    UltraListViewItem item = (group.Container.Controls[0] as UltraListView).Items.Add(row.CODE.ToString(), row.NAME);
                    item.SubItems[0].Value = row.NAME;
                    item.Appearance.Image = Env.Instance().EnvIni.GetActiveSchemeCD((SchemeGroups)row.SC_TYPE) == row.CODE ? PayGUI.Properties.Resources.check2 : PayGUI.Properties.Resources.empty16x16;
                }
            }

            // Creates one field-source group per SchemeParts entry. These list views allow
            // extended selection, so several fields can be added at once, and they show no icons.
            uebFldGrp.Groups.Clear ();
            foreach (KeyValuePair<SchemeParts, string> item in lstPart) {
                group = uebFldGrp.Groups.Add (((int)item.Key).ToString(), item.Value);

                UltraListView ulv = new UltraListView ();
                ulv.Name = "ulvFld" + item.Key.ToString();
                ulv.Dock = DockStyle.Fill;
                ulv.ViewSettingsList.MultiColumn = false;
                ulv.ItemSettings.SelectionType = SelectionType.Extended;
                ulv.View = UltraListViewStyle.SmallIcon;
                ulv.ItemSettings.HideSelection = false;
                ulv.ItemActivated += new ItemActivatedEventHandler (ulvFld_ItemActivated);
                ulv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ulvFld_KeyDown);
                ulv.ViewSettingsList.ImageSize = new Size (0, 0);
                ulv.SubItemColumns.Add("MainCol");
                ulv.SubItemColumns[0].Sorting = Sorting.Ascending;
                group.Container.Controls.Add (ulv);
                if (_usesubcolor) {
                    Color color = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysSubColor(SubSystems.SS_PAY);
                    ulv.ItemSettings.ActiveAppearance.BackColor = color;
                    ulv.ItemSettings.ActiveAppearance.BackColor2 = color;
                    ulv.DrawFilter = new ZvitColorSelection(ulv);
                }
            }

            // The filter hides rows whose ISCHANGE is 3, the marker DelFld puts on stored fields
            // that are deleted but not yet saved.
            bindFld.DataSource = viewEdit.TabFields;
            bindFld.Filter = "ISCHANGE < 3";
            ugFldView.DataSource = bindFld;

            // SetViewGrid shapes the grid's columns for TabFields, then BuildSysFields fills the
            // field-source lists.
            Env.Instance().EnvView.SetViewGrid(ugFldView, viewEdit.TabFields, 0, 1);
            viewEdit.BuildSysFields (uebFldGrp);

            // Activates the first group of each bar and makes its first item the active and
            // selected one.
            setActiveGroup (uebSchemes, 0);
            setActiveGroup (uebFldGrp, 0);

            // CellDataUpdating is hooked only when InitGridBoardTools has bound a data source.
            // Board cell edits then reach viewEdit through CellDataUpdating.
            viewEdit.InitGridBoardTools (ugBoardTools);
            if (ugBoardTools.DataSource != null)
                (ugBoardTools.DataSource as UltraDataSource).CellDataUpdating += delegate (object s, CellDataUpdatingEventArgs ev) { CellDataUpdating (s, ev); };
		}

        /// <summary>
        /// Selects a utcTools tab by its index.
        /// </summary>
        private void MenuItemActivated (int key)
        {
            utcTools.SelectedTab = utcTools.Tabs[key];
        }
		#endregion

		#region Методы обработки contextmenu

        /// <summary>
        /// Creates the scheme context menu once, then rebuilds its items on every call from the
        /// current permission flags. It must run after those flags change, which ItemActivated
        /// does.
        /// </summary>
        private void getCMSchemes ()
        {
            if (uebSchemes.ContextMenuStrip == null)
            {
                uebSchemes.ContextMenuStrip = Env.Instance ().EnvView.CreateContextMenu ();
            }

            ContextMenuStrip cm = uebSchemes.ContextMenuStrip;
            cm.Items.Clear ();

            if (isVisibleAdd) {
                cm.Items.Add ("Додати схему відображення", ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36), new EventHandler (tsbAdd_Click));
            }
            if (isVisibleCopy) {
                cm.Items.Add ("Копіювати схему відображення", ImageHelper.GetBitmapFromSvg("ToolBar", "copy", 36), new EventHandler (tsbCopy_Click));
            }
            if (isVisibleDel) {
                cm.Items.Add ("Вилучити схему відображення", ImageHelper.GetBitmapFromSvg("ToolBar", "delete_item", 36), new EventHandler (tsbDelete_Click));
            }

            // The item for setting the active scheme appears only when the active group holds at
            // least one scheme. It runs ulv_DoubleClick.
            if (uebSchemes.ActiveGroup != null && (uebSchemes.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0) {
                cm.Items.Add ("Встановити активну схему відображення", ImageHelper.GetBitmapFromSvg("ToolBar", "delete_item", 36), new EventHandler (ulv_DoubleClick));
            }
        }

        /// <summary>
        /// Item order matters. SetCMFieldsView hides items by position: index 2 is the
        /// auto-configure item (ubAutoVo_Click) and index 3 the default-value item
        /// (ubAltVal_Click).
        /// </summary>
        private ContextMenuStrip getCMFields ()
        {
            ContextMenuStrip cm = Env.Instance ().EnvView.CreateContextMenu ();

            cm.Items.AddRange (new ToolStripItem[] {
                Env.Instance().EnvView.InitContextMenuItem("Додати поля до схеми відображення", ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right", 36), new EventHandler(ubAddFld_Click), Keys.Enter | Keys.Back | Keys.Space | Keys.Control),
                Env.Instance().EnvView.InitContextMenuItem("Видалити поля із схеми відображення", ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left", 36), new EventHandler(ubDelFld_Click), Keys.Delete | Keys.Back | Keys.Space | Keys.Control),
                Env.Instance().EnvView.InitContextMenuItem("Автоматично налаштовувати поля з видами оплат", ImageHelper.GetBitmapFromSvg("ToolBar", "settings_2", 36), new EventHandler(ubAutoVo_Click), Keys.A | Keys.Control),
                Env.Instance().EnvView.InitContextMenuItem("Встановити значення за замовчанням", ImageHelper.GetBitmapFromSvg("ToolBar", "", 36), new EventHandler(ubAltVal_Click), Keys.L | Keys.Control)
            });

            return cm;
        }

        /// <summary>
        /// Shows all items, then hides some per group; a menu with fewer than four items stays
        /// fully visible. For VPAY, HPAY, BRD and RREP only add and delete remain. PAY and CPAY
        /// also keep auto-configure, and LIC keeps default-value instead.
        /// </summary>
        private void SetCMFieldsView(ContextMenuStrip menu, SchemeGroups key) {
            if (menu == null)
                return;

            foreach (var item in menu.Items) {
                (item as ToolStripItem).Visible = true;
            }
            
            if (menu.Items.Count < 4)
                return;

            switch (key) {
                // Cхема відображення виплат працівникам (реєстри)
                case SchemeGroups.PAY:
                    menu.Items[3].Visible = false;
                    break;

                // Cхема відображення виплат по виду оплати (реєстри)
                case SchemeGroups.VPAY:
                    menu.Items[2].Visible = false;
                    menu.Items[3].Visible = false;
                    break;
                // Cхема відображення виплат по підрозділу (реєстри)
                case SchemeGroups.CPAY:
                    menu.Items[3].Visible = false;
                    break;
                // Cхема відображення виплат по день (реєстри)
                case SchemeGroups.HPAY:
                    menu.Items[2].Visible = false;
                    menu.Items[3].Visible = false;
                    break;
                // Cхема відображення даних по особовому раховунку (реєстри)
                case SchemeGroups.LIC:
                    menu.Items[2].Visible = false;
                    menu.Items[3].Visible = true;
                    break;
                // Cхема відображення даних по табелю (реєстри)
                case SchemeGroups.BRD:
                    menu.Items[2].Visible = false;
                    menu.Items[3].Visible = false;
                    break;

                // Cхема відображення довідки-перевірки (реєстри)
                case SchemeGroups.RREP:
                    menu.Items[2].Visible = false;
                    menu.Items[3].Visible = false;
                    break;
            }
        }

		#endregion
        #region Методы события меню.

        #region Сфера схем

        /// <summary>
        /// Menu-item and toolbar handlers share one implementation per action.
        /// </summary>
        private void AddToolStripMenuItem_Click(object sender, EventArgs e) {
            AddScheme();
        }

        private void tsbAdd_Click(object sender, EventArgs e) {
            AddScheme();
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e) {
            CopyScheme();
        }

        private void tsbCopy_Click(object sender, EventArgs e) {
            CopyScheme();
        }

        private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e) {
        }

        private void tsbUpdate_Click(object sender, EventArgs e) {
        }

        private void tsbDelete_Click(object sender, EventArgs e) {
            DelScheme();
        }
		
		private void DeleteToolStripMenuItem_Click(object sender, EventArgs e) {
			DelScheme();
		}

        private void tsbSave_Click(object sender, EventArgs e) {
            SaveChange();
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveChange();
        }

        // Обработка панели быстрого доступа
        public void add_rec_Execute(ToolBase tool) { this.tsbAdd_Click(null, null); }
        /// <summary>
        /// These are the entry points the main window's toolbar calls by tool name. They pass
        /// nulls, because the handlers they call do not read their arguments.
        /// </summary>
        public void copy_Execute(ToolBase tool) { this.tsbCopy_Click(null, null); }
        public void del_rec_Execute(ToolBase tool) { this.tsbDelete_Click(null, null); }
        public void save_Execute(ToolBase tool) { this.tsbSave_Click(null, null); }
        #endregion

        /// <summary>
        /// Saves everything pending. Leaving the name editor first commits a rename through
        /// uteName_BeforeExitEditMode, before SaveScheme writes the scheme list.
        /// </summary>
        public void SaveChange () {
            if (this.uteName.IsInEditMode) this.uteName.Editor.ExitEditMode (false, true);

            // Blocks the whole save for a LIC scheme when utHandBookTextEditor is empty, unless
            // the scheme is named SEND_PDF. In that case nothing is written and isChange stays
            // set.
            if (_Group == SchemeGroups.LIC && 
                this.utHandBookTextEditor.Text == string.Empty &&
                uteName.Value.ToString() != SEND_PDF) {
                MsgBox.Show ("Поле 'Вид оплати' обов'язкове для заповнення", "Зверніть увагу!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // SaveScheme runs on every save, whatever svField and svBrd say.
            viewEdit.SaveScheme (uebSchemes);

            if (svField) {
                // An open grid cell is closed first, forcing the exit and applying its value, so
                // BeforeExitEditMode records it before the field table is saved.
                if (ugFldView.ActiveCell != null && ugFldView.ActiveCell.IsInEditMode && ugFldView.ActiveCell.EditorResolved != null)
                    ugFldView.ActiveCell.EditorResolved.ExitEditMode (true, true);

                // Field positions are saved for the groups that use the field grid. BRD schemes
                // use board tools instead.
                if (_Group == SchemeGroups.PAY || _Group == SchemeGroups.VPAY
                    || _Group == SchemeGroups.CPAY || _Group == SchemeGroups.HPAY 
                    || _Group == SchemeGroups.RREP || _Group == SchemeGroups.LIC)
                {
                    viewEdit.SaveFieldPos(_Scheme, bindFld.DataSource as SCHEMEFLDDataTable);
                }

                viewEdit.SaveFields ();
                // The grid's rows take the saved state, so a field just added and saved is taken out of the scheme too.
                viewEdit.BuildFields (_Scheme);
                
                svField = false;
            }
            if (svBrd) {
                // UpdateData pushes pending grid edits into the data source before SaveBoardTools
                // reads it.
                ugBoardTools.UpdateData ();
                viewEdit.SaveBoardTools ();

                svBrd = false;
            }

            // Clears isChange and refreshes the toolbar, which disables Save.
            ValueChanged (false);
        }

        /// <summary>
        /// The single place that sets isChange. Calling UpdateMenu right after keeps the Save
        /// button in step.
        /// </summary>
        private void ValueChanged (bool val) {
            isChange = val;
            UpdateMenu ();
        }

        private void uteName_ValueChanged (object sender, EventArgs e) {
            // Ignored while ItemActivated fills the editor.
            if (isEditing)
                ValueChanged (true);
        }

        /// <summary>
        /// A forced exit, such as Esc through uteName_KeyPress, restores the active scheme's name.
        /// A changed name is refused when another scheme already has it, and e.Cancel keeps the
        /// editor open. An accepted name goes to the list item's Value and to viewEdit. An
        /// unchanged name does nothing.
        /// </summary>
        private void uteName_BeforeExitEditMode (object sender, Infragistics.Win.BeforeExitEditModeEventArgs e) {
            if (e.IsForcingExit) {
                (sender as UltraTextEditor).Text = getActiveItem ().Text;
                return;
            }

            if ((sender as UltraTextEditor).Text != getActiveItem ().Text) {
                if (viewEdit.ExistSchemeName ((sender as UltraTextEditor).Text)) {
                    MsgBox.Show (Properties.Resources.MsgExistScheme, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                getActiveItem ().Value = (sender as UltraTextEditor).Text;
                viewEdit.UpdScheme (getActiveGroup (), int.Parse (getActiveItem ().Key), (sender as UltraTextEditor).Text);
            }
        }

        private void uteName_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Esc selects the text and forces the editor closed without applying it. This
                // sends uteName_BeforeExitEditMode down its restore path, then focus returns to
                // the editor.
                case (char)27:
                    {
                        UltraTextEditor edit = sender as UltraTextEditor;
                        edit.Editor.SelectAll();
                        edit.Editor.ExitEditMode(true, false);
                        edit.Focus();
                        break;
                    }
            }
        }

		private void uebSchemes_ActiveGroupChanged(object sender, GroupEventArgs e)
        {
            ueb_ActiveGroupChanged(e.Group);
        }

        /// <summary>
        /// Called when the scheme group changes and after a deletion. With an active item, it
        /// toggles the 'Вид оплати' row for LIC and loads that item through ItemActivated.
        /// Otherwise it resets the panel and tries to select the group's active scheme. Until a
        /// scheme is found, only adding is allowed.
        /// </summary>
        private void ueb_ActiveGroupChanged (UltraExplorerBarGroup group)
        {
            if ((group.Container.Controls[0] as UltraListView).ActiveItem != null)
            {
                ulName2.Visible = false;
                utHandBookTextEditor.Visible = false;
                if(int.Parse(group.Key) == (int)PayInterface.Envr.SchemeGroups.LIC)
                {
                    ulName2.Visible = true;
                    utHandBookTextEditor.Visible = true;
                }

                ItemActivated ((group.Container.Controls[0] as UltraListView).ActiveItem);
            }
            else
            {
                // No scheme is selected: hide the name panel and the field tools, and allow only
                // adding until an item is picked below.
                upName.Visible = false;
                ubAutoVo.Visible = false;
                ubMoveUp.Visible = false;
                ubMoveDown.Visible = false;
                ubFixed.Visible = false;

                isVisibleAdd = true;
                isVisibleCopy = isVisibleDel = false;
                ulName2.Visible = false;

                // Any exception in this block, such as one from parsing a non-numeric group key,
                // is swallowed and leaves the panel in its reset state.
                try
                {
                    SchemeGroups _groups = (SchemeGroups)int.Parse(group.Key);
                    switch (_groups)
                    {

                        // Cхема відображення виплат працівникам (реєстри)
                        case SchemeGroups.PAY:
                            utcTools.SelectedTab = utcTools.Tabs[0];
                            upToolsReestr.Visible = false;
                            ubAutoVo.Visible = true;
                            ubFixed.Visible = true;
                            ubAltVal.Visible = false;
                            viewEdit.ClearFields ();

                            // setAltActiveItem_main picks the scheme EnvIni marks active, or else
                            // the first one. It returns null when the list is empty or already has
                            // an active item or selection, and copy and delete then stay off.
                            UltraListViewItem item = setAltActiveItem_main (group);
                            if (item!=null) {
                                isVisibleCopy = true;
                                isVisibleDel = viewEdit.CanDeleteScheme (int.Parse (item.Key));

                                // The button images follow the stored toggles of the picked
                                // scheme.
                                setAutoVo (viewEdit.GetSchemeAutoVo (int.Parse (item.Key)));
                                setFixed (viewEdit.GetSchemeIsFixed (int.Parse (item.Key)));
                                setArrow ();
                            }
                            break;
                        // Cхема відображення виплат по виду оплати (реєстри)
                        case SchemeGroups.VPAY:
                            utcTools.SelectedTab = utcTools.Tabs[0];
                            upToolsReestr.Visible = false;
                            ubAutoVo.Visible = false;
                            ubAltVal.Visible = false;
                            viewEdit.ClearFields ();

                            item = setAltActiveItem_main (group);
                            if (item != null) {
                                isVisibleCopy = true;
                                isVisibleDel = viewEdit.CanDeleteScheme (int.Parse (item.Key));
                                setAutoVo (viewEdit.GetSchemeAutoVo (int.Parse (item.Key)));
                                setArrow ();
                            }
                            break;
                        // Cхема відображення виплат по підрозділу (реєстри)
                        case SchemeGroups.CPAY:
                            utcTools.SelectedTab = utcTools.Tabs[0];
                            upToolsReestr.Visible = false;
                            ubAutoVo.Visible = true;
                            ubAltVal.Visible = false;
                            viewEdit.ClearFields ();

                            item = setAltActiveItem_main (group);
                            if (item != null) {
                                isVisibleCopy = true;
                                isVisibleDel = viewEdit.CanDeleteScheme (int.Parse (item.Key));
                                setAutoVo (viewEdit.GetSchemeAutoVo (int.Parse (item.Key)));
                                setArrow ();
                            }
                            break;
                        // Cхема відображення виплат по день (реєстри)
                        case SchemeGroups.HPAY:
                            utcTools.SelectedTab = utcTools.Tabs[0];
                            upToolsReestr.Visible = false;
                            ubAutoVo.Visible = true;
                            ubAltVal.Visible = false;
                            viewEdit.ClearFields ();

                            item = setAltActiveItem_main (group);
                            if (item != null) {
                                isVisibleCopy = true;
                                isVisibleDel = viewEdit.CanDeleteScheme (int.Parse (item.Key));
                                setAutoVo (viewEdit.GetSchemeAutoVo (int.Parse (item.Key)));
                                setArrow ();
                            }
                            break;
                        // Cхема відображення даних по табелю (реєстри)
                        case SchemeGroups.BRD:
                            // BRD uses the second tab. pToolsBrdSymb stays hidden until
                            // ItemActivated shows it.
                            utcTools.SelectedTab = utcTools.Tabs[1];
                            pToolsBrdSymb.Visible = false;

                            item = setAltActiveItem_main (group);
                            if (item != null) {
                                isVisibleCopy = true;
                                isVisibleDel = viewEdit.CanDeleteScheme (int.Parse (item.Key));
                            }
                            break;

                        // Cхема відображення даних по особовому раховунку (реєстри)
                        case SchemeGroups.LIC:
                            // LIC shows the 'Вид оплати' row, and the default-value button instead
                            // of auto-configure.
                            ulName2.Visible = true;
                            utHandBookTextEditor.Visible = true;
                            utcTools.SelectedTab = utcTools.Tabs[0];
                            upToolsReestr.Visible = false;
                            ubAutoVo.Visible = false;
                            ubAltVal.Visible = true;
                            viewEdit.ClearFields ();

                            item = setAltActiveItem_main (group);
                            if (item != null) {
                                isVisibleCopy = true;
                                isVisibleDel = viewEdit.CanDeleteScheme (int.Parse (item.Key));

                                setAutoVo (viewEdit.GetSchemeAutoVo (int.Parse (item.Key)));
                                setArrow ();
                            }
                            break;

                        // Cхема відображення довідки-перевірки (реєстри)
                        case SchemeGroups.RREP:
                            utcTools.SelectedTab = utcTools.Tabs[0];
                            upToolsReestr.Visible = false;
                            ubAutoVo.Visible = false;
                            ubAltVal.Visible = false;
                            viewEdit.ClearFields ();

                            item = setAltActiveItem_main (group);
                            if (item != null) {
                                isVisibleCopy = true;
                                isVisibleDel = viewEdit.CanDeleteScheme (int.Parse (item.Key));
                                setAutoVo (viewEdit.GetSchemeAutoVo (int.Parse (item.Key)));
                                setArrow ();
                            }
                            break;
                    }

                    // Both field menus are adjusted for the new group before the toolbar is
                    // refreshed.
                    SetCMFieldsView (uebFldGrp.ContextMenuStrip, _groups);
                    SetCMFieldsView (ugFldView.ContextMenuStrip, _groups);

                    UpdateMenu ();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reloads the field sources when another part is opened. The switch over parts takes no
        /// action in any case. Every list is then emptied, TabFields is rebound with the same
        /// filter, and BuildSysFields refills the lists.
        /// </summary>
        private void uebFldGrp_ActiveGroupChanged (object sender, GroupEventArgs e) {
            SchemeParts parts = (SchemeParts)int.Parse (e.Group.Key);
            switch (parts) {
                case SchemeParts.VedFlds:
                    break;
                case SchemeParts.VedSubFlds:
                    break;
                case SchemeParts.DetFlds:
                    break;
                case SchemeParts.FormFlds:
                    break;
                case SchemeParts.DocFlds:
                    break;
            }

            viewEdit.RefreshSysFields ();
            foreach (UltraExplorerBarGroup group in uebFldGrp.Groups)
                (group.Container.Controls[0] as UltraListView).Items.Clear ();
            bindFld.DataSource = viewEdit.TabFields;
            bindFld.Filter = "ISCHANGE < 3";
            ugFldView.DataSource = bindFld;
            viewEdit.BuildSysFields (uebFldGrp);

            // Activates an item in the opened part. setAltActiveItem takes the first item only
            // when none is active or selected; otherwise the active item goes to ItemActivatedFld.
            if ((e.Group.Container.Controls[0] as UltraListView).Items.Count > 0) {
                if ((e.Group.Container.Controls[0] as UltraListView).ActiveItem == null)
                    setAltActiveItem (e.Group);
                else
                    ItemActivatedFld ((e.Group.Container.Controls[0] as UltraListView).ActiveItem);
            }

            // The current scheme's fields are rebuilt last, after the source lists are refilled,
            // and SetViewSysFields then runs on those lists for _Scheme.
            viewEdit.BuildFields (_Scheme);
            viewEdit.SetViewSysFields(uebFldGrp, _Scheme);
        }

        /// <summary>
        /// Null items are ignored, because ItemActivated reads the item's text and key.
        /// </summary>
        private void ulv_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item != null)
                ItemActivated(e.Item);
        }

        private void ulvFld_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            ItemActivatedFld(e.Item);
        }

        /// <summary>
        /// Ctrl+Ins adds the fields selected in the list, and Ctrl+Del removes the fields selected
        /// in the grid.
        /// </summary>
        private void ulvFld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Insert)
                AddFld();
            if (e.Control && e.KeyCode == Keys.Delete)
                DelFld();
        }

        /// <summary>
        /// Enter (key value 13) acts as a double-click and makes the activated scheme the active
        /// one.
        /// </summary>
        private void ulv_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyValue == (char)13) {
                ulv_DoubleClick(null, null);
            }
        }

        /// <summary>
        /// Makes the chosen scheme the active one for its group in EnvIni and moves the check image
        /// to it; nothing changes if it is already active. RefreshReestr runs in either case, so
        /// open PAY, VPAY or RREP tabs reload.
        /// </summary>
        private void ulv_DoubleClick(object sender, EventArgs e) {
            if (uebSchemes.ActiveGroup != null) {

                SchemeGroups group = (SchemeGroups)int.Parse(uebSchemes.ActiveGroup.Key);

                UltraListView ulv = (uebSchemes.ActiveGroup.Container.Controls[0] as UltraListView);
                UltraListViewItem item = getActiveItem();
                if (item != null && int.Parse(item.Key) != Env.Instance().EnvIni.GetActiveSchemeCD(group)) {

                    // One pass sets the check on the chosen item and clears it on the rest.
                    // SetActiveScheme is called only for the chosen item.
                    foreach (UltraListViewItem i in ulv.Items) {
                        if (item == i) {
                            i.Appearance.Image = PayGUI.Properties.Resources.check2;
                            Env.Instance().EnvIni.SetActiveScheme(group, int.Parse(i.Key));
                        }
                        else {
                            i.Appearance.Image = PayGUI.Properties.Resources.empty16x16;
                        }
                    }
                }

                this.RefreshReestr(group);
            }
        }

        /// <summary>
        /// Loads a scheme into the right-hand panel: its name, the tab, the visible field-source
        /// parts, its field list or board tools, and the button states. All permission flags start
        /// out allowed, and delete is then narrowed by CanDeleteScheme.
        /// </summary>
        private void ItemActivated(UltraListViewItem item) {
            isEditing = false;
            try {
                uteName.Text = item.Text;
                uteName.SelectAll ();

                upName.Visible = true;
                isVisibleAdd = isVisibleCopy = isVisibleDel = true;

                SchemeGroups group = (SchemeGroups)int.Parse(uebSchemes.ActiveGroup.Key);

                // Order matters. Pending field positions belong to the previous _Group and
                // _Scheme, so they are saved before those are replaced below.
                if (_Group == SchemeGroups.PAY || _Group == SchemeGroups.VPAY
                    || _Group == SchemeGroups.CPAY || _Group == SchemeGroups.HPAY 
                    || _Group == SchemeGroups.RREP || _Group == SchemeGroups.LIC)
                {
                    if (svField)
                        viewEdit.SaveFieldPos(_Scheme, bindFld.DataSource as SCHEMEFLDDataTable);
                }
                _Group = group;
                _Scheme = int.Parse(item.Key);

                // Only the LIC branch uses envr, to turn the scheme's VO_NUM into a name.
                IPayEnvr envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

                switch (group) {
                    // Cхема відображення виплат працівникам (реєстри)
                    case SchemeGroups.PAY:
                        utcTools.SelectedTab = utcTools.Tabs[0];

                        upToolsReestr.Visible = true;
                        // setSysGroup shows only the listed parts. PAY gets the widest set,
                        // including Graphs.
                        setSysGroup(uebFldGrp, new List<SchemeParts>(new SchemeParts[] { SchemeParts.VedFlds, SchemeParts.VedSubFlds, SchemeParts.DetFlds, SchemeParts.FormFlds, SchemeParts.Graphs, SchemeParts.DocFlds }));

                        viewEdit.BuildFields (_Scheme);
                        viewEdit.SetViewSysFields(uebFldGrp, _Scheme);
                        setActiveGroup (uebFldGrp, 0);

                        isVisibleDel = viewEdit.CanDeleteScheme (_Scheme);

                        // Only the PAY branch reads the fixed-columns flag and shows ubFixed.
                        setAutoVo (viewEdit.GetSchemeAutoVo (_Scheme));
                        setFixed (viewEdit.GetSchemeIsFixed (_Scheme));

                        ubFixed.Visible = true;
                        ubAutoVo.Visible = true;
                        ubAltVal.Visible = false;
                        setArrow ();
                        break;
                    // Cхема відображення виплат по виду оплати (реєстри)
                    case SchemeGroups.VPAY:
                        utcTools.SelectedTab = utcTools.Tabs[0];

                        upToolsReestr.Visible = true;
                        // VPAY offers only VedFlds and does not load the auto-configure flag here.
                        setSysGroup(uebFldGrp, new List<SchemeParts>(new SchemeParts[] { SchemeParts.VedFlds }));

                        viewEdit.BuildFields(_Scheme);
                        viewEdit.SetViewSysFields(uebFldGrp, _Scheme);
                        setActiveGroup(uebFldGrp, 0);

                        isVisibleDel = viewEdit.CanDeleteScheme(_Scheme);

                        ubAutoVo.Visible = false;
                        ubAltVal.Visible = false;
                        setArrow();
                        break;
                    // Cхема відображення виплат по підрозділу (реєстри)
                    case SchemeGroups.CPAY:
                        utcTools.SelectedTab = utcTools.Tabs[0];

                        upToolsReestr.Visible = true;
                        // CPAY offers VedFlds and DocFlds.
                        setSysGroup(uebFldGrp, new List<SchemeParts>(new SchemeParts[] { SchemeParts.VedFlds, SchemeParts.DocFlds }));

                        viewEdit.BuildFields(_Scheme);
                        viewEdit.SetViewSysFields(uebFldGrp, _Scheme);
                        setActiveGroup(uebFldGrp, 0);

                        isVisibleDel = viewEdit.CanDeleteScheme(_Scheme);

                        setAutoVo (viewEdit.GetSchemeAutoVo (_Scheme));

                        ubAutoVo.Visible = false;
                        ubAltVal.Visible = false;
                        setArrow ();
                        break;
                    // Cхема відображення виплат по день (реєстри)
                    case SchemeGroups.HPAY:
                        utcTools.SelectedTab = utcTools.Tabs[0];

                        upToolsReestr.Visible = true;
                        setSysGroup(uebFldGrp, new List<SchemeParts>(new SchemeParts[] { SchemeParts.VedFlds, SchemeParts.VedSubFlds, SchemeParts.DetFlds, SchemeParts.FormFlds, SchemeParts.DocFlds }));

                        viewEdit.BuildFields(_Scheme);
                        viewEdit.SetViewSysFields(uebFldGrp, _Scheme);
                        setActiveGroup(uebFldGrp, 0);

                        isVisibleDel = viewEdit.CanDeleteScheme(_Scheme);

                        setAutoVo(viewEdit.GetSchemeAutoVo(_Scheme));

                        ubAutoVo.Visible = true;
                        ubAltVal.Visible = false;
                        setArrow();
                        break;
                    // Cхема відображення даних по табелю (реєстри)
                    case SchemeGroups.BRD:
                        utcTools.SelectedTab = utcTools.Tabs[1];

                        // BRD loads this scheme code's board tools into the board grid's data
                        // source instead of building fields.
                        viewEdit.BuildBoardTools (ugBoardTools.DataSource as UltraDataSource, int.Parse (item.Key));

                        pToolsBrdSymb.Visible = true;
                        isVisibleDel = viewEdit.CanDeleteScheme (_Scheme);

                        ubAutoVo.Visible = false;
                        ubAltVal.Visible = false;
                        break;

                    // Cхема відображення даних по особовому раховунку (реєстри)
                    case SchemeGroups.LIC:
                        //Показываем
                        if (viewEdit != null)
                        {
                            // Looks up the scheme row to show its linked name. A missing VO_NUM
                            // clears the editor and warns, unless the scheme is named SEND_PDF. A
                            // lookup failure is logged, and the editor keeps its previous text.
                            SCHEMERow rowsch = viewEdit.GetScheme(_Scheme);
                            if (rowsch != null)
                            {
                                try
                                {
                                    if (rowsch["VO_NUM"] == DBNull.Value)
                                    {
                                        this.utHandBookTextEditor.Text = string.Empty;
                                        if (rowsch["NAME"].ToString() != SEND_PDF)
                                        {
                                            MsgBox.Show("Поле 'Вид оплати' обов'язкове для заповнення", "Зверніть увагу!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    else
                                    {
                                        // The number is resolved through the current firm's
                                        // environment.
                                        VoItem voitem = envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo.GetVoByNum(Convert.ToInt32(rowsch["VO_NUM"]));
                                        this.utHandBookTextEditor.Text = voitem.Name;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                            }
                        }

                        utcTools.SelectedTab = utcTools.Tabs[0];
                        upToolsReestr.Visible = true;
                        // LIC offers VedFlds, CalcBuild and DocFlds.
                        setSysGroup(uebFldGrp, new List<SchemeParts>(new SchemeParts[] { SchemeParts.VedFlds, SchemeParts.CalcBuild, SchemeParts.DocFlds }));

                        viewEdit.BuildFields(_Scheme);
                        viewEdit.SetViewSysFields(uebFldGrp, _Scheme);
                        setActiveGroup(uebFldGrp, 0);

                        isVisibleDel = viewEdit.CanDeleteScheme(_Scheme);

                        ubAutoVo.Visible = false;
                        ubAltVal.Visible = true;
                        setArrow();
                        break;

                    // Cхема відображення довідки-перевірки (реєстри)
                    case SchemeGroups.RREP:
                        utcTools.SelectedTab = utcTools.Tabs[0];

                        upToolsReestr.Visible = true;
                        // RREP offers VedFlds and VedSubFlds.
                        setSysGroup(uebFldGrp, new List<SchemeParts>(new SchemeParts[] { SchemeParts.VedFlds, SchemeParts.VedSubFlds }));

                        viewEdit.BuildFields(_Scheme);
                        viewEdit.SetViewSysFields(uebFldGrp, _Scheme);
                        setActiveGroup(uebFldGrp, 0);

                        isVisibleDel = viewEdit.CanDeleteScheme(_Scheme);

                        ubAutoVo.Visible = false;
                        ubAltVal.Visible = false;
                        setArrow();
                        break;
                }
                // The field menus, the scheme menu and the toolbar are refreshed only after the
                // permission flags are final.
                SetCMFieldsView(uebFldGrp.ContextMenuStrip, group);
                SetCMFieldsView(ugFldView.ContextMenuStrip, group);

                getCMSchemes ();
                UpdateMenu();
            }
            finally {
                // Re-enabled even if loading throws, so later user edits are still tracked.
                isEditing = true;
            }
        }

        /// <summary>
        /// Only toggles isEditing; activating a field-source item has no further effect here.
        /// </summary>
        private void ItemActivatedFld(UltraListViewItem item) {
            isEditing = false;
            try {
            }
            finally {
                isEditing = true;
            }
        }
		#endregion
		#region Методы обработки схемы отображения

        /// <summary>
        /// Добавление схемы отображения
        /// </summary>
        public void AddScheme() {
            // Adds a scheme to the active group. GetAddName proposes a name, and the code is the
            // table's highest CODE plus one, so a highest of 12 gives 13. The new item is added
            // unchecked, activated and selected, then focus moves to the name editor. An empty
            // name cancels the add.
            short group = 0;
            if (uebSchemes.ActiveGroup != null) {
                group = short.Parse(uebSchemes.ActiveGroup.Key);
                
                string name = Env.Instance().Utils.GetAddName(viewEdit.TabSchemes, viewEdit.TabSchemes.NAMEColumn.ColumnName, PayGUI.Properties.Resources.SchemeName);
                if (!string.IsNullOrEmpty(name)) {
                    int code = (int)Env.Instance().Utils.GetMax(viewEdit.TabSchemes, viewEdit.TabSchemes.CODEColumn.ColumnName) + 1;
                    viewEdit.AddScheme(group, code, name, true, 0, 0);

                    UltraListView ulv =
                        uebSchemes.ActiveGroup.Container.Controls[0] as UltraListView;

                    UltraListViewItem item;
                    item = ulv.Items.Add(code.ToString(), name);
                    item.SubItems[0].Value = name;
                    item.Appearance.Image = PayGUI.Properties.Resources.empty16x16;

                    ulv.ActiveItem = item;
                    ulv.SelectedItems.Clear ();
                    ulv.SelectedItems.Add (item, true);

                    uteName.Focus ();
                    ValueChanged(true);
                }
            }
        }

        /// <summary>
        /// Копирование схемы отображения
        /// </summary>
        public void CopyScheme() {
            // Copies the active scheme under a new code (highest CODE plus one) and a name that
            // GetCopyName derives from the active item's Value. BRD schemes copy their board tools
            // and raise svBrd; other schemes copy their fields and raise svField.
            if (uebSchemes.ActiveGroup != null) {
                short group = getActiveGroup();
                if (group != 0) {
                    string name = Env.Instance().Utils.GetCopyName(viewEdit.TabSchemes, viewEdit.TabSchemes.NAMEColumn.ColumnName, (getActiveItem().Value).ToString());
                    if (!string.IsNullOrEmpty(name)) {
                        int code = (int)(Env.Instance().Utils.GetMax(viewEdit.TabSchemes, viewEdit.TabSchemes.CODEColumn.ColumnName) + 1);
                        // val is the source scheme's code; it is passed to AddScheme and to the
                        // copy call.
                        int val = int.Parse(getActiveItem().Key);
                        viewEdit.AddScheme(group, code, name, true, 0, val);
                        
                        if (group == (int)SchemeGroups.BRD) {
                            viewEdit.CopyBrdTool (val, code);
                            svBrd = true;
                        }
                        else {
                            viewEdit.CopyFields (val, code);
                            svField = true;
                        }

                        UltraListView ulv =
                            uebSchemes.ActiveGroup.Container.Controls[0] as UltraListView;

                        UltraListViewItem item;
                        item = ulv.Items.Add(code.ToString(), name);
                        item.SubItems[0].Value = name;
                        item.Appearance.Image = PayGUI.Properties.Resources.empty16x16;
                        
                        ulv.ActiveItem = item;
                        ulv.SelectedItems.Clear ();
                        ulv.SelectedItems.Add (item, true);

                        uteName.Focus ();
                        ValueChanged(true);
                    }
                }
            }
        }

        /// <summary>
        /// Удаление схемы отображения
        /// </summary>
		public void DelScheme() {
            // Deletes the active scheme after confirmation, removes its fields or board tools, and
            // then picks a neighbouring item to activate.
            short group = 0;
            if (uebSchemes.ActiveGroup != null) {
                group = short.Parse(uebSchemes.ActiveGroup.Key);

                UltraListView ulv = (uebSchemes.ActiveGroup.Container.Controls[0] as UltraListView);
                if (ulv.ActiveItem != null) {
                    if (MsgBox.Show(Properties.Resources.AskDelTmpl, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                    UltraListViewItem item = ulv.ActiveItem;
                    // Picks the neighbour: the same index when a later item will slide into it,
                    // else the previous index, else -1 when this is the only item. With three
                    // items, deleting index 0 keeps 0 (the old second item), and deleting index 2
                    // gives 1.
                    int index = -1;
                    if (item.Index < ulv.Items.Count - 1)
                        index = item.Index;
                    else if (ulv.Items.Count > 1)
                        index = item.Index - 1;

                    viewEdit.DelScheme (group, int.Parse (ulv.ActiveItem.Key));
                    if (group == (int)SchemeGroups.BRD) {
                        viewEdit.DelBrdTool (int.Parse (item.Key));
                        svBrd = true;
                    }
                    else {
                        viewEdit.DelFields (int.Parse (item.Key));
                        svField = true;
                    }
                    
                    ulv.Items.Remove (item);

                    // setAltActiveItem acts only if the list has no active item or selection left
                    // after the removal. ueb_ActiveGroupChanged then reloads the panel for
                    // whatever is active, or resets it when nothing is.
                    if (index != -1)
                        setAltActiveItem (uebSchemes.ActiveGroup, index);
                    ueb_ActiveGroupChanged(uebSchemes.ActiveGroup);

                    ValueChanged(true);
                }
            }
        }
        #endregion
        #region Методы работы с группами

        /// <summary>
        /// Получить код активной схемы
        /// </summary>
        private short getActiveGroup() {
            // Returns 0 when no scheme group is active; callers treat 0 as nothing to update.
            short group = 0;
            if (uebSchemes.ActiveGroup != null) {
                group = short.Parse(uebSchemes.ActiveGroup.Key);
            }
            return group;
        }

        /// <summary>
        /// Установка активной группы
        /// </summary>
        private void setActiveGroup(UltraExplorerBar bar, int index)
        {
            // Ignores a null bar or an index outside its groups. Otherwise it activates and
            // selects the group, and in that group's list it keeps the active item, or takes the
            // first, as the only selection.
            if (bar == null)
                return;

            if (index < 0 || index >= bar.Groups.Count)
                return;

            bar.ActiveGroup = bar.Groups[index];
            bar.SelectedGroup = bar.Groups[index];

            if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0) {
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Clear();
                if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem == null)
                    (bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem = (bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0];
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Add((bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem, true);
            }
        }
        /// <summary>
        /// Установка видимости групп "гида"
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="part"></param>
        private void setSysGroup(UltraExplorerBar bar, List<SchemeParts> part)
        {
            // Shows exactly the listed parts and hides the rest. It then makes the first group
            // active and selects its first item, replacing any earlier selection.
            if (bar == null)
                return;

            int key;

            foreach (UltraExplorerBarGroup group in bar.Groups)
            {
                key = int.Parse(group.Key);
                if (part.Contains((SchemeParts)key))
                    group.Visible = true;
                else
                    group.Visible = false;
            }
            if (bar.Groups.Count > 0)
            {
                bar.ActiveGroup = bar.Groups[0];
                if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0)
                {
                    (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Clear();
                    (bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem = (bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0];
                    (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Add((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0], true);
                }
            }
        }
        #endregion
        #region Преоброзование items

        /// <summary>
        /// Получить активный item 
        /// </summary>
        private UltraListViewItem getActiveItem () {
            // Overload for callers that do not need the group code.
            short group = 0;
            return getActiveItem (out group);
        }

        /// <summary>
        /// Получить активный item и группу
        /// </summary>
        private UltraListViewItem getActiveItem(out short group) {
            // Returns null and group 0 when no group is active. Otherwise it returns the group's
            // key and the active item of its list, which may itself be null.
            group = 0;
            UltraListViewItem item = null;
            if (uebSchemes.ActiveGroup != null) {
                group = short.Parse(uebSchemes.ActiveGroup.Key);
                item = (uebSchemes.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem;
            }
            return item;
        }

        /// <summary>
        /// Получить активный item по ключу
        /// </summary>
        private UltraListViewItem getItem(string key) {
            // Finds a field-source item by key, a field NUM as text, in any part. The first part
            // containing it wins, and null means none has it.
            foreach (UltraExplorerBarGroup grp in uebFldGrp.Groups) {
                UltraListView ulv = (grp.Container.Controls[0] as UltraListView);
                if (ulv.Items.Exists(key)) {
                    return ulv.Items[key];
                }
            }
            return null;
        }

        /// <summary>
        /// Альтернативный активный элемент
        /// </summary>
        private UltraListViewItem setAltActiveItem (UltraExplorerBarGroup group, int index) {
            // Activates and selects the item at index only when the list has more than index items
            // and no active item or selection. It returns that item, or null when it did nothing.
            UltraListView ulv = (group.Container.Controls[0] as UltraListView);
            if (ulv.Items.Count > index && ulv.ActiveItem == null && ulv.SelectedItems.Count == 0) {
                ulv.ActiveItem = ulv.Items[index];
                ulv.SelectedItems.Add(ulv.Items[index], true);
                return ulv.ActiveItem;
            }
            return null;
        }

        /// <summary>
        /// Альтернативный активный элемент
        /// </summary>
        private UltraListViewItem setAltActiveItem (UltraExplorerBarGroup group) {
            // Tries the first item.
            int index = 0;
            UltraListView ulv = (group.Container.Controls[0] as UltraListView);
            return setAltActiveItem (group, index);
        }

        /// <summary>
        /// Альтернативный активный элемент
        /// </summary>
        private UltraListViewItem setAltActiveItem_main (UltraExplorerBarGroup group) {
            // Finds the index of the scheme EnvIni marks active for this group, or uses index 0 if
            // none matches. For example, active code 7 held by the item at position 2 gives index
            // 2.
            int index = 0;
            UltraListView ulv = (group.Container.Controls[0] as UltraListView);

            foreach (UltraListViewItem item in ulv.Items) {
                if (Env.Instance ().EnvIni.GetActiveSchemeCD ((SchemeGroups)Convert.ToInt32 (group.Key)) == Convert.ToInt32 (item.Key)) {
                    index = item.Index;
                }
            }

            return setAltActiveItem (group, index);
        }

        /// <summary>
        /// Код схемы отображения
        /// </summary>
        private int getSchemeCode () {
            // Code of the active scheme, or 0 when none is active.
            UltraListViewItem item = getActiveItem ();

            if (item != null)
                return int.Parse (item.Key);

            return 0;
        }
        #endregion
        #region Манипуляция полями

        /// <summary>
        /// Добавление полей.
        /// </summary>
        public void AddFld()
        {
            // Adds every selected item of the open field part to the current scheme at the grid's
            // position, and recolours each source item. Nothing happens without an open part.
            if (uebFldGrp.ActiveGroup == null)
                return;

            int scheme = getSchemeCode ();
            foreach (UltraListViewItem item in (uebFldGrp.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems) {
                // Item keys are field numbers. Scheme 0 is passed when no scheme is active.
                viewEdit.AddField(bindFld, bindFld.Position, scheme, int.Parse(item.Key));
                viewEdit.SetColorNonSystemNode(item);
            }

            setArrow();
            svField = true;

            ValueChanged(true);
        }
        /// <summary>
        /// Удаление полей
        /// </summary>
        public void DelFld() {
            // Removes the fields behind the grid's selected cells. Fields are identified by NUM
            // (DBNull counts as 0), each handled once however many of its cells are selected.
            SCHEMEFLDDataTable dtbl = (bindFld.DataSource as SCHEMEFLDDataTable);
            if (dtbl == null)
                return;

            // BeginUpdate and EndUpdate keep the grid from repainting while rows change.
            ugFldView.BeginUpdate ();
            List<int> codes = new List<int>();
            foreach (UltraGridCell cell in ugFldView.Selected.Cells) {
                if (cell.Row.ListObject != null) {
                    DataRowView row = cell.Row.ListObject as DataRowView;
                    if (row != null) {
                        SCHEMEFLDRow rowfld = row.Row as SCHEMEFLDRow;
                        if (rowfld != null) {
                            int nnn = (rowfld[dtbl.NUMColumn.ColumnName] == DBNull.Value) ? 0 : rowfld.NUM;
                            
                            if (!codes.Contains (nnn))
                                codes.Add (nnn);
                        }
                    }
                }
            }

            // Works on a snapshot of the rows, because deleting rows while enumerating dtbl.Rows
            // itself would break the enumeration.
            DataRow[] rowsCopy = new DataRow[dtbl.Rows.Count];
            dtbl.Rows.CopyTo (rowsCopy, 0);
            foreach (SCHEMEFLDRow row in rowsCopy) {
                int num = (row[dtbl.NUMColumn.ColumnName] == DBNull.Value) ? 0 : row.NUM;

                if (codes.Contains (num)) {
                    int scheme = (row[dtbl.SCHEMEColumn.ColumnName] == DBNull.Value) ? 0 : row.SCHEME;
                    // A row marked 1 is deleted from the table and dropped through RemoveField.
                    // Any other row is marked 3, which the binding filter hides, and DelField
                    // records it.
                    if (row.ISCHANGE == 1) {
                        row.Delete ();
                        viewEdit.RemoveField (scheme, num);
                    }
                    else {
                        row.ISCHANGE = 3;
                        viewEdit.DelField (scheme, num);
                    }
     
                    // The field's source item gets the colour SetColorSystemNode gives, reversing
                    // the SetColorNonSystemNode call made in AddFld.
                    UltraListViewItem item = getItem (num.ToString ());
                    if (item != null)
                        viewEdit.SetColorSystemNode (item);

                    // Each number is handled once, and the loop ends as soon as none are left.
                    codes.Remove (num);
                    if (codes.Count == 0)
                        break;
                }
            }
            // AcceptChanges commits the deletions and the new markers in the DataTable itself.
            dtbl.AcceptChanges ();
            ugFldView.EndUpdate ();
            setArrow ();
            svField = true;

            ValueChanged(true);
        }

        /// <summary>
        /// Автоматическое добавление полей видов оплат.
        /// </summary>
        public void AutoFld()
        {
            // Toggles the auto-configure flag of the active scheme and stores it together with the
            // current fixed-columns flag. Nothing happens without an active group and scheme,
            // since either would be 0.
            short group = getActiveGroup();
            int scheme = getActiveItem() == null ? 0 : int.Parse(getActiveItem().Key);

            if (group == 0 || scheme == 0)
                return;

            setAutoVo (!chkAutoVo);
            viewEdit.UpdScheme (group, scheme, chkAutoVo, chkIsFixed);

            ValueChanged (true);
        }

        /// <summary>
        /// Дозволено фиксирования колонок.
        /// </summary>
        public void FixedFld () 
        {
            // Same as AutoFld, for the fixed-columns flag. Both flags are written each time, so
            // the other one keeps its current value.
            short group = getActiveGroup ();
            int scheme = getActiveItem () == null ? 0 : int.Parse (getActiveItem ().Key);

            if (group == 0 || scheme == 0)
                return;

            setFixed (!chkIsFixed);
            viewEdit.UpdScheme (group, scheme, chkAutoVo, chkIsFixed);

            ValueChanged (true);
        }

        /// <summary>
        /// Изменение порядкового номера поля в схеме отображения вверх.
        /// </summary>
        public void MoveUpSchemeItem()
        {
            #region Проверка исходных данных.
            // Moves the field at bindFld.Position one step up by swapping all column values with
            // the visible row above it. Positions count only rows whose ISCHANGE is not 3, the
            // same rows the filter shows. With rows A, X (marked 3) and B at position 1, B is
            // swapped with A.
            if ((bindFld == null) || (bindFld.DataSource == null)) return;
            if ((bindFld.DataSource as DataTable).Rows.Count == 0) return;
            if (bindFld.Position == 0) return;
            #endregion
            #region Подготовка данных

            var tblSCHEMEFLD = (bindFld.DataSource as SCHEMEFLDDataTable);
            var i = 0;
            SCHEMEFLDRow rowCurrent = null;
            foreach (SCHEMEFLDRow iRow in tblSCHEMEFLD.Rows)
            {
                if(iRow.ISCHANGE == 3) continue;
                if (bindFld.Position == i)
                {
                    rowCurrent = iRow;
                    break;
                }
                i++;
            }
            
            if(rowCurrent == null) return;

            i = 0;
            SCHEMEFLDRow rowPrevios = null;
            foreach (SCHEMEFLDRow iRow in tblSCHEMEFLD.Rows)
            {
                if (iRow.ISCHANGE == 3) continue;
                if (bindFld.Position - 1 == i)
                {
                    rowPrevios = iRow;
                    break;
                }
                i++;
            }

            if (rowPrevios == null) return;

            // The upper row is saved into an item first, with its change marker copied explicitly.
            // The row is then overwritten from the current row, and the item is written back into
            // the current row.
            var itemCurrent = viewEdit.RowToItem(rowPrevios);
            itemCurrent.Ischange = rowPrevios.ISCHANGE;
            foreach (var column in tblSCHEMEFLD.Columns)
                rowPrevios[((DataColumn)column).ColumnName] = rowCurrent[((DataColumn)column).ColumnName];
            viewEdit.ItemToRow(rowCurrent, itemCurrent);

            if (ugFldView.Selected.Cells != null)
                ugFldView.Selected.Cells.Clear();

            // The grid follows the moved field: the active row moves up one and its name cell
            // becomes the only selected cell.
            ugFldView.ActiveRow = ugFldView.Rows[bindFld.Position - 1];
            ugFldView.ActiveCell = ugFldView.ActiveRow.Cells[tblSCHEMEFLD.NAMEColumn.ColumnName];
            ugFldView.Selected.Cells.Add(ugFldView.ActiveCell);
            #endregion
            #region Завершающие работы

            // Finishes like every field edit: arrows recomputed, svField raised and isChange set.
            setArrow();
            svField = true;

            ValueChanged(true);
            #endregion
        }

        /// <summary>
        /// Изменение порядкового номера поля в схеме отображения вниз.
        /// </summary>
        public void MoveDownSchemeItem()
        {
            #region Проверка исходных данных.
            // Mirror of MoveUpSchemeItem that swaps with the next visible row. It stops when the
            // position equals the table's last row index.
            if ((bindFld == null) || (bindFld.DataSource == null)) return;
            if ((bindFld.DataSource as DataTable).Rows.Count == 0) return;
            if (bindFld.Position == (bindFld.DataSource as DataTable).Rows.Count - 1) return;
            #endregion
            #region Подготовка данных

            var tblSCHEMEFLD = (bindFld.DataSource as SCHEMEFLDDataTable);
            var i = 0;
            SCHEMEFLDRow rowCurrent = null;
            foreach (SCHEMEFLDRow iRow in tblSCHEMEFLD.Rows)
            {
                if (iRow.ISCHANGE == 3) continue;

                if (bindFld.Position == i)
                {
                    rowCurrent = iRow;
                    break;
                }
                i++;
            }

            if(rowCurrent == null) return;

            i = 0;
            SCHEMEFLDRow rowNext = null;
            foreach (SCHEMEFLDRow iRow in tblSCHEMEFLD.Rows)
            {
                if (iRow.ISCHANGE == 3) continue;
                if (bindFld.Position + 1 == i)
                {
                    rowNext = iRow;
                    break;
                }
                i++;
            }

            if (rowNext == null) return;

            var itemCurrent = viewEdit.RowToItem(rowNext);
            itemCurrent.Ischange = rowNext.ISCHANGE;
            foreach (var column in tblSCHEMEFLD.Columns)
                rowNext[((DataColumn)column).ColumnName] = rowCurrent[((DataColumn)column).ColumnName];
            viewEdit.ItemToRow(rowCurrent, itemCurrent);

            if (ugFldView.Selected.Cells != null)
                ugFldView.Selected.Cells.Clear();

            // The active row moves down one, and its name cell becomes the only selected cell.
            ugFldView.ActiveRow = ugFldView.Rows[bindFld.Position + 1];
            ugFldView.ActiveCell = ugFldView.ActiveRow.Cells[tblSCHEMEFLD.NAMEColumn.ColumnName];
            ugFldView.Selected.Cells.Add(ugFldView.ActiveCell);
            #endregion
            #region Завершающие работы

            setArrow();
            svField = true;

            ValueChanged(true);
            #endregion
        }

        /// <summary>
        /// Альтернативное значение поля
        /// </summary>
        public void AltVal () {
            // Opens the default-value editor for the active scheme's row. A change is flagged only
            // when EditAlt returns true.
            short group = getActiveGroup ();
            int scheme = getActiveItem () == null ? 0 : int.Parse (getActiveItem ().Key);

            if (group == 0 || scheme == 0)
                return;

            if (DocTmplAlt.EditAlt (viewEdit.GetScheme (scheme))) {
                ValueChanged (true);
            }
        }
        #endregion
        #region Методы обработки tool панели

        private void ubAddFld_Click (object sender, EventArgs e) {
            AddFld ();
        }

        private void ubDelFld_Click (object sender, EventArgs e) {
            DelFld ();
        }

        private void ubAutoVo_Click (object sender, EventArgs e) {
            AutoFld ();
        }

        private void ubFixed_Click (object sender, EventArgs e) {
            FixedFld ();
        }

        private void ubMoveUp_Click (object sender, EventArgs e) {
            MoveUpSchemeItem ();
        }

        private void ubMoveDown_Click (object sender, EventArgs e) {
            MoveDownSchemeItem ();
        }

        /// <summary>
        /// The filled icon is the normal image when the flag is on and the hover image when it is
        /// off, so the button shows the state. chkAutoVo is set last.
        /// </summary>
        private void setAutoVo (bool val) {
            if (val) {
                ubAutoVo.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "settings_2_Fill", 36);
                ubAutoVo.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "settings_2", 36);
            }
            else {
                ubAutoVo.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "settings_2", 36);
                ubAutoVo.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "settings_2_Fill", 36);
            }
            chkAutoVo = val;
        }

        /// <summary>
        /// Same image swap for the fixed-columns toggle, storing the flag in chkIsFixed.
        /// </summary>
        private void setFixed (bool val) {
            if (val) {
                ubFixed.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "pin_Fill", 36);
                ubFixed.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "pin", 36);
            }
            else {
                ubFixed.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "pin", 36);
                ubFixed.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "pin_Fill", 36);
            }
            chkIsFixed = val;
        }

        private void ubAltVal_Click (object sender, EventArgs e) {
            AltVal ();
        }

        /// <summary>
        /// Shows the move arrows only where a move is possible: none for an empty table, no up
        /// arrow at position 0, and no down arrow at the last visible position. With a single row
        /// both are hidden.
        /// </summary>
        private void setArrow () {
            if ((bindFld == null) || (bindFld.DataSource == null))
                return;

            if ((bindFld.DataSource as DataTable).Rows.Count == 0) {
                ubMoveUp.Visible = false;
                ubMoveDown.Visible = false;
                return;
            }

            ubMoveUp.Visible = true;
            ubMoveDown.Visible = true;

            if (bindFld.Position == 0) {
                ubMoveUp.Visible = false;
            }
            if (bindFld.Position == bindFld.Count - 1) {
                ubMoveDown.Visible = false;
            }
        }

        #endregion
        #region Методы обработки события BindingSource

        /// <summary>
        /// Keeps the arrows in step with the grid's current row.
        /// </summary>
        private void bindFld_PositionChanged (object sender, EventArgs e) {
            setArrow ();
        }

        #endregion
        #region Методы обработки события табличной части

        /// <summary>
        /// Only edits being typed in a cell mark the fields dirty; programmatic value changes do
        /// not.
        /// </summary>
        private void ugFldView_CellChange (object sender, CellEventArgs e) {
            if (e.Cell.IsInEditMode) {
                svField = true;
                ValueChanged (true);
            }
        }
        /// <summary>
        /// Validates a short-name edit on the current bound row. Cancelling restores SHORTNAME, and
        /// an empty text is refused and keeps the cell open. A changed text goes to UpdField with
        /// the row's group, scheme and number (DBNull read as 0). A row marked 0 becomes 2, and
        /// rows already marked keep their marker.
        /// </summary>
        private void ugFldView_BeforeExitEditMode (object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e) {
            DataRowView rowView = bindFld.Current as DataRowView;
            if (rowView == null)
                return;
            SCHEMEFLDRow row = rowView.Row as SCHEMEFLDRow;
            if (row == null)
                return;

            string val = (row[viewEdit.TabFields.SHORTNAMEColumn.ColumnName] == DBNull.Value) ? string.Empty : row.SHORTNAME;
            if (e.CancellingEditOperation) {
                (sender as UltraGrid).ActiveCell.Value = val;
                return;
            }

            if ((sender as UltraGrid).ActiveCell.Text != val) {
                if (string.IsNullOrEmpty((sender as UltraGrid).ActiveCell.Text)) {
                    MsgBox.Show (Properties.Resources.ErrorEmptyField, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;    
                }
                    

                short group = (row[viewEdit.TabFields.COL_GROUPColumn.ColumnName] == DBNull.Value) ? (short)0 : row.COL_GROUP;
                int scheme = (row[viewEdit.TabFields.SCHEMEColumn.ColumnName] == DBNull.Value) ? 0 : row.SCHEME;
                int num = (row[viewEdit.TabFields.NUMColumn.ColumnName] == DBNull.Value) ? 0 : row.NUM;

                viewEdit.UpdField (scheme, num, (sender as UltraGrid).ActiveCell.Text, group);

                if (row.ISCHANGE == 0)
                    row.ISCHANGE = 2;
            }
        }

        /// <summary>
        /// Turns a board-grid cell edit into a SetBrdTool call for the active scheme. The new value
        /// is used for the edited SYMBOL or COLOR column and the stored value for the other, along
        /// with the row's CDVO, CDVONUM and CDVONAME. Nothing happens without an active scheme.
        /// </summary>
        private void CellDataUpdating (object sender, CellDataUpdatingEventArgs e) {
            if (!(sender is UltraDataSource))
                return;

            // Skips the update when the new value is the very object already stored in the cell.
            if ((object)e.Row[e.Column.Index] == e.NewValue)
                return;

            UltraListView ulv = uebSchemes.ActiveGroup.Container.Controls[0] as UltraListView;
            if (ulv.ActiveItem == null)
                return;

            string symbol = string.Empty;
            Color color = Color.Empty;

            // Stored symbols are trimmed, while a newly typed one is used as given.
            if (e.Column.Key == "SYMBOL")
                symbol = e.NewValue.ToString ();
            else
                symbol = (e.Row["SYMBOL"] == DBNull.Value) ? string.Empty : e.Row["SYMBOL"].ToString ().Trim ();

            // A missing colour becomes Color.Empty, whose ToArgb value is 0.
            if (e.Column.Key == "COLOR")
                color = (Color)e.NewValue;
            else
                color = (e.Row["COLOR"] == DBNull.Value) ? Color.Empty : (Color)e.Row["COLOR"];

            int cdvo = (e.Row["CDVO"] == DBNull.Value) ? 0 : int.Parse (e.Row["CDVO"].ToString ());
            string cdvonum = (e.Row["CDVONUM"] == DBNull.Value) ? string.Empty : e.Row["CDVONUM"].ToString ();
            string cdvoname = (e.Row["CDVONAME"] == DBNull.Value) ? string.Empty : e.Row["CDVONAME"].ToString ();

            // The active scheme's key is parsed as a short here.
            viewEdit.SetBrdTool (short.Parse (ulv.ActiveItem.Key), cdvo, cdvonum, cdvoname, symbol, color.ToArgb ());

            svBrd = true;
            ValueChanged (true);
        }

        /// <summary>
        /// As with the field grid, only typing in a cell marks the board tools dirty.
        /// </summary>
        private void ugBoardTools_CellChange (object sender, CellEventArgs e) {
            if (e.Cell.IsInEditMode) {
                svBrd = true;
                ValueChanged (true);
            }
        }
        #endregion
        #region Обновление реестров

        /// <summary>
        /// Tells open tabs of this main window to reload after a group's active scheme changed. PAY
        /// refreshes ReestrStatement tabs, VPAY refills the period combo of PayLicSchets tabs, and
        /// RREP refills that of PayBoards tabs. Other groups refresh nothing.
        /// </summary>
        private void RefreshReestr (SchemeGroups grp) {
            if (_MainWindow == null)
                return;

            foreach (UserControl ctl in _MainWindow.TabUserControls) {
                if (ctl is PayGUI.PayReestr.ReestrStatement && grp == SchemeGroups.PAY)
                    (ctl as PayGUI.PayReestr.ReestrStatement).RefreshReestr ();

                if (ctl is PayGUI.PayLicSchet.PayLicSchets && grp == SchemeGroups.VPAY)
                    (ctl as PayGUI.PayLicSchet.PayLicSchets).FillPeriodCombo ();

                if (ctl is PayGUI.PayBoard.PayBoards && grp == SchemeGroups.RREP)
                    (ctl as PayGUI.PayBoard.PayBoards).FillPeriodCombo ();
            }
        }
        #endregion
    }


}
