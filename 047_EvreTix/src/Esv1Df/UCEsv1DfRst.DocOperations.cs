/*
 * Runs the document actions of the yearly report grid: opening or creating a report, deleting it
 * or moving it to trash, restoring it from trash, reopening a signed package for change, and
 * exporting. Each action starts from the active grid row. It finds the yearly (top-level) report
 * through FindCurrentYr or FindCurrentLev1 and works on document card codes through
 * ObjHelper.GetReps. The Recycle flag switches deletion between permanent removal and moving to
 * trash. Long server work runs on a worker thread while the UI thread pumps messages behind a wait
 * hint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitShared.Client;

namespace EvreTix.Esv1Df
{
    public partial class UCEsv1DfRst : UserControl, ITabUserControl2
    {
        #region OpenCreateDoc

        /// <summary>
        /// Операция открытия документа: который является элементов в дереве отчетности
        /// </summary>
        private void OpenCreateDoc()
        {
            // Without an active cell there is nothing to open.
            if (ugRst.ActiveCell == null)
            {
                return;
            }
            ZvitInterface.Esv1DfRstReport rep = ugRst.ActiveCell.Row.ListObject as ZvitInterface.Esv1DfRstReport;
            // A virtual row is a grouping node with no document of its own, so activating it only
            // toggles its expansion.
            if ((rep?.IsVirtual ?? false))
            {
                if (ugRst.ActiveCell?.Row != null)
                {
                    ugRst.ActiveCell.Row.Expanded = !ugRst.ActiveCell.Row.Expanded;
                }
                return;
            }
            // The yearly report is the parent of every appendix document, and all creation below
            // hangs off its card code.
            ZvitInterface.Esv1DfRstReport rstYr = FindCurrentYr();

            // In the trash view the tree may have no yearly parent, so a real selected row serves
            // as its own parent.
            if (rstYr == null && Recycle && rep != null && !rep.IsVirtual)
            {
                rstYr = rep;
            }

            if (rstYr == null)
            {
                return;
            }
            //Создаем документ с кодом формы, для которой это подходит.
            bool isChangedData = false;
            bool isReadonly;

            // A yearly row without a card code has no document yet. It is created here on first
            // open, after a read-only rights check on its form.
            if (!rstYr.CardCode.HasValue)
            {
                if (ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID,
                    ZvitClientInterface.Client.Globals.CurrentFirm, (long)rstYr.FormCode))
                {
                    ZvitClientInterface.MsgBox.Show("У вас відсутні права для здійснення поточної операції.\r\n Будь ласка, зверніться до адміністратора.", MessageBoxButtons.OK);
                    return;
                }

                DocFlags flags;
                // CreateYr returns null when creation does not succeed, and then nothing is
                // opened.
                rstYr.CardCode = CreateYr(_PerCombos.PerDate, 0, true, out flags, _PerCombos.PerType);
                if (!rstYr.CardCode.HasValue)
                {
                    return;
                }
                // Marks the yearly document as new. Its checksum is computed and saved below, and
                // the auto-fill step further down is skipped.
                isChangedData = true;
            }

            int reportType = 0;
            // Opened read-only to read the flags and state, and disposed at the end of the block.
            using (ZvitInterface.ZDocumentImplData docYrImpl = ObjHelper.GetReps.OpenDocument(rstYr.CardCode.Value, true))
            {
                if (!docYrImpl.FCardData.IsFLAGSNull())
                {
                    // Only the masked bits of the yearly flags are kept. They are passed as Flags
                    // to each new appendix, so the appendix shares the yearly report type.
                    reportType = docYrImpl.FCardData.FLAGS & 592;
                }
                // Only a document in the waiting or closed state counts as editable. Any other
                // state opens the appendix locked and blocks creating missing appendices.
                isReadonly = (docYrImpl.FDocState != ZvitInterface.DocState.DOC_STATE_WAIT && docYrImpl.FDocState != ZvitInterface.DocState.DOC_STATE_CLOSED);

                if (isChangedData)
                {
                    // The checksum is computed over the document instance and stored in FCtrlSum
                    // before the save, so the new yearly document is saved with its control sum.
                    docYrImpl.FCtrlSum = (decimal?)ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(docYrImpl.GetDocumentInstance());
                    docYrImpl.SaveDocument(ZvitInterface.ObjHelper.GetReps);
                }
            }

            // The selected appendix has no document of its own yet, so one is created under the
            // yearly parent.
            if (!rep.CardCode.HasValue)
            {
                if (isReadonly)
                    return;

                // When the yearly flags carry the DOD6 bit, only appendices 1, 5 and 6 may be
                // created. Selecting any other appendix just refreshes the grid.
                if ((reportType & (int)ZvitInterface.DocFlags.DOCFLAG_ESV1DF_YR_DOD6) != 0 && !ZvitInterface.Esv1DfFunctions.IsDod1Form(rep.FormCode) &&
                    !ZvitInterface.Esv1DfFunctions.IsDod5Form(rep.FormCode)     && !ZvitInterface.Esv1DfFunctions.IsDod6Form(rep.FormCode))
                {
                    RefreshView();
                    return;
                }

                // A refused write permission ends the action before anything is created.
                if (!isActionAccess(ZvitInterface.Adm.SettingsType.AccPer_Write, CurrFormReadonly))
                {
                    return;
                }

                ZvitInterface.Esv1DfRstReportLevel1 lvl1 = FindCurrentLev1();
                // The new appendix takes its period, organisation, user and report-type bits from
                // the current context and is linked to the yearly report through IDParent.
                // Consoled falls back to 0 when the top-level row has no value.
                ZvitInterface.DocCrtParam crtParam = new ZvitInterface.DocCrtParam
                  {
                      FormCode = rep.FormCode,
                      PerDate = _PerCombos.PerDate,
                      PerType = _PerCombos.PerType,
                      IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm,
                      OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU,
                      CrtUserId = ZvitClientInterface.Client.Globals.UserID,
                      Flags = reportType,
                      IDParent = rstYr.CardCode.Value,
                      Consoled = lvl1.Consoled ?? 0
                  };
                if (!ZvitInterface.Esv1DfFunctions.IsDod4Form(rep.FormCode))
                {
                    // Every form except appendix 4 is created with CtrlSum set to -1.
                    crtParam.CtrlSum = -1;
                }
                rep.CardCode = ZvitInterface.ObjHelper.GetReps.CreateDocument(crtParam);

                if ((reportType & (int)ZvitInterface.DocFlags.DOCFLAG_ESV1DF_YR_DOD6) != 0)
                {
                    using (ZvitInterface.ZDocumentImplData docRepImpl = ObjHelper.GetReps.OpenDocument(rep.CardCode.Value, false))
                    {
                        // For a DOD6 report the new appendix gets HZD set to 1 and is saved at
                        // once, before it is opened for the user.
                        docRepImpl.GetDocumentInstance().SetValue("HZD", 1);
                        docRepImpl.SaveDocument(ObjHelper.GetReps);
                    }
                }
            }

            // FillYr runs only for an existing, editable yearly form. A yearly document created in
            // this same call skips it because isChangedData is set.
            if (!isReadonly && !isChangedData && ZvitInterface.Esv1DfFunctions.IsYrForm(rep.FormCode))
            {
                object hintID = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
                try
                {
                    // The fill runs on a worker thread. Any exception inside it is swallowed, so
                    // the document still opens after a failed fill.
                    Thread thread = new Thread(() =>
                    {
                        try
                        {
                            MELVILIAEnvironment.GetObject<ZvitInterface.IEsv1Df>().FillYr(
                                rep.CardCode.Value,
                                rep.FormCode,
                                AutoCalcEsv1DfDod1,
                                AutoCalcEsv1DfDod2);
                        }
                        catch { }
                    });
                    thread.Start();

                    // Join with a 100 ms timeout plus DoEvents keeps the window repainting while
                    // the thread works. The method does not go on until the thread has ended.
                    while (!thread.Join(100))
                    {
                        Application.DoEvents();
                    }
                }
                finally
                {
                    // HideWait sits in finally, so the hint closes even if starting or joining the
                    // thread throws.
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(hintID);
                }
            }

            // This instance is passed on to OpenDocView below and is not disposed here.
            ZvitInterface.ZDocumentImplData docRptImpl = ZvitInterface.ObjHelper.GetReps.OpenDocument(rep.CardCode.Value, isReadonly);
            docRptImpl.EnableOp = ZvitInterface.EnableOperations.CopyOperation;

            if (isReadonly)
            {
                docRptImpl.ReadOnly = true;
                // Besides setting ReadOnly, the lock flag is also OR-ed into the card flags held
                // in memory.
                docRptImpl.FCardData.FLAGS |= (int)ZvitInterface.DocFlags.DOCFLAG_LOCK_DOC;
            }

            if (docRptImpl.DisabledMenuItemsList == null)
            {
                docRptImpl.DisabledMenuItemsList = new List<string>();
            }
            // Copy and delete menu items are disabled for every document opened here. The list is
            // created first when absent, so AddRange has an instance.
            docRptImpl.DisabledMenuItemsList.AddRange(new[] { "copy", "del" });


            if (!docRptImpl.ReadOnly)
            {
                // An editable document still becomes read-only if the user has read-only rights on
                // the form of the current row, or lacks write access to the subsystem.
                docRptImpl.ReadOnly = ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID,
                    ZvitClientInterface.Client.Globals.CurrentFirm, (long)(FindCurrentRow().ListObject as ZvitInterface.Esv1DfRstReport).FormCode)       //// первое условие - нет доступа 
                    || !ZvitClientInterface.SubSystemAccess.IsAccess(ZvitInterface.SubSystems.ess1df, ZvitInterface.Adm.SettingsType.AccPer_Write, false);  // - второе - нет общего доступа 
            }



            // Forms of this subsystem open with the yearly edit parameters, and any other form
            // uses the default view.
            if (ZvitInterface.Esv1DfFunctions.IsEsv1DfForm(docRptImpl.FormCode))
                EvreTix.Doc.DocManager.OpenDocView(docRptImpl, new Esv1DfYrDocEditParams(), ZvitInterface.SubSystems.ess1df,
                    false, null, true);
            else
                EvreTix.Doc.DocManager.OpenDocView(docRptImpl, ZvitInterface.SubSystems.ess1df);
        }
        #endregion

        #region DelDoc
        /// <summary>
        /// Gathers card codes first, then asks for confirmation, then processes them. With Recycle
        /// set the documents are deleted for good. Otherwise they are moved to trash and unlinked
        /// from their parent.
        /// </summary>
        private void DelDoc()
        {
            bool isFirstDeletedRow = false;
            ZvitInterface.Esv1DfRstReport rep = FindCurrentRep();
            if (rep == null)
            {
                return;
            }
            ZvitInterface.Esv1DfRstReport rstYr = FindCurrentYr();
            // Once the yearly report has a send state other than waiting, the whole yearly report
            // is deleted instead of the selected row. The question is asked here, and
            // isFirstDeletedRow stops it from being asked a second time. Example: selecting an
            // appendix of a sent package with Recycle off shows the trash warning, and rep becomes
            // the yearly report.
            if (rstYr != null && rstYr.CardCode.HasValue && rstYr.SendStt.HasValue && rstYr.SendStt != ZvitInterface.DocSendStt.SEND_IN_WAIT)
            {
                if (ZvitClientInterface.MsgBox.Show((Recycle ? string.Empty : "Звіт разом із документами пачки буде переміщено до Корзини.") +
                     (Recycle ? string.Empty : Environment.NewLine) +
                    (Recycle ? "Видалити звіт без можливості відновлення?" : "Видалити звіт?"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                isFirstDeletedRow = true;
                rep = rstYr;
            }
            bool isDeleted = false;
            List<long> cardCodes = new List<long>();
            // A top-level row or a yearly form deletes only its own document.
            if (rep is ZvitInterface.Esv1DfRstReportLevel1 || ZvitInterface.Esv1DfFunctions.IsYrForm(rep.FormCode))
            {
                if (rep.CardCode.HasValue)
                {
                    // NotDeleteRow can veto a deletion from trash, and for a single row a veto
                    // ends the whole action.
                    if (Recycle &&
                        EvreTix.galsarix.GalsaRixEng.NotDeleteRow(rep.CharCode, rep.CardCode.Value, rep.SendStt.GetValueOrDefault(), ref isDeleted))
                    {
                        return;
                    }
                    cardCodes.Add(rep.CardCode.Value);
                }
            }
            else
            {
                ZvitInterface.Esv1DfRstReportLevel2 lvl2rep = rep as ZvitInterface.Esv1DfRstReportLevel2;
                if (lvl2rep != null)
                {
                    // A virtual second-level row is a group, so its real children are collected. A
                    // vetoed child is only skipped, and the other children are still deleted.
                    if (rep.IsVirtual)
                    {
                        foreach (ZvitInterface.Esv1DfRstReport item in lvl2rep.ChildReps)
                        {
                            if (item.CardCode.HasValue)
                            {
                                if (Recycle &&
                                    EvreTix.galsarix.GalsaRixEng.NotDeleteRow(item.CharCode, item.CardCode.Value, item.SendStt.GetValueOrDefault(), ref isDeleted))
                                {
                                    continue;
                                }
                                cardCodes.Add(item.CardCode.Value);
                            }
                        }
                    }
                    else
                    {
                        if (rep.CardCode.HasValue)
                        {
                            if (Recycle &&
                                EvreTix.galsarix.GalsaRixEng.NotDeleteRow(rep.CharCode, rep.CardCode.Value, rep.SendStt.GetValueOrDefault(), ref isDeleted))
                            {
                                return;
                            }
                            cardCodes.Add(rep.CardCode.Value);
                        }
                    }
                }
                else
                {
                    if (rep.CardCode.HasValue)
                    {
                        if (Recycle &&
                            EvreTix.galsarix.GalsaRixEng.NotDeleteRow(rep.CharCode, rep.CardCode.Value, rep.SendStt.GetValueOrDefault(), ref isDeleted))
                        {
                            return;
                        }
                        cardCodes.Add(rep.CardCode.Value);
                    }
                }
            }
            // Nothing happens when none of the chosen rows has a document.
            if (!cardCodes.Any())
            {
                return;
            }

            if (!isFirstDeletedRow)
            {
                if (ZvitClientInterface.MsgBox.Show(Recycle ? "Видалити звіт без можливості відновлення?" : "Видалити звіт?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            try
            {
                foreach (long cardCode in cardCodes)
                {
                    if (Recycle)
                    {
                        // A permanent deletion is logged before the document is removed.
                        LogDelDocEvent(cardCode);
                        ObjHelper.GetReps.DeleteDocument(cardCode);
                    }
                    else
                    {
                        // Moving to trash keeps the document, sets its trash status and clears its
                        // parent link.
                        ObjHelper.GetReps.SaveInTrashStatus(ZvitClientInterface.Client.Globals.UserID, cardCode, true, true, true, false);
                        ObjHelper.GetReps.SetIdParentByCardCode(cardCode, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop. Codes processed before it stay deleted or trashed,
                // and only the message is shown.
                ZvitClientInterface.MsgBox.Show(ex.Message);
            }
        }
        #endregion

        #region RestoreFromTrash
        /// <summary>
        /// A sent yearly package is restored as a whole, by the same rule as in DelDoc. A yearly
        /// form only has its trash status cleared, while an appendix needs a new parent chosen by
        /// the user. The grid is refreshed afterwards.
        /// </summary>
        private void RestoreFromTrash()
        {
            ZvitInterface.Esv1DfRstReport rep = FindCurrentRep();
            if (rep == null)
            {
                return;
            }
            ZvitInterface.Esv1DfRstReport rstYr = FindCurrentYr();
            if (rstYr != null && rstYr.CardCode.HasValue && rstYr.SendStt.HasValue && rstYr.SendStt != ZvitInterface.DocSendStt.SEND_IN_WAIT)
            {
                rep = rstYr;
            }

            ZvitInterface.Esv1DfRstReportLevel1 selectedLvl1 = FindCurrentLev1();
            if (selectedLvl1 == null || rep == null)
            {
                return;
            }
            // A blocked top-level row stops the restore.
            if (CheckBlocking(selectedLvl1, true))
            {
                return;
            }

            if (!ZvitInterface.Esv1DfFunctions.IsYrForm(rep.FormCode))
            {
                RestoreFromTrashSelectedDod(rep);
            }
            else
            {
                // A yearly form is restored in place by changing its trash status on its own card
                // code.
                ZvitInterface.ObjHelper.GetReps.SaveInTrashStatus(ZvitClientInterface.Client.Globals.UserID, rep.CardCode.Value, true, false, true, true);
                ZvitClientInterface.MsgBox.Show("Звіт відновлено з корзини", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            RefreshView();
        }

        /// <summary>
        /// Restores an appendix by asking for a target yearly report, either existing or new. It
        /// then reattaches the document to that report and clears its trash status on a worker
        /// thread.
        /// </summary>
        private void RestoreFromTrashSelectedDod(ZvitInterface.Esv1DfRstReport yrRep)
        {
            DocFlags newFlags;
            long parentCode;
            bool newYr;
            ZvitInterface.Esv1DfRstReportLevel1 newLvl1;
            DateTime selectedYrDate;

            // The dialog gives either NewYr with a chosen period or an existing top-level report.
            // Its values are read before the dialog is disposed.
            using (EvreTix.Esv1Df.Migration.FormCopyOldTeldanex frmCopyRep = new EvreTix.Esv1Df.Migration.FormCopyOldTeldanex(yrRep, yrRep.PerDate))
            {
                frmCopyRep.Text = "Відновлення з Корзини";
                if (frmCopyRep.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                newYr = frmCopyRep.NewYr;
                newLvl1 = frmCopyRep.Rep;
                selectedYrDate = frmCopyRep._PerCombos.PerDate;
            }

            if (newYr)
            {
                // A new yearly parent is created for the chosen period with the appendix form
                // code. If that fails, nothing is restored.
                long? crdCode = CreateYr(selectedYrDate, yrRep.FormCode, false, out newFlags, 0);
                if (!crdCode.HasValue)
                {
                    return;
                }
                parentCode = crdCode.Value;
            }
            else
            {
                // An existing parent supplies both its card code and its report-type flags.
                parentCode = newLvl1.CardCode.Value;
                newFlags = newLvl1.RepType.GetValueOrDefault();
            }
            // A target yearly report with the DOD6 bit cannot take appendices 2, 3 or 4, so the
            // restore stops with a message.
            if (((int)newFlags & (int)DocFlags.DOCFLAG_ESV1DF_YR_DOD6) != 0)
            {
                if (ZvitInterface.Esv1DfFunctions.IsDod2Form(yrRep.FormCode) ||
                    ZvitInterface.Esv1DfFunctions.IsDod3Form(yrRep.FormCode) || ZvitInterface.Esv1DfFunctions.IsDod4Form(yrRep.FormCode))
                {
                    ZvitClientInterface.MsgBox.Show("Відновлення додатків 2, 3 та 4 у довідковий звіт неможливо");
                    return;
                }
            }

            // Holds the worker thread's exception so it can be reported on the UI thread after the
            // join.
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    IReps reps = ObjHelper.GetReps;
                    ZvitInterface.ZDocumentImplData yrImpl = reps.OpenDocument(yrRep.CardCode.Value, false);
                    if (yrImpl?.FCardData != null)
                    {
                        // The copy data and flags are applied to the document before it is
                        // reattached to the new parent and taken out of trash.
                        SetDocCopyData(yrImpl, newFlags, default(long?), 0);
                        reps.SaveDocParent(yrImpl.FCardCode, parentCode);
                        reps.SaveInTrashStatus(ZvitClientInterface.Client.Globals.UserID, yrImpl.FCardCode, false);
                        // ResetOznValue runs when the target has no flags at all, or when the
                        // restored document carries the DOD6 bit.
                        if ((int)newFlags == 0 || (yrImpl.FCardData.FLAGS & (int)DocFlags.DOCFLAG_ESV1DF_YR_DOD6) != 0)
                        {
                            MELVILIAEnvironment.GetObject<ZvitInterface.IEsv1Df>().ResetOznValue(yrImpl.FCardCode, yrImpl.FormCode);
                        }
                        yrImpl.Dispose();
                    }
                }
                catch (Exception exc) { error = exc; }
            });

            object hintID = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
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
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(hintID);
            }
            // A worker error is shown instead of the success message.
            if (error != null)
            {
                ZvitClientInterface.MsgBox.Show("Помилка: " + error.Message);
                return;
            }
            ZvitClientInterface.MsgBox.Show("Звіт відновлено з корзини", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region ChangeDoc
        /// <summary>
        /// Reopens a yearly package for change. It removes signatures from the yearly document and,
        /// if it was signed, from each child document too, and sets their status back to running
        /// and waiting.
        /// </summary>
        private void ChangeDoc()
        {
            ZvitInterface.Esv1DfRstReportLevel1 lvl1Rep = FindCurrentLev1();
            ZvitInterface.Esv1DfRstReport rstYr = FindCurrentYr();

            if (lvl1Rep == null || rstYr == null)
            {
                return;
            }
            if (!rstYr.CardCode.HasValue)
            {
                return;
            }

            // Allowed only when the top-level send state is one of the five not-available states.
            // A null state or any other state does nothing.
            if (!lvl1Rep.SendStt.HasValue ||
                (lvl1Rep.SendStt != ZvitInterface.DocSendStt.SEND_NOT_AWAIBLE &&
                lvl1Rep.SendStt != ZvitInterface.DocSendStt.SEND_NOT_AWAIBLE_MOVED_TO_ERP &&
                lvl1Rep.SendStt != ZvitInterface.DocSendStt.SEND_NOT_AWAIBLE_MOVED_TO_OTHER_ADDRESS &&
                lvl1Rep.SendStt != ZvitInterface.DocSendStt.SEND_NOT_AWAIBLE_NOT_REGISTERED_ERP &&
                lvl1Rep.SendStt != ZvitInterface.DocSendStt.SEND_NOT_AWAIBLE_NOT_FINISHED_ERP))
            {
                return;
            }

            if (CheckBlocking(lvl1Rep, true))
            {
                return;
            }

            // A failed signer check stops the action before any signature is removed.
            if (!ZvitClientInterface.Utils.CheckSigners(rstYr.CardCode.Value, false))
            {
                return;
            }
            ZvitInterface.IReps reps = ObjHelper.GetReps;
            // Returns whether the yearly document had a signing-registry entry. Statuses are reset
            // only in that case, while journal signatures are removed either way.
            bool hasBeenSigned = reps.DeleteFromDocSigningReestr(null, rstYr.CardCode.Value);
            ObjHelper.GetReps.DeleteFromCardJournalAllSign(rstYr.CardCode.Value);

            if (hasBeenSigned)
            {
                ObjHelper.GetReps.SaveDocStatus(rstYr.CardCode.Value, (short)ZvitInterface.DocStatusCode.DOC_IS_RUN);
                ObjHelper.GetReps.SaveDocSTT(rstYr.CardCode.Value, (short)ZvitInterface.DocSendStt.SEND_IN_WAIT);

                // Child documents are found by parent code. Each child with a positive code gets
                // the same treatment, and its status is reset only if it had a registry entry.
                using (System.Data.DataTable dtLowLvlReps = ObjHelper.GetReps.GetCardCodesByIdParent(rstYr.CardCode.Value))
                {
                    foreach (System.Data.DataRow dtRow in dtLowLvlReps.Rows)
                    {
                        if (dtRow["CODE"] != null && dtRow["CODE"] != DBNull.Value)
                        {
                            long cardCode = Convert.ToInt64(dtRow["CODE"]);
                            if (cardCode > 0)
                            {
                                bool isSignDeleted = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, cardCode);
                                ObjHelper.GetReps.DeleteFromCardJournalAllSign(cardCode);

                                if (isSignDeleted)
                                {
                                    ObjHelper.GetReps.SaveDocStatus(cardCode, (short)ZvitInterface.DocStatusCode.DOC_IS_RUN);
                                    ObjHelper.GetReps.SaveDocSTT(cardCode, (short)ZvitInterface.DocSendStt.SEND_IN_WAIT);

                                }
                            }
                        }
                    }
                }
                // Change mode is marked active only for a package that had been signed.
                EvreTix.TELDANEX.TELDANEXFunc.SetChangeDocActive(rstYr.CardCode.Value);
            }

            RefreshView();
        }
        #endregion

        #region Export
        /// <summary>
        /// Exports every yearly package that contains a selected cell. A blocked row or a failed
        /// licence check stops the export first.
        /// </summary>
        private void Export()
        {
            ZvitInterface.Esv1DfRstReportLevel1 selectedLvl1 = FindCurrentLev1();
            ZvitInterface.Esv1DfRstReport rstYr = FindCurrentYr();
            if (selectedLvl1 == null || rstYr == null)
            {
                return;
            }
            if (!rstYr.CardCode.HasValue)
            {
                return;
            }
            if (CheckBlocking(selectedLvl1, true))
            {
                return;
            }

            int moduleRunStatus = 0;
            IProtect signer = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
            // A result of 0 allows the export. The value 10 and the flags are passed through as
            // they are.
            moduleRunStatus = (int)signer.CanProcessDocDate(
              ZvitClientInterface.Client.Globals.CurrentFirm,
              rstYr.CharCode, rstYr.PerDate.Value,
              10,
                  ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization,
                  ZvitInterface.SubSystems.ess1dfrep,
                  ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.PRGINTEROP_INTEGRATION);

            // In integration mode the teldanex module must also be allowed; -14 then marks the licence
            // failure and leads to the generic warning.
            if (moduleRunStatus == 0 && ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.PRGINTEROP_INTEGRATION &&
                   !signer.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.teldanex))
            {
                moduleRunStatus = -14;
            }

            if (moduleRunStatus != 0)
            {
                // Status -4 shows the CmplInvalid resource, and any other nonzero status shows the
                // generic licence warning.
                ZvitClientInterface.MsgBox.Show(moduleRunStatus == -4 ?
                    EvreTix.Properties.Resources.CmplInvalid : ZvitClientInterface.LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            List<UltraGridCell> cells = GetSelctedCell();
            List<ZvitInterface.Esv1DfRstReport> yrReps = new List<ZvitInterface.Esv1DfRstReport>();
            HashSet<UltraGridRow> topRows = new HashSet<UltraGridRow>();
            foreach (UltraGridCell cell in cells)
            {
                UltraGridRow row = cell.Row;
                // Each selected cell is climbed to its top row, so selecting any appendix exports
                // its whole yearly package. Several cells in one package add that package only
                // once.
                while (row.ParentRow != null)
                {
                    row = row.ParentRow;
                }
                if (!topRows.Add(row))
                {
                    continue;
                }
                yrReps.AddRange(GetAllReports(row.ListObject as ZvitInterface.Esv1DfRstReportLevel1));
            }

            // If any document in the chosen packages is not in the good status, the user must
            // confirm before exporting.
            if (yrReps.Any(r => r.Status != (short)ZvitInterface.DocStatusCode.DOC_IS_GOOD))
            {
                if (ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.ErrorInPackage,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }



            // Each report becomes a REPRST2 row holding its code, form, char code, period and the
            // waiting send state. NewREPRST2Row only creates a row of the table's shape and does
            // not add it, so the rows are kept in the list.
            List<System.Data.DataRow> yrReports = new List<System.Data.DataRow>();
            ZvitData.RepDS.REPRST2DataTable tableDefinicton = new ZvitData.RepDS.REPRST2DataTable();
            foreach (ZvitInterface.Esv1DfRstReport rst in yrReps)
            {
                ZvitData.RepDS.REPRST2Row yrRep = tableDefinicton.NewREPRST2Row();
                yrRep.CODE = rst.CardCode.Value;
                yrRep.FORM = (long)rst.FormCode;
                yrRep.CHARCODE = rst.CharCode;
                yrRep.PERTYPE = (int)rst.PerType;
                yrRep.PERDATE = rst.PerDate.Value;
                yrRep.SENDSTTNAME = (short)DocSendStt.SEND_IN_WAIT;
                yrReports.Add(yrRep);
            }
            // When no rows were collected, no export is started.
            if (yrReports.Count > 0)
            {
                Doc.DocManager.ExportDocumentList(yrReports, ZvitInterface.SubSystems.ess1df, false, null);
            }
        }
        #endregion
    }
}
