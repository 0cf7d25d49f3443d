/*
 * Hosts the partner directory: a WinForms user control with a group grid and an Infragistics
 * partner grid over one PartnerDS, which the constructor fills from the IPartner provider for the
 * current firm. Construction picks a GridController by interop mode, restores the saved grid view,
 * and hides columns according to the PAR1 user setting and the interop mode. While the control is
 * open, InitializeRow derives each row's display columns, and row-filter events set the static
 * CreatingTextUIElement check-status image. In multi-select mode, clicks or Space toggle a row's
 * UCHECKED mark. DataSetUpdate sends pending edits through the provider, and CloseQuery can refuse
 * to close over partners with an empty NUM before it saves PAR1 and the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using MELVILIA.Config;

using Color = System.Drawing.Color;

namespace EvreTix.Spr
{
    using Utils = ZvitClientInterface.Utils;
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCPartnerRst : UserControl, ITabUserControl2, IZvitSprWindow, IDisposable, ICustomToolCaption, IInteractiveDictionary
    {
        /// <summary>
        /// Returns the dictionary created by the parameterless constructor; the IMainWindow
        /// constructor does not assign it, so the result is null there unless something else sets
        /// it.
        /// </summary>
        public Dictionary<string, object> GetRow()
        {
            return _dictionary;
        }
        #region Fields
        private IMainWindow _MainWindow;
        private Utils _FilterMgr;
        private Dictionary<string, object> _dictionary;
        /// <summary>
        /// While null, CloseQuery checks the partner rows for an empty NUM before letting the
        /// control close; neither constructor assigns it.
        /// </summary>
        private Dictionary<string, object> _dictParam;
        private string DeptFilter;
        private string _RawFilter;
        /// <summary>
        /// Set to true only by the parameterless constructor.
        /// </summary>
        private bool _IsSpr;
        /// <summary>
        /// Created in the constructor and set to null by CloseQuery, after which SaveGridViewSpec
        /// returns without saving.
        /// </summary>
        GridController gridController;
        private int currCode = 0;
        private List<string> NumList;
        private List<long> CodeList;
        private Dictionary<long, bool> _CodesDict = new Dictionary<long, bool>();
        private bool FiltrOn = false;
        //Helpers
        private PartnerFiltrationHelper _FilterHelper = new PartnerFiltrationHelper();

        bool isMultiSelect;//при мульти-выборе чекать активную строчку, если вызвано событием SelectionChanged
        Color _ModuleBackColor;

        //Проппертис, статусы и коллекции столбцов
        private const string QRYSTT = "QRYSTT";//статус запросов
        private const string CHECKSTATUS = "CHECKSTATUS";//статус проверки кодов
        private bool _SelectEventProcessing = false;//флаг который синхронизирует события SelectedRetChanged

        //Спец. таймер для перезагрузки с фильтрацией. Работает только на событии изменения условий фильтра
        private System.Windows.Forms.Timer _ReloadFiltered_Timer = new System.Windows.Forms.Timer();


        //Коллекция скрываемых, но не заданных по умолчанию в UI колонок МЭД(обычных и фильтровых)
        private List<string> _HidedColumnsZvit = new List<string>()
        {
            "LASTLICDATE_DISP",
            "DOCFLOWAB",
            "LASTCH",
            "MAXCERTDATE",
            "DFDENIED",
            QRYSTT,
            CHECKSTATUS,
            "CHECKDATE"
        };

        private const string CODE = "CODE";

        //HideSelBtnEvent
        private HideSelectBtnHandler hideSelectEvent;
        private Infragistics.Win.UltraWinGrid.UltraGridColumn curSortedColumn;
        private Infragistics.Win.UltraWinGrid.SortIndicator curSortIndicator;

        //Коллекция-коррелятор для имен поиска и текста в колонке статуса сертификата
        private Dictionary<string, string> _CertSttCorresp = new Dictionary<string, string>()
       {
          { "НЕМАЄ",      "1" },
          { "ІСНУЄ",      "2" },
          { "НЕВІДОМО",   "0" }
       };

        //Косвенные фильтры по дате последней лицензии
        private Dictionary<string, PartnerFiltrationHelper> _IndirectFilters = new Dictionary<string, PartnerFiltrationHelper>()
       {
          { "НЕДІЮЧА",       new PartnerFiltrationHelper(new PartnerFilterCondition("LASTLICDATE", CondOper.Less, CondValType.Date, DateTime.Now)) },
          { "ДІЮЧА",         new PartnerFiltrationHelper(new PartnerFilterCondition("LASTLICDATE", CondOper.Greater, CondValType.Date, DateTime.Now.AddDays(-1))) },
          { "НЕВІДОМО",      new PartnerFiltrationHelper(new PartnerFilterCondition("LASTLICDATE", CondOper.Equal, CondValType.Date, DBNull.Value)) },
          { "НЕ ВИДАВАЛАСЯ", new PartnerFiltrationHelper(new PartnerFilterCondition("LASTLICDATE", CondOper.Equal, CondValType.Date, DateTime.MinValue)) }
       };

        private EventHandler selectEvent;
        private bool _RefreshingTemporaryDisabled;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The single PartnerDS that the constructor, DataSetUpdate and RefreshView merge server
        /// data into; none of them replaces the instance.
        /// </summary>
        private PartnerDS partnerDS1;
        private BindingSource bsGrp;
        private BindingSource bsPartner;
        private UltraGrid ugGroup;
        private UltraGrid ugPartner;
        private UltraToolbarsManager uToolbarsManager;
        private UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Bottom;
        private Panel pnlLeft;
        private ZvitColorLabel ulGroups;
        private Panel pnlMainCont;
        private Panel pnlTop;
        private ZvitColorPanel zcp;
        private UltraPanel upCheckers;
        /// <summary>
        /// Header check box whose state CheckUnchecActiveRow recomputes from the UCHECKED cells of
        /// all rows.
        /// </summary>
        private UltraCheckEditor uceCheckAll;

        #endregion Fields

        /// <summary>
        /// Runs the IMainWindow constructor with null first, so _MainWindow stays null and the
        /// colouring there uses an unset color. The lines below then mark the control as _IsSpr,
        /// create the dictionary GetRow returns, show the toolbar manager and repaint with
        /// ZvitColors.BaseColor.
        /// </summary>
        public UCPartnerRst()
           : this(null)
        {
            _IsSpr = true;
            _dictionary = new Dictionary<string, object>();

            this.uToolbarsManager.Visible = true;
            ColorComponents(ZvitColors.BaseColor);
        }
        bool isemptydict = false;


        /// <summary>
        /// InitializeComponent must run first, because every later step reads the grids, toolbars
        /// and panels it creates.
        /// </summary>
        public UCPartnerRst(IMainWindow w)
        {
            _MainWindow = w;

            InitializeComponent();

            _FilterMgr = new Utils(uToolbarsManager);
            MenuUtils.ChangeImagesForToolBarOld(uToolbarsManager, false);
            MenuUtils.ChangeImagesForToolBar(uToolbarsManager, _customRes, false);

            DeptFilter = string.Empty;

            // LASTLICDATE is shown through CustomDataFilter. InitializeRow applies
            // CustomDataFilter.GetCaption to the same value to fill LASTLICDATE_DISP.
            ugPartner.DisplayLayout.Bands[0].Columns["LASTLICDATE"].Editor = new EditorWithText();
            ugPartner.DisplayLayout.Bands[0].Columns["LASTLICDATE"].Editor.DataFilter = new CustomDataFilter();

            IPartner infosys = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;
            if (infosys != null)
            {
                // Clear before Merge, so the current firm's data replaces whatever the set held.
                // When the provider yields no IPartner, the set is left untouched.
                PartnerDS dataSet = infosys.GetPartnerDS(Client.Globals.CurrentFirm);
                partnerDS1.Clear();
                partnerDS1.Merge(dataSet);
            }

            // The Cert-mode controller reads column visibility at this point, before the PAR1 step
            // and HideCols change it below.
            gridController = GetController();

            
            // Main-window buttons are managed only when a main window was passed; the
            // parameterless constructor passes null.
            gridController.CanEnableMainWindowButtons = (w != null);
            gridController.StoreColsProps = true;

            string strpar;
            // PAR1 is what CloseQuery writes from LASTLICDATE_DISP's hidden state. When it is
            // missing or "true", both display columns start hidden; only "false" leaves them as
            // the layout has them. For example, a user who showed LASTLICDATE_DISP before closing
            // gets "false" stored and keeps both columns next time.
            if (!GetConfigValue("PAR1", out strpar) || strpar == "true")
            {
                ugPartner.DisplayLayout.Bands[0].Columns["LASTLICDATE_DISP"].Hidden = true;
                ugPartner.DisplayLayout.Bands[0].Columns["CERTSTT_DISP"].Hidden = true;
            }

            // The same handler is attached to the control and to the grid, so Space and Ctrl+F
            // reach it while the grid has focus.
            KeyDown += UCPartnerRst_KeyDown;
            ugPartner.KeyDown += UCPartnerRst_KeyDown;

            ugPartner.ClickCell += ugPartner_ClickCell;

            HideCols();
            (((PopupMenuTool)uToolbarsManager.Tools["PopupMenuToolPtn"]).Tools["move_to_another_group"]).InstanceProps.IsFirstInGroup = true;


            // Fills the computed display columns each time the grid initializes a row.
            ugPartner.InitializeRow += ugPartner_InitializeRow;


            ugPartner.BeforeRowFilterChanged += this.ugPartner_BeforeRowFilterChanged;

            if (_MainWindow != null)
            {
                _ModuleBackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.Partners);
                zcp.Width = Client.Globals.MainWindow.GetLeftPartWidth();
            }
            // Without a main window, _ModuleBackColor still holds the default Color value here;
            // the parameterless constructor repaints afterwards.
            ColorComponents(_ModuleBackColor);

            ValueList vl = ugPartner.DisplayLayout.ValueLists[0];

            ugPartner.DisplayLayout.Bands[0].Columns[QRYSTT].TipStyleCell = TipStyle.Hide;
            ugPartner.DisplayLayout.Bands[0].Columns[CHECKSTATUS].TipStyleCell = TipStyle.Hide;

            //Режим работы с сертификатами:
            if (Client.Globals.InteropMode == PrgInteropMode.Cert)
            {
                uToolbarsManager.Tools["bnSetDFDenied"].SharedProps.Visible = false;//Скрываем кнопку активации
                uToolbarsManager.Tools["btUpdPartnInfo"].SharedProps.Visible = false;//Скрываем обн. информации
                uToolbarsManager.Tools["btUpdPtnDFInfo"].SharedProps.Visible = false;//Скрываем обн. инф. о деактивациях
            }
            uToolbarsManager.Tools["find_next"].SharedProps.Visible = false;//Скрываем кнопочку поиска следующего 

            // The creation filter draws the status next to the code column, and
            // AfterRowFilterChanged feeds it the static CheckStatusFilterImage.
            ugPartner.CreationFilter = new CreatingTextUIElement();//Фильтр --- создания статуса запросов возле ЕРПОУ
            
            //Событие обработки окончания фильтрации. Свои фильтры фильтруются ТАКИ раньше, чем отрабатывает данный метод.
            this.ugPartner.AfterRowFilterChanged += this.ugPartner_AfterRowFilterChanged;

            //Обработчик таймера на перезагрузку фильтров (500мс)
            _ReloadFiltered_Timer.Interval = 500;
            // Each tick runs the group filtering stage once and then disables the timer. Each
            // enable therefore yields one run, 500 ms later.
            _ReloadFiltered_Timer.Tick += _ReloadFiltered_Timer_Tick;

            uToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled = false;//Фильтрация выключена, кнопка выключения кликабельна не будет
            uToolbarsManager.Toolbars[0].Tools[1].SharedProps.Enabled = false;
            uToolbarsManager.Toolbars[0].Tools[2].SharedProps.Enabled = false;

            // With no main window, the add, edit and delete record tools are disabled.
            if (ZvitClientInterface.Client.Globals.MainWindow == null)
            {
                uToolbarsManager.Toolbars[0].Tools["add_rec"].SharedProps.Enabled = false;
                uToolbarsManager.Toolbars[0].Tools["edit_rec"].SharedProps.Enabled = false;
                uToolbarsManager.Toolbars[0].Tools["del_rec"].SharedProps.Enabled = false;
            }
            //Сортировка особая, поэтому нужно сбрасывать
            ugPartner.DisplayLayout.Bands[0].SortedColumns.Clear();
            // LoadView restores the stored layout after the sort columns are cleared. The
            // filter-row check below runs afterwards because the restored layout decides whether
            // the filter row is shown.
            gridController.LoadView(true, false);
            // Filter conditions and available operators are prepared only when the restored layout
            // shows the filter row.
            if (!ugPartner.Rows.FilterRow.Hidden)
            {
                FillFilterConditions(null);
                SetAvailableFilterOperations();
                _FilterMgr.SwitchPanelFilterButtons(false, true);
            }

            // These display columns are hidden again after LoadView when PAR1 asks for it, because
            // the restored layout can make them visible regardless of the PAR1 setting applied earlier.
            if ((strpar == null || strpar == "true") && ugPartner.DisplayLayout.Bands[0].Columns.Exists("LASTLICDATE_DISP"))
            {
                ugPartner.DisplayLayout.Bands[0].Columns["LASTLICDATE_DISP"].Hidden = true;
            }
            if ((strpar == null || strpar == "true") && ugPartner.DisplayLayout.Bands[0].Columns.Exists("CERTSTT_DISP"))
            {
                ugPartner.DisplayLayout.Bands[0].Columns["CERTSTT_DISP"].Hidden = true;
            }
            // Restricted access disables adding and editing records but leaves del_rec as set
            // above.
            if (!SubSystemAccess.IsAccess(SubSystems.Partners, SettingsType.AccessRestricted, false))
            {
                uToolbarsManager.Toolbars[0].Tools["add_rec"].SharedProps.Enabled = false;
                uToolbarsManager.Toolbars[0].Tools["edit_rec"].SharedProps.Enabled = false;
            }
        }//End constructor of UCPartnerRst

        //Обработчик события окончания действия фильтрации. Запуск фильтрации по группе.
        private void _ReloadFiltered_Timer_Tick(object sender, EventArgs e)
        {
            PerformFilteringStageByGrp();
            _ReloadFiltered_Timer.Enabled = false;
        }
        /// <summary>
        /// Хайдит колонки которые отсутствуют в спецификации МЭДовского грида
        /// </summary>
        private void HideCols()
        {
            //Отсекаем пути Совместимости решений
            if (Client.Globals.InteropMode == PrgInteropMode.Zvit) { return; }
            // Reached only outside Zvit mode. The Exists check skips keys the band lacks instead
            // of failing on them.
            foreach (string strColKey in this._HidedColumnsZvit)
            {
                if (this.ugPartner.DisplayLayout.Bands[0].Columns.Exists(strColKey))
                {
                    this.ugPartner.DisplayLayout.Bands[0].Columns[strColKey].Hidden = true; ;
                }
            }
        }
        /// <summary>
        /// Выбирает контроллер грида
        /// </summary>
        private GridController GetController()
        {
            // In Cert mode, the controller gets an explicit key list: every band column except
            // those in _HidedColumnsZvit and those already hidden.
            if (Client.Globals.InteropMode == PrgInteropMode.Cert)
            {
                List<string> lsZvitIncCols = new List<string>();
                foreach (UltraGridColumn uCol in this.ugPartner.DisplayLayout.Bands[0].Columns)
                {
                    if (this._HidedColumnsZvit.Contains(uCol.Key) || uCol.Hidden)
                    { continue; }
                    lsZvitIncCols.Add(uCol.Key);
                }
                // Example: DOCFLOWAB, being in _HidedColumnsZvit, is left out of the array even
                // when visible, and so is any column the designer hides.
                return new GridController(this.ugPartner, lsZvitIncCols.ToArray());
            }
            else
            {
                // Outside Cert mode, the controller is built from the control and the grid without
                // a key list.
                return new GridController(this, ugPartner);
            }
        }
        /// <summary>
        /// Тригерит после окончания действия фильтрации и определяет картинку фильтра статуса проверки
        /// </summary>
        private void ugPartner_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            // Only the first condition of the CHECKSTATUS column filter is read. With no
            // conditions, the shared image is cleared.
            ColumnFilter cf = ugPartner.DisplayLayout.Bands[0].ColumnFilters[CHECKSTATUS];
            if (cf.FilterConditions.Count == 0)
            { CreatingTextUIElement.CheckStatusFilterImage = null; return;  }
            ValueList vl = ugPartner.DisplayLayout.Bands[0].Columns[CHECKSTATUS].ValueList as ValueList;
            object objVal = cf.FilterConditions[0].CompareValue;
            // The compare value must be a boxed Int16; null, DBNull or any other type clears the
            // image. Example: an Int16 3 picks the value-list item whose DataValue converts to 3.
            // If no item matches, the loop ends and the image from an earlier filter stays.
            if (objVal == null || objVal == DBNull.Value || objVal.GetType() != typeof(System.Int16))
            { CreatingTextUIElement.CheckStatusFilterImage = null; return; }
            int iVal = Convert.ToInt32(objVal);
            foreach (ValueListItem vlItem in vl.ValueListItems)
            {
                if (iVal == Convert.ToInt32(vlItem.DataValue))
                {
                    // CheckStatusFilterImage is a static member of CreatingTextUIElement, so every
                    // grid using that creation filter shares this image.
                    CreatingTextUIElement.CheckStatusFilterImage = vlItem.Appearance.Image as Image;
                    return;
                }
            }//foreach (ValueListItem vlItem in vl.ValueListItems)
        }//end ugPartner_AfterRowFilterChanged
        /// <summary>
        /// Заполнение вычисляемых колонок строки
        /// </summary>
        private void ugPartner_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            e.Row.Cells["LASTLICDATE_DISP"].Value = CustomDataFilter.GetCaption(e.Row.Cells["LASTLICDATE"].Value);

            object certState = e.Row.Cells["CERTSTATE"].Value;
            // Only CERTSTATE 2 counts as an existing certificate; it also drives DOCFLOWAB.
            bool certExists = certState != null && certState != DBNull.Value && Convert.ToInt16(certState) == 2;

            e.Row.Cells["DOCFLOWAB"].Value = certExists ? "Можливий" : "Ні";

            object dfDenied = e.Row.Cells["DFDENIED"].Value;
            // A null DFDENIED converts to 0 through Convert.ToInt16, so only a stored 1 counts as
            // denied.
            bool isDenied = dfDenied != DBNull.Value && Convert.ToInt16(dfDenied) == 1;

            // Example mapping: CERTSTATE 2 gives "Існує", 1 or any other non-zero value gives
            // "Немає", and 0, null or DBNull give "Невідомо".
            if (certExists)
            { e.Row.Cells["CERTSTT_DISP"].Value = "Існує"; }
            else if (certState != null && certState != DBNull.Value && Convert.ToInt16(certState) != 0)
            { e.Row.Cells["CERTSTT_DISP"].Value = "Немає"; }
            else
            { e.Row.Cells["CERTSTT_DISP"].Value = "Невідомо"; }

            e.Row.Cells[STRC_DFDENIED_DISP].Value = isDenied ? "Так" : "Ні";
            if (isDenied)
            {
                // One denied row is enough to unhide the column for the whole band; rows without
                // denial never hide it again here.
                ugPartner.DisplayLayout.Bands[0].Columns[STRC_DFDENIED_DISP].Hidden = false;
            }

            Convert.ToInt64(e.Row.Cells[CODE].Value);

            if (e.Row.IsDataRow)
            {
                // Data rows are bound through DataRowView, so the underlying DataRow is edited
                // directly.
                DataRow dataRow = (e.Row.ListObject as DataRowView).Row;
                //Просроченная банковская лицензия сбрасывается
                if (!dataRow.IsNull("LICBANK") && Convert.ToInt32(dataRow["LICBANK"]) != 0 && !dataRow.IsNull("LICBANKDATE") && Convert.ToDateTime(dataRow["LICBANKDATE"]) < DateTime.Today)
                {
                    // Writing through the DataRow makes the row one of the data set's changes, so
                    // DataSetUpdate sends the reset. Example: LICBANK 1 with LICBANKDATE yesterday
                    // becomes 0, while a date of today keeps its value.
                    dataRow["LICBANK"] = 0;
                }
            }
        }//end ugPartner_InitializeRow
        /// <summary>
        /// Метод, который отмечает или снимает отметку активной строки в гриде
        /// </summary>
        private void CheckUnchecActiveRow()
        {
            // Column index of UCHECKED, used to reach the cell of the active row.
            int i = this.ugPartner.DisplayLayout.Bands[0].Columns.IndexOf("UCHECKED");
            UltraGridRow uActRow = this.ugPartner.ActiveRow;
            
            if (uActRow != null)
            {
                // The filter row holds filter input, not data, so it is never toggled.
                if (uActRow.IsFilterRow) { return; }

                UltraGridCell uActCell = uActRow.Cells[i];
                // Toggle rule: DBNull becomes 1, 1 becomes 0, and any other value becomes 1.
                if (uActCell.Value == DBNull.Value)
                { uActCell.Value = 1; }
                else
                { uActCell.Value = (Convert.ToInt32(uActCell.Value) == 1) ? 0 : 1; }

                #region Блокировка чека главного
                try
                {
                    // The handler is detached so that setting Checked below does not run
                    // uceCheckAll_CheckedChanged. The finally block reattaches it whatever
                    // happens.
                    this.uceCheckAll.CheckedChanged -= new EventHandler(this.uceCheckAll_CheckedChanged);

                    bool test = true;
                    // The header is checked only when every row's UCHECKED text converts to true,
                    // and the scan stops at the first row that does not. Any exception, such as
                    // cell text Convert.ToBoolean cannot parse, is swallowed and leaves the header
                    // as it was.
                    foreach (UltraGridRow row in ugPartner.Rows)
                    {
                        if (!Convert.ToBoolean(row.Cells["UCHECKED"].Text))
                        {
                            test = false;
                            break;
                        }
                    }
                    this.uceCheckAll.Checked = test;
                }
                catch
                { }
                finally
                { this.uceCheckAll.CheckedChanged += new EventHandler(this.uceCheckAll_CheckedChanged); }
                #endregion Блокировка
            }
        }//End CheckUnchecActiveRow
        /// <summary>
        /// Обработка события клика , если мульти-выбор
        /// </summary>
        private void ugPartner_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Clicks with no active cell, or on the filter row, are ignored.
            if (this.ugPartner.ActiveCell == null || this.ugPartner.ActiveCell.IsFilterRowCell) { return; }

            if (this.isMultiSelect)
            {
                Selected selCell = this.ugPartner.Selected;
                // Toggles the active row only when the selection holds at least one cell or row.
                if (selCell != null && ((selCell.Cells != null && selCell.Cells.Count > 0) || (selCell.Rows != null && selCell.Rows.Count > 0)))
                {
                    this.CheckUnchecActiveRow();
                }
            }
        }//End ugPartner_ClickCell
        /// <summary>
        /// Обработка кливиатуры
        ///    1) Добавлена обработка Ctrl+F == Кнопки фильтров
        /// </summary>
        private void UCPartnerRst_KeyDown(object sender, KeyEventArgs e)
        {
            // In multi-select mode, Space toggles the active row's mark the same way a click does.
            if (isMultiSelect && e.KeyCode == Keys.Space)
            { CheckUnchecActiveRow(); }

            if ((e.KeyCode == Keys.F) && (e.Modifiers == Keys.Control))
            {
                // Ctrl+F works as a switch: it runs filter_on_Execute while the filter_on tool is
                // enabled and filter_off_Execute otherwise.
                ToolBase tool = uToolbarsManager.Toolbars[0].Tools["filter_on"];
                if (tool != null)
                {
                    if (tool.SharedProps.Enabled)
                    {
                        filter_on_Execute(null);
                    }
                    else
                    {
                        filter_off_Execute(null);
                    }
                }
            }//End if ((e.KeyCode == Keys.F)... Ctrl+F == Кнопки фильтров
        }
        /// <summary>
        /// Сохранение изменений данных грида
        /// </summary>
        public void DataSetUpdate(bool Update)
        {
           // Nothing is sent when the data set has no pending changes.
           if (partnerDS1.GetChanges() as PartnerDS != null)
            {
               // Group-table changes are noted before the server call, because AcceptChanges below
               // clears them.
               bool doSave = (this.partnerDS1.HBPARTNERGRP.GetChanges() != null) ? true : false;
               IPartner infosys = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;
               if (infosys != null)
               {
                  // The provider receives the whole set and returns the updated data used to
                  // refresh the local tables.
                  PartnerDS dataSet = infosys.DataSetUpdate(partnerDS1);
                  if (dataSet != null && Update)
                  {
                     // Example: when only a partner row was edited, doSave is false, so the group
                     // table is kept and only HBPARTNER is replaced from the result.
                     if (doSave)
                     {
                        partnerDS1.HBPARTNERGRP.Clear();
                        partnerDS1.HBPARTNERGRP.Merge(dataSet.HBPARTNERGRP);
                     }
                     // The partner table is checked again here, still before AcceptChanges, so it
                     // is replaced only when it had pending edits.
                     if (partnerDS1.HBPARTNER.GetChanges() != null)
                     {
                        partnerDS1.HBPARTNER.Clear();
                        partnerDS1.HBPARTNER.Merge(dataSet.HBPARTNER);
                     }
                  }
                  // Changes are accepted only once the server update returns a result, so unsent
                  // edits stay pending.
                  if (dataSet != null)
                     partnerDS1.AcceptChanges();
               }
            }
        }
        /// <summary>
        /// Раскраска компонентов
        /// </summary>
        private void ColorComponents(Color clr)
        {
            this.zcp.BackColor = clr;
            this.pnlTop.BackColor = clr;
            this.ulGroups.Appearance.BackColor = clr;
        }
        #region ITabUserControl + ICustomToolCaption
        public string Caption
        {
            // The caption is fixed; the setter ignores assigned values.
            get { return "Контрагенти"; }
            set { }
        }
        #endregion

        #region IZvitSprWindow
        /// <summary>
        /// Returning false keeps the control open; true lets it close after PAR1 and the grid view
        /// are saved.
        /// </summary>
        public bool CloseQuery()
        {
            // Without a display layout, nothing is checked or saved and closing goes ahead.
            if (this.ugPartner.DisplayLayout == null)
            { return true; }
                        
            if (this._dictParam == null)
            {
               foreach (PartnerDS.HBPARTNERRow partnerRow in this.partnerDS1.HBPARTNER)
               {
                  if (partnerRow["NUM"] == DBNull.Value || String.IsNullOrEmpty(partnerRow["NUM"].ToString()))
                  {
                     // A partner with an empty NUM whose INDTAXNUM appears in
                     // NaklConstant.OtherOrgNonResident passes without a question.
                     if (Array.IndexOf(ZvitInterface.NaklConstant.OtherOrgNonResident, partnerRow["INDTAXNUM"].ToString()) < 0)
                     {
                        // Only the first matching row prompts. Yes activates that row and refuses
                        // to close; No breaks out of the scan, and closing continues.
                        if (MsgBox.Show(EvreTix.Properties.Resources.NoEDRPOU, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                           // The row is looked up by its own data row, and the grid row with the
                           // matching list index is the one activated.
                           int serchEdrpou = -1;
                           for (int i = 0; i < bsPartner.Count; i++)
                           {
                              DataRowView rowView = bsPartner[i] as DataRowView;
                              if (rowView != null && rowView.Row == partnerRow) { serchEdrpou = i; break; }
                           }
                           if (serchEdrpou > -1)
                           {
                              UltraGridRow gridRow = ugPartner.Rows.GetRowWithListIndex(serchEdrpou);
                              if (gridRow != null)
                                 gridRow.Activate();
                           }
                           return false;
                        }
                        break;
                     }
                  }
               }
            }
            // Writes "true" or "false" from LASTLICDATE_DISP's hidden state, which the constructor
            // reads back on the next open.
            SetConfigValue("PAR1", this.ugPartner.DisplayLayout.Bands[0].Columns["LASTLICDATE_DISP"].Hidden ? "true" : "false");

            SaveGridViewSpec();

            // The view is saved first. Clearing the controller afterwards makes any later
            // SaveGridViewSpec call return early.
            gridController = null;
            return true;
        }
        /// <summary>
        /// Собственно сохранение вью
        /// </summary>
        private void SaveGridViewSpec()
        {
            if (this.gridController==null) { return; }
            // The negated result of this check is handed to SaveView through OuterHiddenSettings
            // under STRC_DFDENIED_DISP, and only for this one save.
            bool bHid = this.gridController.CheckDTControllerVisState(STRC_DFDENIED_DISP);
            this.gridController.OuterHiddenSettings = new Dictionary<string, bool>() { { STRC_DFDENIED_DISP, !bHid } };
            this.gridController.SaveView(true);
            this.gridController.OuterHiddenSettings = null;//Сброс словаря, чтобы больше никаких фоллтов не было.

        }
        private bool GetConfigValue(string paramName, out string value)
        {
            value = null;
            try
            {
                // Settings are stored under the runtime type name, so a derived type would read
                // its own set.
                Dictionary<string, string> configs = UserConfig.GetConfig(this.GetType().Name);
                if (configs.ContainsKey(paramName))
                {
                    value = configs[paramName];
                    return true;
                }
            }
            catch
            {
            }
            // Returns false, with value null, both for a missing key and for any exception while
            // reading.
            return false;
        }

        private void SetConfigValue(string paramName, string value)
        {
            try
            {
                Dictionary<string, string> configs = UserConfig.GetConfig(this.GetType().Name);
                // A new key is added and an existing one overwritten, so the stored value always
                // ends up as the one passed.
                if (!configs.ContainsKey(paramName))
                {
                    configs.Add(paramName, value);
                }
                else
                {
                    configs[paramName] = value;
                }
                // Save failures are swallowed, so CloseQuery still completes when the config
                // cannot be written.
                UserConfig.SaveConfig(this.GetType().Name, configs);
            }
            catch
            {
            }
        }

        #endregion

        void ITabUserControl.RefreshView()
        {
           // Group data for the current firm is merged into the existing group table before the
           // counts below are read.
           this.partnerDS1.HBPARTNERGRP.Merge(ObjHelper.GetPartner.GetPartnerGroupsForOrg(Client.Globals.CurrentFirm));
            if (_MainWindow != null)
            {
                ButtonTool btnTool;
                // With no groups, the four group and record tools are disabled; with groups but no
                // partners, only del_rec and edit_rec are. Neither branch re-enables tools when
                // the counts are non-zero.
                if (bsGrp.Count == 0)  
                {
                    List<string> toolKeys = new List<string>();
                    toolKeys.Add("del");
                    toolKeys.Add("edit");
                    toolKeys.Add("del_rec");
                    toolKeys.Add("edit_rec");
                    string[] disabledOnEmptyGroup = toolKeys.ToArray();
                    foreach (string key in disabledOnEmptyGroup)
                    {
                        btnTool = _MainWindow.GetButtonToolByName(key);
                        if (btnTool != null) { btnTool.SharedProps.Enabled = false; }
                    }

                }
                else
                    if (bsPartner.Count == 0)
                    {
                        btnTool = _MainWindow.GetButtonToolByName("del_rec");
                        if (btnTool != null) { btnTool.SharedProps.Enabled = false; }

                        btnTool = _MainWindow.GetButtonToolByName("edit_rec");
                        if (btnTool != null) { btnTool.SharedProps.Enabled = false; }
                    }

                //Кнопка сертификатной информации
                btnTool = _MainWindow.GetButtonToolByName("refresh_p_cert_info");
                // The certificate-info button is shown and enabled only when Client.Globals.InZvit
                // is set; otherwise its state is left as it was.
                if (btnTool != null && Client.Globals.InZvit)
                { 
                    btnTool.SharedProps.Enabled = true;
                    btnTool.SharedProps.Visible = true;
                    
                }
            }
            // Focus moves to the group grid before the access-dependent toolbar buttons are
            // updated.
            ugGroup.Focus();
            UpdateAccessButtonTool();
        }//void ITabUserControlRefreshView()

    }//Завершение класса UCPartnerRst : UserControl, ITabUserControl2, IZvitSprWindow, IDisposable, ICustomToolCaption, IInteractiveDictionary
    
}//Завершение пространства имён EvreTix.Spr
