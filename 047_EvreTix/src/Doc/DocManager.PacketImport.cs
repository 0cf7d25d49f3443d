/*
 * Finishes and supports document imports: it links packet appendices to their main documents,
 * fetches e-document signatures in demo mode, links primary documents by contract data, flags
 * documents for automatic PDF export, records government query entries, runs one import job, and
 * prepares signatures for contract-type documents. The packet pass first searches the batch for a
 * parent, and only when none is found asks FormPacketsList for one or creates a new main document.
 * ImportDocumentFromArchive fills an ImportThreadParams and runs ImportThread synchronously on the
 * calling thread, reading the result back from the same object. All methods work through the
 * shared RepManagerObject, ObjHelper services and Client.Globals for the current user and firm.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using RTFDoc = ZvitInterface.RTFDoc;
using Infragistics.Win.UltraWinGrid;
using ZvitShared.Helpers;
using ZvitShared.Client;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitData;
using ZvitInterface.Doc;

namespace EvreTix.Doc {
    public static partial class DocManager {
        /// <summary>
        /// An empty list returns true at once. Otherwise the first item's move type is used for the
        /// whole batch, and neither a message builder nor a success protocol is passed, so errors
        /// and deletions are not reported back through them. The result is then the duplicate flag
        /// from the private overload.
        /// </summary>
        public static bool ImpPacketDocs(List<ZDocImpItem> lstImpItems) {
            if (lstImpItems.Count == 0)
                return true;
            return ImpPacketDocs(lstImpItems[0].pDocMoveType, null, null, lstImpItems);
        }
        
        /// <summary>
        /// Пакетний імпорт документів
        /// </summary>
        private static bool ImpPacketDocs(DocMoveType moveType, StringBuilder impResMsg, Dictionary<long, string> dictImpSuccessProtocol, 
            List<ZDocImpItem> lstImpItems) {
            // Becomes true only when an appendix of one of the Tab5 to Tab9 Contribution4 forms is
            // attached to a parent card that already holds an equal form code and form type in
            // this batch, and it is the value returned.
            bool lastDocDuplicate = false;

            long parentCode = 0, mainFormCode = 0;
            bool packetExists = false;

            if (lstImpItems.Count > 0) {
                // Maps a parent card code to the form code and form type pairs of Contribution4
                // table appendices already attached to it during this call, and is used only to
                // detect repeats.
                Dictionary<long, List<TELDANEX.DocFormType>> questDocsOnNaklDocsList = new Dictionary<long, List<TELDANEX.DocFormType>>();
                foreach (ZDocImpItem impItem in lstImpItems) {
                    if (!packetExists) {
                        parentCode = mainFormCode = 0;
                    }

                    // Cancelled items and items without a positive card code are skipped entirely.
                    if (impItem.pImpFilesCancelled == DocImpCancelled.NotCancelled) {
                        long docCardCode = Convert.ToInt64(impItem.pImpFilesCardCode);
                        if (docCardCode > 0) {
                            long cmpImpFormCode = Convert.ToInt64(impItem.pImpFilesIdForm);
                            long repOrigDpaCD = impItem.pImpRepOrigDpaCD;
                            long fIMPHNY = impItem.pImpHNY;
                            // The flags are parsed from the text of pImpFlags. Enum.Parse throws
                            // if that text is neither a member name nor a number.
                            var cmpImpFlags = (DocFlags)Enum.Parse(typeof(DocFlags), impItem.pImpFlags.ToString());

                            //отримання власника для всіх документів
                            if (ObjHelper.GetReps.CheckIsDPAPacketForm(cmpImpFormCode, PacketFormType.Document)) {
                                // A packet main document is marked as a packet document only when
                                // CheckParentIsPacketDoc reports false, so a card that is already
                                // marked is not marked again.
                                if (!ObjHelper.GetReps.CheckParentIsPacketDoc(docCardCode)) {
                                    ObjHelper.GetReps.SetIsPacketDoc(docCardCode);
                                }
                            } else if (ObjHelper.GetReps.CheckIsDPAPacketForm(cmpImpFormCode, PacketFormType.Appendix)) {
                                // Stays false until some candidate in the batch is saved as this
                                // appendix's parent, and it decides whether the FormPacketsList
                                // fallback below runs.
                                bool parentExists = false;

                                // Two passes over the batch. Pass 0 accepts a candidate that is in
                                // demo mode, is one of the Yrl Contribution 4 to 7 forms, or lists
                                // this item's upper-cased file name in LinkedFileNames. Pass 1
                                // runs only when pass 0 found nothing, and it matches on equal
                                // pImpRepOrigDpaCD and equal pImpHNY, where an HNY of -1 never
                                // matches. Example: an appendix that its parent does not list, but
                                // which shares RepOrigDpaCD 5 and HNY 12 with it, is linked on
                                // pass 1.
                                for(int parentSearch = 0; parentSearch < 2; parentSearch++) {
                                  foreach (ZDocImpItem impParent in lstImpItems) {
                                      if (impParent.pImpFilesCancelled == DocImpCancelled.NotCancelled) {
                                          long impParFileParentFormCode = Convert.ToInt64(impParent.pImpFilesIdForm);
                                          var impParFlags = (DocFlags)Enum.Parse(typeof(DocFlags), impParent.pImpFlags.ToString());
                                          // A candidate must be a packet main-document form whose
                                          // packet form list for the candidate's period date names
                                          // this appendix's form code.
                                          if (ObjHelper.GetReps.CheckIsDPAPacketForm(impParFileParentFormCode, PacketFormType.Document)) {
                                              DpaPacketInfo dpaPacketInfo = RepManagerObject.GetPacketDPAFormList(impParFileParentFormCode, impParent.pImpFilesPerDate, 
                                                  0, false, false);
                                              if (dpaPacketInfo != null && dpaPacketInfo.Appendixes != null && dpaPacketInfo.Appendixes.Contains(cmpImpFormCode)) { 
                                                  if ((parentSearch == 0 && 
                                                    (IsSubSysDemoMode((long)impParent.pImpFilesOrgCode, impParFileParentFormCode) ||
                                                     ContibutionFunc.IsYrlContribution4(impParFileParentFormCode) ||
                                                     ContibutionFunc.IsYrlContribution5(impParFileParentFormCode) ||
                                                     ContibutionFunc.IsYrlContribution6(impParFileParentFormCode) ||
                                                     ContibutionFunc.IsYrlContribution7(impParFileParentFormCode) ||
                                                     impParent.LinkedFileNames.Contains(impItem.pImpFilesFileName.ToUpper()))) || 
                                                   (parentSearch == 1 && 
                                                    repOrigDpaCD == impParent.pImpRepOrigDpaCD && 
                                                    fIMPHNY != -1 && fIMPHNY == impParent.pImpHNY)) {
                                                        // Flag compatibility check. Demo mode always passes.
                                                        // Otherwise both sides must carry
                                                        // COMMENT_IS_CONTROL, or both must carry
                                                        // COMMENT_IS_SUBCONTROL, or neither may carry either
                                                        // flag. Example: an appendix with CONTROL and a
                                                        // candidate with only SUBCONTROL fails all three
                                                        // tests, so the scan moves on to the next candidate.
                                                        bool formToParentCheckPassed = false;
                                                        if (IsSubSysDemoMode((long)impParent.pImpFilesOrgCode, impParFileParentFormCode)) {
                                                            formToParentCheckPassed = true;
                                                        } else {
                                                            if ((((cmpImpFlags & DocFlags.COMMENT_IS_CONTROL) == DocFlags.COMMENT_IS_CONTROL) && 
                                                                  ((impParFlags & DocFlags.COMMENT_IS_CONTROL) == DocFlags.COMMENT_IS_CONTROL)))
                                                                formToParentCheckPassed = true;
                                                          
                                                            if (!formToParentCheckPassed && 
                                                                (((cmpImpFlags & DocFlags.COMMENT_IS_SUBCONTROL) == DocFlags.COMMENT_IS_SUBCONTROL) &&
                                                                  ((impParFlags & DocFlags.COMMENT_IS_SUBCONTROL) == DocFlags.COMMENT_IS_SUBCONTROL)))
                                                                formToParentCheckPassed = true;

                                                            if (!formToParentCheckPassed && (((cmpImpFlags & (DocFlags.COMMENT_IS_CONTROL | DocFlags.COMMENT_IS_SUBCONTROL)) == 0) && 
                                                                  (impParFlags & (DocFlags.COMMENT_IS_CONTROL | DocFlags.COMMENT_IS_SUBCONTROL)) == 0))
                                                                formToParentCheckPassed = true;
                                                        }
                                                        long impParFileCardCode = Convert.ToInt64(impParent.pImpFilesCardCode);
                                                        // CheckAddDocToPacket must also accept the appendix
                                                        // form for this parent card before SaveDocParent
                                                        // stores the link.
                                                        if (formToParentCheckPassed && ObjHelper.GetReps.CheckAddDocToPacket(impParFileCardCode, cmpImpFormCode)) {
                                                            RepManagerObject.SaveDocParent(docCardCode, impParFileCardCode);
                                                            parentExists = true;
                                                            // Only these Contribution4 table forms are tracked
                                                            // for repeats. Any other appendix form is linked
                                                            // without being recorded.
                                                            if (ContibutionFunc.IsTab5Contribution4(cmpImpFormCode) || ContibutionFunc.IsTab6Contribution4(cmpImpFormCode) ||
                                                                ContibutionFunc.IsTab7Contribution4(cmpImpFormCode) || ContibutionFunc.IsTab8Contribution4(cmpImpFormCode) ||
                                                                ContibutionFunc.IsTab9Contribution4(cmpImpFormCode)) {
                                                                TELDANEX.DocFormType docFormType = new TELDANEX.DocFormType { FormCode = cmpImpFormCode, Form_Type = impItem.pImpFormType };
                                                                if (questDocsOnNaklDocsList.ContainsKey(impParFileCardCode)) {
                                                                    // An entry that exists but holds null gets a new
                                                                    // list, so it is never treated as a duplicate.
                                                                    if (questDocsOnNaklDocsList[impParFileCardCode] == null)
                                                                        questDocsOnNaklDocsList[impParFileCardCode] = new List<TELDANEX.DocFormType> {docFormType};
                                                                    else {
                                                                        // On a repeat, the parent link has already been
                                                                        // saved. The flag is set and the candidate scan
                                                                        // ends, and because parentExists is already true,
                                                                        // the pass loop ends as well.
                                                                        if (questDocsOnNaklDocsList[impParFileCardCode].Contains(docFormType)) {
                                                                            lastDocDuplicate = true;
                                                                            break;
                                                                        }
                                                                        questDocsOnNaklDocsList[impParFileCardCode].Add(docFormType);
                                                                    }
                                                                }
                                                                else
                                                                    questDocsOnNaklDocsList.Add(impParFileCardCode, new List<TELDANEX.DocFormType>
                                                                              {docFormType});
                                                            }
                                                            // Only the first accepted candidate becomes the
                                                            // parent, and the rest of the batch is not examined
                                                            // for this item.
                                                            break;
                                                        }
                                                  }
                                              }
                                          }

                                      }
                                  }

                                  if (parentExists)
                                      break;
                                }

                                if (!parentExists) {
                                    // No parent was found in the batch, so FormPacketsList is
                                    // asked for one. It can set parentCode, mainFormCode and
                                    // packetExists through ref. A false result deletes the
                                    // appendix card and drops it from the success protocol.
                                    if (FormPacketsList.CallFormPacketsList(cmpImpFormCode, impItem.pImpFilesCardCode, (long)impItem.pImpFilesOrgCode, 
                                        impItem.pImpFilesPerDate, (EPeriodType)impItem.pImpFilesPerType, ref parentCode, 
                                        ref mainFormCode, ref packetExists, true, moveType)) {
                                      // A positive parentCode means an existing main document was
                                      // picked. Zero means only a main form was chosen, so a new
                                      // main document is created from the packet info for
                                      // mainFormCode.
                                      if (parentCode > 0) {
                                        RepManagerObject.SaveDocParent(docCardCode, parentCode);
                                      } else {
                                          // If no packet info comes back, the appendix is left
                                          // without a parent and is not deleted.
                                          DpaPacketInfo dpaPacketInfo = RepManagerObject.GetPacketDPAFormList(mainFormCode, impItem.pImpFilesPerDate, 
                                              0, false, false);
                                          if (dpaPacketInfo != null) {
                                              DocCrtParam pcrtParam = new DocCrtParam();
                                              pcrtParam.FormCode = dpaPacketInfo.MainForm;
                                              pcrtParam.PerDate = impItem.pImpFilesPerDate;
                                              pcrtParam.PerType = (EPeriodType) impItem.pImpFilesPerType;
                                              pcrtParam.IDOrg = (long)impItem.pImpFilesOrgCode;
                                              pcrtParam.OrgEDRPOU = impItem.pImpFilesOrgEDRPOU;
                                              pcrtParam.CrtUserId = Client.Globals.UserID;
                                              pcrtParam.MoveType = impItem.pDocMoveType;

                                              // The new main document is opened, saved and closed
                                              // inside the using block, and CopyDocSttAndFlags is
                                              // then called with the appendix and new card codes.
                                              // The link is saved only when CreateDocument
                                              // returned a positive card code.
                                              long newMainParentCardCode = RepManagerObject.CreateDocument(pcrtParam);
                                              if (newMainParentCardCode > 0) {
                                                  using (ZDocumentImplData newMainDataImpl =
                                                      RepManagerObject.OpenDocument(newMainParentCardCode)) {
                                                      newMainDataImpl.SaveDocument(RepManagerObject);
                                                      RepManagerObject.CloseDocument(newMainParentCardCode);
                                                      RepManagerObject.CopyDocSttAndFlags(docCardCode, newMainParentCardCode);
                                                  }

                                                  RepManagerObject.SaveDocParent(docCardCode, newMainParentCardCode);
                                              }

                                          }
                                      }
                                    } else {
                                      // Deletion takes effect even when the protocol is null; the
                                      // protocol is only updated when it was passed in and holds
                                      // this card.
                                      ObjHelper.GetReps.DeleteDocument(docCardCode);
                                      if (dictImpSuccessProtocol != null && dictImpSuccessProtocol.ContainsKey(docCardCode))
                                        dictImpSuccessProtocol.Remove(docCardCode);
                                    }
                                }
                            }
                        }
                    }
                }
                
                // Якщо це демо-режим, то нам необхідно підтягнути e-документи для наших документів
                if (lstImpItems.Count > 0 && IsSubSysDemoMode((long)lstImpItems[0].pImpFilesOrgCode, (long)lstImpItems[0].pImpFilesIdForm)) {
                    // Whether demo mode applies is decided once, from the first item's
                    // organisation and form code, and then holds for every item in the batch.
                    foreach (ZDocImpItem impItem in lstImpItems) {
                        if (impItem.pImpFilesCancelled == DocImpCancelled.NotCancelled) {
                            long docCardCode = Convert.ToInt64(impItem.pImpFilesCardCode);
                            if (docCardCode > 0) {
                                long cmpImpFormCode = Convert.ToInt64(impItem.pImpFilesIdForm);
                                // Signatures are fetched only for packet main documents that
                                // passed the packet-document check.
                                if (ObjHelper.GetReps.CheckIsDPAPacketForm(cmpImpFormCode, PacketFormType.Document) &&
                                    ObjHelper.GetReps.CheckParentIsPacketDoc(docCardCode)) {
                                    // CountFour is the default. CountOne is used only outside
                                    // InZvit for forms of Part1.
                                    WRITE_YOUR_ID printStandart = WRITE_YOUR_ID.CountFour;
                                    if (!Client.Globals.InZvit && ObjHelper.GetReps.GetFormPart(cmpImpFormCode) == (int)ZFormPart.Part1)
                                        printStandart = WRITE_YOUR_ID.CountOne;
                                    
                                    List<ZDocExpItem> docExpItems = null;
                                    // Only an ArgumentException is handled here. Its message goes
                                    // to impResMsg when one is given, and the document is deleted
                                    // and dropped from the protocol. docExpItems then stays null,
                                    // so the signature step is skipped. Any other exception
                                    // propagates to the caller.
                                    try {
                                        docExpItems = ObjHelper.GetReps.ExportToXmlEx(docCardCode, printStandart);
                                    } catch (ArgumentException exc) {
                                        impResMsg?.AppendLine(exc.Message);
                                        ObjHelper.GetReps.DeleteDocument(docCardCode);
                                        if (dictImpSuccessProtocol != null && dictImpSuccessProtocol.ContainsKey(docCardCode))
                                            dictImpSuccessProtocol.Remove(docCardCode);
                                    }

                                    //підтягнути е-документи
                                    if (docExpItems != null && docExpItems.Count > 0) {
                                        // An exported item that arrives with a server stream has
                                        // its body read from the client temp stream, and that
                                        // stream is closed. Every item's FileBody is then written
                                        // as the signature of its card code.
                                        foreach (ZDocExpItem docExpItem in docExpItems) {
                                            if (docExpItem.ServerStream != null) {
                                                Guid streamId = docExpItem.ServerStream.StreamID;
                                                var objClientProgress = MELVILIAEnvironment.GetObject<IProgress>();
                                                docExpItem.FileBody = objClientProgress.ReadTempFileStream(docExpItem.ServerStream.StreamID);
                                                ObjHelper.GetReps.CloseServerStream(docExpItem.ServerStream);
                                            }
                                            ObjHelper.GetReps.UpdateDocSignByCardCode(docExpItem.CardCode, docExpItem.FileBody);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // True only if a repeated Contribution4 appendix was met. A batch that did no packet
            // work returns false.
            return lastDocDuplicate;
        }

        /// <summary>
        /// Collects successful imports whose form id is not positive or is a Nakl form, and which
        /// carry both a contract date and a non-empty contract number. LinkDocsTogether is then
        /// called for the current firm, but only if at least one item qualified. Null items are
        /// skipped.
        /// </summary>
        private static void LinkImportedPrimaryDocs(List<ZDocImpItem> impItems) {
            List<DocLinkItem> lDocLI = new List<DocLinkItem>();
            foreach (ZDocImpItem import in impItems) {
                if (import != null && import.pImpFilesCardCode > 0 && import.pImpFilesCancelled == DocImpCancelled.NotCancelled) {
                    if (!(import.pImpFilesIdForm > 0) || NaklFunction.IsNaklForm((long)import.pImpFilesIdForm)) {
                        if (import.Dog_Date != null && !string.IsNullOrEmpty(import.Dog_Num)) {
                            lDocLI.Add(new DocLinkItem {
                                CardCode = import.pImpFilesCardCode, DogDate = import.Dog_Date, DogNum = import.Dog_Num, DogName = import.Dog_Name
                            });
                        }
                    }
                }
            }
            if (lDocLI.Count > 0) {
                ObjHelper.GetRTFs.LinkDocsTogether(lDocLI, Client.Globals.CurrentFirm);
            }
        }

        /// <summary>
        /// Marks successful imports that have WithKvt for automatic PDF export. The export part is
        /// ERPNM for form code 0 and Nakl forms, GovRequest for government request and answer main
        /// types, and Zvit for everything else. Any exception is logged and stops the remaining
        /// items.
        /// </summary>
        private static void ExportDocsToPdf(List<ZDocImpItem> impResult) {
            IReps reps = ObjHelper.GetReps;
            Dictionary<PdfExportPart, bool> namedDict = new Dictionary<PdfExportPart, bool>();
            try {
                foreach (ZDocImpItem impItem in impResult) {
                    if (impItem != null && impItem.pImpFilesCancelled == DocImpCancelled.NotCancelled && impItem.pImpFilesCardCode > 0 && impItem.WithKvt) {
                        long cardCode = impItem.pImpFilesCardCode;
                        long docFormCode = (long)impItem.pImpFilesIdForm;
                        PdfExportPart erpnPart = PdfExportPart.Zvit;
                        if ((docFormCode == 0) || NaklFunction.IsNaklForm(docFormCode)) {
                            erpnPart = PdfExportPart.ERPNM;
                        } else if (NaklFunction.isRequestGovQryMainTypes(docFormCode) || NaklFunction.IsAnswerGovQryMainTypes(docFormCode)) {
                            erpnPart = PdfExportPart.GovRequest;
                        }
                        // The auto-export setting is cached per part, so CheckAutoExportPDFEnabled
                        // runs at most once per part per call. Example: three Nakl items and one
                        // report item cause two checks.
                        if (!namedDict.TryGetValue(erpnPart, out bool autoExportPdfEnabled)) {
                            autoExportPdfEnabled = reps.CheckAutoExportPDFEnabled(Client.Globals.CurrentFirm, erpnPart);
                            namedDict.Add(erpnPart, autoExportPdfEnabled);
                        }
                        if (autoExportPdfEnabled) {
                            // The save check runs for each item. Denied leaves the flag unset.
                            // NotMadeSt sets the global PDF error state, shows a message and still
                            // marks the document for export. Any other result only marks it.
                            PdfExportChkResult result = reps.CanSaveExportedDocuments(Client.Globals.CurrentFirm);
                            if (result != PdfExportChkResult.Denied && result != PdfExportChkResult.NotMadeSt) {
                                reps.SetPrmAutoExportPDFFlag(cardCode, PdfExportState.NeedExport);
                            } else if (result == PdfExportChkResult.NotMadeSt) {
                                Client.Globals.PdfExportState = PdfExportStatus.Error;
                                Client.Globals.MainWindow.ShowPDFExportStatusMessage(PdfExportErrorKind.NotMadeSt);
                                reps.SetPrmAutoExportPDFFlag(cardCode, PdfExportState.NeedExport);
                            }
                        }
                    }
                }
            } catch (Exception e) {
                Logger.LogException("DocManager.ExportDocsToPdf", e);
            }
        }

        /// <summary>
        /// Inserts a government query row for the current firm with Part1 and the current time for
        /// both dates, carrying the card code and form id. When the insert returns rows, the
        /// accounting request date is updated according to the form character code. The card code
        /// is returned whether or not the insert succeeded.
        /// </summary>
        private static long? InsertGovQryDoc(ZDocImpItem doc_imp_item) {
            long? impItemCardCode = Convert.ToInt64(doc_imp_item.pImpFilesCardCode);
            string impItemCharCode = doc_imp_item.pImpFilesFormCharCode;
            var insertedQryRow = ObjHelper.GetGovQry.InsertQry(
                Convert.ToInt32(Client.Globals.CurrentFirm),
                ZFormPart.Part1,
                DateTime.Now,
                DateTime.Now,
                null,
                null,
                impItemCardCode,
                null,
                (long)doc_imp_item.pImpFilesIdForm);
            if (insertedQryRow != null && insertedQryRow.Rows.Count > 0) {
                if (impItemCardCode.HasValue) {
                    // Only the first matching branch runs: a K1331201 request, then an SMKOR
                    // request, then a code starting with F13206. Any other code leaves the dates
                    // unchanged.
                    if (NaklFunction.isRequestGovQry(GovQryType.K1331201, null, impItemCharCode)) {
                        ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQry(impItemCardCode.Value);
                    } else if (NaklFunction.isRequestGovQry(GovQryType.SMKOR, null, impItemCharCode)) {
                        ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQrySMKOR(impItemCardCode.Value);
                    } else if (impItemCharCode.StartsWith("F13206")) {
                        ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQryFOP(impItemCardCode.Value);
                    }
                }
            }
            return impItemCardCode;
        }

	
        /// <summary>
        /// Looks up a per-user, per-form value in the UserConfig section named after UCDocEdit2.
        /// Example: user 7 and form name F0100 give the key user-cardcode-auto-calc_7_F0100. The
        /// method returns true and the stored text only when that key exists. Any exception is
        /// swallowed, and it returns false with a null value.
        /// </summary>
        private static bool GetConfigUCDocEdit2Value(string vFormName, out string value) {
            value = null;
            try {
                string keyName = "user-cardcode-auto-calc_" + Client.Globals.UserID + "_" + vFormName;
                var cfgUCDocEdit2 = ZvitClientInterface.UserConfig.GetConfig(typeof(UCDocEdit2).Name);
                if (cfgUCDocEdit2.ContainsKey(keyName)) {
                    value = cfgUCDocEdit2[keyName];
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Takes an object so it can serve as a thread start routine, and expects an
        /// ImportThreadParams. The flags choose the path, with IsUniXml checked before
        /// IsRTFXMLViaXSD and plain RTF XML as the fallback. The result is stored in ImpItem. The
        /// inner catch rethrows the innermost exception, so a wrapped DocOperationException still
        /// reaches the outer catch. There the exception is stored in OperationException and ImpItem
        /// becomes null, while every other exception type escapes to the caller.
        /// </summary>
        private static void ImportThread(object p) {
            ImportThreadParams import_params = p as ImportThreadParams;
            try {
                try {
                    if (import_params.IsUniXml) {
                        import_params.ImpItem = import_params.RepsIntf.ImportUNIXMLDoc(import_params.FileName, import_params.FileBody, import_params.FileStreamID, 
                          import_params.IDOrg, import_params.UpdateSysField, import_params.CheckForDuplicate, import_params.NaklImpInfo, 
                          Client.Globals.UserID, import_params.MoveType, import_params.IsBakground, import_params.RecalcNN, 
                          import_params.ImportedDocs, import_params.notreal, import_params.typeImpDup, import_params.IDParent, 
                          Client.Globals.CurrentFirm, import_params.SetNaklInERPN, false, null, import_params.ProgressId, true, import_params.SignedDocBody, 
                          Client.Globals.CurrentFirmEDRPOU);
                    } else if (import_params.IsRTFXMLViaXSD) {
                        import_params.ImpItem = import_params.RepsIntf.ImportRTFXMLViaXSDDoc(import_params.FileName, import_params.FileBody, null, 
                      import_params.IDOrg, Client.Globals.UserID, import_params.MoveType, import_params.IsBakground, Client.Globals.CurrentFirm, import_params.ProgressId, 
                      Client.Globals.CurrentFirmEDRPOU);
                    } else {   // RTFXML
                        // The RTF XML path always ends with a list. With notreal set, the list
                        // stays empty and nothing is imported.
                        import_params.ImpItem = new List<ZDocImpItem>();
                        if (!import_params.notreal) {
                            // In the net realization, a body over 100 MB (104,857,600 bytes) is
                            // not sent as one array. It is written to a client temp file and
                            // imported by stream id, and the finally block deletes the temp file
                            // even when the import throws.
                            if (ResourceLifeTimeManager.IsNetRealization && import_params.FileBody.Length > 100 * 1024 * 1024) {
                                IProgress clientProgress = MELVILIAEnvironment.GetObject<IProgress>();
                                Guid streamId = Guid.NewGuid();
                                clientProgress.CreateTempFile(streamId);
                                try {
                                    int i;
                                    int offsetSize = 10 * 1024 * 1024;
                                    byte[] offsetBuffer = new byte[offsetSize];
                                    // Whole 10 MB chunks are copied while a full chunk still fits.
                                    // Example: for a 25 MB body, chunks are written at 0 and 10
                                    // MB, and the loop stops at 20 MB because 20 is greater than
                                    // 25 minus 10. The last 5 MB are then written by the block
                                    // below. For an exact multiple of 10 MB, i ends equal to the
                                    // length and no remainder is written.
                                    for (i = 0; i <= (import_params.FileBody.Length - offsetSize); i += offsetSize) {
                                        Array.Copy(import_params.FileBody, i, offsetBuffer, 0, offsetSize);
                                        clientProgress.WriteBufferToTempFile(streamId, offsetBuffer);
                                        // Forces a full collection, waits for finalizers and
                                        // collects again after each chunk, before the next copy
                                        // into the reused buffer.
                                        GC.Collect();
                                        GC.WaitForPendingFinalizers();
                                        GC.Collect();
                                    }
                                    if (i < import_params.FileBody.Length) {
                                        offsetBuffer = new byte[import_params.FileBody.Length - i];
                                        Array.Copy(import_params.FileBody, i, offsetBuffer, 0, offsetBuffer.Length);
                                        clientProgress.WriteBufferToTempFile(streamId, offsetBuffer);
                                        //Небольшая очистка, так как этот массив будет еще нужен
                                        GC.Collect();
                                        GC.WaitForPendingFinalizers();
                                        GC.Collect();
                                    }
                                    // The stream-id overload returns one item, which becomes the
                                    // only entry in the list.
                                    import_params.ImpItem.Add(import_params.RepsIntf.ImportXMLDoc(import_params.FileName, streamId, 
                                        import_params.IDOrg, import_params.UpdateSysField, import_params.CheckForDuplicate, import_params.NaklImpInfo, 
                                        Client.Globals.UserID, import_params.MoveType, import_params.IsBakground, import_params.RecalcNN, 
                                        import_params.IDParent, false, true, import_params.SetNaklInERPN, null, true));
                                } finally {
                                    clientProgress.DeleteTempFile(streamId);
                                }
                            } else {
                                // Bodies up to the limit, or any body outside the net realization,
                                // are passed directly as the byte array.
                                import_params.ImpItem.Add(import_params.RepsIntf.ImportXMLDoc(import_params.FileName, import_params.FileBody, 
                                    import_params.IDOrg, import_params.UpdateSysField, import_params.CheckForDuplicate, import_params.NaklImpInfo, 
                                    Client.Globals.UserID, import_params.MoveType, import_params.IsBakground, import_params.RecalcNN, 
                                    import_params.IDParent, false, true, import_params.SetNaklInERPN));
                            }
                        }
                    }

                    // A successful run clears any operation exception left on the shared
                    // parameters from an earlier use.
                    import_params.OperationException = null;
                } catch (Exception exc) {
                    throw exc.GetBaseException();
                }
            } catch (DocOperationException oe) {
                import_params.OperationException = oe;
                import_params.ImpItem = null;
            }
        }

        /// <summary>
        /// Signs a contract-type document in two stages. Except for FJ13920 group templates, it
        /// first builds signer entries from table TAB1 and signs them with
        /// MakeSpecialDPI02001DocSign. It then counts the signing operations in the card journal.
        /// Only when that count equals the expected number of signers, or for FJ13920, does it go
        /// on to the firm's sign queue. Any abort is reported through breakOper.
        /// </summary>
        public static void PrepareSignForDog(ZDocumentImplData FDocData, VisualDocument vDoc, ref bool breakOper,
            SubSystems _SubSystem, DocSigner doc_signer) {
            int valid_Certs = 0;
            int all_Certs = 0;
            bool isDirectorExists = false;
            if (!ZvitInterface.NaklFunction.isFJ13920(FDocData.FTmpl.FTmplData.GRPCODE)) {
                DocJournalDS.CARDJOURNALOPERDataTable certDT = RepManagerObject.GetCardJournalWithoutDataLite(FDocData.FCardCode);
                DataRow[] currDataRows = certDT.Select("", "OPERDATE");
                List<ZvitInterface.DPI02001Vals> doneSigns = new List<DPI02001Vals>();
                bool isJournal = false;
                IDocumentTable dtTAB1 = vDoc.GetTable("TAB1");
                PropertyInfo pinfoA21 = dtTAB1.GetPropertyByName("TAB1_A21");
                // Each TAB1 row with an EDRPOU in TAB1_A2 and a role in TAB1_A4 maps to a level.
                // Печатка установи gives 2, Директор gives 0 and records that a director exists,
                // Бухгалтер gives 1, and Підпис податкових накладних or any other text longer than
                // one character gives 3. A recognised role adds one to all_Certs. A one-character
                // role keeps level 0 without being counted, and a null role skips the row.
                for (int i = 0, iCount = dtTAB1.GetRowCount(); i < iCount; i++) {
                    IDocumentRow tbl_row = dtTAB1.GetRow(i);
                    string edrpou = tbl_row.GetStringValue("TAB1_A2");
                    if (!string.IsNullOrEmpty(edrpou)) {
                        int raiseLevel = 0;
                        var raiseLevelObj = tbl_row.GetValue("TAB1_A4");
                        if (raiseLevelObj != null) {
                            if (string.CompareOrdinal(raiseLevelObj.ToString(), "Печатка установи") == 0) {
                                raiseLevel = 2;
                                all_Certs++;
                            } else if (string.CompareOrdinal(raiseLevelObj.ToString(), "Директор") == 0) {
                                raiseLevel = 0;
                                all_Certs++;
                                isDirectorExists = true;
                            } else if (string.CompareOrdinal(raiseLevelObj.ToString(), "Бухгалтер") == 0) {
                                raiseLevel = 1;
                                all_Certs++;
                            } else if (string.CompareOrdinal(raiseLevelObj.ToString(), "Підпис податкових накладних") == 0) {
                                raiseLevel = 3;
                                all_Certs++;
                            } else if (raiseLevelObj.ToString().Length > 1) {
                                raiseLevel = 3;
                                all_Certs++;
                            }
                            string positionDT = null;
                            if (pinfoA21 != null) {
                                positionDT = tbl_row.GetStringValue(pinfoA21);
                            }
                            //якщо інформацію вже внесено, то переходимо до наступного запису
                            if (!isJournal && currDataRows.Length > i) {
                                DocJournalDS.CARDJOURNALOPERRow row = currDataRows[i] as DocJournalDS.CARDJOURNALOPERRow;
                                if (row != null && !row.IsOPERTYPENull()) {
                                    int sttUnsigned = 0;
                                    switch (raiseLevel) {
                                        case 0: sttUnsigned = 2;
                                            break;
                                        case 1: sttUnsigned = 1;
                                            break;
                                        case 2: sttUnsigned = 3;
                                            break;
                                        case 3: sttUnsigned = 17;
                                            break;

                                    }
                                    if (sttUnsigned == row.OPERTYPE) {
                                        continue;
                                    }
                                    isJournal = true;
                                }
                            }
                            var certReestrDT = ObjHelper.GetCert.GetCertReestr(edrpou.ToString(), Client.Globals.CurrentFirmEDRPOU,
                                raiseLevel, true, CertAppointment.Document);

                            // A signer with no registered document certificate for this firm and
                            // level is taken off the expected count. Otherwise an entry with the
                            // EDRPOU, level and TAB1_A21 position, when that column exists, is
                            // queued for signing.
                            if (certReestrDT == null || certReestrDT.Rows.Count == 0) {
                                all_Certs--;
                            } else {
                                DPI02001Vals dv = new DPI02001Vals(edrpou.ToString(), raiseLevel, positionDT);
                                doneSigns.Add(dv);
                            }
                        }
                    }
                }

                // S1391102 also adds the organisation's own EDRPOU at level 2, with CER_SERIAL as
                // the third value. Here only the first journal row is checked, and isJournal is
                // set when its type is not 3.
                if (FDocData.FTmpl.FTmplData.CHARCODE == "S1391102") {
                    DPI02001Vals dd = null;
                    PropertyInfo pinfoCURR = vDoc.GetPropertyInfoByName("CER_SERIAL");
                    string director = vDoc.GetStringValue("ORG_EDRPOU");
                    if (!string.IsNullOrEmpty(director)) {
                        int raiseLevel = 2;
                        all_Certs++;
                        string positionDT = null;
                        if (pinfoCURR != null) {
                            positionDT = vDoc.GetStringValue(pinfoCURR);
                        }

                        if (!isJournal && currDataRows.Length > 0) {
                            DocJournalDS.CARDJOURNALOPERRow row = currDataRows[0] as DocJournalDS.CARDJOURNALOPERRow;
                            if (row != null && !row.IsOPERTYPENull()) {
                                if (row.OPERTYPE != 3) {
                                    isJournal = true;
                                }
                            }
                        }
                        dd = new DPI02001Vals(director.ToString(), raiseLevel, positionDT);
                        doneSigns.Add(dd);
                    }

                    // Without a director row, the first certificate returned for an unsigned
                    // document is added. If none exists, an error is shown, breakOper is set, and
                    // the method returns before any signing.
                    if (!isDirectorExists) {
                        CertDS.CERTIFDataTable certifforsign =
                            ObjHelper.GetCert.GetCertifForSignInfo(Client.Globals.CurrentFirmEDRPOU,
                                new SignInfo(DocSignState.NoOneSigned), CertAppointment.Document);
                        if (certifforsign.Count > 0) {
                            all_Certs++;
                            dd = new DPI02001Vals(certifforsign[0].DRFO, certifforsign[0].SIGNLEVEL, certifforsign[0].SERIAL);
                            doneSigns.Add(dd);
                        } else {
                            MsgBox.Show(String.Format(DocSigner.errorCertNotExistsInCERTIF, DocSigner.Directors),
                                        MessageBoxIcon.Error);
                            breakOper = true;
                            return;
                        }
                    }
                }
                // The current SIGNNUM is passed on, with 0 used when there is no sign data or its
                // SIGNNUM is null.
                doc_signer.MakeSpecialDPI02001DocSign(doneSigns, FDocData.FDocSignData == null
                                                                        ? 0
                                                                        : FDocData.FDocSignData.IsSIGNNUMNull()
                                                                            ? 0 : FDocData.FDocSignData.SIGNNUM,
                                                      ref breakOper);
                // The journal is re-read after signing. Operation types 17, 1, 2 and 3, the same
                // codes used in the level mapping above, each count as one valid signature.
                // Example: a Director and an Accountant, both with certificates, give all_Certs 2,
                // and journal rows of types 2 and 1 then give valid_Certs 2.
                certDT = RepManagerObject.GetCardJournalWithoutDataLite(FDocData.FCardCode);
                foreach (DocJournalDS.CARDJOURNALOPERRow row in certDT) {
                    if (!row.IsOPERTYPENull()) {
                        if (row.OPERTYPE == 17
                            || row.OPERTYPE == 1
                            || row.OPERTYPE == 2
                            || row.OPERTYPE == 3) {
                            valid_Certs++;
                        }
                    }
                }
            }
            var fj13920 = ZvitInterface.NaklFunction.isFJ13920(FDocData.FTmpl.FTmplData.GRPCODE);
            // For FJ13920 both counters stay 0, so this test passes in either case.
            if (valid_Certs == all_Certs || fj13920) {
                SignInfo[] Signers = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.zvit);
                // For S1391101 and S1391102, the DocFlow queue replaces the zvit queue and no
                // signing happens here. STATE comes from the last queue entry's sign state,
                // SIGNNUM becomes the queue length, and the state is saved.
                if (FDocData.FTmpl.FTmplData.CHARCODE == "S1391101" || FDocData.FTmpl.FTmplData.CHARCODE == "S1391102") {
                    Signers = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.SubSystem_Zvit_DocFlow);
                    
                    if (Signers.Length > 0) {
                        FDocData.FDocSignData.STATE = (int)RDUtils.GetSendSttForSignState(Signers[Signers.Length - 1].SignState);
                        FDocData.FDocSignData.SIGNNUM = Signers.Length;
                        ObjHelper.GetReps.SaveDocSTT(FDocData.FDocSignData.CARDCODE, (int)FDocData.FDocSignData.STATE);
                    }
                } else {
                    // FJ13920 resumes at the stored SIGNNUM, while every other template walks the
                    // whole queue from 0.
                    int signingStartPos = (fj13920 && !FDocData.FDocSignData.IsSIGNNUMNull()) ? FDocData.FDocSignData.SIGNNUM : 0;

                    // Only queue entries in the NoOneSigned or OneSigned state that have signers
                    // are tried.
                    for (int signersCntr = signingStartPos; signersCntr < Signers.Length; signersCntr++) {
                        if (Signers[signersCntr].SignState == DocSignState.NoOneSigned || Signers[signersCntr].SignState == DocSignState.OneSigned) {
                            if (Signers[signersCntr].Signers != null && Signers[signersCntr].Signers.Length > 0) {
                                // On success, templates other than FJ13920 get DontConfirmed and a
                                // SIGNNUM equal to the queue length. FJ13920 gets SignChief after
                                // a NoOneSigned entry or DontConfirmed after a OneSigned entry,
                                // and its SIGNNUM becomes the index plus one so the next call
                                // resumes after it. Example: SIGNNUM 1 with a queue of two starts
                                // at index 1 and ends with SIGNNUM 2.
                                if (doc_signer.MakeDocSign(Signers[signersCntr], true, Signers.Length, false, _SubSystem)) {
                                    if (!fj13920) {
                                        FDocData.FDocSignData.STATE = (decimal)DocState.DontConfirmed;
                                    } else if (Signers[signersCntr].SignState == DocSignState.NoOneSigned) {
                                        FDocData.FDocSignData.STATE = (decimal)DocState.SignChief;
                                    } else if (Signers[signersCntr].SignState == DocSignState.OneSigned) {
                                        FDocData.FDocSignData.STATE = (decimal)DocState.DontConfirmed;
                                    }

                                    FDocData.FDocSignData.SIGNNUM = fj13920 ? signersCntr + 1 : Signers.Length;
                                } else if (Signers[signersCntr].SignState == DocSignState.NoOneSigned || fj13920) {
                                    if (!fj13920) {
                                        FDocData.FDocSignData.STATE = (decimal)DocState.PrepareToRecalc;
                                    }

                                    breakOper = true;
                                    break;
                                }
                            }
                        }
                    }

                    // Saves the signature images collected by doc_signer for the document's card
                    // code.
                    DocSignHelper.SaveSignImages(FDocData.FCardCode, doc_signer.orgCode, doc_signer.DoneSignInfoList);
                }
                // Both branches store the sign data's table in the signing registry.
                RepManagerObject.SaveDocInSigningReestr((FDocData.FDocSignData).Table as RepDS.DOCSIGNDataTable);
            }
        }

        /// <summary>
        /// Imports a UNI XML archive from a client temp stream for the current firm, with the move
        /// type Move and no duplicate check. Any failure is logged and gives an empty list, and a
        /// DocOperationException gives null from ImportThread.
        /// </summary>
        public static List<ZDocImpItem> ImportDocumentFromArchive(string filename, Guid fileStreamId) {
            List<ZDocImpItem> zDocImpItems = new List<ZDocImpItem>();
            try {
                List<string> importedDocs = new List<string>();
                MELVILIAEnvironment.GetObject<IProgress>();
                IProgress objClientProgress = MELVILIAEnvironment.GetObject<IProgress>();
                ImportThreadParams import_params = new ImportThreadParams();
                import_params.FileName = filename;
                // The whole archive is read from the temp stream into memory, so the UNI XML
                // import receives bytes and no stream id.
                import_params.FileBody = objClientProgress.ReadTempFileStream(fileStreamId);
                import_params.UpdateSysField = false;
                import_params.CheckForDuplicate = false;
                import_params.IsUniXml = true;
                import_params.RepsIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                import_params.MoveType = DocMoveType.Move;
                import_params.IDOrg = Client.Globals.CurrentFirm;
                import_params.IsBakground = false;
                import_params.RecalcNN = false;
                import_params.RecalcNN = false;
                import_params.SetNaklInERPN = false;
                import_params.ImportedDocs = importedDocs;
                import_params.notreal = false;
                import_params.typeImpDup = TypeImpDup.MoveToServer;
                // Runs on the calling thread. Exceptions other than DocOperationException come
                // back out of ImportThread and are caught below, leaving the empty list created
                // above.
                ImportThread(import_params);
                zDocImpItems = import_params.ImpItem;
            } catch (Exception e) {
                Logger.LogException("DocManager.ImportDocumentFromArchive", e);
            }
            return zDocImpItems;
        }
    }
}
