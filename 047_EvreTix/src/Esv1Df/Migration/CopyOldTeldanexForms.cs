/*
 * Copies the monthly appendix tables of an existing old-format report into a combined report,
 * either an existing one or a new annual one created on the spot. Execute first calls
 * CollectOldInfo, which checks the old report card and builds the list of its child documents that
 * have a new form code. It then asks the user for the target and calls CopyReps, which may call
 * CreateYr first. CopyReps then copies each listed document on a worker thread while the UI keeps
 * responding. The instance fields carry state between these steps, so CollectOldInfo must succeed
 * before CopyReps runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Esv1Df.Migration
{
    internal class CopyOldTeldanexForms
    {
        /// <summary>
        /// One document card: its code, its current form code and the form code it maps to in the
        /// new report.
        /// </summary>
        public class TeldanexDocInfo
        {
            public long CardCode
            {
                get; set;
            }

            public int FormCode
            {
                get; set;
            }

            public int NewFormCode
            {
                get; set;
            }
        }

        /// <summary>
        /// Holds the old report's card code from the constructor; its FormCode is filled in by
        /// CollectOldInfo.
        /// </summary>
        readonly TeldanexDocInfo _OldYr;
        /// <summary>
        /// Child documents to copy, built by CollectOldInfo and read by CopyReps.
        /// </summary>
        List<TeldanexDocInfo> _OldDocs;
        DateTime _OldPerDate;
        /// <summary>
        /// Set to true only after every listed document has been copied without error.
        /// </summary>
        bool _Copied;

        public CopyOldTeldanexForms(long oldYrCode)
        {
            _OldYr = new TeldanexDocInfo
            {
                CardCode = oldYrCode
            };
        }

        public void Execute()
        {
            if (!CollectOldInfo()) return;
            bool newYr;
            Esv1DfRstReportLevel1 rep;
            DateTime perDate;
            using (var frm = new FormCopyOldTeldanex())
            {
                if (frm.ShowDialog(Client.Globals.MainForm) != DialogResult.OK)
                    return;
                newYr = frm.NewYr;
                rep = frm.Rep;
                perDate = frm._PerCombos.PerDate;
            }
            // With no new report requested and nothing picked in the dialog, there is no target,
            // so nothing is copied.
            if (!newYr && rep == null)
            {
                return;
            }
            // A picked report that has no card code yet is handled as a request to create a new
            // one.
            if (!newYr && !rep.CardCode.HasValue)
                newYr = true;
            CopyReps(newYr, perDate, rep);
            if (_Copied)
                MsgBox.Show("Звіт \"Об'єднана звітність ПДФО та ЄСВ\" заповнено даними звіту ЄСВ");
        }

        /// <summary>
        /// Returns false, after showing a message for most failures, when the old card can't be
        /// read or isn't monthly. It also returns false when the form code isn't one of the four
        /// accepted codes or the card has no children. It can still return true with an empty
        /// _OldDocs if no child form maps to a new code.
        /// </summary>
        bool CollectOldInfo()
        {
            var reps = ObjHelper.GetReps;
            Dictionary<string, object> data = reps.GetCardFieldsData(_OldYr.CardCode, new[] { "FORM", "PERDATE", "PERTYPE" });
            if (data == null || !data.Any())
                return false;
            // A PERTYPE of 0 is the only period type accepted; the message shown names it as the
            // monthly period.
            if (System.Convert.ToInt32(data["PERTYPE"]) != 0)
            {
                MsgBox.Show("Перенести можливо тільки форми з періодом місяць!");
                return false;
            }
            _OldYr.FormCode = Convert.ToInt32(data["FORM"]);
            if (_OldYr.FormCode != 16151 &&
                _OldYr.FormCode != 16194 &&
                _OldYr.FormCode != 19738 &&
                _OldYr.FormCode != 19776)
            {
                MsgBox.Show("Перенести можливо тільки форми 12-ї або 13-ї версії!");
                return false;
            }
            _OldPerDate = Convert.ToDateTime(data["PERDATE"]);
            DataTable drep = reps.GetCardCodesByIdParent(_OldYr.CardCode);
            if (drep == null || drep.Rows.Count == 0)
            {
                MsgBox.Show("Відстуні додатки!");
                return false;
            }
            _OldDocs = new List<TeldanexDocInfo>();
            foreach (DataRow r in drep.Rows)
            {
                var teldanexDoc = new TeldanexDocInfo()
                {
                    CardCode = System.Convert.ToInt64(r["CODE"])
                };
                data = reps.GetCardFieldsData(teldanexDoc.CardCode, new[] { "FORM" });
                // A single unreadable child aborts the whole collection, unlike an unmapped child,
                // which is only skipped below.
                if (data == null || !data.Any())
                    return false;
                teldanexDoc.FormCode = Convert.ToInt32(data["FORM"]);
                int? newCode = ConvetFormCodeToNew(teldanexDoc.FormCode);
                if (newCode != null)
                {
                    teldanexDoc.NewFormCode = newCode.Value;
                    _OldDocs.Add(teldanexDoc);
                }
            }
            return true;
        }

        /// <summary>
        /// Checks are tried in order and the first match wins; each returns the current appendix
        /// form code for a monthly period and the firm's legal-entity flag. Returns null for any
        /// other form.
        /// </summary>
        int? ConvetFormCodeToNew(int oldCode)
        {
            if (ContibutionFunc.IsTab6Contribution4(oldCode))
                return (int)Esv1DfFunctions.GetActualDod1FomCode(Client.Globals.IsCurrFirmJur, EPeriodType.Month);
            if (ContibutionFunc.IsTab8Contribution4(oldCode))
                return (int)Esv1DfFunctions.GetActualDod2FomCode(Client.Globals.IsCurrFirmJur, EPeriodType.Month);
            if (ContibutionFunc.IsTab9Contribution4(oldCode))
                return (int)Esv1DfFunctions.GetActualDod3FomCode(Client.Globals.IsCurrFirmJur, EPeriodType.Month);
            if (ContibutionFunc.IsTab5Contribution4(oldCode))
                return (int)Esv1DfFunctions.GetActualDod5FomCode(Client.Globals.IsCurrFirmJur, EPeriodType.Month);
            if (ContibutionFunc.IsTab7Contribution4(oldCode))
                return (int)Esv1DfFunctions.GetActualDod6FomCode(Client.Globals.IsCurrFirmJur, EPeriodType.Month);
            return null;
        }

        void CopyReps(bool newYr, DateTime perDate, Esv1DfRstReportLevel1 rep)
        {
            // One step per document plus one for creating the annual report. If no report is
            // created, that extra step is never reached.
            int maxProgress = _OldDocs.Count + 1;
            int progress = 0;
            _Copied = false;
            var stepProgress = Client.Globals.MainWindow.ShowProgress("Зачекайте...", maxProgress);
            try
            {
                if (newYr)
                {
                    DocFlags newFlags;
                    var newYrCode = CreateYr(perDate, out newFlags);
                    if (newYrCode == null)
                    {
                        MsgBox.Show("Операцію скасовано");
                        return;
                    }
                    rep = new Esv1DfRstReportLevel1
                    {
                        CardCode = newYrCode,
                        RepType = newFlags
                    };
                    Client.Globals.MainWindow.UpdateProgress(stepProgress, maxProgress, ++progress);

                }
                for (int repIndex = 0; repIndex < _OldDocs.Count; repIndex++)
                {
                    // Reports carrying the Analytic flag don't receive Dod2 or Dod3 appendices.
                    // These are skipped but still counted, so the progress bar keeps pace.
                    if ((rep.RepType & DocFlags.Analytic) != 0)
                    {
                        if (Esv1DfFunctions.IsDod2Form(_OldDocs[repIndex].NewFormCode) ||
                            Esv1DfFunctions.IsDod3Form(_OldDocs[repIndex].NewFormCode))
                        {
                            Client.Globals.MainWindow.UpdateProgress(stepProgress, maxProgress, ++progress);
                            continue;
                        }
                    }
                    // The worker can't throw back to this thread, so any exception is stored here
                    // and checked after the join.
                    Exception copyError = null;
                    // The lambda reads repIndex directly; this is sound only because the loop
                    // waits for the thread to finish before repIndex changes.
                    Thread thread = new Thread(() =>
                    {
                        try
                        {
                            MELVILIA.Config.MELVILIAEnvironment.GetObject<IEsv1Df>().CopyOldEsvTable(
                            _OldDocs[repIndex].FormCode, _OldDocs[repIndex].CardCode, 
                            rep.CardCode.Value, perDate, _OldDocs[repIndex].NewFormCode, 
                            Client.Globals.CurrentFirmEDRPOU, Client.Globals.UserID
                        );
                        }
                        catch (Exception ex) { copyError = ex; }
                    });

                    thread.Start();

                    //Wait til thread is done, but allow
                    //user to move the header around, resize, etc.
                    while (!thread.Join(100))
                    {
                        // Pumps UI messages every 100 ms so the window stays responsive while the
                        // copy runs. Re-entrant UI actions can run here too.
                        Application.DoEvents();
                    }
                    if (copyError != null)
                    {
                        MsgBox.Show(copyError.Message);
                        // The first failure stops the remaining copies and leaves _Copied false;
                        // the finally block still hides the progress bar.
                        return;
                    }
                    Client.Globals.MainWindow.UpdateProgress(stepProgress, maxProgress, ++progress);
                }
                _Copied = true;
            }
            finally
            {
                Client.Globals.MainWindow.HideProgress(stepProgress);
            }
        }

        /// <summary>
        /// Returns null, with newFlags left as None, when the user cancels the dialog. Otherwise it
        /// creates the annual document from the dialog's flags and returns its code.
        /// </summary>
        long? CreateYr(DateTime perDate, out DocFlags newFlags)
        {
            newFlags = DocFlags.None;
            using (var frm = new FormEsv1DfAddNewRep())
            {
                if (frm.ShowDialog(Client.Globals.MainForm) != DialogResult.OK)
                    return null;
                newFlags = frm.Flags;
                var yrCode = ObjHelper.GetReps.CreateDocument(new DocCrtParam
                {
                    FormCode = (decimal)Esv1DfFunctions.GetActualYrFomCode(Client.Globals.IsCurrFirmJur, EPeriodType.Month),
                    PerDate = perDate,
                    PerType = EPeriodType.Year,
                    IDOrg = Client.Globals.CurrentFirm,
                    OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                    CtrlSum = -1,
                    CrtUserId = Client.Globals.UserID,
                    Flags = (int)frm.Flags
                });
                using (var docImpl = ObjHelper.GetReps.OpenDocument(yrCode, false))
                {
                    var doc = docImpl.GetDocumentInstance();
                    doc.SetValue("PNUM", frm.Num);
                    // The HZD field is set to 1 only for analytic reports, matching the flag
                    // stored on the document at creation.
                    if ((frm.Flags & DocFlags.Analytic) != 0)
                        doc.SetValue("HZD", 1);
                    // Saves the PNUM and HZD values to the document before the code is handed back
                    // to CopyReps as the copy target.
                    docImpl.SaveDocument(ObjHelper.GetReps);
                }
                return yrCode;
            }
        }
    }
}
