/*
 * Keeps the per-month salary coefficients of one employee's personal account in step with their
 * salary history, and hosts this account tab's menu, close, resize and label-text handlers. The
 * refresh handler walks every month from the later of January or the account's add date up to the
 * calc period. For each month it compares the SALARY of two history snapshots and writes the ratio
 * into the bound coefficient table, adding, updating or deleting rows. The add and edit handlers
 * let the user maintain rows by hand, marking them with HAND = 1 and refusing a second row for the
 * same month. The table is then rebound to the grid, and ChangeLS(2, 12) is called after each
 * change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;
using PayGUI.PayEnv;
using ZvitClientInterface.Client;
using Infragistics.Win.UltraWinDataSource;
using static PayData.LicSchet;
using ZvitClientInterface;
using PayGUI.PayTools.HandBook;
using System.Linq;
using PayGUI.PayTools.Params;
using PayInterface;
using MELVILIA.Config;
using MELVILIA.Common;

namespace PayGUI.PayLicSchet
{
    /// <summary>
    /// Класс для отображения информации по лицевому счету сотрудника
    /// </summary>
    public partial class LicSchet : UserControl, EvreTix.ITabUserControl2
    {
        #region Коэфициенты к заработной плате
        //*** Коэфициенты к заработной плате ***************************************************
        private void tsbLeavesCoeffRefresh_Click(object sender, EventArgs e)
        {
            // refreshAll is true only for the "refresh all" button; it lets the recalculation also
            // touch rows the user entered by hand (HAND = 1), which the plain refresh leaves
            // alone.
            bool refreshAll = false;
            DataTable dt = dtbindLeavesCoeff.DataSource as DataTable;
            if (dt == null)
                return;

            if((sender as ToolStripButton).Name == "tsbLeavesCoeffRefreshAll")
            {
                refreshAll = true;
            }

            // The scan starts at January 1 of the calc period's year, or at the account's DATEADD
            // if it is later, and is then truncated to the first of that month.
            DateTime beginDate = new DateTime(Params.Param.CalcPeriod.Year, 1, 1);
            if (rowLS[tabLS.DATEADDColumn.ColumnName] != DBNull.Value && rowLS.DATEADD > beginDate)
                beginDate = rowLS.DATEADD;
            //цикл по месяцам с начала года по текущий

            beginDate = new DateTime(beginDate.Year, beginDate.Month, 1);
            // Number of months to scan, excluding the calc period's own month; for example, a calc
            // period in March with a January start gives 0 * 12 + (3 - 1) = 2, so months
            // January->February and February->March are compared.
            int countMonths = (Params.Param.CalcPeriod.Year - beginDate.Year) * 12 + (Params.Param.CalcPeriod.Month - beginDate.Month);

            IPayLicSchets cntrl = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

            IPayEnvr ipe = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            IPayGraphics ipg = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics;
            // Each pass compares the salary in force at firstDayMonth with the one at
            // firstDayNextMonth, and stores the resulting coefficient on the row dated in the
            // later month.
            for (int i = 0; i < countMonths; i++)
            {
                DateTime firstDayMonth = beginDate.AddMonths(i);
                DateTime firstDayNextMonth = beginDate.AddMonths(i+1);
                // Both snapshots are filtered to this employee's CODE; an empty result for either
                // month skips that month through the continue below.
                var hist = ((DataTable)cntrl.GetLicHistory(Client.Globals.CurrentFirm, firstDayMonth, 0, 0)).Select("CODE = " + Person);
                var hist2 = ((DataTable)cntrl.GetLicHistory(Client.Globals.CurrentFirm, firstDayNextMonth, 0, 0)).Select("CODE = " + Person);
                PayInterface.Envr.VoItem voUnit;
                PayInterface.Envr.VoItem voUnit2;
                double beforeHours = 0;
                double currentHours = 0;
                double hLS = 0;
                
                // For months before the calc period the later salary comes from the history
                // snapshot; when the next month is the calc period itself, the values come from
                // the account row being edited, so unsaved changes to SALARY and CDVO are used.
                if (Params.Param.CalcPeriod != firstDayNextMonth && hist.Any() && hist2.Any())
                {
                    currentHours = hist2[0]["SALARY"] == DBNull.Value ? 0 : Convert.ToDouble(hist2[0]["SALARY"]);
                    voUnit2 = ipe.GetEnvr(Client.Globals.CurrentFirm)._Vo.GetVo(Convert.ToInt32(hist2[0]["CDVO"]));
                }
                else if (Params.Param.CalcPeriod == firstDayNextMonth && hist.Any())
                {
                    currentHours = rowLS["SALARY"] == DBNull.Value ? 0 : Convert.ToDouble(rowLS["SALARY"]);
                    voUnit2 = ipe.GetEnvr(Client.Globals.CurrentFirm)._Vo.GetVo(Convert.ToInt32(rowLS["CDVO"]));
                }
                else
                    continue;
                
                voUnit = ipe.GetEnvr(Client.Globals.CurrentFirm)._Vo.GetVo(Convert.ToInt32(hist[0]["CDVO"]));
                
                beforeHours = hist[0]["SALARY"] == DBNull.Value ? 0 : Convert.ToDouble(hist[0]["SALARY"]);
                
                // A zero or missing SALARY in either month gives no ratio, and the month's
                // existing rows are left untouched.
                if (beforeHours != 0 && currentHours != 0)
                {
                    // When the salary unit differs, one side is first converted with the graphic's
                    // plan hours for firstDayMonth; for Num 5 to 40 with before = 8000, plan = 160
                    // and current = 60, hLS = 60 / (8000 / 160) = 1.2; for 40 to 5 with before =
                    // 50 and current = 9600, hLS = 9600 / (50 * 160) = 1.2.
                    if (voUnit.Num != voUnit2.Num)
                    {
                        if (voUnit.Num == 5 && voUnit2.Num == 40)
                        {
                            var tabPL = ipg.GetPlanTime(Client.Globals.CurrentFirm, Convert.ToInt32(hist[0]["GRAPHIC"]), firstDayMonth, false);
                            // Only the first row of the plan-time result is used.
                            hLS = currentHours / (beforeHours / tabPL[0].HOURS);
                        }
                        else if (voUnit.Num == 40 && voUnit2.Num == 5)
                        {
                            var tabPL = ipg.GetPlanTime(Client.Globals.CurrentFirm, Convert.ToInt32(hist[0]["GRAPHIC"]), firstDayMonth, false);
                            hLS = currentHours / (beforeHours * tabPL[0].HOURS);
                        }
                        else
                        {
                            // Other unit pairs are compared directly, as if no conversion were
                            // needed.
                            hLS = currentHours / beforeHours;
                        }
                    }
                    else
                    {
                        // Same unit: plain ratio, for example 10000 / 8000 = 1.25.
                        hLS = currentHours / beforeHours;
                    }
                        

                    // An exact ratio of 1 means no salary change, so any coefficient row dated in
                    // the next month is removed; hand rows are removed only under refreshAll.
                    if (hLS == 1)
                    {
                       // Iterating backwards keeps indexes valid while rows are deleted; rows
                       // already marked Deleted are skipped because their fields can no longer be
                       // read.
                       for (int j = dt.Rows.Count - 1; j >= 0; j--)
                        {
                            if (dt.Rows[j].RowState == DataRowState.Deleted)
                                continue;
                            if (refreshAll || Convert.ToInt32(dt.Rows[j]["HAND"]) != 1)
                            {
                                DateTime dtE = Convert.ToDateTime(dt.Rows[j]["DT_BEG"]);
                                if (new DateTime(dtE.Year, dtE.Month, 1) == firstDayNextMonth)
                                {
                                    dt.Rows[j].Delete();
                                    ChangeLS(2, 12);
                                }
                            }
                       }
                    }
                    else
                    {
                        // newRow records that the month already has a row that was handled or must
                        // be kept, which stops the insert after the loop.
                        bool newRow = false;
                        for (int j = dt.Rows.Count - 1; j >= 0; j--)
                        {
                            if (dt.Rows[j].RowState == DataRowState.Deleted)
                                continue;
                            DateTime dtL = Convert.ToDateTime(dt.Rows[j]["DT_BEG"]);
                            // Without refreshAll, a hand-entered row in the target month wins: the
                            // loop stops and no automatic row is added or changed.
                            if (!(refreshAll) && Convert.ToInt32(dt.Rows[j]["HAND"]) == 1)
                            {
                                if (!(new DateTime(dtL.Year, dtL.Month, 1) == firstDayNextMonth))
                                    continue;
                                else
                                {
                                    newRow = true;
                                    break;
                                }
                            }
                            if (new DateTime(dtL.Year, dtL.Month, 1) == firstDayNextMonth)
                            {
                                // A raise overwrites RSUM of the month's row; a ratio below 1
                                // deletes it, so only coefficients above 1 are ever stored.
                                if (hLS > 1)
                                {
                                    dt.Rows[j]["RSUM"] = hLS;
                                    newRow = true;
                                    ChangeLS(2, 12);
                                    break;
                                }
                                else
                                {
                                    dt.Rows[j].Delete();
                                    newRow = true;
                                    ChangeLS(2, 12);
                                    break;
                                }
                            }
                        }
                        // No row existed for the month and the salary went up, so a new row dated
                        // on the first of the next month is added with HAND left at its default.
                        if (!(newRow) && hLS > 1)
                        {
                            DataRow rowCoeff = dt.NewRow();
                            rowCoeff["RSUM"] = hLS;
                            rowCoeff["DT_BEG"] = firstDayNextMonth;
                            rowCoeff["IDPERS"] = Person;
                            dt.Rows.Add(rowCoeff);
                            ChangeLS(2, 12);
                        }
                    }
                }
            }

            // Rebinding the grid makes it show the rows added, changed or deleted above.
            ugLeavesCoeff.DataSource = this.dtbindLeavesCoeff;
        }

        //**************************************************************************************
        #endregion Коэфициенты к заработной плате

        private void tsbLeavesCoeffEdit_Click(object sender, EventArgs e)
        {
            // The dialog works on the bound row itself; the checks after it read the same row that
            // was handed to LoadForm.
            HandBookModif form = new HandBookModif(false);
            DataTable dt = dtbindLeavesCoeff.DataSource as DataTable;
            if (dt == null)
                return;
            if (dtbindLeavesCoeff.Current != null)
            {
                DataRow row = (dtbindLeavesCoeff.Current as DataRowView).Row;
                DateTime prevDate = Convert.ToDateTime(row["DT_BEG"]);
                // An empty or zero RSUM is shown as 1 before editing, and prevKoeff and prevDate
                // keep the values to restore if the new month is taken.
                if (row["RSUM"] == DBNull.Value || Convert.ToDouble(row["RSUM"]) == 0 )
                {
                    row["RSUM"] = 1;
                }
                double prevKoeff = Convert.ToDouble(row["RSUM"]);
                form.LoadForm(row);
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    bool alreadyHave = false;
                    // Months are compared by year and month only, so any day within the month
                    // counts as the same month.
                    DateTime newDate = new DateTime((row["DT_BEG"] as DateTime?).Value.Year, (row["DT_BEG"] as DateTime?).Value.Month, 1);
                    // The duplicate scan runs only when the month changed; editing just the
                    // coefficient never conflicts.
                    if (newDate != new DateTime(prevDate.Year, prevDate.Month, 1))
                    {
                        foreach (DataRow d in dt.Rows)
                        {
                            if (d.RowState == DataRowState.Deleted)
                                continue;
                            // The current row is excluded so it does not match itself; deleted
                            // rows are skipped.
                            if (new DateTime((d["DT_BEG"] as DateTime?).Value.Year, (d["DT_BEG"] as DateTime?).Value.Month, 1) == newDate
                                && (dtbindLeavesCoeff.Current as DataRowView).Row != d)
                            {
                                alreadyHave = true;
                                MsgBox.Show("В даному місяці вже задано коефіцієнт! Для додавання нового вилучіть попередній запис.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                        }
                    }
                    if (!alreadyHave)
                    {
                        // Any accepted edit turns the row into a hand row, which protects it from
                        // the plain refresh.
                        row["HAND"] = 1;
                        ChangeLS(2, 12);
                    }
                    else
                    {
                        // On a clash the row's RSUM and DT_BEG are put back to their pre-dialog
                        // values.
                        row["RSUM"] = prevKoeff;
                        row["DT_BEG"] = prevDate;
                    }
                    // The dialog may leave RSUM empty or zero; it is normalised to 1 again, so a
                    // stored coefficient is never zero.
                    if (row["RSUM"] == DBNull.Value || Convert.ToDouble(row["RSUM"]) == 0 )
                    {
                        row["RSUM"] = 1;
                    }
                    ugLeavesCoeff.DataSource = this.dtbindLeavesCoeff;
                }
            }
            else
                return;
        }

        /// <summary>
        /// Adds a hand-entered coefficient after the user fills it in the dialog; the row is added
        /// to the table only if no other non-deleted row has the same month.
        /// </summary>
        private void leavesCoeffAdd_Click(object sender, EventArgs e)
        {
            HandBookModif form = new HandBookModif(false);
            DataTable dt = dtbindLeavesCoeff.DataSource as DataTable;
            if (dt == null)
                return;
            DataRow row = dt.NewRow();
            // The new row's DT_BEG is read straight away, so this step relies on the column's
            // default value, which is then truncated to the first of its month.
            DateTime firstDayMonth = (row["DT_BEG"] as DateTime?).Value;
            row["DT_BEG"] = new DateTime(firstDayMonth.Year,firstDayMonth.Month,1);
            row["IDPERS"] = Person;
            row["HAND"] = 1;
            row["RSUM"] = 1;
            // CODE is left empty for a new row.
            row["CODE"] = DBNull.Value;
            form.LoadForm(row);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                bool alreadyHave = false;
                // The new row is not in the table yet, so it cannot match itself here.
                foreach (DataRow d in dt.Rows)
                {
                    if (d.RowState == DataRowState.Deleted)
                        continue;

                    DateTime exist = new DateTime(
                        (d["DT_BEG"] as DateTime?).Value.Year,
                        (d["DT_BEG"] as DateTime?).Value.Month, 1);

                    DateTime newDate = new DateTime(
                        (row["DT_BEG"] as DateTime?).Value.Year,
                        (row["DT_BEG"] as DateTime?).Value.Month, 1);

                    if (exist == newDate)
                    {
                        alreadyHave = true;
                        MsgBox.Show("В даному місяці вже задано коефіцієнт! Для додавання нового вилучіть попередній запис.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                }
                if (!alreadyHave)
                {
                    if (row["RSUM"] == DBNull.Value || Convert.ToDouble(row["RSUM"]) == 0)
                        row["RSUM"] = 1;
                    dt.Rows.Add(row);
                    ChangeLS(2, 12);
                }
                else
                {
                    // On a clash, or when the dialog is cancelled, the row is discarded instead of
                    // added.
                    row.Delete();
                }
            }
            else
                row.Delete();

            ugLeavesCoeff.DataSource = this.dtbindLeavesCoeff;
        }
        #region Сброшенная мин. заработная плата

        /// <summary>
        /// Inserts one row into the ZRPMIDDLEZPCOEFF store through IZrpInit.InsertHB, with every
        /// value passed as text.
        /// </summary>
        private void AddMidleCoeff(DateTime dt_beg, double koeff, int hand, long idpers)
        {
            var zrpInit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;

            // The date is sent as yyyy-MM-dd. The decimal comma of the current culture is
            // replaced with a dot. CODE is passed as NULL so the store assigns it.
            var fieldsDict = new Dictionary<string, string>
            {
                { "CODE", "NULL" },
                { "IDPERS", idpers.ToString() },
                { "DT_BEG", dt_beg.ToString("yyyy-MM-dd") },
                { "RSUM", koeff.ToString().Replace(",", ".") },
                { "HAND", hand.ToString() },
            };
            zrpInit.InsertHB("ZRPMIDDLEZPCOEFF", fieldsDict);
        }


        /// <summary>
        /// Same insert for the account's own Person.
        /// </summary>
        private void AddMidleCoeff(DateTime dt_beg, double koeff, int hand)
        {
            AddMidleCoeff(dt_beg, koeff, hand, Person);
        }

        /// <summary>
        /// Updates RSUM, HAND and DT_BEG of the stored row whose key is code; an empty or null code
        /// does nothing.
        /// </summary>
        private void UpdateMidleCoeff(string code, double koeff, DateTime dt_beg, int hand)
        {
            if (String.IsNullOrEmpty(code))
                return;

            var zrpInit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;

            var fieldsDict = new Dictionary<string, string>
            {
                { "RSUM", koeff.ToString().Replace(",", ".") },
                { "HAND", hand.ToString() },
                { "DT_BEG", dt_beg.ToString("yyyy-MM-dd") },
            };
            zrpInit.UpdRec("ZRPMIDDLEZPCOEFF", code, fieldsDict);
        }

        /// <summary>
        /// Deletes the stored row with the given CODE and passes the bound coefficient table to
        /// DelRec; an empty or null code does nothing.
        /// </summary>
        private void DeleteMidleCoeff(string code)
        {
            if (String.IsNullOrEmpty(code)) return;

            var zrpInit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
            
            var dict = new Dictionary<string, string>{{"CODE",code}};
            zrpInit.DelRec(dtbindLeavesCoeff.DataSource as DataTable, dict);
        }
        
        /// <summary>
        /// Deletes by employee and date together; the date is formatted as dd.MM.yy here, with a
        /// two-digit year, unlike the yyyy-MM-dd used for insert and update.
        /// </summary>
        private void DeletePersonMiddleCoeffByPeriod(long idpers, DateTime period)
        {
            var zrpInit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;

            var dict = new Dictionary<string, string>
            {
                { "IDPERS", idpers.ToString() },
                { "DT_BEG", period.ToString("dd.MM.yy") }
            };
            
            zrpInit.DelRec(dtbindLeavesCoeff.DataSource as DataTable, dict);
        }
        #endregion

        #region resize
        /// <summary>
        /// Keeps both grids 33 pixels narrower than the paper panel whenever it resizes.
        /// </summary>
        private void pPaper_Resize(object sender, EventArgs e)
        {
            this.ugLeaves.Width = this.pPaper.Width - 33;
            this.ugLeavesCoeff.Width = this.pPaper.Width - 33;
        }
        #endregion

        #region Обработка меню
        /// <summary>
        /// Запускает панель с информацией о сотруднике
        /// </summary>
        /// <param name="w"></param>
        /// <param name="tab"></param>
        /// <param name="period"></param>
        public static void Run(IMainWindow w, LICSCHETDataTable tab, DateTime period, int parent)
        {
            // A single selected row gives the person CODE; with none or several rows person stays
            // 0, the lookup below can never match, and a new tab is always opened.
            long person = 0;
            if (tab.Count == 1)
                person = Convert.ToInt64(tab.Rows[0]["CODE"].ToString());

            // An open tab for the same person is reused instead of opening a second one.
            UserControl tc = w.TabUserControls.OfType<LicSchet>().FirstOrDefault(c => person != 0 && c.Person == person);
            if (tc == null)
            {
                tc = new LicSchet(w, tab, period, parent);
                w.LinkControl(tc);
            }
            // Both the reused and the new tab are activated.
            w.ActivateControl(tc);
        }

        #endregion

        #region ITabUserControl Members
        /// <summary>
        /// The close handler below decides flag_close, possibly after asking to save; the
        /// environment is de-initialised for this tab whatever the answer, and flag_close is then
        /// returned as the result.
        /// </summary>
        public bool CloseQuery()
        {
            LicSchet_CloseQuery();
            PayEnv.Env.Instance().EnvIni.DeInit(_MainWindow, this);
            return flag_close;
        }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        public void RefreshView()
        {}

        /// <summary>
        /// Shows the shared toolbar buttons for this tab; buttons the main window lacks are
        /// skipped.
        /// </summary>
        public void UpdateMenu()
        {
            // Editing and search buttons are enabled by isVisibleTool, save by isVisibleSave, and
            // close-tab is always enabled.
            Infragistics.Win.UltraWinToolbars.ButtonTool bt;

            bt = Client.Globals.MainWindow.GetButtonToolByName("add");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("edit");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("del");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("save");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleSave;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("find");
            if (bt != null)
            {
                bt.SharedProps.Visible = true;
                bt.SharedProps.Enabled = isVisibleTool;
            }

            bt = Client.Globals.MainWindow.GetButtonToolByName("zrp_close_tab");
            if (bt != null)
            {
                bt.SharedProps.Enabled = true;
                bt.SharedProps.Visible = true;
            }
        }
        #endregion

        #region Перевод
        /// <summary>
        /// Sets the Ukrainian label, caption and tooltip texts of the account controls.
        /// </summary>
        private void Translate()
        {
            this.ulTn.Text = "Табельний номер :";
            this.ulSoName.Text = "Прізвище :";
            this.ulName.Text = "Ім'я :";
            this.ulName1.Text = "По батькові :";
            this.ulDep.Text = "Підрозділ :";
            this.ulPost.Text = "Посада :";
            this.ulGraphic.Text = "Графік роботи :";
            this.ulPaySystem.Text = "Система оплати :";
            this.ulSalary.Text = "Оклад :";
            this.ulSpSost.Text = "Обліковий склад :";
            this.ulRang.Text = "Ранг :";
            this.ulTitle.Text = "Звання :";
            this.ulEmploy.Text = "Дата прийняття :";
            this.ulDismiss.Text = "Дата звільнення :";
            this.ulSex.Text = "Стать :";
            this.ulBithday.Text = "Дата народження :";
            this.ulNumbInPlat.Text = "Номер за порядком в платіжній відомості :";

            this.ulIndNum.Text = "Ідентифікаційний номер :";
            this.ulRNStrax.Text = "Номер страхового свідоцтва :";
            this.ulTaxInsp.Text = "Податкова інспекція :";

            this.ulCatZO.Text = "Категорія застрахованої особи :";
            this.ulSchet.Text = "Рахунок обліку витрат на заробітну плату :";
            this.ulPension.Text = "Дата виходу на пенсію :";
            this.ulInvalid.Text = "Група інвалідності :";
            this.ulNameR.Text = "ПІБ (родовий) :";
            this.ulNameD.Text = "ПІБ (давальний) :";
            this.ugbChargeDetail.Text = "Інформація по розрахунку";
            this.tsbIndexAdd.ToolTipText = "Встановити нову базу індексації";
            this.tsbIndexDel.ToolTipText = "Видалити базу індексації";
            this.ugbAddress1.Text = "Адреса прописки";
            this.ugbAddress2.Text = "Адреса постійного місця проживання";
            this.ugbAddress3.Text = "Адреса місця народження";

            this.cbResizeMinZrp.Text = "Враховувати підвищення мінімальної заробітної плати";
            this.cbNotIndexing.Text = "Не виконувати індексацію доходів працівника";
            this.cbDiffWork.Text = "Враховувати пільгу з доходів працівників професій з особливо важкими умовами праці";
            this.cbChernobyl.Text = "Пільга для розрахунку лікарняного 100 %";
            this.tsbChargeAdd.Text = "Додати нарахування";
            this.tsbChargeAdd.ToolTipText = "Додати нарахування";
            this.tsbChargeDel.Text = "Видалити нарахування";
            this.tsbChargeDel.ToolTipText = "Видалити нарахування";
            this.tsbChargeEdit.Text = "Редагувати нарахування";
            this.tsbChargeEdit.ToolTipText = "Редагувати нарахування";

        }
        #endregion Перевод

        #region Обработка событий формы

        /// <summary>
        /// Инициализация загрузки формы
        /// </summary>
        private void LicSchet_Load(object sender, EventArgs e)
        {
            // Texts are set before SetUnit runs on the account table.
            Translate();
            SetUnit(tabLS);
        }


        #region Деструкторы
        /// <summary>
        /// Окончание работы с формой
        /// </summary>
        /// <returns></returns>
        private void LicSchet_CloseQuery()
        {
            // Any exception in the close sequence is swallowed, and flag_close then keeps the
            // value it had before.
            try
            {
                ((System.Data.DataTable)this.tabLS).RowChanging -= rc_handle;
                if (ulvMenu.ActiveItem != null)
                {
                    // The active menu item's key is parsed as an integer and kept as the saved
                    // menu position; a non-numeric key throws and ends the sequence in the catch.
                    _ReestrEnv.Unit.LSMenuPos = int.Parse(ulvMenu.ActiveItem.Key);
                }
                
                // The save prompt appears only when LSMenu reports changed items; otherwise
                // flag_close is left as it was.
                if (LSMenu.IsChangeItem())
                {
                    DialogResult dlgR = MsgBox.Show(global::PayGUI.PayLicSchet.ResourceLS.AskSaveLS, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgR == DialogResult.No)
                    {
                        IgnoreChange();
                        flag_close = true;
                    }
                    else if (dlgR == DialogResult.Yes)
                    {
                        // After saving, closing is allowed only if flag is set afterwards;
                        // otherwise the tab stays open.
                        SaveChange();
                        if (flag)
                        {
                            flag_close = true;
                        }
                        else
                        {
                            flag_close = false;
                        }
                        
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Если редактируем лицевой счет - разрешаем
        /// </summary>
        private void LS_DataRowChange(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // Row changes mark the account changed only while isEdited is set.
            if (isEdited)
                SetChange(0, true);
        }
        #endregion Деструкторы
        #endregion Обработка событий формы

        #region Обработка ризайза
        /// <summary>
        /// Отцентровка панели с основными полями в панели пэйджинга
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие</param>
        /// <param name="e">Аргументы события</param>
        private void pBackGround_ClientSizeChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Panel X = sender as Panel;
            // Side padding is the computed indent minus 100 pixels; for example, an indent of 300
            // gives 200 pixels left and right, with 10 pixels at the top.
            int indentPixels = PayGUI.PayEnv.Env.Instance().Utils.CalcIndentSize(X.ClientSize.Width);
            this.pBackGround.Padding = new Padding(indentPixels - 100, 10, indentPixels - 100, 0);
        }

        private void pWrkNav_ClientSizeChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Panel X = sender as Panel;
            // The navigation panel uses the same indent plus 200, plus 5 more on each side, with 4
            // pixels at the top and bottom.
            int indentPixels = PayGUI.PayEnv.Env.Instance().Utils.CalcIndentSize(X.ClientSize.Width) + 200;
            pWrkNav.Padding = new Padding(indentPixels + 5, 4, indentPixels + 5, 4);
        }
        #endregion Обработка ризайза
    }
}
