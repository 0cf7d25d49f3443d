/*
 * Imports a document received from another system, given either as plain UniXml or as an EDI
 * package that wraps the XML together with a KVT, action lists, a processing log, appendixes and
 * signature images. Import is the entry point: it unpacks ZIP buffers, gives a supplied KVT
 * package priority, and otherwise sends the data to ImportFromEDIMessage or ImportFromXml.
 * ImportFromEDIMessage unwraps the signed block with DocOpParser.ParseOpBlock, builds Doc through
 * ImportFromXml, then adds signer certificates, KVT status, the RTF template, CanAcceptDoc and
 * default reply actions. LoadVisualDoc runs last because it reads Doc, RtfTmpl, Signers and
 * FinalDocState. All results live in instance properties, and the static FromFile, FromStream and
 * FromBytes helpers each create a fresh instance per call.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using static ZvitData.RTFTmplDS;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using ZvitInterface.MessageParsingData;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitShared.EDI;
using ZvitShared.MessageParsing;

namespace ZvitShared.Mechanics
{
    //========================================================================================================================
    /// <summary>
    /// Вивантаження UniXml-документа сторонньої системи для імпорту у поточну систему
    /// </summary>
    public class DocHrefImport
    {
        /// <summary>
        /// Дата для перерахування Дата-час
        /// </summary>
        private const double DateOLEConst = 8707;

        /// <summary>
        /// Tried in this order by ConvertValueWithSpecFormat for timestamp, datetime and time
        /// values that contain a dot. The loop stops at the first format that matches exactly. If
        /// no format matches, the result is DateTime.MinValue rather than null.
        /// </summary>
        private static readonly string[] DATE_FORMATS = new[] { "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yyyy", "dd.MM.yyyy H:mm:ss" };
        /// <summary>
        /// Документ UniXml
        /// </summary>
        public DocHrefDoc Doc { get; private set; }

        /// <summary>
        /// Для звіта з Д+КВТ - КВТ
        /// </summary>
        public byte[] DocKvt { get; set; }

        /// <summary>
        /// Документ у візуальному представленні
        /// </summary>
        public byte[] VisualDoc { get; private set; }

        /// <summary>
        /// RTF-шаблон документу
        /// </summary>
        public RTFDocument RtfTmpl { get; private set; }

        /// <summary>
        /// Список сертифікатів ЕЦП - підписантів документу
        /// </summary>
        public List<DocHrefSignIfo> Signers { get; private set; }

        /// <summary>
        /// Список дій з документом, що належать до поточного контрагента (автоекпедування, перевідправка і т.д.)
        /// </summary>
        public DocHrefActions Actions { get; private set; }

        /// <summary>
        /// Лог з журналом обробки документу
        /// </summary>
        public DocHrefProto DocHrefProto { get; private set; }

        /// <summary>
        /// Позиція документа у маршруті його проходження
        /// </summary>
        public int Position { get; set; } = 0;

        /// <summary>
        /// Бінарні дані, що ми прийняли: XML документ, може містити декілька xml документів, як в пачці
        /// </summary>
        /// <remarks>Сюдо пишемо ті самі дані, що імпортували в XML</remarks>
        public byte[] Text { get; set; }
        /// <summary>
        /// Визначає ОСТаннього статусу документа
        /// </summary>
        public DocSendStt FinalDocState { get; private set; } = DocSendStt.F_RECEIVED;
        #region Import main methods
        /// <summary>
        /// Імпорт UniXml-документа сторорнньої системи для імпорту у поточну систему
        /// </summary>
        /// <param name="uniXmlData">BASE64-дані UniXml документа</param>
        /// <param name="mhdr">Для UniXML може прийти EDI-повідомлення з КВТ</param>
        public void Import(byte[] uniXmlData, ZvitInterface.Mail.MailHeader mhdr, TTransHd? sdohdr, byte[] uniXmlDataKvt, ZvitInterface.Mail.MailHeader mhdrKvt, TTransHd? sdohdrKvt)
        {
            // The same EDIMessage object first parses the KVT package and later the main data. It
            // is recreated in the catch block so that a half-parsed KVT package does not leak into
            // the fallback parse.
            ZvitShared.EDI.EDIMessage kvtEDIMsg = new ZvitShared.EDI.EDIMessage();
            int res;

            // Resets the status on every call so a reused instance does not carry the previous
            // import's state. Later steps may raise it from the KVT status or the send class.
            FinalDocState = DocSendStt.F_RECEIVED;
            // The header position is zero-based and is shifted to one-based here. When the header
            // is missing or not an integer, TryParse leaves res at 0, so Position becomes 0, not
            // 1. For example, H_POSITION "2" gives Position 3, and no mail header gives Position
            // 0.
            if (int.TryParse(mhdr?.GetValue(MailHeader.HeaderKeys.H_POSITION), out res)) res++; // Значення позиції переходимо з нуля на 1
            Position = res;

            // The KVT path is tried only when KVT bytes are supplied. If they parse as an EDI
            // package, that import replaces the ordinary import of uniXmlData and the method
            // returns early. From the main data, only signature images are merged.
            if (uniXmlDataKvt is not null)
            {
                // Both ZIP-packed and unpacked buffers are accepted. A ZIP buffer is replaced by
                // its unpacked content before EDI parsing.
                if (UniCryptWrapper.Buffer_GetType(uniXmlDataKvt) == ZvitInterface.UniCrypt.VALRERELBuffType.ZIP)
                {
                    DocOpParser.UnpackBlock(uniXmlDataKvt, out byte[] unpackedData);
                    uniXmlDataKvt = unpackedData;
                }

                // Any exception on the KVT path drops the partial result (see the catch below),
                // and control falls through to the ordinary import of uniXmlData.
                try
                {
                    //двічі в'їхати в документ не вдасться, бо з КВТ в Рпл одразу ж прилетить іпорт документа
                    if (kvtEDIMsg.FromBlock(uniXmlDataKvt))
                    {
                        // Builds Doc, Signers, Actions and the template from the XML nested inside
                        // the KVT package, using the KVT's own mail and transport headers.
                        this.ImportFromEDIMessage(kvtEDIMsg, mhdrKvt, sdohdrKvt);
                        if (Doc.IsMultiside)
                        {
                            // For multi-side documents the position comes from the KVT header and
                            // is used as is, without the +1 shift applied to the main header
                            // above. A missing or non-numeric value gives 0.
                            if (!int.TryParse(mhdrKvt.GetValue(MailHeader.HeaderKeys.H_POSITION), out res)) res = 0;
                            Position = res;
                        }

                        // A status decoded from the KVT reply itself (set by ImportFromEDIMessage
                        // through IsForSignKvt) takes priority over any send class in the KVT mail
                        // header.
                        if (Doc.DocKvt is not null && Doc.DocKvtStatus is not null) 
                            FinalDocState = Doc.DocKvtStatus.Value;
                        else if (mhdrKvt is not null && int.TryParse(mhdrKvt.GetValue(MailHeader.HeaderKeys.H_SENDCLASS), out int sendClass))
                        {
                            // For multi-side documents, reject and accept (send classes 1 and 2)
                            // count only once Position has reached the number of route entries.
                            // Before that, only 100 and 5 change the state. For example, with a
                            // 3-entry route, Position 3 and send class 2 give I_MINCH_ACCEPTED,
                            // while Position 1 and send class 2 leave F_RECEIVED.
                            if (Doc.IsMultiside)
                            {
                                // A missing route table counts as 0 entries, so any Position
                                // passes this test.
                                if (Position >= (Doc.DocRouteTable?.Count ?? 0))
                                {
                                    if (sendClass == 1) FinalDocState = DocSendStt.REJECT;
                                    else if (sendClass == 2) FinalDocState = DocSendStt.I_MINCH_ACCEPTED;
                                }
                                else if (sendClass == 100) FinalDocState = DocSendStt.I_ReciverStarted;
                                else if (sendClass == 5) FinalDocState = DocSendStt.I_ConfirmedByReceiver;
                            }
                            else
                            {
                                // Single-side mapping of send class to state. Values other than 1,
                                // 2, 3, 5 and 100 leave FinalDocState at F_RECEIVED.
                                if (sendClass == 1) FinalDocState = DocSendStt.REJECT;
                                else if (sendClass == 2) FinalDocState = DocSendStt.I_MINCH_ACCEPTED;
                                else if (sendClass == 3) FinalDocState = DocSendStt.R_KVT901_WAIT;
                                else if (sendClass == 100) FinalDocState = DocSendStt.I_ReciverStarted;
                                else if (sendClass == 5) FinalDocState = DocSendStt.I_ConfirmedByReceiver;
                            }
                        }

                        // The main data is unpacked here only so that its signature images can be
                        // merged into the Doc already built from the KVT package.
                        if (UniCryptWrapper.Buffer_GetType(uniXmlData) == ZvitInterface.UniCrypt.VALRERELBuffType.ZIP)
                        {
                            DocOpParser.UnpackBlock(uniXmlData, out byte[] unpackedData);
                            uniXmlData = unpackedData;
                        }

                        // Only DOC_SIGN_IMAGE items are taken from the main data. Its XML is not
                        // imported again, and images already present from the KVT package are kept
                        // when they clash.
                        if (kvtEDIMsg.FromBlock(uniXmlData))
                            this.ImportSignImagesFromEDIMessage(kvtEDIMsg);

                        // The visual form is built after FinalDocState is final, because the state
                        // is passed to the PDF export.
                        this.LoadVisualDoc();
                        return;
                    }
                }
                catch
                {
                    // Discards everything the failed KVT attempt produced, so the code below
                    // starts from an empty parser and no Doc.
                    kvtEDIMsg = new ZvitShared.EDI.EDIMessage();
                    this.Doc = null;
                }
            }

            // Ordinary path, used when there is no KVT or it could not be imported. It repeats the
            // ZIP check for the main data.
            if (UniCryptWrapper.Buffer_GetType(uniXmlData) == ZvitInterface.UniCrypt.VALRERELBuffType.ZIP)
            {
                DocOpParser.UnpackBlock(uniXmlData, out byte[] unpackedData);
                uniXmlData = unpackedData;
            }
            // Data that parses as an EDI package goes through the package import. Anything else is
            // treated as raw UniXml and loaded as XML, which throws if it is not well-formed.
            if (kvtEDIMsg.FromBlock(uniXmlData))
                this.ImportFromEDIMessage(kvtEDIMsg, mhdr, sdohdr);
            else
                this.ImportFromXml(uniXmlData, mhdr, sdohdr);

            // Both import methods either set Doc or throw, so Doc is non-null here. Only a KVT
            // status recognised by IsForSignKvt (A, R or REVOKED) overrides F_RECEIVED on this
            // path.
            if (Doc.DocKvt is not null && Doc.DocKvtStatus is not null) 
                FinalDocState = Doc.DocKvtStatus.Value;

            this.LoadVisualDoc();
        }

        /// <summary>
        /// Завантаження UniXML-документу з файлу
        /// </summary>
        /// <param name="fileName">Шлях до файлу</param>
        /// <returns>Документ, що завантажили</returns>
        public static DocHrefDoc FromFile(string fileName)
        {
            // The using block closes the file after FromStream returns or throws.
            using (FileStream fs = File.OpenRead(fileName))
            {
                return FromStream(fs);
            }
        }

        /// <summary>
        /// Завантаження UniXML-документу з потоку вводу
        /// </summary>
        /// <param name="uniXmlStream">Потік уводу, з якого завантажується документ</param>
        /// <returns>Документ, що завантажили</returns>
        public static DocHrefDoc FromStream(Stream uniXmlStream)
        {
            DocHrefImport imp = new DocHrefImport();

            // Reads from the stream's current position to its end. The stream therefore must
            // support Length and Position.
            byte[] buf = new byte[uniXmlStream.Length - uniXmlStream.Position];
            uniXmlStream.Read(buf, 0, buf.Length);
            // Without headers or a KVT, Position stays 0 and only the main data is imported.
            imp.Import(buf, null, null, null, null, null);
            return imp.Doc;
        }

        /// <summary>
        /// Завантаження UniXML-документу з масиву байтів
        /// </summary>
        /// <param name="uniXmlData">Дані документа</param>
        /// <param name="mhdr">Заголовок повідомлення</param>
        /// <param name="sdohdr">Транспортний заголовок</param>
        /// <returns>Документ, що завантажили</returns>
        public static DocHrefDoc FromBytes(byte[] uniXmlData, MailHeader mhdr, TTransHd? sdohdr)
        {
            // A fresh instance per call, so no state from an earlier import reaches the returned
            // Doc.
            DocHrefImport imp = new DocHrefImport();
            imp.Import(uniXmlData, mhdr, sdohdr, null, null, null);
            return imp.Doc;
        }

        /// <summary>
        /// Розбір xml-документа, що отримали
        /// </summary>
        public void ImportFromXml(byte[] uniXmlData, MailHeader mhdr, TTransHd? sdohdr)
        {
            // Cleared first, so if any step below throws, Doc stays null instead of holding the
            // previous document.
            Doc = null;
            XmlDocument origDoc = new XmlDocument();
            using (MemoryStream ms = new MemoryStream(uniXmlData))
            {
                // XmlDocument.Load reads the encoding from the XML declaration or byte-order mark
                // of the bytes.
                origDoc.Load(ms);
            }
            //загальні комірки UniXml
            XmlNode orgNode = origDoc.SelectSingleNode("/ZVIT/ORG");
            // The required structure is ZVIT/ORG/CARD with FIELDS and DOCUMENT children. Each
            // missing element stops the import with an ArgumentException naming it.
            if (orgNode == null)
            {
                throw new ArgumentException("Відсутній елемент /ZVIT/ORG");
            }
            XmlNode cardNode = orgNode.SelectSingleNode("CARD");
            if (cardNode == null)
            {
                throw new ArgumentException("Відсутній елемент CARD");
            }
            XmlNode fieldsNode = cardNode.SelectSingleNode("FIELDS");
            if (fieldsNode == null)
            {
                throw new ArgumentException("Відсутній елемент FIELDS");
            }
            XmlNode docNode = cardNode.SelectSingleNode("DOCUMENT");
            if (docNode == null)
            {
                throw new ArgumentException("Відсутній елемент DOCUMENT");
            }
            // The DocHrefDoc is filled completely and only then assigned to Doc. An exception in
            // any Load step leaves Doc null.
            DocHrefDoc doc = new DocHrefDoc();
            // Order matters: LoadDocFields sets Charcode, TmplId and the route table, which later
            // steps use. LoadSendStt sets CanAcceptDoc from the DOCKVT status, and
            // ImportFromEDIMessage may overwrite it afterwards.
            this.LoadDocFields(doc, fieldsNode, docNode);
            this.LoadSendStt(doc, cardNode);
            this.LoadDocSign(doc, cardNode, mhdr, sdohdr);
            this.LoadAppendixes(doc, cardNode);
            this.Doc = doc;
            // On the EDI path these are the unwrapped XML bytes produced by ParseOpBlock, not the
            // original package.
            this.Text = uniXmlData;
        }

        /// <summary>
        /// Розбір EDI-документа (пакету), що отримали
        /// </summary>
        /// <param name="emsg">Розібраний на рівні EDI документ</param>
        public void ImportFromEDIMessage(EDIMessage emsg, MailHeader mhdr, TTransHd? sdohdr)
        {
            // One structure is reused for every signer; UCL_Cert_GetExtStructB refills it through
            // ref on each pass.
            UAExtCertInfo info = default;
            if (emsg.MessageRoot == null || emsg.MessageRoot.NestedItems == null || emsg.MessageRoot.NestedItems.Count == 0) throw new ArgumentException("Відсутній кореневий елемент");
            EDIMessage.MsgItem xmlItem = null;
            byte[] xmlData = null;
            // Scans top-level items and stops at the first item of type MIVENO_XML, MIVENO_KVT,
            // ACTIONS or PROTO; other types are skipped. The item found becomes xmlItem, whose
            // nested items later supply appendixes and images.
            foreach (EDIMessage.MsgItem edituem in emsg.MessageRoot.NestedItems)
            {
                // A plain document package: its body is the signed XML block.
                if (edituem.Type == EDIMessage.MsgItemType.MIVENO_XML)
                {
                    xmlItem = edituem;
                    xmlData = xmlItem.Body;
                    break;
                }
                else if (edituem.Type == EDIMessage.MsgItemType.MIVENO_KVT)
                {
                    // A KVT package: its own body is kept as DocKvt, and the document XML comes
                    // from its nested items. If several nested items provide XML, the last one
                    // wins, and a nested ACTIONS item may replace both the XML and the KVT.
                    xmlItem = edituem;
                    DocKvt = xmlItem.Body;
                    if (xmlItem.NestedItems == null) break;
                    foreach (EDIMessage.MsgItem edixml in xmlItem.NestedItems)
                    {
                        if (edixml.Type == EDIMessage.MsgItemType.MIVENO_XML)
                        {
                            xmlData = edixml.Body;
                        }
                        else if (edixml.Type == EDIMessage.MsgItemType.ACTIONS)
                        {
                            this.ImportActionsNode(edixml, out var newDocBody, out byte[] newKvt);
                            if (newDocBody is not null) xmlData = newDocBody;
                            if (newKvt is not null) DocKvt = newKvt;
                        }
                        else if (edixml.Type == EDIMessage.MsgItemType.PROTO)
                        {
                            this.ImportProtoNode(edixml);
                        }
                    }
                    break;
                }
                else if (edituem.Type == EDIMessage.MsgItemType.ACTIONS)
                {
                    // An action list at the top level: the document body and the KVT come from the
                    // action item's nested items, through ImportActionsNode.
                    xmlItem = edituem;
                    this.ImportActionsNode(xmlItem, out var newDocBody, out byte[] newKvt);
                    if (newDocBody is not null) xmlData = newDocBody;
                    if (newKvt == null) break;
                    DocKvt = newKvt;
                    break;
                }
                else if (edituem.Type == EDIMessage.MsgItemType.PROTO)
                {
                    // A log at the top level carries no document body, so xmlData stays null on
                    // this branch and the check below throws.
                    xmlItem = edituem;
                    this.ImportProtoNode(xmlItem);
                    break;
                }
            }
            // Without an XML body there is nothing to build Doc from, so the import stops here.
            if (xmlData == null || xmlItem == null)
                throw new ArgumentException("Відсутній елемент " + EDIMessage.MsgItemType.MIVENO_XML.ToString());

            // Unwraps the signed block into the UniXml bytes. It also returns parseResult, which
            // carries the signers, timestamps and OCSP answers used further down.
            byte[] uniXmlData = DocOpParser.ParseOpBlock( xmlData, false, new SignCheckParams(), -1L, out OpInfo parseResult, false);
            if (uniXmlData == null || uniXmlData.Length==0)
                throw new ArgumentException("Помилка розбору блоку " + EDIMessage.MsgItemType.MIVENO_XML.ToString());
            // ImportFromXml fills Doc from the XML and clears DocSignFileName and DocSignData when
            // the XML has no DOCKVT/DOCSIGN. The lines below overwrite both with values from the
            // package.
            this.ImportFromXml(uniXmlData, mhdr, sdohdr);

            // The file name comes from the mail header first and then the transport header. The
            // signed data is the whole signed XML block taken from the package.
            Doc.DocSignFileName = null;
            if (mhdr != null) Doc.DocSignFileName = mhdr.GetValue(MailHeader.HeaderKeys.H_XML_NAME, null);
            if (string.IsNullOrEmpty(Doc.DocSignFileName) && sdohdr != null) Doc.DocSignFileName = sdohdr.Value.FILENAME;
            Doc.DocSignData = xmlData;

            //сам пакет з ЕДІ як документ КВТ
            byte[] emsgData = DocKvt;
            // DocKvt moves into Doc only when it decodes as a reply with status A, R or REVOKED.
            // For status D, IsForSignKvt returns false, so DocKvt stays on this object and Doc
            // gets no KVT fields.
            if (IsForSignKvt( emsgData, out string kvtText, out DocSendStt? kvtStatus))
            {
                Doc.DocKvt = DocKvt;
                Doc.DocKvtText = kvtText;
                Doc.DocKvtStatus = kvtStatus;
                DocKvt = null;
            }

            // Appendixes and images come from the nested items of the item chosen in the scan
            // above. When that item has nested items, both lists are replaced, even with empty
            // lists, overriding appendixes loaded from the XML.
            if (xmlItem.NestedItems != null)
            {
                List<DocHrefDocAppendix> appendixes = new List<DocHrefDocAppendix>();
                List<SignImageInfo> sigImgLst = new List<SignImageInfo>();
                foreach (EDIMessage.MsgItem edixml in xmlItem.NestedItems)
                {
                    if (edixml.Type == EDIMessage.MsgItemType.DOC_IMAGE || edixml.Type == EDIMessage.MsgItemType.DOC_ATTACHMENT)
                    {
                        DocHrefDocAppendix apdx = new DocHrefDocAppendix();
                        // FILENAME is optional; without it the appendix keeps no file name.
                        if(edixml.HeaderItems.TryGetValue("FILENAME",out string apdxFileName))
                        {
                            apdx.FileName = apdxFileName;
                        }
                        apdx.IsDocVisual = edixml.Type == EDIMessage.MsgItemType.DOC_IMAGE;
                        apdx.Value = edixml.Body;
                        appendixes.Add(apdx);
                    }
                    else if (edixml.Type == EDIMessage.MsgItemType.DOC_SIGN_IMAGE)
                    {
                        // SIGNSTATE is read through the indexer and converted to an integer.
                        // Unlike the optional keys below, a missing or non-numeric value throws
                        // and aborts the import.
                        DocSignState signState = (DocSignState)Convert.ToInt32(edixml.HeaderItems["SIGNSTATE"]);
                        string drfo;
                        edixml.HeaderItems.TryGetValue("DRFO", out drfo);
                        string name;
                        edixml.HeaderItems.TryGetValue("SIGNERNAME", out name);
                        string posName;
                        edixml.HeaderItems.TryGetValue("SIGNERPOSNAME", out posName);
                        sigImgLst.Add(new SignImageInfo()
                        {
                            Data = edixml.Body,
                            Drfo = drfo,
                            PosName = posName,
                            SignState = signState,
                            Name = name
                        });
                    }
                }
                Doc.Appendixes = appendixes;
                Doc.Images = sigImgLst;
            }

            //Декодуємо дані ЕЦП
            List<DocHrefSignIfo> signers = new List<DocHrefSignIfo>();
            // Signer, timestamp and OCSP lists are matched by index. Signer i takes timestamp i
            // and OCSP answer i only when those lists are long enough.
            if (parseResult != null && parseResult.Signers != null)
            {
                for (int i = 0; i < parseResult.Signers.Count; i++)
                {
                    // Fills info from the signer's certificate, and the signer record then stores
                    // it.
                    UniCryptWrapper.UCL_Cert_GetExtStructB(parseResult.Signers[i].Cert, ref info);
                    DocHrefSignIfo signer = new DocHrefSignIfo()
                    {
                        Title = parseResult.Signers[i].Title,
                        Cert = parseResult.Signers[i].Cert,
                        CertInfo = info,
                    };
                    // A timestamp equal to DateTime.MinValue counts as absent. In that case
                    // TSPStatus and TSPTime keep whatever defaults DocHrefSignIfo gives them.
                    if (parseResult.TimeStamps != null && parseResult.TimeStamps.Count > i 
                        && parseResult.TimeStamps[i] != DateTime.MinValue)
                    {
                        signer.TSPStatus = 0;
                        signer.TSPTime = parseResult.TimeStamps[i];
                    }
                    if (parseResult.OCSP != null && parseResult.OCSP.Count > i)
                    {
                        UAOCSPCertInfo cert = parseResult.OCSP[i];
                        signer.OCSPStatus = cert.certStatus;
                        // The revocation time is kept only for status 1. Every other status stores
                        // DateTime.MinValue.
                        if (cert.certStatus == 1) // Відкликаний
                            signer.OCSPRevokeTime = cert.GetRevocationDate;
                        else
                            signer.OCSPRevokeTime = DateTime.MinValue;
                    }
                    signers.Add(signer);
                }
            }

            //3. Розт'аж шаблонів
            Signers = signers;
            int position;
            // Unlike Import, this reads the header position without the +1 shift. It drives the
            // route decisions below. For example, with H_POSITION "1" and a 3-entry route,
            // CanAcceptDoc becomes true and a reply is added only for route index 2.
            if (!int.TryParse(mhdr?.GetValue(MailHeader.HeaderKeys.H_POSITION), out position)) position = 0;
            // XML field values are loaded into the template only for charcodes that
            // NaklFunction.IsEveryDoc rejects.
            this.RtfTmpl = LoadTemplateFromXml(uniXmlData, !NaklFunction.IsEveryDoc(Doc.Charcode));

            //кожен документ потребує сформувати автоекспедування, якщо не виставлено відповіді
            string oid;
            // A missing OUTID header leaves oid null, which counts as no answer yet.
            xmlItem.HeaderItems.TryGetValue("OUTID", out oid);
            // Auto-edition is needed only when the template asks for it and the package has no
            // OUTID. It is then needed if the mail header send class is 100 or the KVT status is
            // I_ReciverStarted. Because && binds tighter than ||, the KVT check stands on its own,
            // for KVTs that have no send class.
            if ((RtfTmpl as MELVILIA.Document.Document)?.GetAttribute("doc_autoedition") == "1" && string.IsNullOrEmpty(oid))
            {
                int sc;
                Doc.NeedAutoEdition = int.TryParse(mhdr?.GetValue(MailHeader.HeaderKeys.H_SENDCLASS), out sc) && sc == 100
                    || Doc.DocKvtStatus == DocSendStt.I_ReciverStarted;// Receiver zero-kvt`s don't have SendClass.;
            }
            else
                Doc.NeedAutoEdition = false;

            // Overrides the value LoadSendStt set. Rejected, recalled or auto-edition documents
            // cannot be accepted. A multi-side document whose position is still inside the route
            // can always be accepted. Otherwise every signer must belong to the sender.
            if (Doc.DocKvtStatus == DocSendStt.REJECT
                || Doc.DocKvtStatus == DocSendStt.D_RECALLED
                || Doc.NeedAutoEdition)
                Doc.CanAcceptDoc = false;
            else if (Doc.IsMultiside)
            {
                // Для докуменів, якими досі не обмінювались
                if (position < (Doc.DocRouteTable?.Count ?? 0))
                    Doc.CanAcceptDoc = true;
                else
                    SetCanAcceptBySigns(Doc, parseResult, sdohdr?.EDRPOU);
            }
            else
                SetCanAcceptBySigns(Doc, parseResult, sdohdr?.EDRPOU);

            // Actions is still null only when no ACTIONS item was imported. Default replies are
            // then created, but only for documents that can be accepted; otherwise the list stays
            // empty.
            if (this.Actions == null)
            {
                this.Actions = new DocHrefActions(null);
                if (Doc.CanAcceptDoc)
                {
                    // The transport header's receiver takes priority. When it is empty, the
                    // counterparty fields read from the document (PDept, PEdrpou) are used.
                    var recDept = string.IsNullOrEmpty(sdohdr?.RCV_DEPT) ? Doc.PDept : sdohdr.Value.RCV_DEPT;
                    var recEdrpou = string.IsNullOrEmpty(sdohdr?.RCV_EDRPOU) ? Doc.PEdrpou : sdohdr.Value.RCV_EDRPOU;
                    // Builds one reply for a party, with one signer slot per sign state in the
                    // template queue. An empty or null queue gives a single RECVR_SIGN slot.
                    Func<string, string, string, Queue<int>, DocHrefActionReply> BuildInitReply = (edrpou, dept, name, tmplQueue) =>
                    {
                        var action = new DocHrefActionReply();
                        action.Edrpou = edrpou;
                        action.Dept = dept;
                        action.FirmName = name;
                        if(tmplQueue != null && tmplQueue.Any())
                        {
                            foreach (int ss in tmplQueue)
                                action.AddSigner(new DocHrefActionSign
                                {
                                    Edrpou = edrpou,
                                    Dept = dept,
                                    FirmName = name,
                                    SignState = (DocSignState)ss
                                });
                        }
                        else
                            action.AddSigner(new DocHrefActionSign
                            {
                                Edrpou = edrpou,
                                Dept = dept,
                                FirmName = name,
                                SignState = DocSignState.RECVR_SIGN
                            });
                        return action;
                    };

                    // A single-side document gets one reply for the receiver, signed in the order
                    // from the template's receiver queue.
                    if (!Doc.IsMultiside)
                        Actions.Actions.Add(BuildInitReply(recEdrpou, recDept, Doc.PName, RtfTmpl?.SignQueueListReciever));

                    if (Doc.IsMultiside && Doc.DocRouteTable != null)
                    {
                        // A multi-side document gets one reply, with a default receiver signature,
                        // for every route entry after the current position. The entries are taken
                        // by list index after the sort by Position. For example, position 0 with 3
                        // entries gives replies for indexes 1 and 2.
                        for (int i = position + 1; i < Doc.DocRouteTable.Count; i++)
                        {
                            DocHrefRouteRecord dhrr = Doc.DocRouteTable[i];
                            Actions.Actions.Add(BuildInitReply(dhrr.Edrpou, dhrr.Dept, dhrr.Name, null));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Імпорт уточнених картинок (підписів і штампів) з EDI-повідомлення
        /// </summary>
        public void ImportSignImagesFromEDIMessage(EDIMessage emsg)
        {
            // Only the first top-level MIVENO_XML or MIVENO_KVT item is examined, because the loop
            // breaks after it, and only its direct DOC_SIGN_IMAGE children are merged into
            // Doc.Images. Doc must already be set.
            if (emsg.MessageRoot == null || emsg.MessageRoot.NestedItems == null || emsg.MessageRoot.NestedItems.Count == 0) throw new ArgumentException("Відсутній кореневий елемент");
            if (this.Doc.Images == null) this.Doc.Images = new List<SignImageInfo>();
            foreach (EDIMessage.MsgItem edituem in emsg.MessageRoot.NestedItems)
            {
                if (edituem.Type == EDIMessage.MsgItemType.MIVENO_XML || edituem.Type == EDIMessage.MsgItemType.MIVENO_KVT )
                {
                    if (edituem.NestedItems == null) break;
                    foreach (EDIMessage.MsgItem edixml in edituem.NestedItems)
                    {
                        if (edixml.Type == EDIMessage.MsgItemType.DOC_SIGN_IMAGE)
                        {
                            DocSignState signState = (DocSignState)Convert.ToInt32(edixml.HeaderItems["SIGNSTATE"]);
                            string drfo;
                            edixml.HeaderItems.TryGetValue("DRFO", out drfo);
                            string name;
                            edixml.HeaderItems.TryGetValue("SIGNERNAME", out name);
                            string posName;
                            edixml.HeaderItems.TryGetValue("SIGNERPOSNAME", out posName);

                            // An image is skipped if any image already present has the same DRFO
                            // or the same sign state, so images imported earlier win. Two images
                            // with no DRFO count as equal, because null == null.
                            bool isDublicated = false;
                            foreach (SignImageInfo inf in this.Doc.Images)
                                if (drfo == inf.Drfo || signState == inf.SignState)
                                {
                                    isDublicated = true; break;
                                }
                            if (!isDublicated)
                                this.Doc.Images.Add(new SignImageInfo()
                                {
                                    Data = edixml.Body,
                                    Drfo = drfo,
                                    PosName = posName,
                                    SignState = signState,
                                    Name = name
                                });
                        }
                    }
                    break;
                }
            }
        }
        #endregion

        #region Auxiliary methods
        /// <summary>
        /// Charcodes accepted by IsEveryDoc or IsBankDoc get no visual form, and VisualDoc is left
        /// unchanged. Otherwise a PDF is made from the template first, and the first appendix
        /// marked as visual is the fallback.
        /// </summary>
        private void LoadVisualDoc()
        {
            if (NaklFunction.IsEveryDoc(Doc.Charcode) || NaklFunction.IsBankDoc(Doc.Charcode)) return;
            //Спроба конвертувати RTF у PDF
            if (RtfTmpl != null)
            {
                DocHrefPdfCnv pdfCnv = new DocHrefPdfCnv();
                // New SignImageInfo objects are handed to the converter, so Doc.Images is not
                // passed as-is. The Data arrays are shared, not copied.
                List<SignImageInfo> signsImgsLst = new List<SignImageInfo>();
                if (Doc.Images != null)
                {
                    foreach (SignImageInfo origSignImg in Doc.Images)
                    {
                        signsImgsLst.Add(new SignImageInfo
                        {
                            Data = origSignImg.Data,
                            SignState = origSignImg.SignState,
                            Drfo = origSignImg.Drfo,
                            Name = origSignImg.Name,
                            PosName = origSignImg.PosName,
                        });
                    }
                }
                // The export also receives FinalDocState, the decoded signers and the route table.
                // This is why Import calls this method only after those are set.
                VisualDoc = pdfCnv.ExportToPdf(Doc.Charcode, RtfTmpl, this.FinalDocState, Doc.Edrpou, Signers, signsImgsLst, true, Doc?.DocRouteTable);
            }
            // Used when there is no template or the PDF export returned null. If no appendix is
            // marked visual, VisualDoc stays null.
            if (VisualDoc == null && Doc.Appendixes != null)
            {
                //Пробуємо знайти шаблон, що присланий, як додаток
                foreach (DocHrefDocAppendix apnd in Doc.Appendixes)
                {
                    if (apnd.IsDocVisual)
                    {
                        VisualDoc = apnd.Value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Розгортання пластової документу у RTF-шаблон
        /// </summary>
        /// <param name="xml">Документ у xml-представленні</param>
        /// <param name="loadXmlVals">Якщо true, то у результуючий шаблон-документ будуть встановлені значення з xml</param>
        /// <returns>RTF-шаблон</returns>
        private RTFDocument LoadTemplateFromXml(byte[] xml, bool loadXmlVals = false)
        {
            // The template comes from the TEMPLATE node of the UniXml when present, otherwise from
            // the RTF template store by TmplId, owner EDRPOU and Charcode. Doc must already hold
            // those fields. Null is returned for null input, a missing CARD, an empty template or
            // a null RTF column.
            XmlNode node;
            RTFDocument rtf = null;
            if (xml == null) return null;
            XmlDocument origDoc = new XmlDocument();
            using (MemoryStream ms = new MemoryStream(xml))
            {
                origDoc.Load(ms);
            }
            // The leading // makes this a descendant search, so a ZVIT element anywhere in the
            // document matches, unlike the absolute path checked in ImportFromXml.
            XmlNode cardNode = origDoc.SelectSingleNode("//ZVIT/ORG/CARD");
            if (cardNode == null) return null;

            node = cardNode.SelectSingleNode("TEMPLATE");
            //Шаблон присутній в самому UniXml
            if (node != null)
            {
                var cdsecNode = node.FirstChild as XmlCDataSection;
                // The template text may sit in a CDATA section or a plain text node; a CDATA
                // section with empty data falls back to the first child's value.
                string templateBase64 = cdsecNode == null || string.IsNullOrEmpty(cdsecNode.Data) ? node.FirstChild?.Value : cdsecNode.Data;

                if (string.IsNullOrEmpty(templateBase64)) return null;

                // Decoded in three layers: base64 to bytes, raw LZMA unpacking, then code page
                // 1251 text handed to the RTF parser.
                byte[] rtfBinOrig = Convert.FromBase64String(templateBase64);//base64
                rtfBinOrig = ZipPacker.UnpackRawLZMA(rtfBinOrig);//LZMA
                rtf = RTFDocument.FromBinaryRTFString(Encoding.GetEncoding(1251).GetString(rtfBinOrig));//RTF
                // The template's script is disabled, so scripts it carries are not run.
                rtf.Script.isScriptAllow = false; // По ідеї вихідного скрипту в схемі бути не повинно
            }
            //Шаблону в UniXml немає - витягуємо RTF з БД
            else
            {
                // The trailing zero arguments are passed as given. Only the first returned row is
                // used.
                RDTEMPLATEDataTable templ = MELVILIAEnvironment.GetObject<IRTFs>().GetRTFDocumentTemplate(Doc.TmplId, Doc.TmplOwnerEdrpou, Doc.Charcode, 0, 0);
                if (templ != null && templ.Any())
                {
                    if (templ[0].IsRTFDOCNull()) return null;
                    // The stored RTF bytes are read as code page 1251 text, like the embedded
                    // template. An empty result leaves rtf null.
                    string rtfOrig = Encoding.GetEncoding(1251).GetString(templ[0].RTFDOC);
                    if (!string.IsNullOrEmpty(rtfOrig))
                    {
                        rtf = RTFDocument.FromBinaryRTFString(rtfOrig);
                        rtf.Script.isScriptAllow = false; // По ідеї вихідного скрипту в схемі бути не повинно
                    }
                }
            }

            //Сет native-полів за допомоги інформаці, що розпишемо у xml
            if (loadXmlVals)
            {
                // rtf may be null here; LoadNativeXmlVals then does nothing.
                node = cardNode.SelectSingleNode("DOCUMENT");
                if (node != null)
                    LoadNativeXmlVals(rtf, node);
            }
            return rtf;
        }

        /// <summary>
        /// Sets doc_ban_creation_first_row to "1" before Clear, then writes every ROW element into
        /// the document, and only after all values are set runs the script's Import. Non-element
        /// children and elements not named ROW are ignored. A null document is skipped entirely.
        /// </summary>
        public void LoadNativeXmlVals(RTFDocument doc, XmlNode documentNode)
        {
            if (doc != null)
            {
                ((Document)doc).SetAttribute("doc_ban_creation_first_row", "1");
                doc.Clear();
                foreach (XmlNode row in documentNode.ChildNodes)
                {
                    if (row.NodeType == XmlNodeType.Element && row.Name == "ROW")
                        SetValueFromXmlRow(doc, row);
                }
                if (((Document)doc).Script != null)
                    ((Document)doc).Script.Import();
            }
        }

        /// <summary>
        /// A row is applied only with a non-negative integer LINE, an integer TAB and a non-empty
        /// NAME; otherwise it is silently skipped. The value is the first child of the first VALUE
        /// element, and it is null when VALUE is empty or absent.
        /// </summary>
        private void SetValueFromXmlRow(RTFDocument doc, XmlNode xmlRow)
        {
            XmlNode node = xmlRow.Attributes.GetNamedItem("LINE");
            if (node == null || !int.TryParse(node.Value, out int row) || row < 0) return;
            node = xmlRow.Attributes.GetNamedItem("TAB");
            if (node == null || !int.TryParse(node.Value, out int tab)) return;
            node = xmlRow.Attributes.GetNamedItem("NAME");
            if (node == null || string.IsNullOrEmpty(node.Value)) return;
            string name = node.Value;

            string value = null;
            foreach (XmlNode rnode in xmlRow.ChildNodes)
            {
                if (rnode.NodeType == XmlNodeType.Element && rnode.Name == "VALUE")
                {
                    if (rnode.FirstChild == null) break;
                    value = rnode.FirstChild.Value;
                    break;
                }
            }

            PropertyInfo pinf;
            // TAB 0 addresses document-level fields. Any other number addresses the table named
            // "TAB" plus that number, so TAB="3" goes to table "TAB3". Names the template does not
            // know are ignored.
            if (tab == 0)
            {
                pinf = doc.GetPropertyInfoByName(name);
                if (pinf != null)
                {
                    doc.SetValue(name, ConvertValueWithSpecFormat(value, pinf));
                }
            }
            else
            {
                IDocumentTable dt = doc.GetTable("TAB" + tab);
                if (dt != null)
                {
                    pinf = dt.GetPropertyByName(name);
                    if (pinf != null)
                    {
                        IDocumentRow dr = null;
                        while ((dr = dt.GetRow(row)) == null) dt.NewRow();
                        dr.SetValue(name, ConvertValueWithSpecFormat(value, pinf));
                    }
                }
            }
        }

        /// <summary>
        /// Converts XML text to the value type the template field expects. Empty text and any
        /// conversion exception give null. Dates come back as doubles, timestamps as DateTime and
        /// numbers as Int64; every other type returns the string.
        /// </summary>
        private object ConvertValueWithSpecFormat(string value, PropertyInfo p_info)
        {
            try
            {
                if (string.IsNullOrEmpty(value)) return null;
                // Whitespace is trimmed only for these named fields; other string fields keep
                // their surrounding spaces.
                if (p_info.Name == "CREATEDATE" || p_info.Name == "VERSION" ||
                    p_info.Name == "EDRPOU" || p_info.Name == "FIRM_EDRPOU" || p_info.Name == "PERDATE" ||
                    p_info.Name == "DOCID" || p_info.Name == "N11" || p_info.Name == "N2_11" ||
                    p_info.Name == "N2_1" || p_info.Name == "N2_13")
                    value = value.Trim();

                // Line breaks are removed from numbers and dates before parsing; timestamp,
                // datetime and time values keep them.
                if (p_info.Type == TypeProperty.DMFNUMMBER ||
                    p_info.Type == TypeProperty.DMFDATE ||
                    p_info.Type == TypeProperty.DMFDICTIONARY && p_info.DicType == TypeProperty.DMFDATE)
                    value = value.Replace("\n", "").Replace("\r", "").Trim();

                if (p_info.Type == TypeProperty.DMFDATE ||
                    p_info.Type == TypeProperty.DMFDICTIONARY && p_info.DicType == TypeProperty.DMFDATE)
                {
                    // Only dictionary dates have commas turned into dots. For example, "45000,5"
                    // becomes 45000.5, while a plain DMFDATE with a comma fails to parse and gives
                    // null.
                    if (p_info.Type == TypeProperty.DMFDICTIONARY && value != null)
                    {
                        value = value.Replace(",", ".");
                    }
                    return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (p_info.Type == TypeProperty.DBTIMESTAMP ||
                         p_info.Type == TypeProperty.DMFDATETIME ||
                         p_info.Type == TypeProperty.DMFTIME)
                {
                    // A dot means text in one of DATE_FORMATS, such as "21.03.2013 10:15". Text
                    // without a dot is read as a number for FromOADate.
                    if (value.Contains("."))
                    {
                        DateTime res = DateTime.MinValue;
                        foreach (string format in DATE_FORMATS)
                        {
                            if (DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                            {
                                break;
                            }
                        }
                        return res;
                    }
                    else
                    {
                        // The number is parsed with the current culture, and DateOLEConst is
                        // subtracted before it is converted.
                        return DateTime.FromOADate(Convert.ToDouble(value) - DateOLEConst);
                    }
                }
                else if (p_info.Type == TypeProperty.DMFNUMMBER)
                {
                    // Only whole numbers convert. Text like "12.5" throws, and the catch below
                    // turns that into null.
                    return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                }
                else
                    return value;
            }
            catch (InvalidCastException)
            {
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Replaces Actions with a new list on every call and keeps only the actions not marked
        /// Done. From the nested items, the last MIVENO_XML becomes the document body, the last
        /// MIVENO_KVT becomes the KVT, and each PROTO item replaces the log. Both outs stay null
        /// when absent.
        /// </summary>
        private void ImportActionsNode(EDIMessage.MsgItem root, out byte[] docBody, out byte[] docKvt)
        {
            docBody = null;
            docKvt = null;
            this.Actions = new DocHrefActions(null);
            using (MemoryStream ms = new MemoryStream(root.Body))
            {
                DocHrefActions act = new DocHrefActions(null);
                act.FromStream(ms);
                if (act.Actions != null)
                {
                    foreach (DocHrefAction res in act.Actions)
                    {
                        if (!res.Done)
                            Actions.Actions.Add(res);
                    }
                }
            }
            if (root.NestedItems != null)
            {
                foreach (EDIMessage.MsgItem edixml in root.NestedItems)
                {
                    switch (edixml.Type)
                    {
                        case EDIMessage.MsgItemType.MIVENO_XML:
                            docBody = edixml.Body; break;
                        case EDIMessage.MsgItemType.MIVENO_KVT:
                            docKvt = edixml.Body; break;
                        case EDIMessage.MsgItemType.PROTO:
                            this.ImportProtoNode(edixml); break;
                    }
                }
            }
        }

        /// <summary>
        /// Each call replaces the log, so when several PROTO items occur, the last one parsed
        /// remains.
        /// </summary>
        private void ImportProtoNode(EDIMessage.MsgItem root)
        {
            this.DocHrefProto = new DocHrefProto();
            using (MemoryStream ms = new MemoryStream(root.Body))
            {
                this.DocHrefProto.FromStream(ms);
            }
        }

        /// <summary>
        /// Визначає, чи є пакет квитанцією на документ, та її статус
        /// </summary>
        /// <param name="data">Вміст пакету</param>
        /// <returns>true, якщо пакет є квитанцією на документ</returns>
        private bool IsForSignKvt(byte[] data, out string kvtText, out DocSendStt? kvtStatus)
        {
            // Decodes a package as a reply and reports whether it is a final answer on the
            // document. A, R and REVOKED (case-insensitive, trimmed) return true with their
            // status; D sets D_REJECTED but returns false. A failed load, an unknown status or an
            // exception while reading the reply returns false.
            kvtStatus = null;
            kvtText = null;
            if (data == null || data.Length == 0) return false;

            // This call sits outside the try, so an exception from ParseOpBlock reaches the
            // caller.
            byte[] kvtBody = DocOpParser.ParseOpBlock(data, false, new SignCheckParams(), -1L, out OpInfo parseResult, false);

            try
            {
                EDILikeRpl rpl = new EDILikeRpl();
                if (!rpl.Load(kvtBody)) return false;
                kvtText = rpl.RplMessage;
                switch (rpl.Status.Trim().ToUpper())
                {
                    case "A": kvtStatus = DocSendStt.I_MINCH_ACCEPTED; return true;
                    case "R": kvtStatus = DocSendStt.REJECT; return true;
                    case "D": kvtStatus = DocSendStt.D_REJECTED; return false;
                    case "REVOKED": kvtStatus = DocSendStt.D_RECALLED; return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Перевіряє наявність ЕД контрагента у складі підписантів
        /// </summary>
        /// <param name="doc">Повідомлення про реєстрацію, що формуємо</param>
        /// <param name="parseResult">Результат розбору пакету ЕДІ</param>
        /// <param name="sndEdrpou">ЕДРПОУ контрагента, що надіслав повідомлення</param>
        private void SetCanAcceptBySigns(DocHrefDoc doc, OpInfo parseResult, String sndEdrpou)
        {
            // The document can be accepted only if every signer is the sender. Each signer is
            // compared by EDRPOU, or by DRFO when its EDRPOU is empty, ignoring case. With no
            // signers the answer is false. Without a sender EDRPOU, the document's own Edrpou is
            // used. For example, sender 12345678 with one matching signer and one signer having
            // only a DRFO gives false.
            if (parseResult == null || parseResult.Signers == null || parseResult.Signers.Count == 0)
            {
                doc.CanAcceptDoc = false;
                return;
            }

            if (string.IsNullOrEmpty(sndEdrpou)) sndEdrpou = doc.Edrpou;
            doc.CanAcceptDoc = true;
            foreach (OpSigner si in parseResult.Signers)
                if (String.Compare(string.IsNullOrEmpty(si.EDRPOU) ? si.DRFO : si.EDRPOU, sndEdrpou, true) != 0)
                {
                    doc.CanAcceptDoc = false;
                    break;
                }
        }

        /// <summary>
        /// Витягування головних полів документу
        /// </summary>
        /// <param name="doc">Загальний об'єкт повідомлення про реєстрацію</param>
        /// <param name="fieldsNode">Вузол з заголовком документа</param>
        /// <param name="docNode">Вуловк з головними полями документу</param>
        private void LoadDocFields(DocHrefDoc doc, XmlNode fieldsNode, XmlNode docNode)
        {
            // Reads the header fields, then the main fields in one of two layouts. FormCode is
            // looked up by Charcode only when both TmplId and the owner EDRPOU are empty. A
            // non-zero FormCode selects the form-specific field names and returns early, so those
            // documents get no route table or sum. Every other document reads the SIDE_* fields,
            // DOCSUM and the route table.
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            doc.TmplId = GetTextValue(fieldsNode, "GLOBALTMPLID");
            doc.TmplOwnerEdrpou = GetTextValue(fieldsNode, "TMPLEDRPOUOWNER");
            doc.TmplName = GetTextValue(fieldsNode, "DOCNAME");
            doc.Charcode = GetTextValue(fieldsNode, "CHARCODE");
            doc.DocId = GetTextValue(fieldsNode, "DOCID");
            doc.OutId = GetTextValue(fieldsNode, "OUTID");
            doc.GrpId = GetTextValue(fieldsNode, "GRPID");
            if (string.IsNullOrEmpty(doc.TmplId) && string.IsNullOrEmpty(doc.TmplOwnerEdrpou))
            {
                //Додаткові налагод для повнорозмірниз документів, яким не потрібно слати повний шаблон, а лише їх витягувати з БД
                doc.FormCode = reps.GetFormCodeByCHARCODE(doc.Charcode);
            }
            if (doc.FormCode != 0)
            {
                doc.PEdrpou = GetMainTextValue(docNode, "EDR_POK");
                doc.PDept = GetMainTextValue(docNode, "DEPT_POK");
                doc.PName = GetMainTextValue(docNode, "N3");
                doc.Edrpou = GetMainTextValue(docNode, "FIRM_EDRPOU");
                doc.Dept = GetMainTextValue(docNode, "FIRM_DEPT");
                doc.Name = GetMainTextValue(docNode, "FIRM_NAME");
                doc.DocName = doc.TmplName;
                // The field names for the number and date depend on FormCode and come from
                // NaklFunction.
                doc.DocNum = GetMainTextValue(docNode, ZvitInterface.NaklFunction.GetNumFieldName(doc.FormCode));
                doc.DocDate = DateFromXml(GetMainTextValue(docNode, ZvitInterface.NaklFunction.GetDateFieldName(doc.FormCode)));
                return;
            }
            else
            {
                doc.PEdrpou = GetMainTextValue(docNode, "SIDE_EDRPOU_K");
                doc.PDept = GetMainTextValue(docNode, "SIDE_DEPT_K");
                doc.PName = GetMainTextValue(docNode, "SIDE_SHORTNAME_K");
                doc.Edrpou = GetMainTextValue(docNode, "FIRM_EDRPOU");
                doc.Dept = GetMainTextValue(docNode, "FIRM_DEPT");
                doc.Name = GetMainTextValue(docNode, "FIRM_NAME");
                doc.DocName = GetMainTextValue(docNode, "DOCNAME");
                // When the XML has no DOCNAME field, the template name from the header is used.
                if (string.IsNullOrEmpty(doc.DocName)) doc.DocName = doc.TmplName;
                doc.DocNum = GetMainTextValue(docNode, "NUM");
                doc.DocDate = DateFromXml(GetMainTextValue(docNode, "DOCDATE"));
                // Parsed with any number style under the invariant culture, so "1,234.50" gives
                // 1234.50. Text that does not parse leaves DocSum unchanged.
                if (decimal.TryParse(GetMainTextValue(docNode, "DOCSUM"), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal sum))
                {
                    doc.DocSum = sum;
                }
            }
            // Route entries are ROW elements with TAB 9000. The table is reset to null first, so a
            // document without such rows has no route.
            XmlNodeList rows = docNode.SelectNodes("ROW[@TAB=\"9000\"]");
            doc.DocRouteTable = null;
            if (rows != null && rows.Count > 0)
            {
                List<DocHrefRouteRecord> rt = new List<DocHrefRouteRecord>();
                DocHrefRouteRecord rtRec = null;
                int currentLine = -1; // Індикатор поточного рядка
                foreach (XmlNode row in rows)
                {
                    // Rows with no LINE or a non-integer LINE are skipped without ending the
                    // current record.
                    if (!int.TryParse(row.Attributes?.GetNamedItem("LINE")?.Value, out int pos)) continue;
                    if (rtRec == null || currentLine != pos)
                    {
                        rtRec = new DocHrefRouteRecord { Position = pos };
                        rt.Add(rtRec);
                        currentLine = pos;
                    }
                    // The NAME attribute is compared in upper case; unknown names leave the record
                    // unchanged.
                    switch (row.Attributes?.GetNamedItem("NAME")?.Value?.ToUpper())
                    {
                        case "DOCROUTE_EDRPOU": rtRec.Edrpou = row.SelectSingleNode("VALUE")?.FirstChild?.Value; break;
                        case "DOCROUTE_DEPT": rtRec.Dept = row.SelectSingleNode("VALUE")?.FirstChild?.Value; break;
                        case "DOCROUTE_NAME": rtRec.Name = row.SelectSingleNode("VALUE")?.FirstChild?.Value; break;
                        case "DOCROUTE_INN": rtRec.Inn = row.SelectSingleNode("VALUE")?.FirstChild?.Value; break;
                    }
                }
                // The sorted order is what the position checks and route-index loops in
                // ImportFromEDIMessage rely on.
                rt.Sort((x, y) => x.Position.CompareTo(y.Position));
                doc.DocRouteTable = rt;
            }
        }

        /// <summary>
        /// Витягування статусу відправки у комунікаційних каналах
        /// </summary>
        /// <param name="doc">Загальний об'єкт документа про реєстрацію</param>
        /// <param name="cardNode">Вузол з документом</param>
        private void LoadSendStt(DocHrefDoc doc, XmlNode cardNode)
        {
            // CanAcceptDoc starts as false and becomes true only for I_ReciverStarted, CONFIRM or
            // D_REJECTED in DOCKVT/FIELDS. Enum.TryParse accepts a member name, case-sensitively,
            // or a number; a missing or unparsable value leaves false.
            XmlNode kvtNode = cardNode.SelectSingleNode("DOCKVT")?.SelectSingleNode("FIELDS");
            doc.CanAcceptDoc = false;
            if (kvtNode == null) return;
            if (!Enum.TryParse<DocSendStt>(GetTextValue(kvtNode, ZvitInterface.ZDocImpItem.UNIXML_SENDSTT), out var sendStt)) return;

            switch (sendStt)
            {
                case DocSendStt.I_ReciverStarted:
                case DocSendStt.CONFIRM:
                case DocSendStt.D_REJECTED:
                    doc.CanAcceptDoc = true;
                    break;
                default:
                    doc.CanAcceptDoc = false;
                    break;
            }
        }

        /// <summary>
        /// Витягування ЕЦП документа про реєстрацію
        /// </summary>
        /// <param name="doc">Загальний об'єкт документа про реєстрацію</param>
        /// <param name="cardNode">Вузол з документом</param>
        private void LoadDocSign(DocHrefDoc doc, XmlNode cardNode, MailHeader mhdr, TTransHd? sdohdr)
        {
            // Both fields are cleared first, so a document without DOCKVT/DOCSIGN ends with no
            // sign data. The file name is taken from the mail header, then the transport header,
            // then the XML.
            XmlNode kvtNode = cardNode.SelectSingleNode("DOCKVT")?.SelectSingleNode("DOCSIGN");
            doc.DocSignFileName = null;
            doc.DocSignData = null;
            if (kvtNode == null) return;
            doc.DocSignFileName = null;
            if (mhdr != null) doc.DocSignFileName = mhdr.GetValue(MailHeader.HeaderKeys.H_XML_NAME, null);
            if (string.IsNullOrEmpty(doc.DocSignFileName) && sdohdr != null) doc.DocSignFileName = sdohdr.Value.FILENAME;
            if (string.IsNullOrEmpty(doc.DocSignFileName)) doc.DocSignFileName = GetTextValue(kvtNode, ZvitInterface.ZDocImpItem.UNIXML_FILENAME);
            // Missing or empty text gives null; text that is not valid base64 throws and aborts
            // ImportFromXml.
            doc.DocSignData = GetBase64Value(kvtNode, ZvitInterface.ZDocImpItem.UNIXML_SIGNFILE);
        }
        /// <summary>
        /// Витягування додатків (додаткових вкладень) документа
        /// </summary>
        /// <param name="doc">Загальний об'єкт документа про реєстрацію</param>
        /// <param name="cardNode">Вузол з документом</param>
        private void LoadAppendixes(DocHrefDoc doc, XmlNode cardNode)
        {
            // Without DOCKVT/APPENDIXES the list is set to null. With the container present but no
            // APPENDIX elements, it becomes an empty list.
            XmlNodeList appendixes = cardNode.SelectSingleNode("DOCKVT")?.SelectSingleNode("APPENDIXES")?.SelectNodes("APPENDIX");
            if (appendixes == null)
            {
                doc.Appendixes = null;
                return;
            }
            List<DocHrefDocAppendix> apendxs = new List<DocHrefDocAppendix>();
            foreach (XmlNode apendixNode in appendixes)
            {
                DocHrefDocAppendix appendix = new DocHrefDocAppendix();
                appendix.FileName = apendixNode.Attributes?.GetNamedItem(ZvitInterface.ZDocImpItem.UNIXML_FILENAME)?.Value;
                // The ISPDF attribute is compared without regard to case, so "True" and "TRUE"
                // also mark the appendix as visual.
                appendix.IsDocVisual = String.Compare(apendixNode.Attributes?.GetNamedItem(ZvitInterface.ZDocImpItem.UNIXML_ISPDF)?.Value, "true", true) == 0;
                // A CADES body takes priority and sets IsCades. Otherwise the plain VALUE body is
                // used.
                string appBase64Val = GetTextValue(apendixNode, ZvitInterface.ZDocImpItem.UNIXML_CADES);
                if (string.IsNullOrEmpty(appBase64Val))
                {
                    appendix.IsCades = false;
                    appBase64Val = GetTextValue(apendixNode, ZvitInterface.ZDocImpItem.UNIXML_VALUE);
                }
                else
                {
                    appendix.IsCades = true;
                }
                // An appendix with neither body is still added, with a null Value.
                appendix.Value = string.IsNullOrEmpty(appBase64Val) ? null : Convert.FromBase64String(appBase64Val);
                apendxs.Add(appendix);
            }
            doc.Appendixes = apendxs;
        }
        /// <summary>
        /// Легка процедура перетворення формату дати
        /// </summary>
        /// <param name="xmlVal">Основна дата у xml-документі</param>
        /// <returns>Дата?</returns>
        private static DateTime? DateFromXml(string xmlVal)
        {
            //Перетворення із "21.03.2013 0:00:00" у "21.03.2013"
            Regex cropDate = new Regex(@"^(\d{1,2}.\d{2}.\d{4}).*");
            // The regex takes the leading day.month.year part, which is then parsed with
            // d.MM.yyyy. For example, "21.03.2013 0:00:00" gives 21 March 2013. Empty input, text
            // that does not match, or a date that does not exist gives null.
            if (string.IsNullOrEmpty(xmlVal)) return null;
            Match mtch = cropDate.Match(xmlVal);
            if (mtch == null || mtch.Groups.Count != 2) return null;
            if (DateTime.TryParseExact(mtch.Groups[1].Value, @"d\.MM\.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime res))
            {
                return res;
            }
            return null;
        }

        #region Xml Help
        /// <summary>
        /// Візможний шлях к вузлу, що містить значення
        /// </summary>
        /// <param name="node">Начальний вхідний вуловк</param>
        /// <param name="xpath">Шлях до вузла, що включає значення</param>
        /// <returns>Рядок</returns>
        private static string GetTextValue(XmlNode node, string xpath) { return node.SelectSingleNode(xpath)?.FirstChild?.Value; }
        /// <summary>
        /// BASE64-кодуваня візможного шляху к вузлу, що містить значення
        /// </summary>
        /// <param name="node">Начальний вхідний вуловк</param>
        /// <param name="xpath">Шлях до вузла, що включає значення</param>
        /// <returns>Бінарні дані</returns>
        private static byte[] GetBase64Value(XmlNode node, string xpath)
        {
            // Missing or empty text gives null; text that is not valid base64 throws
            // FormatException.
            string txtval = node.SelectSingleNode(xpath)?.FirstChild?.Value;
            return string.IsNullOrEmpty(txtval) ? null : Convert.FromBase64String(txtval);
        }
        /// <summary>
        /// Головні значення документа
        /// </summary>
        /// <param name="docNode">Кінцевий вузол</param>
        /// <param name="propName">Назва властивості</param>
        /// <returns>Рядок</returns>
        private static string GetMainTextValue(XmlNode docNode, string propName)
        {
            // Finds the TAB="0" row with the given NAME and returns its VALUE text. The name is
            // inserted into the XPath as is, so it must not contain a double quote.
            return docNode.SelectSingleNode("ROW[@TAB=\"0\"][@NAME=\"" + propName + "\"]/VALUE")?.FirstChild?.Value;
        }
        #endregion 

        #endregion
    }
    //========================================================================================================================
}
