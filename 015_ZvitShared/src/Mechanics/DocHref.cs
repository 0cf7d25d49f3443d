using System;
using System.IO;
using ZvitData;
using ZvitInterface;
using ZvitShared.EDI;

namespace ZvitShared.Mechanics
{
    /// <summary>
    /// A document of the firm made ready for publishing by link (OnlinePublishManager): the container DocHrefImport reads
    /// back, its ACTIONS item (the route's actions, DocHrefActions) holding the signed document (MIVENO_XML, the card's
    /// signing file as DocOpParser reads it).
    /// </summary>
    public class DocHref
    {
        /// <summary>
        /// The container of the card's document with the actions still open: each stage of the firm's signing queue
        /// from the signatures made on, by its signer's personal code (the first the next signer's), then the
        /// partner's answer; null when the document has no signing file yet. docIdAlias is the published file's name
        /// (the card's document id, else a new one, as 32 hex digits and ".XML", the form the answers' names take).
        /// A stage of the firm's signing settings that names no signer cannot be signed by link: the document does
        /// not fit the settings (DocHrefSignSettingsException). The document's send state and the last flag change
        /// nothing that a file shows (thin evidence).
        /// </summary>
        public byte[] PrepareDocToPublish(long userId, long cardCode, int sendStt, long firmCode, string firmEdrpou, string ptnEdrpou,
            string ptnDept, out string docIdAlias, out DocHrefActions actionInfo, bool forAnswer)
        {
            IReps reps = ObjHelper.GetReps;
            string docId = ObjHelper.GetRDHistory.GetDOCIDFromCode(cardCode);
            Guid guid;
            if (!Guid.TryParse(docId, out guid))
                guid = Guid.NewGuid();
            docIdAlias = guid.ToString("N").ToUpper() + ".XML";

            actionInfo = new DocHrefActions(null);
            int signSendStt, signNum;
            reps.GetDocSendSttAndSignNum(cardCode, out signSendStt, out signNum);
            SignInfo[] queue = reps.GetDocSignInfoQueue(cardCode, firmCode, RTFDocumentSignersSide.Client);
            for (int i = Math.Max(signNum, 0); queue != null && i < queue.Length; i++)
            {
                string drfo = queue[i].Signers != null && queue[i].Signers.Length > 0 ? queue[i].Signers[0] : null;
                if (string.IsNullOrEmpty(drfo))
                    throw new DocHrefSignSettingsException("Етап підписання " + (i + 1) + " не називає підписанта");
                DocHrefActionSignDrfoMatrix action = new DocHrefActionSignDrfoMatrix(i == Math.Max(signNum, 0)
                    ? DocHrefActionType.AllowSigningForNextSigner : DocHrefActionType.AllowSigningForSigner);
                action.Edrpou = firmEdrpou;
                action.SignNum = i + 1;
                action.Drfo = drfo;
                action.SendEmail = queue[i].SendEmail;
                actionInfo.Actions.Add(action);
            }
            if (!string.IsNullOrEmpty(ptnEdrpou))
            {
                DocHrefActionReply reply = new DocHrefActionReply();
                reply.Edrpou = ptnEdrpou;
                reply.Dept = ptnDept;
                actionInfo.Actions.Add(reply);
            }

            RepDS.DOCSIGNDataTable signData = reps.GetDocumentSigningData(cardCode);
            if (signData == null || signData.Count == 0 || signData[0].IsSIGNFILENull())
                return null;

            EDIMessage container = new EDIMessage(new EDIMessage.MsgItem(EDIMessage.MsgItemType.EDI_XML));
            EDIMessage.MsgItem actionsItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.ACTIONS);
            using (MemoryStream ms = new MemoryStream())
            {
                actionInfo.ToStream(ms);
                actionsItem.Body = ms.ToArray();
            }
            container.AddItem(actionsItem);
            EDIMessage.MsgItem docItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_XML);
            docItem.Body = signData[0].SIGNFILE;
            docItem.ParentID = actionsItem.ID;
            container.AddItem(docItem);
            return container.ToBlock();
        }

        /// <summary>
        /// The name, e-mail and phone of a person of the firm (its persons' book, by the person's tax number), as the
        /// signing link reaches the signer; empty strings where the book has none.
        /// </summary>
        public static (string NamePerson, string EMailPerson, string NumTelPerson) GetPersonContacts(string firmEdrpou, string drfo)
        {
            (string NamePerson, string EMailPerson, string NumTelPerson) result = (string.Empty, string.Empty, string.Empty);
            if (string.IsNullOrEmpty(drfo))
                return result;
            long firm = ObjHelper.GetOrg.GetOrgCode(firmEdrpou, null);
            PersonDS.PHYSPERSONSDataTable dt = ObjHelper.GetPersons.GetPersonByINNAndIDORG(firm, drfo);
            if (dt == null || dt.Count == 0)
                return result;
            PersonDS.PHYSPERSONSRow person = dt[0];
            if (!person.IsNAMENull())
                result.NamePerson = person.NAME;
            if (!person.IsEMAILNull())
                result.EMailPerson = person.EMAIL;
            if (!person.IsNUMTELNull())
                result.NumTelPerson = person.NUMTEL;
            return result;
        }
    }
}
