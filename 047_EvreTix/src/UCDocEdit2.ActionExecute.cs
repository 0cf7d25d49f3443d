/*
 * Runs a document-editor action named by a string and updates the document and the view to match.
 * The contract-PDF action is checked first, then the risk-answer link prefix. Any other action
 * goes first to EditParams.OnAction. If that does not handle it, the string is parsed as a
 * DocActions value and switched on. Cases either do their work and return, or set a target
 * DocState and a waiting text and break into a shared tail that calls SetNewDocStateOperation.
 * USDOCMAIN's operation-journal update is begun before the dispatch and ended in the outer
 * finally, unless a protocol case has already ended it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.Nakl.RegLimitNds;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using static EvreTix.RTFDoc.PDRstUtils;
using DocSigner = EvreTix.Doc.DocSigner;

namespace EvreTix
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCDocEdit2 : System.Windows.Forms.UserControl, IDocumentOperation, ITabUserControl4,  EvreTix.Doc.IUCDocEdit
    {
        #region Methods

        // выполнить заданную операцию по обработке документа
        public void ActionExecute(string href)
        {

            // This action returns before the flag reset, the access check and the journal update
            // below, so none of those run for it. It needs both the N3 date and the N4 text from
            // the visual document.
            if (href == "NaklDog13920")
            {
                var dateN3 = VisualDoc.GetDateTimeValue("N3");
                var strN4 = VisualDoc.GetStringValue("N4");
                if (dateN3.HasValue && !String.IsNullOrEmpty(strN4))
                {
                    FormNaklDogPdf.Run(dateN3.Value, strN4);
                }
                else
                {
                    // The message is built only from the fields that are empty. If only N4 is
                    // empty, it holds just the second sentence; if both are empty, the trailing
                    // newline puts each field on its own line.
                    string msg = string.Empty;
                    if(!dateN3.HasValue)
                    {
                        msg += "Поле \"Дата договору\" не заповнено \n";
                    }
                    if (string.IsNullOrEmpty(strN4))
                    {
                        msg += "Поле \"Номер договору\" не заповнено";
                    }
                    MsgBox.SafeMsgBox(msg, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                return;
            }

            // Both flags are cleared before the access check, so they are false even when the
            // action is refused. The outer finally clears SendPossiblityChecked again on every
            // exit from the main try.
            _DocInfo.SendPossiblityChecked = Add1BindingChecked = false;

            // Returning here happens before BeginOpJrnUpdate, so no matching EndOpJrnUpdate is
            // owed.
            if (IsActionAccess(href) == false) return;

            //start operation's list refreshing
            var isUSDOCMAIN_updateOpRefrStarted = false;
            if (USDOCMAIN != null)
            {
                // Paired with EndOpJrnUpdate in the outer finally, or earlier in the protocol-tab
                // cases, which then set isUSDOCMAIN_updateOpRefrStarted so the finally does not
                // end it a second time.
                USDOCMAIN.BeginOpJrnUpdate();
            }

            try
            {
                // Shared by the SendPartnerControl and SendDPAControl cases, which each fill them
                // before calling DirectAddToInProc.
                ZvitDocFlowInterface.Rst.IDFDocs objDF = null;
                long[] idLst = null;

                try
                {
                    // The href carries a card code directly after the prefix:
                    // "OpenGnauRiskAnswerLinkedDoc4711" gives 4711. A non-numeric tail makes
                    // long.Parse throw, and the catch below shows the message and stops.
                    if (href.StartsWith("OpenGnauRiskAnswerLinkedDoc"))
                    {
                        var repObj = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                        long cardCode = long.Parse(href.Substring("OpenGnauRiskAnswerLinkedDoc".Length));
                        // The form code of the card decides the viewer. Forms that NaklFunction
                        // recognises open through PDRstUtils.OpenDocView for the current firm, and
                        // all others open through DocManager.
                        if (NaklFunction.IsNaklForm(repObj.GetFormCodeByCardCode(cardCode)))
                        {
                            PDRstUtils.OpenDocView(cardCode, true, false, Client.Globals.CurrentFirm, false, true, SubSystems.PlannerRobotTasks);
                        }
                        else
                        {
                            DocManager.OpenDocView(repObj.OpenDocument(cardCode, false), _SubSystem);
                        }

                        // This return, like the one in the catch, still passes through the outer
                        // finally, so the journal update is ended.
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.Show(ex.Message, MessageBoxIcon.Error);
                    return;
                }


                // EditParams gets the first chance at any action. If its handler sets Performed,
                // the switch below is skipped entirely.
                if(EditParams != null)
                {
                    ActionEventArgs e = new ActionEventArgs(href, this);
                    EditParams.OnAction(Doc, e);

                    // The handler may leave Doc null, for example by closing the document. In that
                    // case nothing more is done on this control.
                    if (Doc == null)
                    {
                        return;
                    }

                    if (e.Performed)
                    {
                        // ReadOnly is switched on only when the handler asks for it and the
                        // control is still editable. _NeedToSaveErrorList is cleared at the same
                        // moment, so no error list is saved for a view that can no longer be
                        // edited.
                        if (e.SetReadOnly && !ReadOnly)
                        {
                            ReadOnly = true;
                            _NeedToSaveErrorList = false;
                        }

                        Client.Globals.MainWindow.RefreshView(true);

                        RefreshControlStateOperation();
                        RefreshDocSendStt();
                        UpdateSpecMenuItem();

                        // Focus is restored only when the handler left the view editable and asked
                        // for it.
                        if (!e.SetReadOnly && e.NeedReSetFocus)
                        {
                            viewVisualDocument.ResetCurrentCellFocus();
                        }

                        if (e.RefreshStatusStamps)
                        {
                            this.RebuildReport();
                        }

                        return;
                    }
                }


                // Only Check and CancelSign set this flag. It makes the final block reset cell
                // focus after the state change.
                var moveTakeDocumentWarn = false;
                var setNewState = false;
                // The target state starts as the current state. Cases that break without setting
                // it (the 1100101 fill and export actions) reach SetNewDocStateOperation with the
                // unchanged state, unless that state is Credited.
                DocState newState = FDocData.FDocState;
                string newStateChangeWaiting = null;
                DocActions action;
                try
                {
                    // Enum.Parse throws on a name that is not a DocActions member, and the bare
                    // catch turns that into a silent return.
                    action = (DocActions)Enum.Parse(typeof(DocActions), href);
                }
                catch
                {
                    return;
                }

                // Cases that end with return finish their own work. Cases that end with break fall
                // through to the state-change block after the switch.
                switch (action)
                {
                    //текущая операция
                    case DocActions.None:
                        return;
                    case DocActions.SendProposition:
                        try
                        {

                            // SendKvtU receives a one-element list with the current card code. Any
                            // exception it throws is shown with an error icon instead of
                            // propagating.
                            SendKvtU(new List<long>() { FDocData.FCardCode });

                            MsgBox.Show("Квитанцію відправлено");
                            return;
                        }
                        catch(Exception ex)
                        {
                            MsgBox.Show("Помилка:\r\n"+ex.Message, MessageBoxIcon.Error);
                            return;
                        }

                    case DocActions.Check:
                        newState = DocState.Checked;
                        moveTakeDocumentWarn = true;
                        // DocEdit.CheckWaiting is non-empty text, so the state-change block shows
                        // the wait cursor. Only Signed targets also get the wait window.
                        newStateChangeWaiting = DocEdit.CheckWaiting;
                        break;
                    case DocActions.ShowSpecMenu:
                        _ScriptsMenu.Show(this, PointToClient(Cursor.Position));
                        return;
                    case DocActions.ApproveDocument:
                        newState = DocState.Signed;
                        newStateChangeWaiting = DocEdit.SignWaiting;
                        break;
                    case DocActions.Sign:
                        newState = DocState.Signed;
                        newStateChangeWaiting = DocEdit.SignWaiting;
                        break;
                    case DocActions.CancelSign:
                        newState = DocState.Credited;
                        moveTakeDocumentWarn = true;
                        break;
                    case DocActions.Send:
                    case DocActions.ReSend:
                        // The value stored in cardCode is the form code returned for this
                        // document's card. GetFormPart then maps that form code to a part number.
                        var cardCode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByCardCode(this.Doc.FCardCode);
                        var formPart = ZvitInterface.ObjHelper.GetReps.GetFormPart(cardCode);
                        DateTime today = DateTime.Today;
                        DayOfWeek dayWeek = today.DayOfWeek;
                        // The check uses the local DateTime.Today. On a weekday, or for any form
                        // part other than ZFP_PRO, sending continues without a prompt.
                        if (dayWeek == DayOfWeek.Saturday || dayWeek == DayOfWeek.Sunday)
                        {
                            bool showWarningDiag = false;
                            if (formPart == Convert.ToInt32(ZFormPart.ZFP_PRO))
                            {
                                showWarningDiag = true;
                            }

                            // Because of the short-circuit, the question is shown only for ZFP_PRO
                            // forms. Answering No returns before newState is set, so no state
                            // change happens.
                            if (showWarningDiag && MsgBox.Show("Увага! Звіт, відправлений у вихідний день, може бути не прийнято. Подання звітів необхідно здійснювати у робочі дні. Бажаєте відправити звіт?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return;
                        }
                        newState = DocState.Transfered;
                        newStateChangeWaiting = DocEdit.SendWaiting;
                        break;
                    case DocActions.TransferToIers:
                        newState = DocState.TransferedToIers;
                        newStateChangeWaiting = DocEdit.SendWaiting;
                        break;
                    case DocActions.TransferToNBU:
                        newState = DocState.TransferedToNBU;
                        newStateChangeWaiting = DocEdit.SendWaiting;
                        break;
                    case DocActions.TransferToAudit:
                        newState = DocState.TransferedToAudit;
                        newStateChangeWaiting = DocEdit.SendWaiting;
                        break;
                    case DocActions.SendDPA:
                        SendDPAAction();
                        return;
                    case DocActions.SendToCorpKvt:
                        SendToCorpKvtAction();
                        return;
                    case DocActions.Receive:
                        // Certificate-request forms get their mail through the admin certificate
                        // registry, and the report is redrawn to show the result. All other forms
                        // use the general mailer with false as its argument.
                        if (FDocData != null && CertReqFunction.IsCertReqForm(FDocData.FormCode))
                        {
                            EvreTix.Adm.Cert.UCCertReest.ReceiveMailForAdmReg();
                            viewVisualDocument.RedrawReport();
                            viewVisualDocument.Refresh();
                        }
                        else
                        {
                            Utils.GetMailer().Receive(false);
                        }
                        return;
                    case DocActions.ShowIERSProtocol:
                        if (OnShowProtoTab != null)
                        {
                            // The journal update is ended before the protocol tab is raised, and
                            // the flag tells the outer finally not to end it again. If
                            // OnShowProtoTab has no subscriber, the flag stays false and the
                            // finally ends the update instead.
                            if (USDOCMAIN != null) USDOCMAIN.EndOpJrnUpdate();
                            isUSDOCMAIN_updateOpRefrStarted = true;
                            OnShowProtoTab(DocSendStt.TransferStt1NN);
                        }
                        return;
                    case DocActions.ShowIERSProtocol2:
                        if (OnShowProtoTab != null)
                        {
                            if (USDOCMAIN != null) USDOCMAIN.EndOpJrnUpdate();
                            isUSDOCMAIN_updateOpRefrStarted = true;
                            OnShowProtoTab(DocSendStt.TransferStt2NN);
                        }
                        return;
                    case DocActions.ShowIERSProtocol3:
                        if (OnShowProtoTab != null)
                        {
                            if (USDOCMAIN != null) USDOCMAIN.EndOpJrnUpdate();
                            isUSDOCMAIN_updateOpRefrStarted = true;
                            OnShowProtoTab(DocSendStt.TransferStt3NN);
                        }
                        return;
                    case DocActions.ShowKvdProtocol:
                        if (OnShowProtoTab != null)
                        {
                            if (USDOCMAIN != null) USDOCMAIN.EndOpJrnUpdate();
                            isUSDOCMAIN_updateOpRefrStarted = true;
                            OnShowProtoTab(DocSendStt.KVDStt);
                        }
                        return;
                    case DocActions.Copy:
                        // This holds the card code of the packet the new copy will be attached to.
                        // Zero means no packet was chosen, and the copy then falls back to the
                        // child-copying branch below.
                        long moveTypeCopyHook = 0;

                        // Only outbox DPA packet forms go through packet selection. Any other form
                        // is copied directly.
                        if (RepManagerObject.CheckIsDPAPacketForm(FDocData.FCardData.FORM, PacketFormType.Outbox))
                        {
                            var formsKeys = new string[] { "IDORG", "EDRPOU", "MOVETYPE" };

                            var formsData = ZvitInterface.ObjHelper.GetReps.GetCardFieldsData(FDocData.FCardData.CODE, formsKeys);

                            // These are the defaults when the card fields are missing. When
                            // formsData has rows but EDRPOU is null or DBNull, edrpou becomes an
                            // empty string rather than the current firm's code.
                            long idorg = Client.Globals.CurrentFirm;
                            string edrpou = Client.Globals.CurrentFirmEDRPOU;
                            var moveType = DocMoveType.InMove;

                            if(formsData != null && formsData.Count > 0)
                            {
                                if (formsData["IDORG"] != DBNull.Value && formsData["IDORG"] != null)
                                {
                                    idorg = Convert.ToInt64(formsData["IDORG"]);
                                }
                                if (formsData["EDRPOU"] != DBNull.Value && formsData["EDRPOU"] != null)
                                {
                                    edrpou = Convert.ToString(formsData["EDRPOU"]);
                                }
                                else
                                {
                                    edrpou = String.Empty;
                                }

                                if (formsData["MOVETYPE"] != DBNull.Value && formsData["MOVETYPE"] != null)
                                {
                                    moveType = (DocMoveType)(Convert.ToInt32(formsData["MOVETYPE"]));
                                }
                            }

                            // A false result means the packet dialog was cancelled, and the whole
                            // copy is abandoned. The dialog call itself always passes InMove; the
                            // moveType read above is used only if a new packet has to be created.
                            if (FormPacketsList.CallFormPacketsList(FDocData.FCardData.FORM, 0, idorg, FDocData.FCardData.PERDATE, (EPeriodType)(FDocData.FCardData.PERTYPE), out long PacketDocCode, out long PacketFormCode, DocMoveType.InMove, DocPacketOperType.Copy, null, false))
                            {
                                // A positive PacketDocCode is an existing packet document.
                                // Otherwise PacketFormCode is used to build a new packet from the
                                // list's MainForm.
                                if (PacketDocCode > 0)
                                {
                                    moveTypeCopyHook = PacketDocCode;
                                }
                                else
                                {
                                    var packetForms = RepManagerObject.GetPacketDPAFormList(PacketFormCode, FDocData.FCardData.PERDATE, 0, false, false);
                                    if(packetForms != null)
                                    {
                                        DocCrtParam dcp = new DocCrtParam();
                                        dcp.FormCode = packetForms.MainForm;
                                        dcp.PerDate = FDocData.FCardData.PERDATE;
                                        dcp.PerType = (EPeriodType)FDocData.FCardData.PERTYPE;
                                        dcp.IDOrg = idorg;
                                        dcp.OrgEDRPOU = edrpou;
                                        dcp.CrtUserId = Client.Globals.UserID;
                                        dcp.MoveType = moveType;

                                        // The new packet is opened, saved and closed straight
                                        // away, so it is stored before the copy is linked to it.
                                        // It is used as the parent only if CreateDocument returned
                                        // a positive code.
                                        var newPacketCardCode = RepManagerObject.CreateDocument(dcp);

                                        using (var NewDPAPacketDoc = RepManagerObject.OpenDocument(newPacketCardCode, false))
                                        {
                                            NewDPAPacketDoc.SaveDocument(RepManagerObject);
                                            RepManagerObject.CloseDocument(newPacketCardCode);
                                        }

                                        if (newPacketCardCode > 0)
                                        {
                                            moveTypeCopyHook = newPacketCardCode;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return;
                            }

                            
                        }


                        // Only FCardCode is set on this object; it tells CopyDocument which card
                        // is the source. The copy keeps the original's period date and type.
                        var docDataCopy = new ZDocumentImplData();
                        docDataCopy.FCardCode = this.FDocData.FCardCode;
                        var newDoc = RepManagerObject.CopyDocument(docDataCopy, null, FDocData.FCardData.PERDATE, (EPeriodType)(FDocData.FCardData.PERTYPE), (int)Client.Globals.UserID);
                        // The copy is linked both in memory (IDPARENT) and in storage through
                        // SaveDocParent.
                        if(moveTypeCopyHook > 0)
                        {
                            newDoc.FCardData.IDPARENT = moveTypeCopyHook;
                            RepManagerObject.SaveDocParent(newDoc.FCardCode, moveTypeCopyHook);
                        }
                        else if(RepManagerObject.CheckParentIsPacketDoc(FDocData.FCardCode))
                        {
                            using (var child_codes = RepManagerObject.GetCardCodesByIdParent(this.FDocData.FCardCode))
                            {
                                if (child_codes != null && child_codes.Rows.Count > 0)
                                {
                                    foreach (System.Data.DataRow row in child_codes.Rows)
                                    {
                                        // Rows whose CODE is null, DBNull or not positive are
                                        // skipped.
                                        if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                                        {
                                            var save_parent_card_code = Convert.ToInt64(row["CODE"]);
                                            if (save_parent_card_code > 0)
                                            {
                                                var newNDoc = new ZDocumentImplData();
                                                try
                                                {
                                                    newNDoc.FCardCode = save_parent_card_code;
                                                    try
                                                    {
                                                        // A ZDocExpXmlNBU2GNAUException shows its message
                                                        // and ends the whole action. Children copied before
                                                        // it stay linked to the new copy, and the new copy
                                                        // itself is not opened.
                                                        newNDoc = RepManagerObject.CopyDocument(null, save_parent_card_code, FDocData.FCardData.PERDATE, (EPeriodType)(FDocData.FCardData.PERTYPE), (int)Client.Globals.UserID);
                                                    }
                                                    catch (ZDocExpXmlNBU2GNAUException ex)
                                                    {
                                                        MsgBox.Show(ex.Message, MessageBoxIcon.Error);
                                                        return;
                                                    }
                                                    RepManagerObject.SaveDocParent(newNDoc.FCardCode, newDoc.FCardData.CODE);
                                                }
                                                finally
                                                {
                                                    // Whatever object newNDoc holds at this point is
                                                    // disposed: the copy returned by CopyDocument, or
                                                    // the placeholder if the copy threw.
                                                    if (newNDoc != null)
                                                    {
                                                        newNDoc.Dispose();
                                                        newNDoc = null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // IsNew is set before the view opens. The view receives a clone of
                        // EditParams, so the two views do not share one parameters object.
                        newDoc.IsNew = true;
                        var view = UCDocMain2.OpenDocView(newDoc, this.EditParams==null ? null : (DocEditParams)this.EditParams.Clone(), _SubSystem);
                        if(EditParams != null)
                        {
                            // The handler is given the new view, not this control.
                            EditParams.OnPostSaveDocument(view, new EventArgs());
                        }
                        
                        return;
                    case DocActions.Save:
                        SaveCryptedDoc();
                        return;
                    case DocActions.Throw:
                        // SaveInTrashStatus is called with true as the last argument to move the
                        // card to trash. The local INTRASH is set to match, so the refresh calls
                        // below see the change without reloading the card.
                        RepManagerObject.SaveInTrashStatus(Client.Globals.UserID, FDocData.FCardCode, true, true);
                        FDocData.FCardData.INTRASH = (short) 1;

                        RefreshControlStateOperation();
                        RefreshDocSendStt();
                        UpdateSpecMenuItem();
                        return;
                    case DocActions.UndoThrow:
                        // Before leaving the trash, a document whose send status is
                        // DocSendStt.Unknown is attached to a packet. Documents with any other
                        // send status leave the trash without this step.
                        if (RepManagerObject.GetDocSendStt(FDocData.FCardCode) == (int)DocSendStt.Unknown)
                        {
                            if (FDocData.FCardData != null && !FDocData.FCardData.IsFORMNull() && !FDocData.FCardData.IsPERDATENull() && !FDocData.FCardData.IsPERTYPENull())
                            {
                                long FormCode = Convert.ToInt64(FDocData.FCardData.FORM);
                                // PERTYPE is parsed through its string form, so a value such as 3
                                // becomes EPeriodType 3. A value of -1 is then treated as no
                                // period, and the packet step is skipped.
                                EPeriodType periodType = (EPeriodType)Enum.Parse(typeof(EPeriodType), FDocData.FCardData.PERTYPE.ToString());
                                if (FormCode > 0)
                                {
                                    DateTime perDate = FDocData.FCardData.PERDATE;
                                    if (perDate > DateTime.MinValue && periodType != (EPeriodType)(-1))
                                    {
                                        // Cancelling this dialog returns before SaveInTrashStatus,
                                        // so the document stays in the trash. A new packet here is
                                        // built for the current firm, with no card fields read and
                                        // no MoveType set.
                                        if (FormPacketsList.CallFormPacketsList(FormCode, FDocData.FCardCode, Client.Globals.CurrentFirm, FDocData.FCardData.PERDATE, periodType, out long PacketDocCode, out long PacketFormCode, DocMoveType.InMove, DocPacketOperType.DoccEdit, null, false))
                                        {
                                            if (PacketDocCode > 0)
                                            {
                                                RepManagerObject.SaveDocParent(FDocData.FCardCode, PacketDocCode);
                                            }
                                            else
                                            {
                                                var packetForms = RepManagerObject.GetPacketDPAFormList(PacketFormCode, FDocData.FCardData.PERDATE, 0, false, false);
                                                if (packetForms != null)
                                                {
                                                    DocCrtParam dcp = new DocCrtParam();
                                                    dcp.FormCode = packetForms.MainForm;
                                                    dcp.PerDate = FDocData.FCardData.PERDATE;
                                                    dcp.PerType = (EPeriodType)FDocData.FCardData.PERTYPE;
                                                    dcp.IDOrg = Client.Globals.CurrentFirm;
                                                    dcp.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                                                    dcp.CrtUserId = Client.Globals.UserID;

                                                    var newPacketCardCode = RepManagerObject.CreateDocument(dcp);

                                                    using (var NewDPAPacketDoc = RepManagerObject.OpenDocument(newPacketCardCode, false))
                                                    {
                                                        NewDPAPacketDoc.SaveDocument(RepManagerObject);
                                                        RepManagerObject.CloseDocument(newPacketCardCode);
                                                    }

                                                    if (newPacketCardCode > 0)
                                                    {
                                                        RepManagerObject.SaveDocParent(FDocData.FCardCode, newPacketCardCode);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        // The last argument is false here, the opposite of the Throw case, which
                        // takes the card out of the trash.
                        RepManagerObject.SaveInTrashStatus(Client.Globals.UserID, FDocData.FCardCode, true, false);

                        // For Nakl forms, the registration limit banner recalculates its sums so
                        // that the restored document counts again.
                        if (Doc != null && NaklFunction.IsNaklForm(Doc.FormCode))
                        {
                            UCRegNdsLimitBanner.RegNdsBanner.RefreshNaklSum(Doc.FCardCode, NaklFunction.IsPNForm(Doc.FormCode));
                        }

                        FDocData.FCardData.INTRASH = (short) 0;

                        RefreshControlStateOperation();
                        RefreshDocSendStt();
                        UpdateSpecMenuItem();
                        return;
                    case DocActions.OpenDiagnostic:
                        OpenQry();
                        return;
                    case DocActions.MoveTo:
                        MoveDocToArchive();
                        return;
                    case DocActions.SendPartnerControl:
                        /// <summary>
                        /// Кнопка от диагностики на которой два документа попросили прислать
                        /// получателю 
                        /// </summary>
                        objDF = MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.IDFDocs>();
                        // The current card is queued through DirectAddToInProc with the current
                        // firm, 2 and the ResponseNotification message code.
                        idLst = new long[] { FDocData.FCardCode };
                        objDF.DirectAddToInProc(idLst, Client.Globals.CurrentFirm, 2, (int)ZvitGNAUMessageCode.ResponseNotification);

                        // Сохраняется состояние документа после формирования квитанций получателя
                        var saveDocSttPartner = FDocData.FDocSendStt;
                        // The saved status is the one from after DirectAddToInProc and before
                        // SendPartner. The comparison below reads whatever status SendPartner left
                        // in FDocData; if that is PartnerStt3, SendPartner's status is kept.
                        SendPartner(false, null);

                        // Если метод завершился без ошибок, очищаем маршрут 
                        if (FDocData.FDocSendStt != DocSendStt.PartnerStt3) // это магическое число из алгоритма SendPartner
                        {
                            // Очищаем маршрут
                            ZvitInterface.ObjHelper.GetReps.DFSetRouteEnded(FDocData.FCardCode);

                            // Восстанавливаем состояние документа
                            FDocData.FDocSendStt = saveDocSttPartner;
                            // Замещаем состояние в БД на сохранённое значение
                            ZvitInterface.ObjHelper.GetReps.SaveDocSTT(FDocData.FCardCode, (int)saveDocSttPartner);
                        }
                        return;
                    case DocActions.SendDPAControl:

                        /// <summary>
                        /// Кнопка от диагностики на которой два документа попросили прислать
                        /// получателю 
                        /// </summary>
                        objDF = MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.IDFDocs>();
                        idLst = new long[] { FDocData.FCardCode };
                        // Same pattern as SendPartnerControl, but with 1, the DocResponse code,
                        // and SendDPA in place of SendPartner.
                        objDF.DirectAddToInProc(idLst, Client.Globals.CurrentFirm, 1, (int)ZvitGNAUMessageCode.DocResponse);

                        // Сохраняется состояние документа после формирования квитанций получателя
                        var saveDocSttDPAControl = FDocData.FDocSendStt;
                        // SendDPA runs inside a crypto transaction that is ended in the finally
                        // even if SendDPA throws. If it throws, the route and status restore below
                        // is skipped and the exception leaves this method through the outer
                        // finally.
                        var cert = DocSigner.BeginCryptoTrans(true);
                        try
                        {
                            SendDPA(cert);
                        }
                        finally
                        {
                            DocSigner.EndCryptoTrans(cert);
                        }

                        // Если метод завершился без ошибок, очищаем маршрут 
                        if (FDocData.FDocSendStt != DocSendStt.PartnerStt3) // это магическое число из алгоритма SendPartner
                        {
                            // Очищаем маршрут
                            ZvitInterface.ObjHelper.GetReps.DFSetRouteEnded(FDocData.FCardCode);

                            // Восстанавливаем состояние документа
                            FDocData.FDocSendStt = saveDocSttDPAControl;
                            // Замещаем состояние в БД на сохранённое значение
                            ZvitInterface.ObjHelper.GetReps.SaveDocSTT(FDocData.FCardCode, (int)saveDocSttDPAControl);
                        }
                        return;
                    case DocActions.ReSendNK:
                        ReSendNNDoc();
                        return;
                    case DocActions.ShowStatus:
                        // The nakl main-table rows are captured before SendPartner runs, so they
                        // can be used afterwards to put stored statuses back.
                        var dataList = ZvitInterface.ObjHelper.GetNakl.GetMainTableDataList(new List<long>() { FDocData.FCardCode });
                        var mainTableList = new NaklMainTableList();
                        mainTableList.AddRange(dataList);

                        var objReps = ZvitInterface.ObjHelper.GetReps;
                        var objNakl = ZvitInterface.ObjHelper.GetNakl;
                        var saveSendStt = FDocData.FDocSendStt;
                        try
                        {
                            SendPartner(false, null);
                        }
                        finally
                        {
                            // Восстанавливаем состояние документа
                            FDocData.FDocSendStt = saveSendStt;
                            // Even if SendPartner throws, the finally restores the in-memory
                            // status. It also rewrites the stored document and nakl status, but
                            // only for rows whose SEND_DPA is PersonResponseError or
                            // PersonDocError. Other rows keep whatever SendPartner stored.
                            foreach (var elem in dataList)
                            {
                                // Замещаем состояние в БД на сохранённое значение
                                if (elem.SEND_DPA != null && (elem.SEND_DPA.Value == (long)ZvitInterface.ZvitGNAUMessageCode.PersonResponseError || elem.SEND_DPA.Value == (long)ZvitInterface.ZvitGNAUMessageCode.PersonDocError))
                                {
                                    objReps.SaveDocSTT(elem.CardCode, (int)elem.SendStt);
                                    objNakl.SetNaklSendStatus(elem.CardCode, elem.FormCode, (ZvitInterface.NaklStatus)elem.SEND_PERSON.Value);
                                }
                            }
                        }

                        RefreshControlStateOperation();
                        RefreshDocSendStt();
                        UpdateSpecMenuItem();
                        return;
                    case DocActions.NextStep:
                        EvreTix.Nakl.NaklManager.NextXchgStepAction(FDocData.FCardCode);
                        // The send status is reread from storage because NextXchgStepAction
                        // changes it there, not in FDocData.
                        FDocData.FDocSendStt = (DocSendStt)(ZvitInterface.ObjHelper.GetReps.GetDocSendStt(FDocData.FCardCode));
                        RefreshControlStateOperation();
                        RefreshDocSendStt();
                        UpdateSpecMenuItem();
                        return;
                    case DocActions.ReturnToNakl:
                        {
                            // The card code and the form type are captured before the archive
                            // move, which may change FDocData. PN forms use TON2Single, and all
                            // other forms use TONRegSingle.
                            var docCode = FDocData.FCardCode;
                            SDoc openDocType = NaklFunction.IsPNForm(FDocData.FormCode) ? SDoc.TON2Single : SDoc.TONRegSingle;

                            if (MoveDocToArchive())
                            {
                                var infoList = new DocInfoList();
                                infoList.Add(PDRstUtils.GetDocInfo(docCode, openDocType));

                                // The copy runs only if MoveDocToArchive returned true. Only the
                                // first result is opened, with the same EditParams object and no
                                // clone.
                                var resList = PDRstUtils.copy_Execute(RTFDocPart.Forms, infoList, AccessSettingsRTFDocs);
                                if(resList?.Count > 0)
                                {
                                    DocManager.OpenDocView(resList[0], EditParams, this._SubSystem, false, null, true);
                                }
                            }
                        }
                        return;
                    case DocActions.CreateNBUPayDoc:
                        {
                            var formCode = FDocData.FormCode;
                            long nextFormCode;
                            // Each listed form code maps to the form of the document to create.
                            // For example, 15458 gives 14532. Unlisted codes give 0, and nothing
                            // is created.
                            switch (formCode)
                            {
                                case 14411: nextFormCode = 14379; break;
                                case 14414: nextFormCode = 14413; break;
                                case 14534:
                                case 15458:
                                case 15708:
                                case 18243: nextFormCode = 14532; break;
                                case 14574:
                                case 15466:
                                case 15760:
                                case 18242: nextFormCode = 14575; break;
                                default: nextFormCode = 0; break;
                            }
                            if (nextFormCode != 0)
                            {
                                // The current card code is passed along with the target form code.
                                CreateDoc(nextFormCode, FDocData.FCardCode);
                            }
                        }
                        return;
                    case DocActions.GoToParent:
                        // Nothing opens when IDPARENT is null.
                        if(FDocData.FCardData.IsIDPARENTNull() == false)
                        {
                            DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(FDocData.FCardData.IDPARENT, false), _SubSystem);
                        }
                        return;
                    case DocActions.GoToSecondaryRiskAns:
                        if (MsgBox.Show(DocEditAction.AskQryGnauRiskAnswerLinkedDoc, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            DocManager.CheckRiskAnswInDPA(new List<long>() { FDocData.FCardCode }, true, _SubSystem);
                        }
                        return;
                    case DocActions.SignAddAnybody:
                        // FDocData is replaced by the object SignAddAnybody returns. The state
                        // change below, and everything after it, works on that replacement.
                        FDocData = Nakl.NaklManager.SignAddAnybody(FDocData);
                        newState = DocState.Signed;
                        newStateChangeWaiting = DocEdit.SignWaiting;
                        break;
                    case DocActions.Fill_1100101_Dod:
                        FillC1100101Dod();
                        break;
                    case DocActions.Exp_1100101_Json:
                        ExpC1100101ToJSON(false);
                        break;
                    case DocActions.Exp_1100101_JsonFileName:
                        ExpC1100101ToJSON(true);
                        break;
                }

                // проверяем операции со сменой состояния документа
                if (FDocData.FDocState == newState && newState == DocState.Credited)
                {
                    return;
                }

                // если смена состояния документа
                object waitObj = null;
                try
                {
                    // The wait window is shown only for Signed targets (Sign, ApproveDocument,
                    // SignAddAnybody). The Check and send targets get just the wait cursor, and
                    // CancelSign gets neither.
                    if (!String.IsNullOrEmpty(newStateChangeWaiting))
                    {
                        if (newState == DocState.Signed)
                        {
                            waitObj = Client.Globals.MainWindow.ShowWait(newStateChangeWaiting);
                            (waitObj as UserControl).Refresh();
                        }

                        Cursor = Cursors.WaitCursor;
                    }

                    SetNewDocStateOperation(newState);
                }
                finally
                {
                    // The wait window is hidden and the cursor restored even if
                    // SetNewDocStateOperation throws.
                    if (waitObj != null)
                    {
                        Client.Globals.MainWindow.HideWait(waitObj);
                    }
                    Cursor = Cursors.Default;
                    if (moveTakeDocumentWarn)
                    {
                        // After Check, focus is always reset. After CancelSign, it is reset only
                        // if the document is no longer Signed, so a cancel that did not take
                        // effect keeps the current cell.
                        if ((action != DocActions.CancelSign || FDocData.FDocState != DocState.Signed))
                            viewVisualDocument.ResetCurrentCellFocus();
                    }
                }
            }
            finally
            {
                // Runs on every exit from the main try, including the early returns inside the
                // switch.
                if (USDOCMAIN != null && !isUSDOCMAIN_updateOpRefrStarted)
                {
                    USDOCMAIN.EndOpJrnUpdate();
                }
                _DocInfo.SendPossiblityChecked = false;
            }
        }
        #endregion
    }
}
