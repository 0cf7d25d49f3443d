/*
 * Refreshes the documents behind a register document for one period. The public entry saves the
 * register, shows a dialog of unimported documents that have no code, then runs the document load
 * on a worker thread while the UI thread keeps pumping messages under a wait indicator. A shared
 * parameter object carries the arguments into the thread and a failure flag back out. Only on
 * success is the register saved again and marked actual. When no organisation list is passed, the
 * current firm alone is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
 
namespace EvreTix.Nakl
{
    public class NaklRstMainHelper
    {
        #region CheckAbsentDocFACodes and LoadAbsentDocs and LoadDocsTh
        private static void CheckAbsentDocFACodes(DocNaklRst naklRst, EPeriodType perType, DateTime perDate, List<long> idOrgList = null)
        {
            INakl naklProvider = MELVILIA.Config.MELVILIAEnvironment.GetObject<INakl>();
            List<long> businessIDOrgList;
            if(idOrgList != null)
            {
                businessIDOrgList = idOrgList;
            }
            else
            {
                businessIDOrgList = new List<long>();
                businessIDOrgList.Add(Globals.CurrentFirm);
            }
            DataTable table = naklProvider.GetNoImportedNaklWOCode(businessIDOrgList, Globals.CurrentFirm, perDate, perType, naklRst.CurrentCARDCODE,true);

            // The dialog opens only when the query returns rows; an empty result skips it.
            if(table.Rows.Count <= 0)
                return;
            else
            {
                using(FormFADocsWOCodes fm = new FormFADocsWOCodes(table))
                {
                    fm.ShowDialog();
                }
            }
        }

        public static void LoadAbsentDocs(DocNaklRst naklRst, EPeriodType perType, DateTime perDate,ref bool IsActual, List<long> idOrgList = null)
        {

            IFiscalAcc FA = MELVILIA.Config.MELVILIAEnvironment.GetObject<IFiscalAcc>();           
            // A main row is added when the table is empty, so the save on the next line always has
            // a header row.
            if(naklRst.DS.FJ1201501_MAIN.Rows.Count == 0)
                naklRst.DS.FJ1201501_MAIN.AddFJ1201501_MAINRow(naklRst.DS.FJ1201501_MAIN.NewFJ1201501_MAINRow());
            naklRst.DocSave(naklRst.RstType, perType, perDate);
            CheckAbsentDocFACodes(naklRst, perType, perDate, idOrgList);
            LoadDocsThParams prms = new LoadDocsThParams();
            Thread th = new Thread(LoadDocsTh);
            prms.IdOrg = Globals.CurrentFirm;
            prms.IsOrgJur = Globals.IsCurrFirmJur;
            prms.RstType = naklRst.RstType;
            prms.PerType = perType;
            prms.PerDate = perDate;
            prms.RstCardCode = naklRst.CurrentCARDCODE;
            prms.IdOrgList = idOrgList;
            object waitControlId = Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                th.Start(prms);
                // Join with a 10 ms timeout lets the UI thread process window messages so the wait
                // indicator stays responsive until the worker ends.
                while (!th.Join(10))
                    Application.DoEvents();
                // On failure the second save, the actual marks and the next-action fill are
                // skipped and the caller's IsActual stays as it was, while finally still hides the
                // wait indicator.
                if (prms.Failed)
                    return;
                naklRst.DocSave(naklRst.RstType, perType, perDate);
            }
            finally
            {
                Globals.MainWindow.HideWait(waitControlId);
            }

            FA.MarkVATDocActual(naklRst.CurrentCARDCODE);
            IsActual = true;
            naklRst.IsActual = true;
            naklRst.FillNextActionTab();
        }        
 
        /// <summary>
        /// Runs on the worker thread; any exception is shown in a message box and sets Failed,
        /// which the caller reads after the thread has joined.
        /// </summary>
        private static void LoadDocsTh(object prms)
        {
            try
            {
            LoadDocsThParams thPrms = prms as LoadDocsThParams;
            IFiscalAcc FA = MELVILIA.Config.MELVILIAEnvironment.GetObject<IFiscalAcc>();

            List<long> businessIDOrgList;
            if(thPrms.IdOrgList != null)
            {
                businessIDOrgList = thPrms.IdOrgList;
            }
            else
            {
                businessIDOrgList = new List<long>();
                businessIDOrgList.Add(thPrms.IdOrg);
            }

            FA.LoadAbsentDocs(
                businessIDOrgList,
                thPrms.IdOrg, thPrms.IsOrgJur,
                thPrms.RstType, thPrms.PerType, thPrms.PerDate, thPrms.RstCardCode,true,true);
            }
            catch(Exception exc)
            {
                ((LoadDocsThParams)prms).Failed = true;
                MsgBox.Show(exc.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Fields are written before the thread starts and read after it joins, so no locking is
        /// used.
        /// </summary>
        private class LoadDocsThParams
        {
            public long IdOrg;
            public bool IsOrgJur;
            public NaklGalsaRixType RstType;
            public EPeriodType PerType;
            public DateTime PerDate;
            public long RstCardCode;
            public List<long> IdOrgList;
            public bool Failed;
        }

    }

}
