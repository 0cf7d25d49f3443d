using System;
using System.Collections.Generic;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Doc
{
    // The signing of a list of documents, which the sending and the registers call, and the FSS appendix check of the
    // sending; the first commit lacks them.
    public static partial class DocManager
    {
        /// <summary>
        /// The document's signed data as it goes to its receiver (the send to the state register, the export to a
        /// file): the signing register row's signed file, read from the server when the row was loaded without it
        /// (the registers whose signed data is loaded lazily). Null when the document holds no signed data; the
        /// user is told so when <paramref name="showMessages"/> (the export asks; the send reports it in its protocol).
        /// </summary>
        private static byte[] PrepareNativeSignedDoc(ZDocumentImplData doc, string fileName, SubSystems subSys, bool showMessages)
        {
            byte[] data = null;
            if (doc.FDocSignData != null)
            {
                if (!doc.FDocSignData.IsSIGNFILENull() && doc.FDocSignData.SIGNFILE.Length > 0)
                    data = doc.FDocSignData.SIGNFILE;
                else
                    data = RepManagerObject.GetDocumentSigningBlob(doc.FCardCode);
            }
            if ((data == null || data.Length == 0) && showMessages)
                MsgBox.Show("Документ " + fileName + " не містить підписаних даних", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return data == null || data.Length == 0 ? null : data;
        }

        /// <summary>An FSS appendix form that is not sent on its own (by the document's form, as the editors ask NaklFunction).</summary>
        private static bool IsFssDodFormNoSend(ZDocumentImplData doc)
        {
            return NaklFunction.IsFssDodFormNoSend(doc.FTmpl.FTmplData.CHARCODE);
        }

        /// <summary>
        /// Puts each document into the signing register (its entry kept, or made from its export) and keeps the
        /// register's row in the document's FDocSignData; true when every document has its row.
        /// </summary>
        public static bool SetDocToSignReestr(List<ZDocumentImplData> docs, SubSystems subSystem)
        {
            bool all = true;
            foreach (ZDocumentImplData doc in docs)
            {
                RepDS.DOCSIGNDataTable dt = DocOperations.PrepareForSignData(doc.FCardCode, subSystem);
                doc.FDocSignData = dt != null && dt.Count > 0 ? dt[0] : null;
                all &= doc.FDocSignData != null;
            }
            return all;
        }

        /// <summary>
        /// Signs the documents as one packet (one choice of keys for each signing role) in one crypto session;
        /// with <paramref name="skipSignedDocs"/> the documents already signed in full are left as they are.
        /// False when a document cannot be put into the signing register or the signing stops.
        /// </summary>
        public static bool SignDocumentList(List<ZDocumentImplData> docs, bool skipSignedDocs, bool isBackground, Guid? transId, SubSystems subSystem)
        {
            RepDS.DOCSIGNDataTable itemsToSign = new RepDS.DOCSIGNDataTable();
            ZFormPartSubSys subSystemType = default(ZFormPartSubSys);
            foreach (ZDocumentImplData doc in docs)
            {
                if (skipSignedDocs && doc.FDocSendStt == DocSendStt.Signed)
                    continue;
                SetDocToSignReestr(new List<ZDocumentImplData> { doc }, subSystem);
                if (doc.FDocSignData == null)
                {
                    if (!isBackground)
                        MsgBox.Show(string.Format("Документ {0} не вдалося підготувати до підпису.", doc.FDocumentName));
                    return false;
                }
                itemsToSign.ImportRow(doc.FDocSignData);
                subSystemType = doc.SubSystemType;
            }
            if (itemsToSign.Count == 0)
                return true;
            Guid? ownTrans = transId == null ? DocSigner.BeginCryptoTrans() : null;
            try
            {
                return DocSigner.MakePackDocsSign(itemsToSign, subSystemType, subSystem, transId ?? ownTrans);
            }
            finally
            {
                if (ownTrans != null)
                    DocSigner.EndCryptoTrans(ownTrans);
            }
        }

        /// <summary>The signing of <see cref="SignDocumentList(List{ZDocumentImplData}, bool, bool, Guid?, SubSystems)"/> for cards given by their codes.</summary>
        public static bool SignDocumentList(List<long> cardCodes, bool skipSignedDocs, SubSystems subSystem)
        {
            List<ZDocumentImplData> docs = new List<ZDocumentImplData>();
            try
            {
                foreach (long cardCode in cardCodes)
                    docs.Add(RepManagerObject.OpenDocumentWithoutData(cardCode, true));
                return SignDocumentList(docs, skipSignedDocs, false, null, subSystem);
            }
            finally
            {
                foreach (ZDocumentImplData doc in docs)
                    RepManagerObject.CloseDocument(doc.FCardCode);
            }
        }

        /// <summary>
        /// Opens a document made apart from any register (FormBuyToken's invoice, demand and contract for the tokens) in
        /// the documents' subsystem.
        /// </summary>
        public static IUCDocEdit OpenDocView(ZDocumentImplData Doc)
        {
            return OpenDocView(Doc, SubSystems.ZVIT);
        }
    

        /// <summary>
        /// The export of the documents that go to the state (or of the form alone): each document's XML
        /// (DocOperations.ExportToXml) with its signed native data and its state signature (AddNativeSigns) and its
        /// receipts (AddNativeKvt) added to its card, saved to the folder the user picks (remembered as the export
        /// folder); the saved paths go to the map, the protocol of the saves is shown.
        /// </summary>
        private static void SaveCryptedDocGov(List<ZDocumentImplData> docs, ZvitData.MailAddrBookDS.ADDRBOOKRow addrRow,
            ref Dictionary<long, string> FullPathFileNameByCardCode, SignerChecker signerChecker, SubSystems subSys)
        {
            Dictionary<string, string> confSett = UserConfig.GetConfig(nameof(DocManager));
            using System.Windows.Forms.FolderBrowserDialog fb = new();
            fb.SelectedPath = confSett.ContainsKey(SETK_EXPORTDIR) && System.IO.Directory.Exists(confSett[SETK_EXPORTDIR])
                ? confSett[SETK_EXPORTDIR] : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (fb.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            IReps reps = ObjHelper.GetReps;
            System.Text.StringBuilder protocol = new();
            foreach (ZDocumentImplData docData in docs)
            {
                foreach (ZDocExpItem exp in DocOperations.ExportToXml(docData.FCardCode))
                {
                    System.Xml.XmlDocument outDoc = new();
                    using (System.IO.MemoryStream ms = new(exp.FileBody))
                        outDoc.Load(ms);
                    string govFName = docData.FDocSignData == null || docData.FDocSignData.IsGOVFILENMNull() ? exp.FileName : docData.FDocSignData.GOVFILENM;
                    AddNativeSigns(outDoc, docData, exp.FileName, govFName, reps);
                    AddNativeKvt(outDoc, docData, exp.FileName, govFName, reps);
                    string path = System.IO.Path.Combine(fb.SelectedPath, exp.FileName);
                    using (System.IO.MemoryStream outMs = new())
                    {
                        outDoc.Save(outMs);
                        protocol.AppendLine(SaveCryptedDocToFileSystem(path, outMs.ToArray()));
                    }
                    FullPathFileNameByCardCode[docData.FCardCode] = path;
                }
            }
            confSett[SETK_EXPORTDIR] = fb.SelectedPath;
            UserConfig.SaveConfig(nameof(DocManager), confSett);
            if (protocol.Length > 0)
                _ = ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Today.Year, protocol.ToString(),
                    ZvitInterface.Doc.DocEdit.SaveCryptedDoc, $"SaveCryprDocProtocol[{DateTime.Now:dd.MM.yyyy HH-mm}]");
        }
    }
}
