using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.Mechanics
{
    // The members the RTF register's manager (RtfRstManager) calls that the first commit's RtfDocManagerShared lacks.
    public partial class RtfDocManagerShared
    {
        /// <summary>
        /// The document goes to the partner to sign first: its card's SIDESIGN is SideSign.First (0), the value the
        /// document flow's register sets for a first signature by the partner; a card with none does not.
        /// </summary>
        public static bool IsFirstSignToCounterparty(long cardCode)
        {
            ZDocumentImplData docData = ObjHelper.GetReps.OpenDocumentForProp(cardCode);
            ZRTFTemplateImplData template = docData == null ? null : docData.FTmpl as ZRTFTemplateImplData;
            if (template == null || template.TmplDS == null || template.TmplDS.RDCARD.Count == 0 || template.TmplDS.RDCARD[0].IsSIDESIGNNull())
                return false;
            return template.TmplDS.RDCARD[0].SIDESIGN == (int)SideSign.First;
        }

        /// <summary>
        /// As SetDocumentsToSigningReestr(docData, override, setNewFileName); a document that goes to the partner to
        /// sign first has its card's SIDESIGN set to SideSign.First before.
        /// </summary>
        public bool SetDocumentsToSigningReestr(ZDocumentImplData docData, bool @override, bool setNewFileName, bool isFirstSignToCounterparty)
        {
            if (isFirstSignToCounterparty)
                ObjHelper.GetRTFs.UpdateRDCARDField(docData.FCardCode, "SIDESIGN", (int)SideSign.First);
            return SetDocumentsToSigningReestr(docData, @override, setNewFileName);
        }

        /// <summary>
        /// SendDocumentList as RtfRstManager calls it, with two further arguments after the crypto transaction (null
        /// at both callers): the client's address and the contacts a link went to, which the sending's journal
        /// notes take (ProcessSendResult); they are taken and not used.
        /// </summary>
        public SendProto SendDocumentList(List<long> cardCodeList, bool isBackground, bool useProtoMode, List<PartnerInfo> pList, bool unprocessable,
            bool canQueryCert, ISwitchableSendProgress sendProgress, Dictionary<long, EndDocAction> rj, bool checkLicense, SignerChecker rtfChecker,
            Guid? cryptTrans, string clientIp, List<SpecOpWebDocContact> docSendContacts)
        {
            return SendDocumentList(cardCodeList, isBackground, useProtoMode, pList, unprocessable, canQueryCert, sendProgress, rj, checkLicense,
                rtfChecker, cryptTrans);
        }
    }
}
