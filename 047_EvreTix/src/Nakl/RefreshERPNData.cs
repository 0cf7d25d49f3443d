/*
 * Refreshes ERPN data for the current firm after the user picks a date range in
 * FormRefreshERPNData. RefreshData shows the dialog and then runs bgw_DoWork on a BackgroundWorker
 * behind a wait window. It keeps the UI thread pumping messages until the worker is no longer
 * busy. The worker runs two passes, each with its own comma-separated list of numbers. Each pass
 * pulls rows page by page from GetERPNDataToRefresh and feeds every row's DATAFILE and CARDCODE to
 * NaklMailFilterHelper.FillSendDPADate. bgw_RunWorkerCompleted reports either the exception raised
 * inside the worker or the result string it set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitShared.Helpers;

namespace EvreTix.Nakl
{
    /// <summary>
    /// Класс для обновления данных ЕРПН
    /// </summary>
    public class RefreshERPNData
    {
        /// <summary>
        /// Passed unchanged to every GetERPNDataToRefresh call, together with the increasing
        /// fetchLoopRowNum.
        /// </summary>
        private readonly int fetchRowsCnt = 100;
        /// <summary>
        /// Entry point that needs no instance from the caller.
        /// </summary>
        public static void Run()
        {
            RefreshERPNData obj = new RefreshERPNData();
            obj.RefreshData();
        }

        public void RefreshData()
        {
            DateTime? dtFrom = null;
            DateTime? dtTo = null;
            // Nothing runs when the dialog is cancelled.
            if (FormRefreshERPNData.CallFormRefreshERPNData(ref dtFrom, ref dtTo))
            {
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);

                object frm = null;
                try
                {
                    // The wait object is kept in frm so the finally block can hide it. The null
                    // check there covers ShowWait throwing before frm is assigned.
                    frm = Globals.MainWindow.ShowWait("Зачекайте...");
                    (frm as UserControl).Refresh();

                    // bgw_DoWork reads this array back by position: index 0 is the start date and
                    // index 1 is the end date.
                    object[] arguments = new object[]
                    {
                        dtFrom, dtTo
                    };

                    bgw.RunWorkerAsync(arguments);

                    // RefreshData does not return until the worker stops. Application.DoEvents
                    // keeps the window and the wait indicator responsive during that time.
                    while (bgw.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
                finally
                {
                    if (frm != null)
                        Globals.MainWindow.HideWait(frm);
                }

            }
        }

        /// <summary>
        /// Runs through the UI message loop. An exception thrown in bgw_DoWork, such as a failed
        /// cast of a row field, arrives here as e.Error, and its message is shown instead of the
        /// result.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MsgBox.Show("Під час оновлення даних виникла помилка" + Environment.NewLine + e.Error.Message
                                    , MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Shows whichever message bgw_DoWork stored, for success or for a malformed argument.
            if (e.Result != null)
            {
                MsgBox.Show(e.Result.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Асинхронный поток для обновления
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime? dtFrom = null;
            DateTime? dtTo = null;

            object[] arguments = e.Argument as object[];
            // RefreshData always passes this two-element array, so the failure message is reached
            // only if the argument changes shape. After an OK dialog an empty date is null.
            if (arguments != null && arguments.Length == 2)
            {
                // Each date is either a DateTime or null. A null date is passed to
                // GetERPNDataToRefresh as null.
                dtFrom = arguments[0] as DateTime?;
                dtTo = arguments[1] as DateTime?;

                // Builds the first list as "2655, 6728, …, 25204". A separator goes between
                // numbers only, so the string has no trailing comma.
                StringBuilder sbLettersLists = new StringBuilder();
                sbLettersLists.Append(2655);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(6728);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(7556);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(10714);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(11306);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(11518);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(12860);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(14025);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(16271);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(19580);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(20097);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(21340);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(23005);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(23811);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(24868);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(25201);
                sbLettersLists.Append(", ");

                sbLettersLists.Append(7059);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(7622);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(10725);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(11327);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(11530);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(12943);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(14027);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(16325);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(19583);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(20100);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(21343);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(23011);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(23814);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(24871);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(25204);

                // The page counter starts at 1 for each pass and goes up by one after every
                // non-empty table. With 250 matching rows and fetchRowsCnt = 100, the calls would
                // use 1, 2, 3 and then 4, and the empty fourth table ends the loop.
                int fetchLoopRowNum = 1;
                while (true)
                {
                    string selectQuery = sbLettersLists.ToString();
                    DataTable dt = ObjHelper.GetNakl.GetERPNDataToRefresh(selectQuery, dtFrom, dtTo, Globals.CurrentFirm, fetchRowsCnt, fetchLoopRowNum);
                    // An empty table is the only exit from this loop.
                    if (dt.Rows.Count <= 0)
                        break;

                    foreach (DataRow dr in dt.Rows)
                    {
                        // DATAFILE is cast directly to byte[] and CARDCODE is converted to Int64.
                        // A DBNull in either field throws, which ends the whole refresh with an
                        // error.
                        NaklMailFilterHelper.FillSendDPADate((byte[])(dr["DATAFILE"]), Convert.ToInt64(dr["CARDCODE"]), null);
                    }

                    fetchLoopRowNum++;
                }

                // Clears the builder so the second list does not get appended to the first one.
                sbLettersLists.Length = 0;
                sbLettersLists.Append(2656);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(6729);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(7592);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(10716);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(11310);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(11519);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(12867);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(14026);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(16284);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(19582);
                sbLettersLists.Append(", ");

                sbLettersLists.Append(7060);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(7623);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(10727);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(11329);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(11531);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(12945);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(14028);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(16327);
                sbLettersLists.Append(", ");
                sbLettersLists.Append(19585);

                // The counter is reset because the second pass pages through a different result
                // set from the start.
                fetchLoopRowNum = 1;
                while (true)
                {
                    string selectQuery = sbLettersLists.ToString();
                    DataTable dt = ObjHelper.GetNakl.GetERPNDataToRefresh(selectQuery, dtFrom, dtTo, Globals.CurrentFirm, fetchRowsCnt, fetchLoopRowNum);
                    if (dt.Rows.Count <= 0)
                        break;

                    foreach (DataRow dr in dt.Rows)
                    {
                        NaklMailFilterHelper.FillSendDPADate((byte[])(dr["DATAFILE"]), Convert.ToInt64(dr["CARDCODE"]), null);
                    }

                    fetchLoopRowNum++;
                }


                // Set only after both passes run without an exception. An exception skips this
                // line and surfaces as e.Error instead.
                e.Result = "Дані оновлено успішно.";
            }
            else
            {
                // Reached only when the worker argument is not a two-element object array.
                e.Result = "Не вдалося оновити дані.";
            }
        }
    }
}
