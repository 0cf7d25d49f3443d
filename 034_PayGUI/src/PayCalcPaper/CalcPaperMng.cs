/*
 * Hosts a per-employee payroll-sheet tab that holds three child views (calculation sheet, funds,
 * postings) in a tab control and lets the user move between employees and periods. Run either
 * reactivates an instance already open for the current employee or builds a new one from the
 * shared BindingSource row. The current employee row (_RowCalc), its account row and board list,
 * and the period are kept here, and this object is passed to each child view when it is built.
 * Navigation methods change that state and then call SetUserControl so the other tabs reload.
 * setBtnState and ControlFocused push the period-button state to the children and rebind the menu
 * delegates to whichever child was visited last.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using EvreTix;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System.Data;
using PayGUI.PayEnv;
using PayGUI.PayReestr;
using Infragistics.Win;
using ClientGlobals = ZvitClientInterface.Client.Globals;


namespace PayGUI.PayCalcPaper
{
    public partial class CalcPaperMng : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Main window that hosts the tab; used to reload the caption and to close the tab.
        /// </summary>
        public ZvitClientInterface.IMainWindow _MainWindow;

        /// <summary>
        /// The integer values double as tab keys: AttachControl stores them as "1", "2" and "3",
        /// and TabActivate parses them back.
        /// </summary>
        public enum ToolsControlKey
        {
            CALCPAPER = 1,
            FUNDS = 2,
            POSTINGS = 3
        }

        /// <summary>
        /// State of the period navigation buttons, chosen in setBtnState from the position of the
        /// current period in lstPeriod and forwarded to each child view.
        /// </summary>
        public enum BtnState
        {
            DisableBeg = 1,
            DisableEnd = 2,
            EnableAll = 3,
            DisableAll = 4
        }


        /// <summary>
        /// Tab to select on load; set once in the constructor.
        /// </summary>
        private ToolsControlKey active_key;
        /// <summary>
        /// Child view for each tab, keyed by its ToolsControlKey; the constructor attaches tabs in
        /// the order this dictionary enumerates.
        /// </summary>
        private Dictionary<ToolsControlKey, UserControl> ToolsControl;

        /// <summary>
        /// Parameterless action supplied by a child view. The fields below are rebound by
        /// ControlFocused whenever a child is visited, and null means the action does not apply to
        /// that child.
        /// </summary>
        private delegate void MainMenuExecute_t();
        private MainMenuExecute_t AddExecute;
        private MainMenuExecute_t EditExecute;
        private MainMenuExecute_t DelExecute;
        private MainMenuExecute_t ViewExplan;
        private MainMenuExecute_t FindExecute;
        private MainMenuExecute_t FindNextExecute;
        private MainMenuExecute_t CalcReturn;
        private MainMenuExecute_t ReCalc;

        /// <summary>
        /// Current employee row. It comes from the binding source or, for archived periods, from a
        /// table returned by GetCalcPaper. It is null if SetRowCalc finds no match.
        /// </summary>
        public DataRow _RowCalc = null;
        /// <summary>
        /// Static and shared by every instance. The constructor clears it and sets it only when the
        /// binding source has a current row, which is how Run tells whether the new instance
        /// opened.
        /// </summary>
        public static DataRow _RowCalc_Pr = null;

        /// <summary>
        /// Employee list shared with the caller; SetRowCalc and the Person methods move its
        /// Position.
        /// </summary>
        public BindingSource dtbindCP;
        /// <summary>
        /// Account row found by InitPerson for the current IDPERS; Run compares its CODE to decide
        /// whether a tab for that employee is already open.
        /// </summary>
        public PayData.LicSchet.LICSCHETRow _RowLS;
        /// <summary>
        /// Boards for the current person. InitPerson resets this to an empty list, and GetBoards
        /// fills it when an account row exists.
        /// </summary>
        public List<PayInterface.Envr.BoardItem> _Boards;
        /// <summary>
        /// Holds the periods filled by FillListPeriod; its SelectedIndex is the current period's
        /// position and drives the button state.
        /// </summary>
        Infragistics.Win.ValueList lstPeriod;              // Выбор периода

        /// <summary>
        /// Tab caption built by GetCaption; the constructor replaces this initial value.
        /// </summary>
        private string _Caption = "РЛ";
        /// <summary>
        /// Enable state that UpdateMenu applies to the add tool.
        /// </summary>
        private bool isVisibleAdd = true;
        /// <summary>
        /// Enable state that UpdateMenu applies to the edit, delete, copy, save, filter and find
        /// tools.
        /// </summary>
        private bool isVisibleTool = false;
        /// <summary>
        /// Set together with _Period to the calculation-period or archive resource text.
        /// </summary>
        public string _PeriodType = string.Empty;
        /// <summary>
        /// Backing field for _Period; write it only through setPeriod so that _PeriodType stays in
        /// step.
        /// </summary>
        private DateTime _period;
        /// <summary>
        /// Payment code from the account's CDVO. It is 0 when the column is NULL or there is no
        /// account. GetBoardBySP matches on it.
        /// </summary>
        public int _SysPayment;
        /// <summary>
        /// Graphic from the account's GRAPHIC, 0 when NULL; paired with _SysPayment in
        /// GetBoardBySP.
        /// </summary>
        public int _SysGraphic;
        /// <summary>
        /// Last button state computed by setBtnState and passed to the children with flag 2.
        /// </summary>
        public BtnState _btnState;



        /// <summary>
        /// Setting the period goes through setPeriod, which also recomputes _PeriodType.
        /// </summary>
        public DateTime _Period
        {
            get
            {
                return _period;
            }
            set
            {
                setPeriod(value);
            }
        }

        /// <summary>
        /// Returns false only for a null row; Run uses it on _RowCalc_Pr to tell whether the
        /// constructor found an employee.
        /// </summary>
        public static bool ProvPusto(DataRow Pr) //Проверка есть ли запись о работнике
        {
            if (Pr == null)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Builds the tab for the binding source's current row. If that row cannot be read, it
        /// shows a message and returns before the child views exist, so the instance must not be
        /// linked.
        /// </summary>
        public CalcPaperMng(IMainWindow w, BindingSource bind, DateTime period, ToolsControlKey key)
        {
            //  Получение  данных о работнике из выборки
            _MainWindow = w;
            // The designer controls must exist before the tab control and panels are used below.
            InitializeComponent();
            this.active_key = key;
            this.dtbindCP = bind;
            // Cleared first so that a value left by an earlier instance cannot make Run link this
            // one.
            _RowCalc_Pr = null;

            // With no current item, Current is null and reading Row throws, which lands in the
            // catch.
            try
            {
                _RowCalc_Pr = (dtbindCP.Current as DataRowView).Row;
                _RowCalc = (dtbindCP.Current as DataRowView).Row;
            }
            catch (Exception)
            {
                ZvitClientInterface.MsgBox.Show("Не можливо відкрити!\nВідсутні працівники!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Also sets _PeriodType; it must come before setBtnState, which fills lstPeriod around
            // this period.
            _Period = period;
            _Caption = GetCaption();

            // Created before setBtnState, which fills it.
            lstPeriod = new ValueList();
            // Reads _RowCalc and loads the account row, payment code, graphic and boards.
            InitPerson();

            // Each child view receives this instance so it can reach the shared employee and
            // period state.
            ToolsControl = new Dictionary<ToolsControlKey, UserControl>();
            ToolsControl.Add(ToolsControlKey.CALCPAPER, new PayCalcPaper.CalcPaper(this));
            ToolsControl.Add(ToolsControlKey.FUNDS, new PayCalcPaper.CalcFund(this));
            ToolsControl.Add(ToolsControlKey.POSTINGS, new PayCalcPaper.CalcPosting(this));

            // В любом случае  кнопки листания видны, но по разному активны
            setBtnState(true);                                                  // Определение видимости кнопок листания
            
            // Inserts one tab per child view, in dictionary order.
            foreach (var s in ToolsControl)
            {
                AttachControl(s);
            }
                        
            // Pushes the button state to each child now that the children sit on their tabs;
            // setBtnState reached them before any tab existed. Afterwards the menu delegates point
            // at the last child visited until CalcPaper_Load rebinds them.
            foreach (var s in ToolsControl)
            {
                ControlFocused(s.Value, 2);                                     // Установка видимости кнопок листания для всех страниц
            }
 
            // The message area starts hidden.
            upSys.Visible = false;                                              // Окно с системными сообщениями
            ugbMsg.Visible = false;                                             // Список с системными сообщениями

            // Gives the message panel a minimum height of 150 for when it is shown.
            if (upSys.Height < 150)
            {
                upSys.Height = 150;
            }

            // A top-only padding of 5 replaces the designer's padding of 10 on every side; the
            // background takes the subsystem colour.
            pBackGround.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            pBackGround.BackColor = ClientGlobals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.PaymentCalcPaper);
        }

        /// <summary>
        /// Opens or reactivates the tab for the employee at bind.Current; IDPERS 0 is used when
        /// there is no current item.
        /// </summary>
        public static void Run(IMainWindow w, BindingSource bind, DateTime period, ToolsControlKey key)
        {
            long curr_code = 0;
            if (bind.Current != null)
            {
                curr_code = System.Convert.ToInt64((bind.Current as DataRowView).Row["IDPERS"].ToString());
            }

            // Looks for an open instance whose account CODE equals the current IDPERS; instances
            // without an account row never match.
            UserControl open_ctrl = null;
            foreach (UserControl ctrl in w.TabUserControls)
            {
                if (ctrl is CalcPaperMng && (ctrl as CalcPaperMng)._RowLS != null && (ctrl as CalcPaperMng)._RowLS.CODE == curr_code)
                {
                    open_ctrl = ctrl; break;
                }
            }
            // A new instance is linked to the main window only if its constructor found a row;
            // otherwise open_ctrl is set back to null before ActivateControl.
            if (open_ctrl == null)
            {
                open_ctrl = new CalcPaperMng(w, bind, period, key);
                if (ProvPusto(_RowCalc_Pr))
                {
                    w.LinkControl(open_ctrl);
                }
                else
                {
                    open_ctrl = null;
                }
            }
            w.ActivateControl(open_ctrl);
        }

        /// <summary>
        /// Adds a tab at the end and docks the child view into its page. Key, tag and caption are
        /// set only for children that implement ITabUserControl.
        /// </summary>
        private void AttachControl(KeyValuePair<ToolsControlKey, UserControl> ctrl)
        {
            UltraTab tab = this.utcCalcPaper.Tabs.Insert(this.utcCalcPaper.Tabs.Count);
            ITabUserControl tabCtrl = ctrl.Value as ITabUserControl;
            if (tabCtrl != null)
            {
                // Stored as the enum's integer text: FUNDS, for example, becomes "2", which
                // TabActivate and setBtnState parse back.
                tab.Key = ((int)ctrl.Key).ToString();
                tab.Tag = ctrl.Key;
                tab.Text = tabCtrl.Caption;
                tab.ToolTipText = tabCtrl.Caption;
                tab.AllowClosing = Infragistics.Win.DefaultableBoolean.True;
                ctrl.Value.Tag = tabCtrl.Caption;
            }
            ctrl.Value.Parent = tab.TabPage;
            ctrl.Value.Dock = DockStyle.Fill;
            ctrl.Value.Visible = true;
        }

        /// <summary>
        /// Releases the environment state held for this tab and always allows closing.
        /// </summary>
        public bool CloseQuery()
        {
            //	Освобождаем переменные глобального окружения
            PayEnv.Env.Instance().EnvIni.DeInit(_MainWindow, this);
            return true;
        }

        /// <summary>
        /// Read-only in effect: the setter ignores the value.
        /// </summary>
        public String Caption
        {
            get { return _Caption; }
            set { }
        }

        /// <summary>
        /// Nothing to do on activation; menu state is handled in UpdateMenu.
        /// </summary>
        public void RefreshView()                       //Действие при активации закладки отчета			
        { }

        /// <summary>
        /// Sets the shared toolbar tools by name, skipping any the main window lacks, then lets the
        /// selected child adjust the menu through TabActivate.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool tool;

            // Add follows isVisibleAdd; the other record tools follow isVisibleTool.
            tool = ClientGlobals.MainWindow.GetButtonToolByName("add_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleAdd;
            }

            tool = ClientGlobals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = ClientGlobals.MainWindow.GetButtonToolByName("del_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = ClientGlobals.MainWindow.GetButtonToolByName("copy");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = ClientGlobals.MainWindow.GetButtonToolByName("save");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = ClientGlobals.MainWindow.GetButtonToolByName("filter_on");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = ClientGlobals.MainWindow.GetButtonToolByName("filter_off");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = ClientGlobals.MainWindow.GetButtonToolByName("find");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            // The close-tab tool is always shown and enabled for this tab.
            tool = ClientGlobals.MainWindow.GetButtonToolByName("zrp_close_tab");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
                tool.SharedProps.Visible = true;
            }

            // Runs after the generic settings so that the active child's UpdateMenu can override
            // them.
            TabActivate(utcCalcPaper.SelectedTab);
        }

        private void Translate()
        {
        }

        #region Form events

        /// <summary>
        /// Hooks tab changes, selects the tab for active_key and focuses its child with flag 0.
        /// </summary>
        private void CalcPaper_Load(object sender, EventArgs e)
        {
            Translate();
            // Subscribed before the selection below, so selecting the tab also runs TabActivate.
            this.utcCalcPaper.SelectedTabChanged += new SelectedTabChangedEventHandler(this.utcCalcPaper_SelectedTabChanged);

            // Finds the tab by its key text; POSTINGS, for example, looks up "3".
            this.utcCalcPaper.SelectedTab = this.utcCalcPaper.Tabs[((int)active_key).ToString()];
            // Repeats the focus explicitly, which covers the case where the tab was already
            // selected and no change event fired.
            ControlFocused(
                ToolsControl[(ToolsControlKey)int.Parse(this.utcCalcPaper.SelectedTab.Key)], 0);
        }

        #endregion

        #region Active Tab

        /// <summary>
        /// Builds "РЛ", then " Тн " and the TN value, then a space and the name, skipping NULL
        /// values and missing columns. For example, TN 15 with a NULL name gives "РЛ Тн 15".
        /// </summary>
        private string GetCaption()                                                     //Встановлення заголовка для "Ведомосці нарахувань до виплати"
        {
            string caption = "РЛ";

            // Column names come from the ZrpLicSchet table definition, so the row must use the
            // same names.
            var TNNAME = PayEnv.Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName;
            if (_RowCalc.Table.Columns.Contains(TNNAME))
            {
                caption += _RowCalc[TNNAME] == System.DBNull.Value ? string.Empty : " Тн " + _RowCalc[TNNAME].ToString();
            }

            TNNAME = PayEnv.Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName;
            if (_RowCalc.Table.Columns.Contains(TNNAME))
            {
                caption += _RowCalc[TNNAME] == System.DBNull.Value ? string.Empty : " " + _RowCalc[TNNAME].ToString();
            }

            return caption;
        }

        /// <summary>
        /// Loads the account row and boards for the IDPERS in _RowCalc, looking up a NULL IDPERS as
        /// 0. Without an IDPERS column it returns early and keeps the previous person's _RowLS and
        /// _Boards.
        /// </summary>
        private void InitPerson()   //Инициализация работника, находит запись в Data.dll (LicSchetRow), список Boards  и записывает SysGraphic,    SysPayment
        {
            long idPers = 0;

            //Если в тексте нет данной таблицы то выходим из процедуры
            if (!_RowCalc.Table.Columns.Contains("IDPERS")) return;

            //Определяем код  сотрудника(IDPERS)
            idPers = _RowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(_RowCalc["IDPERS"].ToString());

            //Ищем информацию о сотрудника в таблице выплаты данные 
            _RowLS = PayEnv.Env.Instance().Unit.FindLicSchet(idPers);

            // Reset before the check so that a person without an account row gets no boards rather
            // than the previous person's.
            _Boards = new List<PayInterface.Envr.BoardItem>();
            if (_RowLS != null)
            {
                // A NULL CDVO or GRAPHIC becomes 0 instead of being read through the typed
                // property.
                _SysPayment = _RowLS[PayEnv.Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName] == System.DBNull.Value
                                            ? 0 : _RowLS.CDVO;
                _SysGraphic = _RowLS[PayEnv.Env.Instance().Unit.ZrpLicSchet.GRAPHICColumn.ColumnName] == System.DBNull.Value
                                            ? 0 : _RowLS.GRAPHIC;

                //Список выборки данных
                _Boards = GetBoards(PayInterface.Envr.RB_TYPE.RST_CALC);
            }
        }

        #endregion

        #region Tabs events

        /// <summary>
        /// Reacts to the user switching tabs.
        /// </summary>
        private void utcCalcPaper_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            TabActivate(e.Tab);
        }

        /// <summary>
        /// Maps the tab's key back to ToolsControlKey and focuses its child with flag 0; a null tab
        /// is ignored.
        /// </summary>
        private void TabActivate(Infragistics.Win.UltraWinTabControl.UltraTab tab)
        {
            if (tab == null)
            {
                return;
            }
            ToolsControlKey key = (ToolsControlKey)(int.Parse(tab.Key));

            if (ToolsControl.ContainsKey(key))
            {
                ControlFocused(ToolsControl[key], 0);
            }

        }


        /// <summary>
        /// Rebinds the menu delegates to the given child, then calls its UpdateMenu (flag 0), its
        /// refresh method (flag 1) or SetViewBtn with _btnState (flag 2); any other flag only
        /// rebinds. Because every call overwrites the delegates, the child visited last decides
        /// what the menu actions run.
        /// </summary>
        private void ControlFocused(UserControl ctrl, int flag)
        {
            // The calculation sheet supports every action except find.
            if (ctrl is CalcPaper)
            {
                AddExecute = (ctrl as CalcPaper).AddVo;
                EditExecute = (ctrl as CalcPaper).EditVo;
                DelExecute = (ctrl as CalcPaper).DelVo;
                ViewExplan = (ctrl as CalcPaper).ViewExplan;
                CalcReturn = (ctrl as CalcPaper).CalcReturn;
                this.ReCalc = (ctrl as CalcPaper).ReCalc;

                FindExecute = null;
                FindNextExecute = null;

                if (flag == 0)
                {
                    (ctrl as CalcPaper).UpdateMenu();
                }
                else if (flag == 1)
                {
                    (ctrl as CalcPaper).RefreshCP();
                }
                else if (flag == 2)
                {
                    (ctrl as CalcPaper).SetViewBtn(this._btnState);
                }

            }
            else if (ctrl is CalcFund)
            {
                // Funds have no explanation view and no return calculation.
                AddExecute = (ctrl as CalcFund).AddVo;
                EditExecute = (ctrl as CalcFund).EditVo;
                DelExecute = (ctrl as CalcFund).DelVo;
                ViewExplan = null;
                CalcReturn = null;
                this.ReCalc = (ctrl as CalcFund).ReCalc;

                FindExecute = null;
                FindNextExecute = null;

                if (flag == 0)
                {
                    (ctrl as CalcFund).UpdateMenu();
                }
                else if (flag == 1)
                {
                    (ctrl as CalcFund).RefreshCF();
                }
                else if (flag == 2)
                {
                    (ctrl as CalcFund).SetViewBtn(this._btnState);
                }
            }
            else if (ctrl is CalcPosting)
            {
                // Postings support no menu actions, so every delegate is cleared.
                AddExecute = null;
                EditExecute = null;
                DelExecute = null;
                ViewExplan = null;
                CalcReturn = null;
                this.ReCalc = null;

                FindExecute = null;
                FindNextExecute = null;

                if (flag == 0)
                {
                    (ctrl as CalcPosting).UpdateMenu();
                }
                else if (flag == 1)
                {
                    (ctrl as CalcPosting).RefreshCPst();
                }
                else if (flag == 2)
                {
                    (ctrl as CalcPosting).SetViewBtn(this._btnState);
                }
            }
        }

        #endregion

        #region Person

        /// <param name="code">Код изменяемой записи</param>
        public DataRow SetRowCalc(long code)
        {
            // Find returns -1 when no row in the binding source has this IDPERS.
            int tmp = dtbindCP.Find("IDPERS", code);

            if (tmp == -1)
            {
                // With no match, _RowCalc becomes null and the position is left as it was.
                _RowCalc = null;
            }
            else
            {
                // Moving the shared binding source keeps it in step with the employee shown.
                dtbindCP.Position = tmp;
                _RowCalc = (dtbindCP.Current as DataRowView).Row;
            }

            return _RowCalc;
        }

        /// <param name="code">Код изменяемой записи</param>
        /// <param name="period">Период</param>
        public DataRow SetRowOhter(long code, DateTime period)
        {
            // Archived lookup: if there are no account rows for this code and period, or no
            // calculation-sheet rows, it falls back to the binding-source row.
            if (PayEnv.Env.Instance().Unit.GetLicSchets(0, code, period).Rows.Count == 0)
            {
                _RowCalc = SetRowCalc(code);
            }
            else
            {
                // The first row of the period's calculation sheet becomes the current row.
                DataTable dt = PayEnv.Env.Instance().Unit.GetCalcPaper(0, code, period);
                if (dt.Rows.Count > 0)
                {
                    _RowCalc = dt.Rows[0];
                }
                else
                {
                    _RowCalc = SetRowCalc(code);
                }
            }
            return _RowCalc;
        }

        /// <summary>
        /// Shows a read-only employee picker built from the binding source's view and switches to
        /// the chosen employee. Returns false if required columns are missing or the result lacks
        /// CODE.
        /// </summary>
        public bool PersonChoice(ToolsControlKey key)
        {
            if (!_RowCalc.Table.Columns.Contains("TN") || !_RowCalc.Table.Columns.Contains("NAME") || !_RowCalc.Table.Columns.Contains("IDPERS"))
            {
                return false;
            }

            // The current IDPERS, with NULL read as 0, is passed as the initially selected record.
            long grCode = _RowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(_RowCalc["IDPERS"].ToString());

            string[] Columns = { "TN", "NAME", "IDPERS" };
            // Copies every row of the current view, keeping only these three columns.
            DataTable dt = (dtbindCP.Current as DataRowView).DataView.ToTable("TabLS", false, Columns);

            // Marks the table and the name columns read-only for the picker.
            dt.ExtendedProperties.Add("dtreadonly", 1);
            dt.Columns["TN"].ExtendedProperties.Clear();
            dt.Columns["TN"].ExtendedProperties.Add("readonly", 1);
            dt.Columns["NAME"].ExtendedProperties.Clear();
            dt.Columns["NAME"].ExtendedProperties.Add("readonly", 1);
            // Renamed so that the picker returns the id under CODE.
            dt.Columns["IDPERS"].ColumnName = "CODE";

            Dictionary<string, object> Values = new Dictionary<string, object>();
            Values = PayTools.HandBook.HandBookEdit.GetRecord(dt,
                                grCode,
                                "Довідник співробітників"
                                                                                                  , true, false);

            // Only a result with more than one entry counts as a choice; otherwise nothing changes
            // and true is still returned.
            if (Values.Count > 1)
            {
                object obj = new object();
                if (!Values.TryGetValue("CODE", out obj)) return false;

                long code = long.Parse(obj.ToString());

                // In the calculation period the row comes from the binding source; otherwise it
                // comes from the archive through SetRowOhter.
                if (PayEnv.Env.Instance().Unit.IsCalcPeriod(_Period))
                    _RowCalc = SetRowCalc(code);
                else
                    _RowCalc = SetRowOhter(code, _Period);

                // Account data is loaded before GetCaption, which reads the new _RowCalc; after
                // that the window caption is reloaded and the other tabs are refreshed.
                InitPerson();
                _Caption = GetCaption();
                _MainWindow.ReloadCurrentCaption();
                SetUserControl(key);
            }
            return true;

        }

        /// <summary>
        /// Moves to the next employee in the binding source, wrapping from the last to the first:
        /// with 5 rows, position 4 goes to 0.
        /// </summary>
        public void PersonNext(ToolsControlKey key)
        {
            long code = _RowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(_RowCalc["IDPERS"].ToString());

            // Re-syncs the position to the current employee first, because an archived row is not
            // necessarily the binding source's current item.
            int position = dtbindCP.Find("IDPERS", code);
            dtbindCP.Position = position;

            if (dtbindCP.Position == dtbindCP.Count - 1)
            {
                dtbindCP.Position = 0;
            }
            else
            {
                dtbindCP.MoveNext();
            }

            // For an archived period, the next employee's row is reloaded for that period.
            if (PayEnv.Env.Instance().Unit.IsCalcPeriod(_Period))
            {
                _RowCalc = (dtbindCP.Current as DataRowView).Row;
            }
            else
            {
                DataRow row = (dtbindCP.Current as DataRowView).Row;
                long IDPERS = row["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(row["IDPERS"].ToString());
                _RowCalc = SetRowOhter(IDPERS, _Period);
            }

            // Refreshes account data, caption, window caption and the other tabs, as in
            // PersonChoice.
            InitPerson();

            _Caption = GetCaption();
            _MainWindow.ReloadCurrentCaption();
            SetUserControl(key);
        }

        /// <summary>
        /// Mirror of PersonNext: moves back, wrapping from the first row to the last.
        /// </summary>
        public void PersonPrev(ToolsControlKey key)
        {
            long code = _RowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(_RowCalc["IDPERS"].ToString());

            int position = dtbindCP.Find("IDPERS", code);
            dtbindCP.Position = position;

            if (dtbindCP.Position == 0)
            {
                dtbindCP.Position = dtbindCP.Count - 1;
            }
            else
            {
                dtbindCP.MovePrevious();
            }

            if (PayEnv.Env.Instance().Unit.IsCalcPeriod(_Period))
            {
                _RowCalc = (dtbindCP.Current as DataRowView).Row;
            }
            else
            {
                DataRow row = (dtbindCP.Current as DataRowView).Row;
                long IDPERS = row["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(row["IDPERS"].ToString());
                _RowCalc = SetRowOhter(IDPERS, _Period);
            }

            InitPerson();

            _Caption = GetCaption();
            _MainWindow.ReloadCurrentCaption();
            SetUserControl(key);
        }


        /// <summary>
        /// Calls SetUnit on every child except the one for key, so the other tabs reload for the
        /// new employee or period.
        /// </summary>
        private void SetUserControl(ToolsControlKey key)  // обновл. формы при выборе нового сотрудника
        {
            foreach (KeyValuePair<ToolsControlKey, UserControl> usr in ToolsControl)
            {
                if (usr.Key != key)
                {
                    switch (usr.Key)
                    {
                        case ToolsControlKey.CALCPAPER:
                            if (usr.Value is CalcPaper)
                            {
                                (usr.Value as CalcPaper).SetUnit();
                            }
                            break;
                        case ToolsControlKey.FUNDS:
                            if (usr.Value is CalcFund)
                            {
                                (usr.Value as CalcFund).SetUnit();
                            }
                            break;
                        case ToolsControlKey.POSTINGS:
                            if (usr.Value is CalcPosting)
                            {
                                (usr.Value as CalcPosting).SetUnit();
                            }
                            break;
                    }
                }
            }
        }

        #endregion

        #region Period

        /// <summary>
        /// Shows a period picker over lstPeriod and switches to the chosen period. Returns false if
        /// the result lacks CODE or PERDATE.
        /// </summary>
        public bool PeriodChoice(ToolsControlKey key)
        {
            DataRow Row;

            DataTable dt = new DataTable();

            string[] Columns = { "PERIOD", "PERDATE", "CODE" };

            //Установить номер строки списка данный объект         
            lstPeriod.SelectedIndex = PayEnv.Env.Instance().Unit.FillListPeriod(lstPeriod, _Period);

            //Установка заголовков таблицы
            DataColumn PERIODColumn = dt.Columns.Add(Columns[0], Type.GetType("System.String"));
            // PERIOD shows the item text; PERDATE and CODE are hidden.
            PERIODColumn.Caption = "Період";
            PERIODColumn.ExtendedProperties.Add("readonly", 1);

            DataColumn PERDATEColumn = dt.Columns.Add(Columns[1], Type.GetType("System.DateTime"));
            PERDATEColumn.Caption = "Дата періода";
            PERDATEColumn.ExtendedProperties.Add("readonly", 1);
            PERDATEColumn.ExtendedProperties.Add("invisible", 1);

            DataColumn CODEColumn = dt.Columns.Add(Columns[2], Type.GetType("System.Int64"));
            CODEColumn.Caption = "Код";
            CODEColumn.ExtendedProperties.Add("readonly", 1);
            CODEColumn.ExtendedProperties.Add("invisible", 1);

            // CODE is the item's index in lstPeriod, so SelectedIndex can serve as the picker's
            // initial selection.
            long Code = 0; //Счетчик числа эл-тов списка
            foreach (ValueListItem item in lstPeriod.ValueListItems)
            {
                Row = dt.NewRow();
                Row[Columns[0]] = item.DisplayText;
                Row[Columns[1]] = (DateTime)item.DataValue;
                Row[Columns[2]] = Code;
                Row.Table.Rows.Add(Row);
                Code++;
            }
            dt.AcceptChanges();

            Dictionary<string, object> Values = new Dictionary<string, object>();

            Values = PayTools.HandBook.HandBookEdit.GetRecord(
                            dt
                            , lstPeriod.SelectedIndex
                            , "Довідник періодів"
                                                                            , true, false);

            // As in PersonChoice, only a result with more than one entry counts as a choice.
            if (Values.Count > 1)
            {
                object obj = new object();
                if (!Values.TryGetValue("CODE", out obj)) return false;

                // CODE was stored as Int64, so the boxed value unboxes to long.
                Code = (long)obj;

                if (!Values.TryGetValue(Columns[1], out obj)) return false;

                DateTime dtperiod = (DateTime)obj;

                long code = _RowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(_RowCalc["IDPERS"].ToString());

                // Which row source is used depends on the chosen period, not on the current one.
                if (PayEnv.Env.Instance().Unit.IsCalcPeriod(dtperiod))
                    _RowCalc = SetRowCalc(code);
                else
                    _RowCalc = SetRowOhter(code, dtperiod);

                // Set after the row is chosen. setBtnState(true) then refills lstPeriod around the
                // new period before the buttons are recomputed.
                _Period = dtperiod;
                setBtnState(true);
                SetUserControl(key);
            }
            return true;
        }


        /// <summary>
        /// Steps to the next period in lstPeriod for the same employee; does nothing at the last
        /// period.
        /// </summary>
        public void PeriodNext(ToolsControlKey key)
        {
            //Установить номер строки списка данный объект         
            lstPeriod.SelectedIndex = PayEnv.Env.Instance().Unit.FillListPeriod(lstPeriod, _Period);

            //Контроль на выход за рамки индексации списка
            if (lstPeriod.SelectedIndex >= lstPeriod.ValueListItems.Count - 1) return;    // Последняя запсь

            //Установить следующую запись
            lstPeriod.SelectedIndex++;

            long code = _RowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(_RowCalc["IDPERS"].ToString());
            // Date of the newly selected item.
            DateTime dtperiod = (DateTime)(lstPeriod.SelectedItem as ValueListItem).DataValue;

            if (PayEnv.Env.Instance().Unit.IsCalcPeriod(dtperiod))
                _RowCalc = SetRowCalc(code);
            else
                _RowCalc = SetRowOhter(code, dtperiod);

            // setBtnState(false) keeps the list and the incremented SelectedIndex instead of
            // refilling it.
            _Period = dtperiod;
            setBtnState(false);
            SetUserControl(key);
        }

        /// <summary>
        /// Mirror of PeriodNext: steps back, and does nothing at the first period.
        /// </summary>
        public void PeriodPrev(ToolsControlKey key)
        {
            //Установить номер строки списка данный объект         
            lstPeriod.SelectedIndex = PayEnv.Env.Instance().Unit.FillListPeriod(lstPeriod, _Period);

            //Контроль на выход за рамки индексации списка
            if (lstPeriod.SelectedIndex <= 0) return;

            //Установить предыдущую запись **/
            lstPeriod.SelectedIndex--;

            long code = _RowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(_RowCalc["IDPERS"].ToString());
            DateTime dtperiod = (DateTime)(lstPeriod.SelectedItem as ValueListItem).DataValue;

            if (PayEnv.Env.Instance().Unit.IsCalcPeriod(dtperiod))
                _RowCalc = SetRowCalc(code);
            else
                _RowCalc = SetRowOhter(code, dtperiod);

            _Period = dtperiod;
            setBtnState(false);

            SetUserControl(key);
        }
        #endregion

        #region SetButtomState

        /// <summary>
        /// Computes _btnState from lstPeriod's selected index, refilling the list first when init
        /// is true, and forwards it to every child with flag 2. For example, with 3 periods index 0
        /// gives DisableBeg, 1 gives EnableAll and 2 gives DisableEnd; a list of 0 or 1 items gives
        /// DisableAll.
        /// </summary>
        private void setBtnState(bool init)     // Установка видимости кнопок
        {
            if (init)
            {
                lstPeriod.SelectedIndex = PayEnv.Env.Instance().Unit.FillListPeriod(lstPeriod, _Period);
            }

            if (lstPeriod.ValueListItems.Count <= 1)
            {
                _btnState = BtnState.DisableAll;
            }
            else if ((lstPeriod.SelectedIndex > 0) && (lstPeriod.SelectedIndex < lstPeriod.ValueListItems.Count - 1))
            {
                _btnState = BtnState.EnableAll;
            }
            else if (lstPeriod.SelectedIndex <= 0)
            {
                _btnState = BtnState.DisableBeg;
            }
            else if (lstPeriod.SelectedIndex >= lstPeriod.ValueListItems.Count - 1)
            {
                _btnState = BtnState.DisableEnd;
            }

            // No tab is selected during the constructor's call, which runs before any tab is
            // attached.
            if (this.utcCalcPaper.SelectedTab == null)
            {
                foreach (var s in ToolsControl)
                {
                    ControlFocused(s.Value, 2);
                }
            }
            else
            {
                // Children that are not selected go first and the selected one goes last, so the
                // menu delegates end up bound to the active tab's child.
                foreach (var s in ToolsControl)
                {
                    if ((int)s.Key != int.Parse(this.utcCalcPaper.SelectedTab.Key))     // Кнопка не активна, поэтому ее состояние изменяется
                    {
                        ControlFocused(s.Value, 2);                                     // Установка видимости кнопок листания для всех страниц
                    }
                }
                // Для активной кнопки состояние будет изменено при вызове следующих процедур:
                ControlFocused(ToolsControl[(ToolsControlKey)int.Parse(this.utcCalcPaper.SelectedTab.Key)], 2);
            }
        }

        #endregion

        #region Property

        /// <summary>
        /// Document status of the current period, taken from the unit.
        /// </summary>
        public PayEnv.DOC_STATUS DocStatus()
        {
            return (PayEnv.Env.Instance().Unit.GetDocStatus(_Period));
        }

        /// <summary>
        /// Records the period and labels it as the calculation period or the archive.
        /// </summary>
        private void setPeriod(DateTime period)
        {
            _period = period;

            if (PayEnv.Env.Instance().Unit.IsCalcPeriod(_period))
                _PeriodType = ResourceReestr.PeriodCalc;
            else
                _PeriodType = ResourceReestr.PeriodArh;
        }
        #endregion

        /// <summary>
        /// IDPERS of the current row, or 0 when it is NULL.
        /// </summary>
        public long GetPerson()
        {
            if (_RowCalc["IDPERS"] != System.DBNull.Value)
            {
                return long.Parse(_RowCalc["IDPERS"].ToString());
            }
            return 0;
        }

        /// <summary>
        /// Resolves IPayEnvr from the environment provider and loads the account's boards for the
        /// configured calculation period, not for _Period; the result replaces _Boards. It needs
        /// _RowLS, which InitPerson checks before calling.
        /// </summary>
        public List<PayInterface.Envr.BoardItem> GetBoards(PayInterface.Envr.RB_TYPE type)
        {
            PayInterface.IPayEnvr payEnv = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
            _Boards = payEnv.GetPersonBoards(
                                                new PayInterface.Units.LicSchetItem(_RowLS)
                                                , PayTools.Params.Params.Param.CalcPeriod, type);

            return _Boards;
        }

        /// <summary>
        /// Requests boards month by month, from the month after _Period through dtEnd's month.
        /// </summary>
        public void RebuildBoardsByPeriod(PayInterface.Envr.RB_TYPE type, DateTime dtBeg, DateTime dtEnd)
        {
            PayInterface.IPayEnvr payEnv = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;

            List<PayInterface.Envr.BoardItem> boards = new List<PayInterface.Envr.BoardItem>();

            // Both ends are moved to the first of their month.
            DateTime b = new DateTime(dtBeg.Year, dtBeg.Month, 1);
            DateTime e = new DateTime(dtEnd.Year, dtEnd.Month, 1);

            // Starts no earlier than the month after _Period. For example, with _Period on the
            // first of month M, dtBeg in M-2 and dtEnd in M+2, the loop runs for M+1 and M+2.
            if (b <= _Period)
            {
                b = _Period.AddMonths(1);
            }

            // Nothing is requested when the range ends before the start.
            if (e < b)
            {
                return;
            }

            for (; b <= e; b = b.AddMonths(1))
            {
                boards = payEnv.GetPersonBoards(new PayInterface.Units.LicSchetItem(_RowLS), b, type);
            }
        }

        /// <summary>
        /// First board with this code. Never returns null: an empty BoardItem comes back when
        /// nothing matches.
        /// </summary>
        public PayInterface.Envr.BoardItem GetBoard(long code)
        {
            foreach (PayInterface.Envr.BoardItem board in _Boards)
            {
                if (board.Code == code)
                {
                    return board;
                }
            }
            return new PayInterface.Envr.BoardItem();
        }

        /// <summary>
        /// First board matching both the payment code and the graphic; an empty BoardItem when none
        /// does.
        /// </summary>
        public PayInterface.Envr.BoardItem GetBoard(long cdvo, int graphic)
        {
            foreach (PayInterface.Envr.BoardItem board in _Boards)
            {
                if ((board.CdVo == cdvo) && (board.Graphic == graphic))
                {
                    return board;
                }
            }
            return new PayInterface.Envr.BoardItem();
        }

        /// <summary>
        /// Same match, using the person's _SysPayment and _SysGraphic from InitPerson.
        /// </summary>
        public PayInterface.Envr.BoardItem GetBoardBySP()
        {
            foreach (PayInterface.Envr.BoardItem board in _Boards)
            {
                if ((board.CdVo == _SysPayment) && (board.Graphic == _SysGraphic))
                {
                    return board;
                }
            }
            return new PayInterface.Envr.BoardItem();
        }

        /// <summary>
        /// First board with this payment code, whatever its graphic.
        /// </summary>
        public PayInterface.Envr.BoardItem GetBoardBySP(long cdvo)
        {
            foreach (PayInterface.Envr.BoardItem board in _Boards)
            {
                if (board.CdVo == cdvo)
                {
                    return board;
                }
            }
            return new PayInterface.Envr.BoardItem();
        }


        #region Execute

        /// <summary>
        /// The menu and toolbar handlers below run the delegate bound by ControlFocused and do
        /// nothing when it is null.
        /// </summary>
        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AddExecute != null) AddExecute();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            if (AddExecute != null) AddExecute();
        }

        private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (EditExecute != null) EditExecute();
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            if (EditExecute != null) EditExecute();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (DelExecute != null) DelExecute();
        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DelExecute != null) DelExecute();
        }

        private void tsbViewExplan_Click(object sender, EventArgs e)
        {
            if (ViewExplan != null) ViewExplan();
        }

        private void ViewExplanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewExplan != null) ViewExplan();
        }

        private void tsbCalcReturn_Click(object sender, EventArgs e)
        {
            if (CalcReturn != null) CalcReturn();
        }

        private void CalcReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CalcReturn != null) CalcReturn();
        }

        /// <summary>
        /// Both recalc handlers run the same ReCalc delegate, whichever child it is bound to.
        /// </summary>
        private void tsbReCalcDed_Click(object sender, EventArgs e)
        {
            if (this.ReCalc != null) this.ReCalc();
        }

        private void tsbReCalcFund_Click(object sender, EventArgs e)
        {
            if (this.ReCalc != null) this.ReCalc();
        }

        /// <summary>
        /// Ends the whole application, not just this tab.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Main-window toolbar entry points forward to the click handlers with null arguments.
        /// </summary>
        public void add_rec_Execute(ToolBase tool)
        {
            this.tsbAdd_Click(null, null);
        }
        public void edit_rec_Execute(ToolBase tool)
        {
            this.tsbUpdate_Click(null, null);
        }
        public void del_rec_Execute(ToolBase tool)
        {
            this.tsbDelete_Click(null, null);
        }

        private void zrp_viewexplan_Execute(ToolBase tool)
        {
            this.tsbViewExplan_Click(null, null);
        }

        private void zrp_calcreturn_Execute(ToolBase tool)
        {
            this.tsbCalcReturn_Click(null, null);
        }

        private void zrp_recalcded_Execute(ToolBase tool)
        {
            this.tsbReCalcDed_Click(null, null);
        }

        private void zrp_recalcfund_Execute(ToolBase tool)
        {
            this.tsbReCalcFund_Click(null, null);
        }

        /// <summary>
        /// ControlFocused sets FindExecute and FindNextExecute to null in every branch, so find and
        /// find-next do nothing here.
        /// </summary>
        public void find_Execute(ToolBase tool)
        {
            if (FindExecute != null) FindExecute();
        }

        public void find_next_Execute(ToolBase tool)
        {
            if (FindNextExecute != null) FindNextExecute();
        }

        /// <summary>
        /// Asks the main window to close this tab.
        /// </summary>
        public void zrp_close_tab_Execute(ToolBase tool)
        {
            _MainWindow.CloseControl(this);
        }

        /// <summary>
        /// Refreshes every child with flag 1 when the notification matches this tab's employee and
        /// period; other notifications are ignored.
        /// </summary>
        public void RefreshCP(long idpers, DateTime dt_rp)
        {
            long code = 0;

            //Если в тексте нет данной таблицы то выходим из процедуры
            if (!_RowCalc.Table.Columns.Contains("IDPERS")) return;

            //Определяем код  сотрудника(IDPERS)
            code = _RowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(_RowCalc["IDPERS"].ToString());

            if ((dt_rp != _Period) || (idpers != code))
            {
                return;
            }

            // The active child goes last so the delegates stay bound to it, as in setBtnState.
            foreach (var s in ToolsControl)
            {
                if ((int)s.Key != int.Parse(this.utcCalcPaper.SelectedTab.Key))
                {
                    ControlFocused(s.Value, 1);
                }
            }
            ControlFocused(ToolsControl[(ToolsControlKey)int.Parse(this.utcCalcPaper.SelectedTab.Key)], 1);

        }
        #endregion
    }
}
