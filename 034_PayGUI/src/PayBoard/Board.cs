using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using EvreTix;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using PayGUI.PayEnv;
using ZvitClientInterface;
using Infragistics.Win.UltraWinSchedule;
using System.Globalization;
using Infragistics.Win.UltraWinEditors;
using static PayData.Boards;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using static PayData.LicSchet;
using MELVILIA.Config;
using static PayData.Graphic;

namespace PayGUI.PayBoard
{
    public partial class Board : UserControl, ITabUserControl2
    {
        IMainWindow _MainWindow;
        private bool isVisibleTool = false;
        private bool isVisibleSave = false;
        private bool isEditing = false;
        private double _NormDay;
        private double _Salary;
        private int _DayStart = 0;
        private string sTn = string.Empty;
        private int _SysGraphic = 0;
        private string sWorker = string.Empty;
        private DOC_STATUS _Status;
        private NORM_HOUR _Norm;
        private string _Caption = "Табель";
        private SchemeGroups _typeLoad = SchemeGroups.VHOURS;
        private DateTime dtEdit = DateTime.MinValue;
        private System.Data.DataTable tabBoard;
        private PayData.Graphic.GRAPHICRow row_grf;
        private PayData.Graphic.CYCLEDataTable tab_cycle;
        private BoardItem _Board;
        private CalendarItem calendar;
        public long Person;
        public DateTime _Period;
        public Board(IMainWindow w, System.Data.DataTable tab, DOC_STATUS status, DateTime period, int daycurr, SchemeGroups type_load)
        {
            _MainWindow = w;
            InitializeComponent();
            _Status = status;
            _Period = period;
            _DayStart = daycurr;
            _typeLoad = type_load;
            boardEdit = new BoardEdit();
            lstBoard = new List<BoardItem>();
            lstLic = new List<int>();
            lstLeave = new List<int>();
            // View mode disables the whole detail panel, so none of the edit handlers can fire.
            if (_Status == DOC_STATUS.VIEW) SetViewReg();
            tabBoard = tab;
            DetermLoadType(tabBoard, status, period, lstBoard);
            ulvMenu.ItemActivated += new ItemActivatedEventHandler(ulvMenu_ItemActivated);

            uneMainWrkAll.ButtonsRight.Add(new SpinEditorButton());
            uneMainDopDay.ButtonsRight.Add(new SpinEditorButton());
            uneMainNightBeg.ButtonsRight.Add(new SpinEditorButton());
            uneMainEvening.ButtonsRight.Add(new SpinEditorButton());
            uneMainNightEnd.ButtonsRight.Add(new SpinEditorButton());

            uneMainWrkAll.EditorSpinButtonClick += new SpinButtonClickEventHandler(ClickSpinButton);
            uneMainDopDay.EditorSpinButtonClick += new SpinButtonClickEventHandler(ClickSpinButton);
            uneMainNightBeg.EditorSpinButtonClick += new SpinButtonClickEventHandler(ClickSpinButton);
            uneMainEvening.EditorSpinButtonClick += new SpinButtonClickEventHandler(ClickSpinButton);
            uneMainNightEnd.EditorSpinButtonClick += new SpinButtonClickEventHandler(ClickSpinButton);

            pMsg.Visible = false;
            pPaper.Padding = new Padding(35, 14, 16, 0);
            IPayEnvr env = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            if (env != null)
            {
                env.GetGraphics(Client.Globals.CurrentFirm);
            }
        }

        public static void Run(IMainWindow w, DataTable tab, DOC_STATUS status, DateTime period, int daycurr, SchemeGroups type_load)
        {
            long idpers = 0;
            // Only the last row's person is kept. An open Board already showing that person is
            // reused instead of opening another tab.
            foreach (DataRow dr in tab.Rows)
                idpers = dr["IDPERS"] == DBNull.Value ? 0 : Convert.ToInt64(dr["IDPERS"].ToString());
            UserControl userctrl = null;
            foreach (UserControl uc in w.TabUserControls)
            {
                if (uc is Board && (uc as Board).Person == idpers)
                {
                    userctrl = uc; break;
                }
            }
            if (userctrl == null)
            {
                userctrl = new Board(w, tab, status, period, daycurr, type_load);
                w.LinkControl(userctrl);
            }
            w.ActivateControl(userctrl);
        }
        #region ITabUserControl2 Members
        /// <summary>
        /// Closing is never refused. The save question is asked before the environment is released.
        /// </summary>
        public bool CloseQuery()
        {
            Board_CloseQuery();
            PayGUI.PayEnv.Env.Instance().EnvIni.DeInit(_MainWindow, this);
            return true;
        }

        public string Caption
        {
            get { return _Caption; }
            // The caption is fixed at load time, and assignments are ignored.
            set { }
        }

        public void RefreshView()
        {

        }

        public void UpdateMenu()
        {
            ButtonTool tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;
            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;
            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;
            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("save");
            if (tool != null) tool.SharedProps.Enabled = isVisibleSave;

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("find");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;
        }
        #endregion

        private void Translate()
        {
            this.ulWorker.Text = "Працівник :";
            this.ulMainGraphic.Text = "Графік :";
            this.ulMainWrkAll.Text = "Відпрацьовано годин :";
            this.ulMainSPSum.Text = "за ставкою/тарифом :";
            this.ulMainDay.Text = "в основний час :";
            this.ulMainDopDay.Text = "в надурочний час :";
            this.ulMainNightBeg.Text = "в нічний час (початок доби) :";
            this.ulMainEvening.Text = "в вечірній час :";
            this.ulMainNightEnd.Text = "в нічний час (кінець доби) :";
            this.uceAbsent.Text = "ВІДСУТНІСТЬ В РОБОЧИЙ ЧАС (НЕЯВКА):";
        }

        private void Board_Load(object sender, EventArgs e)
        {            
            Translate();
            SetViewPack();
            // Leave and absence-type code lists must be loaded before SetRowBoard, because
            // activating a menu item colours the days with them.
            LoadPeriodical();
            SetRowBoard();
            SetWrk();
        }

        private void Board_CloseQuery()
        {
            try
            {
                // The save prompt appears only when there are unsaved changes. Errors during the
                // prompt or the save are swallowed so closing always proceeds.
                if (!isVisibleSave) return;
                DialogResult dlg = MsgBox.Show(Properties.Resources.AskSaveBoard, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlg == DialogResult.No) return;
                if (dlg == DialogResult.Yes) SaveChange();
            }
            catch { }
        }
        
        /// <summary>
        /// Builds the board list and the payment menu from the input rows. The board matching each
        /// row's payment code and schedule is added first, followed by that person's other boards.
        /// </summary>
        private void DetermLoadType(System.Data.DataTable tab, DOC_STATUS status, DateTime period, List<BoardItem> pBoard)
        {           
         bool isBreak = false;
         IPayBoards iBoard = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
         IPayEnvr iPayEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
         VoList VoList = iPayEnvr.GetEnvr(Client.Globals.CurrentFirm)._Vo;
         Person = 0;
         pBoard.Clear();
         ulvMenu.Items.Clear();
         LICSCHETRow LicSchetRow=null;
         foreach (DataRow dr in tab.Rows)
         {
             int cod = dr["CODE"] == DBNull.Value ? 0 : int.Parse(dr["CODE"].ToString());
             int idpers = dr["IDPERS"] == DBNull.Value ? 0 : int.Parse(dr["IDPERS"].ToString());
             int cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());
             int graphic = dr["GRAPHIC"] == DBNull.Value ? 0 : int.Parse(dr["GRAPHIC"].ToString());
             string tn = dr["TN"] == DBNull.Value ? string.Empty : dr["TN"].ToString();
             string name = dr["NAME"] == DBNull.Value ? string.Empty : dr["NAME"].ToString();

             List<BoardItem> lstBrd = new List<BoardItem>();
             LicSchetRow = null;
             // For the current calculation period the account is looked up directly. For other
             // months the first account found for that period is used.
             if (period == PayGUI.PayTools.Params.Params.Param.CalcPeriod)
                 LicSchetRow = Env.Instance().Unit.FindLicSchet(idpers);
             else
             {
                 LICSCHETDataTable FoundRows = new LICSCHETDataTable();
                 FoundRows = Env.Instance().Unit.GetLicSchets(0, idpers, period);
                 if (FoundRows.Rows.Count != 0)
                 {
                     LicSchetRow = FoundRows.Rows[0] as LICSCHETRow;
                 }
             }
             // Without an account, the board is built from the row and the day-by-day table, and
             // no menu item is added for it.
             if (LicSchetRow == null)
             {
                 #region Если не найден лицевой
                 BOARDBYDAYDataTable tabBoardByDay = iBoard.GetBoardByDays(period, cod);
                 BoardItem brd = new BoardItem(period, dr, tabBoardByDay);
                 pBoard.Add(brd);
                 #endregion
             }
             else
             {
                 #region Если лицевой найден
                 lstBrd = iPayEnvr.GetPersonBoards(new LicSchetItem(LicSchetRow),period,RB_TYPE.SCHEME);
                 foreach (BoardItem brd in lstBrd)
                 {
                     if (brd.CdVo == cdvo && brd.Graphic == graphic)
                     {
                         pBoard.Add(brd);
                         break;
                     }
                 }
                 foreach (BoardItem brd in lstBrd)
                 {
                     if (brd.CdVo != cdvo || brd.Graphic != graphic)
                     {
                         pBoard.Add(brd);
                     }
                 }
                 #endregion
             }
                 if (!isBreak)
                 {
                    // A second person in the rows turns the view into a folder: Person becomes 0,
                    // the caption gets the folder suffix, and later rows no longer change the
                    // caption or the menu.
                    if (Person != 0 && idpers != Person)
                    {
                        _Caption += " (тека)";
                        Person = 0; isBreak = true;
                    }

                    else
                    {
                        if (status == DOC_STATUS.VIEW)
                            name += "(Перегляд)";

                        if (!string.IsNullOrEmpty(tn))
                            _Caption += " Тн " + tn;
                        _Caption += " " + name;

                        Person = idpers;

                        foreach (BoardItem brd in lstBrd)
                        {
                            VoItem vo = VoList.GetVo(brd.CdVo);
                            if (vo == null)
                                name = PayGUI.Properties.Resources.InfoNotSysPayment;
                            else
                                name = vo.Name;
                            // Menu items are keyed by schedule number. Two boards on the same
                            // schedule give one item, tagged with the first board's payment code.
                            if (!ulvMenu.Items.Exists(brd.Graphic.ToString()))
                            {
                                UltraListViewItem obj = ulvMenu.Items.Add(brd.Graphic.ToString(), name);
                                obj.Tag = brd.CdVo;
                            }
                        }
                    }
                }
            }
        }

        private void SetWrk()
        {
            tbTn.Text = sTn;
            tbWorker.Text = sWorker;
            // A minimum date shows the no-fill-date text. The other fixed date leaves the label
            // unchanged.
            if (dtEdit == DateTime.MinValue)
                ulDT_mod.Text = "Дата заповнення відсутня";
            else if (dtEdit != new DateTime(1975, 9, 15))
                ulDT_mod.Text = "Дата заповнення " + dtEdit.ToShortDateString();
            // A start day of 0 means the first day of the month.
            umvsBoard.CalendarInfo.ActiveDay = umvsBoard.CalendarInfo.GetDay(_DayStart == 0 ? _Period : new DateTime(_Period.Year, _Period.Month, _DayStart), true);
            umvsBoard.CalendarInfo.SelectedDateRanges.Add(_DayStart == 0 ? _Period : new DateTime(_Period.Year, _Period.Month, _DayStart));
            ultraCalendarInfo1.MinDate = _Period;
            // The calendar is limited to the edited month.
            ultraCalendarInfo1.MaxDate = _Period.AddMonths(1).AddDays(-1);
            umvsBoard.ScrollDayIntoView(_Period, true);
            tslPeriod.Text="             "+PayInterface.Period.MON_PER_NM[this._Period.Month - 1] + " " + this._Period.Year.ToString()+" "+PayInterface.Period.Y_PER_NM; 
        }

        private void SetDatail(int cdvo, int graphic)
        {
            _Board = GetBoardItem(Person, cdvo, graphic);
             IPayEnvr iPayEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            GraphicList GraphList=iPayEnvr.GetEnvr(Client.Globals.CurrentFirm)._Graphics;
            row_grf = GraphList.GetGraphic(graphic, false);
            tab_cycle = GraphList.GetGraphicCycle(graphic);
            calendar = GraphList.getCalendar(graphic, _Period.Year);
            if (row_grf != null)
            {
                tbGraphicStr.Text = row_grf["NUM"] == DBNull.Value ? string.Empty : row_grf.NUM.ToString();
                tbGraphicName.Text = row_grf["NAME"] == DBNull.Value ? string.Empty : row_grf.NAME.ToString();
            }
            tbSPSum.Text = string.Format("{0:0.00}", _Salary);
            DateTime beg=_Period;
            DateTime end=_Period.AddMonths(1);

            int cd_vo;
            double hour;
            string valday;
            // Fills every day from the 1st up to the first day of the next month, exclusive.
            while(beg<end)
            {
                GetBoardVal(_Board, beg, out cd_vo, out hour, out valday);
                setCalendarVal(beg, cd_vo, hour, valday);
                beg = beg.AddDays(1);
            }

            SetWrkAll();
        }

        private void SetSumHours(BoardItem board)
        {
            double night = 0; double evening = 0; double extra = 0;
            Dictionary<short, Dictionary<NORM_HOUR, BoardByDayItem>> norm = board == null ? null : board.GetNormHour();
            if (norm != null)
                foreach (KeyValuePair<short, Dictionary<NORM_HOUR, BoardByDayItem>> val in norm)
                {
                    if (val.Value == null)
                        continue;
                    foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> valu in val.Value)
                    {
                        switch (valu.Key)
                        {
                            case NORM_HOUR.EXTRAHOUR:
                                extra += valu.Value.Dhour;
                                break;
                            case NORM_HOUR.NIGHTBEG:
                            case NORM_HOUR.NIGHTEND:
                                evening += valu.Value.Dhour;
                                break;
                            case NORM_HOUR.EVENING:
                                night += valu.Value.Dhour;
                                break;
                        }
                    }
                }
            uneMainEveningHours.Value = night;
            uneMainNightHours.Value = evening;
            uneMainDopWrkHours.Value = extra;
        }

        private void GetBoardVal(BoardItem board, DateTime period, out int cdvo, out double hour, out string dayval)
        {
            cdvo = 0; hour = 0.0; dayval = string.Empty;
            if (board == null)
                return;
            cdvo = board.get_vo(period.Day);
            hour = board.get_hour(period.Day);
        }

        private bool GetBoardVal(DataRow row, DateTime period, out int cdvo, out double hour, out string dayval)
        {
            cdvo = 0; hour = 0.0; dayval = string.Empty;
            if (row == null)
                return false;
            int days = period.Day;
            string ss, ch, cd;
            // Day columns are two-digit. Day 5 reads D05, D05H and D05SB, and day 12 reads D12,
            // D12H and D12SB. False is returned if any of the three is missing.
            if (days < 10)
            {
                ss = "D0" + days.ToString();
                ch = "D0" + days.ToString() + "H";
                cd = "D0" + days.ToString() + "SB";
            }
            else
            {
                ss = "D" + days.ToString();
                ch = "D" + days.ToString() + "H";
                cd = "D" + days.ToString() + "SB";
            }
            if (!row.Table.Columns.Contains(cd) || !row.Table.Columns.Contains(ch) || !row.Table.Columns.Contains(ss))
                return false;
            cdvo = row[cd] == DBNull.Value ? 0 : int.Parse(row[cd].ToString());
            hour = row[ch] == DBNull.Value ? 0 : double.Parse(row[ch].ToString());
            dayval = row[ss] == DBNull.Value ? string.Empty : row[ss].ToString();
            return true;
        }

        private void SetCalendarVal(DateTime period)
        {
            int cdvo;
            double hour;
            string dayval;
            GetBoardVal(_Board, period, out cdvo, out hour, out dayval);
            setCalendarVal(period, cdvo, hour, dayval);
        }

        private void setCalendarVal(DateTime period, int cdvo, double hour, string dayval)
        {
            // Days outside the loaded month, or calls with no board selected, are ignored.
            if (period < _Period || period > _Period.AddMonths(1).AddDays(-1) || _Board == null)
                return;
            Day day = umvsBoard.CalendarInfo.GetDay(period, true);
            // Only one note is kept per day. Repeated refreshes update its text in SetNoteVal
            // instead of adding notes.
            if (day.Notes.Count == 0)
                umvsBoard.CalendarInfo.Notes.Add(period, string.Format("{0:0.00}", hour));
            // An absence entry forces colour code 0. A weekend entry marked Handvo then overrides
            // it to code 2, so a marked weekend always wins.
            if (_Board.GetNormHour((Int16)period.Day, NORM_HOUR.ABSENT) != 0)
                cdvo = 0;
            Dictionary<NORM_HOUR, BoardByDayItem> diht=_Board.GetNormHour(period);
            if(diht!=null)
                foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> dh3 in diht)
                {
                    if(dh3.Key==NORM_HOUR.HANDHOLIDAY && dh3.Value.Handvo)               
                        cdvo = 2;                  
                }
            SetViewLook(period, cdvo);
            SetNoteVal(period, hour);
        }

        private void SetViewLook(DateTime period, int cdvo)
        {
            // Clear both colours first, so a day that changes code does not keep colours from its
            // previous one.
            ultraCalendarLook1.DaysOfYearLook[period].Appearance.BackColor = Color.Empty;
            ultraCalendarLook1.DaysOfYearLook[period].Appearance.ForeColor = Color.Empty;
            switch (cdvo)
            {
                case 0:
                    ultraCalendarLook1.DaysOfYearLook[period].Appearance.BackColor = Color.Black;
                    ultraCalendarLook1.DaysOfYearLook[period].Appearance.ForeColor = Color.White;
                    break;
                case 1:
                    ultraCalendarLook1.DaysOfYearLook[period].Appearance.BackColor = SystemColors.InactiveCaptionText;
                    break;
                case 2:
                    ultraCalendarLook1.DaysOfYearLook[period].Appearance.BackColor = Color.PeachPuff;
                    ultraCalendarLook1.DaysOfYearLook[period].Appearance.ForeColor = Color.Red;
                    break;
                case 3:
                    ultraCalendarLook1.DaysOfYearLook[period].Appearance.BackColor = Color.Pink;
                    break;
                // Leave and absence-type payment codes are checked only for codes other than 0 to
                // 3, with the leave group taking precedence.
                default:
                    if (lstLeave.Contains(cdvo))
                    {
                        ultraCalendarLook1.DaysOfYearLook[period].Appearance.BackColor = Color.DarkSeaGreen;
                        ultraCalendarLook1.DaysOfYearLook[period].Appearance.ForeColor = Color.White;
                    }
                    else if (lstLic.Contains(cdvo))
                    {
                        ultraCalendarLook1.DaysOfYearLook[period].Appearance.BackColor = Color.Salmon;
                        ultraCalendarLook1.DaysOfYearLook[period].Appearance.ForeColor = Color.White;
                    }
                    break;
            }
        }

        private void SetNormHours(DateTime day)
         {
             _DayStart = day.Day;
             if (!boardEdit.DayInPeriod(_Period, day))
                 return;
             if (_Board == null)
                 return;
             // Field loads below must not count as user edits. The ValueChanged and CheckedChanged
             // handlers return early while isEditing is false, and the finally block turns it back
             // on even when loading throws.
             isEditing = false;
             try
             {
                 uneMainWrkAll.Value = (double)_Board.get_hour(day.Day);
                 int cdvo = 0;
                 _NormDay = 0;
                 #region Цикл
                 if (tab_cycle != null)
                     foreach (CYCLERow dr in tab_cycle.Rows)
                     {
                         if (dr.DAYSWEEK == Env.Instance().Utils.DayOfWeekKyr(day))
                         {
                             break;
                         }
                     }
                 #endregion
                 _NormDay = Convert.ToDouble(uneMainWrkAll.Value);
                 double neh = _Board.GetNormHour((Int16)day.Day, NORM_HOUR.NIGHTBEG);
                 // Raise the editor's MaxValue before assigning the stored value, so that a stored
                 // value above the current limit is shown as stored.
                 if (Convert.ToDouble(uneMainNightBeg.MaxValue) < neh)
                     uneMainNightBeg.MaxValue = neh;
                 uneMainNightBeg.Value = neh;
                 neh = _Board.GetNormHour((Int16)day.Day, NORM_HOUR.EVENING);
                 if (Convert.ToDouble(uneMainEvening.MaxValue) < neh)
                     uneMainEvening.MaxValue = neh;
                 uneMainEvening.Value = neh;
                 neh = _Board.GetNormHour((Int16)day.Day, NORM_HOUR.NIGHTEND);
                 if (Convert.ToDouble(uneMainNightEnd.MaxValue) < neh)
                     uneMainNightEnd.MaxValue = neh;
                 uneMainNightEnd.Value = neh;
                 uceNN.Checked = _Board.GetNormHour((Int16)day.Day, NORM_HOUR.NODOP) != 0 ? true : false;
                 neh = _Board.GetNormHour((Int16)day.Day, NORM_HOUR.EXTRAHOUR);
                 if (Convert.ToDouble(uneMainDopDay.MaxValue) < neh)
                     uneMainDopDay.MaxValue = neh;
                 uneMainDopDay.Value = neh;
                 // Main-day hours are what remains of the day total after the night, evening and
                 // overtime parts. Example: total 8 with start-night 2, evening 1, end-night 0 and
                 // overtime 1 gives a main day of 4. A negative remainder (total 6, parts 2+2+2+1)
                 // zeroes the night and evening parts and puts the whole total into the main day,
                 // clamped to that editor's min and max.
                 double neh1 = _NormDay - Convert.ToDouble(uneMainNightBeg.Value) - Convert.ToDouble(uneMainEvening.Value) 
                     - Convert.ToDouble(uneMainNightEnd.Value) - Convert.ToDouble(uneMainDopDay.Value);
                 if (neh1 < 0)
                 {
                     uneMainNightBeg.Value = 0;
                     uneMainEvening.Value = 0;
                     uneMainNightEnd.Value = 0;
                     uneMainDay.Value = Math.Min(Math.Max(_NormDay, Convert.ToDouble(uneMainDay.MinValue)), Convert.ToDouble(uneMainDay.MaxValue));
                 }
                 else
                     uneMainDay.Value = Math.Min(Math.Max(neh1, Convert.ToDouble(uneMainDay.MinValue)), Convert.ToDouble(uneMainDay.MaxValue));
                 uneMainDopDay.Value = _Board.GetNormHour((Int16)day.Day, NORM_HOUR.EXTRAHOUR);
                 cdvo = _Board.get_vo(day.Day);
                 double holyday = _Board.GetNormHour((Int16)day.Day, NORM_HOUR.HOLIDAY);
                 double weekend = _Board.GetNormHour((Int16)day.Day, NORM_HOUR.HANDHOLIDAY);
                 // Weekend marking (code 2 or a weekend entry) takes precedence over holiday
                 // marking (code 3 or a holiday entry). _Norm records which of the two the
                 // surcharge checkbox applies to.
                 if (cdvo == 2 || weekend != 0)
                 {
                     _Norm = NORM_HOUR.HANDHOLIDAY;
                     uceHW.Text = "Доплата за роботу в вихідний день :";
                     // The surcharge checkbox is enabled only when an entry already exists or the
                     // day has worked hours.
                     if (weekend != 0 || _Board.get_hour(day.Day) > 0)
                         uceHW.Enabled = true;
                     else
                         uceHW.Enabled = false;
                 }
                 else if (cdvo == 3 || holyday != 0)
                 {
                     _Norm = NORM_HOUR.HOLIDAY;
                     uceHW.Text = "Доплата за роботу в святковий день :";
                     if (holyday != 0 || _Board.get_hour(day.Day) > 0)
                         uceHW.Enabled = true;
                     else
                         uceHW.Enabled = false;
                 }
                 else
                 {
                     _Norm = NORM_HOUR.EXTRAHOUR;
                     uceHW.Enabled = false;
                 }
                 uceAbsent.Checked = _Board.GetNormHour((Int16)day.Day, NORM_HOUR.ABSENT) != 0 ? true : false;
                 Dictionary<NORM_HOUR, BoardByDayItem> dic_nh = _Board.GetNormHour(day);
                 if (dic_nh == null)
                     uceWE.Checked = false;
                 else
                 {
                     uceWE.Checked = false;
                     foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> val in dic_nh)
                     {
                         // The non-working-day box is checked only by a weekend entry with zero
                         // hours and Handvo set.
                         if (val.Key == NORM_HOUR.HANDHOLIDAY && val.Value.Dhour == 0 && val.Value.Handvo)
                             uceWE.Checked = true;
                     }
                 }
                 // Leave and absence-type payment codes lock the editors first, then a recorded
                 // absence, then a non-working day. Otherwise the editors are enabled.
                 if (lstLeave.Contains(cdvo) || lstLic.Contains(cdvo))
                     SetViewAbsent(true, false);
                 else if (uceAbsent.Checked)
                     SetViewAbsent(uceAbsent.Checked, false);
                 else if (uceWE.Checked)
                     SetViewWeekEnd(uceWE.Checked, false);
                 else
                     SetViewAbsent(uceAbsent.Checked, false);
                 SetMaxVal();
             }
             catch (Exception ex)
             {
                 MsgBox.Show(PayGUI.Properties.Resources.ErrorSetNormHours + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
             finally { isEditing = true; }
         }

        private void SetViewReg()
        {
            pDetail.Enabled = false;
        }

        private void SetViewPack()
        {
            if (Person == 0)
            {
                pT1.Visible = true;
                pT2.Visible = true;
                pR1.Visible = true;
                pR2.Visible = true;
            }
            else
            {
                pT1.Visible = false;
                pT2.Visible = false;
                pR1.Visible = false;
                pR2.Visible = false;
            }
        }

        private void SetMaxVal()
        {
            // Overtime may use only what the total editor's MaxValue leaves after the day's hours.
            // Example: MaxValue 24 with 8 day hours gives at most 16 overtime.
            uneMainDopDay.MaxValue = Convert.ToDouble(uneMainWrkAll.MaxValue) - _NormDay;
            // Each night or evening part may grow only by taking hours from the main day. Example:
            // main day 5 with start-night 2 gives a start-night maximum of 7.
            uneMainNightBeg.MaxValue = Convert.ToDouble(uneMainDay.Value) + Convert.ToDouble(uneMainNightBeg.Value);
            uneMainEvening.MaxValue = Convert.ToDouble(uneMainDay.Value) + Convert.ToDouble(uneMainEvening.Value);
            uneMainNightEnd.MaxValue = Convert.ToDouble(uneMainDay.Value) + Convert.ToDouble(uneMainNightEnd.Value);
        }

        private void SetNoteVal(DateTime day, double hour)
        {
            Day d = umvsBoard.CalendarInfo.GetDay(day, true);
            if (d.Notes.Count == 0 || _Board == null)
                return;
            Note note = d.Notes[0];
            note.Description = String.Format("{0:0.00}", hour);
            note.Locked = true;
            note.Appearance.FontData.SizeInPoints = 7;
            note.Appearance.BackColor = Color.Transparent;
            // Days that follow the normal hours get a blue note. Other days use the default
            // colour.
            if (_Board.IsNormHour(day))
                note.Appearance.ForeColor = Color.Blue;
            else note.Appearance.ForeColor = Color.Empty;
        }

        private void SetViewAbsent(bool absent, bool view_absent)
        {
            if (absent)
            {
                uneMainWrkAll.Enabled = false;
                uneMainDay.Enabled = false;
                uneMainNightBeg.Enabled = false;
                uneMainEvening.Enabled = false;
                uneMainNightEnd.Enabled = false;
                uneMainDopDay.Enabled = false;
                uceHW.Enabled = false;
                uceNN.Enabled = false;
                if (view_absent)
                    uceAbsent.Enabled = false;
            }
            else
            {
                uneMainWrkAll.Enabled = true;
                uneMainDay.Enabled = true;
                uneMainNightBeg.Enabled = true;
                uneMainEvening.Enabled = true;
                uneMainNightEnd.Enabled = true;
                uneMainDopDay.Enabled = true;
                uceNN.Enabled = true;
                if (view_absent)
                    uceAbsent.Enabled = true;
            }
            // With overtime disabled, the overtime editor stays locked whatever the absence state
            // is.
            if (uceNN.Checked)
                uneMainDopDay.Enabled = false;
        }
        
        private void SetViewWeekEnd(bool weekend, bool view_weekend)
        {
            if (weekend)
            {
                uneMainWrkAll.Enabled = false;
                uneMainDay.Enabled = false;
                uneMainNightBeg.Enabled = false;
                uneMainEvening.Enabled = false;
                uneMainNightEnd.Enabled = false;
                uneMainDopDay.Enabled = false;
                uceHW.Enabled = false;
                uceNN.Enabled = false;
                if (view_weekend)
                    uceWE.Enabled = false;
            }
            else
            {
                uneMainWrkAll.Enabled = true;
                uneMainDay.Enabled = true;
                uneMainNightBeg.Enabled = true;
                uneMainEvening.Enabled = true;
                uneMainNightEnd.Enabled = true;
                uneMainDopDay.Enabled = true;
                uceNN.Enabled = true;
                if (view_weekend)
                    uceWE.Enabled = true;
            }
            if (uceNN.Checked)
                uneMainDopDay.Enabled = false;
        }
        
        private void pBackGround_ClientSizeChanged(object sender, EventArgs e)
        {
            Panel tmp = sender as Panel;
            int ind = PayGUI.PayEnv.Env.Instance().Utils.CalcIndentSize(tmp.ClientSize.Width);
            // Side padding follows the indent computed from the panel width, minus 100 pixels.
            pBackGround.Padding = new Padding(ind - 100, 10, ind - 100, 0);
        }
        
        private void SetWrkAll() // расчет отработанных дней
        {
            int cnt = 0;
            DateTime beg = new DateTime(_Period.Year, _Period.Month, 1);
            DateTime end = PayInterface.Period.GetLastDay(_Period);
            double wrk=0;
            while (beg <= end)
            {
                Day d = umvsBoard.CalendarInfo.GetDay(beg, true);
                // Counts a day as worked when its note parses to a nonzero number. Notes that fail
                // to parse are skipped. Notes are written and parsed with the current culture.
                if (d.Notes.Count > 0)
                {
                    Note note = d.Notes[0];
                    if (!string.IsNullOrEmpty(note.Description))
                    {
                        try
                        {
                            double count = double.Parse(note.Description);
                            if (count != 0)
                            {
                                cnt++;
                                wrk += count;
                            }
                        }
                        catch { }
                    }
                }
                beg = beg.AddDays(1);
            }
            uneWrkDays.Value = cnt;
            uneWrkHours.Value = wrk;
            SetSumHours(_Board);
        }
        
        private void LoadPeriodical()
        {
            int id_grp_vo_leave = Env.Instance().Unit.GetEnvr()._Vo.GetGroupByName(Properties.Resources.NameLeave);
            if (id_grp_vo_leave > 0)
                lstLeave = Env.Instance().Unit.GetEnvr()._Vo.GetVoByGroup(id_grp_vo_leave,true);
            int id_grp_vo_lic = Env.Instance().Unit.GetEnvr()._Vo.GetGroupByName(Properties.Resources.NameLic);
            if (id_grp_vo_lic > 0)
                lstLic = Env.Instance().Unit.GetEnvr()._Vo.GetVoByGroup(id_grp_vo_lic,true);
        }
        
        private void SetRowBoard()
        {

            if (Person == 0)
            {
                if (ulvMenu.Items.Count > 0)
                    ulvMenu.ActiveItem = ulvMenu.Items[0];
            }
            else
            {
                DataRowView drSh = null;
                // The current row is taken from the hours list or the scheme list, depending on
                // how the editor was opened.
                if (_typeLoad == SchemeGroups.VHOURS)
                    drSh = Env.Instance().Unit.BindSrcBoard.Current as DataRowView;
                else if (_typeLoad == SchemeGroups.DSCHEME)
                    drSh = Env.Instance().Unit.BindSrcRS.Current as DataRowView;
                if (drSh != null)
                {
                    #region Розбираєм поточну строку row
                    DataRow dr = drSh.Row;
                    if (dr.Table.Columns.Contains("TN"))
                        sTn = dr["TN"] == DBNull.Value ? string.Empty : dr["TN"].ToString();
                    if (dr.Table.Columns.Contains("NAME"))
                        sWorker = dr["NAME"] == DBNull.Value ? string.Empty : dr["NAME"].ToString();
                    if (dr.Table.Columns.Contains("SALARY"))
                        _Salary = dr["SALARY"] == DBNull.Value ? 0 : double.Parse(dr["SALARY"].ToString());
                    if (dr.Table.Columns.Contains("GRAPHIC"))
                        _SysGraphic = dr["GRAPHIC"] == DBNull.Value ? 0 : int.Parse(dr["GRAPHIC"].ToString());
                    #endregion
                    // A single person opens on the schedule of the current row in the list chosen
                    // by the load type. If that schedule has no menu item, the first item is used.
                    if (ulvMenu.Items.Exists(_SysGraphic.ToString()))
                        ulvMenu.ActiveItem = ulvMenu.Items[_SysGraphic.ToString()];
                    else
                    {
                        if (ulvMenu.Items.Count > 0)
                            ulvMenu.ActiveItem = ulvMenu.Items[0];
                    }
                }
                else if (ulvMenu.Items.Count > 0)
                    ulvMenu.ActiveItem = ulvMenu.Items[0];
            }
        }

        private BoardItem GetBoardItem(long idpers, int cdvo, int graphic)
        {
            foreach (BoardItem brd in lstBoard)
            {
                if (brd.IdPers == idpers && brd.CdVo == cdvo && brd.Graphic == graphic)
                    return brd;
            }
            return null;
        }

        List<BoardItem> lstBoard ;
        List<int> lstLic;
        List<int> lstLeave;
        BoardEdit boardEdit ;

        private void SaveChange()
        {
            #region Проверяем активность редакторов
            // Editors still in edit mode are closed first, so their BeforeExitEditMode handlers
            // store pending values before the boards are saved.
            foreach (Control ctrl in pDetail.Controls)
            {
                UltraNumericEditor uneBoard = ctrl as UltraNumericEditor;
                if (uneBoard != null)
                {
                    if (uneBoard.IsInEditMode)
                        uneBoard.Editor.ExitEditMode(true, true);
                }
                else
                {
                    UltraTextEditor tbBoard = ctrl as UltraTextEditor;
                    if (tbBoard != null)
                    {
                        if (tbBoard.Editor.IsInEditMode)
                            tbBoard.Editor.ExitEditMode(true, true);
                    }
                }
            }
            #endregion
            boardEdit.SaveBoards(lstBoard);
            List<long> ids = new List<long>();
            // For a multi-person view (Person 0), every distinct person on the loaded boards is
            // recalculated. Otherwise only the single person is.
            if (Person == 0)
            {
                foreach (BoardItem brd in lstBoard)
                {
                    if (!ids.Contains(brd.IdPers))
                        ids.Add(brd.IdPers);
                }
            }
            else
                ids.Add(Person);
            List<LICSCHETRow> lstls = Env.Instance().Unit.GetLSRows(ids);
            foreach (LICSCHETRow dr in lstls)
            {
                // Recalculation and refresh always use the current calculation period, whatever
                // month is being edited.
                Env.Instance().EnvCalc.CalculateUnit(dr, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                Env.Instance().Unit.RefreshCP(_MainWindow, dr, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                Env.Instance().Unit.RefreshReestr(_MainWindow, dr, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                // A refresh failure for one account is logged, and the loop goes on with the next
                // account.
                try
                {
                    for (int i = 0; i < lstBoard.Count; i++)
                    {
                        Env.Instance().Unit.RefreshBrd(_MainWindow, dr, lstBoard[i], PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                        lstBoard[i].Ischange = 2;

                        Env.Instance().Unit.RefreshBoard(_MainWindow, dr, lstBoard[i], PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                    }
                }
                catch (Exception e)
                {
                    Logger.LogException("SaveChange", e);
                }
            }
            // The unsaved flag is cleared only after saving and recalculation finish, so a failure
            // in the earlier steps leaves it set.
            if (isVisibleSave)
            {
                isVisibleSave = false;
                UpdateMenu();
            }
        }

        private void ValueChanged()
        {
            isVisibleSave = true;
            UpdateMenu();
        }
        public bool IsChange()
        {
            return isVisibleSave;
        }

        #region События
        private void ultraCalendarInfo1_AfterActiveDayChanged(object sender, AfterActiveDayChangedEventArgs e)
        {
            SetNormHours(e.Day.Date);
        }

        private void ultraCalendarInfo1_AfterSelectedNotesChange(object sender, EventArgs e)
        {
            UltraCalendarInfo info = sender as UltraCalendarInfo;
            // Clicking a note selects its day instead. With several notes selected, the last one
            // decides.
            int cnt = info.SelectedNotes.Count - 1;
            if (cnt < 0)
                return;
            DateTime dt = info.SelectedNotes[cnt].Date;
            info.ActiveDay = info.GetDay(dt, true);
            info.SelectedNotes.Clear();
            info.SelectedDateRanges.Clear();
            info.SelectedDateRanges.Add(dt);
        }
        
        private void ClickSpinButton(object sender, SpinButtonClickEventArgs e)
        {
            UltraNumericEditor uneChange = sender as UltraNumericEditor;
            if (uneChange == null) return;
            try
            {
                // Spin steps that would pass MaxValue or MinValue are ignored rather than clamped.
                // Parse failures are swallowed.
                if (e.ButtonType == SpinButtonItem.NextItem)
                {
                    double val = double.Parse(uneChange.Value.ToString());
                    double inc = double.Parse(uneChange.SpinIncrement.ToString());
                    double max = double.Parse(uneChange.MaxValue.ToString());
                    if ((val + inc) <= max)
                    {
                        uneChange.Value = val + inc;
                        ValueChanged();
                    }
                }
                else if (e.ButtonType == SpinButtonItem.PreviousItem)
                {
                    double val = double.Parse(uneChange.Value.ToString());
                    double inc = double.Parse(uneChange.SpinIncrement.ToString());
                    double min = double.Parse(uneChange.MinValue.ToString());
                    if ((val - inc) >= min)
                    {
                        uneChange.Value = val - inc;
                        ValueChanged();
                    }
                }
            }
            catch { }
        }

        private void uneMainWrkAll_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            UltraNumericEditor main = sender as UltraNumericEditor;
            if (main == null || _Board == null)
                return;
            double old = _Board.get_hour(umvsBoard.CalendarInfo.ActiveDay.Date.Day);
            double neh = Convert.ToDouble(main.Value);
            double extra = Convert.ToDouble(uneMainDopDay.Value);
            if (uceWE.Checked)
                extra = 0;
            _Board.Ischange = 2;
            // The holiday or weekend entry is written before the clear and again after it, because
            // ClearNormHour removes it together with the other types.
            if (_Norm == NORM_HOUR.HOLIDAY || _Norm == NORM_HOUR.HANDHOLIDAY)
            {
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, _Norm, uceHW.Checked? neh : 0);
                if (neh == 0) uceHW.Enabled = false; else uceHW.Enabled = true;
            }
            // When the day total changes, the day's hour types are cleared and rebuilt. Night and
            // evening entries from the calendar are stored as zero with the flag set when the
            // total differs from the calendar hours.
            if (old != neh)
            {
                #region Если не соотв.иниц.
                _Board.ClearNormHour((Int16)umvsBoard.CalendarInfo.ActiveDay.Date.Day);
                if (calendar != null)
                    #region Календарь
                    if (calendar.ArrDays.ContainsKey(umvsBoard.CalendarInfo.ActiveDay.Date))
                    {
                        var day = calendar.ArrDays[umvsBoard.CalendarInfo.ActiveDay.Date];
                        if (day.Hour != neh)
                        {
                            if (day.NightBeg != 0)
                                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.NIGHTBEG, 0, true);
                            if (day.NightEnd != 0)
                                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.NIGHTEND, 0, true);
                            if (day.Evening != 0)
                                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.EVENING, 0, true);
                            if (Convert.ToDouble(uneMainDopDay.Value) != 0)
                                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.EXTRAHOUR, extra, true);
                        }
                    }
                    #endregion
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.NORMHOUR, neh, true);
                // Zero hours on an ordinary day are stored as an absence carrying the previous
                // hours. On holidays and weekends zero hours stay a plain zero.
                if (neh == 0 && _Norm != NORM_HOUR.HOLIDAY && _Norm != NORM_HOUR.HANDHOLIDAY)
                    _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.ABSENT, old, true);
                if (_Norm == NORM_HOUR.HOLIDAY || _Norm == NORM_HOUR.HANDHOLIDAY)
                {
                    _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, _Norm, uceHW.Checked? neh : 0, uceHW.Checked);
                    if (neh == 0) uceHW.Enabled = false; else uceHW.Enabled = true;
                }
                #endregion
            }
            // The day's hours are stored only after the hour types are rebuilt. The calendar
            // colour, maxima and month totals are then refreshed from the stored values.
            _Board.set_hour(umvsBoard.CalendarInfo.ActiveDay.Date.Day, neh);
            SetCalendarVal(umvsBoard.CalendarInfo.ActiveDay.Date);
            SetMaxVal();
            SetWrkAll();
        }

        /// <summary>
        /// Tries the current culture, then en-US, then the invariant culture. It throws only when
        /// all three fail.
        /// </summary>
        public static double GetDouble(string value)
        {

            double result;
            if (!Double.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out result))
            {
                if (!Double.TryParse(value, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out result))
                {
                    if (!Double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                        throw new Exception("double :(");
                }
            }

            return result;
        }

        private void uneMainWrkAll_ValueChanged(object sender, EventArgs e)
        {
            UltraNumericEditor main = sender as UltraNumericEditor;
            if (main == null || !isEditing)
                return;
            double neh = Convert.ToDouble(main.Value);
            double val = Convert.ToDouble(uneMainDay.Value) + Convert.ToDouble(uneMainEvening.Value) + Convert.ToDouble(uneMainNightBeg.Value) 
                + Convert.ToDouble(uneMainNightEnd.Value) + Convert.ToDouble(uneMainDopDay.Value);
            // A total smaller than the sum of its parts is not split again. The change is only
            // marked as unsaved.
            if (neh < val)
            {
                ValueChanged();
                return;
            }
            DateTime period =umvsBoard.CalendarInfo.ActiveDay.Date;
            if (calendar == null || !calendar.ArrDays.ContainsKey(period))
            {
                ValueChanged();
                return;
            }
            PayInterface.Envr.DateItem diday=calendar.ArrDays[period];
            if (_Norm == NORM_HOUR.HOLIDAY || _Norm == NORM_HOUR.HANDHOLIDAY)
            {
                if (neh == 0)
                    uceHW.Enabled = false;
                else
                    uceHW.Enabled = true;
            }
            else if (!uceNN.Checked)
            {
                // Overtime is the part of the total above the calendar hours for the day. Example:
                // calendar 8, entered 10 gives overtime 2. The value is written only if it fits
                // the overtime editor's min and max.
                double val_dp = neh - diday.Hour;
                if (val_dp >= Convert.ToDouble(uneMainDopDay.MinValue) && val_dp <= Convert.ToDouble(uneMainDopDay.MaxValue))
                    uneMainDopDay.Value = val_dp;
            }
            // A total below the calendar norm locks the split editors and puts everything into the
            // main day. Example: calendar 8, entered 6 gives main day 6 and zero night and
            // evening.
            if (neh< diday.Hour)
            {
                uneMainDay.Enabled = false;
                uneMainNightBeg.Enabled = false;
                uneMainEvening.Enabled = false;
                uneMainNightEnd.Enabled = false;
                uneMainDopDay.Enabled = false;
                _NormDay = neh;
                uneMainDay.Value = neh;
                uneMainNightBeg.Value = 0;
                uneMainEvening.Value = 0;
                uneMainNightEnd.Value = 0;
            }
            else
            {
                uneMainDay.Enabled = true;
                uneMainNightBeg.Enabled = true;
                uneMainEvening.Enabled = true;
                uneMainNightEnd.Enabled = true;
                uneMainDopDay.Enabled = true;
                _NormDay = neh;
                // At or above the norm, the main day is the total minus overtime. Example: total
                // 10, overtime 2 gives main day 8.
                uneMainDay.Value = neh - Convert.ToDouble(uneMainDopDay.Value);
                uneMainNightBeg.Value = 0;
                uneMainEvening.Value = 0;
                uneMainNightEnd.Value = 0;
            }
            if (uceNN.Checked)
                uneMainDopDay.Enabled = false;
            ValueChanged();
        }

        private void uneMainDopDay_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            UltraNumericEditor main = sender as UltraNumericEditor;
            if (main == null || _Board == null)
                return;
            double neh = Convert.ToDouble(main.Value);
            _Board.set_hour(umvsBoard.CalendarInfo.ActiveDay.Date.Day, Convert.ToDouble(uneMainWrkAll.Value));
            _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.NORMHOUR, Convert.ToDouble(uneMainWrkAll.Value), true);
            _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.EXTRAHOUR, neh, true);
            _Board.Ischange = 2;
            SetCalendarVal(umvsBoard.CalendarInfo.ActiveDay.Date);
            SetMaxVal();
            SetWrkAll();
            if (_Norm == NORM_HOUR.HOLIDAY || _Norm == NORM_HOUR.HANDHOLIDAY)
            {
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, _Norm, uceHW.Checked? Convert.ToDouble(uneMainWrkAll.Value) : 0, uceHW.Checked);
                if (Convert.ToDouble(uneMainWrkAll.Value) == 0) uceHW.Enabled = false; else uceHW.Enabled = true;
            }
        }

        private void uneMainDopDay_ValueChanged(object sender, EventArgs e)
        {
            UltraNumericEditor extra = sender as UltraNumericEditor;
            if (extra == null || !isEditing || _Board == null)
                return;
            // Detach the total-hours handler while writing the total. Otherwise
            // uneMainWrkAll_ValueChanged would run and recompute overtime and main-day hours from
            // the calendar, overwriting the overtime just entered. Example: main 8 + evening 0 +
            // night 0 + overtime 2 gives a total of 10, and the handler is reattached after the
            // write.
            uneMainWrkAll.ValueChanged -= uneMainWrkAll_ValueChanged;
            uneMainWrkAll.Value = Convert.ToDouble(uneMainDay.Value) + Convert.ToDouble(uneMainEvening.Value) + Convert.ToDouble(uneMainNightBeg.Value) 
                + Convert.ToDouble(uneMainNightEnd.Value) + Convert.ToDouble(extra.Value);
            uneMainWrkAll.ValueChanged += uneMainWrkAll_ValueChanged;
            ValueChanged();
            if (_Norm == NORM_HOUR.HOLIDAY || _Norm == NORM_HOUR.HANDHOLIDAY)
            {
                if (Convert.ToDouble(uneMainWrkAll.Value) == 0)
                    uceHW.Enabled = false;
                else
                    uceHW.Enabled = true;
            }
        }

        private void uneMainNightBeg_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            BeforeExitEditMode(sender, e, NORM_HOUR.NIGHTBEG);
        }

        private void uneMainNightBeg_ValueChanged(object sender, EventArgs e)
        {
            if (!isEditing)
                return;
            // Recompute the main day from the hours kept at load time, clamped to the main-day
            // editor's range. The same rule is used by the evening and end-night handlers.
            double val = _NormDay - Convert.ToDouble(uneMainNightBeg.Value) - Convert.ToDouble(uneMainEvening.Value) - Convert.ToDouble(uneMainNightEnd.Value) - Convert.ToDouble(uneMainDopDay.Value);
            uneMainDay.Value = Math.Min(Math.Max(val, Convert.ToDouble(uneMainDay.MinValue)), Convert.ToDouble(uneMainDay.MaxValue));
            ValueChanged();
        }

        private void uneMainEvening_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            BeforeExitEditMode(sender, e, NORM_HOUR.EVENING);
        }

        private void uneMainEvening_ValueChanged(object sender, EventArgs e)
        {
            if (!isEditing)
                return;
            double val = _NormDay - Convert.ToDouble(uneMainNightBeg.Value) - Convert.ToDouble(uneMainEvening.Value) - Convert.ToDouble(uneMainNightEnd.Value) - Convert.ToDouble(uneMainDopDay.Value);
            uneMainDay.Value = Math.Min(Math.Max(val, Convert.ToDouble(uneMainDay.MinValue)), Convert.ToDouble(uneMainDay.MaxValue));
            ValueChanged();
        }

        private void uneMainNightEnd_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            BeforeExitEditMode(sender, e, NORM_HOUR.NIGHTEND);
        }

        private void uneMainNightEnd_ValueChanged(object sender, EventArgs e)
        {
            if (!isEditing)
                return;
            double val = _NormDay - Convert.ToDouble(uneMainNightBeg.Value) - Convert.ToDouble(uneMainEvening.Value) - Convert.ToDouble(uneMainNightEnd.Value) - Convert.ToDouble(uneMainDopDay.Value);
            uneMainDay.Value = Math.Min(Math.Max(val, Convert.ToDouble(uneMainDay.MinValue)), Convert.ToDouble(uneMainDay.MaxValue));
            ValueChanged();
        }

        private void uceAbsent_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor absent = sender as UltraCheckEditor;
            if (absent == null || !isEditing || _Board == null)
                return;
            double norm; 
            double old = _Board.GetNormHour((Int16)umvsBoard.CalendarInfo.ActiveDay.Date.Day, NORM_HOUR.ABSENT);
            if (absent.Checked)
            {
                norm = Convert.ToDouble(uneMainWrkAll.Value);
                PayInterface.Envr.DateItem day_item=calendar.ArrDays[umvsBoard.CalendarInfo.ActiveDay.Date];
                // Absence cannot be set on a zero-hour day or on a holiday-type day, so the
                // checkbox is reverted and nothing is stored.
                if(norm==0 || day_item.Type == PayInterface.Period.DAY_TYPE.HOLIDAY || day_item.Type == PayInterface.Period.DAY_TYPE.OFFICIALHOLIDAY)
                {
                    isEditing = false;
                    absent.Checked = !absent.Checked;
                    isEditing = true;
                    return;
                }
            }
            else
                norm = 0;
            SetViewAbsent(absent.Checked, false);
            uneMainWrkAll.Value = old;
            _Board.set_hour(umvsBoard.CalendarInfo.ActiveDay.Date.Day, old);
            // A checked absence stores the day's hours as absence with the flag on. Unchecking
            // stores zero with the flag off.
            if (norm <= 0)
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.ABSENT, 0, false);
            else
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.ABSENT, norm, true);
            _Board.Ischange = 2;
            SetCalendarVal(umvsBoard.CalendarInfo.ActiveDay.Date);
            ValueChanged();
            SetWrkAll();
        }

        private void uceHW_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor ed = sender as UltraCheckEditor;
            if (ed == null || !isEditing || _Board == null)
                return;
            double neh;
            if (ed.Checked)
                neh = Convert.ToDouble(uneMainWrkAll.Value);
            else
                neh = 0;
            Dictionary<Int16, Dictionary<NORM_HOUR, BoardByDayItem>> dic_nh = _Board.GetNormHour();
            // The holiday surcharge applies to every day of the board that has a holiday entry.
            // The weekend surcharge applies only to the active day.
            if (_Norm == NORM_HOUR.HOLIDAY)
            {
                foreach (KeyValuePair<Int16, Dictionary<NORM_HOUR, BoardByDayItem>> val in dic_nh)
                {
                    if (val.Value.ContainsKey(_Norm))
                        _Board.SetNormHour(val.Key, 0, _Norm, neh);
                }
            }
            else
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, _Norm, neh);
            _Board.Ischange = 2;
            ValueChanged();
        }

        private void uceWE_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor ed = sender as UltraCheckEditor;
            if (ed == null || !isEditing || _Board == null)
                return;
            double neh;
            double hh = _Board.GetNormHour((Int16)umvsBoard.CalendarInfo.ActiveDay.Date.Day, NORM_HOUR.HANDHOLIDAY);
            if (ed.Checked)
            {
                neh = Convert.ToDouble(uneMainWrkAll.Value);
                PayInterface.Envr.DateItem item_day = calendar.ArrDays[umvsBoard.CalendarInfo.ActiveDay.Date];
                // Only a non-working day with hours can be marked. Working days and official
                // holidays revert the checkbox.
                if (neh == 0 || item_day.Type==PayInterface.Period.DAY_TYPE.WORK || item_day.Type==PayInterface.Period.DAY_TYPE.OFFICIALHOLIDAY || item_day.Type==PayInterface.Period.DAY_TYPE.OFFICIALHOLIDAY2)
                {
                    isEditing = false;
                    ed.Checked = !ed.Checked;
                    isEditing = true;
                    return;
                }
                _Board.ClearNormHour((Int16)umvsBoard.CalendarInfo.ActiveDay.Date.Day);

            }
            else
            {
                neh = 0;
                // Unmarking restores the day's hours from the schedule cycle row for the same
                // weekday. A null CNT_HOURS counts as 0.
                if (tab_cycle != null)
                    #region Цикл
                    foreach (CYCLERow dr in tab_cycle.Rows)
                    {
                        if (dr.DAYSWEEK == Env.Instance().Utils.DayOfWeekKyr(umvsBoard.CalendarInfo.ActiveDay.Date))
                        {
                            hh = dr[tab_cycle.CNT_HOURSColumn.ColumnName] == DBNull.Value ? 0 : dr.CNT_HOURS;
                            break;
                        }
                    }
                #endregion
            }
            SetViewWeekEnd(ed.Checked, false);
            uneMainWrkAll.Value = hh;
            _Board.set_hour(umvsBoard.CalendarInfo.ActiveDay.Date.Day, hh);
            // The weekend entry always carries 0 hours. Only its flag records whether the day is
            // marked.
            if (neh <= 0)
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.HANDHOLIDAY, 0, false);
            else
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.HANDHOLIDAY, 0, true);
            _Board.Ischange = 2;
            SetCalendarVal(umvsBoard.CalendarInfo.ActiveDay.Date);
            ValueChanged();
            SetWrkAll();
        }

        private void uceNN_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor ed = sender as UltraCheckEditor;
            if (ed == null || !isEditing || _Board == null)
                return;
            double old = _Board.GetNormHour((Int16)umvsBoard.CalendarInfo.ActiveDay.Date.Day, NORM_HOUR.NODOP);
            uneMainDopDay.Enabled = !ed.Checked;
            // Disabling overtime stores NODOP as 1 and clears overtime, then reloads the day so
            // its hours are redistributed without overtime.
            if (ed.Checked)
            {
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.NODOP, 1, true);
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.EXTRAHOUR, 0, false);
                uneMainDopDay.Value = 0;
                uneMainDay.Value = _Board.get_hour(umvsBoard.CalendarInfo.ActiveDay.Date.Day);
                SetNormHours(umvsBoard.CalendarInfo.ActiveDay.Date);
            }
            else
                _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, NORM_HOUR.NODOP, 0, false);
            _Board.Ischange = 2;
            SetCalendarVal(umvsBoard.CalendarInfo.ActiveDay.Date);
            ValueChanged();
            SetWrkAll();
        }

        /// <summary>
        /// Shared exit handler for the night and evening editors. It stores the edited value under
        /// the given hour type and refreshes the calendar and totals.
        /// </summary>
        private void BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e, NORM_HOUR norm)
        {
            UltraNumericEditor edit = sender as UltraNumericEditor;
            if (edit == null || _Board == null)
                return;
            double old = _Board.GetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, norm);
            double val = Convert.ToDouble(edit.Value);
            _Board.SetNormHour(umvsBoard.CalendarInfo.ActiveDay.Date, 0, norm, val, true);
            _Board.Ischange = 2;
            SetCalendarVal(umvsBoard.CalendarInfo.ActiveDay.Date);
            SetMaxVal();
            SetWrkAll();
        }

        private void ulvMenu_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item != null)
            {
                int cdvo = 0;
                // The item key is the schedule number and the tag is the payment code, as set when
                // the menu is built. A missing tag means code 0.
                int gr = int.Parse(e.Item.Key);
                if (e.Item.Tag != null)
                    cdvo = int.Parse(e.Item.Tag.ToString());
                MenuItemActivated(cdvo, gr);
            }
        }

        private void MenuItemActivated(int cdvo, int graphic)
        {
            SetDatail(cdvo, graphic);
        }

        private void tsbSaveLS_Click(object sender, EventArgs e)
        {
            SaveChange();
        }
        
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveChange();
        }

        public void save_Execute(ToolBase tool)
        {
            tsbSaveLS_Click(null, null);
        }

        #endregion
        
        public void RefreshBrd(DataTable tab, DateTime period)
        {
            // Refreshes for another month are ignored. Otherwise the boards, menu and calendar are
            // rebuilt in the same order as on load; without a table the loaded rows are read again.
            if (period != _Period)
                return;
            if (tab != null) tabBoard = tab;
            lstBoard.Clear();
            _Caption = "Табель";
            DetermLoadType(tabBoard, _Status, _Period, lstBoard);
            SetViewPack();
            SetRowBoard();
            SetWrk();
        }

        private void Board_ClientSizeChanged(object sender, EventArgs e)
        {
            this.BackColor =Client.Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.Tabel);
            // Fixed layout: a 270-pixel menu column on the left and the document filling the rest,
            // both 5 pixels below the top.
            pPart.Dock = DockStyle.None;
            pPart.Location = new Point(0, 5);
            pPart.Width = 270;
            pPart.Height = this.ClientSize.Height - 5;

            panel2.Dock = DockStyle.None;
            panel2.Location = new Point(270, 5);
            panel2.Width = this.ClientSize.Width - 270;
            panel2.Height = this.ClientSize.Height - 5;

            pBackGround.BackColor = Color.FromArgb(227, 232, 239);
            this.ulvMenu.BorderStyle = UIElementBorderStyle.Solid;
        }
    }
}
