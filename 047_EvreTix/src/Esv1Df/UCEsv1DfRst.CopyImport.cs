/*
 * Provides the import, copy, encrypted-export and DBF-import actions of the register control, each
 * working on the report tree bound through bsRst. Import takes a snapshot of the level-1 reports,
 * runs the document import and refreshes. It then compares the lists by CardCode and warns when a
 * newly appeared report holds too many annexes of one kind. Copy and CopySelectedDod ask for the
 * target period in a dialog, then copy documents on a worker thread while the UI thread keeps
 * pumping messages. Each copied document passes through SetDocCopyData, which normalises its form
 * code and fields and saves it. ImportDBF collects the chosen DBF paths with AddDfbFile, moves
 * them to the server and hands them to the server-side importer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using ZvitInterface.ExeCryptor;
using Infragistics.Win.UltraWinListView;

namespace EvreTix.Esv1Df
{
    public partial class UCEsv1DfRst : UserControl, ITabUserControl2, Doc.DocProps.ITabPropsDocEditAdapter
    {
        #region ActionHandlers...
        private void Import()
        {
            // The third argument is passed as true here but is omitted in ImportDBF; without
            // subsystem access nothing is imported and no refresh happens.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(
                ZvitInterface.SubSystems.Esv1Df, ZvitInterface.Adm.SettingsType.AdmEsv1DfOpen, true))
                return;

            // Takes a snapshot of the level-1 reports before importing; a DataSource that is null
            // or of another type counts as an empty list, so every report found afterwards is
            // treated as new.
            List<ZvitInterface.Esv1DfRstReportLevel1> prevReps = bsRst.DataSource as List<ZvitInterface.Esv1DfRstReportLevel1>;
            if (prevReps == null)
                prevReps = new List<ZvitInterface.Esv1DfRstReportLevel1>();

            EvreTix.Doc.DocManager.ImportDocumentList(Doc.ImportKind.XmlPckZvbZdi);
            RefreshView();


            // Read again after RefreshView; the loop below compares this list against the snapshot
            // to find reports that appeared through the import.
            List<ZvitInterface.Esv1DfRstReportLevel1> resultReps = bsRst.DataSource as List<ZvitInterface.Esv1DfRstReportLevel1>;
            if (resultReps == null)
                resultReps = new List<ZvitInterface.Esv1DfRstReportLevel1>();

            foreach (var r in resultReps)
            {
                bool wasRep = false;
                // Matching is by CardCode only, and a report with a null CardCode never matches,
                // so it is always treated as new.
                foreach (var pr in prevReps)
                    if (r.CardCode != null && r.CardCode == pr.CardCode)
                    {
                        wasRep = true;
                        break;
                    }

                // Only new level-1 reports with children are checked; reports that existed before
                // the import are left alone even if the import added annexes to them.
                if (!wasRep && r.ChildReps != null)
                {
                    // One counter per annex kind; each counts child documents that have a card
                    // code, summed over all level-2 reports of that kind under this level-1
                    // report.
                    int nDod1 = 0, nDod2 = 0, nDod3 = 0, nDod4 = 0, nDod5 = 0, nDod6 = 0;

                    foreach(ZvitInterface.Esv1DfRstReportLevel2 r2 in r.ChildReps)
                    {
                        // The else-if chain gives each level-2 report to the first annex kind
                        // whose check accepts its form code; a form code that matches none is not
                        // counted.
                        if (ZvitInterface.Esv1DfFunctions.IsDod1Form(r2.FormCode))
                            nDod1 += r2.ChildReps?.Count(x => x.CardCode != null) ?? 0;
                        else
                        if (ZvitInterface.Esv1DfFunctions.IsDod2Form(r2.FormCode))
                            nDod2 += r2.ChildReps?.Count(x => x.CardCode != null) ?? 0;
                        else
                        if (ZvitInterface.Esv1DfFunctions.IsDod3Form(r2.FormCode))
                            nDod3 += r2.ChildReps?.Count(x => x.CardCode != null) ?? 0;
                        else
                        if (ZvitInterface.Esv1DfFunctions.IsDod4Form(r2.FormCode))
                            nDod4 += r2.ChildReps?.Count(x => x.CardCode != null) ?? 0;
                        else
                        if (ZvitInterface.Esv1DfFunctions.IsDod5Form(r2.FormCode))
                            nDod5 += r2.CardCode != null ? 1 : 0;
                        else
                        if(ZvitInterface.Esv1DfFunctions.IsDod6Form(r2.FormCode))
                            nDod6 += r2.ChildReps?.Count(x => x.CardCode != null) ?? 0;
                    }

                    // Collects the current monthly form code of each annex kind whose count is
                    // over its limit, e.g. four Dod1 children with card codes give nDod1 = 4 > 3,
                    // so the Dod1 code is added.
                    List<ZvitInterface.WellKnownFormCodes> formCodes = new List<ZvitInterface.WellKnownFormCodes>();
                    
                    if (nDod1 > 3)
                        formCodes.Add( ZvitInterface.Esv1DfFunctions.GetActualDod1FomCode(
                            ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                            ZvitInterface.EPeriodType.Month)
                            );
                
                    if (nDod2 > 3)
                        formCodes.Add(ZvitInterface.Esv1DfFunctions.GetActualDod2FomCode(
                            ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                            ZvitInterface.EPeriodType.Month)
                    );
                    
                    if (nDod3 > 3)
                        formCodes.Add(ZvitInterface.Esv1DfFunctions.GetActualDod3FomCode(
                            ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                            ZvitInterface.EPeriodType.Month)
                            );
                    
                    if (nDod4 > 3)
                        formCodes.Add(ZvitInterface.Esv1DfFunctions.GetActualDod4FomCode(
                            ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                            ZvitInterface.EPeriodType.Month)
                        );
                    
                    if (nDod5 > 1)
                        formCodes.Add(ZvitInterface.Esv1DfFunctions.GetActualDod5FomCode(
                            ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                            ZvitInterface.EPeriodType.Month)
                            );

                    if (nDod6 > 3)
                        formCodes.Add(ZvitInterface.Esv1DfFunctions.GetActualDod6FomCode(
                            ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                            ZvitInterface.EPeriodType.Month)
                            );

                    // Joins the collected codes with ", ", e.g. two codes A and B give "A, B"; an
                    // empty list leaves str empty and no warning is shown.
                    string str = string.Empty;
                    formCodes.ForEach(c => {
                            if (!string.IsNullOrEmpty(str))
                                str += ", ";
                            str += c.ToString();
                    });
                    if (!string.IsNullOrEmpty(str))
                    {
                        ZvitClientInterface.MsgBox.Show($"Увага! Проімпортовано документи {str} " +
                            "з однаковими кодами більше, ніж допустимо в одній пачці. Переконайтесь у вірності операції");
                        // Stops at the first report that triggers the warning, so one import shows
                        // at most one message.
                        break;
                    }
                }
            }
        }

        private void Copy()
        {
            ZvitInterface.Esv1DfRstReportLevel1 lev1Rep = FindCurrentLev1();
            ZvitInterface.Esv1DfRstReport yrRep = FindCurrentYr();
            // Copying needs both a selected level-1 report and a year report that already has a
            // card code.
            if (lev1Rep == null || yrRep == null || (yrRep.CardCode == null))
                return;

            if (CheckBlocking(lev1Rep, true))
                return;

            ZvitInterface.Esv1DfRstReport crrRep = FindCurrentRep();

            if (crrRep == null)
                return;

            // When the selection is an annex rather than the year report, only that annex is
            // copied, through its own dialog.
            if (!ZvitInterface.Esv1DfFunctions.IsYrForm(crrRep.FormCode))
            {
                CopySelectedDod(crrRep);
                RefreshView();
                return;
            }

            object waitScreen = null;

            ZvitInterface.DocFlags flags;
            DateTime perDate;
            long? num;
            // The wait screen is shown before the modal dialog and hidden in the finally block, so
            // it also goes away when the dialog is cancelled.
            using (var frm = new FormEsv1DfCopyRep(_PerCombos.PerDate, _PerCombos.PerType))
                try
                {
                    System.Windows.Forms.Application.DoEvents();
                    waitScreen = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitScreen();
                    if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        return;

                    // Flags, number and period are read into locals while the dialog is still
                    // alive; the worker thread captures these locals, not the form.
                    flags = frm.Flags;
                    num = frm.Num;
                    perDate = frm.PerDate;
                }
                finally
                {
                    if (waitScreen != null)
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitScreen);
                }

            // The report list is gathered on the UI thread before the worker starts; the worker
            // only iterates it.
            List<ZvitInterface.Esv1DfRstReport> reports = GetAllReports(lev1Rep);

            // The copy runs on a background thread while the UI thread pumps messages, which keeps
            // the window painting during a long copy. Exceptions are caught inside the thread and
            // shown after the join in place of the success message.
            Exception error = null;
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    ZvitInterface.IReps reps = ZvitInterface.ObjHelper.GetReps;
                    ZvitInterface.ZDocumentImplData implData;
                    ZvitInterface.IEsv1Df df = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IEsv1Df>();

                    // With YrCopyZero a new empty year document is created with the current
                    // monthly year form code and then opened; otherwise the existing year document
                    // is copied into the chosen period.
                    if ((flags & ZvitInterface.DocFlags.YrCopyZero) != 0)
                    {
                        long dbl = ZvitInterface.ObjHelper.GetReps.CreateDocument(
                            new ZvitInterface.DocCrtParam
                            {
                                FormCode = (long)ZvitInterface.Esv1DfFunctions.GetActualYrFomCode(
                            ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                            ZvitInterface.EPeriodType.Month),
                            PerDate = perDate,
                                PerType = _PerCombos.PerType,
                                IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm,
                                OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU,
                                CtrlSum = -1,
                                CrtUserId = ZvitClientInterface.Client.Globals.UserID,
                                Flags =(int)flags
                            });

                        implData = reps.OpenDocument(dbl, false);
                    }
                    else
                        implData = reps.CopyDocument(yrRep.CardCode.Value, ZvitClientInterface.Client.Globals.CurrentFirm, perDate, _PerCombos.PerType);

                    // A null result or missing card data means no year document exists to hang
                    // children on, so the whole child loop is skipped and only the success message
                    // follows.
                    if (implData?.FCardData != null)
                    {
                        SetDocCopyData(implData, flags, num, _PerCombos.PerType);

                        // The new card code and its consolidation status are read before Dispose,
                        // because every copied child below is linked to this code and given this
                        // status.
                        long newYrCode = implData.FCardCode;
                        int yrFormcode = implData.FormCode;
                        ZvitInterface.ConsolidateStatus newStatus = reps.GetDocConsStatus(newYrCode);
                        implData.Dispose();
                        // The form code read from the document is replaced by the current monthly
                        // year form code, which FillYr receives at the end.
                        yrFormcode = (int)ZvitInterface.Esv1DfFunctions.GetActualYrFomCode(
                            ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                            ZvitInterface.EPeriodType.Month);


                        foreach (ZvitInterface.Esv1DfRstReport r in reports)
                        {
                            // The year report is skipped here because it was already copied above.
                            if (r.CardCode != yrRep.CardCode)
                            {
                                // Without YrCopyZero every child is copied; with it only annexes
                                // 1, 5 and 6 are copied, which matches the rule in CopySelectedDod
                                // that annexes 2 to 4 cannot go into such a report.
                                if ((flags & ZvitInterface.DocFlags.YrCopyZero) == 0
                                    || ZvitInterface.Esv1DfFunctions.IsDod1Form(r.FormCode)
                                    || ZvitInterface.Esv1DfFunctions.IsDod5Form(r.FormCode)
                                    || ZvitInterface.Esv1DfFunctions.IsDod6Form(r.FormCode)
                                    )
                                {
                                    implData = reps.CopyDocument(r.CardCode.Value,
                                       ZvitClientInterface.Client.Globals.CurrentFirm, perDate, _PerCombos.PerType);


                                    if (implData?.FCardData != null)
                                    {
                                        SetDocCopyData(implData, flags, num, _PerCombos.PerType);
                                        // Each copied child is made a child of the new year
                                        // document and takes that document's consolidation status.
                                        reps.SaveDocParent(implData.FCardCode, newYrCode);
                                        reps.SaveConsStatus(newStatus, implData.FCardCode);
                                        implData.FormCode = (int)ZvitInterface.Esv1DfFunctions.GetActualFormCode(implData.FormCode, ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZvitInterface.EPeriodType.Month);

                                        implData.Dispose();
                                        // ResetOznValue runs when no flags are set or when bit 16
                                        // of the flags is set.
                                        if (((int)flags == 0) || (((int)flags & 16) != 0))
                                            df.ResetOznValue(implData.FCardCode, implData.FormCode);
                                    }
                                }
                            }
                        }

                        // For an empty year copy, the year document is filled after its children
                        // are attached, passing the year form code from above.
                        if ((flags & ZvitInterface.DocFlags.YrCopyZero) != 0)
                            df.FillYr(newYrCode, yrFormcode, false, false);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));

            object waitData = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                thread.Start();
                while (!thread.Join(100))
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitData);
            }

            // A worker exception replaces the success message; the success text names the target
            // period.
            if (error != null)
                ZvitClientInterface.MsgBox.Show("Помилка: " + error.Message);
            else
                ZvitClientInterface.MsgBox.Show(
                    string.Format(EvreTix.Properties.MonthPers.CopiedDoc,
                    ZvitInterface.PeriodInfo.GetPeriodAnsiName(perDate, _PerCombos.PerType, true)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Refreshes whether or not the copy succeeded, so documents created before a failure
            // still appear.
            RefreshView();
        }

        /// <summary>
        /// Copies one annex into the chosen year report of another period, or into a newly created
        /// one; the parameter is the current report, not necessarily a year report.
        /// </summary>
        private void CopySelectedDod(ZvitInterface.Esv1DfRstReport yrRep)
        {
            // A form that is not the current form is not copied.
            if (!CheckActualForm(yrRep.FormCode))
                return;

            bool newYr;
            ZvitInterface.Esv1DfRstReportLevel1 rep;
            long parentCode;
            DateTime perDate;
            ZvitInterface.DocFlags newFlags;
            ZvitInterface.EPeriodType perType = _PerCombos.PerType;

            // The dialog returns the target year report or a request for a new one, plus a period
            // that can differ from the control's own period combos.
            var frm = new Esv1Df.Migration.FormCopyOldTeldanex(yrRep, null);
            try
            {
                object waitScreen = null;
                try
                {
                    System.Windows.Forms.Application.DoEvents();
                    waitScreen = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitScreen();
                    if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        return;
                }
                finally
                {
                    if (waitScreen != null)
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitScreen);
                }

                // Values are read from the form before the finally block disposes it.
                newYr = frm.NewYr;
                rep = frm.Rep;
                perDate = frm._PerCombos.PerDate;
                perType = frm._PerCombos.PerType;
            }
            finally
            {
                frm.Dispose();
            }

            if (newYr)
            {
                // CreateYr makes a new target year report and returns its card code; a null result
                // aborts the copy.
                var yrCode = CreateYr(perDate, yrRep.FormCode, true, out newFlags, perType);

                if (yrCode == null)
                    return;

                parentCode = yrCode.Value;
            }
            else
            {
                parentCode = rep.CardCode.Value;
                // An existing target passes its report type on as the flags; a missing type counts
                // as no flags.
                newFlags = rep.RepType.GetValueOrDefault();
            }

            // A target marked YrCopyZero cannot take annexes 2, 3 or 4; the user is told and
            // nothing is copied.
            if ((newFlags & ZvitInterface.DocFlags.YrCopyZero) != 0)
            {
                if (ZvitInterface.Esv1DfFunctions.IsDod2Form(yrRep.FormCode) || ZvitInterface.Esv1DfFunctions.IsDod3Form(yrRep.FormCode)
                    || ZvitInterface.Esv1DfFunctions.IsDod4Form(yrRep.FormCode))
                {
                    ZvitClientInterface.MsgBox.Show("Копіювання додатків 2, 3 та 4 у довідковий звіт неможливо");
                    return;
                }
            }

            Exception error = null;
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    ZvitInterface.IReps reps = ZvitInterface.ObjHelper.GetReps;
                    // The parent's consolidation status is read first so the copy can take the
                    // same status.
                    ZvitInterface.ConsolidateStatus status = reps.GetDocConsStatus(parentCode);
                    ZvitInterface.ZDocumentImplData implData = reps.CopyDocument(yrRep.CardCode.Value,
                                   ZvitClientInterface.Client.Globals.CurrentFirm, perDate, perType);

                    if (implData?.FCardData != null)
                    {
                        // No number is passed because the copied document is an annex; PNUM is set
                        // only on year forms.
                        SetDocCopyData(implData, newFlags, null, perType);
                        reps.SaveDocParent(implData.FCardCode, parentCode);
                        reps.SaveConsStatus(status, implData.FCardCode);

                        // Marks are reset when the target has no flags or when the saved copy
                        // carries YrCopyZero in its FLAGS.
                        if ((newFlags == 0) || ((implData.FCardData.FLAGS & (int)ZvitInterface.DocFlags.YrCopyZero) != 0))
                            MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IEsv1Df>().ResetOznValue(implData.FCardCode, implData.FormCode);

                        implData.Dispose();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));

            object waitData = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                thread.Start();
                while (!thread.Join(100))
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitData);
            }
            // Only errors are reported here; the refresh after success is done by Copy.
            if (error != null)
                ZvitClientInterface.MsgBox.Show("Помилка: " + error.Message);
        }

        /// <summary>
        /// Prepares a freshly copied or created document for the target period, then saves it and
        /// writes its card data, in the order below.
        /// </summary>
        private void SetDocCopyData(ZvitInterface.ZDocumentImplData doc, ZvitInterface.DocFlags docFlags, long? pNum, ZvitInterface.EPeriodType perType = ZvitInterface.EPeriodType.Month)
        {

            // Maps the form code to the version current for the firm's kind and the period type,
            // so a copy of an older form lands on the current form.
            doc.FormCode = ZvitInterface.Esv1DfFunctions.GetActualFormCode(doc.FormCode, ZvitClientInterface.Client.Globals.IsCurrFirmJur, perType);
            MELVILIA.Document.VisualDocument doci = doc.GetDocumentInstance();

            // HZD is written only when the form defines it: 1 for an empty (YrCopyZero) copy, 0
            // otherwise.
            if (doci.GetPropertyInfo("HZD") != null)
            {
                if ((docFlags & ZvitInterface.DocFlags.YrCopyZero) != 0)
                    doci.SetValue("HZD", 1);
                else
                    doci.SetValue("HZD", 0);
            }

            // For ForChangeED or ForChangeRP copies, annex 2 and annex 3 lose the listed column
            // and sum fields; other forms keep all values.
            if ((docFlags & ZvitInterface.DocFlags.ForChangeED) != 0 ||
                (docFlags & ZvitInterface.DocFlags.ForChangeRP) != 0)
            {
                if (ZvitInterface.Esv1DfFunctions.IsDod2Form(doc.FormCode))
                {
                    doci.SetValue("COL1_0", null);
                    doci.SetValue("COL2_0", null);
                    doci.SetValue("COL3_0", null);
                    doci.SetValue("COL4_0", null);
                    doci.SetValue("COL6_1", null);

                    doci.SetValue("SUM1_0", null);
                    doci.SetValue("SUM2_0", null);
                    doci.SetValue("SUM3_0", null);
                    doci.SetValue("SUM4_0", null);

                    doci.SetValue("SUM1_1", null);
                    doci.SetValue("SUM2_1", null);
                    doci.SetValue("SUM3_1", null);
                    doci.SetValue("SUM4_1", null);

                    doci.SetValue("SUM5_0", null);
                    doci.SetValue("SUM5_1", null);
                    doci.SetValue("SUM5_2", null);
                }
                else
                if (ZvitInterface.Esv1DfFunctions.IsDod3Form(doc.FormCode))
                {
                    doci.SetValue("COL1_0", null);
                    doci.SetValue("SUM1_0", null);
                    doci.SetValue("SUM1_1", null);
                }
            }

            // Only year forms get the number chosen in the dialog; a null number clears it.
            if (ZvitInterface.Esv1DfFunctions.IsYrForm(doc.FormCode))
                doci.SetValue("PNUM", pNum);

            // For monthly periods PNUM1 is cleared when the form has it.
            if (perType == ZvitInterface.EPeriodType.Month &&
                doci.GetPropertyInfo("PNUM1") != null)
                doci.SetValue("PNUM1", null);

            // The new flags are stored on the document before it is saved.
            doc.NewFlags = (int)docFlags;

            // The current user becomes the creator; after saving, the card's creator and modifier
            // users and its form code are also written through the repository by card code.
            doc.FCardData.CRTUSER = (int)ZvitClientInterface.Client.Globals.UserID;
            doc.SaveDocument(ZvitInterface.ObjHelper.GetReps);
            ZvitInterface.ObjHelper.GetReps.UpdateCardCRTMODUSER(doc.FCardCode, ZvitClientInterface.Client.Globals.UserID);

            ZvitInterface.ObjHelper.GetReps.SetDocFormCode(doc.FCardCode, doc.FormCode);

            // Raises the copy event for the new card once it is fully saved.
            ZvitClientInterface.Client.Globals.CopyEventDoc(doc.FCardCode);
        }

        /// <summary>
        /// Duplicates the current annex within the same year report; no period is passed to
        /// CopyDocument, unlike the other copy paths.
        /// </summary>
        private void CopyDod()
        {
            ZvitInterface.Esv1DfRstReportLevel1 lev1Rep = FindCurrentLev1();
            ZvitInterface.Esv1DfRstReport yrRep = FindCurrentYr();
            ZvitInterface.Esv1DfRstReport crrRep = FindCurrentRep();

            if (lev1Rep == null || yrRep == null || crrRep == null)
                return;
            if (yrRep.CardCode == null || crrRep.CardCode == null)
                return;

            if (CheckBlocking(lev1Rep, true))
                return;

            var idocd = ZvitInterface.ObjHelper.GetReps.CopyDocument(crrRep.CardCode.Value,
                       ZvitClientInterface.Client.Globals.CurrentFirm);

            if (idocd != null)
            {
                if (idocd.FCardData != null)
                {
                    var reps = ZvitInterface.ObjHelper.GetReps;
                    // The duplicate is attached to the current year report and takes that report's
                    // consolidation status.
                    reps.SaveDocParent(idocd.FCardCode, yrRep.CardCode.Value);
                    reps.SaveConsStatus(reps.GetDocConsStatus(yrRep.CardCode.Value), idocd.FCardCode);
                    ZvitClientInterface.MsgBox.Show("Додаток скопійовано", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The copy is disposed and the view refreshed even when it has no card data; the
                // confirmation appears only when card data exists.
                idocd.Dispose();
                RefreshView();
            }
        }

        public void SaveCryptDoc()
        {
            // Zero is passed as the form code to CheckActualForm.
            if (!CheckActualForm(0))
                return;

            // Stops without the send-to-crypt access setting for the current read-only state.
            if (!isActionAccess(ZvitInterface.Adm.SettingsType.AdmEsv1DfSendToCrypt, CurrFormReadonly))
                return;

            ZvitInterface.Esv1DfRstReportLevel1 lev1Rep = FindCurrentLev1();
            ZvitInterface.Esv1DfRstReport yrRep = FindCurrentYr();
            if (lev1Rep == null || yrRep == null)
                return;

            if (yrRep.CardCode == null)
                return;

            if (CheckBlocking(lev1Rep, true))
                return;

            // When CanRunModule returns true for the current firm and the Esv subsystem, the lock
            // message is shown and nothing is exported.
            if (MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(
                ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.Esv))
            {
                ZvitClientInterface.MsgBox.Show(EvreTix.Properties.Resources.LockSendToGov);
                return;
            }

            // Exports every card under the selected level-1 report; a null or empty list skips the
            // export but still refreshes.
            List<long> PK = GetAllCardCodes(lev1Rep);
            if (PK != null && PK.Any())
            {
                Dictionary<long, string> pkDics = new Dictionary<long, string>();
                // SaveCryptedDoc fills pkDics with one file path per exported card, keyed by card
                // code.
                EvreTix.Doc.DocManager.SaveCryptedDoc(PK, ref pkDics, ZvitInterface.SubSystems.Teldanex, null);

                foreach (var kv in pkDics)
                {
                    string fileName = kv.Value;

                    // Paths with no file on disk are skipped.
                    if (System.IO.File.Exists(fileName))
                    {
                        // Renames through an intermediate name so the extension ends up lower
                        // case, e.g. "X.PFZ" becomes "X.pfzpfz" and then "X.pfz".
                        System.IO.File.Move(fileName, fileName.Replace(".PFZ", ".pfzpfz"));
                        System.IO.File.Move(fileName.Replace(".PFZ", ".pfzpfz"), fileName.Replace(".PFZ", ".pfzpfz").Replace(".pfzpfz", ".pfz"));
                    }
                }
            }
            RefreshView();
        }
        #endregion

        #region ImportDbf
        /// <summary>
        /// Adds a file entry only when a path was given; the month number travels in UITableIndex,
        /// and every caller here passes month 1.
        /// </summary>
        private void AddDfbFile(List<ZvitInterface.FileNamesSrv> files,
            string name, int nMonth, ZvitInterface.WellKnownFormCodes form)
        {
            if (!string.IsNullOrEmpty(name))
                files.Add(new ZvitInterface.FileNamesSrv(name)
                {
                    FormCode = (int)form,
                    UITableIndex = nMonth
                });
        }
        /// <summary>
        /// Runs a DBF import with the parameters object passed in data; paths, flags, period and
        /// progress id all come from it, and the error fields are written back to it.
        /// </summary>
        private void ImportDBF(object data)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(
                ZvitInterface.SubSystems.Esv1Df, ZvitInterface.Adm.SettingsType.AdmEsv1DfOpen))
                return;

            ImportEsv1DfDbfParams prms = data as ImportEsv1DfDbfParams;
            var files = new List<ZvitInterface.FileNamesSrv>();
            // Annex 1 is always offered, while annex 6 is added below regardless of flags.
            AddDfbFile(files, prms.Dod1M1Path, 1, ZvitInterface.Esv1DfFunctions.GetActualDod1FomCode(
                ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                ZvitInterface.EPeriodType.Month));
            
            // Annexes 2 to 4 are left out for an empty (YrCopyZero) import, the same rule as in
            // copying.
            if ((prms.NewFlags & ZvitInterface.DocFlags.YrCopyZero) == 0)
            {
                AddDfbFile(files, prms.Dod2M1Path, 1, ZvitInterface.Esv1DfFunctions.GetActualDod2FomCode(
                           ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                           ZvitInterface.EPeriodType.Month)
                    );

                AddDfbFile(files, prms.Dod3M1Path, 1, ZvitInterface.Esv1DfFunctions.GetActualDod3FomCode(
                          ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                          ZvitInterface.EPeriodType.Month)
                    );

                AddDfbFile(files, prms.Dod4M1Path, 1, ZvitInterface.Esv1DfFunctions.GetActualDod4FomCode(
                          ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                          ZvitInterface.EPeriodType.Month));
            }

            // When the existing year report already has an annex 5 child, the annex 5 file is not
            // imported and dod5ImportError is set on the parameters instead.
            if (prms.ExistingYrCode != null && ZvitInterface.ObjHelper.GetReps.IsChildExist(
                prms.ExistingYrCode.Value, ZvitInterface.Esv1DfFunctions.GetActualDod5FomCode(
                ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                ZvitInterface.EPeriodType.Month).ToString()))
                prms.dod5ImportError = true;
            else
                AddDfbFile(files, prms.Dod5Path, 1, ZvitInterface.Esv1DfFunctions.GetActualDod5FomCode(
                          ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                          ZvitInterface.EPeriodType.Month));

            AddDfbFile(files, prms.Dod6M1Path, 1, ZvitInterface.Esv1DfFunctions.GetActualDod6FomCode(
                          ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                          ZvitInterface.EPeriodType.Month));

            // The local files are replaced by their server-side entries; when none remain, the
            // import stops without a message.
            files = GoFilesOnServer(files);

            if (files.Count == 0)
                return;

            // Progress runs over one step per file sent to the server.
            prms.ProgressMax = files.Count;

            string errStr = string.Empty;
            var df = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IDBFImport>();
            try
            {
                // Each entry is sent with its server and client file names, form code and month;
                // the result's first item goes to ErrMsg and its second replaces errStr.
                var rslt = df.ImportEsv1Df(prms.ExistingYrCode, prms.ProgressParamId, files.Select(
                    f => new ZvitInterface.Esv1DfDbfFile
                    {
                        FileName = f.serverFileName,
                        ClientFileName = f.clientFileName,
                        FormCode = f.FormCode,
                        NMonth = f.UITableIndex
                    }).ToArray(),
                    prms.Encoding, prms.AutoCalcYr1, prms.AutoCalcYr2, ZvitClientInterface.Client.Globals.CurrentFirm,
                    ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                    ZvitClientInterface.Client.Globals.UserID, prms.PerType, prms.PerDate, prms.NewFlags, prms.PNum,
                    ref errStr);

                prms.ErrMsg = rslt.Item1;
                errStr = rslt.Item2;
            }
            catch (Exception ex)
            {
                // Any exception from the server call becomes the error text instead.
                errStr = ex.Message;
            }

            // The error box is shown only for a non-empty error text; success shows nothing here.
            if (errStr != string.Empty)
                ZvitClientInterface.MsgBox.Show(errStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
