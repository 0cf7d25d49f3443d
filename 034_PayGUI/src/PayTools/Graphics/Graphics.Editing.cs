/*
 * Lets the user add, rename, copy, delete, save and cancel edits of work schedules and their day
 * cycles, and keeps three places in step: the subsystem reached through IPayGraphics, the firm's
 * environment GraphicList, and the local graphic tables bound to the grids. New and copied
 * schedules are written to the subsystem at once, and their codes are kept in lstGrfAdd so that
 * DeleteGraphic and CancelGraphics can remove them again. Other edits only set the ISCHANGE flag
 * on the bound rows: 2 when an unchanged row is edited, 3 when a stored row is marked for
 * deletion, and 0 after a save. SaveGraphics first pushes the panel values in through
 * MethodValidating and pCycleTime_Validating, then hands the graphic set to IPayEnvr.SetGraphics,
 * rebuilds the grid, recalculates plan time for changed schedules and adjusts evening and night
 * charges through SetVOByGraphic. The isValidating, isChange and isChangeGrid flags and the
 * dicCycleNorm dictionary are shared with the rest of the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Drawing;
using DevExpress.Utils;
using static PayData.Graphic;
using PayGUI.PayTools.HandBook;
using PayGUI.PayLicSchet;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using EvreTix;
using ZvitClientInterface.Client;
using ZvitData;
using PayGUI.PayEnv;
using PayGUI.PayTools.Params;
using MELVILIA.Config;
using PayInterface.Envr;
using PayInterface;
using static PayData.LicSchet;
using Common;
using ZvitClientInterface;

namespace PayGUI.PayTools.Graphics
{
    /// <summary>
    /// Графіки роботи
    /// </summary>
    public partial class Graphics : UserControl, ITabUserControl2
    {
        #region BaseFunctions
        /// <summary>
        /// Добавление нового графика работ;
        /// </summary>
        public void AddGraphic()
        {
            // ShowDialog returns an empty string when the user cancels, leaves the name empty or
            // enters a name that is already in use, so an empty result means nothing is created.
            string name_grf = ShowDialog(0, string.Empty);
            if (string.IsNullOrEmpty(name_grf)) return;

            int code, new_code;
            // The sort code and the new schedule code both come from graphic_edit.GetCode on the
            // same table, with a different second argument for each.
            int sortcode = graphic_edit.GetCode(graphic.TabGraphics, 1);

            //добавление графика в подсистему;
            new_code = graphic_edit.GetCode(graphic.TabGraphics, 2);
            // The schedule is stored in the subsystem right away, and the returned key (code) is
            // used from here on rather than new_code. The positional setting values passed here
            // are the same ones passed to both AddGraphicRec calls below, so all three copies
            // start with the same settings.
            IPayGraphics iGraphics = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics;
            code = iGraphics.AddGraphic(Globals.CurrentFirm, new_code, name_grf, sortcode, 1, 8, 1, 0, 1, 1, 0, 1, 1,  0, getStartGraphic(DateTime.MinValue), 0);

            // Remembering the key marks this schedule as already stored, so DeleteGraphic can
            // remove it directly and CancelGraphics can roll it back.
            if (!lstGrfAdd.Contains(code)) lstGrfAdd.Add(code);
            //вводим правки в контекст;
            GraphicList envr_graph = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Graphics;
            // The environment copy is flagged 0 and the local edit copy is flagged 1. The local
            // flag of 1 is what DeleteGraphic checks to decide on removal instead of marking the
            // row with 3.
            envr_graph.AddGraphicRec(envr_graph.TabGraphics, code, (short)new_code, name_grf, sortcode, 1, 8, 1, 0, 1, 1, 0, 1, 1, 0, getStartGraphic(DateTime.MinValue), 0, 0);
            graphic.AddGraphicRec(graphic.TabGraphics, code, (short)new_code, name_grf, sortcode, 1, 8, 1, 0, 1, 1, 0, 1, 1, 0, getStartGraphic(DateTime.MinValue), 0, 1);
            // Rebinding to graphic.TabGraphics and calling the position handler by hand refreshes
            // the detail panels, because no real position change event fires here.
            dtbindingSource.DataSource = graphic.TabGraphics;
            dtbindingSource_PositionChanged(null, null);
                        // Both change flags are raised so that UpdateMenu enables save and cancel.
                        isChangeGrid = isChange = true;
            UpdateMenu();
        }

        /// <summary>
        /// Редактирование названия графика работ;
        /// </summary>
        public void EditGraphic()
        {
            // Each guard below returns quietly when nothing is selected or the current item is not
            // a schedule row.
            if (dtbindingSource.Current == null) return;
            DataRowView dr = dtbindingSource.Current as DataRowView;
            if (dr == null) return;
            GRAPHICRow edit_row = dr.Row as GRAPHICRow;
            if (edit_row == null) return;

            // A non-zero code opens the dialog in edit mode. A result equal to the old name also
            // comes back empty, so renaming to the same name does nothing.
            string name_grf = ShowDialog(edit_row.CODE, edit_row.NAME);
            if (string.IsNullOrEmpty(name_grf)) return;
            edit_row.NAME = name_grf;
            // Only an unchanged row moves to 2, so a row flagged 1 or 3 keeps its flag and is
            // still treated as new or deleted.
            if (edit_row.ISCHANGE == 0) edit_row.ISCHANGE = (short)2;
            // AcceptChanges clears the DataRow state, so change tracking relies on ISCHANGE alone
            // and not on DataRowState.
            edit_row.Table.AcceptChanges();
            isChangeGrid = isChange = true;
            UpdateMenu();
        }

        /// <summary>
        /// Копирование графика со всеми циклами;
        /// </summary>
        public void CopyGraphic()
        {
            // Copies the selected schedule under a new code and name. The copy is stored in the
            // subsystem at once, and its cycles are added only to the local cycle table with flag
            // 1.
            if (dtbindingSource.Current == null) return;
            int code, graph_code, sort_code;
            DataRowView dr = dtbindingSource.Current as DataRowView;
            if (dr == null) return; 
            GRAPHICRow edit_row = dr.Row as GRAPHICRow;
            if (edit_row == null) return;
            GRAPHICDataTable dt = dtbindingSource.DataSource as GRAPHICDataTable;
            if (dt == null) return;
            // The code and the copy name are worked out against the local schedule table, so both
            // stay unique within what is being edited.
            graph_code = graphic_edit.GetCode(graphic.TabGraphics, 2);
            string graf_name = graphic_edit.MakeCopyName(graphic.TabGraphics, edit_row.NAME);
            // An empty start date is replaced by getStartGraphic(DateTime.MinValue), the same
            // default that AddGraphic uses.
            DateTime dt_beg = (edit_row[dt.DT_BEGColumn.ColumnName] == DBNull.Value? getStartGraphic(DateTime.MinValue) : edit_row.DT_BEG); 
            // Every setting of the source row is passed on, so the copy behaves like the original.
            // The sort code is shared with the original.
            code = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics).AddGraphic(Globals.CurrentFirm, graph_code, graf_name, edit_row.SORTCODE, edit_row.SHORTENDAY, 
                                                                                                                                                edit_row.LONGDAY, edit_row.SHORTENLONGDAY, edit_row.HOLISWORKDAY,
                                                                                                                                                edit_row.DAYCALCULATION, edit_row.TRANSWEEKEND,
                                                                                                                                                edit_row.NOTUSEDPLAN, edit_row.USETRANSDAYS, edit_row.USEDOP,
                                                                                                                                                edit_row.USEDOPINMAIN, dt_beg, edit_row.GRAPHICPLAN);

            // The copy is listed as added, in the same way as in AddGraphic, so that deleting or
            // cancelling can remove it from the subsystem.
            if (!lstGrfAdd.Contains(code)) lstGrfAdd.Add(code);
            //делаем запись в контекст;
            GraphicList envr_graph = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Graphics;
            envr_graph.AddGraphicRec(envr_graph.TabGraphics, code, (short)graph_code, graf_name, edit_row.SORTCODE, edit_row.SHORTENDAY,
                                                                   edit_row.LONGDAY, edit_row.SHORTENLONGDAY, edit_row.HOLISWORKDAY,
                                                                   edit_row.DAYCALCULATION, edit_row.TRANSWEEKEND,
                                                                   edit_row.NOTUSEDPLAN, edit_row.USETRANSDAYS, edit_row.USEDOP,
                                                                   edit_row.USEDOPINMAIN, dt_beg, 0, 0);
            // The local copy is flagged 1, so until a save it counts as a new schedule in
            // DeleteGraphic and SaveGraphics.
            graphic.AddGraphicRec(graphic.TabGraphics, code, (short)graph_code, graf_name, edit_row.SORTCODE, edit_row.SHORTENDAY,
                                                        edit_row.LONGDAY, edit_row.SHORTENLONGDAY, edit_row.HOLISWORKDAY,
                                                        edit_row.DAYCALCULATION, edit_row.TRANSWEEKEND,
                                                        edit_row.NOTUSEDPLAN, edit_row.USETRANSDAYS, edit_row.USEDOP,
                                                        edit_row.USEDOPINMAIN, dt_beg, 0, 1);
            // The binding is reset to the table that now holds the copy.
            dtbindingSource.DataSource = graphic.TabGraphics;

            // Cycles are read from the source schedule's code, not from the new one.
            CYCLEDataTable dt_cycle = graphic.GetGraphicCycle(edit_row.CODE);
            if (dt_cycle != null)
            {
                //копируем циклы во вновь созданный график;
                int cycle_cd;
                DateTime t_beg, t_end;
                foreach (CYCLERow cycle_row in dt_cycle.Rows)
                {
                    // The next cycle code is the largest CODE in the local cycle table plus one.
                    // It is recomputed on every pass because each added row raises the maximum.
                    // For example, with codes 3 and 7 present, the first copied cycle gets 8 and
                    // the second gets 9.
                    cycle_cd = 0;
                    foreach (CYCLERow new_row in graphic.TabCycle.Rows)
                            if (cycle_cd < new_row.CODE)
                                cycle_cd = new_row.CODE;
                    cycle_cd++;
                    // Empty start and end times are passed on as DateTime.MinValue.
                    t_beg = cycle_row[dt_cycle.TM_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : cycle_row.TM_BEG; 
                    t_end = cycle_row[dt_cycle.TM_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : cycle_row.TM_END;
                    // Each copied cycle is linked to the new schedule key and flagged 1, so
                    // SaveGraphics counts the new schedule as changed and recalculates its plan
                    // time.
                    graphic.AddCycleRec(graphic.TabCycle, cycle_cd, code, cycle_row.DAYSWEEK, cycle_row.CNT_HOURS, 
                                        cycle_row.NIGHTBEG, cycle_row.DAYLEN, cycle_row.EVENING, cycle_row.NIGHTEND,
                                        t_beg, t_end, 1);                
                }            
            }
            // The detail panel, the cycle grid and the calendar are refreshed in this order, so
            // that the calendar shows the cycles that were just added.
            dtbindingSource_PositionChanged(null, null);
            dtbindingSourceCycle.DataSource = graphic.TabCycle;
            tsbRefreshCalendar_Click(null, null);
            isChangeGrid = isChange = true;
            UpdateMenu();
        }

        /// <summary>
        /// Удаление графика;
        /// </summary>
        public void DeleteGraphic()
        {
            // Deletion is refused if the user declines, if the schedule already took part in
            // calculations up to the current moment, or if any employee still uses it.
            if (dtbindingSource.Current == null) return;
            DataRowView dr = dtbindingSource.Current as DataRowView;
            if (dr == null) return;
            GRAPHICRow delete_row = dr.Row as GRAPHICRow;
            if (delete_row == null) return;
                                                
            if (MsgBox.Show("Ви дійсно бажаєте видалити графік \n\"" + delete_row.NAME + "\"?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // This check runs before the usage check, so a schedule used in past calculations is
            // rejected even when no one uses it now.
            if (graphic_edit.CheckGraphicCalc(delete_row.CODE, DateTime.Now))
            {
                MsgBox.Show("Видалення неможливе!" + Environment.NewLine + " Даний графік приймав участь у розрахунках минулих періодів.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The message lists each employee from the person column, one per line.
            DataTable table_personal = graphic_edit.GetPersonWhoUseGraphic(delete_row.CODE);
            if (table_personal.Rows.Count > 0)
            {
                StringBuilder person_used = new StringBuilder();
                foreach (DataRow person in table_personal.Rows) person_used.AppendLine(person["person"].ToString());
                MsgBox.Show("Видалення не можливе!" + Environment.NewLine + "Графік використовується у працівників:" + Environment.NewLine + person_used.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //если графика был создан в процессе редактирования, то удаляем графика и циклы прямым образом из базы;
            if (delete_row.ISCHANGE == (short)1)
            {
                // Only schedules created in this session are deleted straight from the subsystem,
                // the environment and the subsystem's cycles. A flagged-1 row that is missing from
                // lstGrfAdd is only dropped locally.
                if (lstGrfAdd.Contains(delete_row.CODE))
                {
                    IPayGraphics iGraphics = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics;
                    iGraphics.DelGraphic(delete_row.CODE);
                    (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Graphics.DelGraphic(delete_row.CODE);
                    iGraphics.DelCycle(delete_row.CODE);
                    lstGrfAdd.Remove(delete_row.CODE);
                }
                // Matching cycles are marked deleted, and AcceptChanges on the next step removes
                // them from the local cycle table.
                for (int i = 0; i < graphic.TabCycle.Rows.Count; i++)
                {
                    if (graphic.TabCycle[i].GRAPHIC == delete_row.CODE)
                        graphic.TabCycle[i].Delete();
                }
                graphic.TabCycle.AcceptChanges();
                // The schedule is removed from graphic.TabGraphics and the bound row is deleted,
                // because the binding source can hold a different table instance than
                // graphic.TabGraphics (SaveGraphics can assign one to the other).
                graphic.TabGraphics.RemoveGRAPHICRow(graphic.GetGraphic(delete_row.CODE, false));
                delete_row.Delete();
            }
            else
            {
                // A stored schedule is only flagged 3, on the bound row and on every row in
                // graphic.TabGraphics with the same code. The actual removal happens through
                // SetGraphics and the profile step in SaveGraphics.
                delete_row.ISCHANGE = 3;
                foreach (GRAPHICRow graf in graphic.TabGraphics.Rows)
                    if (graf.CODE == delete_row.CODE) graf.ISCHANGE = 3;
            }
            // Both tables are committed, so the flags alone carry what was done.
            graphic.TabGraphics.AcceptChanges();
            dr.Row.Table.AcceptChanges();
            isChangeGrid = isChange = true;
            UpdateMenu();
        }

        /// <summary>
        /// Сохранение изменения графиков работ;
        /// </summary>
        public void SaveGraphics()
        {
            // The grid is frozen while it is rebuilt, and the finally block unfreezes it even on
            // the early return when validation fails.
            ugGraphic.BeginUpdate();
            try
            {
                //сохраняем последние изменения из полей;
                MethodValidating();
                // The panel values of the current schedule and cycle are written into their rows
                // first, so edits still held in the controls are saved. The cycle check sets
                // isValidating.
                pCycleTime_Validating(null, null);
                tsbRefreshCalendar_Click(null, null);
                
                // If the daily norms of the current cycle do not add up to the total hours, the
                // save stops here and everything stays unsaved.
                if (!isValidating) return;
                IPayEnvr iEnv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                //графики, которые были изменены. Далее - расчет планового времени;
                List<int> lstGrfChanges = new List<int>();
                //новые назначения для графиков;
                Dictionary<int, List<VO_NUM>> dicVO = new Dictionary<int, List<VO_NUM>>();
                //список всех графиков в редактировании, проверяем наличие новых изменений;
                GRAPHICDataTable dt_grf = dtbindingSource.DataSource as GRAPHICDataTable; 
                // Only rows flagged 2 are collected here. New schedules are picked up through
                // their cycles flagged 1 in the next loop.
                foreach (GRAPHICRow grf_row in dt_grf.Rows)
                {
                    if (grf_row.ISCHANGE == 2)
                    {
                        if (!lstGrfChanges.Contains(grf_row.CODE)) lstGrfChanges.Add(grf_row.CODE);
                    }
                }
                //сохраняем графики в контекст;
                if (!MELVILIAEnvironment.CheckIsLocalVersion()) graphic.TabGraphics = dt_grf;

                //произошли изменения в циклах;
                CYCLEDataTable dt_cycle = dtbindingSourceCycle.DataSource as CYCLEDataTable;
                // Cycles flagged 1 or 2 add their schedule to the list for plan-time
                // recalculation.
                foreach (CYCLERow cycle_row in dt_cycle.Rows)
                {
                    //для циклов;
                    if (cycle_row.ISCHANGE == 1 || cycle_row.ISCHANGE == 2)
                    {
                        if (!lstGrfChanges.Contains(cycle_row.GRAPHIC)) lstGrfChanges.Add(cycle_row.GRAPHIC);
                    }
                    //назначение заработков в зависимости от нормы рабочего часа в графике:
                    //              * Заработная плата в зависимости от добової норми роботи вечером (код VO = 22);
                    //              * Заработная плата в зависимости от добової норми роботи ночью (код VO = 23);
                    if (dicCycleNorm.ContainsKey(cycle_row.GRAPHIC))
                    {
                        // Empty norm columns count as zero. For example, EVENING 2, NIGHTBEG 0 and
                        // NIGHTEND 1 give the schedule VO_22 and VO_23. A schedule whose norms are
                        // all zero gets an empty list, and SetVOByGraphic then removes both
                        // charges.
                        double fEve = cycle_row[dt_cycle.EVENINGColumn.ColumnName] == DBNull.Value ? 0 : cycle_row.EVENING;
                        double fNB = cycle_row[dt_cycle.NIGHTBEGColumn.ColumnName] == DBNull.Value ? 0 : cycle_row.NIGHTBEG;
                        double fNE = cycle_row[dt_cycle.NIGHTENDColumn.ColumnName] == DBNull.Value ? 0 : cycle_row.NIGHTEND;
                        // Only schedules whose cycle norms were edited (entries in dicCycleNorm)
                        // get an entry, so charges of other schedules stay as they are.
                        if (!dicVO.ContainsKey(cycle_row.GRAPHIC)) dicVO.Add(cycle_row.GRAPHIC, new List<VO_NUM>());
                        if (fEve > 0) if (!dicVO[cycle_row.GRAPHIC].Contains(VO_NUM.VO_22)) dicVO[cycle_row.GRAPHIC].Add(VO_NUM.VO_22);
                        if (fNB > 0 || fNE > 0) if (!dicVO[cycle_row.GRAPHIC].Contains(VO_NUM.VO_23)) dicVO[cycle_row.GRAPHIC].Add(VO_NUM.VO_23);
                    }
                }

                if (lstGrfAdd.Count > 0)
                {
                    IPayGraphics iGrf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics;
                }

                // The environment returns the graphic set that replaces the local one, so the
                // tables bound below come from that result.
                graphic = iEnv.SetGraphics(Globals.CurrentFirm, graphic);
                // After this point, the added schedules count as saved and are no longer rolled
                // back by CancelGraphics.
                lstGrfAdd.Clear();

                //устанавливаем значение дополнительных переменных;
                dtbindingSource.PositionChanged -= dtbindingSource_PositionChanged;
                // The position handler is detached while SetGrid rebuilds the grid, so it does not
                // fire on the rebuilding. The selection is restored by code, because the old row
                // object may not belong to the new table.
                GRAPHICRow current_record = getCurrGraphic();
                SetGrid();
                
                setCurrGraphic(current_record);
                dtbindingSource.PositionChanged += dtbindingSource_PositionChanged;
                dtbindingSource_PositionChanged(null, null);
                // Plan time is recalculated only for the schedules collected above, and the detail
                // panel is refreshed again afterwards to show the new values.
                foreach (int code in lstGrfChanges)
                    RefreshPlanTime(code, true);
                if (lstGrfChanges.Count > 0)
                    dtbindingSource_PositionChanged(null, null);
                
                //скорректируем назначения (переменные в литерале "В" => текущему графику работы установлены условные начисления для
                //сумированного учета рабочего времени;
                SetVOByGraphic(dicVO);

                //отправляем на профил для перераспределения начислений и удержаний в соответствии с графиком;
                SetProfil();

                //убираем все признаки изменения записей в подсистеме, т.к. все изменения сохранены;
                foreach (GRAPHICRow grf_row in (dtbindingSource.DataSource as GRAPHICDataTable).Rows)
                {
                    if (grf_row.ISCHANGE != 3) //удаляемые графики не сбоасываем в НЕИЗМЕНОН до проведения профила;
                    {
                        grf_row.ISCHANGE = 0;
                        grf_row.AcceptChanges();
                    }
                }
                // Cycles flagged 3 keep their flag, in the same way as schedules.
                foreach (CYCLERow cycle_row in (dtbindingSourceCycle.DataSource as CYCLEDataTable).Rows)
                {
                    if (cycle_row.ISCHANGE != 3)
                    {
                        cycle_row.ISCHANGE = 0;
                        cycle_row.AcceptChanges();
                    }
                }
                // The change flags are cleared only after all steps succeed. An exception would
                // leave them raised.
                isChangeGrid = isChange = false;
                UpdateMenu();
            }
            finally
            {
                // EndUpdate is paired with the BeginUpdate above on every exit path.
                ugGraphic.EndUpdate();
            }
        }

        /// <summary>
        /// Отмена изменения графика работ с удалением всех добавленных графиков (added graph)
        /// с подсистемы и восстановлением графиков в конекст.
        /// </summary>
        public void CancelGraphics()
        {
            // Only the schedules listed in lstGrfAdd are removed, from the subsystem and from the
            // environment list. Local table rows and lstGrfAdd itself are left as they are.
            IPayGraphics iGraph = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics;
            GraphicList grph = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Graphics;
            //delete new graphic;
            foreach (int code in lstGrfAdd)
            {
                iGraph.DelGraphic(code);
                grph.DelGraphic(code);
            }
        }

        #endregion

        #region Logic
        /// <summary>
        /// Compares each control of the schedule panel with the current row and writes back only
        /// the values that differ. Check boxes become 1 or 0, and rbDays is stored as
        /// DAYCALCULATION.
        /// </summary>
        private void MethodValidating()
        {
            if (dtbindingSource.Current == null) return;
            DataRowView dr = dtbindingSource.Current as DataRowView;
            if (dr == null) return;
            GRAPHICRow new_row = dr.Row as GRAPHICRow;
            if (new_row == null) return;
            bool isChangeGraphic = false;
            // An empty start date is compared as DateTime.MinValue, so a date control holding
            // MinValue counts as unchanged.
            DateTime dt_beg = (new_row[graphic.TabGraphics.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : new_row.DT_BEG);
            if ((DateTime)uccBegin.Value != dt_beg)
            {
                new_row.DT_BEG = (DateTime)uccBegin.Value; 
                isChangeGraphic = true;
            }
            bool current_value = new_row.SHORTENDAY != 0;
            if (cbShortenDay.Checked != current_value)
            {
                if (cbShortenDay.Checked)
                    new_row.SHORTENDAY = 1;
                else
                    new_row.SHORTENDAY = 0;
                isChangeGraphic = true;
            }

            current_value = new_row.TRANSWEEKEND != 0;
            if (cbTransWeekEnd.Checked != current_value)
            {
                if (cbTransWeekEnd.Checked)
                    new_row.TRANSWEEKEND = 1;
                else
                    new_row.TRANSWEEKEND = 0;
                isChangeGraphic = true;
            }

            current_value = new_row.USETRANSDAYS != 0;
            if (cbUseTransDay.Checked != current_value)
            {
                if (cbUseTransDay.Checked)
                    new_row.USETRANSDAYS = 1;
                else
                    new_row.USETRANSDAYS = 0;
                isChangeGraphic = true;
            }

            current_value = new_row.HOLISWORKDAY != 0;
            if (cbHolIsWork.Checked != current_value)
            {
                if (cbHolIsWork.Checked)
                    new_row.HOLISWORKDAY = 1;
                else
                    new_row.HOLISWORKDAY = 0;
                isChangeGraphic = true;
            }

            current_value = new_row.NOTUSEDPLAN != 0;
            if (cbNotUsePlan.Checked != current_value)
            {
                if (cbNotUsePlan.Checked)
                    new_row.NOTUSEDPLAN = 1;
                else
                    new_row.NOTUSEDPLAN = 0;
                isChangeGraphic = true;
            }

            current_value = new_row.DAYCALCULATION != 0;
            if (rbDays.Checked != current_value)
            {
                if (rbDays.Checked)
                    new_row.DAYCALCULATION = 1;
                else
                    new_row.DAYCALCULATION = 0;
                isChangeGraphic = true;
            }

            current_value = new_row.USEDOP != 0;
            if (cbUseDop.Checked != current_value)
            {
                if (cbUseDop.Checked)
                    new_row.USEDOP = 1;
                else
                    new_row.USEDOP = 0;
                isChangeGraphic = true;
            }

            current_value = new_row.USEDOPINMAIN != 0;
            if (cbUseDopInMain.Checked != current_value)
            {
                if (cbUseDopInMain.Checked)
                    new_row.USEDOPINMAIN = 1;
                else
                    new_row.USEDOPINMAIN = 0;
                isChangeGraphic = true;
            }

            // The numeric controls hold decimal values and are converted to double, both for the
            // comparison and for the stored value.
            if ((double)nudShortenLongDay.Value != new_row.SHORTENLONGDAY)
            {
                new_row.SHORTENLONGDAY = (double)nudShortenLongDay.Value;
                isChangeGraphic = true;
            }

            if ((double)nudLongDay.Value != new_row.LONGDAY)
            {
                new_row.LONGDAY = (double)nudLongDay.Value;
                isChangeGraphic = true;
            }

            // Nothing is flagged or refreshed unless at least one value changed, so validating
            // focus moves with no edits leaves the row untouched.
            if (isChangeGraphic)
            {
                // A row flagged 1 stays 1, so a new schedule still goes through the new-record
                // path.
                if (new_row.ISCHANGE == 0) new_row.ISCHANGE = 2;
                new_row.Table.AcceptChanges();
                // The edited row is copied into graphic.TabGraphics, because the bound table can
                // be a different instance.
                graphic.UpdGraphicRec(graphic.TabGraphics, new_row);
                isChangeGrid = isChange = true;
                UpdateMenu();
            }
        }


        /// <summary>
        /// The schedule panel, the work-time group and the start date control each run the same
        /// write-back when they lose focus.
        /// </summary>
        private void ultraPanel3_Validating(object sender, CancelEventArgs e)
        {
            MethodValidating();
        }

        private void gbWorkTime_Validating(object sender, CancelEventArgs e)
        {
            MethodValidating();
        }

        private void uccBegin_Validating(object sender, CancelEventArgs e)
        {
            MethodValidating();
        }

        /// <summary>
        /// Checks that the four daily norms of the current cycle (night start, night end, evening
        /// and day) add up to the total hours, and writes them into the cycle row. This handler
        /// also runs from SaveGraphics, which reads isValidating afterwards.
        /// </summary>
        private void pCycleTime_Validating(object sender, CancelEventArgs e)
        {
            // The flag is set first, so having no current cycle, or having no changes, counts as
            // valid.
            isValidating = true;
            if (dtbindingSourceCycle.Current == null) return;
            DataRowView cdr = dtbindingSourceCycle.Current as DataRowView;
            if (cdr == null) return;
            CYCLERow new_row = cdr.Row as CYCLERow;
            if (new_row == null) return;

            bool isChangeCycle = false;
            double current_value, new_value, fNB_new, fNE_new, fEve_new, fDay_new, nAllHours = 0;
            // Each new value is compared with the stored one (empty counts as 0), and every value
            // is added to nAllHours whether or not it changed.
            current_value = new_row[graphic.TabCycle.NIGHTBEGColumn.ColumnName] == DBNull.Value ? 0 : new_row.NIGHTBEG;
            fNB_new = double.Parse(nudNightBeg.Value.ToString());
            if (fNB_new != current_value)
            {
                isChangeCycle = true;
            }
            nAllHours += fNB_new;

            current_value = new_row[graphic.TabCycle.NIGHTENDColumn.ColumnName] == DBNull.Value ? 0 : new_row.NIGHTEND;
            fNE_new = double.Parse(nudNightEnd.Value.ToString());
            if (fNE_new != current_value)
            {
                isChangeCycle = true;
            }
            nAllHours += fNE_new;

            current_value = new_row[graphic.TabCycle.EVENINGColumn.ColumnName] == DBNull.Value ? 0 : new_row.EVENING;
            fEve_new = double.Parse(nudEvening.Value.ToString());
            if (fEve_new != current_value)
            {
                isChangeCycle = true;
            }
            nAllHours += fEve_new;

            current_value = new_row[graphic.TabCycle.DAYLENColumn.ColumnName] == DBNull.Value ? 0 : new_row.DAYLEN;
            fDay_new = double.Parse(nudDay.Value.ToString());
            if (fDay_new != current_value)
            {
                isChangeCycle = true;
            }
            nAllHours += fDay_new;

            if (isChangeCycle)
            {
                // A sum of up to 24 hours becomes the new total in tbNormAll, so the checks below
                // pass. For example, 2 + 1 + 3 + 4 = 10 gives "10.00". A sum above 24, such as 26,
                // leaves the previous total (for example 24) in place and triggers the message
                // that the sum is too large.
                if (nAllHours <= 24d)
                    tbNormAll.Text = string.Format("{0:0.00}", nAllHours);
                // The total is read back from the text box, so the value saved as CNT_HOURS is the
                // two-decimal figure shown to the user.
                new_value = Convert.ToDouble(tbNormAll.Text);
                // On either mismatch, nothing is written to the row. Focus goes back to the first
                // norm control and isValidating is set to false.
                if (nAllHours > new_value)
                {
                    MsgBox.Show("Сума добових норм робочого часу більше загальної кількості\nробочих годин. Відкоригуйте показники добових норм", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    nudNightBeg.Focus();
                    isValidating = false;
                    return;
                }
                else if (nAllHours < new_value)
                {
                    MsgBox.Show("Сума добових норм робочого часу менше загальної кількості\nробочих годин. Відкоригуйте показники добових норм", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    nudNightBeg.Focus();
                    isValidating = false;
                    return;
                }
                // The norms and the total are written only after both checks pass.
                new_row.NIGHTBEG = fNB_new;
                new_row.NIGHTEND = fNE_new;
                new_row.EVENING = fEve_new;
                new_row.DAYLEN = fDay_new;
                new_row.CNT_HOURS = new_value;

                // A row flagged 1 stays 1 for the same reason as in MethodValidating.
                if (new_row.ISCHANGE == 0) new_row.ISCHANGE = 2;

                //необходимо проверить, может за почасовой график вводятся заработки для этого графика
                if (!dicCycleNorm.ContainsKey(new_row.GRAPHIC))
                {
                    // Adding the schedule key is what makes SaveGraphics work out evening and
                    // night charges for this schedule. The string value is not read here.
                    string s_cycle = string.Empty;
                dicCycleNorm.Add(new_row.GRAPHIC, s_cycle);
                }

                // The row is committed and then copied into graphic.TabCycle, because the bound
                // cycle table can be a different instance.
                new_row.Table.AcceptChanges();
                graphic.UpdCycleRec(graphic.TabCycle, new_row);
                isChangeGrid = isChange = true;
                UpdateMenu();
            }
        }

        /// <summary>
        /// доступ к диалогу для ввода и редактирования графика работы;
        /// </summary>
        /// <param name="code">код графика; 0 - создание нового графика</param>
        /// <param name="name_grf">текущее название графика</param>
        /// <returns></returns>
        private string ShowDialog(int code, string name_grf)
        {
            // Builds a one-row temporary table with a single NAME column limited to 50 characters,
            // and lets HandBookModif edit that row.
            bool isCreate = true;
            string s_new_name = string.Empty;
            BindingSource bs = new BindingSource();
            string fldName = "NAME";
            DataTable dt = new DataTable();
            DataColumn dc = dt.Columns.Add(fldName);
            dc.Caption = "Найменування графіку";
            dc.MaxLength = 50;
            bs.DataSource = dt;
            DataRow dr = (bs.AddNew() as DataRowView).Row;
            // Only a positive code switches to edit mode and fills in the current name. Zero or
            // below opens the form in create mode with an empty field.
            if (code > 0)
            {
                isCreate = false;
                dr[fldName] = name_grf;
            }
            // The form is disposed right after its result is read, and the edited value is then
            // read from the row the form changed.
            HandBookModif form_modif = new HandBookModif(isCreate);
            form_modif.LoadForm(dr);
            form_modif.ShowDialog();
            DialogResult modif_result = form_modif.DialogResult;
            form_modif.Dispose();
            // An empty string comes back on cancel, on an empty name, on an unchanged name or on a
            // duplicate. The empty-name and duplicate cases also show a message.
            if (modif_result == DialogResult.OK)
            {
                string new_value = dr[fldName].ToString();
                if (string.IsNullOrEmpty(new_value))
                    MsgBox.Show(PayGUI.Properties.Resources.GraphicNameEmpty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                //это предворительная проверка (следующая - перед выполнением операции в памяти);
                else if (new_value == name_grf)
                    return s_new_name;
                else
                {
                    // The duplicate check skips the schedule being edited and schedules flagged 3,
                    // so the name of a schedule marked for deletion can be used again before a
                    // save.
                    foreach (GRAPHICRow graf in graphic.TabGraphics.Rows)
                    {
                        if (graf.NAME == new_value && graf.CODE != code && graf.ISCHANGE != 3)
                        {
                            MsgBox.Show(PayGUI.Properties.Resources.GraphicNameExist, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return s_new_name;
                        }
                    }
                    s_new_name = new_value;
                }
            }
            // An empty string here means cancel, an empty name or an unchanged name, and callers
            // then stop without changes.
            return s_new_name;
        }

        /// <summary>
        /// назначения для графиков, для которых рассчитан план работ;
        /// </summary>
        /// <param name="addvo">ключ словаря - код графика, в качестве значения - перечень списка vo для каждого графика</param>
        private void SetVOByGraphic(Dictionary<int, List<VO_NUM>> addvo)
        {
            // For each schedule in addvo, adds or removes the evening (VO_22) and night (VO_23)
            // charges on every personal account using that schedule, then saves each account's
            // charges. Schedules missing from addvo are not touched.
            if (addvo.Count == 0) return;
            IPayEnvr iEnv = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr);
            // The accounts are taken from the environment's unit table, and one LicSchetEdit
            // instance is reloaded for each matching account.
            LICSCHETDataTable tab_licschet = Env.Instance().Unit.ZrpLicSchet;
            LicSchetEdit charge = new LicSchetEdit();
            VoList vo = iEnv.GetEnvr(Globals.CurrentFirm)._Vo;
            // The charge codes for each VO kind are those listed by GetVoByMethod for the methods
            // linked to that kind. Either list can hold several codes.
            List<int> lst_20 = vo.GetVoByMethod(VO_NUM.VO_22, iEnv.GetEnvr(Globals.CurrentFirm)._Methods.GetVOMethods(VO_NUM.VO_22));
            List<int> lst_40 = vo.GetVoByMethod(VO_NUM.VO_23, iEnv.GetEnvr(Globals.CurrentFirm)._Methods.GetVOMethods(VO_NUM.VO_23));
            List<VO_NUM> lstVO = new List<VO_NUM>() { VO_NUM.VO_22, VO_NUM.VO_23 };
            foreach (KeyValuePair<int, List<VO_NUM>> work_book in addvo)
            {
                // Accounts with an empty schedule, or a schedule other than the current key, are
                // skipped.
                foreach (LICSCHETRow emp in tab_licschet.Rows)
                {
                    if (emp[tab_licschet.GRAPHICColumn.ColumnName] == DBNull.Value) continue;
                    if (emp.GRAPHIC != work_book.Key) continue;
                    charge.LoadUnit(emp.CODE, 0, PayInterface.Units.UNITITEM.UNIT_LICSCH);

                    foreach (VO_NUM vo_number in lstVO)
                    {
                        double fRaznorab, fKoef;
                        List<int> lstvo;
                        // VO_22 charges are added with 20 and VO_23 charges with 40 in the same
                        // argument position, with a coefficient of 0 in both cases.
                        if (vo_number == VO_NUM.VO_22)
                        {
                            fRaznorab = 20d;
                            fKoef = 0d;
                            lstvo = lst_20;
                        }
                        else
                        {
                            fRaznorab = 40d;
                            fKoef = 0d;
                            lstvo = lst_40;
                        }
                        // The presence check looks at any code in the list, so codes are added
                        // only when none of them exist yet. Then every code that GetVo can resolve
                        // is added.
                        bool existvo = charge.ExistInCharge(charge.ZrpTabCharge, lstvo);
                        // A kind that is in the schedule's list is added if missing. A kind that
                        // is not in the list is cleared if present. For example, a list holding
                        // only VO_22 adds evening charges and removes night charges.
                        if (work_book.Value.Contains(vo_number))
                        {
                            if (!existvo)
                            {
                                foreach (int code in lstvo)
                                {
                                    PayInterface.Envr.VoItem v = vo.GetVo(code);
                                    if (v != null)
                                        charge.AddChargeRec(charge.ZrpTabCharge, 0, true,
                                            code, v.Charcode, v.Name,
                                            emp.CODE, Params.Params.Param.CalcPeriod, DateTime.MinValue, v.Useclass8, (short)0, 0, fRaznorab, fKoef, "", 0, 0, 0, true, (short)1, true);
                                }
                            }
                        }
                        else
                        {
                            if (existvo) charge.ClearCharge(charge.ZrpTabCharge, lstvo);
                        }
                    }
                    // Every matching account's charge table is sent to the environment, even when
                    // nothing was added or cleared.
                    iEnv.SetUnits(Globals.CurrentFirm, charge.ZrpTabCharge);
                }
            }
            charge = null;
        }


        #region Grids Logic
        /// <summary>
        /// Returns null when nothing is selected or the current item is not a schedule row.
        /// </summary>
        private GRAPHICRow getCurrGraphic()
        {
            if (dtbindingSource.Current == null) return null;
            DataRowView dr = dtbindingSource.Current as DataRowView;
            if (dr == null) return null;
            return dr.Row as GRAPHICRow;
        }

        /// <summary>
        /// Selects the row with the same CODE in the rebuilt binding. Any exception from Find or
        /// from setting Position is swallowed, which leaves the position as SetGrid left it.
        /// </summary>
        private void setCurrGraphic(GRAPHICRow row)
        {
            if (row == null) return;
            try
            {
                int new_position = dtbindingSource.Find(graphic.TabGraphics.CODEColumn.ColumnName, row.CODE);
                dtbindingSource.Position = new_position;
            }
            catch { }
        }

        #endregion



        #endregion
    }
}
