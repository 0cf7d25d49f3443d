/*
 * Runs the document-level commands raised from a document properties panel for Nakl documents, and
 * supplies the helpers those commands share. OnActionNaklDoc(List<long>, ...) is the hub. It
 * switches on the action name in DocPropsActionEventArgs, sets Perfomed for most of the actions it
 * handles, and calls the action methods below. Those methods load rows through
 * GetNaklMainTableList and pass the work to the NaklManagerShared controller, DocSigner,
 * DocManager and the repository interfaces reached through ObjHelper. Methods that begin their own
 * crypto transaction end it in a finally block. Several send paths first run a license check for
 * each distinct CHARCODE with CanProcessDocDate and stop at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitData;
using static ZvitData.MailAddrBookDS;
using static ZvitData.RepDS;
using static ZvitData.RTFDocDS;
using EvreTix.Doc;
using ZvitShared.Client;
using ZvitInterface.Mail;
using ZvitDocFlowInterface.Rst;
using ZvitShared.Mechanics;
using ZvitShared.MailFiltering;
using ZvitShared.MailFiltering.Filters;
using EvreTix.RTFDoc;
using ZvitShared.Resource;
using EvreTix.Doc.DocProps;
using ZvitInterface.ExeCryptor;
using EvreTix.Properties;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using ZvitInterface.DocFlow;
using MELVILIA.Config;
using ZvitInterface.Archive;

namespace EvreTix.Nakl
{
	using Utils = ZvitClientInterface.Utils;
	/// <summary>
	/// Static class with no fields. Every member reads the current firm, user, context and interop
	/// mode from Client.Globals at the moment it is called.
	/// </summary>
	public static class NaklManager
	{

		/// <summary>
		/// Какие есть статусы подписания, соответствующие ролям (директор, бухгалтер, печать)
		/// </summary>
		public static SignInfo[] SignInfoInstanceNakl
		{
			get
			{
				// Builds a new sign queue for the current firm on every read, using the DocHead
				// part. GetDocStateText uses this queue for PN forms and indexes it by the
				// document's stored sign number.
				return DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.DocHead);
			}
		}

		/// <summary>
		/// Какие есть статусы подписания, соответствующие ролям (директор, бухгалтер, печать)
		/// </summary>
		public static SignInfo[] SignInfoInstanceAdd2
		{
			get
			{
				// Same as SignInfoInstanceNakl but built for the DocBody part. GetDocStateText
				// uses it for every form that is not a PN form.
				return DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.DocBody);
			}
		}


		/// <summary>
		/// Maps a signing role status to a phrase naming the signer. Only the four listed statuses
		/// produce text; any other status returns an empty string, so a caller that concatenates
		/// the result adds nothing.
		/// </summary>
		public static string SignerNameExt(RIStatus riStatus)
		{
			if (riStatus == RIStatus.rstBookkeeper)
				return "бухгалтера";
			if (riStatus == RIStatus.rstDirector)
				return "директора";
			if (riStatus == RIStatus.rstPrintSign)
				return "печаткою піприємства";
			if (riStatus == RIStatus.rstRespMsgSign)
				return "ЕП відповідальної особи";
			return string.Empty;
		}

		/// <summary>
		/// Maps the document send status to a signer phrase. Only stSignBuh, stSignDir and
		/// stSignStamp give text; other signing stages, such as stSignReportingResp and
		/// stSignStickerResp, return an empty string.
		/// </summary>
		public static string SignerName(DocSendStt stt) {
			if (stt == DocSendStt.stSignBuh)
				return "бухгалтера";
			if (stt == DocSendStt.stSignDir)
				return "директора";
			if (stt == DocSendStt.stSignStamp)
				return "печаткою підприємства";
			return string.Empty;
		}

		/// <summary>
		/// DocSignState overload with the same four cases as SignerNameExt. Any other state returns
		/// an empty string.
		/// </summary>
		public static string SignerName(DocSignState stt) {
			if (stt == DocSignState.rstBookkeeper)
				return "бухгалтера";
			if (stt == DocSignState.rstDirector)
				return "директора";
			if (stt == DocSignState.rstPrintSign)
				return "печаткою підприємства";
			if (stt == DocSignState.rstRespMsgSign)
				return "ЕП відповідальної особи";
			return string.Empty;
		}

		/// <summary>
		/// Основна обробка команд на документом
		/// </summary>
		public static void OnActionNaklDoc(List<RDRSTRow> rstRowList, DocPropsActionEventArgs e)
		{
			// Projects the registry rows to their CARDCODE values, keeping input order, and passes
			// them to the card-code overload. An empty row list reaches that overload's empty-list
			// return.
			List<long> cardCodeList = new List<long>();
			foreach (RDRSTRow row in rstRowList)
			{
				cardCodeList.Add(row.CARDCODE);
			}
			OnActionNaklDoc(cardCodeList, e);
		}

		/// <summary>
		/// Основна обробка команд на документом
		/// </summary>
		public static void OnActionNaklDoc(List<long> cardCodeList, DocPropsActionEventArgs e, SubSystems subSystem = SubSystems.NaklRst)
		{
			// A null or empty list returns before e is read. Perfomed then stays false, so the
			// caller can treat the action as unhandled.
			if (cardCodeList == null || cardCodeList.Count == 0) {
				return;
			}
			// The first card code drives the single-document actions (SaveSignedDocGov,
			// CreateNewVerNakl, the print queries and the extraction view) even when several
			// documents are selected. The other actions work on the whole list.
			long cardCode = cardCodeList[0];
			//
			if (e.Name == "SaveSignedDocGov")
			{
				// Perfomed is set before the work runs, so it stays true even if the call that
				// follows throws.
				e.Perfomed = true;
				DocManager.SaveSignedDocGov(cardCode);
				return;
			}
			//
			if (e.Name == "Print")
			{
				e.Perfomed = true;
				// Print events must be raised with PrintDocPropsActionEventArgs, which carries the
				// PrintKvtInfo and NCopies values passed on to DocManager.PrintDocumentList
				// together with the subsystem argument.
				PrintDocPropsActionEventArgs prArgs = e as PrintDocPropsActionEventArgs;
				DocManager.PrintDocumentList(cardCodeList, prArgs.PrintKvtInfo, subSystem, false, false, prArgs.NCopies);
				return;
			}
			if (e.Name == "Copy")
			{
				e.Perfomed = true;
				NaklMainTableList naklMainTableList = GetNaklMainTableList(cardCodeList);
				// The list of copies goes back to the caller through e.Tag. It holds the copied
				// documents only when ShowDocument is off; with ShowDocument on, the copies open
				// in editors and the list comes back empty.
				e.Tag = CopyNaklAction(naklMainTableList, e);
				return;
			}
			if (e.Name == "Edit")
			{
				// Edit rolls each selected document back to the prepared state so it can be
				// changed again.
				IReps rep = ObjHelper.GetReps;
				e.Perfomed = true;
				foreach (long cardCode1 in cardCodeList)
				{
					// signersOk starts as true, so a document that is not at a signing stage is
					// reset without any signer check.
					bool signersOk = true;
					//Если документ на подписи
					DocSendStt curSttr = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(cardCode1);
					// Only these five send statuses count as the document being on signature and
					// trigger Utils.CheckSigners. The check runs with its result message
					// suppressed.
					if (curSttr == DocSendStt.stSignBuh
					    || curSttr == DocSendStt.stSignDir
					    || curSttr == DocSendStt.stSignStamp
					    || curSttr == DocSendStt.stSignReportingResp
					    || curSttr == DocSendStt.stSignStickerResp
					   ) {
						signersOk =
							Utils.CheckSigners(cardCode1,
							                   showMessageResult: false);
					}
					// break, not continue. A failed signer check stops the whole loop, so the
					// documents after it keep their state while the documents before it have
					// already been reset.
					if (!signersOk) { break; }
					// Journal operations are cleared for every document that reaches this line,
					// whether or not the signing-registry delete on the next line succeeds.
					ObjHelper.GetReps.DeleteAllFromCardJournalOper(cardCode1);
					// The status reverts to rstPlaced, the send status to stPrepared, and the
					// partner send statuses are deleted only when DeleteFromDocSigningReestr
					// returns true.
					if (rep.DeleteFromDocSigningReestr(null, cardCode1)) {
						rep.SaveDocStatus(cardCode1, Convert.ToInt32(DocStatus.rstPlaced));
						rep.SaveDocSTT(cardCode1, Convert.ToInt32(DocSendStt.stPrepared));
						ObjHelper.GetNakl.DeleteNaklSendStatuses(cardCode1, null);
					}
				}
			}
			else if (e.Name == "Sign")
			{
				e.Perfomed = true;
				NaklMainTableList naklMainTableList = GetNaklMainTableList(cardCodeList);
				// CanSetDocumentForSign guards the whole batch. SignNaklAction then runs with
				// messages shown, no validity check, and a null crypto transaction, so it begins
				// and ends its own.
				if (PDRstUtils.CanSetDocumentForSign(naklMainTableList))
				{
					SignNaklAction(naklMainTableList, false, false, null);
				}
			}
			else if (e.Name == "Send")
			{
				e.Perfomed = true;
				// waitObject starts as null so the finally hides the wait panel only if ShowWait
				// returned one. Refresh forces the panel to paint before the synchronous send
				// blocks the UI thread.
				object waitObject = null;
				try
				{
					waitObject = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
					(waitObject as UserControl).Refresh();
					NaklMainTableList naklMainTableList = GetNaklMainTableList(cardCodeList);
					// Sends the rows to the partner and shows all collected results in one
					// protocol window.
					SendProto prot = Shared.SendNaklAction(naklMainTableList, true, false, true, false, false, null, null, null, false, false, null, null, false);
					PDRstUtils.BuildAndShowProtocol(prot, false, true);
				}
				finally
				{
					if (waitObject != null)
						Client.Globals.MainWindow.HideWait(waitObject);
				}
			}
			else if (e.Name == "SendPtn")
			{
				e.Perfomed = true;
				object waitObject = null;
				try
				{
					waitObject = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
					(waitObject as UserControl).Refresh();
					//перемести на Направдление для отправки
					MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.IDFDocs>().DirectAddToInProc(cardCodeList.ToArray(), Client.Globals.CurrentFirm, DFDocCommunicType.toPrivatePartner, RTFDocRoute.docOut);
					// The send status of the first document is captured before sending so it can
					// be written back if the send does not reach stSended.
					int sttSent = ObjHelper.GetReps.GetDocSendStt(cardCodeList[0]);
					NaklMainTableList naklMainTableList = GetNaklMainTableList(cardCodeList);
					Shared.SendNaklAction(naklMainTableList, false, true, true, false, false, null, null, null, false, false, null, null, false);
					// Only cardCodeList[0] is checked and restored: when it is not stSended, its
					// route is marked ended and its send status is set back to sttSent.
					if (ObjHelper.GetReps.GetDocSendStt(cardCodeList[0]) != (int)DocSendStt.stSended) {
						//Указываем, что документ отправляется
						ObjHelper.GetReps.DFSetRouteEnded(cardCodeList[0]);
						//Измнеяем статус доставки,на былой.
						ObjHelper.GetReps.SaveDocSTT(cardCodeList[0], sttSent);
					}
				}
				finally
				{
					if (waitObject != null)
						Client.Globals.MainWindow.HideWait(waitObject);
				}
			}
			else if (e.Name == "UnarchiveSendDpa")
			{
				 e.Perfomed = true;
				object waitObject = null;
				try
				{
					waitObject = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
					(waitObject as UserControl).Refresh();
					//перемести на Направдление для отправки
					MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.IDFDocs>().DirectAddToInProc(cardCodeList.ToArray(), Client.Globals.CurrentFirm, DFDocCommunicType.toDPA, RTFDocRoute.docIn);
					// Same capture-and-restore pattern as SendPtn. Here success is judged by
					// info.AtLeastOneSucc over the whole batch, and the rollback is still applied
					// only to the first card code.
					int sttSent = ObjHelper.GetReps.GetDocSendStt(cardCodeList[0]);
					NaklMainTableList naklMainTableList = GetNaklMainTableList(cardCodeList);
					var info = Shared.SendNaklToDPAAction(naklMainTableList, false, -1, true, true, false, null, 1, null, null, false, false, null, null, null, false, false, null);
					if (!info.AtLeastOneSucc) {
						//Указываем, что документ отправляется
						ObjHelper.GetReps.DFSetRouteEnded(cardCodeList[0]);
						//Измнеяем статус доставки,на былой.
						ObjHelper.GetReps.SaveDocSTT(cardCodeList[0], sttSent);
					}
				}
				finally
				{
					if (waitObject != null)
						Client.Globals.MainWindow.HideWait(waitObject);
				}
			}
			else if (e.Name == "SendDPA")
			{
				e.Perfomed = true;
				object waitObject = null;
				try {
					waitObject = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
					(waitObject as UserControl).Refresh();					
					NaklMainTableList naklMainTableList = GetNaklMainTableList(cardCodeList);
					// Unlike UnarchiveSendDpa, this path does not move the documents to an
					// in-process direction and does not roll back the status.
					Shared.SendNaklToDPAAction(naklMainTableList, false, -1, true, true, false, null, 1, null, null, false, false, null, null, null, false, false, null);
				}
				finally
				{
					if (waitObject != null)
						Client.Globals.MainWindow.HideWait(waitObject);
				}
			}
			else if (e.Name == "SendAgain")
			{
				e.Perfomed = true;
				object waitObject = null;
				try
				{
					waitObject = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
					(waitObject as UserControl).Refresh();
					// SendNaklAgain splits the rows between resending to DPA and resending to the
					// partner by their exchange code; the protocol it returns is not shown here.
					SendNaklAgain(GetNaklMainTableList(cardCodeList));
				}
				finally
				{
					if (waitObject != null)
						Client.Globals.MainWindow.HideWait(waitObject);
				}
			}
			else if (e.Name == "ForSign")
			{
				e.Perfomed = true;
				NaklMainTableList naklMainTableList = GetNaklMainTableList(cardCodeList);
				// A single document whose form's subsystem is in demo mode and which is still
				// stPrepared aborts the whole batch with the license warning, before any document
				// is put on signature.
				foreach (NaklMainTableItem item in naklMainTableList) {
					if (
						DocManager.IsSubSysDemoMode(Client.Globals.CurrentFirm, item.FormCode) &&
						item.SendStt == DocSendStt.stPrepared) {
						MsgBox.Show(
							LicenseMessage.GetWarnMessage(),
							MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
				}
				if (PDRstUtils.CanSetDocumentForSign(naklMainTableList))
				{
					SignNaklAction(naklMainTableList, false, false, null);
				}
			}
			else if (e.Name == "CheckMail")
			{
				e.Perfomed = true;
				// Receives mail through the client mailer, passing false to Receive. Nothing in
				// the selection is used.
				Utils.GetMailer().Receive(false);
			}
			else if (e.Name == "Accept")
			{
				e.Perfomed = true;
				// Accept sends the reply for every selected row. Reject, below, filters the rows
				// first inside SendNaklReturnedRPLAction.
				SendNaklImportedRPLAction(GetNaklMainTableList(cardCodeList));
			}
			else if (e.Name == "Reject")
			{
				e.Perfomed = true;
				SendNaklReturnedRPLAction(GetNaklMainTableList(cardCodeList));
			}
			else if (e.Name == "Revoke")
			{
				e.Perfomed = true;
				GetNaklMainTableList(cardCodeList);
				PDRstUtils.DocInfoList info = new PDRstUtils.DocInfoList();
				foreach (long crCode in cardCodeList) {
					// Each document is described with its own SDoc type, read from the RTF store,
					// before Revoke runs once on the whole list.
					info.Add(PDRstUtils.GetDocInfo(crCode, ObjHelper.GetRTFs.GetSDocType(crCode)));
				}
				PDRstUtils.Revoke(info);
			}
			else if (e.Name == "ExportERP")
			{
				e.Perfomed = true;
				foreach (long crCode in cardCodeList) {
					// Exports one card code per call and marks it stExported, so a failure on one
					// document does not affect the calls already made for earlier documents.
					Exchange.NaklExchgBase.ExportERP(new long[] { crCode }, DocSendStt.stExported);
				}
			}
			else if (e.Name == "SaveCrypt")
			{
				SaveCryptNaklAction(GetNaklMainTableList(cardCodeList));
			}
			else if (e.Name == "MoveToTrash")
			{
				e.Perfomed = true;
				foreach (long crCode in cardCodeList) {
					// The trash flag is stored per user: the current UserID is passed with each
					// card code. Restore, below, uses the same call with false.
					ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, crCode, true);
				}
			}
			else if (e.Name == "RestoreFromTrash")
			{
				e.Perfomed = true;
				foreach (long crCode in cardCodeList) {
					ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, crCode, false);
				}
				// After restoring, duplicates among the restored card codes are marked, and the
				// limit banner recalculates its sum.
				PDRstUtils.MarkRestoredDuplicates(cardCodeList);
				RegLimitNds.UCRegNdsLimitBanner.RegNdsBanner.RefreshSum();
			}
			else if (e.Name == "SendToPdr")
			{
				e.Perfomed = true;
				SendDocToPdrAction(GetNaklMainTableList(cardCodeList));
			}
			else if (e.Name == "SendToChild")
			{
				e.Perfomed = true;
				SentDocToChildAction(GetNaklMainTableList(cardCodeList));
			}
			else if (e.Name == "NextXchgStep")
			{
				e.Perfomed = true;
				foreach (long crCode in cardCodeList) {
					// Advances each document one route step, one call per card code.
					NextXchgStepAction(crCode);
				}
			}
			else if (e.Name == "MoveDocToArchive")
			{
				e.Perfomed = true;
				MoveToArchiveAction(cardCodeList);
			}
			else if (e.Name == "CreateNewVerNakl")
			{
				e.Perfomed = true;
				// The document type is chosen before archiving: PN forms map to sdNakl and every
				// other form to sdNakl2. Only the first card code is looked up.
				SDoc sdT = NaklFunction.IsPNForm(ObjHelper.GetReps.GetFormCodeByCardCode(cardCode)) ? SDoc.sdNakl : SDoc.sdNakl2;
				// A new version is created only when the user confirms archiving. The first card
				// code is then copied with the current user's Nakl subsystem settings, and the
				// first resulting copy opens in an editor.
				if (MoveToArchiveAction(cardCodeList))
				{
					PDRstUtils.DocInfoList info = new PDRstUtils.DocInfoList();
					info.Add(PDRstUtils.GetDocInfo(cardCode, sdT));
					List<ZDocumentImplData> docList =
						PDRstUtils.copy_Execute(RTFDocPart.CopyDoc, info,
						ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(Client.Globals.UserID, Client.Globals.CurrentFirm, (long)SubSystems.Nakl));
					if (docList != null && docList.Count > 0)
					{
						DocManager.OpenDocView(docList[0], subSystem: SubSystems.Nakl);
					}
				}
			}
			else if (e.Name == "ReadKvt1")
			{
			}
			else if (e.Name == (PrintDocQueryAction.PQSnd.ToString()) ||
			         e.Name == (PrintDocQueryAction.PQStt.ToString()) ||
			         e.Name == (PrintDocQueryAction.PQSndAgain.ToString()))
			{
				e.Perfomed = true;
				// The three print-query actions share one handler. The document's current print
				// query state, read from the RTF store, is passed to SendPrintDocQuery together
				// with the first card code.
				PDRstUtils.SendPrintDocQuery(cardCode, true, (PrnQryStt)ZvitInterface.ObjHelper.GetRTFs.GetDocPrnStt(cardCode));
			}
			else if (e.Name == NaklResource.OpenExtractionAction)
			{
				long formCode = ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
				int naklLine;
				// GetURExtraction returns the linked extraction card code and puts the line number
				// in naklLine. Only a positive card code is opened.
				long extractionCardCode = ObjHelper.GetReps.GetURExtraction(cardCode, formCode, NaklFunction.IsCoveringForm(formCode), out naklLine);
				if (extractionCardCode > 0)
				{
					// The extraction opens read-only, and ReadOnly is set again on the instance
					// before the editor is created.
					ZvitInterface.ZDocumentImplData extractionDocument = ObjHelper.GetReps.OpenDocument(extractionCardCode, true);
					DocEditParams dep = new DocEditParams();
					bool nd1 = ObjHelper.GetRTFs.GetDocRoute(cardCode) == RTFDocRoute.docOut;
					// Outgoing documents highlight TAB1 and all others TAB2. The highlight line is
					// zero-based, so naklLine 3 gives HightlightingTableLine 2, while FocusToField
					// receives naklLine itself.
					dep.HightlightingTableName = nd1 ? "TAB1" : "TAB2";
					dep.HightlightingTableLine = naklLine - 1;
					extractionDocument.ReadOnly = true;
					IUCDocEdit docEditNew = DocManager.OpenDocView(extractionDocument, dep, SubSystems.URExtraction);
					// DoEvents lets the new editor finish building its controls before focus is
					// moved. The cast requires OpenDocView to return a UCDocEdit2.
					Application.DoEvents();
					((UCDocEdit2)docEditNew).FocusToField(dep.HightlightingTableName + "_A1", naklLine);
				}
			}
			//Сформировать документ "Уточнение данных с контрагентом" - обработчик нажатия кнопки рибобна
			else if (e.Name == DocActions.updateDocToPartner.ToString())
			{
				// The rows are loaded directly from INakl and copied into a NaklMainTableList for
				// the send. The original list stays available to the finally block below.
				List<NaklMainTableItem> docsToPartner = ObjHelper.GetNakl.GetMainTableDataList(cardCodeList);
				//Создаем список отправляемых док-в
				NaklMainTableList docsListIndPack = new NaklMainTableList();
				docsListIndPack.AddRange(docsToPartner);
				IReps rp = ObjHelper.GetReps;
				INakl nakls = ObjHelper.GetNakl;

				try
				{
					// The protocol window appears only when the send produced at least one entry.
					SendProto proto = Shared.SendNaklAction(docsListIndPack, true, false, true, false, false, null, null, null, false, false, null, null, false);
					//Если есть хоть один документ то выводим список
					if (proto.Count > 0)
					{
						PDRstUtils.BuildAndShowProtocol(proto, false, true);
					}
				}
				finally
				{
					//Выходим по циклу по каждому документу
					foreach (NaklMainTableItem currentDocToParner in docsToPartner)
					{
						//Если у документа есть статус отправки ДПА и Отправлен или подписан получателем
						if (currentDocToParner.SEND_DPA.HasValue &&
						    (currentDocToParner.SEND_DPA.Value == (int)DocFlow.DFCommutef.dfcfApply ||
						     currentDocToParner.SEND_DPA.Value == (int)DocFlow.DFCommutef.dfcfAllRecevied)
							)
						{
							// Runs even if the send throws. Rows whose SEND_DPA is dfcfApply or
							// dfcfAllRecevied get back the SendStt they had when loaded before the
							// send, and their partner status is reset from SEND_PERSON as well.
							rp.SaveDocSTT(currentDocToParner.CardCode, (int)currentDocToParner.SendStt);
							// The partner send status is restored only when SEND_PERSON has a value.
							if (currentDocToParner.SEND_PERSON.HasValue)
								nakls.SetNaklSendStatus(currentDocToParner.CardCode, currentDocToParner.FormCode, (NaklStatus)currentDocToParner.SEND_PERSON.Value);
						}
					}
				}
			}
			else if (e.Name == DocActions.SendSummaryAcceptMenu.ToString())
			{
				e.Perfomed = true;
				object waitObject = null;
				try
				{
					// This action only shows and hides the wait panel; no document is touched and
					// cardCodeList is not read.
					waitObject = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
					(waitObject as UserControl).Refresh();
				}
				finally
				{
					if (waitObject != null) {
						Client.Globals.MainWindow.HideWait(waitObject);
					}
				}
			}
			//Кладет на совместное подписание и передает на подпись
			else if (e.Name == DocActions.ForSignAddAnybody.ToString())
			{
				e.Perfomed = true;
				NaklMainTableList naklMainTableList = GetNaklMainTableList(cardCodeList);
				foreach (NaklMainTableItem item in naklMainTableList)
				{
					// Each document is opened, queued for joint signing, and disposed by the using
					// block. The document returned by SignAddAnybody is not kept.
					using (ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(item.CardCode, true))
					{
						SignAddAnybody(doc);
					}
				}
				// The rows are reloaded after joint-signing setup, so CanSetDocumentForSign and
				// SignNaklAction see the state SignAddAnybody stored.
				naklMainTableList = GetNaklMainTableList(cardCodeList);
				if (PDRstUtils.CanSetDocumentForSign(naklMainTableList))
				{
					SignNaklAction(naklMainTableList, false, false, null);
				}
			}
		}

		public static void NextXchgStepAction(long cardCode)
		{
			// Always switches the route as sdNakl, whatever the document's form.
			MELVILIAEnvironment.GetObject<ZvitInterface.IReps>().DFSwitchDocToNextRoute(cardCode, SDoc.sdNakl);
		}

		public static bool MoveToArchiveAction(List<long> cardCodes)
		{
			// needReplacement doubles as an "already confirmed" flag. The question is asked once,
			// on the first document; OK lets every later document through without asking. An empty
			// list returns false without asking.
			bool needReplacement = false;
			ZvitInterface.IReps rep = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
			foreach (long crCode in cardCodes)
			{
				if (!needReplacement)
				{
					// The question text depends on whether auto-archive is on for the current
					// firm. Cancel returns false before any document is logged or removed.
					if (
						MsgBox.Show(
							MELVILIAEnvironment.GetObject<IRDHistory>().CheckAutoArchiveIsOn(Client.Globals.CurrentFirm)
							? ZvitInterface.Doc.DocEditAction.QMoveToArchiveReal
							: ZvitInterface.Doc.DocEditAction.QMoveToArchive,
							MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
					{
						needReplacement = true;
					}
					else
					{
						return false;
					}
				}
				// Each document is logged from its card fields and then removed from in-process
				// with the flag true. The return value tells CreateNewVerNakl whether the user
				// confirmed.
				AddLogEvent(LogEnum.MoveToArchiveDocFromPdrAction, crCode);
				rep.DFDelFromInProc(crCode, true);
			}
			return needReplacement;
		}

		private static void AddLogEvent(LogEnum evenType, long cardCode)
		{
			// Reads the period date, period type, document name and form code from the card. It
			// writes one event whose text is the period name, the form's CHARCODE and the document
			// name, joined by spaces.
			Dictionary<string, object> data = ObjHelper.GetReps.GetCardFieldsData(cardCode,
				new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
			if (data.ContainsKey("PERDATE") || data.ContainsKey("PERTYPE") ||
				data.ContainsKey("DOCNAME") || data.ContainsKey("FORM"))
			{
				DateTime perDate = Convert.ToDateTime(data["PERDATE"]);
				int perType = Convert.ToInt32(data["PERTYPE"]);
				string docName = Convert.ToString(data["DOCNAME"]);
				int formCode = Convert.ToInt32(data["FORM"]);
				string formName = ObjHelper.GetReps.GetCHARCODEByFormCode((long)formCode);
				Client.Globals.CurrentEvent(evenType,
					PeriodInfo.GetPeriodAnsiName(perDate, (EPeriodType)perType, true) + " " + formName + " " + docName);
			}
		}

		[SuppressMessage("ReSharper", "LocalVariableHidesMember")]
		public static void SignNaklAction(NaklMainTableList naklMainTableList, bool hideMsgBox, bool checkForValid, Guid? cryptTrans)
		{

			// An empty list returns before any registry or crypto transaction is created, and no
			// protocol is shown.
			if (naklMainTableList.Count == 0)
				return;

			SendProto messageProto = new SendProto();

			List<NaklMainTableItem> allDocumentsGroupByCardCode = null;
			SignerChecker signerChecker = Client.Globals.SignerChecker;
			// ToSignReestrNaklAction builds signing registries keyed by string and writes problems
			// into messageProto. When it returns no registries, the method ends without showing
			// those messages.
			Dictionary<string, DOCSIGNDataTable> reestrDictionary =
				Shared.ToSignReestrNaklAction(naklMainTableList, false, NaklSendOption.StartRouteChain, hideMsgBox,
				                              checkForValid, messageProto, ref allDocumentsGroupByCardCode, false, signerChecker,
				                              (int)RTFDocRoute.docOut, false, EndDocAction.Web, false, false);

			if (reestrDictionary.Count == 0)
				return;
			// All registries are merged into one table so a single MakePackDocsSign call signs the
			// whole batch under one transaction.
			DOCSIGNDataTable resultReestr = new DOCSIGNDataTable();
			foreach (KeyValuePair<string, DOCSIGNDataTable> kvpCertReestr in reestrDictionary)
			{
				DOCSIGNDataTable tmpReestr = kvpCertReestr.Value;
				resultReestr.Merge(tmpReestr);
			}

			StringBuilder message = new StringBuilder();
			// The subsystem comes from the first row only: if that row is an excise form, the
			// whole batch is signed as Excise, otherwise as Nakl.
			SubSystems subSys = NaklFunction.IsExciseForm(naklMainTableList[0].FormCode) ? SubSystems.Excise : SubSystems.Nakl;

			// A transaction is begun, and later ended, only when the caller passed none. A
			// transaction supplied by the caller stays open for the caller's further work.
			bool cryptTransBegin = !cryptTrans.HasValue;
			if (cryptTransBegin)
				cryptTrans = DocSigner.BeginCryptoTrans(true);
			try
			{
				bool ok;
				// A failed item is added to the protocol only when signing returns false and the
				// signer produced a non-empty message.
				if (!DocSigner.MakePackDocsSign(resultReestr, ZFormPartSubSys.DocFoot, out ok, signerChecker, subSys, message, cryptTrans) &&
					message.Length > 0)
				{
					messageProto.Add(new SendMessageProtoItem(0) { Message = message.ToString(), Failed = true });
				}
			}
			finally
			{
				if (cryptTransBegin)
					DocSigner.EndCryptoTrans(cryptTrans);
			}

			// The protocol is shown even when hideMsgBox is true; hideMsgBox only reaches
			// ToSignReestrNaklAction.
			PDRstUtils.BuildAndShowProtocol(messageProto, false, true);
		}

		public static void SendNaklReturnedRPLAction(NaklMainTableList naklMainTableList)
		{
			if (naklMainTableList.Count == 0)
				return;
			List<long> docsList = new List<long>();
			foreach (NaklMainTableItem mainTableData in naklMainTableList)
			{
				// A row qualifies when it is stNotExported, or when it is of type Other on a D2 or
				// excise-update form that is not a pre-2015 D2 form. Rows that do not qualify are
				// skipped.
				bool reaction =
					mainTableData.SendStt == DocSendStt.stNotExported ||
					(
						mainTableData.NaklType == NaklMoveType.Other &&
						(NaklFunction.IsD2Form(mainTableData.FormCode) || NaklFunction.IsExciseUpdate(mainTableData.FormCode)) &&
						!NaklFunction.IsD2FormBef2015(mainTableData.FormCode)
					)
					;
				
				if (reaction) {
					docsList.Add(mainTableData.CardCode);
				}
			}
			
			// The transaction always begins, even when docsList is empty, but ends only if
			// DocSigner still reports an open transaction.
			Guid? cryptTrans = DocSigner.BeginCryptoTrans(true);
			try {
				// This call differs from the Accept call only in the fourth argument, which is
				// false here and true there.
				NaklMailFilter.SendRPL(Client.Globals.Ctx, null, docsList, false, null, null, false, null, false, null, false, false, null, false, null, null, false, null, false, default(NaklKVTType), false, cryptTrans);
			} finally {
				if (DocSigner.InCryptoTrans)
					DocSigner.EndCryptoTrans(cryptTrans);
			}
		}

		public static void SendNaklImportedRPLAction(NaklMainTableList naklMainTableList)
		{
			if (naklMainTableList.Count == 0)
				return;
			// Unlike Reject, every row is included without filtering.
			List<long> docsList = new List<long>();
			foreach (NaklMainTableItem mainTableData in naklMainTableList)
			{
				docsList.Add(mainTableData.CardCode);
			}
			Guid? cryptTrans = DocSigner.BeginCryptoTrans(true);
			try {
				NaklMailFilter.SendRPL(Client.Globals.Ctx, null, docsList, true, null, null, false, null, false, null, false, false, null, false, null, null, false, null, false, default(NaklKVTType), false, cryptTrans);
			} finally {
				// Ends the transaction unconditionally, unlike the Reject path, which checks
				// DocSigner.InCryptoTrans first.
				DocSigner.EndCryptoTrans(cryptTrans);
			}
		}

		private static void SendDocToPdrAction(NaklMainTableList naklMainTableList)
		{
			// Wrapper that discards both out values and calls the sender without a validity check.
			string result;
			bool stopSign;
			SentDocToPdrAction(naklMainTableList, false, out result, out stopSign);
		}

		private static void SentDocToPdrAction(NaklMainTableList naklMainTableList,
			bool checkForValid, out string resMsg, out bool stopSign)
		{
			// The target address stays 0 unless routing to the main organization applies below.
			long extappMailAddr = 0;
			ZvitInterface.ExeCryptor.IProtect prt = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			resMsg = string.Empty;
			stopSign = false;
			if (naklMainTableList.Count == 0)
				return;
			SignerChecker checkSigner = Client.Globals.SignerChecker;

			// testCryptedYear remembers the CHARCODE values already checked, so each distinct
			// CHARCODE is checked once. For rows with CHARCODE A, A and B, CanProcessDocDate runs
			// twice.
			List<string> testCryptedYear = new List<string>();
			foreach (NaklMainTableItem item in naklMainTableList)
			{
				if (!testCryptedYear.Contains(item.CHARCODE))
				{
					var valid1 = prt.CanProcessDocDate(Client.Globals.CurrentFirm, item.CHARCODE, item.PERDATE,
					                                   0, ResourceLifeTimeManager.IsNetRealization,
					                                   SubSystems.Nakl,
					                                   Client.Globals.InteropMode ==
					                                   ZvitInterface.PrgInteropMode.PrgInteropToWebAPI);
					if (valid1 != KeyChkResult.Ok)
					{
						// A BadChecksum result shows CmplInvalid, and any other non-Ok result
						// shows the license warning. The method then returns before anything is
						// signed.
						MsgBox.Show((int)valid1 == (int)KeyChkResult.BadChecksum
						            ? Resources.CmplInvalid
						            : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					testCryptedYear.Add(item.CHARCODE);
				}
			}
			// Main-organization routing applies only when SendRepsToMain is set and a
			// main-organization address exists. A failed connection check returns before signing.
			if (Client.Globals.SendRepsToMain && Client.Globals.MainOrgMailAddr != 0)
			{
				//Подключаемся к сверяющему серверу
				if (!DocManager.CheckMainOrgMailAddr())
					return;
				//
				extappMailAddr = Client.Globals.MainOrgMailAddr;
			}

			// docsList starts with every selected card code; codes reported back by
			// ToSignReestrNaklAction are removed from it below.
			List<long> docsList = new List<long>();
			foreach (NaklMainTableItem rowData in naklMainTableList)
			{
				docsList.Add(rowData.CardCode);
			}

			List<NaklMainTableItem> allDocumentsGroupByCardCode = null;
			SendProto messageProto = new SendProto();
			Dictionary<string, DOCSIGNDataTable> reestrDictionary =
				Shared.ToSignReestrNaklAction(naklMainTableList, false, NaklSendOption.StartRouteChain, true,
				                              checkForValid, messageProto, ref allDocumentsGroupByCardCode, false, checkSigner,
				                              (int)RTFDocRoute.docOut, false, EndDocAction.Web, false, false);
			// Here hideMsgBox is passed as true, so problems are gathered in messageProto and
			// shown once, if there are any.
			if (messageProto.Count > 0)
			{
				PDRstUtils.BuildAndShowProtocol(messageProto, false, true);
			}

			// Card codes returned in allDocumentsGroupByCardCode are removed from docsList, so
			// SendDocumentsToPdr receives only the remaining documents.
			if (allDocumentsGroupByCardCode != null)
			{
				foreach (NaklMainTableItem rowData in allDocumentsGroupByCardCode)
				{
					if (docsList.Contains(rowData.CardCode))
						docsList.Remove(rowData.CardCode);
				}
			}

			DOCSIGNDataTable resultReestr = new DOCSIGNDataTable();
			foreach (KeyValuePair<string, DOCSIGNDataTable> kvpCertReestr in reestrDictionary)
			{
				DOCSIGNDataTable tmpReestr = kvpCertReestr.Value;
				resultReestr.Merge(tmpReestr);
			}
			Guid? cryptTrans = DocSigner.BeginCryptoTrans(true);
			try
			{
				bool signed;
				// Documents are sent only after MakePackDocsSign succeeds. Returning from the try
				// still runs the finally that ends the transaction. resMsg and stopSign keep their
				// initial values.
				if (!DocSigner.MakePackDocsSign(resultReestr, ZFormPartSubSys.DocFoot, out signed, checkSigner, SubSystems.NaklAll,
					cryptTrans)) {
					return;
				}
				else
				{
					DocManager.SendDocumentsToPdr(extappMailAddr, docsList, MailHeader.KvtDocType.PrivateApp, true, SubSystems.NaklAll);
				}
			}
			finally
			{
				DocSigner.EndCryptoTrans(cryptTrans);
			}
		}

		public static void SentDocToChildAction(NaklMainTableList naklMainTableList)
		{
			// Uses the same per-CHARCODE license check as the Pdr sender and stops at the first
			// failure.
			ZvitInterface.ExeCryptor.IProtect prt = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();

			if (naklMainTableList.Count == 0)
				return;
			List<string> testCryptedYear = new List<string>();
			foreach (NaklMainTableItem item in naklMainTableList)
			{
				if (!testCryptedYear.Contains(item.CHARCODE))
				{
					var valid1 = prt.CanProcessDocDate(Client.Globals.CurrentFirm, item.CHARCODE, item.PERDATE,
					                                   0, ResourceLifeTimeManager.IsNetRealization,
					                                   SubSystems.Nakl,
					                                   Client.Globals.InteropMode ==
					                                   ZvitInterface.PrgInteropMode.PrgInteropToWebAPI);
					if (valid1 != KeyChkResult.Ok)
					{
						MsgBox.Show(valid1 == KeyChkResult.BadChecksum
						            ? Resources.CmplInvalid
						            : LicenseMessage.GetWarnMessage(),
						            MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					testCryptedYear.Add(item.CHARCODE);
				}
			}


			foreach (NaklMainTableItem rowData in naklMainTableList)
			{

				// Each document is opened and wrapped in a UCDocMain2 controller in
				// DocOperController mode so SetDocSentSender runs on its current document. The
				// controller is disposed, and the document is closed in finally even if the call
				// throws.
				ZvitInterface.ZDocumentImplData workingDoc = ObjHelper.GetReps.OpenDocument(rowData.CardCode, true);
				try
				{
					using (UCDocMain2 workingCtrl = new UCDocMain2(workingDoc, SubSystems.NaklAll, DocOpenMode.DocOperController))
					{
						workingCtrl.CurDoc.SetDocSentSender();
					}
				}
				finally
				{
					ObjHelper.GetReps.CloseDocument(rowData.CardCode);
				}
			}
		}

		public static void SendNaklToPrivate(List<long> cardCodes)
		{
			ZvitInterface.ExeCryptor.IProtect prt = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			INakl nakl = MELVILIAEnvironment.GetObject<INakl>();
			IZMail mail = MELVILIAEnvironment.GetObject<ZvitInterface.IZMail>();

			//Берем данные для документов
			List<NaklMainTableItem> allDocumentsGroupByCardCode = nakl.GetMainTableDataList(cardCodes);

			//Если нет ни одго док-та, то выходим
			if (allDocumentsGroupByCardCode == null || allDocumentsGroupByCardCode.Count == 0)
				return;
			List<string> testCryptedYear = new List<string>();
			foreach (NaklMainTableItem item in allDocumentsGroupByCardCode) {
				if (!testCryptedYear.Contains(item.CHARCODE)) {
					var valid1 = prt.CanProcessDocDate(Client.Globals.CurrentFirm, item.CHARCODE, item.PERDATE,
						0, ResourceLifeTimeManager.IsNetRealization,
						SubSystems.Nakl,
						Client.Globals.InteropMode ==
						ZvitInterface.PrgInteropMode.PrgInteropToWebAPI);
					if (valid1 != KeyChkResult.Ok) {
						MsgBox.Show(valid1 == KeyChkResult.BadChecksum
							? Resources.CmplInvalid
							: LicenseMessage.GetWarnMessage(),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					testCryptedYear.Add(item.CHARCODE);
				}
			}
			
			// Asks the user for a private address; cancelling returns. When the chosen address
			// uses encryption, its certificate table is requested for the DocBody part.
			MailAddrBookDS.ADDRBOOKRow sendAddress = Mail.FormSelAddr.ShowSelAddr(MailAddrType.Private);
			if (sendAddress == null)
				return;
			if (!sendAddress.IsUSECRYPTNull() && sendAddress.USECRYPT != 0) {
				string timeMark;
				Mailer.GetCertTableByAddr(-1, MailAddrType.Private, sendAddress, ZFormPartSubSys.DocBody, out timeMark);
			}
				
		}

		public static void SendNaklAgain(NaklMainTableList naklMainTableList)
		{
			// Overload without progress display; the resulting protocol is discarded.
			SendNaklAgain(naklMainTableList, false, null);
		}

		public static SendProto SendNaklAgain(NaklMainTableList naklMainTableList, bool canShowProgress, SwitchableSendProgress sendProgress)
		{
			NaklMainTableList onlyNakl2DataList = new NaklMainTableList();
			NaklMainTableList notNakl2DataList = new NaklMainTableList();
			// A null list returns an empty protocol; an empty list falls through and also returns
			// an empty one.
			if (naklMainTableList == null)
				return new SendProto();
			ZvitInterface.ExeCryptor.IProtect prt = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			// The DPA branch below applies in WebAPI interop mode, or when the Civil module cannot
			// run for the current firm.
			bool checkQualifDir = Client.Globals.InteropMode == PrgInteropMode.PrgInteropToWebAPI
			                      || !prt.CanRunModule(Client.Globals.CurrentFirm, SubSystems.Civil);
			SendProto sendProto = new SendProto();
			bool existNeedSendFilesWithDelivery = false;
			ZvitDocFlowInterface.Rst.IDFDocs docsInterface = MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.IDFDocs>();
			foreach (NaklMainTableItem rowData in naklMainTableList)
			{
				// The exchange code is read for the incoming route and may be null.
				DFXchgCode? curXchgCode = docsInterface.GetCurXchgCode(Client.Globals.CurrentFirm, rowData.CardCode, SDoc.sdNakl, RTFDocRoute.docIn);
				// With checkQualifDir set and a missing or Direct exchange code, rows already at
				// dfcfApply or dfcfAllRecevied go to the DPA resend list.
				if (checkQualifDir &&
				    (!curXchgCode.HasValue || curXchgCode.Value == DFXchgCode.Direct))
				{
					if (rowData.SEND_DPA.HasValue &&
					    (rowData.SEND_DPA.Value == (int)DocFlow.DFCommutef.dfcfApply ||
					     rowData.SEND_DPA.Value == (int)DocFlow.DFCommutef.dfcfAllRecevied))
					{
						notNakl2DataList.Add(rowData);
					}
				}

				// Independently of the DPA branch, Electron and Exch rows whose partner status is
				// sent or delivered go to partner resend, so one row can land in both lists. A
				// null code matches no case.
				switch (curXchgCode)
				{
					case DFXchgCode.Electron:
					case DFXchgCode.Exch:
						if (rowData.SEND_PERSON.HasValue &&
						    (rowData.SEND_PERSON.Value == (int)NaklStatus.nsSended ||
						     rowData.SEND_PERSON.Value == (int)NaklStatus.nsDelivered))
						{
							//Проверяем, доступна ли отправка для файлов с подтвержденной доставкой
							if (DocFlowSubSys.IsEnabled(Client.Globals.CurrentFirm, NaklFunction.IsExciseForm(rowData.FormCode)))
							{
								onlyNakl2DataList.Add(rowData);
							}
							else
							{
								existNeedSendFilesWithDelivery = true;
							}
						}
						break;
				}
			}
			// The DPA resend runs before the partner resend, and both results are appended to one
			// protocol.
			if (notNakl2DataList.Count > 0)
			{
				sendProto.AddRange(Shared.SendNaklToDPAAction(notNakl2DataList, false, -1, false, true, true, null, 1, null, null, canShowProgress, false, sendProgress, null, null, false, false, null));
			}
			if (onlyNakl2DataList.Count > 0)
			{
				sendProto.AddRange(Shared.SendNaklAction(onlyNakl2DataList, true, false, true, false, canShowProgress, sendProgress, null, null, false, false, null, null, false));
			}

			// One license warning is added however many rows needed delivery-confirmed sending
			// without DocFlow.
			if (existNeedSendFilesWithDelivery)
			{
				sendProto.Add(new SendMessageProtoItem(0)
				{
					Message = LicenseMessage.GetWarnMessage(),
					Failed = true
				});
			}

			return sendProto;
		}

		public static void SaveCryptNaklAction(NaklMainTableList naklMainTableList)
		{
			string resMsg;
			// Wrapper that shows messages and discards the result text.
			SaveCryptNaklAction(naklMainTableList, false, out resMsg);
		}

		public static void SaveCryptNaklAction(NaklMainTableList naklMainTableList, bool hideMsgBox, out string resMsg)
		{
			ZvitInterface.ExeCryptor.IProtect prt = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			resMsg = string.Empty;
			if (naklMainTableList.Count == 0)
				return;
			SignerChecker checkSigner = Client.Globals.SignerChecker;

			List<string> testCryptedYear = new List<string>();
			SubSystems subS = SubSystems.Nakl;
			foreach (NaklMainTableItem item in naklMainTableList)
			{
				if (!testCryptedYear.Contains(item.CHARCODE)) {
					// subS is recomputed only for each newly seen CHARCODE. After the loop it
					// holds the value from the last such row, and that one subsystem is used for
					// all documents passed to SaveCryptedDoc.
					subS =
						NaklFunction.IsNaklForm(item.FormCode)
							? SubSystems.Nakl
							: SubSystems.Excise;
					var valid1 = prt.CanProcessDocDate(Client.Globals.CurrentFirm, item.CHARCODE, item.PERDATE,
						0, ResourceLifeTimeManager.IsNetRealization,
						subS,
						Client.Globals.InteropMode ==
						ZvitInterface.PrgInteropMode.PrgInteropToWebAPI);
					if (valid1 != KeyChkResult.Ok)
					{
						MsgBox.Show(valid1 == KeyChkResult.BadChecksum
						            ? Resources.CmplInvalid
						            : LicenseMessage.GetWarnMessage(),
						            MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					testCryptedYear.Add(item.CHARCODE);
				}
			}

			List<NaklMainTableItem> allDocumentsGroupByCardCode = null;
			SendProto messageProto = new SendProto();
			// The returned registries are not used here; only the messages and the list of grouped
			// rows matter.
			Shared.ToSignReestrNaklAction(naklMainTableList, false, NaklSendOption.StartRouteChain, hideMsgBox,
				false, messageProto, ref allDocumentsGroupByCardCode, false, checkSigner,
				(int)RTFDocRoute.docOut, false, EndDocAction.Web, false, false);
			if (!hideMsgBox) {
				PDRstUtils.BuildAndShowProtocol(messageProto, false, true);
			}

			if (allDocumentsGroupByCardCode != null)
			{
				foreach (NaklMainTableItem rowData in allDocumentsGroupByCardCode)
				{
					// Grouped rows are removed from the caller's own list, so the caller's
					// NaklMainTableList is changed by this call.
					if (naklMainTableList.Contains(rowData))
						naklMainTableList.Remove(rowData);
				}
			}

			List<long> docsList = new List<long>();
			foreach (NaklMainTableItem rowData in naklMainTableList)
			{
				docsList.Add(rowData.CardCode);
			}
			// SaveCryptedDoc runs only when at least one document is left after the removals.
			if (docsList.Count > 0) {

				DocManager.SaveCryptedDoc(docsList, subS, checkSigner);
			}

		}

		/// <summary>
		/// Inventory acts and refill requests, including the alcohol variants, map to Excise2;
		/// every other form maps to Type1. CopyNaklAction keeps one copy per value.
		/// </summary>
		private static OverSDocType GetOverSDocType(long formCode)
		{
			if (NaklFunction.IsInventoryAct(formCode)
				|| NaklFunction.IsRefillRequest(formCode)
				|| NaklFunction.IsAlcoInventoryAct(formCode)
				|| NaklFunction.IsAlcoRefillRequest(formCode)
			)
			{
				return OverSDocType.Excise2;
			}
			return OverSDocType.Type1;
		}

		public static List<ZDocumentImplData> CopyNaklAction(IList<NaklMainTableItem> naklMainTableList, DocPropsActionEventArgs copyEventArgs)
		{

			// An empty list returns null rather than an empty list, and no wait panel is shown.
			if (naklMainTableList.Count == 0)
			{
				return null;
			}

			// The wait panel appears only when the copies will be opened in editors.
			object waitObject = copyEventArgs.ShowDocument ? Client.Globals.MainWindow.ShowWait(NaklResource.waittextopendoc) : null;
			try
			{
				INakl nakl = ObjHelper.GetNakl;
				ZvitInterface.RTFDoc.IRTFs rtf = ObjHelper.GetRTFs;
				Application.DoEvents();
				Dictionary<OverSDocType, ZDocumentImplData> tmpDocList = new Dictionary<OverSDocType, ZDocumentImplData>();
				foreach (NaklMainTableItem naklDocMainData in naklMainTableList)
				{
					DateTime docDateTime;
					// A new date is cut to the first day of its month (day 17 becomes day 1 of the
					// same month and year). Without a new date, the source PERDATE is used
					// unchanged.
					if (copyEventArgs.DocDate.HasValue)
					    docDateTime = new DateTime(copyEventArgs.DocDate.Value.Year, copyEventArgs.DocDate.Value.Month, 1);
					else
					    docDateTime = naklDocMainData.PERDATE;
					ZvitInterface.ZDocumentImplData curDoc = new ZvitInterface.ZDocumentImplData();
					curDoc.FCardCode = naklDocMainData.CardCode;
					curDoc.FormCode = Convert.ToInt32(naklDocMainData.FormCode);
					// The copy is made as a monthly period owned by the current user. Its visual
					// instance then gets the copy's GlobalVar.
					ZDocumentImplData newDoc = ObjHelper.GetReps.CopyAllDocuments(curDoc, null, docDateTime, EPeriodType.Month, Convert.ToInt32(Client.Globals.UserID));
					MELVILIA.Document.VisualDocument newDocVisualDoc = newDoc.GetDocumentInstance();
					if (newDocVisualDoc != null)
					{
						((MELVILIA.Document.Document)newDocVisualDoc).GlobalVar = newDoc.GlobalVar;
					}
					//проставляем ссылку на реквизиты перевозки и ТЭКс в базе
					if (!string.IsNullOrEmpty(naklDocMainData.GrpId) && !string.IsNullOrEmpty(((AbstractDocumentRow)newDoc.GetDocumentInstance()).GetStringValue("N81")))
					{
						if (((AbstractDocumentRow)newDoc.GetDocumentInstance()).GetDateTimeValue("N82").HasValue)
						{
							rtf.AddRdcardLink(naklDocMainData.CardCode, newDoc.FCardCode);
						}
					}
					if (newDoc != null)
					{
						Client.Globals.CopyEventDoc(curDoc.FCardCode);
						//сбрасываем общую дату
						Dictionary<string, object> dataDict = new Dictionary<string, object>();
						// The copy's card PERDATE is overwritten with docDateTime, the
						// first-of-month value or the source PERDATE.
						dataDict.Add("PERDATE", docDateTime);
						ObjHelper.GetReps.SaveCardFieldsData(newDoc.FCardCode, dataDict);
						//далее ситуация со службовими записками
						SDoc sdT = SignSettHelper.GetSDocTypeByFormCode((long)newDoc.FormCode);
						// For the four sdWS, sdWST, sdWP and sdWSB types, CRDATE gets the new
						// date; sdWST and sdWSB also get full-day time bounds. Without a new date,
						// SetDocNum applies the source date instead. The document is saved only if
						// it has CRDATE.
						if ((int)sdT == (int)SDoc.sdWS || (int)sdT == (int)SDoc.sdWST || (int)sdT == (int)SDoc.sdWP || (int)sdT == (int)SDoc.sdWSB)
						{
							PropertyInfo prCRDATE = newDocVisualDoc.GetPropertyInfoByName("CRDATE");
							if (prCRDATE != null)
							{
								//вставляем в копию документа поля нужной даты
								if (copyEventArgs.DocDate.HasValue)
								{
									newDocVisualDoc.SetValue(prCRDATE, copyEventArgs.DocDate);
									if ((int)sdT == (int)SDoc.sdWST) {
										newDocVisualDoc.SetValue("N2", "00:00:00");
										newDocVisualDoc.SetValue("N4", "23:59:59");
									}
									if ((int)sdT == (int)SDoc.sdWSB)
									{
										newDocVisualDoc.SetValue("N1_1", "00:00:00");
										newDocVisualDoc.SetValue("N2_2", "23:59:59");
									}
								}
								else if (copyEventArgs.SetDocNum)
								{
									if (naklDocMainData.DocDate.Date != DateTime.MinValue)
									{
										newDocVisualDoc.SetValue(prCRDATE, naklDocMainData.DocDate.Date);
									}
								}
								//сохраняем
								newDoc.SaveDocument(ObjHelper.GetReps);
							}
						}
						OverSDocType overSDocType = GetOverSDocType(newDoc.FormCode);
						// The first copy of each OverSDocType is kept and finished later. Every
						// further copy of the same type gets its number and dates here and is
						// disposed, so at most two copies come back.
						if (!tmpDocList.ContainsKey(overSDocType))
						{
							tmpDocList.Add(overSDocType, newDoc);
						}
						else
						{
							if (copyEventArgs.SetDocNum)
							{
								// Only the extra copies are numbered here; the kept copy gets its
								// number in InitAndOpenCopyedDocument.
								nakl.SetNaklNextNumber(newDoc.FCardCode, Client.Globals.CurrentFirm, newDoc.FormCode);
							}
							bool hi7NaklForm = NaklFunction.IsHigherThen7NaklForm(naklDocMainData.FormCode);
							if (copyEventArgs.DocDate.HasValue || copyEventArgs.SetDocNum ||
								NaklFunction.IsD2Form(newDoc.FormCode) && !hi7NaklForm && copyEventArgs.SetDynTablesDateAdd2 ||
								NaklFunction.IsPNForm(newDoc.FormCode) && !hi7NaklForm && copyEventArgs.SetDynTablesDatePN)
							{
								if (copyEventArgs.DocDate.HasValue)
								{
									// No more than 31.12.2014
									if ((newDoc.FormCode != 11306 && newDoc.FormCode != 11327) ||
										copyEventArgs.DocDate.Value <
										NaklFunction.Date01012015)
									{
										nakl.SetNaklDocDate(newDoc.FCardCode, copyEventArgs.DocDate.Value,
											copyEventArgs.SetMainTableDate,
											!hi7NaklForm && copyEventArgs.SetDynTablesDatePN,
											!hi7NaklForm && copyEventArgs.SetDynTablesDateAdd2, newDoc.FormCode);
									}
									//модифицируем копию документа СЗ для того чтобы было понятно какое это СЗ в справочниках.
									string dateFieldName = NaklFunction.GetDateFieldName(newDoc.FormCode);
									// sdWST and sdWSB copies that have a date field also get N1
									// and that field set to the new date and are saved again.
									if (((int)sdT == (int)SDoc.sdWST || (int)sdT == (int)SDoc.sdWSB) && !string.IsNullOrEmpty(dateFieldName))
									{
										newDocVisualDoc.SetValue("N1", copyEventArgs.DocDate.Value);
										newDocVisualDoc.SetValue(dateFieldName, copyEventArgs.DocDate.Value);
										newDoc.SaveDocument(ObjHelper.GetReps);
									}
								}
								else if (copyEventArgs.SetDocNum && newDoc.FormCode != 11306 && newDoc.FormCode != 11327)
								{
									if (naklDocMainData.DocDate.Date != DateTime.MinValue &&
										(int)sdT != (int)SDoc.sdWS && (int)sdT != (int)SDoc.sdWST &&
										(int)sdT != (int)SDoc.sdWSB && (int)sdT != (int)SDoc.sdWP
									)
									{
										nakl.SetNaklDocDate(newDoc.FCardCode, naklDocMainData.DocDate.Date,
											copyEventArgs.SetMainTableDate,
											!hi7NaklForm && copyEventArgs.SetDynTablesDatePN,
											!hi7NaklForm && copyEventArgs.SetDynTablesDateAdd2, newDoc.FormCode, true);
									}
								}
							}
							newDoc.Dispose();
						}
					}
				}

				// With ShowDocument on, each kept copy opens in an editor and the returned list is
				// empty. Otherwise the copies come back unopened for the caller to use.
				List<ZDocumentImplData> copiedDocs = new List<ZDocumentImplData>();
				foreach (KeyValuePair<OverSDocType, ZDocumentImplData> kvpCoppedDoc in tmpDocList)
				{
					InitAndOpenCopyedDocument(kvpCoppedDoc.Value, copyEventArgs);
					if (!copyEventArgs.ShowDocument)
					{
						copiedDocs.Add(kvpCoppedDoc.Value);
					}
				}
				return copiedDocs;
			}
			finally
			{
				if (waitObject != null)
					Client.Globals.MainWindow.HideWait(waitObject);
			}
		}


		private static void InitAndOpenCopyedDocument(ZDocumentImplData zDoc, DocPropsActionEventArgs copyEventArgs)
		{
			VisualDocument vDoc = zDoc.GetDocumentInstance();
			//Очищаем ненужные Поля
			string[] deletedPropNames = new string[] { "RSTCODE", "SEND_DPA", "SEND_PERSON", "SEND_DPA_DATE", "SEND_PERSON_DATE" };
			foreach (string propName in deletedPropNames)
			{
				PropertyInfo propInfo = vDoc.GetPropertyInfoByName(propName);
				if (propInfo != null)
				{
					vDoc.SetValue(propInfo, null);
				}
			}
			// The copy's NAKL_TYPE is set to 1 when the form has that field.
			PropertyInfo propNaklType = vDoc.GetPropertyInfoByName("NAKL_TYPE");
			if (propNaklType != null)
			{
				((AbstractDocumentRow)zDoc.GetDocumentInstance()).SetValue(propNaklType, 1);
			}
			bool isD2Form = NaklFunction.IsD2Form(zDoc.FormCode);
			// Dates are touched only when a new date was given, or when the table-date option
			// matching the form kind is set (Add2 for D2 forms, PN otherwise).
			if (copyEventArgs.DocDate.HasValue || (isD2Form && copyEventArgs.SetDynTablesDateAdd2
				|| !isD2Form && copyEventArgs.SetDynTablesDatePN))
			{
				string dateFieldName = NaklFunction.GetDateFieldName(zDoc.FormCode);
				// D2 forms keep the row date in TAB1_A1 and other forms in TAB1_A12.
				string dateRowPropertyNameCell1 = isD2Form ? "TAB1_A1" : "TAB1_A12";
				// for no more 31.12.2014
				bool existsDatesDynTables = true;
				if (!isD2Form)
				{
					// For non-D2 forms, forms 11306 and 11327 have no table dates from
					// NaklFunction.Date01012015 onward. Without a new DocDate those two forms
					// get no table dates.
					existsDatesDynTables = (copyEventArgs.DocDate.HasValue && copyEventArgs.DocDate.Value < NaklFunction.Date01012015) ||
						zDoc.FormCode != 11306 && zDoc.FormCode != 11327;
				}
				if (existsDatesDynTables)
				{
					// The main date is written only with SetMainTableDate, a new date, and a form
					// that has a date field. Consolidated-data forms also get N1, and CHECKCONTR
					// is cleared.
					if (copyEventArgs.SetMainTableDate)
					{
						if (copyEventArgs.DocDate.HasValue)
						{
							if (!string.IsNullOrEmpty(dateFieldName))
							{
								VisualDocument doc = zDoc.GetDocumentInstance();
								doc.SetValue(dateFieldName, copyEventArgs.DocDate.Value);
								if (NaklFunction.IsConsDataInfo(zDoc.FormCode) || NaklFunction.IsAlcoConsDataInfo(zDoc.FormCode)) 
								{
									doc.SetValue("N1", copyEventArgs.DocDate.Value);
								}
								if (doc.GetPropertyInfoByName("CHECKCONTR") != null) {
									//clear checkbox for copied doc
									doc.SetValue("CHECKCONTR", null);
								}
								//сбрасываем дату у копии для правильной работы проверки выставления даты в журнале
								zDoc.FCardData.PERDATE = new DateTime(copyEventArgs.DocDate.Value.Year,
									copyEventArgs.DocDate.Value.Month, 1);
								doc.Attributes["doc_date"] = zDoc.FCardData.PERDATE.ToString(System.Globalization.CultureInfo.InvariantCulture);
							}
						}
					}
					// For Nakl forms that are not higher than 7, every TAB1 row gets the
					// document's date-field value when the matching table-date option is set and
					// that value is not null.
					if (existsDatesDynTables && NaklFunction.IsNaklForm(zDoc.FormCode)) 
					{
						object tiedDate = ((AbstractDocumentRow)zDoc.GetDocumentInstance()).GetValue(dateFieldName);
						bool hi7NaklForm = NaklFunction.IsHigherThen7NaklForm(zDoc.FormCode);
						if (tiedDate != null && !hi7NaklForm)
						{
							if (isD2Form && copyEventArgs.SetDynTablesDateAdd2 || !isD2Form && copyEventArgs.SetDynTablesDatePN)
							{
								Convert.ToDateTime(tiedDate);
								IDocumentTable tableN1 = ((AbstractDocumentRow)zDoc.GetDocumentInstance()).GetTable("TAB1");
								PropertyInfo propColumn = tableN1.GetPropertyByName(dateRowPropertyNameCell1);
								for (int rowIndex = 0; rowIndex < tableN1.GetRowCount(); rowIndex++)
								{
									tableN1.GetRow(rowIndex).SetValue(propColumn, tiedDate);
								}
							}
						}
					}
				}
			}
			// Numbering is skipped for inventory acts. A null next number leaves the fields
			// unchanged.
			if (!NaklFunction.IsInventoryAct(zDoc.FormCode) && copyEventArgs.SetDocNum)
			{
				string nextDocNum = ObjHelper.GetRTFs.GetNextDocNum(zDoc.FCardCode, Client.Globals.CurrentFirm);
				if (nextDocNum != null)
				{
					// PN forms store the raw number in N2_11 and a composite from it and N2_12 and
					// N2_13 in N2_1. D2 forms do the same with N1_11, N1_12, N1_13 and N1. Other
					// forms use their number field.
					if (NaklFunction.IsPNForm(zDoc.FormCode))
					{
						((AbstractDocumentRow)zDoc.GetDocumentInstance()).SetValue("N2_11", nextDocNum);
						((AbstractDocumentRow)zDoc.GetDocumentInstance()).SetValue("N2_1",
							NaklFunction.GetNaklNumNew(zDoc.FormCode, nextDocNum, ((AbstractDocumentRow)zDoc.GetDocumentInstance()).GetStringValue("N2_12"), ((AbstractDocumentRow)zDoc.GetDocumentInstance()).GetStringValue("N2_13")));
					}
					else if (NaklFunction.IsD2Form(zDoc.FormCode))
					{
						((AbstractDocumentRow)zDoc.GetDocumentInstance()).SetValue("N1_11", nextDocNum);
						((AbstractDocumentRow)zDoc.GetDocumentInstance()).SetValue("N1",
							NaklFunction.GetNaklNumNew(zDoc.FormCode, nextDocNum, ((AbstractDocumentRow)zDoc.GetDocumentInstance()).GetStringValue("N1_12"), ((AbstractDocumentRow)zDoc.GetDocumentInstance()).GetStringValue("N1_13")));
					}
					else
					{
						((AbstractDocumentRow)zDoc.GetDocumentInstance()).SetValue(NaklFunction.GetNumFieldName(zDoc.FormCode), nextDocNum);
					}
				}
			}
			// The copy is saved before it is opened, so the editor loads the cleared and
			// renumbered state.
			zDoc.SaveDocument(ObjHelper.GetReps);

			if (copyEventArgs.ShowDocument)
			{
				// WebAPI interop mode opens the copy in UCDocMain; every other mode opens it in
				// UCDocMain2.
				if (Client.Globals.InteropMode == PrgInteropMode.PrgInteropToWebAPI)
					UCDocMain.OpenDocView(zDoc, new OutNaklEditParams(), SubSystems.NaklAll);
				else
					UCDocMain2.OpenDocView(zDoc, new OutNaklEditParams(), SubSystems.NaklAll);
			}
		}

		public static void FillAddresAndCertificate(long currentCardCode, string currentEdrpou)
		{
			try
			{
				// Reads N5 and N7 from the document, shows them in a message box, and writes them
				// to the partner with this EDRPOU. Any exception is swallowed, so a failure shows
				// nothing and updates nothing.
				MELVILIA.Document.VisualDocument doc = ObjHelper.GetReps.OpenDocument(currentCardCode, true).GetDocumentInstance();
				try
				{
					string adres = ((AbstractDocumentRow)doc).GetValue("N5").ToString();
					string certificate = ((AbstractDocumentRow)doc).GetValue("N7").ToString();
					MessageBox.Show("адрес- " + adres + "свидетельство -" + certificate);
					ObjHelper.GetIPartner.UpdateAddressAndCertificate(currentEdrpou, adres, certificate);
				}
				finally
				{
					// The document is closed in finally once it is open, even if reading a field
					// or the partner update throws.
					ObjHelper.GetReps.CloseDocument(currentCardCode);
				}
			}
			catch
			{ }
		}
		/// <summary>
		/// Получить значение из поля N7 визуального документа.
		/// </summary>
		/// <param name="currentCardCode"></param>
		/// <returns></returns>
		public static string GetCertificateFromVisualDoc(long currentCardCode)
		{
			string certificate = string.Empty;
			// Any failure, including a missing N7 value whose ToString throws, is caught and
			// leaves the empty string as the result.
			try
			{
				MELVILIA.Document.VisualDocument doc = ObjHelper.GetReps.OpenDocument(currentCardCode, true).GetDocumentInstance();
				try
				{
					certificate = ((AbstractDocumentRow)doc).GetValue("N7").ToString();
				}
				finally
				{
					ObjHelper.GetReps.CloseDocument(currentCardCode);
				}
			}
			catch
			{ }
			return certificate;
		}
		/// <summary>
		/// Получить значение из поля N5 визуального документа.
		/// </summary>
		/// <param name="currentCardCode"></param>
		/// <returns></returns>
		public static string GetAddressFromVisualDoc(long currentCardCode)
		{
			// Same pattern for N5: an empty string comes back on any failure, and the document is
			// closed once opened.
			string address = string.Empty;
			try
			{
				MELVILIA.Document.VisualDocument doc = ObjHelper.GetReps.OpenDocument(currentCardCode, true).GetDocumentInstance();
				try
				{
					address = ((AbstractDocumentRow)doc).GetValue("N5").ToString();
				}
				finally
				{
					ObjHelper.GetReps.CloseDocument(currentCardCode);
				}
			}
			catch
			{ }
			return address;
		}
		/// <summary>
		/// Получить значение из поля EDR_POK визуального документа.
		/// </summary>
		/// <param name="currentCardCode"></param>
		/// <returns></returns>
		public static string GetEDRPOUFromVisualDoc(long currentCardCode)
		{
			// Same pattern for EDR_POK: an empty string comes back on any failure, and the
			// document is closed once opened.
			string edrpou = string.Empty;
			try
			{
				MELVILIA.Document.VisualDocument doc = ObjHelper.GetReps.OpenDocument(currentCardCode, true).GetDocumentInstance();
				try
				{
					edrpou = ((AbstractDocumentRow)doc).GetValue("EDR_POK").ToString();
				}
				finally
				{
					ObjHelper.GetReps.CloseDocument(currentCardCode);
				}
			}
			catch
			{ }
			return edrpou;
		}
		/// <summary>
		/// Получить значение из поля SIDE_TEL_K визуального документа.
		/// </summary>
		/// <param name="currentCardCode"></param>
		/// <returns></returns>
		public static string GetPhoneNumberFromVisualDoc(long currentCardCode)
		{
			string phoneNumber = string.Empty;
			try
			{
				MELVILIA.Document.VisualDocument doc = ObjHelper.GetReps.OpenDocument(currentCardCode, true).GetDocumentInstance();
				try
				{
					phoneNumber = ((AbstractDocumentRow)doc).GetValue("SIDE_TEL_K").ToString();
				}
				finally
				{
					ObjHelper.GetReps.CloseDocument(currentCardCode);
				}
			}
			catch
			{
				// The explicit return in catch gives the same empty result as the other getters
				// give by falling through.
				return string.Empty;
			}
			return phoneNumber;
		}

		public static NaklMainTableList GetNaklMainTableList(List<RDRSTRow> rstRowList)
		{
			// Projects registry rows to card codes in order and loads them through the card-code
			// overload.
			List<long> cardCodeList = new List<long>();
			foreach (RDRSTRow row in rstRowList)
			{
				cardCodeList.Add(row.CARDCODE);
			}
			return GetNaklMainTableList(cardCodeList);
		}

		public static NaklMainTableList GetNaklMainTableList(List<long> cardCodeList)
		{
			// Loading the row data for each card code is left to the NaklMainTableList
			// constructor, which receives the INakl interface.
			return new NaklMainTableList(cardCodeList, ObjHelper.GetNakl);
		}
#pragma warning disable 1591
		/// <summary>
		/// Grouping key used by CopyNaklAction, which keeps one copy per value; with two values
		/// there are at most two copies.
		/// </summary>
		private enum OverSDocType
		{
			Type1,
			Excise2
		}
#pragma warning restore 1591

		public static string GetDocStateText(ZvitInterface.ZDocumentImplData curDoc)
		{
			SignInfo[] signInfo;
			// PN forms read the DocHead sign queue and all other forms the DocBody queue; a new
			// queue is built on each call.
			if (NaklFunction.IsPNForm(curDoc.FormCode))
			{
				signInfo = NaklManager.SignInfoInstanceNakl;
			}
			else
			{
				signInfo = NaklManager.SignInfoInstanceAdd2;
			}

			string result = string.Empty;
			if (curDoc != null)
			{
				// Maps the send status, and for prepared documents also the document status, to a
				// display text. Combinations not listed leave the empty string.
				switch (curDoc.FDocSendStt)
				{
					case DocSendStt.stPrepared:
						{
							switch (curDoc.FStatus)
							{
								case DocStatus.rstPlaced:
								case DocStatus.rstStoreOut:
									result = GalsaRix.RstNavOne2;
									break;
								case DocStatus.rstExecuted:
									result = GalsaRix.RstNavOne15;
									break;
								case DocStatus.rstFix1:
									result = GalsaRix.RstNavOne3;
									break;
								case DocStatus.rstFix2:
									result = GalsaRix.RstNavOne4;
									break;
							}
							break;
						}
					case DocSendStt.stSignBuh:
					case DocSendStt.stSignDir:
					case DocSendStt.stSignStamp:
					case DocSendStt.stSignResp:
					case DocSendStt.stSignAgreement:
					case DocSendStt.stSignedRedForAgreement:
						{
							// A sign number of -1 is treated as 0. A number at or past the queue
							// length means every step is done: with a queue of 3 and sign number
							// 3, the result is RstNavOne9.
							int curIndx = ObjHelper.GetReps.GetSignNum(curDoc.FCardCode);
							if (curIndx == -1)
								curIndx = 0;

							if (curIndx >= signInfo.Length)
							{
								result = GalsaRix.RstNavOne9;
								break;
							}
							// Sign states not listed here leave the result empty.
							switch (signInfo[curIndx].SignState)
							{
								case DocSignState.rstRespMsgSign:
								case DocSignState.rstPartHashSigned:
									result = GalsaRix.RstNavOne24;
									break;
								case DocSignState.rstDocHashPrepared:
									result = GalsaRix.RstNavOne19;
									break;
								case DocSignState.rstBookkeeper:
									result = GalsaRix.RstNavOne6;
									break;
								case DocSignState.rstDirector:
									result = GalsaRix.RstNavOne7;
									break;
								case DocSignState.rstPrintSign:
									result = GalsaRix.RstNavOne8;
									break;
							}
							break;
						}
					case DocSendStt.stSended:
					case DocSendStt.stPrintSigned:
						result = GalsaRix.RstNavOne10;
						break;
					case DocSendStt.stReplyAccepted:
						result = GalsaRix.RstNavOne11;
						break;
					case DocSendStt.stReplyRejected:
						result = GalsaRix.RstNavOne12;
						break;
					case DocSendStt.stCompleteToTransport:
						result = GalsaRix.RstNavOne13;
						break;
					case DocSendStt.stAcceptedForProcess1:
						result = GalsaRix.RstNavOne14;
						break;
					case DocSendStt.stWarningHandled:
						result = GalsaRix.RstNavOne110;
						break;
					case DocSendStt.stArchived:
						result = GalsaRix.RstNavOne114;
						break;
				}
			}
			return result;
		}


		/// <summary>
		/// Котроллер операций
		/// </summary>
		public static NaklManagerShared Shared
		{
			// A new controller is built from the client context on every access, so two uses of
			// Shared in one method work with two separate instances.
			get { return new NaklManagerShared(Client.Globals.Ctx); }
		}

		/// <summary>
		/// Кладет на подпись без смены статуса. Нужно для организации совместного подписания
		/// </summary>
		public static ZvitInterface.ZDocumentImplData SignAddAnybody(ZvitInterface.ZDocumentImplData doc)
		{
			// On success the method returns the document that SetDocToSignAddAnybody returned. On
			// any exception it shows the full exception text and returns the document that was
			// passed in.
			try {
				doc = ObjHelper.GetNakl.SetDocToSignAddAnybody(doc, Client.Globals.CurrentFirm);
			} catch (Exception e) {
				MsgBox.Show("Помилка передачі на підпис:" + Environment.NewLine + e.ToString());
				return doc;
			}
			return doc;
		}
	}
}
