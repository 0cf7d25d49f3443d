/*
 * Collects the card codes of six ERAN document types from the list and builds one ERAN query from
 * them for the current firm and user. It then sends the query's signing data to the government
 * channel, and runs the post-send step only when the query's card reports signed status.
 */
using System.Collections.Generic;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using static ZvitData.RepDS;
using EvreTix.Doc;
using static EvreTix.RTFDoc.PDRstUtils;
using ZvitInterface;

namespace EvreTix.Excise
{
    public static class ExciseHelper
    {
        /// <summary>
        /// queryDocs and isAlco are passed unchanged into the query builder.
        /// </summary>
        public static void SendERANQuery(DocInfoList docs, bool queryDocs, bool isAlco)
        {
            List<long> ids = new();

            foreach (var doc in docs)
            {
                // Documents of any other type are skipped, and duplicate card codes are kept.
                if (doc.SDocType == DocType.pdtERANSUMRm ||
                    doc.SDocType == DocType.pdtERANSUM ||
                    doc.SDocType == DocType.pdtERANRSTSUMRm ||
                    doc.SDocType == DocType.pdtERANRSTSUM ||
                    doc.SDocType == DocType.pdtERANSALERSTCMPRm ||
                    doc.SDocType == DocType.pdtERANSALERSTCMP)
                {
                    ids.Add(doc.CardCode);
                }
            }

            // With no matching documents, nothing is built or sent.
            if (ids.Count == 0)
            {
                MsgBox.Show("Відсутні дані", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // The using declaration disposes the query object when the method returns.
            using var sendDocs = ObjHelper.GetNakl.CreateERANQuery(Globals.CurrentFirm, Globals.CurrentFirmEDRPOU, Globals.IsCurrFirmJur, Globals.UserID, queryDocs, ids, null, false, isAlco);
            if (sendDocs != null && sendDocs.FDocSignData != null)
            {
                DocManager.SendGov(ZvitInterface.SubSystems.WinClient, sendDocs.FDocSignData.Table as DOCSIGNDataTable);
                // If the card is not in signed status after sending, the post-send step is
                // skipped.
                if (ObjHelper.GetReps.GetDocSTT(sendDocs.FCardCode) == DocSendStt.dsttSigned)
                {
                    ObjHelper.GetGovQry.AfterSendQry(Globals.CurrentFirm, sendDocs.FCardCode, sendDocs.FormCode, sendDocs.FDocSignData.FILENAME);
                }
            }
        }
    }
}
