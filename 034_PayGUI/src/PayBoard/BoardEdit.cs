/*
 * Reads and writes per-day hour cells of board DataRows and saves edited BoardItem objects through
 * an IPayBoards provider. SaveBoards handles each item flagged WasEdit. It updates the board
 * header, copies the item into each matching ZrpBoard row with BoardToRow, and then walks every
 * day of the item's month to sync per-day norm entries. Each entry is deleted, added or updated.
 * The row helpers end with AcceptChanges, so the ISCHANGE column, not RowState, is what marks a
 * row as edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using ZvitClientInterface.Client;

using PayInterface;
using PayInterface.Envr;

using PayData;

using PayGUI.PayEnv;
using ZvitInterface;
using PayPublishedObjects.Envr;

namespace PayGUI.PayBoard
{
    public class BoardEdit
    {
        public BoardEdit() { }

        /// <summary>
        /// The upper bound is one month after period, minus one day, and the comparison includes
        /// the time part. If period is the 1st at midnight, days 1 to 31 of a 31-day month match,
        /// but a time later than midnight on the last day does not.
        /// </summary>
        public bool DayInPeriod(DateTime period, DateTime day)
        {

            if (day >= period && day <= period.AddMonths(1).AddDays(-1)) return true;

            return false;
        }

        public double GetBoardHour(DataRow rowBoard, DateTime day)
        {
            if (rowBoard == null) return 0;
            string dow;
            // The column name is the day zero-padded to two digits, so day 5 gives D05H and day 17
            // gives D17H.
            if (day.Day < 10)
                dow = "D0" + day.Day.ToString() + "H";
            else
                dow = "D" + day.Day.ToString() + "H";

            // A missing column or a DBNull cell both give 0. The stored value is turned back into
            // text and parsed with the current culture.
            if (rowBoard.Table.Columns.Contains(dow))
            {
                if (rowBoard[dow] != DBNull.Value) return Double.Parse(rowBoard[dow].ToString());
                return 0.0;
            }
            return 0;
        }

        public void SetBoardHour(DataRow rowBoard, DateTime day, double hour)
        {
            if (rowBoard == null) return;
            string dow;
            if (day.Day < 10)
                dow = "D0" + day.Day.ToString() + "H";
            else
                dow = "D" + day.Day.ToString() + "H";

            if (rowBoard.Table.Columns.Contains(dow)) rowBoard[dow] = hour;
            // The edit is flagged in ISCHANGE before AcceptChanges clears the row's pending-change
            // state, so the flag is the only record of the edit.
            if (rowBoard.Table.Columns.Contains("ISCHANGE"))
                rowBoard["ISCHANGE"] = (int)InstanceSetValueEnum.WasEdit;
            
            rowBoard.AcceptChanges();
        }

        public void SaveBoards(List<BoardItem> lstBoard)
        {
            int isExist;
            // The as cast leaves pb null if the provider's object does not implement IPayBoards.
            IPayBoards pb = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
            // The returned environment is not used.
            EnvrManager.Instance().GetEnvr(Globals.CurrentFirm);
            // Collects the keys to delete for one day. It is cleared at the end of every day's
            // pass so keys do not carry over.
            List<NORM_HOUR> lstDelNorm = new List<NORM_HOUR>();
            foreach (BoardItem b in lstBoard)
                if (b.Ischange == (int)InstanceSetValueEnum.WasEdit)
                {
                    pb.UpdBoard(b.Code, b.IdPers, b.Dt_rp, b.IsSum, b.CdVo, b.Graphic, b.IsRecalcMN, b.get_vos(), b.get_hours(),
                             b.FactTime.Days, b.FactTime.Hours, b.FactTime.HandDays, b.FactTime.HandHours, b.GraphicPlan);

                    if (Env.Instance().Unit.ZrpBoard != null)
                        foreach (DataRow rowBoard in Env.Instance().Unit.ZrpBoard.Rows)
                        {
                            // A null CODE becomes 0, and 0 is skipped, so rows without a code are
                            // never overwritten.
                            int c = rowBoard["CODE"] == DBNull.Value ? 0 : int.Parse(rowBoard["CODE"].ToString());
                            if (c == 0 || c != b.Code) continue;
                            BoardToRow(b, rowBoard);
                        }

                    // Covers every calendar day from Dt_rp up to, but not including, the same day
                    // one month later.
                    for (DateTime dt = b.Dt_rp; dt < b.Dt_rp.AddMonths(1); dt = dt.AddDays(1))
                    {
                        Dictionary<NORM_HOUR, BoardByDayItem> lstNorm = b.GetNormHour(dt);
                        if (lstNorm != null)
                        {
                            foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> x in lstNorm)
                                if (x.Value.Dhour == 0 && !x.Value.Handvo)
                                {
                                    // удаляем запись
                                    pb.DelBoardByDay(b.Code, dt, b.DayType(x.Key));
                                    // Keys are removed after the loop ends, because removing them
                                    // from the dictionary during the foreach would invalidate the
                                    // enumerator.
                                    lstDelNorm.Add(x.Key);
                                }
                                else
                                {
                                    // A return of 0 means no record exists. Any other value is
                                    // passed to UpdBoardByDay as the record's key.
                                    isExist = pb.ExistBoardByDay(b.Code, dt, b.DayType(x.Key));
                                    if (isExist == 0) // не существует добавлям
                                         pb.AddBoardByDay(b.Code, dt, b.DayType(x.Key), x.Value.Dhour, x.Value.Handvo);
                                    else
                                        pb.UpdBoardByDay(isExist, x.Value.Dhour, x.Value.Handvo);
                                }

                            foreach (NORM_HOUR nDel in lstDelNorm)
                                lstNorm.Remove(nDel);
                        }

                        lstDelNorm.Clear();
                    }
                }
        }

        private void BoardToRow(BoardItem board, DataRow row)
        {
            int symb;
            // The active VO scheme turns the numeric codes picked below into the symbols shown in
            // the row.
            ScViewItem sc = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.VO);
            if (row.Table.Columns.Contains("ISSUM"))
                row["ISSUM"] = board.IsSum;
            if (row.Table.Columns.Contains("ISRECALCMN"))
                row["ISRECALCMN"] = (board.IsRecalcMN) ? 1 : 0;
            if (row.Table.Columns.Contains("DT_EDIT"))
                row["DT_EDIT"] = DateTime.Now;
            if (row.Table.Columns.Contains("FACTDAYS"))
                row["FACTDAYS"] = board.FactTime.Days;
            if (row.Table.Columns.Contains("FACTHOURS"))
                row["FACTHOURS"] = board.FactTime.Hours;

            // VO and hour cells are written for all 31 days. Symbol cells are written only for
            // days that exist in the board's month.
            for (int i = 1; i <= 31; i++)
            {
                string dow = Env.Instance().Unit.GetNameByDay(i, BOARD_FLD.VO);
                if (row.Table.Columns.Contains(dow))
                    row[dow] = board.get_vo(i);
                dow = Env.Instance().Unit.GetNameByDay(i, BOARD_FLD.HOUR);
                if (row.Table.Columns.Contains(dow))
                    row[dow] = board.get_hour(i);
                dow = Env.Instance().Unit.GetNameByDay(i, BOARD_FLD.SYMBOL);
                if (row.Table.Columns.Contains(dow) && i <= DateTime.DaysInMonth(board.Dt_rp.Year, board.Dt_rp.Month))
                {
                    // The checks run in order: not-work day, then half shift, then no sickness or
                    // absence hours (the day's own VO is used), then unjustified absence (the
                    // item's CdVo is used), and sickness otherwise.
                    if (board.ExistNormHour(new DateTime(board.Dt_rp.Year, board.Dt_rp.Month, i), NORM_HOUR.NOTWORK, true) &&
                        board.GetNormHour((short)i, NORM_HOUR.NOTWORK) == 0)
                        symb = 2;// не включено в отчет - вых, не работает по календарному графику
                    else if (board.ExistNormHour(new DateTime(board.Dt_rp.Year, board.Dt_rp.Month, i), NORM_HOUR.HALFWT, true) &&
                        board.GetNormHour((short)i, NORM_HOUR.HALFWT) == 0)
                        symb = 3;// не включено в отчет - в, половина смены
                    else if (board.GetNormHour((short)i, NORM_HOUR.ONSICK) == 0 &&
                        board.GetNormHour((short)i, NORM_HOUR.UNJUSTABS) == 0)
                        symb = board.get_vo(i);// присутствие - сам символ
                    else if (board.GetNormHour((short)i, NORM_HOUR.UNJUSTABS) != 0)
                        symb = board.CdVo;// прогул - код по классификатору
                    else
                        symb = 4;// болезнь - Б
                    row[dow] = sc.GetSymbol(symb);
                }
            }
            // Once the item is saved and copied, the row is marked unchanged again.
            if (row.Table.Columns.Contains("ISCHANGE"))
                row["ISCHANGE"] = (int)InstanceSetValueEnum.WasNotChange;

            row.AcceptChanges();
        }
    }
}
