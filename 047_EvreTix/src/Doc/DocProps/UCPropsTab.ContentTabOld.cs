/*
 * Builds the receipt view for one document tab in a RichTextBox. It loads the journal row, either
 * from the in-memory archive dataset or from the repository, and may swap its data file for a
 * signing file. It then parses the operation block, offering to decrypt it when the parser demands
 * that, and appends labelled paragraphs for time, document identity, sender and receiver,
 * warnings, text, signatures, file name, user and exchange way. Boolean "filled" flags set by
 * earlier blocks stop later mail-header fallbacks from repeating a line, so the order of the
 * blocks matters. Parsed text that is already RTF is shown as is, and nothing else is appended.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;

namespace EvreTix.Doc.DocProps {
	public partial class UCPropsTab :
	UserControl,
	IPropsTabViewer,
	IPropsTabCustomTab {
		/// <summary>
		/// The result is written only into kvtRich. Early returns leave it as it was, because it is
		/// not cleared until the parsing is done. The fields _DocData, cardJournalDS,
		/// RepManagerObject and _DocControlAdapter are read along the way.
		/// </summary>
		protected void FillContentTab_Old(RichTextBox kvtRich, ProtoTabData tabData) {
			// These receive the parts that CheckParseOperNotes pulls out of the row's NOTES. The
			// first three are used for the send time and the Opt ones for the warning and text
			// paragraphs.
			string Otk = null, Alge = null, Odk = null, OtkOpt = null, AlgeOpt = null, OdkOpt = null;
			// The handler is removed before it is added so it stays attached once, even when the
			// same control is filled again and again.
			kvtRich.LinkClicked -= new System.Windows.Forms.LinkClickedEventHandler(DocPropsHelper.kvtRich_LinkClicked);
			kvtRich.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(DocPropsHelper.kvtRich_LinkClicked);

			ZvitInterface.MessageParsingData.OpInfo opInfo = null;
			byte[] Sign = null;
			ZvitData.DocJournalDS.CARDJOURNALOPERDataTable jd;
			// For an archived document, the row is imported into a new table. Later writes to
			// j.DATAFILE then change that copy and not cardJournalDS.
			if (_DocData != null && _DocData.IsArchivedDoc) {
				jd = new ZvitData.DocJournalDS.CARDJOURNALOPERDataTable();
				if (cardJournalDS != null && cardJournalDS.CARDJOURNALOPER != null && cardJournalDS.CARDJOURNALOPER.Rows.Count > 0) {
					// RowCode is the journal row's CODE; the row is found by it, and a code that
					// matches no row leaves jd empty.
					System.Data.DataRow[] rows = cardJournalDS.CARDJOURNALOPER.Select(string.Format("CODE='{0}'", tabData.ItemData.RowCode));
					if (rows.Length > 0)
						jd.ImportRow(rows[0]);
				}
			}
			else {
				jd = RepManagerObject.GetCardJournalByCode(tabData.ItemData.RowCode);
			}
			
			// When no journal row exists, nothing is drawn and the box keeps its earlier content.
			if (jd.Count == 0)
				return;

			ZvitData.DocJournalDS.CARDJOURNALOPERRow j = jd[0];

			// This is set only when a non-empty signing file is found and FormCode > 0. It later
			// stops the fallback text extraction.
			bool isPrimaryDoc = false;
			bool isTaxDoc = _DocData != null && _DocData.FormCode == 0;
			// This keeps the row's own data file for a tax document before DATAFILE is overwritten
			// with the signature. It feeds the mail header and the fallback text later on.
			byte[] ext_bDataFile = null;
			// && binds tighter than ||, so this reads as (Filled and tax document) or (Sent and
			// RNN form). Both halves imply _DocData is not null, which the body relies on.
			if (tabData.ItemData.Status == DocSendStt.kvkFilled && isTaxDoc || tabData.ItemData.Status == DocSendStt.kvkSent && _DocData != null && NaklFunction.IsRNNForm(_DocData.FormCode)) {
				ZvitData.RepDS.DOCSIGNDataTable ds = null;

				if (_DocData.IsArchivedDoc) {
					ds = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningDataFromArchive(_DocData.XMLArchive, _DocData.FCardCode);
				}
				else {
					ds = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(j.CARDCODE);
				}

				if (ds != null && ds.Count > 0 && !ds[0].IsSIGNFILENull()) {
					Sign = ds[0].SIGNFILE;
					// Sign stays non-null even when empty. Only a non-empty signature replaces
					// DATAFILE, but any non-null Sign picks the branch at 130.
					if (Sign.Length > 0) {
						isPrimaryDoc = _DocData != null && _DocData.FormCode > 0;
						if (!isPrimaryDoc) {
							if (_DocData.IsArchivedDoc) {
								ext_bDataFile = j.DATAFILE;
							}
							else {
								ext_bDataFile = ZvitInterface.ObjHelper.GetReps.GetCardJournalData(j.CODE);
							}
						}
						// From here on, j.DATAFILE holds the signing file, so the parsers below
						// read the signature and not the original file.
						j.DATAFILE = Sign;
					}
				}
			}

			byte[] ext_kvtTxt = null;
			// Type 6 counts only for D2 forms, and types 49 to 52 count for any form. When a text
			// file is found, all parsing is skipped, opInfo stays null, and the text is printed at
			// 463.
			if (!j.IsOPERTYPENull() && (
				((j.OPERTYPE == 6 && _DocData != null && NaklFunction.IsD2Form(_DocData.FormCode)) ||
				j.OPERTYPE == 49 ||
				j.OPERTYPE == 50 ||
				j.OPERTYPE == 51 ||
				j.OPERTYPE == 52
				))) {
				ext_kvtTxt = ZvitInterface.ObjHelper.GetReps.GetCardJournalTextFile(j.CODE);
			}
			if (ext_kvtTxt == null) {
				ZvitInterface.MessageParsingData.OpInfo opInfo_Sign = null;
				// Only tax documents (FormCode 0) take these two extra reads from the document
				// signing data.
				if (isTaxDoc) {
					if (tabData.ItemData.Status == DocSendStt.kvkPODD) {
						ZvitData.RepDS.DOCSIGNDataTable ds = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(_DocData.FCardCode);
						if (ds != null && ds.Count > 0) {
							// A null return from the parser throws away the signing data's OpInfo,
							// so the signer merge at 185 is skipped.
							if (ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(ds[0].SIGNFILE, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, out opInfo_Sign) == null)
								opInfo_Sign = null;
						}
					}
					// A Sent row with no data file borrows the signing file, so the branch at 130
					// parses it instead of reading by code.
					if (tabData.ItemData.Status == DocSendStt.kvkSent && j.IsDATAFILENull()) {
						ZvitData.RepDS.DOCSIGNDataTable ds = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(_DocData.FCardCode);
						if (ds != null && ds.Count > 0) {
							j.DATAFILE = ds[0].SIGNFILE;
						}
					}
				}
				// DATAFILE is still missing, so the mail service is asked to parse the receipt by
				// the journal CODE. The wait cursor is hidden in finally, even when the decryption
				// prompt returns early.
				if (j.IsDATAFILENull() || j.DATAFILE == null) { // Проба дочитати квитанцію
					IReps rep = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();

					Client.Globals.MainWindow.ShowWaitCursor();
					try {
						ZvitInterface.IZMail mail = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IZMail>();
						ZvitInterface.SignCheckParams checkparams = new ZvitInterface.SignCheckParams();
						// CRL and OCSP checks are off, so this parse does not depend on reaching
						// certificate status servers.
						checkparams.CheckByCRL = false;
						checkparams.CheckByOCSP = false;
						try {
							mail.ParseOpBlock(j.CODE, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, checkparams, Client.Globals.UserID, ref opInfo, false);
						}
						catch (ZvitInterface.MessageParsingData.RequireDecryptionException e_dec) {
							if (e_dec.CryptInfo != null) {
								if (ZvitClientInterface.MsgBox.Show("Увага! Квитанція на поточний документ зашифрована.\r\nБажаєте розшифрувати і зберегти підписану квитанцію?",
									MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
								byte[] bDataFile = ZvitInterface.ObjHelper.GetReps.GetCardJournalData(j.CODE);
								DocPropsHelper.ProcessNeedDecryptException(j, e_dec.CryptInfo, bDataFile);
								if (!j.IsDATAFILENull()) {
									ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(j.DATAFILE, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, checkparams, Client.Globals.UserID, ref opInfo);
								}
								// RstDataUpdated is raised only on this by-code path, after a
								// decryption attempt. The handler is copied to a local first so a
								// subscriber leaving between the check and the call cannot cause a
								// null call.
								EventHandler handler = RstDataUpdated;
								if (handler != null) handler(null, null);
							}
							else return;
						}
					}
					finally {
						Client.Globals.MainWindow.HideWaitCursor();
					}
				}
				else {
					// Parses whatever DATAFILE now holds. It handles the decryption demand the
					// same way as above but does not raise RstDataUpdated.
					if (Sign != null) { // Є підпис одержувача
						try {
							ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(j.DATAFILE, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, out opInfo);
						}
						catch (ZvitInterface.MessageParsingData.RequireDecryptionException e_dec) {
							if (e_dec.CryptInfo != null) {
								if (ZvitClientInterface.MsgBox.Show("Увага! Квитанція на поточний документ зашифрована.\r\nБажаєте розшифрувати і зберегти підписану квитанцію?",
									MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
								byte[] bDataFile = ZvitInterface.ObjHelper.GetReps.GetCardJournalData(j.CODE);
								DocPropsHelper.ProcessNeedDecryptException(j, e_dec.CryptInfo, bDataFile);
								if (!j.IsDATAFILENull()) {
									ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(j.DATAFILE, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, out opInfo);
								}
							}
							else return;
						}
					}
					else {
						// With no signature, the mail service parses the stored data file, again
						// with CRL and OCSP checks turned off.
						ZvitInterface.IZMail mail = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IZMail>();
						ZvitInterface.SignCheckParams checkparams = new ZvitInterface.SignCheckParams();
						checkparams.CheckByCRL = false;
						checkparams.CheckByOCSP = false;
						try {
							if (!j.IsDATAFILENull()) {
								mail.ParseOpBlock(j.DATAFILE, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, checkparams, Client.Globals.UserID, ref opInfo, false);
							}
							else {
								mail.ParseOpBlock(j.CODE, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, checkparams, Client.Globals.UserID, ref opInfo, false);
							}
						}
						catch (ZvitInterface.MessageParsingData.RequireDecryptionException e_dec) {
							if (e_dec.CryptInfo != null) {
								if (ZvitClientInterface.MsgBox.Show("Увага! Квитанція на поточний документ зашифрована.\r\nБажаєте розшифрувати і зберегти підписану квитанцію?",
									MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
								byte[] bDataFile = ZvitInterface.ObjHelper.GetReps.GetCardJournalData(j.CODE);
								DocPropsHelper.ProcessNeedDecryptException(j, e_dec.CryptInfo, bDataFile);
								if (!j.IsDATAFILENull()) {
									ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(j.DATAFILE, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, checkparams, Client.Globals.UserID, ref opInfo);
								}
							}
							else return;
						}
					}
					// A sent document whose envelope has no signers is checked inside: the base64
					// in the last child of NAKL/DOCUMENT is decoded and parsed. Any failure is
					// swallowed and keeps the current opInfo.
					if (tabData.ItemData.Status == DocSendStt.kvkSent && opInfo.Signers.Count == 0) {
						// Пробуємо подивитися підписантів у вкладеному документі
						try {
							System.Xml.XmlNode docNode = MELVILIA.Config.XmlUtils.Load(j.DATAFILE).SelectSingleNode("//NAKL/DOCUMENT");
							if (docNode != null) {
								ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(Convert.FromBase64String(docNode.LastChild.Value), Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, out opInfo);
							}
						}
						catch { }
					}
				}

				// The signer list with more entries wins. Signers, OCSP and TimeStamps are
				// replaced together because the signature block pairs them by one shared index.
				// For example, 1 signer against 2 takes all three lists from opInfo_Sign.
				if (opInfo != null && opInfo_Sign != null) {
					if (opInfo_Sign.Signers.Count > opInfo.Signers.Count) {
						opInfo.Signers = opInfo_Sign.Signers;
						opInfo.OCSP = opInfo_Sign.OCSP;
						opInfo.TimeStamps = opInfo_Sign.TimeStamps;
					}
				}
			}
			// RTF text is shown as is and centred. Nothing else is appended.
			if (opInfo != null && opInfo.Text.StartsWith("{\\rtf1")) {
				kvtRich.Rtf = opInfo.Text;
				CenterRichText(kvtRich);
				return;
			}
			// This builder is reused only for the signatures paragraph, which resets it.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			bool isBuh = _DocData != null && _DocData.FormCode == 0;
			bool isCover = _DocData != null && NaklFunction.IsCoveringForm(_DocData.FormCode);


			bool dateFilled = false;
			bool sentTimeFilled = false;
			bool senderFilled = false;
			bool receiverFilled2 = false;
			bool docTypeFilled = false;
			bool docNoFilled = false;
			bool docDateFilled = false;
			// By default the header comes from the parsed receipt. The header of the kept original
			// data file, when there is one, replaces it.
			ZvitInterface.Mail.MailHeader mailHeader = opInfo == null ? null : opInfo.TransHeader;
			// The box is cleared here, after all paths that could return early, and starts with a
			// blank line.
			kvtRich.Clear(); kvtRich.AppendText("\r\n");
			if (ext_bDataFile != null) {
				ZvitInterface.MessageParsingData.OpInfo opinfo2 = null;
				ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(ext_bDataFile, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, out opinfo2);
				if (opinfo2 != null && opinfo2.TransHeader != null) {
					mailHeader = opinfo2.TransHeader;
				}
			}
			if (opInfo != null) {
				// Any real timestamp means the time is shown with the signatures, so the operation
				// date is left out here.
				foreach (DateTime dt in opInfo.TimeStamps) if (dt != DateTime.MinValue) { dateFilled = true; break; }
			}
			if (!dateFilled && !j.IsOPERDATENull()) {
				// For covering and tax forms in Filled status with notes, the time comes from the
				// notes. When no time is found there, sentTimeFilled stays false and the header's
				// precise send time at 237 can be used instead.
				if ((isCover || isBuh) && !j.IsNOTESNull() && tabData.ItemData.Status == DocSendStt.kvkFilled) {
					ZvitShared.Helpers.DocPropsHelperCom.CheckParseOperNotes(j.NOTES, ref Otk, ref Alge, ref Odk);
					if (Otk != null) {
						DocPropsHelper.AddRichPara(kvtRich, "Час відправки:", Otk);
						sentTimeFilled = true;
					}
				}
				else {
					DocPropsHelper.AddRichPara(kvtRich, "Дата:", j.OPERDATE.ToString("dd.MM.yyyy HH:mm"));
					sentTimeFilled = true;
				}
			}

			if (!sentTimeFilled && mailHeader != null) {
				string sValue = mailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.SentPrecise);
				if (!string.IsNullOrEmpty(sValue))
					DocPropsHelper.AddRichPara(kvtRich, "Час відправки:", sValue);
			}

			// For type 14 on a non-archived invoice form, the first main-table item for the card
			// is read. A GENERATED sender gets a receiver line and a document block, and four
			// flags are set so the header-based document fields and receiver line are skipped.
			if (!j.IsOPERTYPENull() && j.OPERTYPE == 14 && NaklFunction.IsNaklForm(DocData.FormCode) && !DocData.IsArchivedDoc) {
				NaklMainTableItem doc = ZvitInterface.ObjHelper.GetNakl.GetMainTableDataList(new List<long>() { DocData.FCardCode })[0];
				if (doc.Sender == ZvitInterface.MailAddrType.GENERATED) {
					DocPropsHelper.AddRichPara(kvtRich, "Одержувач", $"{doc.PartnerEdrpou} «{doc.PartnerName}»");

					System.Text.StringBuilder sbDoc = new System.Text.StringBuilder();
					sbDoc.AppendLine("Код: " + doc.CHARCODE);
					sbDoc.AppendLine("Номер: " + doc.DocNum);
					DateTime? dt = null;
					// DateTime.MinValue means no date, so no issue-date line is written.
					if (doc.DocDate > DateTime.MinValue) dt = doc.DocDate;
					if (dt.HasValue)
						sbDoc.AppendLine("Дата виписки: " + dt.Value.ToString("dd.MM.yyyy"));
					if (doc.CorrPnNum != null)
						sbDoc.AppendLine("Номер ПН: " + doc.CorrPnNum);
					if (doc.CorrPnDate != null)
						sbDoc.AppendLine("Дата виписки ПН: " + doc.CorrPnDate.Value.ToString("dd.MM.yyyy"));
					DocPropsHelper.AddRichPara(kvtRich, "Документ", sbDoc.ToString());
					docTypeFilled = true;
					docNoFilled = true;
					docDateFilled = true;
					receiverFilled2 = true;
				}
			}

			// Each header field is added only when its value is non-empty and the matching flag
			// was not set above.
			if (mailHeader != null) {
				if (!docTypeFilled) {
					string sValue = mailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.DocName);
					if (!string.IsNullOrEmpty(sValue))
						DocPropsHelper.AddRichPara(kvtRich, "Назва документа:", sValue);
				}
				if (!docNoFilled) {
					string sValue = mailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.DocCode);
					if (!string.IsNullOrEmpty(sValue))
						DocPropsHelper.AddRichPara(kvtRich, "Код документа:", sValue);
				}
				if (!docDateFilled) {
					string sValue = mailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.DocDate);
					if (!string.IsNullOrEmpty(sValue))
						DocPropsHelper.AddRichPara(kvtRich, "Дата документа:", sValue);
				}
			}

			// Covering forms whose operation type equals kvkFilled take the sender from the parsed
			// transport header. The department value ZPGATE gets a fixed label instead of a code
			// and name.
			if (opInfo != null && NaklFunction.IsCoveringForm(DocData.FormCode) && !j.IsOPERTYPENull() && j.OPERTYPE == (long)DocSendStt.kvkFilled && opInfo.TransHeader != null) {
				if (opInfo.TransHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.SenderDept) == "ZPGATE") {
					DocPropsHelper.AddRichPara(kvtRich, "Відправник:", "ДПС");
					senderFilled = true;
				}
				else {
					DocPropsHelper.AddRichPara(kvtRich, "Відправник:", opInfo.TransHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.SenderCode) + " " + opInfo.TransHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.SenderName));
					senderFilled = true;
				}

			}


			// For sent, delivered, and non-tax accepted operations, the receiver is looked up by
			// certificate serial. Other operation types, including a null type, fall to the EDRPOU
			// sender line instead.
			if (!j.IsOPERTYPENull() && (j.OPERTYPE == (long)DocSendStt.kvkSent || (j.OPERTYPE == (long)DocSendStt.kvkAccepted && !isBuh) || j.OPERTYPE == (long)DocSendStt.kvkDSDeliv)) {
				if (!j.IsRCVTYPENull() && !j.IsRCVCERTSERIALNull()) {
					ZvitInterface.IZMail mail = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IZMail>();
					ZvitInterface.PartnerInfo[] pInfo = null;
					// Only the PARTNER address type is looked up in the partner directory. The
					// first returned entry is used, and its department is added only when it is
					// non-empty.
					if (j.RCVTYPE == (int)ZvitInterface.MailAddrType.PARTNER) {
						pInfo = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IPartner>().GetPartnerInfo(Client.Globals.CurrentFirm, j.RCVCERTSERIAL, ((System.Data.DataRow)j)["PDEPT"].ToString(), null);
					}
					if (pInfo != null) {
						DocPropsHelper.AddRichPara(kvtRich, j.OPERTYPE == (long)DocSendStt.kvkFilled ? "Відправник:" : "Одержувач:", pInfo[0].EDRPOU + " " + pInfo[0][ZvitInterface.PartnerField.Short_Name] + (string.IsNullOrEmpty(pInfo[0].Dept) ? string.Empty : " (Код філії:" + pInfo[0].Dept + ")"));
						if (j.OPERTYPE == (long)DocSendStt.kvkFilled) senderFilled = true;
						else receiverFilled2 = true;
					}
					else {
						try {
							// The address book is scanned for the first row with the same serial.
							// The loop stops at that row even when it has no name, and any
							// exception is swallowed, so the header fallback at 348 can still
							// supply the receiver.
							ZvitData.MailAddrBookDS.ADDRBOOKDataTable ds = mail.GetAddrListByType((ZvitInterface.MailAddrType)j.RCVTYPE, Client.Globals.CurrentFirm, j.RCVCERTSERIAL);
							if (ds != null && ds.Count > 0) {
								foreach (ZvitData.MailAddrBookDS.ADDRBOOKRow row in ds) {
									if (!row.IsCERTSERIALNull() && row.CERTSERIAL == j.RCVCERTSERIAL) {
										if (!row.IsRCVNAMENull()) {
											DocPropsHelper.AddRichPara(kvtRich, "Одержувач:", row.CERTSERIAL + " " + row.RCVNAME + (j.IsPDEPTNull() ? string.Empty : string.IsNullOrEmpty(j.PDEPT) ? string.Empty : " (Код філії:" + j.PDEPT + ")"));
											receiverFilled2 = true;
										}
										break;
									}
								}
							}
						}
						catch {
						}
					}
				}
			}
			else if (!j.IsPEDRPOUNull() && j.PEDRPOU.Length > 0 && !senderFilled) {
				string sPDept = ((System.Data.DataRow)j)["PDEPT"].ToString();
				DocPropsHelper.AddRichPara(kvtRich, "Відправник:", "ЄДРПОУ: " + ((System.Data.DataRow)j)["PEDRPOU"].ToString() + (string.IsNullOrEmpty(sPDept) ? string.Empty : ", Код філії: " + sPDept));
				senderFilled = true;
			}

			// The header fallback joins the EDRPOU and the name with a space. For example, "123"
			// and "Name" give "123 Name", and an empty EDRPOU gives just the name.
			if (mailHeader != null) {
				string sValue;
				if (!senderFilled) {
					string val = string.Empty;
					sValue = mailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.SenderEDRPOU);
					if (!string.IsNullOrEmpty(sValue))
						val = sValue + " ";
					val += mailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.SenderName);
					if (!string.IsNullOrEmpty(val)) {
						DocPropsHelper.AddRichPara(kvtRich, "Відправник:", val);
					}
				}
				if (!receiverFilled2) {
					string val = string.Empty;
					sValue = mailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.RecipientEDRPOU);
					if (!string.IsNullOrEmpty(sValue))
						val = sValue + " ";
					val += mailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.RecipientName);
					if (!string.IsNullOrEmpty(val))
						DocPropsHelper.AddRichPara(kvtRich, "Одержувач:", val);
				}
			}

			// Invoice forms in these operation states may get a warning line. An outdated
			// operation takes priority, with OutdatedOperationKind 1 picking the route message and
			// any other kind the receive message. Otherwise a Filled row shows the third part
			// parsed from its notes.
			if (_DocData != null && NaklFunction.IsNaklForm(_DocData.FormCode) && (j.OPERTYPE == (long)DocSendStt.kvkFilled || j.OPERTYPE == (long)DocSendStt.kvkODPRcvd || j.OPERTYPE == (long)DocSendStt.kvkODPFilled || j.OPERTYPE == (long)DocSendStt.kvkNKUfil)) {
				if (tabData.ItemData.OutdatedOperation > 0) {
					DocPropsHelper.AddRichPara(kvtRich, "Увага!", tabData.ItemData.OutdatedOperationKind == 1 ? string.Format(ZvitInterface.GalsaRix.NaklKvtRouteOutdated, tabData.ItemData.OutdatedOperation) : string.Format(ZvitInterface.GalsaRix.NaklKvtRcvOutdated, tabData.ItemData.OutdatedOperation), 0.1f);
				}
				else if (j.OPERTYPE == (long)DocSendStt.kvkFilled) {
					ZvitShared.Helpers.DocPropsHelperCom.CheckParseOperNotes(((System.Data.DataRow)j)["NOTES"].ToString(), ref AlgeOpt, ref OtkOpt, ref OdkOpt);
					if (OdkOpt != null)
						DocPropsHelper.AddRichPara(kvtRich, "Увага!", OdkOpt, 0.1f);
				}
			}

			// The adapter hears about the receipt first. It may set Performed, in which case its
			// ProtoText is printed, or change SendStt. For the listed delivery states, no text is
			// shown. Any exception in this block falls back to printing the raw opInfo text.
			try {
				ZvitInterface.Doc.ProtoEventArgs e = new ZvitInterface.Doc.ProtoEventArgs();
				if (opInfo != null) {
					e.ProtoText = opInfo.Text;
					e.SendStt = (DocSendStt)j.OPERTYPE;
					_DocControlAdapter.OnProto(_DocData, e);
					if (e.SendStt != DocSendStt.kvkSent && e.SendStt != DocSendStt.kvkDSDeliv && e.SendStt != DocSendStt.kvkETAX && e.SendStt != DocSendStt.kvkETaxArcRefErr && e.SendStt != DocSendStt.kvkDSDeliv && e.SendStt != DocSendStt.kvkDSDeliv) {
						if (!e.Performed) {
							long formCode = _DocData.FormCode;
							// When ShowKvtDoc returns false and the document is not primary and
							// not in a pre-send or archived state, the text is pulled out of the
							// receipt by hand.
							bool Result = DocPropsHelper.ShowKvtDoc(kvtRich, j, opInfo, formCode);
							string NotesOpt2 = null;
							if (!Result && !isPrimaryDoc && tabData.ItemData.Status != DocSendStt.kvkUnknown && tabData.ItemData.Status != DocSendStt.kvkPacked && tabData.ItemData.Status != DocSendStt.kvkUnsent && tabData.ItemData.Status != DocSendStt.kvkArchived) {
								// Parsing the kept original file replaces opInfo. From here on,
								// the text and the signatures block come from that file.
								if (ext_bDataFile != null) ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(ext_bDataFile, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, out opInfo);

								// XML replies are searched in order: NAKL_RPL/RPL_TEXT,
								// /Answer/Text, then base64 under RTFRPLDOCINC/KVT decoded as code
								// page 1251 with its inner RPL_TEXT ("-" if that fails). Last come
								// UniRpl/Msg or the raw text for tax and covering forms. A Filled
								// row uses its notes text instead of the XML.
								if (opInfo.Text.StartsWith("<?xml")) {
									string replyText = null;
									try {
										System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
										MELVILIA.Config.XmlUtils.LoadXml(xdoc, opInfo.Text);
										System.Xml.XmlNode node = xdoc.SelectSingleNode("//NAKL_RPL/RPL_TEXT");
										System.Xml.XmlNode node2 = xdoc.SelectSingleNode("/Answer/Text");
										if (node != null && node.LastChild != null) {
											replyText = node.LastChild.Value;
										}
										else if (node2 != null) {
											replyText = node2.InnerText;
										}
										else {
											node = xdoc.SelectSingleNode("//RTFRPLDOCINC/KVT");
											if (node != null) {
												try {
													replyText = System.Text.Encoding.GetEncoding(1251).GetString(System.Convert.FromBase64String(node.InnerText));
													System.Xml.XmlDocument xdoc2 = new System.Xml.XmlDocument();
													MELVILIA.Config.XmlUtils.LoadXml(xdoc2, replyText);
													replyText = xdoc2.SelectSingleNode("//RTF_DOC_RPL/RPL_TEXT").InnerText;
												}
												catch {
													replyText = "-";
												}
											}
											else {
												if (DocData.FormCode == 0 || NaklFunction.IsCoveringForm(DocData.FormCode)) {
													if (tabData.ItemData.Status != DocSendStt.kvkFilled) {
														node = xdoc.SelectSingleNode("/UniRpl/Msg");
														if (node != null) {
															replyText = node.InnerText;
														}
														else {
															replyText = opInfo.Text;
														}
													}
													else {
														ZvitShared.Helpers.DocPropsHelperCom.CheckParseOperNotes(((System.Data.DataRow)j)["NOTES"].ToString(), ref AlgeOpt, ref NotesOpt2, ref OdkOpt);
														if (NotesOpt2 != null) DocPropsHelper.AddRichPara(kvtRich, "Текст:", NotesOpt2);
													}
												}
											}
										}
									}
									catch {
									}
									// With no reply text, Filled and RnnDelivered rows get a built
									// delivery text. When none can be built for a covering form,
									// Text is set to null so nothing is printed at 447.
									if (string.IsNullOrEmpty(replyText)) {
										if (tabData.ItemData.Status == DocSendStt.kvkFilled || tabData.ItemData.Status == DocSendStt.kvkRnnDelivered) {
											replyText = ZvitInterface.Doc.EDILikeRplParser.CreateDeliveredRplText(_DocData.FCardCode, opInfo.TransHeader);
											if (!string.IsNullOrEmpty(replyText)) {
												opInfo.Text = replyText;
											}
											else if (NaklFunction.IsCoveringForm(_DocData.FormCode)) {
												opInfo.Text = null;
											}
										}
									}
									else {
										opInfo.Text = replyText;
									}
								}

								// A non-null NotesOpt2 means the notes text was already printed.
								// For a tax document with a kept original file, everything up to
								// the first blank line is dropped. For example, "Head\r\n\r\nBody"
								// gives textStart 4 and leaves "Body".
								if (opInfo.Text != null && NotesOpt2 == null) { // Не вивели ОДК. Виводимо опис як є
									if (ext_bDataFile != null && isTaxDoc) {
										int textStart = opInfo.Text.IndexOf("\r\n\r\n");
										if (textStart > 0)
											opInfo.Text = opInfo.Text.Substring(textStart + 4);
									}
									DocPropsHelper.AddRichPara(kvtRich, "Текст:", opInfo.Text);
								}
							}
						}
						else {
							DocPropsHelper.AddRichPara(kvtRich, e.ProtoText);
						}
					}
				}
				else if (ext_kvtTxt != null) {
					// The directly stored receipt text is decoded as Windows code page 1251.
					DocPropsHelper.AddRichPara(kvtRich, "Текст:", System.Text.Encoding.GetEncoding(1251).GetString(ext_kvtTxt));
				}
			}
			catch {
				DocPropsHelper.AddRichPara(kvtRich, "Текст:", opInfo.Text);
			}

			// Each signer gets one line with a suffix showing whether the signature checked out. A
			// timestamp and OCSP result are added when the entry at the same position exists and
			// is usable, so the second signer uses TimeStamps[1] and OCSP[1]. Other OCSP status
			// values add nothing.
			if (opInfo != null && opInfo.Signers.Count > 0) {
				int opi = 0;
				sb.Length = 0;
				foreach (ZvitInterface.MessageParsingData.OpSigner so in opInfo.Signers) {
					if (sb.Length > 0) sb.Append("\r\n");
					string s = string.Empty;
					if (so.Verif == ZvitInterface.UniCrypt.VerificationOfSignatures.True) {
						s = ". Підпис вірний.";
					}
					else if (so.Verif == ZvitInterface.UniCrypt.VerificationOfSignatures.False) {
						s = ". Підпис неправильний.";
					}
					sb.Append(so.Title + " " + so.DRFO + " " + so.Name + s);
					if (opi < opInfo.TimeStamps.Count) {
						DateTime dtt = opInfo.TimeStamps[opi];
						if (dtt != DateTime.MinValue) {
							sb.Append("\r\nПозначка часу: ");
							sb.Append(dtt.ToString("dd.MM.yyyy HH:mm"));
						}
					}
					if (opInfo.OCSP != null && opInfo.OCSP.Count > opi) { // Є дані OCSP
						ZvitInterface.UniCrypt.UAOCSPCertInfo ocsp = opInfo.OCSP[opi];
						if (ocsp.certStatus == 0) { // Сертифікат вірний
							sb.Append("\r\nНа час підписання перевірка сертифіката сервером OCSP проведена вдало.");
						}
						else if (ocsp.certStatus == 1) { // Сертифікат відкликаний
							sb.Append("\r\nНа час підписання: " + string.Format(ZvitShared.MessageParsing.DocSignSttRes.OSCPCertInvalid, ocsp.GetRevocationDate, ZvitShared.MessageParsing.DocOpParser.OSCPCertSttToString(ocsp.crlReason)));
						}
					}
					opi++;
				}
				sb.Append("\r\n");
				if (opInfo.Text != null) {
					// A nested document in the receipt text is base64 between DOCUMENT tags. Its
					// signature summary is appended after the receipt's own signers.
					if (opInfo.Text.IndexOf("RTFKVTDOCINC") >= 0) {
						int iIndexStart = opInfo.Text.IndexOf("<DOCUMENT>") + "<DOCUMENT>".Length;
						int iIndexEnd = opInfo.Text.IndexOf("</DOCUMENT>");
						string sSignInfo, s2;
						ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(Convert.FromBase64String(opInfo.Text.Substring(iIndexStart, iIndexEnd - iIndexStart)), Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, out sSignInfo, out s2);
						if (sb.Length > 0) sb.Append("\r\nПідписи на документі:\r\n");
						sb.Append(sSignInfo);
					}
					else if (tabData.ItemData.Status == DocSendStt.kvkODPFilled || tabData.ItemData.Status == DocSendStt.kvkODZPrcvd) {
						int iIndexStart = opInfo.Text.IndexOf("<DOCINC>");
						if (iIndexStart >= 0) {
							int iIndexEnd = opInfo.Text.IndexOf("</DOCINC>");
							if (iIndexEnd >= 0) {
								iIndexStart += "<DOCINC>".Length;
								string sSignInfo, s2;
								ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(Convert.FromBase64String(opInfo.Text.Substring(iIndexStart, iIndexEnd - iIndexStart)), Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.imTest, out sSignInfo, out s2);
								if (sb.Length > 0) sb.Append("\r\nПідписи на документі:\r\n");
								sb.Append(sSignInfo);
							}
						}
					}
				}
				DocPropsHelper.AddRichPara(kvtRich, "Підписи:", sb.ToString());
			}


			// The item's file name, when it is non-empty, overrides the journal row's FILENAME.
			string jFileName = null;
			if (!j.IsFILENAMENull()) jFileName = j.FILENAME;
			if (!string.IsNullOrEmpty(tabData.ItemData.FileName)) jFileName = tabData.ItemData.FileName;
			if (!string.IsNullOrEmpty(jFileName))
				DocPropsHelper.AddRichPara(kvtRich, "І'мя файла:", jFileName);

			// The user name is shown only for covering and tax forms.
			if ((isCover || isBuh) && !j.IsUSERNAMENull()) {
				DocPropsHelper.AddRichPara(kvtRich, "Користувач:", j.USERNAME);
			}

			// A null EXCHANGEWAY is cast from 0. Sent and DSDeliv rows describe the sending way,
			// and all others the receiving way, with ADMIN used when RCVTYPE is null.
			ZvitInterface.ExchangeMsgWay ExchType = (ZvitInterface.ExchangeMsgWay)(j.IsEXCHANGEWAYNull() ? 0 : j.EXCHANGEWAY);
			if (ExchType != ExchangeMsgWay.None) {
				ZvitInterface.MailAddrType RcvType;
				if (!j.IsOPERTYPENull() && (j.OPERTYPE == (long)DocSendStt.kvkSent || j.OPERTYPE == (long)DocSendStt.kvkDSDeliv)) {
					RcvType = MailAddrType.ADMIN;
					if (!j.IsRCVTYPENull())
						RcvType = (MailAddrType)j.RCVTYPE;
					DocPropsHelper.AddRichPara(kvtRich, "Спосіб відправки:", ZvitShared.Helpers.DocPropsHelperCom.GetExchangeMsgWayStr(ExchType, RcvType, false));
				}
				else {
					RcvType = MailAddrType.ADMIN;
					if (!j.IsRCVTYPENull())
						RcvType = (MailAddrType)j.RCVTYPE;
					DocPropsHelper.AddRichPara(kvtRich, "Спосіб прийому:", ZvitShared.Helpers.DocPropsHelperCom.GetExchangeMsgWayStr(ExchType, RcvType, true));
				}
			}

			// Centring is done once at the end, over everything appended above.
			CenterRichText(kvtRich);
		}
	}
}
