using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Cert;
using ZvitShared.Client;

namespace EvreTix.galsarix
{
    /// <summary>
    /// The reports register's operations on its documents that the editors and the other registers call: a document
    /// opened straight by its card, the rows of documents held open elsewhere taken out of an action, and the refusal
    /// to delete a document already on its way to the receiver.
    /// </summary>
    public static class GalsaRixEng
    {
        /// <summary>
        /// Opens the document of the card in the form editor when the user may work with its form; the firm's code,
        /// department, data and key are written into its report first, and the message, when given, is shown on opening.
        /// The classifier and the report code are the consolidated registers' (ZvitCorpGUI fills the classifier's fields
        /// itself); the callers here pass none (-1, 0).
        /// </summary>
        public static void OpenDocViewDirect(long cardCode, long formCode, int idClassif, long idRepCode, string showMsgOnOpen)
        {
            if (!ObjHelper.GetAccessToForms.GetAccessToForm(formCode, Client.Globals.UserID, Client.Globals.CurrentFirm))
            {
                MsgBox.Show(GalsaRix.AccessDeniedMess, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(cardCode, false);
            string firmEDRPOU;
            string firmDept;
            byte[] firmData;
            string key;
            ObjHelper.GetOrg.GetFirmData(Client.Globals.CurrentFirm, out firmEDRPOU, out firmDept, out firmData, out key);
            var visualDoc = doc.GetDocumentInstance();
            visualDoc.Report.OrgEDRPOU = firmEDRPOU;
            visualDoc.Report.OrgDEPT = firmDept;
            visualDoc.Report.FirmData = firmData;
            visualDoc.Report.Key = key;
            Doc.DocManager.OpenDocView(doc, null, SubSystems.DOCS, false, string.IsNullOrEmpty(showMsgOnOpen) ? null : showMsgOnOpen);
        }

        /// <summary>
        /// Takes out of the table the documents held open for editing (on the server by another user or computer, or in
        /// another window of this program) and lists them; the list is shown at once when asked. True when any was taken
        /// out.
        /// </summary>
        public static bool RemoveBlockedDocs(RepDS.REPRST2DataTable docs, EAccessTypeMess typeMess, bool showMsg, out List<LockDocListItem> lockList)
        {
            lockList = new List<LockDocListItem>();
            if (docs == null || !ResourceLifeTimeManager.IsNetRealization)
                return false;
            for (int i = docs.Count - 1; i >= 0; i--)
            {
                RepDS.REPRST2Row row = docs[i];
                if (row.IsNull("CODE"))
                    continue;
                Guid resourceId = ObjHelper.GetBlockedResource.GetDocResourceID(row.CODE);
                if (resourceId == Guid.Empty)
                    continue;
                string charCode = row.IsNull("CHARCODE") ? string.Empty : row.CHARCODE;
                string name = row.IsNull("NAME") ? string.Empty : row.NAME;
                if (ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(resourceId))
                {
                    lockList.Add(new LockDocListItem(charCode, name, true));
                }
                else
                {
                    UserInfo user = ObjHelper.GetBlockedResource.GetUserInfo(resourceId);
                    if (user == null)
                        continue;
                    lockList.Add(new LockDocListItem(charCode, name, false, user.userLogin, user.computerName));
                }
                docs.RemoveREPRST2Row(row);
            }
            if (showMsg)
                ShowBlockingListMsg(typeMess, lockList);
            return lockList.Count > 0;
        }

        /// <summary>
        /// Tells the user which documents the action left alone because they were held open: sending (1), signing (2)
        /// and the other actions (6), with the user and computer holding each when known, or "held here".
        /// </summary>
        public static void ShowBlockingListMsg(EAccessTypeMess typeMess, List<LockDocListItem> lockList)
        {
            if (lockList == null || lockList.Count == 0)
                return;
            StringBuilder message = new StringBuilder();
            foreach (LockDocListItem item in lockList)
            {
                if (item.IsLocal)
                    message.Append(string.Format(GalsaRix.DocBlockedLocMsg6, item.ToString()));
                else if (!string.IsNullOrEmpty(item.BlockUserLogin))
                    message.Append(string.Format(typeMess == EAccessTypeMess.Send ? GalsaRix.DocUserBlockedMsg1
                        : typeMess == EAccessTypeMess.Sign ? GalsaRix.DocUserBlockedMsg2 : GalsaRix.DocUserBlockedMsg6,
                        item.ToString(), item.BlockUserLogin, item.BlockCompName));
                else
                    message.Append(string.Format(typeMess == EAccessTypeMess.Send ? GalsaRix.DocBlockedMsg1
                        : typeMess == EAccessTypeMess.Sign ? GalsaRix.DocBlockedMsg2 : GalsaRix.DocBlockedMsg6, item.ToString()));
                message.Append("\r\n\r\n");
            }
            MsgBox.Show(message.ToString(), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Whether the user's roles give access to the form of a document (as the registers ask IAccessToForms); if not, the
        /// refusal of the action is shown with the form's code and the document's name.
        /// </summary>
        public static bool CheckUserPermForDoc(long formCode, string charCode, string name, EAccessTypeMess typeMess)
        {
            if (ObjHelper.GetAccessToForms.GetAccessToForm(formCode, Client.Globals.UserID, Client.Globals.CurrentFirm))
                return true;
            string message;
            switch (typeMess)
            {
                case EAccessTypeMess.Delete: message = GalsaRix.AccessDeniedDelMess; break;
                case EAccessTypeMess.Send: message = GalsaRix.AccessDeniedSendMess; break;
                case EAccessTypeMess.Sign: message = GalsaRix.AccessDeniedSignMess; break;
                case EAccessTypeMess.Export: message = GalsaRix.AccessDeniedExpMess; break;
                case EAccessTypeMess.Print: message = GalsaRix.AccessDeniedPrintMess; break;
                default: message = GalsaRix.AccessDeniedSaveMess; break;
            }
            MsgBox.Show(string.Format(message, charCode, name), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>The check of a register's row (its FORM, CHARCODE and NAME), as the five-period view (ZvitPlusGUI) asks it.</summary>
        public static bool CheckUserPermForDoc(System.Data.DataRow row, EAccessTypeMess typeMess)
        {
            return CheckUserPermForDoc(Convert.ToInt64(row["FORM"]), row["CHARCODE"].ToString(), row["NAME"].ToString(), typeMess);
        }

        public static bool CheckUserPermForDoc(Infragistics.Win.UltraWinGrid.UltraGridRow row, EAccessTypeMess typeMess)
        {
            return CheckUserPermForDoc(((System.Data.DataRowView)row.ListObject).Row, typeMess);
        }

        /// <summary>Every row of the table passes the check (the first refused one is told).</summary>
        public static bool CheckUserPermForDoc(System.Data.DataTable rows, EAccessTypeMess typeMess)
        {
            foreach (System.Data.DataRow row in rows.Rows)
                if (!CheckUserPermForDoc(row, typeMess))
                    return false;
            return true;
        }

        /// <summary>
        /// True when the document may not be deleted: it is sent, or the receiver answered (receipts, messages, refusal).
        /// In the office of certificate requests a request received or refused may go. The warning is shown once for a
        /// batch: the flag tells that it was.
        /// </summary>
        public static bool NotDeleteRow(string charCode, long cardCode, DocSendStt sendStt, ref bool messageShown)
        {
            bool notDelete = sendStt == DocSendStt.Press || sendStt == DocSendStt.InfoMess || sendStt == DocSendStt.Message
                || sendStt == DocSendStt.Kvit1 || sendStt == DocSendStt.SentIE || sendStt == DocSendStt.Kvit2
                || sendStt == DocSendStt.Receipted || sendStt == DocSendStt.Deny || sendStt == DocSendStt.ReceiptedIE;
            if (Client.Globals.IsVALRERELCertReqOffice && CertReqFunction.IsCertReqForm(charCode)
                && (sendStt == DocSendStt.Receipted || sendStt == DocSendStt.Deny))
                notDelete = false;
            if (notDelete && !messageShown)
            {
                MsgBox.Show(CertReqDocEditAction.DelDocCheckMess, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                messageShown = true;
            }
            return notDelete;
        }
    }
}
