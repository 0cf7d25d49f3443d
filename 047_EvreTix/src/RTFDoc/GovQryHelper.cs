/*
 * Static helpers for government queries. CanProcess gates work on a license check. AddGovQry runs
 * that check and a subsystem edit-access check, lets the user pick a query in FormAddGovQry2, and
 * passes the choice to SendQry. SendQry creates a monthly document for the current firm and user
 * and opens it in the document view, either through CreateInfoDoc or inline. SetActionLabels turns
 * a document card row into status and action captions. ExportBudgetToExcel writes budget items to
 * an xlsx file on a worker thread while the UI keeps pumping messages.
 */
namespace EvreTix.RTFDoc {
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using MELVILIA.Config;
    using ZvitClientInterface;
    using static ZvitData.RepDS;
    using EvreTix.Doc;
    using EvreTix.Doc.DocProps;
    using EvreTix.Doc.GovQry;
    using EvreTix.Properties;
    using ZvitInterface;
    using ZvitInterface.Adm;
    using ZvitInterface.ExeCryptor;
    using ZvitInterface.GovAPI;
    using ZvitInterface.Doc;
    using ZvitShared.Client;
    using ZvitShared.Resource;

    public static class GovQryHelper {
        /// <summary>
        /// Asks the protection object about the current firm. Ok returns true. Any other result
        /// shows a message and returns false: a dedicated text for __CMPL_MD5_INCORRECT, and the
        /// general license warning otherwise. Callers must stop when it returns false.
        /// </summary>
        public static bool CanProcess() {
            KeyChkResult KeyState = MELVILIAEnvironment.GetObject<IProtect>().CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
            if (KeyState == KeyChkResult.Ok) {
                return true;
            }
            MsgBox.Show(KeyState == KeyChkResult.__CMPL_MD5_INCORRECT ? Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// The license check runs before the access check, so a user without a valid license never
        /// gets an access prompt. If the dialog closes with anything other than OK, nothing is
        /// created.
        /// </summary>
        public static void AddGovQry(int reqType) {
            if (!CanProcess()) {
                return;
            }
            if (!SubSystemAccess.IsAccess(SubSystems.FmCmnMb, SettingsType.Edit, true)) {
                return;
            }
            using (FormAddGovQry2 fm = new FormAddGovQry2(reqType)) {
                if (fm.ShowDialog() != DialogResult.OK) {
                    return;
                }
                // Both date arguments receive the current moment, and the query name, type and
                // form code come from the dialog's selections.
                SendQry(fm.QrySubType, DateTime.Now, DateTime.Now, fm.QrySubName, fm.QryType, fm.FormCode);
            }
        }

        /// <summary>
        /// The period date is always the first day of the current month; for example, a call made
        /// on the 17th uses day 1 of that month. Four query types go to CreateInfoDoc and uchasniky
        /// is built inline. Any other GovQryType creates nothing, and docCode stays 0.
        /// </summary>
        public static void SendQry(object qrySubType, DateTime toDate, DateTime forDate, string docName, GovQryType qrytype, long FormCode) {
            long docCode = 0;
            DateTime perDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            if (qrytype == GovQryType.kvt || qrytype == GovQryType.etr || qrytype == GovQryType.D || qrytype == GovQryType.etrReceiptsFltRemained) {
                CreateInfoDoc(perDate, qrySubType, toDate, ref docCode, qrytype, FormCode);
            } else if (qrytype == GovQryType.uchasniky) {
                // The uchasniky branch mirrors CreateInfoDoc, except that "copy" is only disabled,
                // not hidden, and no document name is set in the edit parameters.
                DocCrtParam docCrtParam = new DocCrtParam();
                docCrtParam.FormCode = FormCode;
                docCrtParam.PerDate = perDate;
                docCrtParam.PerType = EPeriodType.Month;
                docCrtParam.IDOrg = Client.Globals.CurrentFirm;
                docCrtParam.CrtUserId = Client.Globals.UserID;
                docCode = ObjHelper.GetReps.CreateDocument(docCrtParam);
                ZDocumentImplData docImplData = ObjHelper.GetReps.OpenDocument(docCode, false);
                // The menu lists may come back null from OpenDocument, so one is created before
                // AddRange runs.
                if (docImplData.DisabledMenuItemsList == null) {
                    docImplData.DisabledMenuItemsList = new List<string>();
                }
                docImplData.DisabledMenuItemsList.AddRange(new string[] { "copy" });
                GovQryDocEditParams qryEditParams = new GovQryDocEditParams();
                DocManager.OpenDocView(docImplData, qryEditParams, SubSystems.FmCmnMb, false, null, true);
            }
        }

        /// <summary>
        /// Creates a monthly document for the current firm and user and returns its code through
        /// docCode. It then opens the document data, disables and hides the "copy" menu item, and
        /// shows the document view with an empty query document name.
        /// </summary>
        public static void CreateInfoDoc(DateTime perDate, object qrySubType, DateTime toDate, ref long docCode, GovQryType qryType, long FormCode) {
            DocCrtParam docCrtParam = new DocCrtParam();
            docCrtParam.FormCode = (decimal)FormCode;
            docCrtParam.PerDate = perDate;
            docCrtParam.PerType = global::ZvitInterface.EPeriodType.Month;
            docCrtParam.IDOrg = Client.Globals.CurrentFirm;
            docCrtParam.CrtUserId = Client.Globals.UserID;
            docCode = ObjHelper.GetReps.CreateDocument(docCrtParam);
            ZDocumentImplData docImplData = ObjHelper.GetReps.OpenDocument(docCode, false);
            if (docImplData.DisabledMenuItemsList == null) {
                docImplData.DisabledMenuItemsList = new List<string>();
            }
            docImplData.DisabledMenuItemsList.AddRange(new string[] { "copy" });
            if (docImplData.InVisibleMenuItemsList == null) {
                docImplData.InVisibleMenuItemsList = new List<string>();
            }
            docImplData.InVisibleMenuItemsList.Add("copy");
            string renameTemplate = string.Empty;
            GovQryDocEditParams qryEditParams = new GovQryDocEditParams();
            qryEditParams.DocNameGovQry = renameTemplate;
            DocManager.OpenDocView(docImplData, qryEditParams, SubSystems.FmCmnMb, false, null, true);
        }

        /// <summary>
        /// Starts from the default labels computed by DocPropsHelper, then overrides the caption
        /// and action list according to the send state and the document status. A card is treated
        /// as reserved when FLAGS is set and contains the Rezerv bit. A null IDREPCODE counts as 0.
        /// The action list is returned both as the result and through actionNames.
        /// </summary>
        public static string SetActionLabels(CARDRow cardRow, bool emailable, bool openedDocument, EnableOperations enableOp, bool hasAdditionalScripts, out string actionsCaption, out string actionNames, out string docstateName) {
            IReps objReps = MELVILIAEnvironment.GetObject<IReps>();
            bool isUnd = !cardRow.IsFLAGSNull() && ((FormioZvitFileFlag)cardRow.FLAGS & FormioZvitFileFlag.Rezerv) == FormioZvitFileFlag.Rezerv;
            long codeDoc = cardRow.CODE;
            DocSendStt stt = (DocSendStt)cardRow.SENDSTT;
            DocStatus status = (DocStatus)cardRow.STATUS;
            bool delDoc = cardRow.INTRASH > 0;
            isUnd = !cardRow.IsFLAGSNull() && ((FormioZvitFileFlag)cardRow.FLAGS & FormioZvitFileFlag.Rezerv) == FormioZvitFileFlag.Rezerv;
            long idrep = cardRow.IsIDREPCODENull() ? 0 : cardRow.IDREPCODE;
            int moveType = cardRow.MOVETYPE;
            string statusName, actionsName, actNames;
            DocPropsHelper.SetDefaultActionLabels(codeDoc, Convert.ToInt64(cardRow.FORM), stt, status, enableOp, isUnd, hasAdditionalScripts, false, true, emailable, delDoc, idrep, moveType, false, false, out statusName, out actionsName, out actNames, SubSystems.FmCmnMb);
            switch (stt) {
                case DocSendStt.ZInput:
                    switch (status) {
                        case DocStatus.New:
                        case DocStatus.NotSigned:
                            actionsName = DocEditAction.DOT + DocEditAction.GovqryNew;
                            // The open link replaces any default actions, and it appears only for
                            // unreserved documents shown outside an already opened document.
                            if (!isUnd && !openedDocument) {
                                actNames = DocEditAction.DOT + DocEditAction.OpenZvit + DocEditAction.BR;
                            }
                            break;

                        case DocStatus.Loaded:
                            actionsName = DocEditAction.DOT + DocEditAction.GovqryImported;
                            if (!isUnd && !openedDocument) {
                                actNames = DocEditAction.DOT + DocEditAction.OpenZvit + DocEditAction.BR;
                            }
                            break;

                        case DocStatus.Checked:
                            actionsName = DocEditAction.DOT + DocEditAction.GovqryVerified;
                            break;

                        case DocStatus.CheckError:
                            actionsName = DocEditAction.DOT + DocEditAction.GovqryErrorneous;
                            break;
                    }

                    // Trash actions appear only in list context. Below SeqMax2 the user gets
                    // restore or move-to-trash. At or above SeqMax2, a trashed document has all
                    // its actions replaced by a note that it is in the trash, and an untrashed one
                    // keeps its actions unchanged.
                    if (!openedDocument) {
                        if (idrep < (long)DbDocInRepState.SeqMax2) {
                            if (delDoc) {
                                actNames += DocEditAction.DOT;
                                actNames += DocResource.RestoreFromTrashAction;
                                actNames += DocEditAction.BR;
                            } else {
                                // The check stops a second move-to-trash entry when the defaults
                                // already include one.
                                if (!actNames.Contains(DocResource.MoveToTrashAction)) {
                                    actNames += DocEditAction.DOT + DocResource.MoveToTrashAction;
                                }
                            }
                        } else {
                            if (delDoc) {
                                actNames = string.Empty;
                                actNames += DocEditAction.DOT;
                                actNames += "Документ знаходиться в корзині";
                                actNames += DocEditAction.BR;
                            }
                        }
                    }

                    break;

                // With no send state, the caption keeps its default and only the open link may
                // replace the actions.
                case DocSendStt.None:
                    switch (status) {
                        case DocStatus.New:
                        case DocStatus.NotSigned:
                            if (!isUnd && !openedDocument) {
                                actNames = DocEditAction.DOT + DocEditAction.OpenZvit + DocEditAction.BR;
                            }
                            break;

                        case DocStatus.Loaded:
                            if (!isUnd && !openedDocument) {
                                actNames = DocEditAction.DOT + DocEditAction.OpenZvit + DocEditAction.BR;
                            }
                            break;
                    }
                    break;

                // Later send states change only the caption, and the actions come from the
                // defaults.
                case DocSendStt.EFormed:
                    actionsName = DocEditAction.DOT + DocEditAction.GovqryForSign;
                    break;

                case DocSendStt.SignStamp:
                case DocSendStt.MultiSignStamp:
                case DocSendStt.CmplSign:
                    actionsName = DocEditAction.DOT + DocEditAction.GovqryForSignStamp;
                    break;

                case DocSendStt.SignAbon:
                    actionsName = DocEditAction.DOT + DocEditAction.GovqrySigned;
                    break;
                
                case DocSendStt.SendedKvt2:
                    actionsName = DocEditAction.DOT + DocEditAction.GovqryKvt2;
                    break;

                case DocSendStt.Rejected:
                    actionsName = DocEditAction.DOT + DocEditAction.GovqryRejected;
                    break;

                default:
                    break;
            }
            actionsCaption = actionsName;
            actionNames = actNames;
            docstateName = statusName;

            return actionNames;
        }

        public static void ExportBudgetToExcel(List<GovBudgetItem> govItems) {
            // An empty list shows a notice and never opens the save dialog. A cancelled dialog
            // leaves fileName empty, which ends the method without an export.
            if (govItems.Count == 0) {
                MsgBox.Show("Дані для експорту відсутні", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string fileName = string.Empty;
            using (SaveFileDialog sfd = new SaveFileDialog()) {
                sfd.DefaultExt = "xlsx";
                sfd.Filter = "Excel files (*.xlsx)|*.xlsx";
                if (sfd.ShowDialog() == DialogResult.OK) {
                    fileName = sfd.FileName;
                }
            }

            if (string.IsNullOrEmpty(fileName)) {
                return;
            }

            object waitAction;
            // The finally block hides the wait indicator even if starting or joining the thread
            // throws.
            waitAction = Client.Globals.MainWindow.ShowWait("Зачекайте ...");
            GovBudgetExport export = new GovBudgetExport(fileName, govItems);
            try {

                // Exceptions on the worker thread are logged, and one that left ErrorText empty
                // gives it its message, so failures reach the user through ErrorText.
                Thread expThread = new Thread(() => {
                    try {
                        export.ExportExcel();
                    } catch (Exception ex) {
                        Logger.LogException(ex);
                        if (string.IsNullOrEmpty(export.ErrorText)) {
                            export.ErrorText = ex.Message;
                        }
                    }
                });
                expThread.Start();
                // Each join waits 10 ms and then processes pending window messages, so the UI
                // stays responsive until the export thread ends.
                while (!expThread.Join(10)) {
                    Application.DoEvents();
                }
            } finally {
                Client.Globals.MainWindow.HideWait(waitAction);
            }

            // The outcome is read from ErrorText only after the thread has finished. A non-empty
            // value shows the error; otherwise the user sees the row count and the path.
            if (!string.IsNullOrEmpty(export.ErrorText)) {
                MsgBox.Show(export.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MsgBox.Show(string.Format("Експортовано {0} строк до файлу за шляхом {1}.", govItems.Count, fileName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
