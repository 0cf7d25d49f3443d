/*
 * A base user control that gives derived exchange screens shared helpers. It holds a static table
 * of captions for status filters and a way to repaint a toolbar combo box's drop-down through
 * reflection. It also runs an ERP export of a batch of documents, which shows a wait window,
 * exports each id, records a status for those that succeed and ends with a single summary message.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared.Resource;

namespace EvreTix.Nakl.Exchange
{
    public class NaklExchgBase : UserControl
    {
        /// <summary>
        /// Holds a plural and a singular caption for one status filter; NotUsed starts false.
        /// </summary>
        public class RstFilterItem
        {
            public bool NotUsed;
            public string Caption;
            public string CaptionOne;

            public RstFilterItem(string capt, string captOne)
            {
                Caption = capt;
                CaptionOne = captOne;
                NotUsed = false;
            }
        }
        public class NaklRstFilters : Dictionary<NaklStatus, RstFilterItem> { }
        /// <summary>
        /// The table is static, so every derived control shares these same item objects, and a
        /// change to an item's NotUsed is seen by all of them. STATUS_MODIFIED has an empty
        /// singular caption, and STATUS_OPRIHODTF reuses the RstNavOne8 singular caption.
        /// </summary>
        protected static NaklRstFilters OUT_RST_FILTER = new NaklRstFilters
        {
            [NaklStatus.STATUS_MODIFIED]  = new RstFilterItem(GalsaRix.RstNav1, string.Empty),    
            [NaklStatus.STATUS_ACCEPTED]  = new RstFilterItem(GalsaRix.RstNav2, GalsaRix.RstNavOne2),
            [NaklStatus.STATUS_SENTOUT]   = new RstFilterItem(GalsaRix.RstNav3, GalsaRix.RstNavOne3),
            [NaklStatus.STATUS_ACCEPTEDTF]= new RstFilterItem(GalsaRix.RstNav4, GalsaRix.RstNavOne4),
            [NaklStatus.STATUS_OPRIH]     = new RstFilterItem(GalsaRix.RstNav6, GalsaRix.RstNavOne6),
            [NaklStatus.STATUS_OPRIHTF]   = new RstFilterItem(GalsaRix.RstNav7, GalsaRix.RstNavOne7),
            [NaklStatus.STATUS_OPRIHOD]   = new RstFilterItem(GalsaRix.RstNav8, GalsaRix.RstNavOne8),
            [NaklStatus.STATUS_OPRIHODTF] = new RstFilterItem(GalsaRix.RstNav9, GalsaRix.RstNavOne8),
            //внутренние документы
            [NaklStatus.STATUS_INT_SENTINT] = new RstFilterItem(GalsaRix.RstNav17, GalsaRix.RstNavOne17),
            //доверенности
            [NaklStatus.STATUS_DOV_SENT]  = new RstFilterItem(GalsaRix.RstNav11, GalsaRix.RstNavOne11), 
            [NaklStatus.STATUS_DOV_ACCEPT]= new RstFilterItem(GalsaRix.RstNav14, GalsaRix.RstNavOne14), 
            [NaklStatus.STATUS_DOV_CANCEL]= new RstFilterItem(GalsaRix.RstNav13, GalsaRix.RstNavOne13), 
        };
        /// <summary>
        /// Reads the value list's non-public instance "DropDown" property by reflection. If the
        /// tool, the property or a Control value is missing, it silently does nothing. Invalidate
        /// followed by Update forces an immediate repaint rather than a queued one.
        /// </summary>
        protected static void RepaintToolDropDown(string toolName)
        {
            var ctl = Client.Globals.MainWindow.GetComboBoxToolByName(toolName);
            if (ctl != null)
            {
                var pi = ctl.ValueList.GetType().GetProperty("DropDown", BindingFlags.NonPublic | BindingFlags.Instance);
                if (pi != null)
                {
                    var drop = pi.GetValue(ctl.ValueList, null) as Control;
                    if (drop != null)
                    {
                        drop.Invalidate();
                        drop.Update();
                    }
                }
            }
        }
        /// <summary>
        /// Passes a null status, so documents are exported without any status or exchange state
        /// being saved.
        /// </summary>
        protected void ExportERP(long[] codes)
        {
            ExportERP(codes, null);
        }
        /// <summary>
        /// Does nothing when codes is null or empty, when export is unavailable, or when the add-in
        /// check fails.
        /// </summary>
        public static void ExportERP(long[] codes, DocSendStt? stt)
        {
            if (codes != null && codes.Length != 0 && ZvitClientInterface.ExportERP.Available)
            {
                if (!ERPHelper.CheckISPROAddins()) return;

                bool okSt = true;
                object obj = null;
                try
                {
                    obj = Client.Globals.MainWindow.ShowWait(NaklResource.ExpWait);
                    // Lets the wait window paint before the blocking export loop begins.
                    Application.DoEvents();
                    int rc;
                    ZvitClientInterface.ExportERP.Start();
                    IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                    foreach (long id in codes)
                    {
                        rc = ZvitClientInterface.ExportERP.ExportDoc(ERPExport.Nakl, id);
                        // An rc of 0 counts as success. Only then, and only when a status was
                        // given, are the document status and the Sent exchange state saved.
                        if (rc == 0 && stt != null)
                        {
                            reps.SaveDocSTT(id, (int)stt.Value);
                            reps.SaveExchangeStatus(ExchangeStatus.Sent, id);
                        }
                        // A failure does not stop the loop, so the remaining ids are still
                        // exported. For example, with codes {5, 7} where 7 fails, 5 gets its
                        // status saved and the error message is shown.
                        if (rc != 0)
                            okSt = false;
                    }
                }
                finally
                {
                    // Runs even if an export throws, so the wait window is closed and the export
                    // session ended.
                    Client.Globals.MainWindow.HideWait(obj);
                    ZvitClientInterface.ExportERP.End();
                }
                if (okSt)
                    MsgBox.Show(NaklResource.ExportOk, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MsgBox.Show(NaklResource.ExpErr, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
    }
}
