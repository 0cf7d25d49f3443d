/*
 * A modal dialog lets the user choose the month from which deductions, funds or both are
 * recalculated for a table of accounts, saves that choice per account for the current calculation
 * period, and then reruns the calculation. The constructor fixes the mode, the window title and
 * which group boxes are visible. On Load, FillPeriods fills both month lists with the same items
 * in the same order, which is what lets the sync checkbox mirror a list index from one list to the
 * other. On OK, ExecuteOld adds, updates or deletes each account's recalculation record through
 * IPayUni, runs the calculations the mode requires, and calls LoadReestrStat after each account.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using PayGUI.PayEnv;
using PayGUI.PayTools.Params;
using PayGUI.Wizards;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using LicSchet = PayData.LicSchet.LICSCHETDataTable;

namespace PayGUI.PayCalcPaper
{
    /// Форма
    public class Recalc : FormZBase
    {
        /// Тип перерахунку
        private readonly RecalcMode _typeRc;
        /// Період
        private readonly DateTime _period;
        /// Період початку перерахунку
        private DateTime _startPeriod;
        
        /// <summary>
        /// Accounts the dialog works on. After the constructor this is never null, because a null
        /// argument is replaced by an empty table.
        /// </summary>
        private readonly LicSchet _tabLs;
        /// <summary>
        /// Code of the selected account, set only in FillPeriods when the table holds exactly one
        /// row; otherwise it stays 0. Execute passes it to GetLicSchets.
        /// </summary>
        private int _licschetId;
        
        #region Запуск
        /// Смотреть форму
        /// <param name="type">Тип перерахунку</param>
        /// <param name="tabLs">Лицевые счета</param>
        public static bool Run(RecalcMode type, LicSchet tabLs)
        {
            // Локальная форма
            Recalc recalc = new Recalc(type, tabLs);
            // Returns true only when the dialog closes with OK, which btOk_Click sets after
            // processing has finished.
            return (recalc.ShowDialog() == DialogResult.OK);
        }
        /// Конструктор
        /// <param name="type">Тип перерахунку</param>
        /// <param name="tabLs">Лицевые счета</param>
        public Recalc(RecalcMode type, LicSchet tabLs)
        {
            // Компоненты
            InitializeComponent();
            // Стили элементам
            if (Globals.InteropMode != PrgInteropMode.WPF)
            {
                CustomControls.SetButtonsStyle(new[] { btCancel });
            }

            // Установка формы перерахунку
            switch (type)
            {
                // The title depends on the mode and replaces the designer title. Any mode other
                // than RcDed or RcFund, such as RcAll, gets the combined title.
                case RecalcMode.RcDed:
                    Text = "Перерахунок утримань";
                    break;
                case RecalcMode.RcFund:
                    Text = "Перерахунок фондів";
                    break;
                default:
                    Text = "Перерахунок утримань та фондів";
                    break;
            }
            _typeRc = type;
            // Текущий период обработки
            _period = Params.Param.CalcPeriod;
            // A null table becomes an empty one, so FillPeriods and ExecuteOld can read Rows
            // without checks. With no rows, OK writes and calculates nothing.
            _tabLs = tabLs ?? new LicSchet();
            // Обработчики
            Load += Recalc_Load;
            KeyDown += Recalc_KeyDown;
            btOk.Click += btOk_Click;
            // Both lists share one handler, which uses the sender to tell which list was closed.
            uceDed.AfterCloseUp += uce_AfterCloseUp;
            uceFund.AfterCloseUp += uce_AfterCloseUp;
            uckSinc.CheckedChanged += uckSinc_CheckedChanged;
            // For RcDed and RcFund, SetView hides the unused group box and shrinks the form. Other
            // modes keep the designer layout.
            SetView(_typeRc);
        }
        #endregion

        #region Свойства
        /// Период начала перерасчета
        public DateTime StartPeriod { get { return _startPeriod; } set { _startPeriod = value; } }
        #endregion
        #region Обработчики событий
        /// Загрузка формы
        private void Recalc_Load(object sender, EventArgs e)
        {
            // Заполнение списка доступных дат перерасчета
            FillPeriods();
        }
        /// Нажатие клавиши
        private void Recalc_KeyDown(object sender, KeyEventArgs e)
        {
            // Закрыть
            if (e.KeyCode != Keys.Escape) return;
            // Escape closes with Cancel, so Run returns false and no record is written.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// Заполнение списка доступных дат перерасчета
        private void FillPeriods()
        {
            // Лицевой счет
            DateTime dtDed = DateTime.MinValue, dtFund = DateTime.MinValue;
            // Months from start up to, but not including, the current calculation period are
            // offered. If start is not before end, the lists hold only the "not set" entry.
            DateTime start = Params.Param.StartExp;
            DateTime end = Params.Param.CalcPeriod;
            // Единственный выбранный счет - возьмем текущее значение перерасчета
            if (_tabLs.Rows.Count == 1)
            {
                // Stored dates are preselected only when exactly one account is given. With
                // several accounts, both lists fall back to "not set".
                var row = _tabLs.Rows[0] as PayData.LicSchet.LICSCHETRow;
                if (row != null)
                {
                    long licschetId = row.CODE;
                    _licschetId = (int)row.CODE;
                    var payUni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
                    // Текущее значение перерасчета
                    if (payUni != null)
                    {
                        // GetRecalc returns a dictionary keyed by account code. If the key is
                        // missing, both dates stay MinValue, which means nothing is stored.
                        var rcs = payUni.GetRecalc(licschetId, _period);
                        if (rcs.ContainsKey(licschetId))
                        {
                            dtDed = rcs[licschetId].DtDed;
                            dtFund = rcs[licschetId].DtFund;
                        }
                    }
                }
            }
            
            // Дата начала перерасчета - доступен бюджетный период
            DateTime date = new DateTime(end.Year - 1, 1, 1);
            // Если дата стала меньше предыдущего года - установим начало бюджетной готовности
            if (date < start) date = start;
            // Сколько доступно вернуться назад
            uceDed.Items.Clear();
            // The range begins at January of the year before the calculation period, or at start
            // if that is later. For a calculation period in March, with an earlier start, the
            // lists run from January of the previous year through February: 14 months.
            uceFund.Items.Clear();
            // Заполнение списка смен календаря
            while (date < end)
            {
                // Each item carries the month as a DateTime and shows the text from PeriodByDate.
                // A stored date is preselected only if it equals one of these values exactly;
                // otherwise the list stays on "not set".
                ValueListItem item = uceDed.Items.Add(date, Env.Instance().Utils.PeriodByDate(date));
                // Установим значение по умолчанию от лицевого счета
                if (date == dtDed) uceDed.SelectedItem = item;
                item = uceFund.Items.Add(date, Env.Instance().Utils.PeriodByDate(date));
                if (date == dtFund) uceFund.SelectedItem = item;
                date = date.AddMonths(1);
            }
            // Добавим пустую дату
            ValueListItem itemNull = uceDed.Items.Add(DateTime.MinValue, "Не встановлено");
            if (uceDed.SelectedItem == null)
                uceDed.SelectedItem = itemNull;
            itemNull = uceFund.Items.Add(DateTime.MinValue, "Не встановлено");
            if (uceFund.SelectedItem == null)
                uceFund.SelectedItem = itemNull;

            // Запомним установленное значение
            StartPeriod = dtDed;
        }
        /// Кнопка.Ок
        private void btOk_Click(object sender, EventArgs e)
        {
            // Выполнить
            ExecuteOld();
            // OK is set only after ExecuteOld has processed all accounts.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// Переключатель "синхронизировать"
        private void uckSinc_CheckedChanged(object sender, EventArgs e)
        {
            if (uckSinc.Checked)
            {
                // Turning sync on moves the fund list to the deduction list's index. Turning it
                // off changes neither list.
                uceFund.SelectedIndex = uceDed.SelectedIndex;
            }
        }
        /// Выбор истории
        private void uce_AfterCloseUp(object sender, EventArgs e)
        {
            // Запомним установленное значение для перерасчета
            StartPeriod = (DateTime)(sender as UltraComboEditor).Value;
            // Синхронизация
            if (!uckSinc.Checked) return;
            if (!(sender is UltraComboEditor combo)) return;
            // Установим оба списка
            int index = combo.SelectedIndex;
            // The same index names the same month in both lists because FillPeriods adds items to
            // them in the same order.
            uceFund.SelectedIndex = uceDed.SelectedIndex = index;
        }
        #endregion
        #region Методы
        /// Выполнить
        private void Execute()
        {
            // Execute fully recalculates, from _startPeriod, the accounts returned by
            // GetLicSchets. For each calculated item whose RSum differs from a stored document
            // row's RSUM, it inserts a record through InsertVo, showing a progress window for the
            // duration.
            Application.DoEvents();
            // Прогресс
            Progress prog = new Progress();
            // Сервисы
            IPayUni payUni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            // Покажем прогресс
            prog.ShowProgress();
            // persVO carries across accounts: it is passed by ref and then replaced with the
            // returned licVo on each iteration.
            Dictionary<int, LicVoItem> persVO = new Dictionary<int, LicVoItem>();
            foreach (PayData.LicSchet.LICSCHETRow lsRow in Env.Instance().Unit.GetLicSchets(0, _licschetId, _startPeriod).Rows)
            {
                var (calcs, licVo) =
                    Env.Instance().EnvCalc.CalculateList(lsRow, _startPeriod, ref persVO, CALC_ENTER.Polny);
                persVO = licVo;
                foreach (var itCs in calcs)
                {
                    foreach (var itc in itCs.Value)
                    {
                        var htPp = itc.Value;
                        // Without IPayUni, no comparison or insert happens, but CalculateList
                        // still runs for every account.
                        if(payUni == null)
                            continue;
                        var list = new List<long>() {itCs.Key};
                        var datCvoExts = payUni.GetDocExt(lsRow.IDORG, lsRow.CODE, _startPeriod, list, false);
                        foreach (var dr in datCvoExts)
                        {
                            // Была бы возможность проверить по номеру начисления, но все переформировывается
                            if (htPp.RSum != dr.RSUM)
                            {
                                //  Начислено
                                int nach = dr.RSUM - htPp.RSum < 0 ? 1 : 0;
                                var evr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                                // nach is 1 when the stored sum is below the calculated one, else
                                // 0. For example, RSUM 100 against RSum 120 gives -20, so nach is
                                // 1. Both the current period and _startPeriod are passed.
                                evr?.InsertVo(0, dr.IDPERS, 51, _period, _startPeriod,
                                    dr.CDVO, (int)dr.DAYS, dr.HOURS, dr.RPERCENT, dr.RSUM,
                                    true, dr.EXPLAN, dr.RSUMCALC, (int)dr.PRIVILAGE,
                                    dr.RSUMPRIVILAGE, dr.RSUM1, dr.RSUM2, nach,
                                    dr.CODEPOSTVO, 0, (int)dr.PLANDAYS, dr.PLANHOURS,
                                    dr.PLANREVENUE, _period, 0, dr.INTT);
                            }
                        }
                    }
                }
            }
            Application.DoEvents();

            prog.CloseProgress();
        }
        /// <summary>
        /// ExecuteOld reads the chosen dates once, before the loop. In RcDed and RcFund modes, the
        /// date of the kind not being edited is overwritten for every account, so each account
        /// keeps its own value for that kind.
        /// </summary>
        private void ExecuteOld()
        {
            DateTime dtDed = DateTime.MinValue, dtFund = DateTime.MinValue;
            // Сервисы
            IPayUni payUni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            // Запомним новое значение даты перерасчета
            if (uceDed.SelectedItem != null)
                dtDed = Convert.ToDateTime(uceDed.SelectedItem.DataValue);
            // If an entry is "not set", or no item is selected, the date stays MinValue.
            if (uceFund.SelectedItem != null)
                dtFund = Convert.ToDateTime(uceFund.SelectedItem.DataValue);
            // Данные на форму
            Application.DoEvents();
            // Прогресс
            Progress prog = new Progress();
            // Покажем прогресс
            prog.ShowProgress();
            // Обработка списка
            int i = 1;
            foreach (PayData.LicSchet.LICSCHETRow row in _tabLs.Rows)
            {
                prog.SetProgress(_tabLs.Rows.Count, i++);
                // An exception for one account is caught, and the loop goes on with the next
                // account.
                try
                {
                // Перерасчет + запись
                if (payUni != null)
                {
                    // Изменим/добавим запись перерасчета
                    var rcs = payUni.GetRecalc(row.CODE, _period);
                    // With an existing record, the kind not being edited keeps its stored date.
                    // For example, in RcDed mode with February chosen and January stored for
                    // funds, the record is updated to February and January. If both dates end up
                    // MinValue, the record is deleted.
                    if (rcs.ContainsKey(row.CODE))
                    {
                        switch (_typeRc)
                        {
                            case RecalcMode.RcDed:
                                dtFund = rcs[row.CODE].DtFund;
                                break;
                            case RecalcMode.RcFund:
                                dtDed = rcs[row.CODE].DtDed;
                                break;
                        }
                        if (dtDed == DateTime.MinValue && dtFund == DateTime.MinValue) payUni.DelRecalc(row.CODE, _period);
                        else payUni.UpdRecalc(row.CODE, _period, dtDed, dtFund);
                    }
                    else
                    {
                        // With no record, the kind not being edited is cleared. A record is added
                        // only when at least one date is set.
                        switch (_typeRc)
                        {
                            case RecalcMode.RcDed:
                                dtFund = DateTime.MinValue;
                                break;
                            case RecalcMode.RcFund:
                                dtDed = DateTime.MinValue;
                                break;
                        }
                        if (dtDed != DateTime.MinValue || dtFund != DateTime.MinValue) payUni.AddRecalc(row.CODE, _period, dtDed, dtFund);
                    }
                }

                // Deductions are calculated in RcDed and RcAll modes, funds in RcFund and RcAll.
                // Both calculations use _period and run for every account, whether or not a record
                // was written.
                switch (_typeRc)
                {
                    case RecalcMode.RcDed:
                    case RecalcMode.RcAll:
                        Env.Instance().EnvCalc.CalculateVo(row, _period);
                        break;
                }
                switch (_typeRc)
                {
                    case RecalcMode.RcFund:
                    case RecalcMode.RcAll:
                        Env.Instance().EnvCalc.CalculateFund(row, _period);
                        break;
                }
                // Перезагрузим реестр по сумме
                Env.Instance().Unit.LoadReestrStat(_period);
                    // Принудительное обновление интерфейса, иначе - будет казаться, что программа зависла..
                    Application.DoEvents();
                }
                catch (Exception)
                {
                }
            }
            // Закроем прогресс
            prog.CloseProgress();
        }
        /// Установка отображения формы
        /// <param name="type">Тип перерасчета</param>
        private void SetView(RecalcMode type)
        {
            // The remaining group box loses its caption because the window title already names the
            // kind. The sync checkbox is hidden, since there is no second list to sync.
            switch (type)
            {
                // Перерасчет утримань
                case RecalcMode.RcDed:
                    ugbFund.Visible = false;
                    ugbEV.Text = string.Empty;
                    uckSinc.Visible = false;
                    Height = 125;
                    break;

                // Перерасчет фондов
                case RecalcMode.RcFund:
                    ugbEV.Visible = false;
                    ugbFund.Text = string.Empty;
                    uckSinc.Visible = false;
                    Height = 125;
                    break;
            }
        }
        #endregion

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components is disposed only if it was created. InitializeComponent never assigns it,
            // so the check skips it here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.pInfo = new System.Windows.Forms.Panel();
            this.ugbFund = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceFund = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulFund = new Infragistics.Win.Misc.UltraLabel();
            this.ugbEV = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceDed = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulEV = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.uckSinc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.upButton = new Infragistics.Win.Misc.UltraPanel();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbFund)).BeginInit();
            this.ugbFund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbEV)).BeginInit();
            this.ugbEV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDed)).BeginInit();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uckSinc)).BeginInit();
            this.upButton.ClientArea.SuspendLayout();
            this.upButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pInfo
            // 
            this.pInfo.Controls.Add(this.ugbFund);
            this.pInfo.Controls.Add(this.ugbEV);
            this.pInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pInfo.Location = new System.Drawing.Point(0, 0);
            this.pInfo.Name = "pInfo";
            this.pInfo.Size = new System.Drawing.Size(461, 115);
            this.pInfo.TabIndex = 146;
            // 
            // ugbFund
            // 
            this.ugbFund.Controls.Add(this.uceFund);
            this.ugbFund.Controls.Add(this.ulFund);
            this.ugbFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbFund.Location = new System.Drawing.Point(0, 57);
            this.ugbFund.Name = "ugbFund";
            this.ugbFund.Size = new System.Drawing.Size(461, 58);
            this.ugbFund.TabIndex = 5;
            this.ugbFund.Text = "Фонди";
            // 
            // uceFund
            // 
            this.uceFund.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceFund.Location = new System.Drawing.Point(207, 23);
            this.uceFund.Name = "uceFund";
            this.uceFund.Size = new System.Drawing.Size(131, 21);
            this.uceFund.TabIndex = 1;
            // 
            // ulFund
            // 
            this.ulFund.Location = new System.Drawing.Point(40, 27);
            this.ulFund.Name = "ulFund";
            this.ulFund.Size = new System.Drawing.Size(161, 19);
            this.ulFund.TabIndex = 2;
            this.ulFund.Text = "Період початку перерахунку :";
            // 
            // ugbEV
            // 
            this.ugbEV.Controls.Add(this.uceDed);
            this.ugbEV.Controls.Add(this.ulEV);
            this.ugbEV.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbEV.Location = new System.Drawing.Point(0, 0);
            this.ugbEV.Name = "ugbEV";
            this.ugbEV.Size = new System.Drawing.Size(461, 57);
            this.ugbEV.TabIndex = 3;
            this.ugbEV.Text = "Утримання";
            // 
            // uceDed
            // 
            this.uceDed.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceDed.Location = new System.Drawing.Point(207, 23);
            this.uceDed.Name = "uceDed";
            this.uceDed.Size = new System.Drawing.Size(131, 21);
            this.uceDed.TabIndex = 0;
            // 
            // ulEV
            // 
            this.ulEV.Location = new System.Drawing.Point(40, 27);
            this.ulEV.Name = "ulEV";
            this.ulEV.Size = new System.Drawing.Size(161, 19);
            this.ulEV.TabIndex = 2;
            this.ulEV.Text = "Період початку перерахунку :";
            // 
            // ultraPanelOper
            // 
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.uckSinc);
            this.ultraPanelOper.ClientArea.Controls.Add(this.upButton);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 115);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(461, 34);
            this.ultraPanelOper.TabIndex = 145;
            this.ultraPanelOper.TabStop = false;
            // 
            // uckSinc
            // 
            this.uckSinc.Location = new System.Drawing.Point(9, 7);
            this.uckSinc.Name = "uckSinc";
            this.uckSinc.Size = new System.Drawing.Size(130, 20);
            this.uckSinc.TabIndex = 2;
            this.uckSinc.Text = "Синхронізувати";
            // 
            // upButton
            // 
            // 
            // upButton.ClientArea
            // 
            this.upButton.ClientArea.Controls.Add(this.btOk);
            this.upButton.ClientArea.Controls.Add(this.btCancel);
            this.upButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.upButton.Location = new System.Drawing.Point(230, 0);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(231, 34);
            this.upButton.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.AutoWidthInLayoutControl = true;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(12, 7);
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "Виконати";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(122, 7);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Скасувати";
            // 
            // Recalc
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 149);
            this.Controls.Add(this.pInfo);
            this.Controls.Add(this.ultraPanelOper);
            this.MinimumSize = new System.Drawing.Size(352, 112);
            this.Name = "Recalc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Перерахунок відрахувань до фондів";
            this.pInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbFund)).EndInit();
            this.ugbFund.ResumeLayout(false);
            this.ugbFund.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbEV)).EndInit();
            this.ugbEV.ResumeLayout(false);
            this.ugbEV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDed)).EndInit();
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uckSinc)).EndInit();
            this.upButton.ClientArea.ResumeLayout(false);
            this.upButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pInfo;
        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private Infragistics.Win.Misc.UltraPanel upButton;
        private Infragistics.Win.Misc.UltraGroupBox ugbFund;
        /// <summary>
        /// Fund list. Its items hold DateTime values and come in the same order as in uceDed.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceFund;
        private Infragistics.Win.Misc.UltraLabel ulFund;
        private Infragistics.Win.Misc.UltraGroupBox ugbEV;
        /// <summary>
        /// Deduction list. Its items hold DateTime values and come in the same order as in uceFund.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceDed;
        private Infragistics.Win.Misc.UltraLabel ulEV;
        /// <summary>
        /// When checked, closing either list sets both lists to the same index.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uckSinc;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
