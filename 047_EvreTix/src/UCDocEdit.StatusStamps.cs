/*
 * Chooses the three stamp images shown on the document report (send status, partner status and
 * trash state) and assigns them to viewVisualDocument.Report, and releases the document's client
 * resource on disposal. For covering forms, RefreshStatusStamps first reads the send and partner
 * statuses, from history for archived documents and from the live store otherwise. The main stamp
 * is then picked from FDocData.FDocSendStt, falling back to approval and then to the read status.
 * The partner stamp depends on the sender type, and the trash stamp on the card row's trash
 * fields. Each chosen image is set to 250 dpi before it is assigned.
 */
using System.Drawing;
using System.Windows.Forms;

using ZvitInterface;
using ZvitClientInterface;
using ZvitShared.Client;

using EvreTix.Doc;

namespace EvreTix
{
  public partial class UCDocEdit : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, IUCDocEdit
  {
        private void RefreshStatusStamps()
        {
            // These flags are set only for covering forms, so for other forms the default branch
            // leaves the main stamp null unless the document is approved.
            bool bStatusStampAccepted = false, bStatusStampNotAccepted = false;
            // -1 matches none of the partner cases below, so no partner stamp appears unless a
            // status is read or the outgoing override sets one.
            int nStatusStampPerson = -1;
            int nStatusStampNakl = 0;
            bool bNaklForm = false;
            Bitmap imgStatusStamp = null, imgStatusStampPerson;

            if (ZvitInterface.NaklFunction.IsCoveringForm(this.Doc.FormCode))
            {
                bNaklForm = ZvitInterface.NaklFunction.IsNaklForm(this.Doc.FormCode);

                // In the archived branch the arguments are passed by ref, so 0 and -1 survive
                // whenever the history call does not write them.
                if(!this.Doc.IsArchivedDoc)
                   ZvitInterface.ObjHelper.GetNakl.GetNaklSendStatuses(this.Doc.FCardCode,this.Doc.FormCode,out nStatusStampNakl,out nStatusStampPerson);
                else
                   ZvitInterface.ObjHelper.GetRDHistory.GetNaklSendStatuses(this.Doc.FCardCode, this.Doc.FormCode, ref nStatusStampNakl, ref nStatusStampPerson);


                // Any status other than Accepted or NotAccepted leaves both flags false.
                switch ((ZvitInterface.NaklStatus)nStatusStampNakl)
                {
                    case ZvitInterface.NaklStatus.Accepted: bStatusStampAccepted = true; break;
                    case ZvitInterface.NaklStatus.NotAccepted: bStatusStampNotAccepted = true; break;
                }

                // The document counts as Incoming when it has no NAKL_TYPE property.
                ZvitInterface.NaklMoveType naklType = ZvitInterface.NaklMoveType.Incoming;

                var prop_info = VisualDoc.GetPropertyInfoByName(ZvitInterface.Doc.DocData.NAKL_TYPE);
                if (prop_info != null)
                    naklType = (ZvitInterface.NaklMoveType)VisualDoc.GetLongValue(prop_info);

                // For outgoing documents, an import-derived send state replaces the partner status
                // read above.
                if (naklType == ZvitInterface.NaklMoveType.Outcoming)
                {
                    if (FDocData.FDocSendStt == ZvitInterface.DocSendStt.AcceptedFromImported)
                        nStatusStampPerson = (int)ZvitInterface.NaklResultMessageStatusEnum.IMPORTED;
                    else
                        if (FDocData.FDocSendStt == ZvitInterface.DocSendStt.NotAcceptedFromImported)
                        nStatusStampPerson = (int)ZvitInterface.NaklResultMessageStatusEnum.NOT_IMPORTED;
                }
            }

            // The send state takes precedence, and the read flags matter only in the default
            // branch. For example, SentAndAccepted on an excise form gives ERAN_Reg whatever
            // bNaklForm is.
            switch (FDocData.FDocSendStt)
            {
                case ZvitInterface.DocSendStt.SentAndAccepted:
                    imgStatusStamp = IsExciseForm?
                        ZvitInterface.Doc.DocEdit.ERAN_Reg: bNaklForm? ZvitInterface.Doc.DocEdit.imageAccepted3: ZvitInterface.Doc.DocEdit.imgAccepted2;
                    break;
                case ZvitInterface.DocSendStt.SentAndNotAccepted:
                    imgStatusStamp = bNaklForm ? ZvitInterface.Doc.DocEdit.imageReturned3 : ZvitInterface.Doc.DocEdit.imgNotAccepted2;
                    break;
                case ZvitInterface.DocSendStt.Revoked:
                     imgStatusStamp = ZvitInterface.Doc.DocEdit.imageReturned3; 
                    break;
                case DocSendStt.ServerRejected:
                    imgStatusStamp = ZvitInterface.Doc.DocEdit.docRejected;
                    break;
                default:
                    // Approval is checked first, so an approved document shows the approved stamp
                    // even when the read status is Accepted.
                    if (ZvitInterface.ObjHelper.GetRTFs.CheckDocumentApproved(Doc.FCardCode))
                    {
                        imgStatusStamp = ZvitInterface.Doc.DocEdit.docApproved;
                        break;
                    }

                    // The excise test comes before the plain accepted test so that excise forms
                    // get ERAN_Reg and not the accepted image.
                    if(IsExciseForm && bStatusStampAccepted)
                       imgStatusStamp = ZvitInterface.Doc.DocEdit.ERAN_Reg;
                    else if (bStatusStampAccepted)
                        imgStatusStamp = bNaklForm? ZvitInterface.Doc.DocEdit.imageAccepted3 : ZvitInterface.Doc.DocEdit.imgAccepted2;
                    else if (bStatusStampNotAccepted)
                        imgStatusStamp = bNaklForm ? ZvitInterface.Doc.DocEdit.imageReturned3 : ZvitInterface.Doc.DocEdit.imgNotAccepted2;
                    break;
            }

            // Only a non-null image gets a resolution; assigning null clears any earlier stamp
            // from the report.
            if (imgStatusStamp != null)
               imgStatusStamp.SetResolution(250, 250);

            viewVisualDocument.Report.StatusStamp = imgStatusStamp;

             imgStatusStampPerson = null;

             int SenderType = (int)ZvitInterface.MailAddrType.Sender;

            // Other forms keep the Sender type, so they skip the partner switch and get no partner
            // stamp.
            if (bNaklForm)
                 SenderType = (int)ZvitInterface.ObjHelper.GetNakl.GetNaklSender(Doc.FCardCode, Doc.FormCode);

            // The partner stamp is considered only when the sender type is anything other than
            // Sender.
            if (SenderType != (int)ZvitInterface.MailAddrType.Sender)
                        switch(nStatusStampPerson)
                        {
                            case (int)ZvitInterface.NaklResultMessageStatusEnum.IMPORTED: imgStatusStampPerson = ZvitInterface.Doc.DocEdit.imgPartnImported2; break;
                            case (int)ZvitInterface.NaklResultMessageStatusEnum.NOT_IMPORTED: imgStatusStampPerson = ZvitInterface.Doc.DocEdit.imgPartnReturned2; break;
                            case (int)ZvitInterface.NaklResultMessageStatusEnum.DELIVERED: imgStatusStampPerson = ZvitInterface.Doc.DocEdit.imgPartnDelivered2; break;
                    }

            if (imgStatusStampPerson != null)
                     imgStatusStampPerson.SetResolution(250, 250);

            viewVisualDocument.Report.StatusStampPerson = imgStatusStampPerson;


            Bitmap imgStatusStampTrash = null;
            var cardRow = Doc.FCardData;
            // The in-trash flag wins. Otherwise a trash date without the flag gives the restored
            // stamp; for example, INTRASH null with INTRASHDATE set shows docRestoreFromTrash.
            if (!cardRow.IsINTRASHNull() && cardRow.INTRASH == 1)
            {
                imgStatusStampTrash = ZvitInterface.Doc.DocEdit.docInTrash;
            }
            else if(!cardRow.IsINTRASHDATENull())
            {
                imgStatusStampTrash = ZvitInterface.Doc.DocEdit.docRestoreFromTrash;
            }

            if (imgStatusStampTrash != null)
                imgStatusStampTrash.SetResolution(250, 250);

            viewVisualDocument.Report.StatusTrash = imgStatusStampTrash;
        }
    /// <summary>
    /// The resource release sits inside the components check, so it runs only when disposing is
    /// true and components is non-null. Its existence check means an id that is not registered is
    /// never released.
    /// </summary>
    protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
                    if (ResourceLifeTimeManager.IsNetRealization && FDocData != null)
                    {
                        var resourceId = this.FDocData.DocResourceID;

                        if (ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(resourceId))
                            ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(resourceId);
                    }

                    components.Dispose();
				}
			}
			// The base class is disposed on every call, whatever the disposing flag.
			base.Dispose(disposing);
		}

    }

}
