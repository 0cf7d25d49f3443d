/*
 * Checks a list of VAT accounts against the taxpayer register on a BackgroundWorker while the
 * caller waits, then returns the updated account list. Registers packs the inputs into a
 * RegContragentInDpaInfo and starts the worker. bgw_DoWork runs ProcessRegVATRowSrv for mode 0 and
 * then mode 1. bgw_RunWorkerCompleted takes the result back into AccountNDSList and sets the reset
 * event, which releases a caller that is not pumping UI messages.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using ZvitClientInterface;

using System.Collections.Generic;
using ZvitInterface;
using System.Threading;


namespace EvreTix.Doc
{
    public class RegisterContragent
    {
        AccountNDSItemList AccountNDSList;
        int CntRequestAccessible;

        /// <summary>
        /// Starts unsignalled and is set only by bgw_RunWorkerCompleted, so WaitOne in Registers
        /// returns only after the worker has finished.
        /// </summary>
        private ManualResetEvent _ManualResetEvent = new ManualResetEvent(false);

        public RegisterContragent(AccountNDSItemList AccountNDSList, int CntRequestAccessible)
        {
            this.AccountNDSList = AccountNDSList;
            this.CntRequestAccessible = CntRequestAccessible;
            // By default the caller pumps UI messages while waiting, and errors are shown in a
            // message box.
            this.NeedDoAppEvents = true;
        }

        public bool NeedDoAppEvents { get; set; }

        /// <summary>
        /// Blocks until both passes are done; the list it returns is the AccountList of whatever
        /// AccountNDSList the completion handler last stored.
        /// </summary>
        public List<AccountNDSItem> Registers(ref List<AccountNDSItem> lstAll)
        {
            // Реєстр платників податків

            BackgroundWorker progressionWorker = new BackgroundWorker();
            progressionWorker.DoWork += bgw_DoWork;
            progressionWorker.RunWorkerCompleted += bgw_RunWorkerCompleted;

            RegContragentInDpaInfo regContragentInDpaInfo = new RegContragentInDpaInfo();
            regContragentInDpaInfo.CntRequestAccessible = CntRequestAccessible;
            regContragentInDpaInfo.AccountNDSList = AccountNDSList;
            regContragentInDpaInfo.LstAll = lstAll;

            // execute the background process
            _ManualResetEvent.Reset();
            // The event is reset just before this so that a signal left over from an earlier call
            // cannot end the wait at once.
            progressionWorker.RunWorkerAsync(regContragentInDpaInfo);

            if (NeedDoAppEvents)
            {
                while (progressionWorker.IsBusy)
                {
                    // Keep UI messages moving, so the form remains 
                    // responsive during the asynchronous operation.
                    Application.DoEvents();
                }
            }
            else
            {
                _ManualResetEvent.WaitOne();
            }

            return AccountNDSList.AccountList;
        }

        /// <summary>
        /// An error is shown only in interactive mode; otherwise it is dropped and AccountNDSList
        /// stays as it was.
        /// </summary>
        void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // First, handle the case where an exception was thrown. 
            if (e.Error != null && NeedDoAppEvents)
            {
                MsgBox.Show("Під час отримання даних виникла помилка" + Environment.NewLine +
                             e.Error.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (e.Error == null && e.Result != null)
            {
                RegContragentInDpaInfo regContragentInDpaInfo = e.Result as RegContragentInDpaInfo;
                if (regContragentInDpaInfo != null)
                {
                    AccountNDSList = regContragentInDpaInfo.AccountNDSList;
                }
            }

            // Set on every outcome, including errors, so a non-interactive caller is always
            // released.
            _ManualResetEvent.Set();
        }

        void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            RegContragentInDpaInfo regContragentInDpaInfo = e.Argument as RegContragentInDpaInfo;
            if (regContragentInDpaInfo != null)
            {
                // Both passes use the same list and limit, and run in order: mode 0 first, then
                // mode 1.
                ProcessRegVATRowSrv(0, regContragentInDpaInfo.AccountNDSList, regContragentInDpaInfo.CntRequestAccessible, regContragentInDpaInfo.LstAll);
                ProcessRegVATRowSrv(1, regContragentInDpaInfo.AccountNDSList, regContragentInDpaInfo.CntRequestAccessible, regContragentInDpaInfo.LstAll);
                e.Result = regContragentInDpaInfo;
            }
        }//doWork

        void ProcessRegVATRowSrv(int byMonth, AccountNDSItemList accountNDSList, int _cntRequestAccessible, List<AccountNDSItem> lstAll)
        {
            // Реєстр платників податків

            int cntRegVATCheckTotal = 0;
            // Holds the total from before the current batch, so SetRowsActual gets the offset
            // where this batch starts; it is updated only after that call.
            int cntAvailableRowsTotal = cntRegVATCheckTotal;
            while (true)
            {
                List<ZvitInterface.RegisterContragentInDPA.RegVATReqRow> regVATReqRowList = accountNDSList.GetRegVATReqRow(byMonth,
                    _cntRequestAccessible, ref cntRegVATCheckTotal);
                // GetRegVATReqRow advances the total through ref, so the loop ends when it has no
                // more rows to hand out.
                if (regVATReqRowList == null || regVATReqRowList.Count == 0)
                {
                    break;
                }

                ZvitInterface.RegisterContragentInDPA.RegVATActualRow[] regVATRows = ObjHelper.GetReps.RegVATCheck(Client.Globals.UserID,
                    regVATReqRowList);

                accountNDSList.SetRowsActual(regVATRows, _cntRequestAccessible, cntAvailableRowsTotal, ref lstAll);
                cntAvailableRowsTotal = cntRegVATCheckTotal;
            }
        }
    }//RegisterContragent

    /// <summary>
    /// Carries the worker's input to bgw_DoWork and is returned as its result.
    /// </summary>
    public class RegContragentInDpaInfo
    {
        public AccountNDSItemList AccountNDSList { get; set; }
        public int CntRequestAccessible { get; set; }
        public List<AccountNDSItem> LstAll { get; set; }
    }//RegContragentInDpaInfo
}//namespace EvreTix.Doc
