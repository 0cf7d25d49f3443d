/*
 * Imports the results of link-based signing and approval that arrive as nested mail items for one
 * document card. ImportHSerfSigns sorts the items into a signature container, an ACTIONS blob and
 * other attachments, and GetDoneHrefSignActions splits the blob into completed sign and approve
 * actions. Approvals go to ImportHrefApprove. Signs are checked against the stored signing row,
 * which is then advanced. Both paths write journal operations, save replies for the EDocMan route
 * and set the document status and next send status through the shared repository from
 * ObjHelper.GetReps. Remaining items are imported last.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.Mail;
using ZvitShared.Mechanics;
using ZvitShared.Helpers;
using ZvitShared.MessageParsing;
using static ZvitShared.EDI.EDIMessage;
using ZvitInterface.UniCrypt;
using System.IO;
using System.Text;

namespace ZvitShared.MailFiltering.Filters
{
	/// <summary>
    /// Process Documents RST and RTF files
    /// </summary>
	public partial class RTFDocMailFilter: IMailProcessor
	{
		/// <summary>
		/// Parses the ACTIONS body and returns the completed Sign actions and the completed Approve
		/// actions as two lists. It also returns the first action still not done that is a Sign or
		/// Approve, has SendEmail set and is not auto-processing. Both lists are always created;
		/// nextActionToEmail stays null when nothing matches or the parsed Actions is null.
		/// </summary>
		private void GetDoneHrefSignActions(byte[] body, out List<DocHrefActionSignDrfoMatrix> signActions
			, out List<DocHrefActionSignDrfoMatrix> approveActions
			, out DocHrefActionSignDrfoMatrix nextActionToEmail)
		{
			signActions = new List<DocHrefActionSignDrfoMatrix>();
			approveActions = new List<DocHrefActionSignDrfoMatrix>();
			nextActionToEmail = null;
				
			// The memory stream over body is disposed as soon as FromStream has read it.
			var actions = new DocHrefActions(null);
			using (var stream = new MemoryStream(body))
				actions.FromStream(stream);
			
			if (actions.Actions != null)
			{
				foreach (var act in actions.Actions)
				{
					// Done actions of any other type are dropped, so they never reach the sign or
					// approve paths.
					if (act.Done)
					{
						if (act.Action == DocHrefActionType.Sign)
							signActions.Add(act as DocHrefActionSign);
						else if (act.Action == DocHrefActionType.Approve)
							approveActions.Add(act as DocHrefActionApprove);
					}
				}
				
				nextActionToEmail = actions.Actions.FirstOrDefault(a => !a.Done && (a.Action == DocHrefActionType.Sign
				  							|| a.Action == DocHrefActionType.Approve) && (a as DocHrefActionSignDrfoMatrix).SendEmail
				                                                   && !(a as DocHrefActionSignDrfoMatrix).IsAutoProcessing) as DocHrefActionSignDrfoMatrix;
			}
		}
		
			
		/// <summary>
		/// Records completed approvals. It drops actions already counted in the stored signing row,
		/// advances that row, adds one journal operation per approval and then sets the document
		/// status and the next send status.
		/// </summary>
		private void ImportHrefApprove(List<DocHrefActionSignDrfoMatrix> actions, long cardCode, string userName, long idOrg
		                               , ExchangeMsgWay exchangeMsgWay, IMailReceivePrt mailProto)
		{
			var route = ObjHelper.GetRTFs.GetDocRoute(cardCode);
			
			var reps = ObjHelper.GetReps;
			
			// The signer queue side follows the route: EDocMan reads the sender's queue and every
			// other route reads the taker's.
			var stinfos = reps.GetDocSignInfoQueue(cardCode, idOrg
				, route == RTFDocRoute.EDocMan ? RTFDocumentSignersSide.Sender : RTFDocumentSignersSide.Taker);
			
			var docSingingData = reps.GetDocumentSigningData(cardCode);
			
			// With no signing row there is nothing to compare against or update, so no approval is
			// recorded.
			if (docSingingData.Count == 0)
				return;
			
			// Maybe by some reason was already processed
			if ((docSingingData[0].SIGNNUM >= stinfos.Count(s => s.SignState == DocSignState.AdpBcAJ)))
				return;
			else //Recover Info for missing Action
			{
				if (docSingingData[0].SIGNNUM > 0)
				{
                    for (int i = 0; (i < docSingingData[0].SIGNNUM); ++i)
					{
						if(stinfos.Count() <= i)
							break;
						if(stinfos[i].Signers != null && stinfos[i].SignState == DocSignState.AdpBcAJ)
						{
							var recoveredSign = actions.FirstOrDefault(a => a.SignNum == i);
							if (recoveredSign != null)
								actions.Remove(recoveredSign);
						}
					}
				}
			}

			// All actions may have been removed as already recorded, and then the row is left
			// unchanged.
			if (actions.Count == 0)
				return;
			
			// SIGNTYPE takes the sign state of the last remaining action, and SIGNNUM grows by the
			// number of remaining actions.
			docSingingData[0].SIGNTYPE = (int)actions[actions.Count - 1].SignState;
			docSingingData[0].SIGNNUM += actions.Count;			
			reps.SaveDocSignRow(docSingingData);
			
			DocSendStt? nextStt = null;
			// The loop leaves nextStt set from the last action: OldState14_AdpBels for an
			// approval, OldState15 for a refusal.
			foreach (DocHrefActionApprove act in actions)
			{
				nextStt = act.Approve ? DocSendStt.OldState14_AdpBels : DocSendStt.OldState15;
				
				// Comments are stored as code page 1251 bytes, and a missing DoneDate falls back
				// to the current local time.
				var operidapprove = reps.AddCardJournalOper(cardCode
				                   , docSingingData[0].FILENAME, OperFileType.ApproveInfo
				                   , nextStt.Value,
				                   null
				                   , act.Comments == null ? null : Encoding.GetEncoding(1251).GetBytes(act.Comments)
				                   , null, null, null, null
				                   , userName
				                   , exchangeMsgWay, null, act.DoneDate ?? DateTime.Now	);

				mailProto.AddOperation(operidapprove);
			}

			// On the EDocMan route, replies for this card are built and stamped with the final
			// status and the updated SIGNNUM before they are saved.
			if (route == RTFDocRoute.EDocMan)
			{
				var replyprocess = new RtfRpl(_Ctx);
				
				var replies = replyprocess.GetReplies(DocSendStt.NeUspeh_AdpFayl_NeUspeh, new List<long>{cardCode}, new List<PartnerInfo>()
				                                      , null, null, true, true, out bool haveAttachedDocuments);
				
				if (replies != null)
        		{
                    foreach (var r in replies)
                    {
                        r.SendStt = nextStt.Value;
						r.SignNum =  docSingingData[0].SIGNNUM;
                        ObjHelper.GetReps.SaveDocKvtStt(r.CardCode, r.SendStt);
                    }
                    SignHelper.SaveSignedReplies(replies);
        		}
			}			
			
			// An EDocMan approval is saved as NewState16_AcceptBeContinue, while a refusal keeps
			// OldState15.
			if (nextStt.Value != DocSendStt.OldState15
			    && route == RTFDocRoute.EDocMan)
				nextStt = DocSendStt.NewState16_AcceptBeContinue;
			// For approve - we do not process now next signers
			ObjHelper.GetReps.SaveDocSTT(cardCode, (int)nextStt.Value);
			
			// After a refusal the next send status is OldState15. Otherwise it is taken from the
			// queue entry at the new SIGNNUM when that index exists, and is left unset when it
			// does not.
			if (nextStt.Value == DocSendStt.OldState15)
				ObjHelper.GetRTFs.SaveNextSendStt(cardCode, DocSendStt.OldState15);
			else if ((stinfos != null)
			         && (stinfos.Length > 0)
			         && (docSingingData[0].SIGNNUM < stinfos.Length))
			{
				DocSendStt nextsend = RDUtils.GetSendSttForSignState(stinfos[docSingingData[0].SIGNNUM].SignState);
				ObjHelper.GetRTFs.SaveNextSendStt(cardCode, nextsend);
			}
		}
		
		
		/// <summary>
		/// Imports signatures made through links for one card. Approvals are handled first. Signs
		/// need both completed actions and a non-empty signature container, and the container's new
		/// signers are then matched to the actions.
		/// </summary>
		private void ImportHSerfSigns(MailHeader header, long idOrg, MsgItem root, long cardCode
		                              , IMailReceivePrt mailProto, string userName
		                              , ExchangeMsgWay exchangeMsgWay)
		{
			UAExtCertInfo uaInfo = new UAExtCertInfo();
			UAExtCertInfo uaInfo2 = new UAExtCertInfo();
			var reps = ObjHelper.GetReps;
			var rTFs = ObjHelper.GetRTFs;
			MsgItem newSign = null;
			List<DocHrefActionSignDrfoMatrix> actions = new List<DocHrefActionSignDrfoMatrix>();
			
			List<DocHrefActionSignDrfoMatrix> approveActions = new List<DocHrefActionSignDrfoMatrix>();
			
			List<MsgItem> otherItems = new List<MsgItem>();
			
			// A null user name is stored as empty text in the journal.
			userName = userName ?? string.Empty;
			
			if (root.NestedItems == null)
				return;
		
			DocHrefActionSignDrfoMatrix nextActionToEmail = null;
			
			// If several items share the MIVENO_XML or ACTIONS type, the last one wins.
			foreach (var item in root.NestedItems)
			{
                if (item.Type == MsgItemType.MIVENO_XML)
                {
                    newSign = item;
                }
                else if (item.Type == MsgItemType.ACTIONS)
                {
                    GetDoneHrefSignActions(item.Body, out actions, out approveActions, out nextActionToEmail);
                }
                else
                {
                    otherItems.Add(item);
                }
            }

			// Approvals are imported even when the sign path below returns early.
			if (approveActions.Count > 0)
                ImportHrefApprove(approveActions, cardCode, userName, idOrg, exchangeMsgWay, mailProto);

			if (actions.Count == 0)
                return;
			
			if ((newSign == null) || (newSign.Body == null) || (newSign.Body.Length == 0))
                return;
			

			// opinfo describes the incoming container; its signer count is compared with the
			// stored one and used to index certificates.
			DocOpParser.ParseOpBlock(newSign.Body, false, out var opinfo, false);
			var currentSignerInfo = reps.GetDocumentSigningData(cardCode);
			if (currentSignerInfo.Count == 0)
                return;
			
			var route = rTFs.GetDocRoute(cardCode);

			// The signature file can be empty in the row and is then loaded from the separate blob
			// store.
			if (currentSignerInfo.Count > 0 && currentSignerInfo[0].IsSIGNFILENull())
			{
				currentSignerInfo[0].SIGNFILE = reps.GetDocumentSigningBlob(cardCode);
			}

			if (currentSignerInfo.Count > 0)
            {
                DocOpParser.ParseOpBlock(currentSignerInfo[0].SIGNFILE, false, out var baseOpInfo, false);
                // If the incoming container adds no signers, it is accepted only when a signer
                // certificate in the stored container has the fixed authority key identifier.
                // Otherwise the import stops.
                if (baseOpInfo.Signers.Count >= opinfo.Signers.Count)
                {
                    bool isHrefSign = false;
                    if (UniCryptWrapper.CadesGetInfo(currentSignerInfo[0].SIGNFILE, out var info) == 0)
                    {
                        if (info.infos?.Any() ?? false)
                        {
                            foreach (var caDesInfo in info.infos)
                            {
                                if (caDesInfo.signerCert.datalen > 0)
                                {
                                    var certInfo = new byte[caDesInfo.signerCert.datalen];
                                    Marshal.Copy(caDesInfo.signerCert.data, certInfo, 0, certInfo.Length);

                                    if (UniCryptWrapper.UCL_Cert_GetExtStructB(certInfo, ref uaInfo) == 0)
                                    {
                                        if (uaInfo.authorityKeyIdentifier.ToLower() == "94c65777724dab0c228b6b6dba1ddd625e0776ef5a914ac9e5b8c374b27b185e")
                                        {
                                            isHrefSign = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The native common buffer returned by CadesGetInfo is released once
                            // the certificates have been scanned.
                            if (info.comBuf.data != IntPtr.Zero)
                                Marshal.FreeHGlobal(info.comBuf.data);
                        }
                    }
                    
                    if (!isHrefSign)
                    {
                        return;
                    }
                }
				
				// EDocMan documents already in OldState8_AdpBels, OldState10 or
				// NeUspeh_AdpFayl_NeUspeh are left untouched.
				var currentSttForWorkflow = ObjHelper.GetReps.GetDocSTT(cardCode);
				if ((route == RTFDocRoute.EDocMan)
                    && ((currentSttForWorkflow == DocSendStt.OldState8_AdpBels)
                    || (currentSttForWorkflow == DocSendStt.OldState10) || (currentSttForWorkflow == DocSendStt.NeUspeh_AdpFayl_NeUspeh)))
                    return;
			}
			
			// The completed actions are matched to the last signers of the incoming container.
			// With 5 signers and 2 actions, signerIndex is 3, so certs[3] and certs[4] are used.
			// certs holds only signers whose certificate is present and parses.
			var signerIndex = opinfo.Signers.Count - actions.Count;
				var certs = new List<UAExtCertInfo>();
				foreach (var signer in opinfo.Signers)
				{
					if (signer.Cert == null)
						continue;
					if (UniCryptWrapper.UCL_Cert_GetExtStructB(signer.Cert, ref uaInfo2) == 0)
						certs.Add(uaInfo2);
				}
			
			// The import stops when there are more actions than signers or not enough parsed
			// certificates to cover them.
			if (signerIndex < 0 || signerIndex + actions.Count > certs.Count)
				return;
			
			// signCount keeps the count from before the update, so replies are numbered one after
			// another from it.
			int signCount = currentSignerInfo[0].SIGNNUM;
			// The row is advanced with the new container, the sign state of the last action and
			// the number of new signatures.
			currentSignerInfo[0].SIGNFILE = newSign.Body;
			currentSignerInfo[0].SIGNTYPE = (int)actions[actions.Count - 1].SignState;
			currentSignerInfo[0].SIGNNUM += actions.Count;
			
			reps.SaveDocSignRow(currentSignerInfo);
			
			// Stamp entries are skipped, so the saved signer name is the last person who signed.
			var lastSignerName = opinfo?.Signers?.LastOrDefault(s => s.SignState != DocSignState.Stamp)?.Name;
			if (!string.IsNullOrEmpty(lastSignerName))
				reps.SaveDocSigner(cardCode, lastSignerName);
			
			DocSendStt? nextStt = null;
			
				foreach (var action in actions)
				{
					var certIndx = certs[signerIndex++];
					var signerInfo = new DoneSignInfo(ref certIndx, action.SignState);
					nextStt = RDUtils.GetSendSttForSignState(action.SignState);
					
					// The journal operation type comes from the matched certificate's Type, and
					// the details text comes from DoneSignInfo.
					var operid = reps.AddCardJournalOperWithSendStt(cardCode
					                            , currentSignerInfo[0].FILENAME, (OperFileType)certIndx.Type, nextStt.Value, signerInfo.ToString()
					                            , null
					                            , null, null, null, null
					                            , userName
					                            , exchangeMsgWay, null, action.DoneDate ?? DateTime.Now);
					
					if (route == RTFDocRoute.EDocMan)
        			{					
						var replyprocess = new RtfRpl(_Ctx);
						
						var replies = replyprocess.GetReplies(DocSendStt.NeUspeh_AdpFayl_NeUspeh, new List<long>{cardCode}, new List<PartnerInfo>()
						                                      , null, null, true, true, out bool haveAttachedDocuments);
						
						if (replies != null)
                		{
                            foreach (var r in replies)
                            {
                                r.SendStt = nextStt.Value;
								r.SignNum = ++signCount;
                                ObjHelper.GetReps.SaveDocKvtStt(r.CardCode, r.SendStt);
                            }
                            SignHelper.SaveSignedReplies(replies);
                		}
					}
					
					// Partner data on the operation is filled in only when the mail header carries
					// the company EDRPOU text.
					var agreedCustNo = header.GetValue(MailHeader.HeaderKeys.CompanyEDRPOUText);
					if (!string.IsNullOrEmpty(agreedCustNo))
						ObjHelper.GetReps.UpdateCardJrnOperPartnerData(operid, agreedCustNo, header.GetValue(MailHeader.HeaderKeys.PartnerName));
					
					// For AdpBcUj and OldState4 the status is taken from the certificate type
					// instead. Director, Accountant and Stamp map through GetSendSttForSignState,
					// Executor maps to OldState31, and any other type maps to OldState17.
					if (action.SignState == DocSignState.AdpBcUj || action.SignState == DocSignState.OldState4)
					{
						switch (certIndx.Type)
                        {
                            case (int)DocSignState.Director:
                            case (int)DocSignState.Accountant:
                            case (int)DocSignState.Stamp:
                                nextStt = RDUtils.GetSendSttForSignState((DocSignState)certIndx.Type);
                                break;
                            case (int)DocSignState.Executor:
                                nextStt = DocSendStt.OldState31;
                                break;
                            default:
                                nextStt = DocSendStt.OldState17;
                                break;
                        }
					}
					
					mailProto.AddOperation(operid);
				}
				
                // nextStt holds the status from the last action. On the EDocMan route it is
                // replaced by NewState16_AcceptBeContinue.
                if (nextStt.HasValue)
                {
                	if(route == RTFDocRoute.EDocMan)
                		nextStt = DocSendStt.NewState16_AcceptBeContinue;
                    ObjHelper.GetReps.SaveDocSTT(cardCode, (int)nextStt.Value);
                    
                    // 0x7FFF marks that no next send status was found, and it is saved as null.
                    DocSendStt nextsend = (DocSendStt)0x7FFF;
                	var ssigninfo = reps.GetDocSignInfoQueue(cardCode, idOrg
						, route == RTFDocRoute.EDocMan ? RTFDocumentSignersSide.Sender : RTFDocumentSignersSide.Taker);
                    if ((ssigninfo != null) && ssigninfo.Length != 0)
                    {
                    	// The next send status comes from the queue entry at the new SIGNNUM. Once
                    	// the queue is exhausted, it is SendToTaker only when the first entry has
                    	// SaveNextStt and NewSignSetting is on.
                    	if (currentSignerInfo[0].SIGNNUM < ssigninfo.Length)
                    		nextsend = RDUtils.GetSendSttForSignState(ssigninfo[currentSignerInfo[0].SIGNNUM].SignState);
                    	else if (ssigninfo[0].SaveNextStt && ObjHelper.GetGlobalConfig.NewSignSetting)
                    		nextsend = DocSendStt.SendToTaker;
                    }
                    ObjHelper.GetRTFs.SaveNextSendStt(cardCode, ((int)nextsend != 0x7FFF) ? (DocSendStt?)nextsend : null);

                    // Update info about sign time
                    if (nextActionToEmail != null)
                        Signer.UpdateNextSignSttDetails(cardCode, idOrg, nextActionToEmail.Drfo, actions.Last().DoneDate?.ToLocalTime() ?? DateTime.Now);
				}

				// The other attachments are imported with the parsed signer certificates: Outgoing
				// for EDocMan, Incoming otherwise.
				ImportAdditionalItems(cardCode, currentSignerInfo[0].FILENAME, rTFs.GetSDocType(cardCode), certs, otherItems, false
				                     , route == RTFDocRoute.EDocMan ? DocMoveType.Outgoing : DocMoveType.Incoming);
		}
	}
}
