/*
 * Sends the current tax document to its tax partner and records the outcome. SendPartner runs the
 * checks in CheckCanSendPartner first, then reads the partner code from document fields. It
 * decides between delivery through the postamt server and direct delivery, and fixes the file
 * names in the signature row. It then builds one envelope, or under postamt a second .RPL
 * envelope, sends them, and writes journal entries and statuses from the per-file results. After a
 * duplicate result, SendPartner may call itself with disableUsePostamt true to retry by direct
 * delivery. Most paths end by re-reading the send state and refreshing the control, menu and main
 * window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowInterface.Rst;
using EvreTix.Doc;
using EvreTix.Nakl.Exchange;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Mail;
using NaklSendOption = ZvitShared.Mechanics.NaklSendOption;
using SendResult = ZvitShared.Mechanics.Mailer.SendResult;
using SendRecipientList = ZvitShared.Mechanics.Mailer.SendRecipientList;
using SendBlockRecipientList = ZvitShared.Mechanics.Mailer.SendBlockRecipientList;

namespace EvreTix
{
	public partial class UCDocEdit : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, ZvitClientInterface.IMenuProc, IUCDocEdit, IDisposable
	{
		#region Отправка налогового партнеру


		/// <summary>
		/// Отправка документа налоговому партнеру
		/// </summary>
		private void SendPartner(bool disableUsePostamt)
		{
			// isNakl is true when NAKL_TYPE is 0; it selects which party's fields are read below
			// and which extra envelope parameters are set later.
			var isNakl = VisualDoc.GetDecimalValue("NAKL_TYPE") == 0;
			// Access, license and partner-existence checks run first; this method shows nothing
			// itself when they fail.
			if (!CheckCanSendPartner(disableUsePostamt))
			{
				return;
			}

			string partnerEDRPOU;
			// The partner code field depends on the form generation and the invoice type: new
			// excise forms read EDRPOU or EDRPOUBUY, other forms read FIRM_EDRPOU or EDR_POK, and
			// EDR_POK falls back to the EDRPOU string; a null field becomes an empty string.
			if (IsNewExciseForm)
			{
				if (isNakl)
				{
					partnerEDRPOU = VisualDoc.GetValue("EDRPOU") == null ? string.Empty : VisualDoc.GetValue("EDRPOU").ToString();
				}
				else
				{
					partnerEDRPOU = VisualDoc.GetValue("EDRPOUBUY") == null ? string.Empty : VisualDoc.GetValue("EDRPOUBUY").ToString();

				}
			}
			else
			{
				if (isNakl)
				{
					partnerEDRPOU = VisualDoc.GetValue("FIRM_EDRPOU") == null ? string.Empty : VisualDoc.GetValue("FIRM_EDRPOU").ToString();
				}
				else
				{
					partnerEDRPOU = VisualDoc.GetValue("EDR_POK") == null ? (VisualDoc.GetStringValue("EDRPOU") ?? string.Empty) : VisualDoc.GetValue("EDR_POK").ToString();
				}
			}



			// An empty code with a filled FIRM_INN or N4 field is treated as a non-resident, and
			// the code comes from _ChosenPartnerEdrpou. The first branch stops on a chosen but
			// empty value, the second on a null value meaning nothing was chosen.
			if (string.IsNullOrEmpty(partnerEDRPOU) &&
				 (VisualDoc.GetValue(isNakl ? "FIRM_INN" : "N4") != null)) //Это для нерезидентов
			{
				if (_ChosenPartnerEdrpou != null)
				{
					partnerEDRPOU = _ChosenPartnerEdrpou;
					if (string.IsNullOrEmpty(partnerEDRPOU))
					{
						MsgBox.Show(ZvitShared.Resource.NaklResource.ErrPartnerEDRPOUIsEmptySingle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
				else
				{
					partnerEDRPOU = _ChosenPartnerEdrpou;
					if (partnerEDRPOU == null)
					{
						ZvitClientInterface.MsgBox.Show("Контрагента не обрано.\nВідправка документа буде перервана.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
			}

			// Any code still empty here shows FormAbsentIPN with this document's name and stops
			// the send.
			if (string.IsNullOrEmpty(partnerEDRPOU))
			{
				using (var frmNoIpn = new FormAbsentIPN(new List<string> { FDocData.FDocumentName }))
				{
					frmNoIpn.ShowDialog();
				}
				return;
			}

			var receivers = new SendRecipientList();
			var receiversBlock = new SendBlockRecipientList();
			bool isWithPostamtEnabled;

			var IZMail = MELVILIAEnvironment.GetObject<ZvitInterface.IZMail>();

			// Copied to a local so that forcing Single for a direct retry changes only this call,
			// not the property.
			var AddrTypeForNaklAdd2 = this.AddrTypeForNaklAdd2;
			var procSpec = ZvitInterface.ObjHelper.GetNakl.GetProcSpeciality(this.FDocData.FCardCode);
			// changeSender is true for D2 or excise update forms registered by the buyer; it
			// suppresses the second .RPL envelope and the postamt duplicate fallback below.
			var changeSender = (ZvitInterface.NaklFunction.IsD2Form(this.FDocData.FormCode) || ZvitInterface.NaklFunction.IsExciseUpdate(this.FDocData.FormCode)) && procSpec == NaklProcSpeciality.RegByBuyer;

			// disableUsePostamt is true on the recursive retry, which always forces direct
			// delivery with the Single address type.
			if (disableUsePostamt)
			{
				isWithPostamtEnabled = false;
				AddrTypeForNaklAdd2 = MailAddrType.Single;
			}
			else
			{
				var cops = this.VisualDoc.GetValue("COP");
				var cops2 = this.VisualDoc.GetValue("CCOP");
				bool decl = NaklFunction.IsExciseInvoice(this.FDocData.FormCode) || NaklFunction.IsExciseUpdate(this.FDocData.FormCode);
				// notClose needs an excise invoice or update with both COP and CCOP equal to 2;
				// together with isNakl it turns postamt off.
				var notClose = decl && cops != null && Convert.ToInt16(cops) == 2 && cops2 != null && Convert.ToInt16(cops2) == 2;

				if (notClose && isNakl)
				{
					isWithPostamtEnabled = false;
				}
				else
				{
					// In other cases postamt is enabled only for D2, PN or excise forms whose
					// address type is Postampt and whose current user is allowed to use it.
					if (NaklFunction.IsD2Form(this.FDocData.FormCode) || NaklFunction.IsPNForm(this.FDocData.FormCode) || decl)
					{
						isWithPostamtEnabled = AddrTypeForNaklAdd2 == MailAddrType.Postampt && NaklFunction.CanUsePostampt(ZvitClientInterface.Client.Globals.UserID);
					}
					else
					{
						isWithPostamtEnabled = false;
					}
				}
			}



			// Without postamt the partner must exist in the address book as a Single address;
			// otherwise the send stops here with no message from this method.
			if (string.IsNullOrEmpty(partnerEDRPOU)
					|| (!isWithPostamtEnabled && !IZMail.CheckExistsEdrpouInAddrBook(partnerEDRPOU, ZvitClientInterface.Client.Globals.CurrentFirm, MailAddrType.Single)))
			{
				return;
			}

			//Проверка, нужно ли перечитать данные подписи
			if (FDocData.FDocSignData == null
				|| FDocData.FDocSignData.IsSIGNNUMNull()
				|| ZvitInterface.ObjHelper.GetReps.GetSignNum(FDocData.FCardCode) != FDocData.FDocSignData.SIGNNUM)
			{
				// Only the first returned signature row is used; if none comes back, the previous
				// FDocSignData is kept.
				ZvitData.RepDS.DOCSIGNDataTable sigData = this.RepManagerObject.GetDocumentSigningData(FDocData.FCardCode, null);
				if (sigData != null && sigData.Count > 0)
				{
					FDocData.FDocSignData = sigData[0];
				}
			}


			// Nothing can be sent without signature data.
			if (FDocData.FDocSignData == null)
			{
				return;
			}

			bool usePostamt = false;
			// For D2, excise update, fuel and alcohol excise forms not marked NotSendD2 or
			// NotAbToDps, a Postampt address type that cannot be used aborts with a message
			// instead of falling back to direct delivery.
			if ((NaklFunction.IsD2Form(FDocData.FormCode) || NaklFunction.IsExciseUpdate(FDocData.FormCode) ||
				NaklFunction.IsFuelExciseInvoice(FDocData.FormCode) || NaklFunction.IsAlcoExciseInvoice(FDocData.FormCode)) &&
				_DocInfo.SendDpa != (byte)ZvitInterface.NaklStatus.NotSendD2 && _DocInfo.SendDpa != (byte)ZvitInterface.NaklStatus.NotAbToDps)
			{
				if (isWithPostamtEnabled)
				{
					usePostamt = true;
				}
				else
				{
                    if (AddrTypeForNaklAdd2 == MailAddrType.Postampt)
                    {
                        MsgBox.Show("Не вдалося відправити документ через сервер ДПС", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
			}

			// On every path that continues, usePostamt ends equal to isWithPostamtEnabled; the
			// block above only adds the abort case.
			if (isWithPostamtEnabled)
			{
				usePostamt = true;
			}

			NaklSendOption option = NaklSendOption.EncryptTwoFile;

			if (usePostamt == false)
			{
				//Если отправляем не через почтамт - переименовываем только обычный файл
				if (FDocData.FDocSignData.FILENAME.Length != 36)
				{
					//Если это первая отправка
					FDocData.FDocSignData.GOVFILENM = FDocData.FDocSignData.FILENAME;
					// The generated name is 32 hex digits from the "N" format plus ".XML", 36
					// characters in all, which is what the length test recognises on later sends.
					// Example: "INV.XML" is saved to GOVFILENM, a later direct send keeps the
					// generated name, and a postamt send restores "INV.XML".
					FDocData.FDocSignData.FILENAME = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
				}
			}
			else
			{
				//Если отправляем через почтамт
				if (FDocData.FDocSignData.FILENAME.Length == 36)
				{
					//Если это не первая отправка, восстанавливаем имя обычного файла
					FDocData.FDocSignData.FILENAME = FDocData.FDocSignData.GOVFILENM;
					// option starts as EncryptTwoFile and becomes OneFile only on this postamt
					// resend with a restored name.
					option = NaklSendOption.OneFile;
				}
			}

			// Pending signature-row changes such as the new names are saved before sending. Any
			// change the save makes to FDocSendStt is undone, and the captured state is stored
			// again through SaveDocSTT.
			ZvitInterface.DocSendStt temp = FDocData.FDocSendStt;
			if (((DataRow)FDocData.FDocSignData).Table.GetChanges() != null)
				RepManagerObject.SaveDocInSigningReestr(((DataRow)FDocData.FDocSignData).Table as ZvitData.RepDS.DOCSIGNDataTable);
			if (temp != FDocData.FDocSendStt) FDocData.FDocSendStt = temp;
			ZvitInterface.ObjHelper.GetReps.SaveDocSTT(FDocData.FCardCode, (int)temp);
			// Outgoing invoices (NAKL_TYPE "0") use the sender's stored department, others the
			// buyer's DEPT_POK field.
			string dept = (VisualDoc.GetStringValue("NAKL_TYPE") == "0") ?
						ZvitInterface.ObjHelper.GetReps.GetSenderDept(FDocData.FCardCode)
						: VisualDoc.GetStringValue("DEPT_POK");
			byte[] buffer;
			// Postamt sends the signed blob, loading it from storage when the row lacks it; direct
			// delivery builds an EDI container from the document's data packet.
			if (usePostamt)
			{
				if (FDocData.FDocSignData.IsSIGNFILENull())
				{
					FDocData.FDocSignData.SIGNFILE = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningBlob(FDocData.FCardCode, null);
				}
				buffer = FDocData.FDocSignData.SIGNFILE;
			}
			else
			{
				var packa = ZvitInterface.ObjHelper.GetNakl.GetNaklDataPacket(FDocData.FCardCode, ZvitClientInterface.Client.Globals.UserID);
				// withKvit239 is true when the last operation was a receipt from the partner over
				// a Single address and the state is below Sent, or is Resent210 or SentReject.
				var withKvit239 = ZvitInterface.ObjHelper.GetReps.CheckDocLastOperRcvType(FDocData.FCardCode,
					 (int)DocDirection.FromPartner, MailAddrType.Single) //признак, что документ получен
					 && (FDocData.FDocSendStt < DocSendStt.Sent || FDocData.FDocSendStt == DocSendStt.Resent210 || FDocData.FDocSendStt == DocSendStt.SentReject);

				buffer = Nakl.NaklManager.Shared.CreateEDIContainer(FDocData.FCardCode, packa, isNakl, withKvit239);
			}

			// A null or empty buffer skips the envelope list and sends only by the signature row
			// CODE through the plain recipient list.
			if (buffer != null && buffer.Length > 0)
			{
				var item = new ZvitShared.Mechanics.Mailer.SendBlockRecipient(FDocData.FDocSignData.FILENAME,
					 buffer, partnerEDRPOU);
				item.CardCode = FDocData.FCardCode;
				item.Dept = dept;
				// SDoc is set only when the card's form is known.
				if (FDocData.FCardData != null && !FDocData.FCardData.IsFORMNull())
					item.SDoc = (short)SignSettHelper.GetSDocTypeByFormCode(FDocData.FCardData.FORM);
				item.DocVer = ZvitInterface.ObjHelper.GetReps.GetDocSignVer(FDocData.FCardCode);
				item.UsePostamt = usePostamt;
				if (!usePostamt)
				{
					//Дополнительные параметры для отправки простым способом
					if (isNakl)
					{
						var partnOrigName = ZvitInterface.ObjHelper.GetNakl.GetOrigFilenamePartner(FDocData.FCardCode, true);
						item.OrigPartnerFileName = partnOrigName;
					}
					// A stored original partner file name replaces the envelope name, and
					// SendMessageAgain is then set.
					string partnerName = ZvitInterface.ObjHelper.GetNakl.GetOrigFilenamePartner(FDocData.FCardCode, false);
					if (!string.IsNullOrEmpty(partnerName))
					{
						item.FileName = partnerName;
						item.SendMessageAgain = true;
					}
					// Under EncryptTwoFile a fresh random SpecOpFilename is given to non-invoice
					// documents with an RTF original name, or to post-2015 D2 forms when NAKL_TYPE
					// is 0.
					if (option == NaklSendOption.EncryptTwoFile)
					{
						if (!isNakl && ZvitInterface.ObjHelper.GetRTFs.GetOrigFilenamePartner(item.CardCode) != null)
						{
							item.SpecOpFilename = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
							item.SendMessageAgain = true;
						}
						else if (VisualDoc.GetLongValue("NAKL_TYPE") == 0L && !NaklFunction.IsD2FormBef2015(this.FDocData.FormCode))
						{
							if (NaklFunction.IsD2Form(FDocData.FormCode))
							{
								item.SpecOpFilename = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
							}
						}
					}
					// RouteStage is 0 when the tax authority status is SendOk, otherwise 2.
					if (ZvitInterface.ObjHelper.GetNakl.GetNaklSendDPAStatus(FDocData.FCardCode, FDocData.FormCode) == NaklStatus.SendOk)
					{
						item.RouteStage = 0;
					}
					else
					{
						item.RouteStage = 2;
					}
				}
				// Result keys are matched against GovFileName later; when GOVFILENM is null the
				// field stays unset and this envelope cannot be found as successful.
				if (!FDocData.FDocSignData.IsGOVFILENMNull())
					item.GovFileName = FDocData.FDocSignData.GOVFILENM;
				item.CharCode = FDocData.FCardData.CHARCODE;
				item.DocName = FDocData.FDocumentName;
				receiversBlock.Add(item);

				//отправка второго конверта 239-й
				if (usePostamt && !changeSender)
				{
					// The second postamt envelope is built only when the packet holds a receipt
					// with a body. Its name swaps .XML for .RPL, so "ABC.XML" becomes "ABC.RPL",
					// and its container is built without the invoice flag or the receipt option.
					var packa = ZvitInterface.ObjHelper.GetNakl.GetNaklDataPacket(FDocData.FCardCode, ZvitClientInterface.Client.Globals.UserID);
					if (packa.KvtData?.Count > 0 && packa.KvtData[0].Body != null)
					{
						// Текст 239-го
						string kvt239new = FDocData.FDocSignData.FILENAME.ToUpper().Replace(".XML", ".RPL");
						buffer = Nakl.NaklManager.Shared.CreateEDIContainer(FDocData.FCardCode, packa, false, false);
						item = new ZvitShared.Mechanics.Mailer.SendBlockRecipient(kvt239new, buffer, partnerEDRPOU);
						item.CardCode = FDocData.FCardCode;
						item.UsePostamt = usePostamt;
						item.Dept = dept;
						item.SDoc = (short)SignSettHelper.GetSDocTypeByFormCode(FDocData.FormCode);
						item.DocVer = ZvitInterface.ObjHelper.GetReps.GetDocSignVer(FDocData.FCardCode);

						// The .RPL envelope gets its own name as GovFileName only when the main
						// row has GOVFILENM.
						if (option != NaklSendOption.TwoFile && !FDocData.FDocSignData.IsGOVFILENMNull())
						{
							item.GovFileName = kvt239new;
						}

						item.SendStt = FDocData.FDocSendStt;
						item.CharCode = FDocData.FCardData.CHARCODE;
						item.DocName = FDocData.FDocumentName;
						receiversBlock.Add(item);
					}
				}
			}
			else
			{
				receivers.Add(new ZvitShared.Mechanics.Mailer.SendRecipient(FDocData.FDocSignData.CODE, partnerEDRPOU) { CharCode = FDocData.FCardData.CHARCODE });
			}

			// The Gemalto flag comes from the interop mode. The version header is added only when
			// ver is 0 or more, and the check flag only when the central reference check is
			// available.
			var addHdr = new ZvitInterface.Mail.MailHeader(false, ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Gemalto, 1);
			addHdr.HdrKvtDocType = MailHeader.KvtDocType.NaklDocType;
			long ver = ZvitInterface.ObjHelper.GetReps.GetDocSignVer(FDocData.FCardCode);
			if (ver > -1)
			{
				addHdr.Add(MailHeader.HeaderKeys.HdrDocActVer, ver.ToString());
			}
			var rgkrtRes = ZvitInterface.ObjHelper.GetRTFs.GetCentralRefBookCheckFlag(FDocData.FCardCode, FDocData.FormCode);
			if (rgkrtRes != PartnerCheckDocResult.Unavailable)
			{
				addHdr.Add(MailHeader.HeaderKeys.HdrCheckFlag, ((int)rgkrtRes).ToString());
			}


			//Отправка сообщений, попадающих в отправку

			if (receivers.Count > 0)
			{
				// The result of the plain send is not examined further.
				var result = ZvitClientInterface.Utils.GetMailerForMainOrg(FDocData.FormCode).Send(
					new ZvitShared.Mechanics.SendParams(receivers, MailAddrType.Single) { RcvId = partnerEDRPOU, SoEnabled = true, AddHdr = addHdr });
			}

			if (receiversBlock.Count > 0)
			{
				ZvitShared.Mechanics.Mailer.SendBlockResultList result = null;
				// Crypt_ThrdInit and Crypt_ThrdTerm bracket SendBlock on this thread; finally runs
				// the termination even when the send throws.
				try
				{
					ZvitInterface.UniCrypt.UniCryptWrapper.Crypt_ThrdInit();
					result = ZvitClientInterface.Utils.GetMailerForMainOrg(FDocData.FormCode).SendBlock(
						new ZvitShared.Mechanics.SendParams(receiversBlock, MailAddrType.Single) { RcvId = partnerEDRPOU, SoEnabled = true, AddHdr = addHdr });
				}
				finally
				{
					ZvitInterface.UniCrypt.UniCryptWrapper.Crypt_ThrdTerm();
				}

				// A Cancel result ends the method before the status is refreshed at the
				// end.
				if (result.ContainsValue(ZvitShared.Mechanics.Mailer.SendResult.Cancel))
				{ //Операция прервана, ничего не делаем
					return;
				}
				else if (result.ContainsValue(ZvitShared.Mechanics.Mailer.SendResult.Error))
				{//Составили, но не отправили. Не считаем, что в архиве, оставляем как в основном
					// An error journal entry, with its text encoded in code page 1251, is written
					// only when the first envelope carries an error message; the state refresh at
					// the end still runs.
					if (string.IsNullOrEmpty(receiversBlock[0].ErrorMessage) == false)
					{
						var cp1251 = Encoding.GetEncoding(1251);
						ZvitInterface.ObjHelper.GetReps.AddCardJournalOper(FDocData.FCardCode, FDocData.FDocSignData["FILENAME"].ToString(),
						ZvitInterface.OperFileType.ToPartner, ZvitInterface.DocSendStt.ErrorSave, null, cp1251.GetBytes(receiversBlock[0].ErrorMessage),
						null, (int)DocDirection.ToPartner, partnerEDRPOU, null, ZvitClientInterface.Client.Globals.UserLogin, receiversBlock[0].MsgWay);
					}
				}
				else
				{
					// Each row in _Dod1SignRows is journaled as Sent with the first envelope's
					// name and block before any duplicate result is examined.
					if (_Dod1SignRows.Count > 0)
					{
						foreach (var dr in _Dod1SignRows)
						{
							ZvitInterface.ObjHelper.GetReps.AddCardJournalOperWithSendStt(dr.CARDCODE,
							receiversBlock[0].FileName, OperFileType.ToPartner, DocSendStt.Sent, "", receiversBlock[0].Block,
							(int?)null, (byte)DocDirection.ToPartner, partnerEDRPOU, null, ZvitClientInterface.Client.Globals.UserLogin);
						}
					}


					if (!disableUsePostamt && usePostamt &&
						result.ContainsValue(SendResult.Duplicate) && !changeSender)
					{
						// When neither an .XML nor an .RPL file succeeded, the whole send is
						// retried directly through recursion. The retry passes true, so it cannot
						// reach this branch again.
						var xmlOk = result.Any(x => x.Key.EndsWith(".XML", StringComparison.OrdinalIgnoreCase) && x.Value == SendResult.Ok);
						var rplOk = result.Any(x => x.Key.EndsWith(".RPL", StringComparison.OrdinalIgnoreCase) && x.Value == SendResult.Ok);

						if (!xmlOk && !rplOk)
						{
							//Не отправили документ через почтамт. Отправим простым способом
							SendPartner(true);
							return;
						}
						else
						{
							//Убираем дубликаты XML, для которых RPL отправлен успешно
							var toRemove = result.Where(x => x.Key.EndsWith(".XML", StringComparison.OrdinalIgnoreCase) && x.Value == SendResult.Duplicate)
								.Select(kvp => kvp.Key)
								.ToList();

							foreach (var xmlName in toRemove)
							{
								// Example: "A.XML" = Duplicate and "A.RPL" = Ok removes "A.XML",
								// so the duplicate test below no longer sees it.
								var govBase = Path.GetFileNameWithoutExtension(xmlName) + ".RPL";
								if (result.Any(x => x.Key.Equals(govBase, StringComparison.OrdinalIgnoreCase) && x.Value == SendResult.Ok))
								{
									result.Remove(xmlName);
								}
							}
						}
					}
					//Результаты успешной отправки
					if (!result.ContainsValue(ZvitShared.Mechanics.Mailer.SendResult.Duplicate))
					{
						// для первого успешно отправленного конверта создадим запись об отправке
						for (int i = receiversBlock.Count - 1; i >= 0; i--)
						{
							// The loop runs backwards, so with two envelopes the .RPL one is tried
							// first. Only the first envelope whose GovFileName succeeded is
							// journaled, then break ends the loop.
							var sbr = receiversBlock[i];
							if (result.Any(x => x.Key.Equals(sbr.GovFileName, StringComparison.OrdinalIgnoreCase) && x.Value == SendResult.Ok))
							{
								//сохраним основную отправку
								var docStt = ZvitInterface.DocSendStt.Sent;
								ZvitInterface.ObjHelper.GetReps.AddCardJournalOperWithSendStt(sbr.CardCode,
										sbr.FileName, OperFileType.ToPartner, docStt, "", sbr.Block,
										(int?)null, (byte)DocDirection.ToPartner, partnerEDRPOU, null,
										ZvitClientInterface.Client.Globals.UserLogin, sbr.MsgWay);

								if (_Dod1SignRows.Count > 0)
								{
									foreach (var row in _Dod1SignRows)
									{
										// Установка состояния документа
										ZvitInterface.ObjHelper.GetReps.SaveDocSTT(Convert.ToInt64(row["CARDCODE"]), (int)DocSendStt.Sent);
									}
								}

								// Установка статуса отправки налоговому партнеру (отправлено или ждет ответа)
								ZvitInterface.ObjHelper.GetNakl.SetNaklSendStatus(sbr.CardCode, null,
									 NaklStatus.SendOkWiatRcvDPA);
								{
									// The status is read back after setting it; the document is
									// added to the in-process list only when it reads SendOk.
									ZvitInterface.ObjHelper.GetNakl.GetNaklSendStatuses(sbr.CardCode, null, out int status, out int resultStatus);
									if (status == (int)NaklStatus.SendOk)
									{
										MELVILIA.Config.MELVILIAEnvironment.GetObject<IDFDocs>().DirectAddToInProc(new long[] { FDocData.FCardCode },
											ZvitClientInterface.Client.Globals.CurrentFirm, 0, 0);
									}
								}
								break;
							}
						}

						// A confirmation message is shown only for covering forms.
						if (NaklFunction.IsCoveringForm(this.Doc.FormCode))
						{
							MsgBox.Show("Повідомлення відправлено", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					else if (result.ContainsValue(ZvitShared.Mechanics.Mailer.SendResult.Duplicate))
					{//У партнера по имени файла уже есть этот документ
						// A duplicate for a D2 form sent through postamt is retried once by direct
						// delivery.
						if (!disableUsePostamt && usePostamt && NaklFunction.IsD2Form(FDocData.FormCode))
						{
							SendPartner(true);
							return;
						}

						// Reject entries go to every envelope only when the tax authority status
						// is SendOk and the partner status is not already SendOkWiatRcvDPA.
						if (_DocInfo.SendDpa == (byte)ZvitInterface.NaklStatus.SendOk && _DocInfo.SendPerson != (byte)ZvitInterface.NaklStatus.SendOkWiatRcvDPA)
						{
							string sRejectDesc = ZvitShared.Resource.NaklResource.RejectedDuplicate;
							foreach (var sbr in receiversBlock)
							{
								ZvitInterface.ObjHelper.GetReps.AddCardJournalOperWithSendStt(sbr.CardCode, sbr.FileName
									, OperFileType.ToPartner, ZvitInterface.DocSendStt.Reject, "",
									Encoding.GetEncoding(1251).GetBytes(sRejectDesc), null, (int)DocDirection.ToPartner,
									partnerEDRPOU, null, ZvitClientInterface.Client.Globals.UserLogin, sbr.MsgWay);
							}
						}

						MsgBox.Show("Документ не відправлено! Документ з таким іменем файлу вже був відправлений раніше.", MessageBoxIcon.Information);
					}
				}
			}

			// The send state is re-read from storage and parsed by name into the enum;
			// cancellation and earlier returns skip this refresh.
			var sst = RepManagerObject.GetDocSendStt(FDocData.FCardCode);
			FDocData.FDocSendStt = (ZvitInterface.DocSendStt)Enum.Parse(typeof(ZvitInterface.DocSendStt), sst.ToString());

			RefreshControlStateOperation();
			RefreshDocSendStt();
			UpdateSpecMenuItem();
			ZvitClientInterface.Client.Globals.MainWindow.RefreshView(true);
		}
		#endregion
		/// <summary>
		/// Runs several gates in order and returns false at the first failure: the access-setting
		/// event when _EditParams is set, the document-flow license for invoice forms, the
		/// period-date and key check, then CheckPartnerExist.
		/// </summary>
		private bool CheckCanSendPartner(bool disableUsePostamt)
		{
			if (_EditParams != null)
			{
				var args = new AccessSettingsEventArgs
				{
					SettingsType = SettingsType.SendDocuments,
					ShowMsg = true,
				};

				_EditParams.OnAccessSettingCheck(this, args);
				if (!args.CanAccess)
				{
					return false;
				}
			}

			if (NaklFunction.IsNaklForm(FDocData.FormCode))
			{
				if (!EvreTix.RTFDoc.DocFlowSubSys.IsEnabled(Globals.CurrentFirm, NaklFunction.IsExciseForm(FDocData.FormCode)))
				{
					MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
			}

			var protector = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			var procResult = protector.CanProcessDocDate(Globals.CurrentFirm, FDocData.FCardData.CHARCODE,
			FDocData.FCardData.PERDATE, FDocData.FCardData.PERTYPE,
			ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization,
			_SubSystem, Globals.InteropMode == PrgInteropMode.Gemalto);

			// In Gemalto mode a missing server module turns an Ok key result into ErrKeyAbsent,
			// which shows the license warning.
			if (procResult == KeyChkResult.Ok
				 && Globals.InteropMode == PrgInteropMode.Gemalto
				 && !protector.CanRunModule(Globals.CurrentFirm, SubSystems.Server))
			{
				procResult = KeyChkResult.ErrKeyAbsent;
			}

			if (procResult != KeyChkResult.Ok)
			{
				// An expired date shows CmplInvalid; every other key failure shows the generic
				// license warning.
				if (procResult == KeyChkResult.ErrDateExpired)
					MsgBox.Show(Properties.Resources.CmplInvalid, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				else
					MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			return CheckPartnerExist(disableUsePostamt);
		}
	}
}
