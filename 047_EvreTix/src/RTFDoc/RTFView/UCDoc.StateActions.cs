/*
 * Toolbar and menu actions of the document form that move an RTF card through its workflow. The
 * actions cover signing, sending to a partner, accepting or rejecting SEV OVV documents, replying,
 * cancelling, setting final statuses, moving to and from the trash, and exporting. Most actions
 * follow the same order: check access or licence, call the server helpers through ObjHelper, then
 * refresh _PossibleActions from the new send status. After that they rebuild the context menu with
 * SetContextMenu, update the card journal and record an operation event. Several send paths also
 * rewrite the card's SIDESIGN field before and after the send.
 */
#region

using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using static global::ZvitData.RTFDocDS;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Properties;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.MailFiltering.Filters;
using ZvitShared.Resource;
using static ZvitData.RepDS;
using ZvitShared.Mechanics;

#endregion

namespace EvreTix.RTFDoc.RTFView
{
  /// <summary>
  /// RTF-форма у документообігу
  /// </summary>
  public partial class UCDoc : UserControl, ITabUserControl2, ITabPropsDocEditAdapter, ITabUserPopUp
  {
    /// <summary>
    /// Signs the current card through the online publishing manager with the given status, then
    /// refreshes the journal, appendix, images and bank form. For a two-sided route still in
    /// preparation, it first gets the card into the signed-documents registry and stops if that
    /// fails.
    /// </summary>
    private void SignHRef_Execute(ToolBase tool, DocSendStt docSendStt)
    {
      // Nothing to sign without loaded document data.
      if (_CurrNav.NavDocData == null) return;
      // ucEForm stays in scope until the end of the method, so the bank form saved here is the
      // same one reloaded at the end.
      if (CurrNavControl.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out var ucEForm) && ucEForm is UCBankDocAdapter bankDocAdapter)
      {
        // Saves the bank form first, so the values it holds are in the document before it is
        // checked and signed.
        bankDocAdapter.Save();
      }
      if (_CurrNav.Route == RTFDocRoute.TwoSides && _CurrNav.NavDocData.SendSttPrepare)
      {
        if (_CurrNav.NavDocData.FTmpl is ZRTFTemplateImplData tmZr)
        {
          RTFDocument doc = _CurrNav.NavDocData.GetDocumentInstance() as RTFDocument;
          // The card-level sign check runs only when the document has no signing queue yet; with a
          // non-empty queue it is skipped.
          if (doc == null || doc.SignQueueList == null || doc.SignQueueList.Count == 0)
          {
            if (!PDRstUtils.CanSetDocumentForSign(_CurrNav.NavDocData.FCardCode, (SDoc)tmZr.TmplDS.RDCARD[0].SDOCTYPE, true))
              return;
          }
        }
        // Попытаться провести документ в реестре подписанных документов
        if (ToSigningReestr(_CurrNav, true) == null) return;
      }
      // Both route sides must be filled before signing; otherwise the user is warned and no
      // request is sent.
      if (DocRouteSide.AnySideIsEmpty(_CurrNav.NavDocData.GetDocumentInstance()))
      {
        MsgBox.Show("Заповніть, будь ласка, маршрут документа",
        MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      SendProto channelLog = OnlinePublishManager.SignHrefDocuments(
        Client.Globals.UserID, Client.Globals.CurrentFirm,
        Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept,
        new List<long> { _CurrNav.NavDocData.FCardCode }, default, false,
        docSendStt);

      // Only a non-empty protocol is shown and logged. The first item is read as
      // SendMessageProtoItem, so the protocol must start with that type.
      if (channelLog?.Count > 0)
      {
        PDRstUtils.BuildAndShowProtocol(channelLog);
        var message = ((SendMessageProtoItem)channelLog[0]).Message;
        // No event is logged when the card has no ModDate, or when the first message reports that
        // the document-flow limit was exceeded.
        if (_CurrNav.ModDate.HasValue && !message.Contains(ErrorResource.DocFlow_LimitsExceeded))
        {
          var docPeriodName = PeriodInfo.GetPeriodAnsiName(_CurrNav.ModDate.Value,
            (EPeriodType)_CurrNav.NavDocData.FCardData["PERTYPE"]);

          // The log line is built from the period name, the CharCode, the document name, and the
          // card number with its date.
          var logInfo = $"{docPeriodName}  {_CurrNav.CharCode}  {_CurrNav.CardCode.GetDocNameOnly()}  {_CurrNav.CardCode.GetRDCardNumDate()}";

          if (docSendStt == DocSendStt.SignedByAgent) // договір СПД-ЕНД, документ Угода 
          {
            Client.Globals.CurrentEvent(LogEnum.AgentToSignDoc, logInfo);
          }
          else
          {
            Client.Globals.CurrentEvent(LogEnum.PartnerSendDoc, logInfo);
          }
        }
      }
      // The refresh steps run even when the protocol is empty.
      _PropsTabViewer.UpdateCardJournal();
      _PropsTabViewer.UpdateAppendixData();
      UpdateImages();
      CreateOpEventByAction(ParentNavControl);

      // If TryGetValue found no entry, ucEForm is null and the pattern fails, so nothing is
      // reloaded.
      if (ucEForm is UCBankDocAdapter bankDocAdapter2)
      {
        bankDocAdapter2.ReloadDocument();
      }
    }
   
    /// <summary>
    /// Sends the document onward with a first signature to the partner. In 1C mode, SIDESIGN is set
    /// to Counterparty beforehand unless the card already has a first signature to the
    /// counterparty.
    /// </summary>
    private void sendFS_Execute(ToolBase tool)
    {
      if (IsProg1C)
      {
        long cardCode = MainNav.NavDocData.FCardCode;
        if (!RtfDocManagerShared.IsFirstSignToCounterparty(cardCode))
        {
          SetDocSideSign(cardCode, (int)DocSideSign.Counterparty);
        }
      }
      Send_internal(tool, true);
    }

    /// <summary>
    /// Plain send: not a first signature to the partner, and not a repeated send.
    /// </summary>
    private void RtfOp_4_Execute(ToolBase tool)
    {
      Send_internal(tool);
    }

    /// <summary>
    /// Shared send logic. It checks the signer certificate in 1C mode and the licence, then chooses
    /// the status: SentFurther for a first signature to the partner, otherwise Sent. It sets
    /// SIDESIGN around the call to Send. For a first signature, a failed send without sendAgain
    /// makes the card read-only and resets its send status to 0; a successful send saves the next
    /// send status.
    /// </summary>
    private void Send_internal(ToolBase tool, bool isFirstSignatureToPartner = false, bool sendAgain = false)
    {
      // The 1C check applies only when an RTFSignerChecker is set, and fails when no certificate
      // matches the responsible person's name.
      if (IsProg1C && RTFSignerChecker != null
                        && !SignerChecker.CheckRTFSignerName(RTFSignerChecker, MainNav.NavDocData, Client.Globals.UserID))
      {
        MsgBox.Show("Для вказаної відповідальної особи відсутній відповідний за іменем власника сертифікат підписання", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      // Sending is refused only when the document-flow subsystem is disabled for the firm and the
      // card's partner-send licence check also fails.
      if (!DocFlowSubSys.IsEnabled(Client.Globals.CurrentFirm)
          && !DocFlowSubSys.CheckLicenceForSendPartnerDoc(ParentNavControl.CardCode))
      {
        MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      DocSendStt docSendStt = isFirstSignatureToPartner ? DocSendStt.SentFurther : DocSendStt.Sent;
      if (IsProg1C && isFirstSignatureToPartner)
      {
        SetDocSideSign(ParentNavControl.CardCode, (int)DocSideSign.Counterparty);
      }

      // A normal send of a card flagged as first-signed to the counterparty switches SIDESIGN to
      // Own before sending.
      if (!isFirstSignatureToPartner && RtfDocManagerShared.IsFirstSignToCounterparty(ParentNavControl.CardCode))
      {
        SetDocSideSign(ParentNavControl.CardCode, (int)DocSideSign.Own);
      }

      bool sendResult = Send(ParentNavControl, docSendStt);
      if (isFirstSignatureToPartner)
      {
        // After a first-signature send, SIDESIGN is set back to Counterparty whatever the result,
        // because Send may have changed it.
        SetDocSideSign(ParentNavControl.CardCode, (int)DocSideSign.Counterparty);
        if (!sendResult && !sendAgain)
        {
          _PropsTabViewer.DocData.ReadOnly = true;
          ObjHelper.GetReps.UpdateCARD_SendStt(_CurrNav.CardCode, 0);
        }
        if (sendResult)
        {
          ObjHelper.GetRTFs.SaveNextSendStt(_CurrNav.CardCode, docSendStt);
          SetDocSideSign(_CurrNav.CardCode, (int)DocSideSign.Counterparty);
        }
      }
    }
    /// <summary>
    /// Writes the side-sign value directly into the card's SIDESIGN field on the server.
    /// </summary>
    private void SetDocSideSign(long cardCode, int iSideSign)
    { 
      ObjHelper.GetRTFs.UpdateRDCARDField(cardCode, SIDESIGN, iSideSign);
    }
    /// <summary>
    /// Accepts the incoming document, passing false to AcceptIncomingDoc.
    /// </summary>
    private void RtfOp_5_Execute(ToolBase tool)
    {
      AcceptIncomingDoc(false);
    }

    /// <summary>
    /// Виконати дію - Реєстрація вхідного СЕВ ОВВ
    /// </summary>
    public void accept_sevovv_Execute(ToolBase tool)
    {
      // Returns without a message when the user has no SEV OVV access.
      if (!IsUserAccessible(SettingsType.SevOvv))
      {
        return;
      }

      var idList = new List<long>();
      idList.Add(_CurrNav.CardCode);

      var regNum = string.Empty;
      var regDate = DateTime.Today;

      // Asks for the registration number and date; closing the dialog without OK cancels the whole
      // action.
      using (var frm = FormSevovvAccept.Run())
      {
        if (frm.DialogResult != DialogResult.OK)
        {
          return;
        }
        regNum = frm.GetRegNum;
        regDate = frm.GetRegDate;
      }

      // The registration info is saved before the settings check. It therefore stays stored even
      // when the acceptance message is not sent below.
      ObjHelper.SevOvv.SaveRegInfo(idList, regNum, regDate);

      var orgSevovvSettings = ObjHelper.GetOrg.GetOrgSEVOVVPrm(Client.Globals.CurrentFirm);
      // Sending requires SEV OVV settings for the firm with EnablePrm equal to 1; otherwise the
      // user is sent to the settings section.
      if (orgSevovvSettings == null || orgSevovvSettings.EnablePrm != 1)
      {
        MsgBox.Show("Для авторизації у системі електронної взаємодії виконайте налаштування розділу \"Параметри системи - Налаштування СЕВ ОВВ\" та повторіть спробу", MessageBoxButtons.OK, MessageBoxIcon.Question);
        return;
      }

      ObjHelper.SevOvv.SendMsg(idList, SevOvvMsgType.AcceptDoc, Client.Globals.UserID, Client.Globals.CurrentFirm, orgSevovvSettings, Client.Globals.CurrentFirmEDRPOU);

      // Recomputes the allowed actions from the refreshed send status, then rebuilds the menu and
      // read-only state. In 1C mode the control's own journal is refreshed; otherwise the
      // properties viewer's journal is.
      _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
      SetContextMenu();
      ParentNavControl.SetReadOnly();
      if (IsProg1C)
      {
        UpdateCardJournal();
      }
      else
      {
        _PropsTabViewer.UpdateCardJournal();
      }
    }

    /// <summary>
    /// Виконати дію - Відмова прийняття вхідного СЕВ ОВВ
    /// </summary>
    public void reject_sevovv_Execute(ToolBase tool)
    {
      if (!IsUserAccessible(SettingsType.SevOvv))
      {
        return;
      }

      var idList = new List<long>();
      idList.Add(_CurrNav.CardCode);

      // The deny reason stays empty when the user confirms without typing text.
      var denyReason = string.Empty;
      using (var frm = FormInput.Run("Документ СЕВ ОВВ", "Відхилення вхідного документа", null))
      {
        if (frm.DialogResult != DialogResult.OK)
        {
          return;
        }
        if (frm.GetText.Length > 0)
        {
          denyReason = frm.GetText;
        }
      }

      // As with acceptance, the reason is stored before the settings check, so it is kept even if
      // the rejection message is not sent.
      ObjHelper.SevOvv.SaveDenyReason(idList, denyReason);

      var orgSevovvSettings = ObjHelper.GetOrg.GetOrgSEVOVVPrm(Client.Globals.CurrentFirm);
      if (orgSevovvSettings == null || orgSevovvSettings.EnablePrm != 1)
      {
        MsgBox.Show("Для авторизації у системі електронної взаємодії виконайте налаштування розділу \"Параметри системи - Налаштування СЕВ ОВВ\" та повторіть спробу", MessageBoxButtons.OK, MessageBoxIcon.Question);
        return;
      }

      ObjHelper.SevOvv.SendMsg(idList, SevOvvMsgType.UnacceptDoc, Client.Globals.UserID, Client.Globals.CurrentFirm, orgSevovvSettings, Client.Globals.CurrentFirmEDRPOU);
     
      _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
      SetContextMenu();
      ParentNavControl.SetReadOnly();
      if (IsProg1C)
      {
        UpdateCardJournal();
      }
      else
      {
        _PropsTabViewer.UpdateCardJournal();
      }
    }

    /// <summary>
    /// Виконати дію - Створити відповідь
    /// </summary>
    public void createAnswer_Execute(ToolBase tool)
    {
      if (!IsUserAccessible(SettingsType.SevOvv))
      {
        return;
      }

      long id = _CurrNav.CardCode;

      var rtfDocCreateParam = new RTFDocCrtParam
      {
        CharCode = "SEVOVV",
        GlobalEdrpou = "311131113",
        CrtUserId = Client.Globals.UserID,
        GenGUID = true,
        OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
        IDOrg = Client.Globals.CurrentFirm
      };

      long newCardCode = ObjHelper.GetRtfDoc.CreateRTFDocument(rtfDocCreateParam, true);
      // A card code below 1 means the template could not be loaded, so nothing is filled or
      // opened.
      if (newCardCode < 1)
      {
        MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      var sevOvvItem = ObjHelper.SevOvv.GetSevOvvData(id);
      using (var docData = ZvitInterface.ObjHelper.GetReps.OpenDocument(newCardCode, false))
      {
        MELVILIA.Document.VisualDocument xDoc = docData.GetDocumentInstance();

        // The purpose type is mapped through the HBPURPDOC reference book, and its CODE field is
        // written to PURPTYPE.
        Dictionary<string, object> purpType = ObjHelper.GetRefBook.GetRecordDirect("HBPURPDOC", "REFPURPTYPECODE",
          sevOvvItem.PurposeType.ToString());

        xDoc.SetValue("PURPTYPE", purpType["CODE"]);
        xDoc.SetValue("REPREGNUMSND", sevOvvItem.SenderRN);
        xDoc.SetValue("REPCRTDATE", sevOvvItem.SenderRegDate);

        // The reply gets a fresh MSGID, and REFIDNUMBER points back to the incoming message's
        // MsgID.
        xDoc.SetValue("MSGID", Guid.NewGuid().ToString());
        xDoc.SetValue("REFIDNUMBER", sevOvvItem.MsgID);

        if (!string.IsNullOrEmpty(sevOvvItem.RefIDNumber))
        {
          xDoc.SetValue("IDNUMBER", sevOvvItem.RefIDNumber);
        }

        IDocumentTable tableReceiversAppendix = xDoc.GetTable("TAB1");
        IDocumentRow row1;
        int ireceiver = 0;
        // ireceiver is 0, so the first existing row of TAB1 is reused. If the table is empty, a
        // new row is added.
        if (ireceiver < tableReceiversAppendix.GetRowCount())
        {
          row1 = tableReceiversAppendix.GetRow(ireceiver);
        }
        else
        {
          row1 = (IDocumentRow)tableReceiversAppendix.AddNew();
        }
        // RECNO takes the row count after the row is in place. For example, an empty table gets
        // one new row, so RECNO is 1.
        row1.SetValue("RECNO", tableReceiversAppendix.GetRowCount());
        row1.SetValue("EDRPOU", sevOvvItem.SenderEdrpou);
        row1.SetValue("NAME", sevOvvItem.SenderName);
        docData.SaveDocument(ZvitInterface.ObjHelper.GetReps);
      }

      if (newCardCode > 0)
      {
        PDRstUtils.OpenDocView(newCardCode, false, true, "SEVOVV", Client.Globals.CurrentFirmResolved, false, true,
          SubSystems.CrtIdSdoRtfNkS4S11 | SubSystems.CrtIdSdo);
      }
    }

    /// <summary>
    /// Delegates to the archive menu handler with null sender and arguments.
    /// </summary>
    private void RtfOp_6_Execute(ToolBase tool)
    {
      toArchiveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Sends a reply for the current document. Under PrgInteropMode.Self, it first requires a valid
    /// protection key and the CreateReplyRTF module.
    /// </summary>
    private void RtfOp_7_Execute(ToolBase tool)
    {
      IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();

      if (Client.Globals.InteropMode == PrgInteropMode.Self)
      {
        KeyChkResult kcw = protect.CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
        if (kcw != KeyChkResult.Ok)
        {
          // An invalid key shows its own message; any other non-OK result shows the licence
          // warning.
          if (kcw == KeyChkResult.Invalid)
          {
            MsgBox.Show(Properties.Resources.CmplInvalid, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
          else
          {
            MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
          return;
        }

        if (!protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.CreateReplyRTF))
        {
          MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
      }

      RTFDocMailFilter.SendReply(Client.Globals.Ctx, ParentNavControl.NavDocData, out _);

      // An Acknowledged event is logged only if the server reports that status after the reply.
      if (ObjHelper.GetReps.GetCardSendSTT(CardCode) == DocSendStt.Acknowledged)
      {
        RtfRstManager.LogEvent(CardCode, LogEnum.PartnerIackDoc);
      }
      _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);

      SetContextMenu();
      UpdateImages();
      if (IsProg1C)
      {
        UpdateCardJournal();
      }
      else
      {
        _PropsTabViewer.UpdateCardJournal();
      }

      CreateOpEventByAction(ParentNavControl);
    }

    /// <summary>
    /// Creates a cancellation document for the current card, logs CancelDoc on the original card
    /// and opens the new card.
    /// </summary>
    private void Cancel_Execute(ToolBase tool)
    {
      string errorString;
      long newCardCode = ObjHelper.GetRtfDoc.CreateCancelationForDocument(_CurrNav.CardCode, _CurrNav.CharCode, _CurrNav.Guid, Client.Globals.CurrentFirm,
        Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU, out errorString);

      if (newCardCode < 1)
      {
        // Without server error text, the generic template-loading message is shown.
        if (string.IsNullOrEmpty(errorString))
        {
          MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          MsgBox.Show(errorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return;
      }
      RtfRstManager.LogEvent(_CurrNav.CardCode, LogEnum.CancelDoc);
      PDRstUtils.OpenDocView(newCardCode, false
        , true, ObjHelper.GetRTFs.GetCharcodeByCardcode(newCardCode), Client.Globals.CurrentFirmResolved, false, true,
        SubSystems.CrtIdSdoRtfNkS4S11 | SubSystems.CrtIdSdo);
    }

    /// <summary>
    /// Marks the card as Executed. The comment is saved before the status so that it belongs to the
    /// same step. Then the actions are refreshed from the new status and the form is made
    /// read-only. SetRevoked and SetTerminated repeat these steps with the Rejected and Terminated
    /// statuses.
    /// </summary>
    private void SetExecuted()
    {
      var stt = DocSendStt.Executed;
      SaveInputCommentText(stt);
      ObjHelper.GetReps.SaveDocSTT(ParentNavControl.CardCode, (int)stt);
      _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
      SetContextMenu();
      ParentNavControl.SetReadOnly();
      CreateOpEventByAction(ParentNavControl);
    }

    private void SetRevoked()
    {
      var stt = DocSendStt.Rejected;
      SaveInputCommentText(stt);
      ObjHelper.GetReps.SaveDocSTT(ParentNavControl.CardCode, (int)stt);
      _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
      SetContextMenu();
      ParentNavControl.SetReadOnly();
      CreateOpEventByAction(ParentNavControl);
    }

    private void SetTerminated()
    {
      var stt = DocSendStt.Terminated;
      SaveInputCommentText(stt);
      ObjHelper.GetReps.SaveDocSTT(ParentNavControl.CardCode, (int)stt);
      _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
      SetContextMenu();
      ParentNavControl.SetReadOnly();
      CreateOpEventByAction(ParentNavControl);
    }

    /// <summary>
    /// Moves the card to the trash. If linked documents must go with it, the user sees a list and
    /// confirms, and all of them are trashed. Otherwise the parent links are cleared and only this
    /// card is trashed. The exchange document id is then cleared for any trashed card.
    /// </summary>
    private void MoveToTrash()
    {
      if (!IsUserAccessible(SettingsType.NewRtfDocNkS4S11, true))
      {
        return;
      }

      var rtfDocManager = ObjHelper.GetRtfDoc;
     
      // When linked documents must be deleted, the message lists every linked card that
      // PDRstUtils.GetDocInfo can describe.
      if (rtfDocManager.CheckIfNeedDeleteLinkedDoc(ParentNavControl.CardCode, ParentNavControl.NavDocData.FDocSendStt, Client.Globals.CurrentFirm, out var linkedIdsList)) 
      {
        var msg = new System.Text.StringBuilder();
        msg.AppendLine(RTFDocRes.MoveRtfDocToTrash);
        msg.AppendLine("З наступними пов'язаними документами:");

        foreach (var docCardCode in linkedIdsList)
        {
          var docInfo = PDRstUtils.GetDocInfo(docCardCode, rtfDocManager.GetSDocType(docCardCode));

          if (docInfo != null)
            msg.AppendLine($@"""{docInfo.DocName} № {docInfo.DocNum} від {docInfo.DocDate.ToShortDateString()}""");
        }
        
        // Answering No changes nothing, so INTRASH keeps its value and the exchange id is cleared
        // only if it was already set.
        if (MsgBox.Show(msg.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, ParentNavControl.CardCode, true);
          ParentNavControl.NavDocData.FCardData.INTRASH = 1; // moved to trash
          foreach (var id in linkedIdsList)
          {
            ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, id, true);
          }
        }
      }
      else
      {
        var parentIdDoc = ObjHelper.GetReps.GetIDParentByCardCode(ParentNavControl.CardCode);
        // A parent id of 0 means a top-level card. Its linked cards lose their parent link so they
        // are not left pointing at a trashed parent. A child card instead drops its own parent
        // link.
        if (parentIdDoc == 0)
        {
          var rm = ObjHelper.GetRTFs;
          var cardCodes = new List<long> { ParentNavControl.CardCode };
          var linkedSrstRows = rm.GetLinkedDocsRst(cardCodes, Client.Globals.MainAndChildOrgCodes, GalsaRixStage.DocInRecycleBin);
          foreach (RTFDocDS.RDLINKSRSTRow row in linkedSrstRows)
          {
            ObjHelper.GetReps.SetIdParentByCardCode(row.CODE, null);
          }
        }
        else
        {
          ObjHelper.GetReps.SetIdParentByCardCode(ParentNavControl.CardCode, null);
        }

        ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, ParentNavControl.CardCode, true);
        ParentNavControl.NavDocData.FCardData.INTRASH = 1; // moved to trash
      }

      // The check reads the local INTRASH flag, which is set only after the server update above.
      if (ParentNavControl.NavDocData.FCardData.INTRASH > 0)
      {
        ObjHelper.GetReps.SaveExchangeDocId(string.Empty, ParentNavControl.CardCode);
      }

      _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
      SetContextMenu();
    }

        /// <summary>
        /// Clears the trash status of this card only. Linked cards trashed with it and cleared
        /// parent links are not touched.
        /// </summary>
        private void RestoreFromTrash()
        {
            ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, ParentNavControl.CardCode, false);
            ParentNavControl.NavDocData.FCardData.INTRASH = 0; // not deleted

            _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
            SetContextMenu();
        }

        /// <summary>
        /// Writes the comment text for the given status into the document's COMMENT property and
        /// saves the document. Blank text, or a document without a COMMENT property, leaves the
        /// document unsaved.
        /// </summary>
        private void SaveInputCommentText(DocSendStt stt)
    {
      ZDocumentImplData zDocData = ParentNavControl.NavDocData;
      string docName = zDocData.FDocumentName;
      string inputText = RTFDocMain.GetInputCommentText(docName, stt);
      MELVILIA.Document.VisualDocument doc = zDocData.GetDocumentInstance();
      if (!string.IsNullOrEmpty(inputText.Trim()) && doc.GetPropertyInfoByName("COMMENT") != null)
      {
        doc.SetValue("COMMENT", inputText);
        RTFDocMain.SaveDocument(zDocData);
      }
    }

    /// <summary>
    /// Exports the current card through a one-row REPRST2 table built from its card data. Archived
    /// cards use the archive export; others use the regular export, whose last argument is true
    /// when the template route equals 2. A wait window is shown during the export and always hidden
    /// at the end.
    /// </summary>
    private void Export()
    {
      var rDataTable = new REPRST2DataTable();
      List<DataRow> selectedRows = new List<DataRow>();
      var rdRow = rDataTable.NewREPRST2Row();

      rdRow.CODE = ParentNavControl.NavDocData.FCardCode;
      ZRTFTemplateImplData tm = ParentNavControl.NavDocData.FTmpl as ZRTFTemplateImplData;
      rdRow["CHARCODE"] = ParentNavControl.NavDocData.FCardData["CHARCODE"];
      rdRow.PERTYPE = ParentNavControl.NavDocData.FCardData.PERTYPE;
      rdRow.PERDATE = ParentNavControl.NavDocData.FCardData.PERDATE;

      rdRow.SENDSTTNAME = 0;
      rdRow.FORM = ParentNavControl.NavDocData.FormCode;

      // A new, unsaved document is saved first, so the exporter can find it on the server.
      if (ParentNavControl.NavDocData.IsNew)
      {
        ParentNavControl.Save();
      }
      selectedRows.Add(rdRow);
      object waitWin = null;
      try
      {
        try
        {
          waitWin = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
          (waitWin as UserControl).Refresh();
          //Export Document
          if (_isarchived)
          {
            Doc.DocManager.ExportDocumentListFromArchive(selectedRows);
          }
          else
          {
            Doc.DocManager.ExportDocumentList(selectedRows, SubSystems.DocExpDcx | SubSystems.ExpInitSdoRtfNkS4S11, tm.TmplDS.RDCARD[0].ROUTE == 2);
          }
        }
        catch (Exception ex)
        {
          // Rethrows the exception two levels down, when there is one, so the outer handler sees
          // the underlying export error rather than its wrappers.
          throw ex.InnerException?.InnerException ?? ex;
        }
      }
      catch (Exception exs)
      {
        ExportZDocXMlException exmd = exs as ExportZDocXMlException;
        if (exmd != null)
        {
          // An export error with code 10 propagates to the caller; other export errors are shown
          // with the program name as the caption.
          if (exmd.ExportErrorCode == 10)
          {
            throw exmd;
          }
          MsgBox.Show(exmd.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          MsgBox.Show(exs.Message);
        }
      }
      finally
      {
        if (waitWin != null)
        {
          Client.Globals.MainWindow.HideWait(waitWin);
        }
        this.Cursor = Cursors.Default;
      }
    }
  }
}
