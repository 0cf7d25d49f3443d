/*
 * Sends the document open in this control to the government or to a partner, after saving it and
 * checking the license. GovSendDocument picks a route by form kind. FSS main forms are re-signed
 * and then sent once all signatures are made. Stat-pack forms go through
 * DocManager.SendDocumentList. Other forms are sent at once when fully signed, or else locked and
 * sent only when their send status allows it. SendDocument checks the license for the document's
 * period, hands covering forms to SendPartner or SendDPA, and otherwise mails the packet or the
 * single signing record before reloading the stored send status. SendDPA prepares the signing
 * record and its file names, signs it inside a crypto transaction and mails it. All three read and
 * rewrite the shared FDocData state, above all FDocSignData and FDocSendStt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TXTextControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using DevExpress.XtraEditors;

using MELVILIA.Report;
using MELVILIA.Document;
using MELVILIA.Document.Data;

using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitShared;
using ZvitShared.Client;

using MELVILIA.Config;
using ZvitShared.Mechanics;
using ZvitShared.Resource;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.RTFDoc;
using static ZvitData.RepDS;
using static ZvitData.DocJournalDS;
using EvreTix.Doc;

namespace EvreTix
{
	using Utils = ZvitClientInterface.Utils;
	public partial class UCDocEdit : System.Windows.Forms.UserControl, IDocumentOperation, ITabUserControl4, ZvitClientInterface.IMenuProc, Doc.IUCDocEdit, IDisposable
	{
		#region Наследуемые методы

		/// <summary>
		/// Отправка документа
		/// </summary>
		private void GovSendDocument(string part)
		{
            // The document is saved first, so the signing and sending steps below work on what is
            // stored.
            SaveDocument(true);

            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
            // The firm's key is checked here only in ZvitYX interop mode; the period-based license
            // check happens later inside SendDocument.
            if (Client.Globals.InteropMode == PrgInteropMode.ZvitYX)
            {
                KeyChkResult rsltPPZ = protect.CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
                if (rsltPPZ != KeyChkResult.Ok)
                {
                    // ErrInvalidKey gets its own message; every other failed result shows the
                    // general license warning.
                    MsgBox.Show(rsltPPZ == KeyChkResult.ErrInvalidKey ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (_DocInfo != null)
            {
                // For SupplierFL1 or PayRecipient processing on route 1, and not sending to a
                // partner, all the signing logic below is skipped and SendDocument runs with the
                // sending check off and no part.
                if (_DocInfo.NaklProcSpec == NaklProcSpeciality.SupplierFL1 || _DocInfo.NaklProcSpec == NaklProcSpeciality.PayRecipient)
                {
                    if (!sendToPartner && _DocInfo.Route == 1)
                    {
                        SendDocument(false, null);
                        return;
                    }
                }
            }

			// Tax invoice forms sent to a partner must pass CheckCanSendPartner first; a false
			// result ends the send.
			if (sendToPartner && NaklFunction.IsNaklForm(FDocData.FormCode))
			{
				if (!CheckCanSendPartner(false)) return;
			}

			//если НАРС либо Статистика, то сначала его подписание отдельно
			if (this.IsFSSMainForm)
			{
				//если нужно подпись по новой
				if (this.FDocData.FDocSignData != null)
				{
					// An existing signature is discarded so that the document is signed anew. The
					// signing register row and all card-journal signatures are deleted, the stored
					// send status is reset to 0, and the in-memory state is cleared to match.
					RepManagerObject.DeleteFromDocSigningReestr(Convert.ToInt64(FDocData.FDocSignData.CODE), null);
					RepManagerObject.DeleteFromCardJournalAllSign(Convert.ToInt64(FDocData.FCardCode));
					RepManagerObject.SaveDocSTT(this.FDocData.FCardCode, 0);
					this.FDocData.FDocSendStt = DocSendStt.None;
					RefreshCardJournalAndDocSign();
					this.FDocData.FDocSignData = null;
				}
				SetNewDocStateOperation(DocState.Lock);

                // isSign starts as the opposite of isContinueSign. It is also set when sending
                // does not leave the document in the Sended state. So every outcome except a
                // finished send falls through to the cleanup below, which makes the document
                // editable again and returns.
                bool isContinueSign = DocSigner.IsAllSignMake(this.FDocData.FDocSignData, FDocData.SubSystemType, _SubSystem);
                bool isSign = !isContinueSign;
				if (isContinueSign)
				{
					SendDocument(false, part);
					if (this.FDocData.FDocState == DocState.Sended)
						this.ReadOnly = true;
					else
						isSign = true;
				}

				if (isSign)
				{
					if (this.FDocData.FDocSignData != null)
					{
						RepManagerObject.DeleteFromDocSigningReestr(Convert.ToInt64(FDocData.FDocSignData.CODE), null);
						RepManagerObject.DeleteFromCardJournalAllSign(Convert.ToInt64(FDocData.FCardCode));
						RepManagerObject.SaveDocSTT(this.FDocData.FCardCode, 0);
						this.FDocData.FDocSendStt = DocSendStt.None;
						RefreshCardJournalAndDocSign();						
					}
					this.FDocData.FDocSignData = null;
					this.ReadOnly = false;
					return;
				}
			}
			else if (this.IsStatPackForm)
			{
				// Stat-pack forms are sent as a one-item list through DocManager, with no
				// signature check here, and then the journal view is refreshed.
				DocManager.SendDocumentList(new List<ZDocumentImplData>() { this.FDocData }, this._SubSystem);
                this.RefreshCardJournalAndDocSign();
				return;
			}
			else//для всех остальных сначала проверка НН
			{
                if (DocSigner.IsAllSignMake(this.FDocData.FDocSignData, this.FDocData.SubSystemType, this._SubSystem))
				{
					// A fully signed document is sent straight away with the sending check on, but
					// only when it has no signing record or its SIGNNUM is positive.
					if (this.FDocData.FDocSignData == null || this.FDocData.FDocSignData.SIGNNUM > 0)
					{
						if (this._IsNaklForm)
						{
							//Для протокола обработки изменились только коды статуса документа и в этом случае 
							// - обновляем FILENAME
							NaklStatus _naklSttNew = (NaklStatus)ObjHelper.GetNakl.GetNaklSendStt(this.FDocData.FCardCode, this.FDocData.FormCode);
							// For tax invoice forms in one of these four Idn statuses that have a
							// correspondent (GetCorrespDod1 above -1), the signing record gets a
							// fresh file name before sending. The name is an upper-case GUID in
							// "N" format plus ".XML", for example
							// 3F2504E04F8911D39A0C0305E82C3301.XML, and it is saved at once.
							if (_naklSttNew == NaklStatus.IdnAccept || _naklSttNew == NaklStatus.IdnNemAccept ||
								_naklSttNew == NaklStatus.IdnRejection || _naklSttNew == NaklStatus.IdnReceive)
							{
								long _naklOld1 = ObjHelper.GetNakl.GetCorrespDod1(this.FDocData.FCardCode);
								if (_naklOld1 > -1)
								{
									DOCSIGNRow docSign1 = this.FDocData.FDocSignData;
									docSign1.FILENAME = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
									ObjHelper.GetReps.SaveDocSignRow(docSign1.Table as DOCSIGNDataTable);
									this.FDocData.FDocSignData = docSign1;
								}
							}
						}
						
						SendDocument(true, part);
						return;
					}
				}

				// This point is reached when the document is not fully signed, or when its SIGNNUM
				// is not positive. It is locked, and the signatures are checked again. Government
				// query forms of the main types, or of the AktZdachNP type, count as signed
				// regardless.
				SetNewDocStateOperation(DocState.Lock);
                bool isSign = DocSigner.IsAllSignMake(this.FDocData.FDocSignData, this.FDocData.SubSystemType, this._SubSystem);
				if (NaklFunction.isRequestGovQryMainTypes(FDocData.FTmpl.FTmplData.CODE , FDocData.FTmpl.FTmplData.CHARCODE) ||
					NaklFunction.isRequestGovQry(GovQryType.AktZdachNP, null, FDocData.FTmpl.FTmplData.CHARCODE))
					isSign = true;

				if (isSign)
				{
					// Even when the document counts as signed, it is sent only if its send status
					// is ReadyToSend or NakProcessSend; otherwise the method ends with no message.
					if (this.FDocData.FDocSendStt == DocSendStt.ReadyToSend || this.FDocData.FDocSendStt == DocSendStt.NakProcessSend)
						SendDocument(true, part);
				}
			}
		}
		/// <summary>
		/// Отправка документа
		/// </summary>
		/// <param name="check_for_sending"> </param>
		/// <param name="part"> </param>
		protected virtual void SendDocument(bool check_for_sending, string part)
		{
			// For forms flagged by IsNoSendTeldanexForm, the user must answer Yes before anything
			// else runs.
			if (ContibutionFunc.IsNoSendTeldanexForm(FDocData.FormCode))
				if (MsgBox.Show(String.Format(GalsaRix.NoSendTELDANEXYear2011, string.Empty), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;

			KeyChkResult canSend;
			IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();

			// Trial documents in demo mode skip the license check entirely.
			if (this.FDocData.FStatus == DocStatus.TrialDoc && Client.Globals.DemoMode)
				canSend = KeyChkResult.Ok;
			else
			{
				var subSys = _SubSystem; var subFW = SubSystems.Forms;
                // For form part 58, both the subsystem used in the license check and the module
                // checked afterwards become RTS | RTSGovOut, instead of the control's subsystem
                // and Forms.
                if (ObjHelper.GetReps.GetFormPart(FDocData.FormCode) == 58)
				{
					subSys = SubSystems.RTS | SubSystems.RTSGovOut;
					subFW = SubSystems.RTS | SubSystems.RTSGovOut;
				}

				canSend = protect.CanProcessDocDate(Client.Globals.CurrentFirm, this.FDocData.FTmpl.FTmplData.CHARCODE,
					this.FDocData.FCardData.PERDATE, this.FDocData.FCardData.PERTYPE,
					   ResourceLifeTimeManager.IsNetRealization, subSys,
					   Client.Globals.InteropMode == PrgInteropMode.ZvitYX);
				// In ZvitYX mode a passing date check is not enough: the module must also be
				// runnable, or a fixed message is shown and the method returns.
				if (canSend == KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.ZvitYX && !protect.CanRunModule(Client.Globals.CurrentFirm, subFW))
				{
					MsgBox.Show("Потрібно придбати ліцензію на доступ до сервісу ZALSARIA Звітність до НБУ. Зверніться, будь ласка, до свого обслуговуючого партнера", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			
			if (canSend == KeyChkResult.Ok)
			{
				// Covering forms leave here: to SendPartner(false) when sending to a partner, or
				// else to SendDPA. The mailing below is never reached for them.
				if (NaklFunction.IsCoveringForm(this.FDocData.FormCode))
				{
					if (this.sendToPartner)
						SendPartner(false);
					else
						SendDPA();
					return;
				}

				MailAddrType addrType;
				// Pr2Gov forms use the GovPr2 address type; all others use Gov.
				if (FDocData.FTmpl.SubSystemType == ZFormPartSubSys.Pr2Gov)
				{
					addrType = MailAddrType.GovPr2;
				}
				else
				{
					addrType = MailAddrType.Gov;
				}

				//На Oc не работает отправка с любых ЗУ кроме головного
				if (addrType == MailAddrType.Gov)
					if (Client.Globals.InteropMode != PrgInteropMode.ZvitYX
						&& protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.SendToGov)
						&& !Client.Globals.DemoMode && !protect.IsFreeForm(this.FDocData.FTmpl.FTmplData.CHARCODE))
					{
						// This is reached only for the Gov address type outside ZvitYX. It applies
						// when CanRunModule for SendToGov returns true, the program is not in demo
						// mode and the form is not free; the send is then refused.
						MsgBox.Show(Properties.Resources.LockSendToGov);
						return;
					}

				bool resendToTELDANEX = false;
				// The OnSendDocument handler of the edit parameters can take over the send. If it
				// sets Performed, the mailing is skipped and only the status reload below runs.
				if (this._EditParams != null)
				{
					PerformedEventArgs args = new PerformedEventArgs();
					this._EditParams.OnSendDocument(this, args);
					resendToTELDANEX = args.Performed;
				}

				Mailer.SendResultList sendInfo = new Mailer.SendResultList();
				if (!resendToTELDANEX)
				{
					// The packet list includes the current document. An empty list falls through
					// to the single-document send in the else branch.
					List<long> listRecCodeToSend = this.GetPacketDocsWithCurrent();
					Mailer mailer = Utils.GetMailerForMainOrg(this.FDocData.FormCode);
					if (listRecCodeToSend.Count > 0)
					{
						Mailer.SendRecipientList recipients = new Mailer.SendRecipientList();
						int rcvIDFromDocSign = 0;
						long recJ = -1;
						foreach (long recCode in listRecCodeToSend)
						{
							// Form part 58 is sent through the NBUStat service using the current
							// document's signed file. This happens on the first packet item, and
							// the method then returns without looping further. Only a false result
							// with a non-empty error message stops before the status reload and
							// the success message.
							if (this.FDocData.FTmpl.FormPart == 58)
							{
								if (Client.Globals.DemoMode || !protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.SendNBUStat))
								{
									MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxIcon.Error);
									return;
								}
								
								string errMsg = null;
								bool res = ObjHelper.NBUStat.Send(FDocData.FDocSignData.SIGNFILE, FDocData.FDocSignData.FILENAME,
                                                                  FDocData.FTmpl.FTmplData.CHARCODE, FDocData.FCardCode, 
                                                                  Client.Globals.CurrentFirm, Client.Globals.UserID, ref errMsg);

								if (!res && !string.IsNullOrEmpty(errMsg))
								{
									MsgBox.Show(errMsg);
									return;
								}

								int lastStt = RepManagerObject.GetDocSendStt(this.FDocData.FCardCode);
								// The stored integer status is turned into DocSendStt by parsing
								// its decimal text: for example, 3 becomes "3" and then the member
								// with value 3. Enum.Parse accepts numeric text even when no
								// member has that value.
								this.FDocData.FDocSendStt = (ZvitInterface.DocSendStt)Enum.Parse(typeof(ZvitInterface.DocSendStt), lastStt.ToString());
								this.RefreshDocSendStt();
								this.RefreshCardJournalAndDocSign();
								MsgBox.Show(MailResource.SendOk, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
								return;
							}
							else if (this.FDocData.FTmpl.FormPart == 7 ||
									 this.FDocData.FTmpl.FormPart == 52 ||
									 this.FDocData.FTmpl.FormPart == 64 ||
									 this.FDocData.FTmpl.FormPart == 66 ||
									 this.FDocData.FTmpl.FormPart == 67 ||
									 this.FDocData.FTmpl.FormPart == 49)
							{
								// For these form parts, packet children are skipped. recJ keeps
								// the last code that is not a child, and it is later the source
								// for copying the operation to the other packet documents.
								if (RepManagerObject.CheckIsPacketDocChild(recCode))
									continue;

								recJ = recCode;
							}

							// Each packet document with a signing row adds that row as a
							// recipient. rcvIDFromDocSign is overwritten on each pass, so the last
							// such document decides the receiver id when no part is given.
							DOCSIGNDataTable dst = RepManagerObject.GetDocSignRowWithOutData(recCode, null);
							try
							{
								if (dst != null && dst.Rows.Count > 0)
								{
									long docSignCode = Convert.ToInt64(dst[0].CODE);

									rcvIDFromDocSign = RepManagerObject.GetPartByDocSign(docSignCode);

									Mailer.SendRecipient recInfo = new Mailer.SendRecipient(docSignCode, string.Empty);
									recipients.Add(recInfo);
								}
							}
							finally { dst?.Dispose(); }
						}

						// A non-empty part overrides the receiver id taken from the signing data.
						sendInfo = mailer.Send(new SendParams(recipients, addrType) { RcvId = !string.IsNullOrEmpty(part) ? part : rcvIDFromDocSign.ToString() });

						// The status is recomputed and saved only once, on the first result that
						// is not NotSend, SendTwice, EncryptOk or DocCategError; then the loop
						// stops.
						foreach (long id in sendInfo.Keys)
						{
							if (sendInfo[id] != Mailer.SendResult.NotSend && sendInfo[id] != Mailer.SendResult.SendTwice && sendInfo[id] != Mailer.SendResult.EncryptOk && sendInfo[id] != Mailer.SendResult.DocCategError)
							{
								long currentCardCode = FDocData.FCardCode;
								DocSendStt lastStt = ObjHelper.GetReps.GetCardSendSTT(currentCardCode);

								CARDJOURNALOPERDataTable cardTableDT = ObjHelper.GetReps.GetCardJournalWithoutDataLite(currentCardCode);

								if (cardTableDT != null && cardTableDT.Rows.Count > 0)
								{
									long codeR = 0;
									// The status becomes the OPERTYPE of the journal row with the
									// highest positive CODE, ignoring ReceivedGov rows and rows
									// without OPERTYPE. For example, rows (10, type 2), (12,
									// ReceivedGov) and (11, type 5) give 5. If no row qualifies,
									// the value from GetCardSendSTT stays.
									foreach (CARDJOURNALOPERRow codeCheck in cardTableDT)
									{
										if (codeCheck.CODE > codeR && !codeCheck.IsOPERTYPENull() && codeCheck.OPERTYPE != (decimal)DocSendStt.ReceivedGov)
										{
											codeR = codeCheck.CODE;
											lastStt = (DocSendStt)(int)codeCheck.OPERTYPE;
										}
									}
								}

								long codeToSave = currentCardCode;
								long parentCode = ObjHelper.GetReps.GetIDParentByCardCode(currentCardCode);


								// The status is saved on the parent card when
								// GetIDParentByCardCode returns a positive code, and on the
								// current card otherwise.
								if (parentCode > 0)
									codeToSave = parentCode;

								ObjHelper.GetReps.SaveDocSTT(codeToSave, (int)lastStt);
								break;
							}
						}
						if (this.FDocData.FTmpl.FormPart == 7 ||
							this.FDocData.FTmpl.FormPart == 52 ||
							this.FDocData.FTmpl.FormPart == 64 ||
							this.FDocData.FTmpl.FormPart == 66 ||
							this.FDocData.FTmpl.FormPart == 67 ||
							this.FDocData.FTmpl.FormPart == 49)
						{
							// Every other packet document gets the operation of recJ copied to it
							// as ReceivedGov.
							foreach (long docCode in listRecCodeToSend)
							{
								if (docCode != recJ)
									RepManagerObject.CopyLastDocOper(recJ, docCode, DocSendStt.ReceivedGov, false);
							}
						}
					}
					else //нет пакета
					{
						// Without a packet, the current signing record is mailed directly. The
						// receiver is the part, or the form part number when no part is given.
						mailer.Send((long)this.FDocData.FDocSignData.CODE, null, addrType, 
                                    !string.IsNullOrEmpty(part) ? part : this.FDocData.FTmpl.FormPart.ToString() , null);
					}
				}
				// This runs whether or not the mailing happened here. The send status is reloaded
				// from storage, and the after-send query hook gets the signed file name.
				int stt = RepManagerObject.GetDocSendStt(this.FDocData.FCardCode);
				this.FDocData.FDocSendStt = (ZvitInterface.DocSendStt)Enum.Parse(typeof(ZvitInterface.DocSendStt), stt.ToString());

				MELVILIAEnvironment.GetObject<IGovQry>().AfterSendQry(Client.Globals.CurrentFirm, this.FDocData.FCardCode, this.FDocData.FTmpl.FTmplData.CODE, this.FDocData.FDocSignData.FILENAME);

				RefreshDocSendStt();
			}

			// This covers every failed license result from above, with the same choice of message
			// as in GovSendDocument.
			if (canSend != KeyChkResult.Ok)
				MsgBox.Show(canSend == KeyChkResult.ErrInvalidKey ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

        private void SendDPA()
        {
            KeyChkResult _canSend;

            // An access check for CanSendDPA runs through the edit parameters, which may show
            // their own message; a refusal ends the send.
            if (this._EditParams != null)
            {
                AccessSettingsEventArgs e = new AccessSettingsEventArgs();
                e.SettingsType = ZvitInterface.Adm.SettingsType.CanSendDPA;
                e.ShowMsg = true;
                this._EditParams.OnAccessSettingCheck(this, e);

                if (!e.CanAccess)
                {
                    return;
                }
            }

            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();

            // Unlike in SendDocument, the license check here uses the card's CHARCODE and always
            // the control's subsystem.
            _canSend = protect.CanProcessDocDate(Client.Globals.CurrentFirm, this.FDocData.FCardData.CHARCODE,
                this.FDocData.FCardData.PERDATE, this.FDocData.FCardData.PERTYPE,
                   ResourceLifeTimeManager.IsNetRealization, this._SubSystem,
                   Client.Globals.InteropMode == PrgInteropMode.ZvitYX);

            // A failed check is turned into Ok only for trial documents in subsystem demo mode
            // that are not tax invoice, excise or waybill forms.
            if (_canSend != KeyChkResult.Ok && DocManager.IsSubSysDemoMode((int)this.FDocData.FCardData.IDORG, this.FDocData.FormCode))//для НН
            {
				if (!NaklFunction.IsNaklForm(this.FDocData.FormCode) && !this.IsExciseForm && !this.IsWaybillForm)
				{
					if (FDocData.FStatus == DocStatus.TrialDoc)
						_canSend = KeyChkResult.Ok;
				}
            }

            // ZvitYX mode also needs the Forms module. Without it the result becomes
            // ErrNotAllowPrg, so the warning below is shown.
            if (_canSend == KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.ZvitYX && !protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.Forms))
            {
                _canSend = KeyChkResult.ErrNotAllowPrg;
            }

            if (_canSend != KeyChkResult.Ok)
            {
                MsgBox.Show(_canSend == KeyChkResult.ErrInvalidKey ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
			
            // The document is saved only outside subsystem demo mode.
            if (!DocManager.IsSubSysDemoMode((int)this.FDocData.FCardData.IDORG, this.FDocData.FormCode))
				this.SaveDocument(true, false);

            object oForWho = this.VisualDoc.GetValue("SEND_DPA");
            object oPerson = this.VisualDoc.GetValue("SEND_PERSON");
            // The signer check runs only when both the SEND_DPA and SEND_PERSON fields are empty;
            // a failing check stops the send.
            if (oForWho == null || oForWho is DBNull)
            {
                if (oPerson == null || oPerson is DBNull)
                {
                    if (!this.CheckNaklSigner(true/*flagShow*/))
                    {
                        return;
                    }
                }
            }

            // This is the same condition as the early branch in GovSendDocument: route 1 with
            // SupplierFL1 or PayRecipient processing.
            bool IsNaklSigningFunc = (this._DocInfo != null && this._DocInfo.Route == 1 &&
                (this._DocInfo.NaklProcSpec == NaklProcSpeciality.SupplierFL1 || this._DocInfo.NaklProcSpec == NaklProcSpeciality.PayRecipient));


            // The signing record is rebuilt when it is missing, when it has no SIGNNUM, or when
            // the stored signature count differs from its SIGNNUM.
            if ( this.FDocData.FDocSignData == null || (this.FDocData.FDocSignData.IsSIGNNUMNull() ||
                 ObjHelper.GetReps.GetSignNum(this.FDocData.FCardCode) != this.FDocData.FDocSignData.SIGNNUM))
            {
                string protocolName = string.Empty;
                byte[] d1 = null;

                if (IsNaklSigningFunc)
                {
                    CARDJOURNALOPERDataTable journal = ObjHelper.GetReps.GetMinCardJournal(this.FDocData.FCardCode);
                    long journalCode = -1;
                    if (journal != null)
                    {
                        // Journal operation type 14 is preferred and type 15 is the fallback. The
                        // CODE of the first matching row is used to fetch the signed data and the
                        // protocol name.
                        DataRow[] operRows = journal.Select($"OPERTYPE = {14}");
                        if (operRows == null || operRows.Length == 0)
                        {
                            operRows = journal.Select($"OPERTYPE = {15}");
                        }
                        if (operRows != null && operRows.Length > 0)
                        {
                            journalCode = Convert.ToInt64(operRows[0]["CODE"]);
                        }
                    }

                    if (journalCode > 0)
                    {
                        // О0
                        NaklManagerShared.GetIncSignedD2SendDPAData(this.FDocData.FCardCode, this.FDocData.FormCode, journalCode, ref protocolName, ref d1);
                    }

                    // On this route, a lack of data stops the send. When data exists, the document
                    // is set to a plain document with no send status yet.
                    if (d1 == null)
                    {
                        return;
                    }

                    this.FDocData.FStatus = DocStatus.Doc;
                    this.FDocData.FDocSendStt = DocSendStt.None;
                }


                // Existing signing rows are used first. Otherwise the fetched data is registered;
                // if there is none, the card is put into the signing register and read back.
                DOCSIGNDataTable signDataTable = RepManagerObject.GetDocumentSigningData(this.FDocData.FCardCode);
                if (signDataTable != null && signDataTable.Count > 0)
                    this.FDocData.FDocSignData = signDataTable[0];
                else if (d1 != null)
                {
                    this.FDocData.FDocSignData = ObjHelper.GetReps.SetDocumentToSigningReestr(this.FDocData.FCardCode, d1, protocolName, null, protocolName)[0];
                    this.FDocData.FDocSendStt = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(this.FDocData.FCardCode);
                }
                else
                {
                    this.SetDocToSignReestr(new List<long>() { this.FDocData.FCardCode });
                    signDataTable = RepManagerObject.GetDocumentSigningData(this.FDocData.FCardCode);
                    if (signDataTable != null && signDataTable.Count > 0)
                        this.FDocData.FDocSignData = signDataTable[0];
                }
            }
            else if (IsNaklSigningFunc && ObjHelper.GetReps.GetDocSendStt(this.FDocData.FCardCode) == 14)
            {
                // The signing record is current, but the stored send status is 14 on this route,
                // so the record is reloaded and its SIGNNUM is set to 0 before signing.
                DOCSIGNDataTable signDataTable = RepManagerObject.GetDocumentSigningData(this.FDocData.FCardCode);
                if (signDataTable != null && signDataTable.Count > 0)
                {
                    this.FDocData.FDocSignData = signDataTable[0];
                    this.FDocData.FDocSignData.SIGNNUM = 0;
                }
            }


            if (this.FDocData.FDocSignData == null)
            {
                return;
            }
            // When FILENAME is 36 characters long, it is replaced by GOVFILENM, which is first
            // taken from an XML export if empty. Any other length instead copies FILENAME into
            // GOVFILENM when the two differ.
            if (this.FDocData.FDocSignData.FILENAME.Length != 36)
            {
                // Reading through the row indexer avoids the typed-property exception a strongly
                // typed DataRow throws when GOVFILENM is DBNull.
                string string2 = this.FDocData.FDocSignData["FILENAME"].ToString();
                string string3 = this.FDocData.FDocSignData["GOVFILENM"].ToString();
                if (String.Compare(string2, string3, StringComparison.Ordinal) != 0)
                {
                    this.FDocData.FDocSignData.GOVFILENM = this.FDocData.FDocSignData.FILENAME;
                }
            }
            else
            {
                if (this.FDocData.FDocSignData.IsGOVFILENMNull())
                {
                    List<ZDocExpItem> zdoc = DocOperations.ExportToXml(this.FDocData.FCardCode);
                    if (zdoc == null || zdoc.Count == 0 || zdoc[0] == null)
                    {
                        return;
                    }
                    this.FDocData.FDocSignData.GOVFILENM = zdoc[0].FileName;
                }
                this.FDocData.FDocSignData.FILENAME = this.FDocData.FDocSignData.GOVFILENM;
            }

            // Changes are written back only if the table has pending changes. The send status read
            // before the save is written again afterwards, so saving the register leaves the
            // status as it was.
            if (this.FDocData.FDocSignData.Table.GetChanges() != null)
            {
                DocSendStt stt1 = (DocSendStt)RepManagerObject.GetDocSendStt(this.FDocData.FCardCode);
                RepManagerObject.SaveDocInSigningReestr(this.FDocData.FDocSignData.Table as DOCSIGNDataTable);
                RepManagerObject.SaveDocSTT(this.FDocData.FCardCode, (int)stt1);
            }

            StringBuilder signProto = new StringBuilder();

            // Signing runs inside a crypto transaction, which is ended in finally even on an
            // exception or an early return.
            Guid? transId = DocSigner.BeginCryptoTrans(true);
            try
            {
                //подписывает из реестра(но у нас его там нету)
                if (!DocSigner.MakePackDocsSign(this.FDocData.FDocSignData.Table as DOCSIGNDataTable, ZFormPartSubSys.Forms, out bool stopSign, SignerChecker, SubSystems.Forms | SubSystems.SendToTELDANEX | SubSystems.SendToTELDANEXAcc, signProto, transId))
                {
                    // If signing fails and the status is None, the document goes to NotSend and
                    // its signing record is dropped. Any collected protocol text is shown.
                    DocSendStt stt2 = (DocSendStt)RepManagerObject.GetDocSendStt(this.FDocData.FCardCode);
                    if (stt2 == DocSendStt.None)
                    {
                        SetNewDocStateOperation(DocState.NotSend);
                        this.FDocData.FDocSignData = null;
                    }
                    this.FDocData.FDocSendStt = stt2;
                    if (signProto.Length > 0)
                    {
                        MsgBox.Show(signProto.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
            }
            finally
            {
                DocSigner.EndCryptoTrans(transId);
            }

            // The status after signing is kept in stt, to be restored and saved when the mailing
            // reports no NotSend result.
            this.FDocData.FDocSendStt = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(this.FDocData.FCardCode);
            DocSendStt stt = this.FDocData.FDocSendStt;
            //запоминаем состояние с которым он отправился

            //после подписания Э0 шлем Э2
            Mailer.SendRecipientList recipList = new Mailer.SendRecipientList();
            recipList.Add(new Mailer.SendRecipient((long)this.FDocData.FDocSignData.CODE, string.Empty));
            // If any mailing result is NotSend, SEND_DPA is set to 9 with scripts turned off, so
            // that no field script runs. The previous script flag is restored in finally.
            if (Utils.GetMailerForMainOrg(this.FDocData.FormCode).Send(new SendParams(recipList, MailAddrType.Gov)).ContainsValue(Mailer.SendResult.NotSend))
			{
				var isScriptAllow = this.VisualDoc.Script.isScriptAllow;
				try
				{
					this.VisualDoc.Script.isScriptAllow = false;
					VisualDoc.SetValue("SEND_DPA", 9);
				}
				finally
				{
					this.VisualDoc.Script.isScriptAllow = isScriptAllow;
				}
				int sendStt = RepManagerObject.GetDocSendStt(this.FDocData.FCardCode);
                this.FDocData.FDocSendStt = (ZvitInterface.DocSendStt)Enum.Parse(typeof(ZvitInterface.DocSendStt), sendStt.ToString());

                //Прошли контроль в НАРС
                ZvitDocFlowInterface.Rst.IDFDocs dfDocs = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.IDFDocs>();
                int curKvitType;
                int maxKvitType;

                // GetNaklSendStatuses fills in the current and maximum receipt types for the card.
                ObjHelper.GetNakl.GetNaklSendStatuses(this.FDocData.FCardCode, this.FDocData.FormCode, out maxKvitType, out curKvitType);

                NaklProcSpeciality naklSpec = this._DocInfo == null ? NaklProcSpeciality.None : this._DocInfo.NaklProcSpec;

                // A current type of -1 adds the card to incoming processing, with Supplier mode
                // for Supplier processing and Client mode otherwise.
                if (curKvitType == -1)
                {
                    ZvitInterface.DocFlow.NNXchgMode ex = naklSpec == NaklProcSpeciality.Supplier ? ZvitInterface.DocFlow.NNXchgMode.Supplier : ZvitInterface.DocFlow.NNXchgMode.Client;
                    dfDocs.DirectAddToInProc(new long[1] { FDocData.FCardCode }, Client.Globals.CurrentFirm, 1, (int)ex);
                    return;
                }

                // Otherwise the card is added with mode 0, but only when there is no current
                // exchange code or the code equals 0.
                ZvitInterface.DocFlow.DFXchgCode? xchgCode1 = dfDocs.GetCurXchgCode(Client.Globals.CurrentFirm, this.FDocData.FCardCode, SDoc.Deleg, ZvitInterface.RTFDoc.RTFDocRoute.XchgFucn);
                if (!xchgCode1.HasValue || xchgCode1 == 0)
                {
                    dfDocs.DirectAddToInProc(new long[1] { FDocData.FCardCode }, Client.Globals.CurrentFirm, 1, 0);
                }
            }
            else
            {
                // The status after signing is restored and saved, and then the control state, send
                // status and journal views are refreshed.
                this.FDocData.FDocSendStt = stt;
                RepManagerObject.SaveDocSTT(this.FDocData.FCardCode, (int)stt);

                RefreshControlStateOperation();
                RefreshDocSendStt();
                RefreshCardJournalAndDocSign();
            }
        }
		#endregion
	}
}
