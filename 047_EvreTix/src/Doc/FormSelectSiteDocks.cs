/*
 * A modal dialog that lists documents for a time span and hands back the ones the user picks. The
 * first rows come from the list passed to the constructor. After that, a change of the dates, of
 * the mode switch or, in period mode, of the month/year combos asks OnlineManager.GetServerData
 * for a new list and rebuilds the grid. Top-level rows and child rows live in two tables of one
 * DataSet joined by a relation, which the grid shows as two bands. On OK, the selected unlocked
 * top-level rows fill three parallel public lists for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitInterface;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System.Drawing;

namespace EvreTix.Doc
{
    public class FormSelectSiteDocks : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Set only by the date editors' ValueChanged handler, from the begin editor; used as the
        /// lower bound of the range query.
        /// </summary>
        private DateTime startingDate;
        private DateTime finishingDate;
        /// <summary>
        /// Holds top-level rows, those with an empty IdParent. It stays null until
        /// populateDataTable runs, and updateView uses that null to do nothing before then.
        /// </summary>
        private DataTable bindingTableMain;
        /// <summary>
        /// A schema clone of bindingTableMain that holds rows whose IdParent is set; the relation
        /// ties them to a main row by DocID.
        /// </summary>
        private DataTable bindingTableChild;
        private DataSet bindingDS;
        /// <summary>
        /// Checked in GetSttString: when it implements INavParamsProp, its filter items name the
        /// states before galsaRixNavParams is consulted.
        /// </summary>
        private object parent;
        /// <summary>
        /// Filter items built for the current firm in the constructor; GetSttString falls back to
        /// them.
        /// </summary>
        private GalsaRixNavParams galsaRixNavParams;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton ultraButtonOk;
        private DevExpress.XtraEditors.SimpleButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFinishDate;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorBegin;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorEnd;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMonth;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosPerSwitch;
        private Infragistics.Win.Misc.UltraLabel ultraLabel;

        #region Доступні властивості.
        /// <summary>
        /// Returns the begin editor's value as of its last ValueChanged, not the value as it is
        /// now.
        /// </summary>
        public DateTime GetStartingDate
        {
            get { return startingDate; }
        }

        public DateTime FinishingDate
        {
            get { return finishingDate; }
        }
        /// <summary>
        /// Filled only by the OK handler; after Cancel it stays empty.
        /// </summary>
        public List<string> GetSelectedDocsGuidsList
        {
            get { return selectedDocsGuidsList; }
        }

        #endregion

        /// <summary>
        /// The three texts below are the only values monitorDocumentState writes into the
        /// "Модифікація" column.
        /// </summary>
        private readonly string isAbsentStr = "Відсутній";
        private readonly string isDifferentStr = "Відрізняється";
        private readonly string isSameStr = "Не відрізняється";

        #region Додатково
        /// <summary>
        /// True in range mode (option value 2) and false in month/year period mode; updateView
        /// picks its server query by it. It starts true to match the editors being enabled and the
        /// combos disabled at start.
        /// </summary>
        private bool _IsForDateRange = true;

        /// <summary>
        /// True while validateDateTime assigns the editors, so their ValueChanged calls are skipped.
        /// </summary>
        private bool _IsValidatingDates = false;
        #endregion

        /// <summary>
        /// Passed to both GetServerData calls in updateView. Nothing in this class assigns it, so
        /// the caller must set it before the user changes the period.
        /// </summary>
        public OnlineRstPart rstPart;

        #region Доступні списки за вибраними документами.
        /// Списки за вибраними документами (DocId, Stt, ModDate).
        public List<string> selectedDocsGuidsList = new List<string>();
        /// <summary>
        /// Index i here, in selectedDocsGuidsList and in selectedDocModDateList describes the same
        /// document, because the OK handler appends to all three together.
        /// </summary>
        public List<int> selectedDocSentSttList = new List<int>();
        public List<DateTime> selectedDocModDateList = new List<DateTime>();
        #endregion

        #region Конструктор та Деструктор


        /// <summary>
        /// incomingGridValues fills the grid at first; beginDate and endDate go into the editors.
        /// parent is kept only for GetSttString.
        /// </summary>
        public FormSelectSiteDocks(List<DataForDateComparer> incomingGridValues, DateTime beginDate, DateTime endDate, object parent)
        {
            this.parent = parent;

            InitializeComponent();


            if (Globals.InteropMode != PrgInteropMode.InteropForm)
                Common.UI.CustomControls.SetButtonsStyle(ultraButtonCancel);

            this.galsaRixNavParams = new GalsaRixNavParams();
            this.galsaRixNavParams.Rebuild(Globals.CurrentFirm, Globals.IsCurrFirmJur, ZFormPartSubSys.Def);

            // The first day of the current month; the year and month combos start on it.
            DateTime now = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            PerCombo.InitYearCombo(now, this.cmbYear);
            PerCombo.InitMonthCombo(now, EPeriodType.Month, this.cmbMonth, new List<EPeriodType>() { EPeriodType.Month, EPeriodType.Decade, EPeriodType.Decade,
                                                                                                    EPeriodType.Week, EPeriodType.Day });
            // The combos start disabled because the dialog opens in range mode.
            this.cmbMonth.Enabled = this.cmbYear.Enabled = false;

            // Must run before populateDataTable. If the editors' ValueChanged fires on these
            // assignments, bindingTableMain is still null, so updateView returns at once and only
            // the dates are stored; the grid then gets the incoming list rather than a server
            // query.
            populateDateTime(beginDate, endDate);
            populateDataTable(incomingGridValues);
        }

        /// <summary>
        /// Builds an 11-column schema, clones it for child rows, relates the two tables, loads the
        /// rows and binds the grid. The hiding and formatting at the end address columns by
        /// position, so adding or reordering columns here shifts those indices.
        /// </summary>
        private void populateDataTable(List<DataForDateComparer> incomingGridValues)
        {
            bindingDS = new DataSet();
            bindingTableMain = new DataTable();

            // Column #1.
            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "DocID";
            col.ReadOnly = true;
            col.Unique = false;
            col.ColumnMapping = System.Data.MappingType.Hidden;
            bindingTableMain.Columns.Add(col);

            // Column #2.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.DateTime");
            col.ColumnName = "Дата модифікації";
            col.ReadOnly = true;
            col.Unique = false;
            col.ColumnMapping = System.Data.MappingType.Hidden;
            bindingTableMain.Columns.Add(col);

            // Column #3.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Код";
            col.ReadOnly = true;
            col.Unique = false;
            bindingTableMain.Columns.Add(col);

            // Column #4.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Стан";
            col.ReadOnly = true;
            col.Unique = false;
            bindingTableMain.Columns.Add(col);

            // Column #5.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Ім'я";
            col.ReadOnly = true;
            col.Unique = false;
            bindingTableMain.Columns.Add(col);

            // Column #6.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Модифікація";
            col.ReadOnly = true;
            col.Unique = false;
            bindingTableMain.Columns.Add(col);

            // Column #7.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.DateTime");
            col.ColumnName = "Дата зміни";
            col.ReadOnly = true;
            col.Unique = false;
            bindingTableMain.Columns.Add(col);

            // Column #8.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Int32");
            col.ColumnName = "PureSttStatus";
            col.ReadOnly = true;
            col.Unique = false;
            col.ColumnMapping = System.Data.MappingType.Hidden;
            bindingTableMain.Columns.Add(col);

            // Column #9.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "IDPARENT";
            col.ReadOnly = true;
            col.Unique = false;
            col.ColumnMapping = System.Data.MappingType.Hidden;
            bindingTableMain.Columns.Add(col);

            // Column #10.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Int32");
            col.ColumnName = "LOCKED";
            col.ReadOnly = true;
            col.Unique = false;
            col.ColumnMapping = System.Data.MappingType.Hidden;
            bindingTableMain.Columns.Add(col);

            // Column #11.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "LOCKEDTEXT";
            col.ReadOnly = true;
            col.Unique = false;
            col.ColumnMapping = System.Data.MappingType.Hidden;
            bindingTableMain.Columns.Add(col);

            // Clone copies columns only, so both tables share the same order. That is why the same
            // indices are hidden and formatted in both bands.
            bindingTableChild = bindingTableMain.Clone();

            bindingDS.Tables.Add(bindingTableMain);
            bindingDS.Tables.Add(bindingTableChild);
            // The relation links main.DocID to child.IDPARENT and is what makes the grid show
            // children as a second band. It is added before the tables are filled, so a repeated
            // top-level id or a child without its parent is rejected by its constraints and left
            // out, as in the refresh.
            bindingDS.Relations.Add("TAB_PARENT_TAB_CHILD", bindingTableMain.Columns["DocID"], bindingTableChild.Columns["IDPARENT"]);

            // A row goes to the main table when IdParent is null or empty, otherwise to the child
            // table. Order matters: a child listed before its parent is refused by the foreign key
            // and is lost.
            foreach (DataForDateComparer currentGridRow in incomingGridValues)
            {
                DataRow row;

                // Копіюємо схему для проміжної таблиці.
                if (string.IsNullOrEmpty(currentGridRow.IdParent))
                {
                    row = bindingTableMain.NewRow();
                }
                else
                {
                    row = bindingTableChild.NewRow();
                }

                // Заносимо рядки в Data Source таблицю біндінгу.
                row["DocID"] = currentGridRow.DocId;
                row["Дата модифікації"] = currentGridRow.LastUpdateDate;
                row["Код"] = currentGridRow.CharCode;
                // The display name of the state; PureSttStatus below keeps the raw number, which
                // the OK handler reads back.
                row["Стан"] = GetSttString(currentGridRow.SentStat, currentGridRow.Status);
                row["Ім'я"] = currentGridRow.DocName;
                // One IReps lookup per row, comparing the server's LastUpdateDate with the stored
                // one.
                row["Модифікація"] = monitorDocumentState(currentGridRow.DocId, currentGridRow.LastUpdateDate);
                row["Дата зміни"] = currentGridRow.LastModificatedDate;
                row["PureSttStatus"] = currentGridRow.SentStat;
                row["IDPARENT"] = currentGridRow.IdParent;
                // Stored as 0/1 so the LOCKED sort puts unlocked rows (0) first and InitializeRow
                // can test it with > 0.
                row["LOCKED"] = currentGridRow.Locked ? 1 : 0;
                row["LOCKEDTEXT"] = currentGridRow.LockedText;

                try
                {
                    if (string.IsNullOrEmpty(currentGridRow.IdParent))
                    {
                        bindingTableMain.Rows.Add(row);
                    }
                    else
                    {
                        bindingTableChild.Rows.Add(row);
                    }
                }
                catch { }//Не працює Contains, тому таке рішення(перехоплення повторення docId в major і minor)
            }

            // Binding the DataSet replaces the design-time ultraDataSource1. The relation makes
            // band 1 the child band, which the Bands[1] calls below rely on.
            this.ultraGrid1.DataSource = this.bindingDS;

            // Hides DocID, "Дата модифікації", PureSttStatus, IDPARENT, LOCKED and LOCKEDTEXT,
            // leaving "Код", "Стан", "Ім'я", "Модифікація" and "Дата зміни" visible.
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[0].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[1].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[7].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[8].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[9].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[10].Hidden = true;

            this.ultraGrid1.DisplayLayout.Bands[1].Columns[0].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[1].Columns[1].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[1].Columns[7].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[1].Columns[8].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[1].Columns[9].Hidden = true;
            this.ultraGrid1.DisplayLayout.Bands[1].Columns[10].Hidden = true;

            // Indices 1 and 6 are the two DateTime columns, "Дата модифікації" and "Дата зміни".
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[1].Format = "dd/MM/yyyy HH:mm:ss";
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[6].Format = "dd/MM/yyyy HH:mm:ss";

            this.ultraGrid1.DisplayLayout.Bands[1].Columns[1].Format = "dd/MM/yyyy HH:mm:ss";
            this.ultraGrid1.DisplayLayout.Bands[1].Columns[6].Format = "dd/MM/yyyy HH:mm:ss";

            // false means ascending, so unlocked rows (0) come before locked ones (1);
            // BeforeSortChange keeps this key first.
            this.ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Add("LOCKED", false);
            this.ultraGrid1.DisplayLayout.Bands[1].SortedColumns.Add("LOCKED", false);
        }

        /// <summary>
        /// Turns a send state (stt) and a document status (stat) into a display name. The parent
        /// window's filter items are checked first when the parent provides them, then
        /// galsaRixNavParams. Returns an empty string if no item matches.
        /// </summary>
        private string GetSttString(int stt, int stat)
        {
            string retStr = string.Empty;

            // Для режиму  інтеграції беремо параметри вибору документу із основного вікна.
            if (parent is INavParamsProp)
            {
                foreach (NavFltrItem navFltIt in ((INavParamsProp)parent).NAV_PARAMS.Values)
                {
                    try
                    {
                        // A parent item matches when its States contain stt and its Statuses are
                        // either empty (any status) or contain stat. An item that throws is
                        // skipped.
                        if (navFltIt.States.Contains((DocSendStt)stt))
                        {
                            // Для документа, який може знаходитися у будь-якому статусі, просто заносимо стан і виходимо.
                            if (navFltIt.Statuses.Count == 0)
                            {
                                retStr = navFltIt.NameOne;
                                return retStr;
                            }

                            if (navFltIt.Statuses.Contains((DocStatus)stat))
                            {
                                retStr = navFltIt.NameOne;
                                return retStr;
                            }
                        }
                    }
                    catch { continue; }
                }
            }

            // Reached when the parent gave no match. For stt > 0 the first state match wins. For
            // stt == 0 a state match is only remembered: a later item whose Statuses contain stat
            // overrides it, otherwise the last state match is returned. Example: stt 0, item A has
            // State 0 and item B has stat in Statuses → B's NameOne. For negative stt the last
            // state match is returned.
            foreach (NavFltrItem navFltIt in galsaRixNavParams.Values)
            {
                try
                {
                    if (navFltIt.States.Contains((DocSendStt)stt))
                    {
                        retStr = navFltIt.NameOne;
                        //побачили, що документ зберігався (stt > 0), тому зразу виходимо з циклу й вертаємо вже знайдене retStr значення, яке є ім'ям, а не значенням стану
                        if (stt > 0)
                            return retStr;
                    }

                    //  stt == 0 - не відсилався до ЦСО, тому стан - Чернетка
                    if (stt == 0)
                        if (navFltIt.Statuses.Contains((DocStatus)stat))
                        {
                            retStr = navFltIt.NameOne;
                            return retStr;
                        }
                }
                catch { continue; }
            }

            return retStr;
        }

        /// <summary>
        /// Maps a state display name back to a number. The two groups overlap ("Чернетка" and
        /// "Підписано бухгалтером" both give 1), so a number alone does not tell which name it came
        /// from.
        /// </summary>
        private int GetSttNum(string stt)
        {
            switch (stt)
            {
                case "Чернетка":
                    return 1;
                case "Перевірено":
                    return 2;
                case "Помилковий":
                    return 3;
                case "Імпортований":
                    return 4;
                case "Копія":
                    return 5;
                case "Відісланий":
                    return 6;

                case "Готується":
                    return 0;
                case "Підписано бухгалтером":
                    return 1;
                case "Підписано директором":
                    return 2;
                case "Підписано ключем установи":
                    return 3;
                case "Відправлено":
                    return 4;
                case "Відправлений на перший підпис контрагенту":
                    return 185;
                case "Отриманий на перший підпис":
                    return 186;
                case "Очікує підпису контрагента":
                    return 188;
                case "Підписаний контрагентом":
                    return 187;
                case "Збережено на диск":
                    return 5;
                case "Отримано повiдомлення":
                    return 6;
                case "Отримана перша квитанція":
                    return 7;
                case "Отримана друга квитанція":
                    return 8;
                case "Отримана третя квитанція":
                    return 35;
                case "Здано":
                    return 9;
                case "Не прийнято":
                    return 10;
                case "Ошибка отправки":
                    return 11;
                case "Передан на подпись":
                    return 12;
                case "Архивный":
                    return 13;
                case "Получено":
                    return 14;
                case "Импортировано":
                    return 15;
                case "Возвращено":
                    return 16;
                case "Подписано сотрудником":
                    return 17;
                case "Обговорить":
                    return 18;
                case "Доставлено":
                    return 19;
                case "Принят в работу":
                    return 20;
                case "Специально для возвращенных договоров":
                    return 21;
                case "Отправлено на мобильный на подпись":
                    return 22;
                case "Подписано администратором регистрации":
                    return 23;
                case "Содержит все необходимые подписи":
                    return 24;
                case "Договор выполнен":
                    return 26;
                case "Договор анулирован":
                    return 27;
                case "Договор расторгнут":
                    return 28;
                case "К сведению":
                    return 29;
                case "Отправлена квитанция №2":
                    return 30;
                // Такого і не повинно бути.
                default:
                    // Unknown names give 32767.
                    return short.MaxValue;
            }
        }

        /// <summary>
        /// The inverse of GetStatusCode for 1 to 6; any other code reads as "Помилковий".
        /// </summary>
        public string GetStatusName(int docStatus)
        {
            switch (docStatus)
            {
                case 1:
                    return "Чернетка";

                case 2:
                    return "Перевірено";

                case 3:
                    return "Помилковий";

                case 4:
                    return "Імпортований";

                case 5:
                    return "Копія";

                case 6:
                    return "Відісланий";

                default:
                    return "Помилковий";
            }
        }

        /// <summary>
        /// Unknown names give 3, so a round trip of an unknown code, e.g. 0 → "Помилковий" → 3,
        /// does not return the original value.
        /// </summary>
        public int GetStatusCode(string docStatus)
        {
            switch (docStatus)
            {
                case "Чернетка":
                    return 1;

                case "Перевірено":
                    return 2;

                case "Помилковий":
                    return 3;

                case "Імпортований":
                    return 4;

                case "Копія":
                    return 5;

                case "Відісланий":
                    return 6;

                default:
                    return 3;
            }
        }
        #endregion

        #region Методи Івенти Функції

        /// <summary>
        /// The editors' shared ValueChanged handler runs on these assignments and copies the values
        /// into startingDate and finishingDate.
        /// </summary>
        private void populateDateTime(DateTime begin, DateTime end)
        {
            this.ultraDateTimeEditorBegin.Value = begin;
            this.ultraDateTimeEditorEnd.Value = end;
        }

        /// <summary>
        /// If begin is after end, both editors are reset to a single day: now until now + 23:59.
        /// Assigning Value raises ValueChanged again, and those nested calls are skipped.
        /// </summary>
        private void validateDateTime()
        {
            // Equal values are allowed; only begin strictly after end triggers the reset.
            if ((DateTime)ultraDateTimeEditorBegin.Value > (DateTime)ultraDateTimeEditorEnd.Value)
            {
                _IsValidatingDates = true;
                try
                {
                    ultraDateTimeEditorBegin.Value = DateTime.Now;
                    // Both use the current time, not midnight, so at 10:00 the range becomes 10:00
                    // until 09:59 of the next day.
                    ultraDateTimeEditorEnd.Value = DateTime.Now.AddHours(23).AddMinutes(59);
                }
                finally
                {
                    _IsValidatingDates = false;
                }
            }
        }

        /// <summary>
        /// Asks the server for rows in the current mode and reloads both tables in place, keeping
        /// the DataSet and its relation.
        /// </summary>
        private void updateView()
        {
            if (bindingTableMain == null)
                return;

            //Ініціалізація матриці, яка представляє значення, змінені у вказаний період або конкретний період.
            List<DataForDateComparer> outMatrix = null;

            // Заповнюємо матрицю.
            if (_IsForDateRange)
            {
                MELVILIAEnvironment.GetObject<IDateComparer>();
                // Adding 23:59 stretches an end date at midnight to the last minute of that day,
                // so the end day is included.
                outMatrix = OnlineManager.GetServerData(startingDate, finishingDate.AddHours(23).AddMinutes(59), this.rstPart);
            }
            else
            {
                DateTime targetPeriod;
                EPeriodType targetPeriodType = EPeriodType.Month;

                // PeriodInfo supplies the month and the period type. If the month item is missing
                // or the year is 0, the first of the current month with type Month is used
                // instead.
                PeriodInfo info = cmbMonth.Value as PeriodInfo;
                int year = Convert.ToInt32(cmbYear.Value);

                if (info != null && year != 0)
                {
                    targetPeriod = new DateTime(year, (int)info.PerMonth, 1);
                    targetPeriodType = info.PerType;
                }
                else
                {
                    targetPeriod = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                }

                outMatrix = OnlineManager.GetServerData(targetPeriod, targetPeriodType, this.rstPart);
            }

            // Очищуємо біндінгову таблицю
            DataRow row;
            // Child rows are cleared first because the relation's foreign key would refuse to
            // clear main rows that still have children.
            bindingTableChild.Rows.Clear();
            bindingTableMain.Rows.Clear();


            // The same routing and duplicate/orphan handling as the initial load in
            // populateDataTable; a child must come after its parent in outMatrix to be kept.
            foreach (DataForDateComparer currentGridRow in outMatrix)
            {
                // Копіюємо схему для проміжної таблиці.
                if (string.IsNullOrEmpty(currentGridRow.IdParent))
                {
                    row = bindingTableMain.NewRow();
                }
                else
                {
                    row = bindingTableChild.NewRow();
                }

                // Заносимо рядки з outMatrix в Data Source таблицю біндінгу.
                row["DocID"] = currentGridRow.DocId;
                row["Дата модифікації"] = currentGridRow.LastUpdateDate;
                row["Код"] = currentGridRow.CharCode;
                row["Стан"] = GetSttString(currentGridRow.SentStat, currentGridRow.Status);
                row["Ім'я"] = currentGridRow.DocName;
                row["Модифікація"] = monitorDocumentState(currentGridRow.DocId, currentGridRow.LastUpdateDate);
                row["Дата зміни"] = currentGridRow.LastModificatedDate;
                row["PureSttStatus"] = currentGridRow.SentStat;
                row["IDPARENT"] = currentGridRow.IdParent;
                row["LOCKED"] = currentGridRow.Locked ? 1 : 0;
                row["LOCKEDTEXT"] = currentGridRow.LockedText;

                try
                {
                    if (string.IsNullOrEmpty(currentGridRow.IdParent))
                    {
                        bindingTableMain.Rows.Add(row);
                    }
                    else
                    {
                        bindingTableChild.Rows.Add(row);
                    }
                }
                catch { } // Не працює Contains, тому таке рішення(перехоплення повторення docId в majorDoc і minorDoc)
            }

            // Assigned again so the grid rebinds to the reloaded tables; the LOCKED sort is then
            // added again for both bands.
            this.ultraGrid1.DataSource = this.bindingDS;

            this.ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Add("LOCKED", false);
            this.ultraGrid1.DisplayLayout.Bands[1].SortedColumns.Add("LOCKED", false);
        }

        /// <summary>
        /// Walks the top-level rows and collapses each one that has children, so their child rows
        /// are hidden until expanded.
        /// </summary>
        private void GridNorm()
        {
            this.ultraGrid1.Rows.ExpandAll(false);

            foreach (UltraGridRow ggr in this.ultraGrid1.Rows)
            {
                if (ggr.HasChild())
                {
                    ggr.Expanded = false;
                }
            }
        }

        /// <summary>
        /// Returns isAbsentStr when IReps throws or returns DateTime.MinValue. Otherwise it returns
        /// isSameStr when the two times are within one second of each other and isDifferentStr when
        /// they are not.
        /// </summary>
        private string monitorDocumentState(string docId, DateTime serverDate)
        {
            IReps ireps = MELVILIAEnvironment.GetObject<IReps>();
            DateTime localDate = DateTime.Today.AddYears(-100);

            try
            {
                localDate = ireps.GetLastUpdateDate(docId);
            }
            catch
            {
                return isAbsentStr;
            }

            // Не знайдено відповідного документу.
            if (localDate == DateTime.MinValue)
            {
                return isAbsentStr;
            }

            // Єдине розуміння дати.

            if (serverDate <= localDate.AddSeconds(1) && serverDate >= localDate.AddSeconds(-1))
            {
                // Example: server 12:00:00.8 against local 12:00:00 is within ±1 s → same; server
                // 12:00:02 → different.
                return isSameStr;
            }
            else
            {
                return isDifferentStr;
            }
        }

        #endregion

        /// <summary>
        /// Wired to both the begin and end editors. It runs in either mode, though in period mode
        /// the editors are disabled.
        /// </summary>
        private void ultraDateTimeEditorBegin_ValueChanged(object sender, EventArgs e)
        {
            // Skips the nested events raised while validateDateTime resets the editors; the outer
            // call reads both values afterwards.
            if (_IsValidatingDates)
                return;

            // Перевірка на коректність дати.
            this.validateDateTime();

            // Для запиту даних.
            this.finishingDate = (DateTime)ultraDateTimeEditorEnd.Value;
            // Read after validation so the fields hold the corrected values.
            this.startingDate = (DateTime)ultraDateTimeEditorBegin.Value;

            // Шукаємо документи з необхідної дати.
            this.updateView();
        }

        /// <summary>
        /// Collects the selected rows and closes with OK. Each accepted row adds one entry to each
        /// of the three lists, keeping their indices aligned.
        /// </summary>
        private void ultraButtonOk_Click(object sender, System.EventArgs e)
        {
            MELVILIAEnvironment.GetObject<IDateComparer>();

            // Read UI rows marked as selected in the grid.
            foreach (UltraGridRow ugr in GridController.GetSelectedRows(this.ultraGrid1, false))
            {
                // Cells are read by position: 0 is DocID and 6 is "Дата зміни" (the server change
                // time).
                UltraGridRow row = ugr as UltraGridRow;
                string docId = row.Cells[0].Text;
                DateTime serverLastModDate = (DateTime)row.Cells[6].Value;

                if (row.IsDataRow)
                {
                    // Rows of band 1 (child documents) are never returned; only top-level rows
                    // are.
                    if (this.ultraGrid1.DisplayLayout.Bands.Count <= 0 || row.Band != this.ultraGrid1.DisplayLayout.Bands[1])
                    {
                        // Заблоковані документи не вибираються.
                        if (!row.Cells.Exists("LOCKED") || row.Cells["LOCKED"].Value == DBNull.Value || Convert.ToInt32(row.Cells["LOCKED"].Value) <= 0)
                        {
                            // int.Parse reads PureSttStatus, column 7, from its display text.
                            try
                            {
                                selectedDocsGuidsList.Add(docId);
                                selectedDocSentSttList.Add(int.Parse(row.Cells[7].Text));
                                selectedDocModDateList.Add(serverLastModDate);
                            }
                            catch
                            {

                                selectedDocsGuidsList.Add(docId);
                                selectedDocSentSttList.Add(int.Parse(row.Cells[7].Text));
                                selectedDocModDateList.Add(serverLastModDate);
                            }
                        }
                    }
                }
            }

            // The Cancel button closes through its own DialogResult and never touches the lists.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Option value 1 ("За період") enables the month/year combos; value 2 ("Інтервал") enables
        /// the date editors and range mode. Any other value disables both and leaves range mode
        /// off.
        /// </summary>
        private void uosPerSwitch_ValueChanged(object sender, EventArgs e)
        {
            int reportBy = Convert.ToInt32(this.uosPerSwitch.Value);
            this.cmbMonth.Enabled = cmbYear.Enabled = (reportBy == 1);
            // The chained assignment sets both editors' Enabled and _IsForDateRange from one
            // comparison.
            this.ultraDateTimeEditorBegin.Enabled = ultraDateTimeEditorEnd.Enabled = _IsForDateRange = (reportBy == 2);

            this.updateView();
        }

        /// <summary>
        /// Handles both combos; in range mode their changes are ignored.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs e)
        {
            if (_IsForDateRange)
                return;

            this.updateView();
        }



        /// <summary>
        /// Greys locked rows; rows with a null or missing LOCKED stay as they are.
        /// </summary>
        private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.IsDataRow && e.Row.Cells.Exists("LOCKED")
                && e.Row.Cells["LOCKED"].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells["LOCKED"].Value) > 0)
                e.Row.Appearance.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Whatever the user clicks, LOCKED stays the first, ascending sort key. The other keys
        /// keep their order, direction and group-by flag. Example: the user sorts "Код" descending
        /// → LOCKED ascending, then "Код" descending.
        /// </summary>
        private void ultraGrid1_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            List<string> currentSortList = new List<string>();
            List<string> currentDescendList = new List<string>();
            List<string> currentGroupList = new List<string>();

            // LOCKED is skipped here because it is added again in front below.
            foreach (UltraGridColumn clmn in e.SortedColumns)
            {
                if (clmn.Key == "LOCKED")
                    continue;

                currentSortList.Add(clmn.Key);

                if (e.SortedColumns[clmn.Key].SortIndicator == SortIndicator.Descending)
                    currentDescendList.Add(clmn.Key);

                if (clmn.IsGroupByColumn)
                    currentGroupList.Add(clmn.Key);
            }

            // Rebuilding the collection in the event args changes the sort the grid applies.
            e.SortedColumns.Clear();
            e.SortedColumns.Add("LOCKED", false);
            foreach (string clmnKey in currentSortList)
                e.SortedColumns.Add(clmnKey, currentDescendList.Contains(clmnKey), currentGroupList.Contains(clmnKey));
        }

        #region Lock

        /// <summary>
        /// Shows the active row's LOCKEDTEXT under the grid.
        /// </summary>
        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            // Cleared first so a row without text, or no active row, leaves the label empty.
            this.ultraLabel.Text = string.Empty;
            if (this.ultraGrid1.ActiveRow != null && this.ultraGrid1.ActiveRow.IsDataRow
                && this.ultraGrid1.ActiveRow.Cells.Exists("LOCKEDTEXT")
                && this.ultraGrid1.ActiveRow.Cells["LOCKEDTEXT"].Value != DBNull.Value)
                this.ultraLabel.Text = this.ultraGrid1.ActiveRow.Cells["LOCKEDTEXT"].Value.ToString();
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns ultraDataSource1, before the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The five-column ultraDataSource1 bound here is replaced by bindingDS in
        /// populateDataTable. Both date editors share one ValueChanged handler, and Cancel closes
        /// by its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DocIdClmn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DocLstUpdClmn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DocCharCodeClmn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DocSendSttClmn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DocNameClmn");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocIdClmn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocLstUpdClmn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocCharCodeClmn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocSendSttClmn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocNameClmn");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabelFinishDate = new Infragistics.Win.Misc.UltraLabel();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDateTimeEditorBegin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraDateTimeEditorEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cmbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uosPerSwitch = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPerSwitch)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonOk
            // 
            this.ultraButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraButtonOk.Appearance.Options.UseFont = true;
            this.ultraButtonOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButtonOk.Location = new System.Drawing.Point(474, 395);
            this.ultraButtonOk.Name = "ultraButtonOk";
            this.ultraButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ultraButtonOk.TabIndex = 0;
            this.ultraButtonOk.Text = "ОК";
            this.ultraButtonOk.Click += new System.EventHandler(this.ultraButtonOk_Click);
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraButtonCancel.Appearance.Options.UseFont = true;
            this.ultraButtonCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(555, 395);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ultraButtonCancel.TabIndex = 1;
            this.ultraButtonCancel.Text = "Скасувати";
            // 
            // ultraLabelFinishDate
            // 
            this.ultraLabelFinishDate.Location = new System.Drawing.Point(231, 41);
            this.ultraLabelFinishDate.Name = "ultraLabelFinishDate";
            this.ultraLabelFinishDate.Size = new System.Drawing.Size(23, 19);
            this.ultraLabelFinishDate.TabIndex = 5;
            this.ultraLabelFinishDate.Text = "до";
            // 
            // ultraDataSource1
            // 
            ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn4.DataType = typeof(int);
            ultraDataColumn4.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGrid1.DataSource = this.ultraDataSource1;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.GroupByBox.Prompt = " Перетягніть заголовок стовпця сюди, щоб згрупувати ";
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowDescriptionMask = "[value]";
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraGrid1.Location = new System.Drawing.Point(14, 71);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(619, 294);
            this.ultraGrid1.TabIndex = 7;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.ultraGrid1.BeforeSortChange += new Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler(this.ultraGrid1_BeforeSortChange);
            // 
            // ultraDateTimeEditorBegin
            // 
            this.ultraDateTimeEditorBegin.Location = new System.Drawing.Point(103, 37);
            this.ultraDateTimeEditorBegin.Name = "ultraDateTimeEditorBegin";
            this.ultraDateTimeEditorBegin.Size = new System.Drawing.Size(114, 21);
            this.ultraDateTimeEditorBegin.TabIndex = 8;
            this.ultraDateTimeEditorBegin.ValueChanged += new System.EventHandler(this.ultraDateTimeEditorBegin_ValueChanged);
            // 
            // ultraDateTimeEditorEnd
            // 
            this.ultraDateTimeEditorEnd.Location = new System.Drawing.Point(260, 37);
            this.ultraDateTimeEditorEnd.Name = "ultraDateTimeEditorEnd";
            this.ultraDateTimeEditorEnd.Size = new System.Drawing.Size(114, 21);
            this.ultraDateTimeEditorEnd.TabIndex = 9;
            this.ultraDateTimeEditorEnd.ValueChanged += new System.EventHandler(this.ultraDateTimeEditorBegin_ValueChanged);
            // 
            // cmbMonth
            // 
            this.cmbMonth.Location = new System.Drawing.Point(103, 12);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(114, 21);
            this.cmbMonth.TabIndex = 12;
            this.cmbMonth.SelectionChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // cmbYear
            // 
            this.cmbYear.Location = new System.Drawing.Point(260, 12);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(114, 21);
            this.cmbYear.TabIndex = 11;
            this.cmbYear.SelectionChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // uosPerSwitch
            // 
            this.uosPerSwitch.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosPerSwitch.CheckedIndex = 1;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "За період";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "Інтервал";
            this.uosPerSwitch.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosPerSwitch.ItemSpacingVertical = 10;
            this.uosPerSwitch.Location = new System.Drawing.Point(12, 11);
            this.uosPerSwitch.Name = "uosPerSwitch";
            this.uosPerSwitch.Size = new System.Drawing.Size(85, 54);
            this.uosPerSwitch.TabIndex = 10;
            this.uosPerSwitch.Text = "Інтервал";
            this.uosPerSwitch.ValueChanged += new System.EventHandler(this.uosPerSwitch_ValueChanged);
            // 
            // ultraLabel
            // 
            this.ultraLabel.Location = new System.Drawing.Point(5, 376);
            this.ultraLabel.Name = "ultraLabel";
            this.ultraLabel.Size = new System.Drawing.Size(446, 38);
            this.ultraLabel.TabIndex = 13;
            // 
            // FormSelectSiteDocks
            // 
            this.AcceptButton = this.ultraButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ultraButtonCancel;
            this.ClientSize = new System.Drawing.Size(648, 432);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.uosPerSwitch);
            this.Controls.Add(this.ultraDateTimeEditorEnd);
            this.Controls.Add(this.ultraDateTimeEditorBegin);
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.ultraLabelFinishDate);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraButtonOk);
            this.Controls.Add(this.ultraLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectSiteDocks";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вибір документа за період";
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPerSwitch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
