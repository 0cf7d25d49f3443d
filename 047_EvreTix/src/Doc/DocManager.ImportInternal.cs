/*
 * Imports a batch of report files into the current firm and builds the text protocol that is shown
 * at the end. Each file is sent, by import kind, extension or name pattern, either to a dedicated
 * importer (bank statistics XML, package XML, ZDI, VAT-return tables, FDMU, NBU-to-GNAU, DMSU, ZVB
 * backups) or to the general path. The general path removes mail, crypto, signature and packing
 * layers, detects the XML format, reads header values, checks firm, version and period, and then
 * calls ImportThread. Its items then get per-item follow-up work (signing register, receipt
 * journals, packet links, certificate requests, invoice periods) and protocol text, while answers,
 * open unpack streams and per-card texts are shared across files through locals declared before
 * the loop. A dry run (notreal) only gathers duplicates and classifier differences and then calls
 * the method again for the real import; after a real pass the collected items go to packet
 * handling, primary-document linking and PDF export.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Adm.Cert;
using EvreTix.Nakl;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Mail;
using ZvitInterface.MessageParsingData;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitOleDb;
using ZvitShared.Client;
using ClientInterface = ZvitClientInterface;

namespace EvreTix.Doc
{
    public static partial class DocManager
    {
        /// <summary>
        /// Imports every file in fileNames into the current firm and builds one text protocol that
        /// is shown at the end unless Add2R is set. When notreal is true the pass is only a dry run
        /// that collects duplicates and classifier mismatches; it then calls itself again with
        /// notreal false and the chosen duplicate policy. It returns early, with no protocol shown,
        /// when the user cancels a dialog or an RNN period choice.
        /// </summary>
        internal static void ImportDocumentListInternal(bool checkForBlockedRnn, bool fakeRNN, ImportKind kind, DocMoveType moveType, string[] fileNames, OnImportSuccessCallback successCallback, bool notreal, TypeImpDup typeImpDup, ProgressParamClient progressParamClient)
        {
            // Both flags are passed by ref to every preload helper below. They are declared once
            // per call, not per file, so a value set while reading one file is still there when
            // the next file is read.
            bool preloadPerDate = false, preloadPerType = false;
            // Filled by ref from PreloadXMLValuesFromStream on the stream path. It starts null and
            // is shared by all files of the call, so the helper receives whatever the previous
            // file left in it.
            List<string> xmlDocNames = null;
            // Filled by ref from PreloadXMlDataList on the buffer path. Like xmlDocNames, it
            // starts null and lives for the whole call rather than for one file.
            List<string> xmlDataDocNames = null;
            // Passed by ref to ImportRtfDocument; whenever it is non-null after that call its text
            // is appended to the file's protocol. Because it is declared outside the loop, the
            // next RTF import receives whatever the last call left in it.
            string firmEdrpou = null;

            // One IReps instance serves every importer call in the loop and is also handed to
            // ImportThread through RepsIntf. The as-cast yields null if the provider returns an
            // object of another type.
            IReps xmlRepsInter = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            // Main protocol text. Every branch appends its per-file text here before moving on,
            // and the final protocol form shows this builder, with the per-card texts added for
            // compressed-downward moves.
            StringBuilder strProtocol = new StringBuilder();
            // Filled only in a dry run, with the list of documents that already exist. After the
            // loop, whether it is empty, together with strProtocol_type and strProtocol, decides
            // whether the real pass runs at once, asks the user for a policy, or is cancelled.
            StringBuilder strProtocol_year = new StringBuilder();
            // Filled only for downward moves, with the documents whose classifier differs from the
            // one set for their form. A non-empty value in a dry run leads to the policy dialog or
            // to cancellation.
            StringBuilder strProtocol_type = new StringBuilder();
            // Add2R is never set to true in this method, so every branch that tests it follows the
            // interactive path. The waits, message boxes and protocol form are always shown here.
            bool Add2R = false;
            // Set once the NBU-to-GNAU duplicate question has been asked, so later files of the
            // same call reuse the first answer instead of asking again.
            bool blnAutoChoice = false;
            // Set when the user answers No to the NBU-to-GNAU duplicate question. From then on,
            // each conflicting NBU-to-GNAU file gets a not-imported note instead of being
            // imported; files without a conflict are still imported.
            bool ignoreNnOnConflict = false;
            // doChoiceIgnoreNN is never assigned in this method. Because it has no value,
            // CheckForDuplicate below always comes from isRnnDoc.
            bool? doChoiceIgnoreNN = null;
            // Passed to ImportRtfDocument as its replace flag on the first attempt, and tested
            // before the replace question that follows a DocOperationException.
            bool MsgReplaceNom = false;
            // Used as the maximum for client progress. When it is above 1, it also adds a blank
            // line after each general-path file's protocol text, so the blocks stay apart.
            int fCnt = fileNames.Length;
            // This flag picks the singular or plural wait caption. It is true only for a one-file
            // import.
            bool fFlag = fileNames.Length == 1;
            // Holds the wait window object returned by ShowWait. It is hidden before dialogs and
            // shown again afterwards, and the outer finally hides it once more at the end.
            object wndWait = null;
            // The wait window is shown only when the caller did not pass its own progress
            // reporting.
            if (!Add2R && progressParamClient == null)
                wndWait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(fFlag ? GalsaRix.WaitDocImport : GalsaRix.WaitDocsImport);

            // Updated at the start of each iteration, so the UnauthorizedAccessException and
            // IOException handlers at the end can name the file that was being processed when the
            // loop stopped.
            string ImportedFileName = string.Empty;
            // This count of .ZDI files is taken before the loop. It is not read again in this
            // method.
            int imprtdzdixmls_cnt = 0;
            foreach (string FName in fileNames)
            {
                // ToUpper makes the match case-insensitive, so .zdi, .Zdi and .ZDI all count.
                if (Path.GetExtension(FName).ToUpper() == ".ZDI")
                {
                    imprtdzdixmls_cnt++;
                }
            }

            // MsgReplaceRNN_type makes the replace question for receipt-bearing documents appear
            // once per call. MsgReplaceRNN_resp keeps the answer; once it is false, every later
            // file that has CARDWITHKVT is skipped.
            bool MsgReplaceRNN_type = true;
            bool MsgReplaceRNN_resp = true;
            // This dictionary maps card code to protocol text. ZDI imports add to it, and
            // successful items later prepend or replace entries. For mtDownOldIntoCompress the
            // collected texts are added to the protocol after the loop. A card code seen twice in
            // a ZDI batch has its texts joined in one entry.
            Dictionary<long, string> ssdictprot = new Dictionary<long, string>();

            // These streams are declared outside the loop so that each iteration can close what
            // the previous one left open. The outer finally releases them even when the loop stops
            // early. fsunpackedFileStream always points at the temp file named by
            // unpackedFileNameTemp.
            FileStream fsunpackedFileStreamTemp = null;
            FileStream fsunpackedFileStream = null;
            // Path.GetTempFileName creates the empty temp file at once. The file is deleted when
            // the next iteration closes its stream, when unpacking fails, when the bytes are
            // copied into memory, or in the outer finally.
            string unpackedFileNameTemp = null;

            try
            {
                // Refresh forces the wait window to paint before the loop starts, because the loop
                // runs on the calling thread and can keep the UI from repainting for a long time.
                if (wndWait != null)
                {
                    (wndWait as UserControl).Refresh();
                }

                // Used in the general path to find an earlier RNN for the chosen period, to bind a
                // new RNN to it after import, and to read invoice header dates when aligning card
                // periods.
                INakl nakl = MELVILIAEnvironment.GetObject<INakl>();

                // Collects the items that later go to ImpPacketDocs, LinkImportedPrimaryDocs and
                // ExportDocsToPdf: every ZDI item, every item from other .XML files, and UNIVERSAL
                // or receipt items whose first form is zero or a covering form.
                List<ZDocImpItem> lstimporteddocs = new List<ZDocImpItem>();
                // This index starts at -1, so the first file reports progress 0 of fCnt. Progress
                // is set to the maximum only after the loop ends.
                int cbrntaxReportsIndex = -1;
                // Every branch ends its file with continue or by falling to the end of the body. A
                // return inside the loop ends the whole call, but the outer finally still closes
                // the streams and hides the wait window.
                foreach (string FName in fileNames)
                {
                    cbrntaxReportsIndex++;
                    // Progress is reported before the file is processed. With three files the
                    // client sees 0, 1 and 2 of 3, and then 3 of 3 after the loop.
                    if (progressParamClient != null)
                    {
                        progressParamClient.ClientProgressCur = cbrntaxReportsIndex;
                        progressParamClient.ClientProgressMax = fCnt;
                    }
                    // Holds the document bytes as each layer is removed. It is reset to null on
                    // rejection paths and rebuilt from the stream or the file when it is needed
                    // before import.
                    byte[] unpackedFileBuff;
                    // Filled only for RNN documents, either from the period dialog or with fixed
                    // replace settings for receipt-bearing files. It goes to ImportThread and is
                    // part of the condition for AutoBindRNN.
                    ZDocNaklImpInfo naklImpInfo = null;
                    // Marks a file in the UNIVERSAL XML format, either a REPORT or a TRANSFER
                    // package.
                    bool isUniXml = false;  // ознака, що це XML-файл у форматі УНІВЕРСАЛЬНИЙ (ЗВІТ або ПЕРЕДАВАЛЬНИЙ пакет)

                    bool isXML = false;
                    bool isRtfXml = false;

                    // The period type for an RNN document.
                    int perType;             // ознака типу періоду РНН документа
                    // The period date for an RNN document.
                    DateTime perDate;        // дата періода для РНН документа

                    // Collects the protocol text for the current file. Each exit path appends it
                    // to strProtocol, so text added before a continue still reaches the protocol.
                    string docErrors = string.Empty;
                    // Set when the document matches an RTF-XML layout described by XSD. Such files
                    // take their char code and EDRPOU from preloadRTFXMLResult and do not go into
                    // the RTF import branch.
                    bool isRTFXMLViaXSD = false;

                    bool isPck = false;
                    // Recreated for every file, so no header value carries over from the previous
                    // one. The general path adds the plain declaration keys to it further down.
                    var preloadResult = new Dictionary<string, string>();
                    // Recreated for every file and filled with the UNIVERSAL header keys on the
                    // general path. Keys that are never found stay null, which later code reads as
                    // absent.
                    var preloadUniResult = new Dictionary<string, string>();

                    bool isPfz = false;

                    // Gets its keys from PrepareRTFXSDList and its values from the XSD-based
                    // preload on the stream path.
                    var preloadRTFXMLResult = new Dictionary<string, string>();

                    // Protocol text for the dedicated-importer branches (VAT return, FDMU,
                    // NBU-to-GNAU, DMSU, ZVB). It starts empty, so those branches build it up with
                    // +=.
                    string st_filename = string.Empty;
                    // The uppercased bare name is used for the SCH_ prefix test and the
                    // 47-character duplicate check. On signed invoices it is also the journal file
                    // name when no mail header gives one.
                    string sf = System.IO.Path.GetFileName(FName).ToUpper();
                    // Uppercased and trimmed, so every extension comparison below uses forms like
                    // .XML and .ZDI.
                    string fileExt = System.IO.Path.GetExtension(FName).ToUpper().Trim();

                    ImportedFileName = FName;

                    // The first element of an .XML file is checked for NBUSTATREPORT. Any read
                    // error is swallowed and the file then goes down the normal XML path.
                    if (fileExt == ".XML")
                    {
                        bool isRegionNetStatXml = false;
                        try
                        {
                            // FileShare.Read lets other readers keep the file open. This stream is
                            // disposed before the file is opened again on any later path.
                            using (FileStream fsStatCheck = new FileStream(FName, FileMode.Open, FileAccess.Read, FileShare.Read))
                            {
                                using (XmlTextReader xrStateCheck = MELVILIA.Config.XmlUtils.CreateXmlTextReader(fsStatCheck))
                                {
                                    // The loop stops at the first element node whatever its name,
                                    // so only the root is examined. A file that reaches the end or
                                    // an error before any element leaves the flag false.
                                    while (xrStateCheck.Read())
                                    {
                                        if (xrStateCheck.NodeType == XmlNodeType.Element)
                                        {
                                            if (xrStateCheck.Name != "NBUSTATREPORT")
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                isRegionNetStatXml = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        { }
                        // Якщо файл з мережевим звітом нац.банку, то відразу передаю його для імпорту.
                        if (isRegionNetStatXml)
                        {
                            // The whole file is read into memory and passed with its bare name and
                            // the current firm, user and EDRPOU.
                            byte[] trayFile2 = File.ReadAllBytes(FName);
                            // Each returned item adds one protocol line. This branch calls no
                            // success callback and writes no import event.
                            List<ZDocImpItem> importReportList = ObjHelper.NBUStat.ImportXML(Path.GetFileName(FName), trayFile2, ClientInterface.Client.Globals.CurrentFirm,
                                                                                             ClientInterface.Client.Globals.UserID, ClientInterface.Client.Globals.CurrentFirmEDRPOU);
                            foreach (ZDocImpItem impReport in importReportList)
                                strProtocol.AppendLine(impReport.pImpProtocol);
                            continue;
                        }
                    }

                    // An .XML file whose name starts with SCH_ has each PAKAGE_SUBS subtree
                    // imported. The file always ends its iteration here, even when no such element
                    // is found.
                    if (fileExt == ".XML" && sf.StartsWith("SCH_"))
                    {
                        // Opened for reading with FileShare.Read. The using block closes it before
                        // the continue at the end of the branch.
                        using (FileStream fsUniXml = new FileStream(FName, FileMode.Open,FileAccess.Read, FileShare.Read))
                        {
                            using (XmlTextReader xrUniXml = new XmlTextReader(fsUniXml))
                            {
                                // A null XmlResolver stops the reader from fetching external
                                // entities or DTDs.
                                xrUniXml.XmlResolver = null;
                                while (xrUniXml.Read())
                                {
                                    if (xrUniXml.NodeType == XmlNodeType.Element && xrUniXml.Name == "PAKAGE_SUBS")
                                    {

                                        // ReadSubtree gives a reader limited to the current
                                        // element. The first Read moves it onto PAKAGE_SUBS, and
                                        // ReadOuterXml then returns the element with all its
                                        // markup as one string.
                                        XmlReader xrSubTree = xrUniXml.ReadSubtree();
                                        xrSubTree.Read();
                                        string PAKAGE_SUBS_SUBTREE = xrSubTree.ReadOuterXml();

                                        List<ZDocImpItem> lstImpDocs = null;
                                        try
                                        {
                                            // The subtree string is imported with the current
                                            // firm, user, EDRPOU and the uppercased file name.
                                            // Each PAKAGE_SUBS element found in the file is
                                            // imported by its own call.
                                            lstImpDocs = xmlRepsInter.ImportUkrTeleComDoc(PAKAGE_SUBS_SUBTREE, ClientInterface.Client.Globals.CurrentFirm,
                                            ClientInterface.Client.Globals.UserID, ClientInterface.Client.Globals.CurrentFirmEDRPOU, sf);
                                        }
                                        catch (Exception ex)
                                        {
                                            // The error goes to a message box, not to the
                                            // protocol, so a failed package leaves no line in the
                                            // final text.
                                            ClientInterface.MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // This continue only moves on to the next XML node
                                            // inside the same file. The file as a whole is still
                                            // finished by the continue after the using block.
                                            continue;
                                        }

                                        // Reached only when the call returned; each item's
                                        // protocol text becomes one line.
                                        foreach (ZDocImpItem ii in lstImpDocs)
                                        {
                                            strProtocol.AppendLine(ii.pImpProtocol);
                                        }

                                    }
                                }
                            }
                            continue;
                        }
                    }

                    // The ZDI path runs whenever kind is ZDI or the extension is .ZDI. So a .ZDI
                    // file goes this way whatever kind was requested, and no success callback is
                    // invoked for it.
                    if (kind == ImportKind.ZDI || fileExt == ".ZDI")
                    {
                        // Passed to ZDI.ImportFromFile as false for every file imported here.
                        bool message_by_Zdi = false;
                        // ZDI keeps its results in shared static state. It is cleared before each
                        // file so that items from earlier files are not counted twice.
                        ZDI.lstImpItems.Clear();
                        ZDI.importLog = string.Empty;
                        ZDI.ImportFromFile(FName, message_by_Zdi);
                        // The items are copied into lstimporteddocs right after the import, before
                        // the next ZDI file clears the shared list.
                        lstimporteddocs.AddRange(ZDI.lstImpItems);

                        foreach (ZDocImpItem ii in ZDI.lstImpItems)
                        {
                            // Card codes become dictionary keys. Later, successful general-path
                            // items for the same card put their text in front of the ZDI text.
                            long zdiCardCode = Convert.ToInt64(ii.pImpFilesCardCode);
                            if (ssdictprot.ContainsKey(zdiCardCode))
                                ssdictprot[zdiCardCode] += "\r\n" + ii.pImpProtocol;
                            else
                                ssdictprot.Add(zdiCardCode, ii.pImpProtocol);
                        }
                        continue;
                    }
                    else if (kind == ImportKind.VATReturn)
                    {
                        try
                        {
                            // Both the path and the file bytes go to the importer, which returns
                            // one item per register together with its conclusions.
                            ImportVATReturnItem[] ImpVATReturns = xmlRepsInter.ImportVATReturn(FName, File.ReadAllBytes(FName), ClientInterface.Client.Globals.CurrentFirm, ClientInterface.Client.Globals.UserID);
                            // The heading names the full path of the imported file. The blocks
                            // below add the accepted registers and then the ones refused as
                            // already sent.
                            st_filename = "Протокол імпорта файла:\r\n";
                            st_filename += FName;
                            st_filename += "\r\n";
                            using (ZOleDbConnection conn = new ZOleDbConnection())
                            {
                                // okImp and errImp start true and are cleared after their heading
                                // is written. So each heading appears once, and only when at least
                                // one item of that kind exists.
                                bool okImp = true;
                                bool errImp = true;
                                // The Visual FoxPro OLE DB provider treats the file's folder as
                                // the database. The table name is the file name without its
                                // extension.
                                conn.ConnectionString = "Provider=VFPOLEDB.1;Data Source=" + Path.GetDirectoryName(FName);
                                conn.Open();
                                foreach (ImportVATReturnItem IVRItem in ImpVATReturns)
                                {
                                    if (!IVRItem.IsError)
                                    {
                                        // Starts null. Using += on a null string treats it as
                                        // empty, so the first append gives just the appended text.
                                        string stemp = null;
                                        if (okImp)
                                        {
                                            stemp += "\r\n";
                                            stemp += "\r\nІмпортовано успішно:";
                                            okImp = false;
                                        }
                                        stemp += "\r\n";
                                        stemp += IVRItem.ImpItem.pImpFilesFormCharCode.Trim();
                                        stemp += " ";
                                        stemp += IVRItem.ImpItem.pImpFilesDocName.Trim();
                                        stemp += "\r\n";
                                        // GetPeriodAnsiName turns the period date and type into
                                        // readable text, and ImportMess3 wraps it as the period
                                        // line.
                                        stemp += string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(IVRItem.ImpItem.pImpFilesPerDate, (EPeriodType)IVRItem.ImpItem.pImpFilesPerType, true));
                                        stemp += "\r\n";

                                        // One command serves all conclusions of a register. The
                                        // parameters are created once, and only their values
                                        // change for each conclusion.
                                        using (ZOleDbCommand cmd = conn.CreateCommand())
                                        {
                                            // Each accepted conclusion is removed from the source
                                            // table. The key is register type, register date and
                                            // number, and conclusion date and number.
                                            cmd.CommandText = "delete from " + Path.GetFileNameWithoutExtension(FName) + @" where OZN_R = ? 
                                                       AND DATA_R = ?
                                                       AND NOM_R = ?
                                                       AND DATA_V = ?
                                                       AND NOM_V = ?";
                                            // OLE DB binds ? placeholders by position, so the
                                            // parameters must be added in the same order as the
                                            // WHERE clause: register type, register date, register
                                            // number, conclusion date, conclusion number. The
                                            // names serve only for the value lookups below.
                                            cmd.AddParameter("OZNR", DbType.Int32);
                                            cmd.AddParameter("DATAR", DbType.Date);
                                            cmd.AddParameter("NOMR", DbType.String);
                                            cmd.AddParameter("DATAV", DbType.Date);
                                            cmd.AddParameter("NOMV", DbType.String);
                                            foreach (ImportVATReturnVNom VNom in IVRItem.Docs)
                                            {
                                                cmd.Parameters["OZNR"].Value = (int)IVRItem.RType;
                                                cmd.Parameters["DATAR"].Value = IVRItem.RDate;
                                                cmd.Parameters["NOMR"].Value = IVRItem.RNum;
                                                cmd.Parameters["DATAV"].Value = VNom.Date;
                                                cmd.Parameters["NOMV"].Value = VNom.Num;
                                                // One delete runs per conclusion. For example, a
                                                // register with three conclusions issues three
                                                // deletes with the same register values and a
                                                // different conclusion date and number each time.
                                                cmd.ExecuteNonQuery();
                                            }
                                        }
                                        st_filename += stemp;
                                    }
                                }

                                // Items marked as errors, meaning the register was already sent,
                                // are listed under their own heading. Their rows stay in the
                                // source table.
                                foreach (ImportVATReturnItem IVRItem in ImpVATReturns)
                                {
                                    if (IVRItem.IsError)
                                    {
                                        string stemp = null;
                                        if (errImp)
                                        {
                                            stemp += "\r\nНе імпортовано, реєстр вже було відправлено:";
                                            errImp = false;
                                        }
                                        stemp += "\r\n";
                                        stemp += IVRItem.ImpItem.pImpFilesFormCharCode.Trim();
                                        stemp += " ";
                                        stemp += IVRItem.ImpItem.pImpFilesDocName.Trim();
                                        stemp += "\r\n";
                                        stemp += string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(IVRItem.ImpItem.pImpFilesPerDate, (EPeriodType)IVRItem.ImpItem.pImpFilesPerType, true));
                                        stemp += "\r\n";
                                        foreach (ImportVATReturnVNom VNom in IVRItem.Docs)
                                        {
                                            stemp += "Висновок № ";
                                            stemp += VNom.Num;
                                            stemp += " від ";
                                            // The escaped dots keep the output as day.month.year
                                            // with literal dots, whatever separators the current
                                            // culture uses.
                                            stemp += VNom.Date.ToString("dd\\.MM\\.yyyy");
                                            stemp += "\r\n";
                                        }
                                        stemp += "\r\n";
                                        st_filename += stemp;
                                    }
                                }

                                using (ZOleDbCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.CommandText = "ExecScript";
                                    // Rows deleted through OLE DB are only marked. PACK in
                                    // exclusive mode removes them physically, so the call fails if
                                    // another process has the table open.
                                    cmd.AddParameter("myScript", DbType.String).Value = "USE " + Path.GetFileName(FName) + " EXCLUSIVE" + Environment.NewLine + "PACK";
                                    // Runs only after all deletes succeeded. If the table cannot
                                    // be opened exclusively, the exception goes to the catch and
                                    // the success callback is not called.
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            // Reached only when the import, the deletes and the pack all finished
                            // without an exception.
                            if (successCallback != null)
                            {
                                successCallback(FName);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Text built before the failure stays in st_filename, so the protocol
                            // shows the accepted lines followed by the error.
                            st_filename = st_filename + string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName).ToUpper()) + "\r\n" + ex.Message;
                        }
                        // Appended and logged whether the branch succeeded or failed.
                        strProtocol.Append(st_filename);
                        ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, st_filename);
                    }
                    else if (kind == ImportKind.FDMU)
                    {
                        ZDocImpItem impfdmuDoc = null;
                        try
                        {
                            // The FDMU importer gets the path, the file bytes and the current firm
                            // and user.
                            impfdmuDoc = xmlRepsInter.ImportFDMUDoc(FName, File.ReadAllBytes(FName), ClientInterface.Client.Globals.CurrentFirm, ClientInterface.Client.Globals.UserID);

                            // A null result from the FDMU import skips the file without any
                            // protocol entry and without the callback.
                            if (impfdmuDoc == null)
                                continue;

                            // Each line is formatted from a resource string. The NBU-to-GNAU and
                            // DMSU branches below use the same four-line layout: file, char code,
                            // document name, period.
                            st_filename += string.Format(GalsaRix.ImportMess1, FName) + "\r\n";
                            st_filename += string.Format(GalsaRix.ImportMess2, impfdmuDoc.pImpFilesFormCharCode) + "\r\n";
                            st_filename += string.Format(GalsaRix.ImportMess2_2, impfdmuDoc.pImpFilesDocName) + "\r\n";
                            st_filename += string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(impfdmuDoc.pImpFilesPerDate, (EPeriodType)impfdmuDoc.pImpFilesPerType, true)) + "\r\n";

                            if (successCallback != null)
                            {
                                successCallback(FName);
                            }
                        }
                        catch (Exception ex)
                        {
                            st_filename = st_filename + string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName).ToUpper()) + "\r\n" + ex.Message;
                        }
                        strProtocol.Append(st_filename);
                        ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, st_filename);
                    }
                    else if (ZDocImpItem.IsNBU2GNAUFileName(FName) || ZDocImpItem.IsNBU2GNAUXmlFileName(FName))
                    {
                        // Stays null when the file is skipped as a name conflict.
                        ZDocImpItem impNBUReestrDoc = null;
                        try
                        {
                            // The duplicate-name question is asked once per call. After that,
                            // blnAutoChoice keeps the first answer for every later NBU file. No
                            // means that conflicting files are skipped, and Cancel ends the whole
                            // import.
                            if (!blnAutoChoice && !Add2R && !CheckNBU2GNAU(FName))
                            {
                                blnAutoChoice = true;
                                DialogResult dialogRes = ClientInterface.MsgBox.Show("В переліку імпортованих файлів є документи,\nімена яких співпадають з наявними в реєстрі." +
                                                                                          "\nПродовжити імпорт зі створенням дублікатів?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                if (dialogRes == DialogResult.No)
                                {
                                    ignoreNnOnConflict = true;
                                }
                                else if (dialogRes == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            // The duplicate count is queried again here, so after the first answer
                            // each NBU-to-GNAU file is still checked on its own.
                            if (ignoreNnOnConflict && !CheckNBU2GNAU(FName))
                            {
                                st_filename += "Файл '" + FName + "' - не імпортовано. Файл з таким ім’ям вже присутній в реєстрі." + "\r\n";
                            }
                            else
                            {
                                // The protocol lines read fields of the returned item, so a
                                // failure to return one ends in the catch below as an error line
                                // for this file.
                                impNBUReestrDoc = xmlRepsInter.ImportNBU2GNAUDoc(FName, File.ReadAllBytes(FName), ClientInterface.Client.Globals.CurrentFirm, ClientInterface.Client.Globals.UserID);
                                st_filename += string.Format(GalsaRix.ImportMess1, FName) + "\r\n";
                                st_filename += string.Format(GalsaRix.ImportMess2, impNBUReestrDoc.pImpFilesFormCharCode) + "\r\n";
                                st_filename += string.Format(GalsaRix.ImportMess2_2, impNBUReestrDoc.pImpFilesDocName) + "\r\n";
                                st_filename += string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(impNBUReestrDoc.pImpFilesPerDate, (EPeriodType)impNBUReestrDoc.pImpFilesPerType, true)) + "\r\n";
                                if (successCallback != null)
                                {
                                    successCallback(FName);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            st_filename = st_filename + string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName).ToUpper()) + "\r\n" + ex.Message;
                        }
                        strProtocol.Append(st_filename);
                        ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, st_filename);
                    }
                    else if (ZDocImpItem.IsDMSUFileName(FName) || ZDocImpItem.IsDMSUXmlFileName(FName))
                    {
                        // DMSU files are recognised by name pattern whatever import kind was
                        // requested, as long as no earlier branch took them.
                        ZDocImpItem importDMSUDoc = null;
                        try
                        {
                            // Like the FDMU branch, the importer gets the path, the bytes and the
                            // current firm and user, and the returned item fills the four protocol
                            // lines.
                            importDMSUDoc = xmlRepsInter.ImportDMSUDoc(FName, File.ReadAllBytes(FName), ClientInterface.Client.Globals.CurrentFirm, ClientInterface.Client.Globals.UserID);
                            st_filename += string.Format(GalsaRix.ImportMess1, FName) + "\r\n";
                            st_filename += string.Format(GalsaRix.ImportMess2, importDMSUDoc.pImpFilesFormCharCode) + "\r\n";
                            st_filename += string.Format(GalsaRix.ImportMess2_2, importDMSUDoc.pImpFilesDocName) + "\r\n";
                            st_filename += string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(importDMSUDoc.pImpFilesPerDate, (EPeriodType)importDMSUDoc.pImpFilesPerType, true)) + "\r\n";
                            if (successCallback != null)
                            {
                                successCallback(FName);
                            }
                        }
                        catch (Exception ex)
                        {
                            st_filename = st_filename + string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName).ToUpper()) + "\r\n" + ex.Message;
                        }
                        strProtocol.Append(st_filename);
                        ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, st_filename);
                    }
                    else if (fileExt == ".ZVB")
                    {
                        try
                        {
                            // A .ZVB backup can restore several documents. The protocol gets one
                            // block per restored row, and an unknown form code gives an empty char
                            // code.
                            DataTable tbl = ZvbRestore.ImportZvbFile(FName, moveType);
                            // Each restored row gives one block: a file line, a form char code
                            // line and a period line.
                            foreach (DataRow row in tbl.Rows)
                            {
                                string stemp = null;
                                stemp += string.Format(GalsaRix.ImportMess1, FName) + "\r\n";
                                // The form row is looked up by the numeric FORM column, and the
                                // CHARCODE of its first row is shown.
                                DataTable ftbl = RepManagerObject.GetFormByCODE(Convert.ToInt32(row["FORM"]));
                                stemp += string.Format(GalsaRix.ImportMess2, (ftbl.Rows.Count > 0 ? ftbl.Rows[0]["CHARCODE"] : string.Empty)) + "\r\n";
                                stemp += string.Format(GalsaRix.ImportMess3,
                                    PeriodInfo.GetPeriodAnsiName((DateTime)row["PERDATE"], (EPeriodType)Convert.ToInt32(row["PERTYPE"]), true)) + "\r\n";
                                st_filename += stemp;
                            }
                            // The callback runs once per file, not once per restored row.
                            if (successCallback != null)
                            {
                                successCallback(FName);
                            }
                        }
                        catch (Exception ex)
                        {
                            st_filename = st_filename + string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName).ToUpper()) + "\r\n" + ex.Message;
                        }
                        strProtocol.Append(st_filename);
                        ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, st_filename);
                    }
                    else
                    {
                        // The general path handles whatever the earlier branches did not take,
                        // such as .XML, .PCK and .PFZ files. The flags are set from the extension
                        // here and refined by content checks below.
                        isXML = fileExt == ".XML";
                        isRtfXml = false;
                        isUniXml = false;
                        isRTFXMLViaXSD = false;
                        isPck = fileExt == ".PCK";
                        // Declared per file, so it starts false each time. It is set only when the
                        // RNN period logic runs in a real pass, and it feeds CheckForDuplicate and
                        // the AutoBindRNN condition.
                        bool isRnnDoc = false;
                        isPfz = fileExt == ".PFZ";
                        unpackedFileBuff = null;
                        // Header values are collected from a plain XML declaration. A value left
                        // null means that the tag was not found.
                        preloadResult.Add("C_DOC", null);         // 1
                        preloadResult.Add("C_DOC_SUB", null);     // 2
                        preloadResult.Add("C_DOC_VER", null);     // 3
                        preloadResult.Add("PERIOD_MONTH", null);  // 4
                        preloadResult.Add("PERIOD_YEAR", null);   // 5
                        preloadResult.Add("PERIOD_TYPE", null);   // 6
                        preloadResult.Add("TIN", null);           // 7
                        preloadResult.Add("DEPT", null);          // 8

                        // Header values are collected from a UNIVERSAL XML document. The key order
                        // here matches the numbering in the comments.
                        preloadUniResult.Add("EDRPOU", null);     // 1
                        preloadUniResult.Add("DEPT", null);       // 2
                        preloadUniResult.Add("KEY", null);        // 3
                        preloadUniResult.Add("FORCORPRCV", null); // 4
                        preloadUniResult.Add("PERTYPE", null);    // 5
                        preloadUniResult.Add("PERDATE", null);    // 6
                        preloadUniResult.Add("CHARCODE", null);   // 7
                        preloadUniResult.Add("CARDWITHKVT", null);// 8
                        preloadUniResult.Add("DOCNAME", null);    // 9
                        preloadUniResult.Add("VERSION", null);    // 10
                        ZDocImpItem.PrepareRTFXSDList(preloadRTFXMLResult);
                        // Filled from the document's RNN value. A non-empty value makes the file
                        // an RNN document even when its form is not an RNN form.
                        string perRnnValue = string.Empty;
                        // isXmlTextChanges is true only when the XML was GZIP-unpacked to a temp
                        // stream. The document is then read from that stream rather than from a
                        // byte buffer. It is never set to true in this method, so the stream-based
                        // checks below do not run.
                        bool isXmlTextChanges = false;
                        // Points at the temp stream when one exists and otherwise at the source
                        // stream. It is used by the stream checks, the buffer read and the chunked
                        // copy to the server.
                        FileStream xmlStream = null;

                        // Set from the signature envelope. A non-null value marks a signed file,
                        // which triggers the 47-character duplicate check and the receipt
                        // journaling after import.
                        byte[] fileSign = null;
                        OpInfo signInfo = null;
                        // Set only when the file starts with a MAIL block. Its EDRPOU and FILENAME
                        // values feed the journal rows, and it is extended with SRCFILENAME for
                        // non-UNIVERSAL files.
                        MailHeader mh = null;
                        try
                        {
                            // Streams left open by the previous file are closed here. The temp
                            // file is deleted only after its stream is disposed, because Windows
                            // will not delete a file that is still open.
                            if (fsunpackedFileStreamTemp != null)
                            {
                                fsunpackedFileStreamTemp.Close();
                                fsunpackedFileStreamTemp.Dispose();
                                fsunpackedFileStreamTemp = null;
                            }

                            if (fsunpackedFileStream != null)
                            {
                                fsunpackedFileStream.Close();
                                fsunpackedFileStream.Dispose();
                                File.Delete(unpackedFileNameTemp);
                                fsunpackedFileStream = null;
                            }
                            // The current file is opened here. The finally below closes it unless
                            // the stream path still needs it.
                            fsunpackedFileStreamTemp = new FileStream(FName, FileMode.Open, FileAccess.Read);

                            // Starting from the full-document type means the whole-file branch
                            // below runs for every non-XML file and for every dry run, because the
                            // header sniff is skipped in both cases.
                            VALRERELBuffType unpackedFileType = VALRERELBuffType.SCBUffType_Full_Doc;
                            // Only the first BEGINNING_CRYPT_BUFFER_SIZE bytes are read, to detect
                            // the container type. For example, a 300-byte file is read whole,
                            // while a larger file is read only up to the constant.
                            if (isXML && !notreal)
                            {
                                int readBuffSize;
                                if (BEGINNING_CRYPT_BUFFER_SIZE > fsunpackedFileStreamTemp.Length)
                                    readBuffSize = (int)fsunpackedFileStreamTemp.Length;
                                else
                                    readBuffSize = BEGINNING_CRYPT_BUFFER_SIZE;

                                // The buffer size is the smaller of the file length and the
                                // constant; for an empty file it is zero bytes.
                                unpackedFileBuff = new byte[readBuffSize];
                                fsunpackedFileStreamTemp.Read(unpackedFileBuff, 0, unpackedFileBuff.Length);
                                // The stream is rewound so that the unpacker and any later read
                                // start at byte 0.
                                fsunpackedFileStreamTemp.Seek(0, SeekOrigin.Begin);

                                // Only a GZIP stream is acted on here. For any other type the
                                // value stays as detected and decides below whether the whole-file
                                // branch runs.
                                unpackedFileType = UniCryptWrapper.Buffer_GetType(unpackedFileBuff);
                                if (unpackedFileType == VALRERELBuffType.SCBUffType_Stream_GZIP)
                                {
                                    // GetTempFileName creates a zero-byte file with a unique name.
                                    // FileMode.Create on the next line opens it and truncates it.
                                    unpackedFileNameTemp = Path.GetTempFileName();
                                    fsunpackedFileStream = new FileStream(unpackedFileNameTemp, FileMode.Create, FileAccess.ReadWrite);

                                    // A GZIP stream is unpacked into a temp file. On success the
                                    // type becomes Unknown, so the whole-file read below is
                                    // skipped and the document is taken from the temp stream.
                                    if (ZipPacker.UnpackXMLStream(fsunpackedFileStreamTemp, fsunpackedFileStream))
                                    {
                                        unpackedFileType = VALRERELBuffType.SCBUffType_Unknown;
                                        // The temp stream is rewound so that the format checks and
                                        // the later buffer read start at its first byte.
                                        fsunpackedFileStream.Seek(0, SeekOrigin.Begin);
                                    }
                                    else
                                    {
                                        // On failure the temp stream is closed and its file
                                        // removed before the error is reported, so nothing is left
                                        // behind for the next iteration.
                                        fsunpackedFileStream.Close();
                                        fsunpackedFileStream.Dispose();
                                        fsunpackedFileStream = null;
                                        File.Delete(unpackedFileNameTemp);

                                        docErrors += string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName)) + "\r\n" +
                                                     string.Format(GalsaRix.WrongFileStruct, Path.GetFileName(FName)) + "\r\n";
                                        strProtocol.Append(docErrors);
                                        ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                        // The finally below still runs and closes the source
                                        // stream, because isXmlTextChanges is false.
                                        continue;
                                    }
                                }

                                // The header buffer is dropped, so later code reads the document
                                // from a stream.
                                unpackedFileBuff = null;
                            }

                            // Signed, encrypted or mail-wrapped files are read whole and taken
                            // apart layer by layer: the mail header, then GZIP, then crypto
                            // containers, then the signature envelope, and finally an LZMA-packed
                            // XML.
                            if (unpackedFileType != VALRERELBuffType.SCBUffType_Unknown)
                            {
                                // The buffer holds the whole file, and Read is called once for the
                                // full length after rewinding.
                                unpackedFileBuff = new byte[fsunpackedFileStreamTemp.Length];
                                fsunpackedFileStreamTemp.Seek(0, SeekOrigin.Begin);
                                fsunpackedFileStreamTemp.Read(unpackedFileBuff, 0, (int)fsunpackedFileStreamTemp.Length);

                                // Filled by GetOpenCryptBuf with a readable error, so the catch
                                // below can show it instead of the generic message.
                                string wstrError = String.Empty;
                                try
                                {
                                    // The type is detected again on the full buffer, because the
                                    // header sniff above ran only for XML files in a real pass.
                                    unpackedFileType = UniCryptWrapper.Buffer_GetType(unpackedFileBuff);

                                    // A MAIL block carries a header with the sender's details. It
                                    // is kept in mh because the journal rows below read EDRPOU and
                                    // FILENAME from it.
                                    if (unpackedFileType == VALRERELBuffType.SCBUffType_MAIL)
                                    {
                                        // The second argument is true only in the long-term OCP
                                        // interop mode; the same test is passed to the signer
                                        // parser below.
                                        mh = new MailHeader(false, ClientInterface.Client.Globals.InteropMode == PrgInteropMode.Longterm_OCP_DPI, 1);
                                        byte[] signedBlock = null;
                                        // ParseBlock splits off the header and returns the rest in
                                        // signedBlock. If it fails, unpackedFileBuff keeps the
                                        // whole file and goes straight to signer validation.
                                        if (mh.ParseBlock(unpackedFileBuff, ref signedBlock))
                                        {
                                            // Keeps the block after the header, so the crypto
                                            // branch below opens that block even when the GZIP
                                            // step has replaced unpackedFileBuff.
                                            byte[] signedBlockIn = signedBlock;
                                            unpackedFileType = UniCryptWrapper.Buffer_GetType(signedBlock);

                                            if (unpackedFileType == VALRERELBuffType.SCBUffType_Stream_GZIP)
                                            {
                                                byte[] unpackedFileBuffTemp = null;
                                                // The result comes back through an out parameter. A
                                                // null result is treated as a bad file structure,
                                                // and the file is skipped.
                                                ZipPacker.UnpackXmlLZMA(signedBlockIn, out unpackedFileBuffTemp);
                                                if (unpackedFileBuffTemp == null)
                                                {
                                                    docErrors += string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName)) + "\r\n" +
                                                                 string.Format(GalsaRix.WrongFileStruct, Path.GetFileName(FName)) + "\r\n";
                                                    strProtocol.Append(docErrors);
                                                    ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                                    continue;
                                                }
                                                unpackedFileBuff = unpackedFileBuffTemp;
                                            }

                                            // Any of these crypto or signed container types is
                                            // opened through GetOpenCryptBuf.
                                            if (unpackedFileType == VALRERELBuffType.SCBUFfType_CMS
                                                || unpackedFileType == VALRERELBuffType.SCBUffType_SDU
                                                || unpackedFileType == VALRERELBuffType.SCBUffType_UserCert
                                                || unpackedFileType == VALRERELBuffType.SCBUffType_SDU_SDS
                                                || unpackedFileType == VALRERELBuffType.SCBUFfType_Hash
                                                || unpackedFileType == VALRERELBuffType.SCBUffType_Hash_DS
                                                || unpackedFileType == VALRERELBuffType.SCBUFfType_Ext_CMS
                                                || unpackedFileType == VALRERELBuffType.SCBUffType_TerminalReport)
                                            {
                                                byte[] unpackedFileBuffTemp = null;
                                                bool isCanceled_forEnc = false;
                                                // Only SCBUFfType_Ext_CMS is opened as extended CMS.
                                                // If the user cancels the key or password prompt,
                                                // the whole import stops here.
                                                if (GetOpenCryptBuf(unpackedFileType, signedBlockIn, out unpackedFileBuffTemp, unpackedFileType == VALRERELBuffType.SCBUFfType_Ext_CMS, out isCanceled_forEnc, out wstrError))
                                                {
                                                    // The buffer is replaced only when opening succeeds.
                                                    // Otherwise it keeps its previous content, and
                                                    // signer validation below works on that.
                                                    unpackedFileBuff = unpackedFileBuffTemp;
                                                }
                                                if (isCanceled_forEnc)
                                                    return;
                                            }
                                        }
                                    }

                                    // Signer validation returns the inner document.
                                    // signInfo.SignedBlock is kept as the signed original for the
                                    // journals and the DOCSIGN row.
                                    unpackedFileBuff = ZvitShared.MessageParsing.DocOpParser.ParseOpBlockValidateSigners(unpackedFileBuff, ClientInterface.Client.Globals.InteropMode == PrgInteropMode.Longterm_OCP_DPI, ref signInfo, true, false);
                                    fileSign = signInfo.SignedBlock;

                                    byte[] unpackedFileBuffTemp2 = null;
                                    // Returns true only when the buffer was LZMA-packed XML;
                                    // otherwise the validated buffer stays as it is.
                                    if (ZipPacker.UnpackXmlLZMA(unpackedFileBuff, out unpackedFileBuffTemp2))
                                    {
                                        unpackedFileBuff = unpackedFileBuffTemp2; // тільки для зипованих xml
                                    }
                                }
                                catch
                                {
                                    // The specific crypto error is shown when the open step gave
                                    // one. Otherwise a generic load-failure message is shown.
                                    if (!Add2R)
                                        ClientInterface.MsgBox.Show(String.IsNullOrEmpty(wstrError) ? String.Format("Під час завантаження файла {0} виникла помилка!\r\n", FName) : wstrError,
                                                      ClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    else
                                        docErrors += String.Format("Під час завантаження файла {0} виникла помилка!\r\n", FName);

                                    // The buffer is cleared and the file is skipped. docErrors
                                    // holds text here only when the background form of the message
                                    // was chosen.
                                    unpackedFileBuff = null;
                                    strProtocol.Append(docErrors);
                                    ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                    continue;
                                }
                            }
                            else
                            {
                                // This branch runs when the type is Unknown, which includes a GZIP
                                // file that was just unpacked into the temp stream.
                                isXmlTextChanges = false;
                            }


                            // Перевірка на дублікат за ХХХХХХХХИИИИММДД
                            if (fileSign != null && sf.Length == 47
                                && NaklFunction.IsNaklForm(sf.Substring(14, 8))
                                && xmlRepsInter.GetCardCodeByFileName(sf) > 0)
                            {
                                // The check applies only to signed files whose uppercased name is
                                // exactly 47 characters. The 8 characters from index 14 to 21 must
                                // be an invoice form code, and the name must already map to a
                                // card; such a file gets ImportMess7 and is skipped.
                                docErrors += string.Format(GalsaRix.ImportMess7, sf) + "\r\n";
                                strProtocol.Append(docErrors);
                                ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                continue;
                            }

                            // Only .XML files go through format detection. .PCK and .PFZ files
                            // keep the buffer built in the whole-file branch.
                            if (isXML)
                            {
                                try
                                {
                                    // The unpacked temp stream is used when one exists. Otherwise
                                    // the original file stream is used.
                                    xmlStream = fsunpackedFileStream ?? fsunpackedFileStreamTemp;

                                    // TNT, LifeCell and INV-01 XML are detected on the stream and
                                    // imported by their own services. Each one ends the iteration
                                    // only when its service returns an item.
                                    if (!notreal && isXmlTextChanges)
                                    {
                                        // TNT
                                        var fsunpackedFileStream1 = xmlStream;

                                        if (ZDocImpItem.CheckIsTNTDoc(fsunpackedFileStream1))
                                        {
                                            byte[] xBuf2 = new byte[fsunpackedFileStream1.Length];
                                            fsunpackedFileStream1.Read(xBuf2, 0, xBuf2.Length);

                                            // The service receives the whole stream content
                                            // together with the firm and user. A returned item
                                            // ends the file, while a null item lets the next
                                            // detector try.
                                            ZDocImpItem impItem = xmlRepsInter.ImportTNTXml(ClientInterface.Client.Globals.CurrentFirm,
                                                ClientInterface.Client.Globals.UserID,
                                                xBuf2);

                                            if (impItem != null)
                                            {
                                                // Each error from the service gets its own line in
                                                // the file's protocol.
                                                if (impItem.ErrorList != null)
                                                {
                                                    foreach (string ss in impItem.ErrorList)
                                                    {
                                                        docErrors += $"Помилка імпорту: {ss}" + Environment.NewLine;
                                                    }
                                                }

                                                // A negative card code means the service stored
                                                // nothing. Otherwise the document name is looked up
                                                // by the card code for the protocol line.
                                                if (impItem.pImpFilesCardCode < 0)
                                                {
                                                    docErrors += $"Документ «{Path.GetFileName(FName)}» не було імпортовано" + Environment.NewLine;
                                                }
                                                else
                                                {
                                                    docErrors += $"Було імпортовано документ: «{ObjHelper.GetRTFs.GetDocName(impItem.pImpFilesCardCode)}» з файлу «{Path.GetFileName(FName)}»" +
                                                        Environment.NewLine + Environment.NewLine;
                                                }

                                                if (successCallback != null)
                                                {
                                                    successCallback(FName);
                                                }

                                                strProtocol.Append(docErrors);
                                                ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                                continue;
                                            }
                                        }
                                        
                                        // LifeCell
                                        var fsunpackedFileStream2 = xmlStream;
                                        // Same handling as the block above, with the firm EDRPOU
                                        // passed to the service as well.
                                        if (ZDocImpItem.CheckIsLifeCellDoc(fsunpackedFileStream2))
                                        {
                                            byte[] xBuf2 = new byte[fsunpackedFileStream2.Length];
                                            fsunpackedFileStream2.Read(xBuf2, 0, xBuf2.Length);

                                            ZDocImpItem impItem = xmlRepsInter.ImportLifeCellXml(ClientInterface.Client.Globals.CurrentFirm,
                                                ClientInterface.Client.Globals.CurrentFirmEDRPOU,
                                                ClientInterface.Client.Globals.UserID,
                                                xBuf2);

                                            if (impItem != null)
                                            {
                                                if (impItem.ErrorList != null)
                                                {
                                                    foreach (string ss in impItem.ErrorList)
                                                    {
                                                        docErrors += $"Помилка імпорту: {ss}" + Environment.NewLine;
                                                    }
                                                }

                                                if (impItem.pImpFilesCardCode < 0)
                                                {
                                                    docErrors += $"Документ «{Path.GetFileName(FName)}» не було імпортовано" + Environment.NewLine;
                                                }
                                                else
                                                {
                                                    docErrors += $"Було імпортовано документ: «{ObjHelper.GetRTFs.GetDocName(impItem.pImpFilesCardCode)}» з файлу «{Path.GetFileName(FName)}»" +
                                                        Environment.NewLine + Environment.NewLine;
                                                }

                                                if (successCallback != null)
                                                {
                                                    successCallback(FName);
                                                }

                                                strProtocol.Append(docErrors);
                                                ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                                continue;
                                            }
                                        }

                                        // INV-01
                                        var fsunpackedFileStream3 = xmlStream;
                                        // Same handling again for the INV-01 layout.
                                        if (ZDocImpItem.CheckIsINV_01Doc(fsunpackedFileStream3))
                                        {
                                            byte[] xBuf2 = new byte[fsunpackedFileStream3.Length];
                                            fsunpackedFileStream3.Read(xBuf2, 0, xBuf2.Length);

                                            ZDocImpItem impItem = xmlRepsInter.ImportINV_01(ClientInterface.Client.Globals.CurrentFirm,
                                                ClientInterface.Client.Globals.CurrentFirmEDRPOU,
                                                ClientInterface.Client.Globals.UserID,
                                                xBuf2);

                                            if (impItem != null)
                                            {
                                                if (impItem.ErrorList != null)
                                                {
                                                    foreach (string ss in impItem.ErrorList)
                                                    {
                                                        docErrors += $"Помилка імпорту: {ss}" + Environment.NewLine;
                                                    }
                                                }

                                                if (impItem.pImpFilesCardCode < 0)
                                                {
                                                    docErrors += $"Документ «{Path.GetFileName(FName)}» не було імпортовано" + Environment.NewLine;
                                                }
                                                else
                                                {
                                                    docErrors += $"Було імпортовано документ: «{ObjHelper.GetRTFs.GetDocName(impItem.pImpFilesCardCode)}» з файлу «{Path.GetFileName(FName)}»" +
                                                        Environment.NewLine + Environment.NewLine;
                                                }

                                                if (successCallback != null)
                                                {
                                                    successCallback(FName);
                                                }

                                                strProtocol.Append(docErrors);
                                                ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                                continue;
                                            }
                                        }
                                    }

                                    // Remembers whether the stream path was taken, because
                                    // isXmlTextChanges is reset below once the document has been
                                    // copied into the buffer.
                                    bool wasXmlTextChanges = isXmlTextChanges;
                                    if (isXmlTextChanges)
                                    {
                                        // On the stream path, the format is tried in this order:
                                        // UNIVERSAL, then RTF-XML through XSD, then RTF-XML, then
                                        // a plain declaration. A declaration with no known header
                                        // value at all is rejected as a bad format.
                                        isUniXml = ZDocImpItem.CheckIsStreamUniXML(xmlStream);

                                        if (!isUniXml)
                                        {
                                            isRTFXMLViaXSD = ZDocImpItem.CheckIsStreamRTFXMLViaXSD(xmlStream);

                                            if (!isRTFXMLViaXSD)
                                            {
                                                isRtfXml = ZDocImpItem.CheckIsRTFFormatStream(xmlStream);
                                                if (!isRtfXml)
                                                {
                                                    // Header values and document names are read from the
                                                    // stream by ref. The loop below then decides whether
                                                    // any value was found.
                                                    ZDocImpItem.PreloadXMLValuesFromStream(preloadResult, xmlStream, ref preloadPerDate, ref preloadPerType, ref xmlDocNames);

                                                    bool docIsBad = true;
                                                    foreach (var v in preloadResult.Values)
                                                        if (!string.IsNullOrEmpty(v))
                                                        {
                                                            docIsBad = false;
                                                            break;
                                                        }
                                                    if (docIsBad)
                                                    {
                                                        // The stream path uses the same bad-format text as
                                                        // the buffer path further down.
                                                        string xerror = string.Format("Документ {0} має неправильний формат\n", FName);
                                                        docErrors += xerror;
                                                        strProtocol.Append(docErrors);
                                                        ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                                        continue;
                                                    }
                                                }
                                                else
                                                    isXmlTextChanges = false;
                                            }
                                            else
                                            {
                                                ZDocImpItem.PreloadmRTFXMLViaXSDValuesFromStream(preloadRTFXMLResult, xmlStream);
                                            }
                                            
                                        }
                                        else
                                        {
                                            // UNIVERSAL header values and the period flags are
                                            // read straight from the stream, without copying the
                                            // document into memory.
                                            ZDocImpItem.PreloadUNIXmlValuesFromStream(preloadUniResult, xmlStream, ref preloadPerDate, ref preloadPerType);

                                            // Знаходження РНН організації, який заповнений в XML-файлі звіту.
                                            perRnnValue = ZDocImpItem.PreloadUNIXMLRnn(xmlStream);
                                        }
                                    }

                                    // From here on, the file steps apply only to XML files.
                                    if (!isXmlTextChanges || ((!isUniXml) && (!isRTFXMLViaXSD)))// далі (по файлу) накладаються тільки для xml-файла(-ів)
                                    {
                                        // After the header sniff the buffer is null, so the
                                        // document is read here from the temp stream or from the
                                        // source stream.
                                        if (unpackedFileBuff == null)
                                        {
                                            unpackedFileBuff = new byte[xmlStream.Length];
                                            xmlStream.Read(unpackedFileBuff, 0, unpackedFileBuff.Length);
                                            // Once the unpacked bytes are in memory the temp
                                            // stream is no longer needed, so it is disposed and
                                            // its file deleted at once.
                                            if (fsunpackedFileStream != null)
                                            {
                                                string name = fsunpackedFileStream.Name;
                                                fsunpackedFileStream.Dispose();
                                                fsunpackedFileStream = null;
                                                File.Delete(name);
                                            }
                                            // The buffer is cut at the first zero byte. Unpacking
                                            // can leave zero padding after the XML, and the parser
                                            // would reject it.
                                            List<byte> unpackedFile = new List<byte>();
                                            for (int i = 0; i < unpackedFileBuff.Length; i++)
                                            {
                                                if (unpackedFileBuff[i] == 0)
                                                    break;
                                                unpackedFile.Add(unpackedFileBuff[i]);
                                            }
                                            // For example, the bytes of <a/> followed by two zero
                                            // bytes become a 4-byte buffer, and a buffer whose
                                            // first byte is zero becomes empty.
                                            unpackedFileBuff = unpackedFile.ToArray();
                                        }
                                        // Чи це наш документ
                                        if (!isXmlTextChanges)
                                        {
                                            // Format detection on the buffer runs only when the
                                            // stream path did not already decide the format.
                                            isUniXml = ZDocImpItem.CheckUniXMLFormat(unpackedFileBuff);
                                        }

                                        // From here on the document is handled from the buffer.
                                        isXmlTextChanges = false;
                                    }

                                    if (!isUniXml)
                                    {
                                        // On the stream path the RTF check has already run, so the
                                        // buffer check runs only on the buffer path.
                                        if ((!isRtfXml) && (!wasXmlTextChanges))
                                            isRtfXml = ZDocImpItem.CheckRtfXMLFormat(unpackedFileBuff);

                                        if (isRtfXml)
                                        {
                                            ZDocImpItem impDocItem = null;
                                            // The RTF import gets the current firm, its EDRPOU and
                                            // the user as the owner of the new document.
                                            RTFDocCrtParam rtfParam = new RTFDocCrtParam();
                                            rtfParam.IDOrg = ClientInterface.Client.Globals.CurrentFirm;
                                            rtfParam.OrgEDRPOU = ClientInterface.Client.Globals.CurrentFirmEDRPOU;
                                            rtfParam.CrtUserId = ClientInterface.Client.Globals.UserID;
                                            // The control sum is fixed at 1 for RTF imports from
                                            // here.
                                            rtfParam.CtrlSum = 1;
                                            try
                                            {
                                                try
                                                {
                                                    // firmEdrpou and impDocItem come back by ref. A
                                                    // non-null firmEdrpou is a message, and it goes into
                                                    // the protocol.
                                                    ObjHelper.GetRTFs.ImportRtfDocument(rtfParam, FName, unpackedFileBuff, ref firmEdrpou, ref impDocItem, Add2R, MsgReplaceNom);
                                                    if (firmEdrpou != null)
                                                    {
                                                        docErrors += firmEdrpou;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // The base exception is rethrown so that a
                                                    // DocOperationException wrapped by the call is
                                                    // caught by the handler below.
                                                    throw ex.GetBaseException();
                                                }
                                            }
                                            catch (DocOperationException)
                                            {
                                                // A DocOperationException means the document already
                                                // exists. It is imported again with replace set to
                                                // true only if the user agrees. MsgReplaceNom is
                                                // never set in this method, so the question can come
                                                // up once per such file.
                                                if (!Add2R && !MsgReplaceNom && ClientInterface.MsgBox.Show(Resources.ImpDocReplace, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    ObjHelper.GetRTFs.ImportRtfDocument(rtfParam, FName, unpackedFileBuff, ref firmEdrpou, ref impDocItem, Add2R, true);
                                            }

                                            // RTF files always end here: no success callback runs
                                            // and nothing goes into lstimporteddocs.
                                            strProtocol.Append(docErrors);
                                            ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                            continue;
                                        }
                                    }

                                    // встановлення даних (по файлу) накладаються тільки для xml-файла(-ів)
                                    if (!wasXmlTextChanges)
                                    {
                                        // On the buffer path the header is read from bytes:
                                        // UNIVERSAL keys for UNIVERSAL files, and plain
                                        // declaration keys for the rest except XSD-based RTF-XML.
                                        if (isUniXml)
                                            ZDocImpItem.PreloadUNIXMlDataList(preloadUniResult, unpackedFileBuff, ref preloadPerDate, ref preloadPerType);
                                        else if (!isRTFXMLViaXSD)
                                        {
                                            ZDocImpItem.PreloadXMlDataList(preloadResult, unpackedFileBuff, ref preloadPerDate, ref preloadPerType, ref xmlDataDocNames);
                                            // The empty-header check is skipped for RTF-XML, which
                                            // was already handled above when it was detected.
                                            if (!isRtfXml)
                                            {
                                                bool docIsBad = true;
                                                foreach (var v in preloadResult)
                                                    if (!string.IsNullOrEmpty(v.Value))
                                                    {
                                                        docIsBad = false;
                                                        break;
                                                    }
                                                if (docIsBad)
                                                {
                                                    string xerror = string.Format("Документ {0} має неправильний формат\n", FName);
                                                    docErrors += xerror;
                                                    strProtocol.Append(docErrors);
                                                    ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    // The RNN value from the document decides later whether the
                                    // file is handled as an RNN document.
                                    if ((!notreal) && (!wasXmlTextChanges))
                                        ZDocImpItem.PreloadUNIXMlRnn(unpackedFileBuff, ref perRnnValue);
                                }
                                catch (XmlException ex)
                                {
                                    // Catches XML syntax errors from any check or preload in the
                                    // XML block. The file is then reported as an unknown format
                                    // and skipped.
                                    if (unpackedFileBuff != null)
                                    {
                                        // The buffer is decoded as windows-1251 to quote the line
                                        // where the XML failed. Line numbers start at 1, so line 1
                                        // is lines[0], and a number outside the text gives an
                                        // empty quote.
                                        string[] lines = System.Text.Encoding.GetEncoding(1251).GetString(unpackedFileBuff).Replace("\r", "").Split('\n');
                                        string errLine = ex.LineNumber > 0 && ex.LineNumber <= lines.Length ? lines[ex.LineNumber - 1] : string.Empty;
                                        docErrors += string.Format("Помилка синтаксичного аналізу XML: {0}\nРядок {1}, символ {2}: {3}\r\n",
                                                                   ex.Message, ex.LineNumber, ex.LinePosition, errLine);

                                    }
                                    unpackedFileBuff = null;
                                    docErrors = docErrors + "Невідомий формат файла!\n" + Path.GetFileName(FName) + "\r\n\r\n";
                                    strProtocol.Append(docErrors);
                                    ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                    continue;
                                }
                            }

                            if (isPck)
                            {
                                // For .PCK files the header values come from the container bytes
                                // read in the whole-file branch.
                                ZDocImpItem.PreloadPCK(preloadResult, unpackedFileBuff);
                            }
                        }
                        finally
                        {
                            if (fsunpackedFileStreamTemp != null)
                            {
                                // The original stream is kept open only while the stream path
                                // still needs it, which means no temp stream and isXmlTextChanges
                                // set. In every other case it is closed here, so the import below
                                // works from unpackedFileBuff.
                                if (fsunpackedFileStream != null || (!isXmlTextChanges))
                                {
                                    fsunpackedFileStreamTemp.Close();
                                    fsunpackedFileStreamTemp.Dispose();
                                    fsunpackedFileStreamTemp = null;
                                }
                            }
                        }

                        // The form char code is taken from whichever header set matches the
                        // detected format.
                        string formCharCode;
                        if (isUniXml)
                        {
                            // ensure tax version>=4
                            double doubleTemp = 1;
                            // The version is parsed with the en-US culture, so the decimal point
                            // is a dot, as in "4.1". If parsing fails or the value is missing,
                            // doubleTemp becomes 0, and the file is refused unless it is an
                            // invoice form.
                            double.TryParse(preloadUniResult["VERSION"] ?? string.Empty, NumberStyles.Any, CultureInfo.GetCultureInfo("EN-us"), out doubleTemp);
                            // Kept for the invoice test below; a null char code never counts as an
                            // invoice.
                            var preloadUniResult_CharCode = preloadUniResult["CHARCODE"];

                            if (doubleTemp < 4)
                            {
                                // For example, version 3.5 with an invoice char code is let
                                // through. Version 3.5 with any other char code, or with no char
                                // code, is refused.
                                bool taxId = preloadUniResult_CharCode != null && NaklFunction.IsNaklForm(preloadUniResult_CharCode.ToUpper());
                                if (!taxId)
                                {
                                    unpackedFileBuff = null;
                                    docErrors = docErrors + string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName)) + "\r\n" +
                                                            Resources.WrongVersionUniXml + "\r\n";
                                    strProtocol.Append(docErrors);
                                    ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                    continue;
                                }
                            }

                            // A missing CHARCODE gives an empty string, which also skips the
                            // demo-mode name check further down.
                            formCharCode = preloadUniResult["CHARCODE"] ?? string.Empty;
                        }
                        else if (isRTFXMLViaXSD)
                        {
                            // XSD-based RTF-XML keeps its char code under the same key name in its
                            // own dictionary.
                            formCharCode = preloadRTFXMLResult["CHARCODE"] ?? string.Empty;
                        }
                        else
                        {
                            string cdocTemp = preloadResult["C_DOC"];
                            if (cdocTemp == null) cdocTemp = String.Empty;
                            string csub = preloadResult["C_DOC_SUB"] ?? string.Empty;
                            string cver = preloadResult["C_DOC_VER"] ?? string.Empty;
                            // The form char code is the document code, then the subtype, then the
                            // version padded to 2 digits. For example, C_DOC "J12", C_DOC_SUB
                            // "010" and C_DOC_VER "5" give "J1201005".
                            if (cver.Length < 2)
                                cver = cver.PadLeft(2, '0');
                            formCharCode = cdocTemp + csub + cver;
                        }

                        // The uppercased bare file name is what goes to the importer as FileName
                        // and what the protocol shows.
                        string fl = System.IO.Path.GetFileName(FName).ToUpper();
                        

                        // The non-short-circuit | gives the same result as || here. The EDRPOU
                        // check covers plain XML, UNIVERSAL and XSD-based RTF-XML.
                        if (isXML | isUniXml | isRTFXMLViaXSD)
                        {
                            string firmEdrpouImpDoc;
                            if (isUniXml)
                            {
                                firmEdrpouImpDoc = preloadUniResult["EDRPOU"] ?? string.Empty;
                            }
                            else if (isRTFXMLViaXSD)
                            {
                                firmEdrpouImpDoc = preloadRTFXMLResult["FIRM_EDRPOU"] ?? string.Empty;
                            }
                            else
                            {
                                firmEdrpouImpDoc = preloadResult["TIN"] ?? string.Empty;
                            }
                            // Trimmed before comparison, so surrounding spaces in the header do
                            // not count as a mismatch.
                            firmEdrpouImpDoc = firmEdrpouImpDoc.Trim();
                            // In compressed-downward moves, a document for another EDRPOU is
                            // refused. Invoices, excise invoices and excise adjustments are let
                            // through, unless the UNIVERSAL header carries CARDWITHKVT.
                            if (moveType == DocMoveType.mtDownOldIntoCompress && !firmEdrpouImpDoc.Equals(ClientInterface.Client.Globals.CurrentFirmEDRPOU,
                                                                                                               StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Worked through: an invoice form without CARDWITHKVT fails the
                                // first test and is let through. The same form with CARDWITHKVT
                                // passes all three tests and is refused, and so is a form that is
                                // neither an invoice nor an excise document.
                                if (!NaklFunction.IsNaklForm(formCharCode) || preloadUniResult["CARDWITHKVT"] != null)
                                {
                                    if (!NaklFunction.IsExciseInvoice(formCharCode) || preloadUniResult["CARDWITHKVT"] != null)
                                    {
                                        if (!NaklFunction.IsExciseUpdate(formCharCode) || preloadUniResult["CARDWITHKVT"] != null)
                                        {
                                            unpackedFileBuff = null;
                                            docErrors = docErrors + string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName)) + "\r\n" +
                                                                    string.Format(Resources.WrongEdrpou, firmEdrpouImpDoc) + "\r\n";
                                            strProtocol.Append(docErrors);
                                            ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                            continue;
                                        }
                                    }
                                }
                            }
                        }

                        // For PFZ files the TIN is read from the DECLAR header and compared with
                        // the current firm's EDRPOU.
                        if (isPfz)
                        {
                            string edrpouPfz = string.Empty;
                            int year = 0, month = 0;
                            string pcode = string.Empty;
                            DateTime pdate = DateTime.MinValue;

                            // A PFZ that starts with "PK" is a ZIP. Entries are read until one of
                            // them gives a TIN. Otherwise the PFZ is read as a single XML
                            // document.
                            if ((unpackedFileBuff[0] == 0x50) && (unpackedFileBuff[1] == 0x4B))
                            {
                                // The ZIP is read from memory, and the entry loop below looks for
                                // the first entry with a non-empty TIN.
                                MemoryStream pzMemStream = new MemoryStream(unpackedFileBuff);
                                ICSharpCode.SharpZipLib.Zip.ZipInputStream zs = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(pzMemStream);

                                // For an open MemoryStream CanRead stays true, so the loop ends
                                // when GetNextEntry returns null or when a TIN is found.
                                while (pzMemStream.CanRead)
                                {
                                    ICSharpCode.SharpZipLib.Zip.ZipEntry nF = zs.GetNextEntry();
                                    if (nF == null)
                                        break;
                                    // The entry name is kept in pcode and overwritten by each
                                    // later entry.
                                    pcode = nF.Name;

                                    // The entry is read in chunks up to its end, so an entry whose
                                    // size is unknown in the header is read whole as well.
                                    byte[] pzUnpackedFileBuff;
                                    using (MemoryStream pzEntryStream = new MemoryStream())
                                    {
                                        zs.CopyTo(pzEntryStream);
                                        pzUnpackedFileBuff = pzEntryStream.ToArray();
                                    }

                                    try
                                    {
                                        XmlDocument xmlPF = new XmlDocument();
                                        // Each entry is decoded as windows-1251 text before
                                        // parsing.
                                        MELVILIA.Config.XmlUtils.LoadXml(xmlPF, System.Text.Encoding.GetEncoding("windows-1251").GetString(pzUnpackedFileBuff));

                                        XmlNodeList xmlPFNList = xmlPF.SelectNodes(@"DECLAR/DECLARHEAD/PERIOD_MONTH");
                                        if (xmlPFNList.Count > 0 && xmlPFNList[0].LastChild != null)
                                        {
                                            // TryParse leaves 0 when the text is not a number.
                                            // Month and year are read again for each entry until a
                                            // TIN is found.
                                            int.TryParse(xmlPFNList[0].LastChild.InnerText.Trim(), out month);
                                        }

                                        xmlPFNList = xmlPF.SelectNodes(@"DECLAR/DECLARHEAD/PERIOD_YEAR");
                                        if (xmlPFNList.Count > 0 && xmlPFNList[0].LastChild != null)
                                        {
                                            int.TryParse(xmlPFNList[0].LastChild.InnerText.Trim(), out year);
                                        }

                                        xmlPFNList = xmlPF.SelectNodes(@"DECLAR/DECLARHEAD/TIN");
                                        if (xmlPFNList.Count > 0 && xmlPFNList[0].LastChild != null)
                                        {
                                            edrpouPfz = xmlPFNList[0].LastChild.InnerText.Trim();
                                            // break leaves the entry loop at once, so CloseEntry
                                            // is not called for the entry that supplied the TIN.
                                            if (!string.IsNullOrEmpty(edrpouPfz))
                                                break;
                                        }
                                    }
                                    catch
                                    { }
                                    // Reached for entries without a usable TIN, including those
                                    // that failed to parse.
                                    zs.CloseEntry();
                                }

                                // The PFZ read ends here. The buffer itself is still the whole ZIP
                                // and goes to the importer unchanged.
                                zs.Close();
                                pzMemStream.Close();
                            }
                            else
                            {
                                // A PFZ that is not a ZIP is parsed as one document, and only its
                                // TIN is read.
                                byte[] pzUnpackedFileBuff = unpackedFileBuff;

                                try
                                {
                                    XmlDocument xmlPF = new XmlDocument();
                                    MELVILIA.Config.XmlUtils.LoadXml(xmlPF, System.Text.Encoding.GetEncoding("windows-1251").GetString(pzUnpackedFileBuff));

                                    XmlNodeList xmlPFNList = xmlPF.SelectNodes(@"DECLAR/DECLARHEAD/TIN");
                                    if (xmlPFNList.Count > 0 && xmlPFNList[0].LastChild != null)
                                    {
                                        edrpouPfz = xmlPFNList[0].LastChild.InnerText.Trim();
                                    }
                                }
                                catch
                                { }
                            }

                            // A different or missing TIN is only a warning. The user decides
                            // whether to go on with this file.
                            if (!edrpouPfz.Equals(ClientInterface.Client.Globals.CurrentFirmEDRPOU, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Answering No skips the file without a protocol note; Yes goes on
                                // with the mismatched TIN.
                                if (ClientInterface.MsgBox.Show(string.Format(Resources.WrongEdrpouContinue, edrpouPfz), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    unpackedFileBuff = null;
                                    continue;
                                }
                            }
                        }

                        // fIDOrg is the target organization passed to ImportThread. fIDOrg_Orig
                        // holds the earlier RNN card and stays -1 unless the RNN block sets it.
                        long fIDOrg = 0L;
                        long fIDOrg_Orig = -1L;
                        bool needReCalcInAdd2 = false;
                        // Present only for UNIVERSAL headers. For other formats the key is never
                        // filled, so the value is null.
                        string cardWithKvt = preloadUniResult["CARDWITHKVT"];
                        // A document that carries receipts replaces the existing one. It is
                        // imported with ReplaceKvitanOtrymuvachNoDel, and the period dialog is
                        // skipped.
                        if (cardWithKvt != null && cardWithKvt != "0")
                        {
                            if (!Add2R)
                            {
                                if (MsgReplaceRNN_type)
                                {
                                    if (ClientInterface.MsgBox.Show(Resources.ImpDocReplace, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                    {
                                        unpackedFileBuff = null;
                                        MsgReplaceRNN_resp = false;
                                    }
                                    MsgReplaceRNN_type = false;
                                }
                            }
                            // Set even when the user declined, but the continue below then skips
                            // the file. For accepted files it turns on the fixed RNN settings, the
                            // packet handling and the WithKvt mark.
                            needReCalcInAdd2 = true;
                            if (!MsgReplaceRNN_resp)
                                continue;
                        }

                        // In downward moves, the target organization is found by EDRPOU and
                        // branch. A plain XML whose organization is unknown is refused. UNIVERSAL
                        // XML goes on with fIDOrg set to -1.
                        if (moveType == DocMoveType.mtDown)
                        {
                            string fEdrpou = null;
                            string fDept = null;
                            if (isUniXml)
                            {
                                fEdrpou = preloadUniResult["EDRPOU"];
                                fDept = preloadUniResult["DEPT"];
                            }
                            else
                            {
                                fEdrpou = preloadResult["TIN"];
                                fDept = preloadResult["DEPT"];
                            }
                            // The organization is looked up by EDRPOU and branch number. A null
                            // branch is searched as an empty string, and a failed lookup sets
                            // fIDOrg to -1.
                            if (!ObjHelper.GetOrg.CheckExistORGParams(new string[] { "EDRPOU", "DEPT" }, new string[] { fEdrpou, fDept ?? string.Empty }, out fIDOrg))
                            {
                                fIDOrg = -1L;
                            }
                            // For example, a plain XML for an EDRPOU with no matching organization
                            // is refused here, while a UNIVERSAL file for the same EDRPOU goes on
                            // with fIDOrg -1.
                            if (isXML && !isUniXml && (fIDOrg < 0))
                            {
                                unpackedFileBuff = null;
                                docErrors = docErrors + string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName)) + "\r\n" +
                                                        string.Format("Організація з ЄДРПОУ {0} і номером філії {1} - відсутня.", fEdrpou, fDept) + "\r\n";
                                strProtocol.Append(docErrors);
                                ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                continue;
                            }
                        }
                        else
                        {
                            // перевірка наявності дозволу у цього системника на імпорт документів що задіяні для головного управління
                            if (!String.IsNullOrEmpty(preloadUniResult["FORCORPRCV"]))
                            {
                                // A file marked for the head institution needs both a valid
                                // processing check for the current firm and the right to run the
                                // corporate-structure module. If either fails, a message is shown
                                // and the file is skipped without protocol text.
                                IProtect prt = MELVILIAEnvironment.GetObject<IProtect>();
                                if (prt.CanProcess(ClientInterface.Client.Globals.CurrentFirm,
                                                          ResourceLifeTimeManager.IsNetRealization) != KeyChkResult.Ok ||
                                       !prt.CanRunModule(ClientInterface.Client.Globals.CurrentFirm, SubSystems.FormsToSendCorpStructureGNAU))
                                {
                                    ClientInterface.MsgBox.Show("Звіти призначено виключно для передачі у головну установу!");
                                    continue;
                                }
                            }

                            // Outside downward moves the document always goes to the current firm.
                            fIDOrg = ClientInterface.Client.Globals.CurrentFirm;
                        }

                        if (isXML && (!String.IsNullOrEmpty(formCharCode)) && (!String.IsNullOrEmpty(fl)))
                        {
                            // The form code is found from the char code. A code of zero or less
                            // skips the demo-mode length check.
                            long fIDForm = ObjHelper.GetReps.GetFormCodeByCHARCODE(formCharCode);
                            // In the subsystem demo mode, a file name longer than
                            // MAX_LENGTH_FILENAME is rejected.
                            if ((fIDForm > 0) && IsSubSysDemoMode(fIDOrg, fIDForm) && (fl.Length > MAX_LENGTH_FILENAME))
                            {
                                // стандарт ДПСУ – ім'я файла обмеженої довжини
                                docErrors += string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FName)) + "\r\n";
                                docErrors += "Ім'я імпортованого звіту не відповідає стандарту ДПСУ.\r\n";
                                strProtocol.Append(docErrors);
                                ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                continue;
                            }
                        }
                        // An RNN document is one whose form is an RNN form, or whose XML carries
                        // an RNN value. It needs a period and a replace mode before import, and it
                        // skips the duplicate check.
                        if (ZTemplateImplData.IsRNNForm(formCharCode) || !string.IsNullOrEmpty(perRnnValue))
                        {
                            // The RNN setup runs only in the real pass, so in a dry run isRnnDoc
                            // stays false and the duplicate check stays on.
                            if (!notreal)
                            {
                                isRnnDoc = true;
                                // Becomes true only when a full period pair was read. Without it
                                // no dialog is shown and naklImpInfo stays null.
                                bool hasValidPerPair = false;
                                perType = 0;
                                perDate = DateTime.MinValue;

                                if (isUniXml)
                                {
                                    if (preloadUniResult["PERDATE"] != null && preloadUniResult["PERTYPE"] != null)
                                    {
                                        // PERTYPE is converted as a number, and PERDATE must be
                                        // exactly day.month.year with a four-digit year.
                                        perType = Convert.ToInt32(preloadUniResult["PERTYPE"]);
                                        if (DateTime.TryParseExact(preloadUniResult["PERDATE"], "dd\\.MM\\.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out perDate))
                                        {
                                            hasValidPerPair = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // All three period keys must be present for the plain format.
                                    // If any is missing, the period setup is skipped for this
                                    // file.
                                    if (preloadResult["PERIOD_MONTH"] != null && preloadResult["PERIOD_YEAR"] != null && preloadResult["PERIOD_TYPE"] != null)
                                    {
                                        // The field is present but empty, so the file is skipped
                                        // with a one-line protocol note.
                                        if (string.IsNullOrEmpty(preloadResult["PERIOD_TYPE"]))
                                        {
                                            strProtocol.AppendLine("Не заповнено поле Тип Періоду.");
                                            continue;
                                        }

                                        int perTypeValue, perYearValue, perMonthValue;
                                        // For example, month 13 or a year of 0 fails the range
                                        // test and adds the period note. A type that is not a
                                        // number fails TryParse in the same way.
                                        if (!int.TryParse(preloadResult["PERIOD_TYPE"], out perTypeValue)
                                            || !int.TryParse(preloadResult["PERIOD_YEAR"], out perYearValue)
                                            || !int.TryParse(preloadResult["PERIOD_MONTH"], out perMonthValue)
                                            || perYearValue < 1 || perYearValue > 9999 || perMonthValue < 1 || perMonthValue > 12)
                                        {
                                            strProtocol.AppendLine(string.Format("Неправильно заповнено поля Періоду у файлі {0}.", Path.GetFileName(FName)));
                                            continue;
                                        }
                                        perType = perTypeValue;

                                        // The declaration period codes 1–5 are mapped to the app's
                                        // period types. Any other value is treated as a month.
                                        switch (perType)
                                        {
                                            case 1:
                                                perType = (int)EPeriodType.Month;
                                                break;
                                            case 2:
                                                perType = (int)EPeriodType.Quarter;
                                                break;
                                            case 3:
                                                perType = (int)EPeriodType.Year;
                                                break;
                                            case 4:
                                                perType = (int)EPeriodType.HalfYear;
                                                break;
                                            case 5:
                                                perType = (int)EPeriodType.NineMonths;
                                                break;
                                            default:
                                                perType = (int)EPeriodType.Month;
                                                break;
                                        }
                                        // The period date is the first day of the declared month.
                                        // For example, year 2023 and month 4 give 01.04.2023. A
                                        // month outside 1–12 is refused above with a protocol note.
                                        perDate = new DateTime(perYearValue, perMonthValue, 1);
                                        hasValidPerPair = true;
                                    }
                                }

                                // Everything below needs a valid period. Files without one skip
                                // the dialog and the earlier-RNN lookup.
                                if (hasValidPerPair)
                                {
                                    // The wait window is hidden so that the period dialog is
                                    // visible. It is shown again after the imported-invoice
                                    // lookup.
                                    if (wndWait != null)
                                    {
                                        ClientInterface.Client.Globals.MainWindow.HideWait(wndWait);
                                    }

                                    if (!Add2R && !needReCalcInAdd2)
                                    {
                                        // The dialog always opens in the add-replace-new-portion
                                        // mode.
                                        ShowImpRnnType _showImpRnnType = ShowImpRnnType.AddReplaceNewPortion;
                                        string cdocTemp = preloadResult["C_DOC"];
                                        if (cdocTemp == null) cdocTemp = String.Empty;
                                        string csub = preloadResult["C_DOC_SUB"] ?? string.Empty;
                                        string cver = preloadResult["C_DOC_VER"] ?? string.Empty;
                                        if (cver.Length < 2)
                                            cver = cver.PadLeft(2, '0');
                                        // Built the same way as formCharCode for plain XML. For a
                                        // UNIVERSAL file preloadResult holds only nulls, so the
                                        // code is just 00.
                                        string rnnCharCode = cdocTemp + csub + cver;
                                        long formCode = ObjHelper.GetReps.GetFormCodeByCHARCODE(rnnCharCode);
                                        bool choiseFailed = false;
                                        // The period-choice form must be shown on the UI thread.
                                        // If the user cancels it, the whole import stops, not just
                                        // this file.
                                        ZvitClientInterface.Utils.RunInMainThread(new ThreadStart(
                                        delegate
                                        {
                                            // The dialog starts with the period read from the file
                                            // and is told whether the form is an RD form.
                                            using (FormNaklSelPer selPer = new FormNaklSelPer(_showImpRnnType, perType, perDate, NaklFunction.IsRDForm(formCode), formCode))
                                            {
                                                if (selPer.ShowDialog() != DialogResult.OK)
                                                {
                                                    unpackedFileBuff = null;
                                                    choiseFailed = true;
                                                }
                                                if (!choiseFailed)
                                                {
                                                    // The chosen replace mode, register type and period
                                                    // replace the values read from the file.
                                                    naklImpInfo = new ZDocNaklImpInfo
                                                    {
                                                        ImpRnnType = selPer.ImpRnnType,
                                                        RstType = (long)selPer.RstType,
                                                        PerDate = selPer.PerCombos.UPerDate,
                                                        PerType = selPer.PerCombos.UPerType
                                                    };
                                                    naklImpInfo.CheckForBlockedRnn = checkForBlockedRnn;
                                                }
                                            }
                                        }));

                                        // choiseFailed is read after RunInMainThread returns. The
                                        // return then skips the rest of the batch, and no protocol
                                        // form is shown.
                                        if (choiseFailed)
                                        {
                                            return;
                                        }
                                    }
                                    else if (needReCalcInAdd2)
                                    {
                                        // The form code comes from the RNN value found in the XML,
                                        // and the register type is derived from that form.
                                        long formCode = ObjHelper.GetReps.GetFormCodeByCHARCODE(perRnnValue);
                                        naklImpInfo = new ZDocNaklImpInfo()
                                        {
                                            ImpRnnType = ImpRNNType.ReplaceKvitanOtrymuvachNoDel,
                                            RstType = (long)NaklFunction.GetRstTypeByForm(formCode),
                                            PerDate = perDate,
                                            PerType = (EPeriodType)perType
                                        };
                                        naklImpInfo.CheckForBlockedRnn = checkForBlockedRnn;
                                    }

                                    // This takes the card of the already imported RNN for the
                                    // chosen period. It is used after the import to bind the new
                                    // RNN automatically.
                                    fIDOrg_Orig = nakl.GetImportedNakl(ClientInterface.Client.Globals.CurrentFirm, naklImpInfo.PerDate, naklImpInfo.PerType, fakeRNN);

                                    // The wait window hidden before the dialog is opened again
                                    // with the same caption as at the start.
                                    if (!Add2R && (progressParamClient == null))
                                    {
                                        wndWait = ClientInterface.Client.Globals.MainWindow.ShowWait(fFlag ? GalsaRix.WaitDocImport : GalsaRix.WaitDocsImport);
                                        (wndWait as UserControl).Refresh();
                                    }
                                }
                            }
                        }

                        // REG-43686
                        if (unpackedFileBuff == null && !isXmlTextChanges)
                        {
                            // Any path that left the buffer empty without a stream falls back to
                            // the raw file bytes, so ImportThread always receives a body.
                            unpackedFileBuff = File.ReadAllBytes(FName);
                        }

                        // unlock2R is always false here, so RecalcNN is always false.
                        bool unlock2R = false;
                        // Set only by the catch below; it stops the success callback for this
                        // file.
                        bool importFailed = false;
                        List<ZDocImpItem> lstimport_items = null;
                        // A new ID for each file. The finally below deletes the server temp file
                        // for it whether or not one was created.
                        Guid importFileStreamID = Guid.NewGuid();

                        try
                        {
                            ImportThreadParams importParams;
                            try
                            {
                                // One list is passed to both the first import and the duplicate
                                // retry.
                                List<string> importedDocs = new List<string>();
                                IProgress progressInter = MELVILIAEnvironment.GetObject<IProgress>();

                                // For non-UNIVERSAL documents the server progress is fixed at 1 of
                                // 1. UNIVERSAL imports leave it to the server.
                                if (progressParamClient != null && progressParamClient.ProgressParam != null)
                                {
                                    if (!isUniXml)
                                    {
                                        progressParamClient.ProgressParam.ProgressCur = 1;
                                        progressParamClient.ProgressParam.ProgressMax = 1;
                                    }
                                }
                                importParams = new ImportThreadParams()
                                {
                                    ProgressId = progressParamClient != null && progressParamClient.ProgressParam != null ? (Guid?)progressParamClient.ProgressParam.Id : null,
                                    FileName = fl,
                                    FileBody = unpackedFileBuff,
                                };
                                // A document unpacked to a stream is copied in 10 MB (10240 × 1024
                                // bytes) chunks into a server temp file. The key is FileStreamID,
                                // and the temp file is deleted in the finally below.
                                if (isXmlTextChanges)
                                {
                                    importParams.FileStreamID = importFileStreamID;
                                    progressInter.CreateTempFile(importParams.FileStreamID);

                                    byte[] buff = new byte[10240 * 1024]; // 10 MB
                                    int bytesRead;
                                    // Read returns 0 at the end of the stream, and each chunk
                                    // writes only the bytes read. For example, a 25 MB stream
                                    // whose reads fill the buffer is sent as 10, 10 and 5 MB.
                                    while ((bytesRead = xmlStream.Read(buff, 0, buff.Length)) > 0)
                                    {
                                        progressInter.WriteBufferToTempFile(importParams.FileStreamID, buff, bytesRead);
                                    }
                                }

                                // System fields are not updated on import.
                                importParams.UpdateSysField = false;
                                if (doChoiceIgnoreNN.HasValue)
                                {
                                    importParams.CheckForDuplicate = false;
                                }
                                else
                                {
                                    importParams.CheckForDuplicate = !isRnnDoc;
                                }
                                // The remaining fields describe the file: the RNN settings, the
                                // detected format, the move type and target organization, the
                                // dry-run flag and the duplicate policy.
                                importParams.NaklImpInfo = naklImpInfo;
                                importParams.IsUniXml = isUniXml;
                                importParams.IsRTFXMLViaXSD = isRTFXMLViaXSD;
                                importParams.RepsIntf = xmlRepsInter;
                                importParams.MoveType = moveType;
                                importParams.IDOrg = fIDOrg;
                                importParams.IsBakground = Add2R;
                                importParams.RecalcNN = !ClientInterface.Client.Globals.DemoMode && unlock2R;
                                importParams.ImportedDocs = importedDocs;
                                importParams.notreal = notreal;
                                importParams.typeImpDup = typeImpDup;
                                if (isUniXml && signInfo != null && signInfo.Signers.Count > 0)
                                {
                                    // The signed original is attached only for signed UNIVERSAL
                                    // XML.
                                    importParams.SignedDocBody = fileSign;
                                }
                                // The first import runs on the calling thread. The retry after a
                                // duplicate runs on a worker thread that is polled with DoEvents.
                                ImportThread(importParams);
                                // ImportThread fills ImpItem. It may stay null, and the checks
                                // below test for that before reading items.
                                lstimport_items = importParams.ImpItem;


                                // The form-version warnings look only at the first imported item.
                                if (!Add2R && lstimport_items != null && lstimport_items.Count > 0)
                                {
                                    if (ContibutionFunc.IsContributionForm((long)lstimport_items[0].pImpFilesIdForm))
                                    {
                                        if (!ContibutionFunc.IsActualContribution((long)lstimport_items[0].pImpFilesIdForm, lstimport_items[0].pImpFilesPerDate))
                                        {
                                            ClientInterface.MsgBox.Show("Увага! З 01.01.2016 року наказом МФУ №670 від 05.11.2020 року затверджено нову форму звіту (13 версія). Імпортуйте, будь ласка, звіт за новою формою, або скопіюйте його для конвертації у нову форму.", ClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                    }

                                    if (Esv1DfFunctions.IsEsv1DfForm((int)lstimport_items[0].pImpFilesIdForm) && lstimport_items[0].pImpFilesPerType == (int)EPeriodType.Quarter
                                        && Esv1DfFunctions.GetActualFormCode((int)lstimport_items[0].pImpFilesIdForm, ClientInterface.Client.Globals.IsCurrFirmJur, (EPeriodType)lstimport_items[0].pImpFilesPerType) != (int)lstimport_items[0].pImpFilesIdForm)
                                    {
                                        ClientInterface.MsgBox.Show("Увага! Відповідно до наказу МФУ №113 від 02.03.2023 р. затверджено нову форму звіту (09 версія). Імпортуйте звіт за новою формою або скопіюйте його для конвертації у нову форму", ClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }

                                // An operation error does not end the file, except for a declined
                                // duplicate. The items already in lstimport_items are still
                                // processed below.
                                if (importParams.OperationException != null)
                                {
                                    if (wndWait != null)
                                    {
                                        ClientInterface.Client.Globals.MainWindow.HideWait(wndWait);
                                    }

                                    // Error code 7 means a duplicate document for the same form
                                    // and period. The exception Data must hold charcode, period
                                    // and dupcardcode; a missing key throws here.
                                    // needDelDocCardCode is optional.
                                    if (importParams.OperationException.OperErrorCode == 7)
                                    {
                                        // The question shows the char code and period of the
                                        // existing document.
                                        string charCode = ((Exception)importParams.OperationException).Data["charcode"].ToString();
                                        string period = ((Exception)importParams.OperationException).Data["period"].ToString();
                                        _ = (long)((Exception)importParams.OperationException).Data["dupcardcode"];
                                        long needDelDocCardCode = 0;

                                        if (((Exception)importParams.OperationException).Data.Contains("needDelDocCardCode"))
                                            needDelDocCardCode = (long)((Exception)importParams.OperationException).Data["needDelDocCardCode"];
                                        bool rewriteDuplicate = false;
                                        // When a progress object was passed, no question is asked
                                        // and rewriteDuplicate stays false, so the file takes the
                                        // decline branch.
                                        if (!Add2R && (progressParamClient == null))
                                        {
                                            rewriteDuplicate = ClientInterface.MsgBox.Show(string.Format(GalsaRix.CrtCheckDuplicateMess1, charCode, period),
                                                ClientInterface.Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                                        }
                                        if (rewriteDuplicate)
                                        {
                                            if (!Add2R)
                                            {
                                                // The wait window hidden before the question is
                                                // shown again for the retry.
                                                wndWait = ClientInterface.Client.Globals.MainWindow.ShowWait(fFlag ? GalsaRix.WaitDocImport : GalsaRix.WaitDocsImport);
                                                (wndWait as UserControl).Refresh();
                                            }
                                            // The retry has CheckForDuplicate turned off, so the
                                            // document is imported next to the existing one.
                                            // Fields such as notreal and typeImpDup are not copied
                                            // to the new parameters.
                                            importParams = new ImportThreadParams();

                                            if (progressParamClient != null && progressParamClient.ProgressParam != null)
                                            {
                                                if (!isUniXml)
                                                {
                                                    progressParamClient.ProgressParam.ProgressCur = 1;
                                                    progressParamClient.ProgressParam.ProgressMax = 1;
                                                }
                                                importParams.ProgressId = progressParamClient.ProgressParam.Id;
                                            }

                                            importParams.FileName = fl;
                                            importParams.FileBody = unpackedFileBuff;
                                            importParams.UpdateSysField = false;
                                            importParams.CheckForDuplicate = false;
                                            importParams.NaklImpInfo = naklImpInfo;
                                            importParams.IsUniXml = isUniXml;
                                            importParams.IsRTFXMLViaXSD = isRTFXMLViaXSD;
                                            if (isUniXml && signInfo != null && signInfo.Signers.Count > 0)
                                            {
                                                importParams.SignedDocBody = fileSign;
                                            }
                                            importParams.RepsIntf = xmlRepsInter;
                                            importParams.MoveType = moveType;
                                            importParams.IDOrg = fIDOrg;
                                            importParams.IsBakground = Add2R;
                                            importParams.ImportedDocs = importedDocs;
                                            // The worker runs ImportThread with the new
                                            // parameters, and lstimport_items is read only after
                                            // Join returns true.
                                            Thread thImport = new Thread(ImportThread);
                                            thImport.Start(importParams);
                                            // Polling every 10 ms keeps the UI message loop
                                            // running while the worker imports.
                                            while (!thImport.Join(10))
                                            {
                                                System.Windows.Forms.Application.DoEvents();
                                            }
                                            lstimport_items = importParams.ImpItem;

                                            if (!Add2R && lstimport_items != null && lstimport_items.Count > 0)
                                            {
                                                if (ContibutionFunc.IsContributionForm((long)lstimport_items[0].pImpFilesIdForm))
                                                {
                                                    if (!ContibutionFunc.IsActualContribution((long)lstimport_items[0].pImpFilesIdForm, lstimport_items[0].pImpFilesPerDate))
                                                    {
                                                        ClientInterface.MsgBox.Show("Увага! З 01.01.2016 року наказом МФУ №670 від 05.11.2020 року затверджено нову форму звіту (13 версія). Імпортуйте, будь ласка, звіт за новою формою, або скопіюйте його для конвертації у нову форму.", ClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }
                                                }

                                                if (Esv1DfFunctions.IsEsv1DfForm((int)lstimport_items[0].pImpFilesIdForm)
                                                    && lstimport_items[0].pImpFilesPerType == (int)EPeriodType.Quarter
                                                    && Esv1DfFunctions.GetActualFormCode((int)lstimport_items[0].pImpFilesIdForm, ClientInterface.Client.Globals.IsCurrFirmJur, (EPeriodType)lstimport_items[0].pImpFilesPerType) !=
                                                       (int)lstimport_items[0].pImpFilesIdForm)
                                                {
                                                    ClientInterface.MsgBox.Show("Увага! Відповідно до наказу МФУ №113 від 02.03.2023 р. затверджено нову форму звіту (09 версія). Імпортуйте звіт за новою формою або скопіюйте його для конвертації у нову форму", ClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The user declined. The card the server prepared for
                                            // deletion goes to the trash, and the file is left out
                                            // of the protocol.
                                            unpackedFileBuff = null;
                                            // A card code of zero means the server prepared no
                                            // card for deletion.
                                            if (needDelDocCardCode != 0)
                                            {
                                                ObjHelper.GetReps.SaveInTrashStatus(-1, needDelDocCardCode, false);
                                            }
                                            // The continue skips the rest of the file, including
                                            // the success callback and AutoBindRNN.
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // Other operation errors only add their message to the
                                        // file's protocol.
                                        docErrors = docErrors + importParams.OperationException.Message + Environment.NewLine;
                                    }
                                }
                            }
                            finally
                            {
                                // The temp file is deleted even when the import failed or no
                                // stream was used. The ID is still unique to this file.
                                MELVILIAEnvironment.GetObject<IProgress>().DeleteTempFile(importFileStreamID);
                            }

                            // Imported documents are linked to DPA packets. A main packet form is
                            // marked as a packet document. An attached form is linked to a packet
                            // that the user picks or that is created here. If the user declines,
                            // or there is no parent (outside receipt mode), the imported document
                            // is deleted and dropped from the list.
                            if (isUniXml || needReCalcInAdd2)
                            {
                                // The loop uses an index, not foreach, because items are removed
                                // from the list while it runs.
                                for (int i = 0; i < lstimport_items.Count; i++)
                                {
                                    if (lstimport_items[i].pImpFilesCancelled == DocImpCancelled.AllOk)
                                    {
                                        long cardCode = Convert.ToInt64(lstimport_items[i].pImpFilesCardCode);
                                        // Only items with a positive card code were stored and can
                                        // be linked.
                                        if (cardCode > 0)
                                        {
                                            long fIDFormImport = Convert.ToInt64(lstimport_items[i].pImpFilesIdForm);

                                            // A main packet form marks the card as a packet
                                            // document, unless it is already marked.
                                            if (ObjHelper.GetReps.CheckIsDPAPacketForm(fIDFormImport, PacketFormType.Main)) //пакетна форма
                                            {
                                                if (!ObjHelper.GetReps.CheckParentIsPacketDoc(cardCode))
                                                    ObjHelper.GetReps.SetIsPacketDoc(cardCode);
                                            }
                                            else if (ObjHelper.GetReps.CheckIsDPAPacketForm(fIDFormImport, PacketFormType.Attach)) //базова форма
                                            {
                                                // An attached form needs a parent card; a code of
                                                // zero or less means there is none.
                                                long packetMainCode = ObjHelper.GetReps.GetIDParentByCardCode(cardCode);
                                                if (packetMainCode > 0)
                                                {
                                                    if (!ObjHelper.GetReps.CheckParentIsPacketDoc(packetMainCode))
                                                    {
                                                        long dpaIdForm, dpaCardCode;
                                                        // The user is offered a packet list for the form,
                                                        // card and period. On acceptance, dpaIdForm or
                                                        // dpaCardCode tells what to link to.
                                                        if (FormPacketsList.CallFormPacketsList(fIDFormImport, Convert.ToInt64(lstimport_items[i].pImpFilesCardCode),
                                                            ClientInterface.Client.Globals.CurrentFirm, lstimport_items[i].pImpFilesPerDate,
                                                            (EPeriodType)lstimport_items[i].pImpFilesPerType,
                                                            out dpaIdForm, out dpaCardCode, DocMoveType.mtDownOldIntoCompress, DocPacketOperType.Import, null, Add2R))
                                                        {
                                                            // A positive dpaIdForm is saved directly as the
                                                            // parent.
                                                            if (dpaIdForm > 0)
                                                            {
                                                                RepManagerObject.SaveDocParent(cardCode, dpaIdForm);
                                                            }
                                                            else
                                                            {
                                                                // Otherwise the packet layout is read for the chosen
                                                                // card and period, and a new main packet document is
                                                                // created from it.
                                                                DpaPacketInfo packetInfo = RepManagerObject.GetPacketDPAFormList(dpaCardCode,
                                                                                                                                   lstimport_items[i].pImpFilesPerDate,
                                                                                                                                 0, false, false);
                                                                if (packetInfo != null)
                                                                {
                                                                    DocCrtParam docParam = new DocCrtParam();
                                                                    docParam.FormCode = packetInfo.MainForm;
                                                                    docParam.PerDate = lstimport_items[i].pImpFilesPerDate;
                                                                    docParam.PerType = (EPeriodType)lstimport_items[i].pImpFilesPerType;
                                                                    docParam.IDOrg = ClientInterface.Client.Globals.CurrentFirm;
                                                                    docParam.OrgEDRPOU = ClientInterface.Client.Globals.CurrentFirmEDRPOU;
                                                                    docParam.CrtUserId = ClientInterface.Client.Globals.UserID;
                                                                    // A new packet document is opened, saved and closed
                                                                    // once, so that it exists before the attached card
                                                                    // is linked to it.
                                                                    long packetDocCode = RepManagerObject.CreateDocument(docParam);
                                                                    if (packetDocCode > 0)
                                                                    using (ZvitInterface.ZDocumentImplData docData = RepManagerObject.OpenDocument(packetDocCode, false))
                                                                    {
                                                                        docData.SaveDocument(RepManagerObject);
                                                                        RepManagerObject.CloseDocument(packetDocCode);
                                                                    }
                                                                    if (packetDocCode > 0)
                                                                    {
                                                                        RepManagerObject.SaveDocParent(cardCode, packetDocCode);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // видалити документ, який імпортували
                                                            ObjHelper.GetReps.DeleteDocument(cardCode);
                                                            lstimport_items.Remove(lstimport_items[i]);
                                                            // The index is stepped back because Remove shifts
                                                            // the next item into slot i.
                                                            i--;
                                                        }
                                                    }
                                                }
                                                else if (!needReCalcInAdd2)
                                                {
                                                    // In receipt mode an attached form without a parent
                                                    // is kept. Otherwise it is deleted and dropped from
                                                    // the list.
                                                    ObjHelper.GetReps.DeleteDocument(cardCode);
                                                    lstimport_items.Remove(lstimport_items[i]);
                                                    i--;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Writes one protocol block per item and does the follow-up work for
                            // it. A continue inside moves on to the next item, not the next file.
                            foreach (ZDocImpItem impItem in lstimport_items)
                            {
                                string itemProtocol = string.Empty;
                                string uniCancelMsg = string.Empty;
                                string cancelMsg = string.Empty;
                                switch (impItem.pImpFilesCancelled)
                                {
                                    case DocImpCancelled.AllOk:
                                    case DocImpCancelled.NoAccessCode:
                                        // NoAccessCode items share the success path. Only a stored
                                        // card without errors gets the follow-up steps.
                                        if (impItem.pImpFilesCardCode > 0 && !impItem.HasError)
                                        {
                                            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                                            // The send status decides below whether receipt
                                            // journaling runs and whether the item is reported as
                                            // rejected.
                                            int sendStt = reps.GetDocSendStt(impItem.pImpFilesCardCode);
                                            StringBuilder rejectReasons = new StringBuilder();
                                            // In demo mode, non-UNIVERSAL documents are put in the
                                            // signing register. If a signing record with the same
                                            // file name already exists, the new document is
                                            // deleted and marked as a duplicate. Certificate
                                            // requests, covering forms and the listed forms are
                                            // left out.
                                            if (!isUniXml && !isRTFXMLViaXSD && IsSubSysDemoMode(fIDOrg, (long)impItem.pImpFilesIdForm))
                                            {
                                                // The char code comes from the form table when the
                                                // form exists; otherwise the item's own char code is
                                                // used.
                                                DataTable formTbl = RepManagerObject.GetFormByCODE((int)impItem.pImpFilesIdForm);
                                                string docCharCode = formTbl.Rows.Count > 0 ? formTbl.Rows[0]["CHARCODE"].ToString() : impItem.pImpFilesFormCharCode;
                                                if (!CertReqFunction.IsCertReqForm(docCharCode) && docCharCode != "E0504D01" && docCharCode != "E0505D01" && docCharCode != "P0800B01"
                                                    && docCharCode != "P0801B01" && docCharCode != "E0602D01" && docCharCode != "E0602F01" && docCharCode != "E0602G01")
                                                {
                                                    // An existing signing record with the same file name
                                                    // counts as a duplicate.
                                                    if (reps.GetDocumentSigningData(impItem.pImpFilesFileName).Count > 0)
                                                    {
                                                        string signError = string.Format(GalsaRix.SetToSignFileNameError, impItem.pImpFilesFileName);
                                                        // Background runs keep the text in the protocol;
                                                        // interactive runs show it in a message box instead.
                                                        if (Add2R)
                                                        {
                                                            itemProtocol += "\r\n" + signError;
                                                            docErrors += itemProtocol;
                                                        }
                                                        else
                                                        {
                                                            ClientInterface.MsgBox.Show(signError, ClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        }
                                                        // The document just imported is removed, the
                                                        // protocol so far is appended, and the item is
                                                        // marked Duplicate before the loop moves to the next
                                                        // item.
                                                        reps.DeleteDocument(impItem.pImpFilesCardCode);
                                                        strProtocol.Append(docErrors);
                                                        ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                                        impItem.pImpFilesCancelled = DocImpCancelled.Duplicate;
                                                        continue;
                                                    }
                                                    if (!NaklFunction.IsCoveringForm(docCharCode))
                                                    {
                                                        // The register entry stores the current buffer and
                                                        // the item's file name.
                                                        reps.SetDocumentToSigningReestr(impItem.pImpFilesCardCode, unpackedFileBuff, impItem.pImpFilesFileName, null);
                                                    }
                                                }
                                            }
                                            // For signed invoices, excise invoices and excise
                                            // adjustments, the receipt is recorded. That means one
                                            // journal row per signer, one Received row carrying
                                            // the signed block, a DOCSIGN row, the Received
                                            // status, and an incoming in-process record. A
                                            // document that was already rejected is left out.
                                            if (fileSign != null && sendStt != (int)DocSendStt.Rejected)
                                            {
                                                if (NaklFunction.IsNaklForm((long)impItem.pImpFilesIdForm) || NaklFunction.IsExciseInvoice((long)impItem.pImpFilesIdForm) || NaklFunction.IsExciseUpdate((long)impItem.pImpFilesIdForm))
                                                {
                                                    // The journal file name comes from the mail header's
                                                    // FILENAME when there is one. Otherwise it is the
                                                    // uppercased file name.
                                                    string signFileName = mh?.GetValue(MailHeader.HeaderKeys.FILENAME, sf).ToUpper() ?? sf;
                                                    DocJournalDS.CARDJOURNALOPERDataTable journal = new DocJournalDS.CARDJOURNALOPERDataTable();
                                                    List<DocSendStt> signStates = new List<DocSendStt>();
                                                    string firstSignerDrfo = null;
                                                    // Each signer adds one row with the signed block
                                                    // attached.
                                                    foreach (OpSigner signer in signInfo.Signers)
                                                    {
                                                        DocSendStt signerStt;
                                                        if (signer.SignState != DocSignState.None)
                                                        {
                                                            // Signers that have a level add their status to
                                                            // signStates in signer order.
                                                            signerStt = RDUtils.GetSendSttForSignState(signer.SignState);
                                                            signStates.Add(signerStt);
                                                        }
                                                        else
                                                        {
                                                            signerStt = DocSendStt.Signed;
                                                        }
                                                        DocJournalDS.CARDJOURNALOPERRow signRow = journal.NewCARDJOURNALOPERRow();
                                                        signRow.CARDCODE = impItem.pImpFilesCardCode;
                                                        signRow.OPERTYPE = (int)signerStt;
                                                        signRow.FILETYPE = 5;
                                                        signRow.OPERDATE = DateTime.Now;
                                                        signRow.DATAFILE = fileSign;
                                                        signRow.USERNAME = ClientInterface.Client.Globals.UserLogin;
                                                        signRow.RCVTYPE = 2;
                                                        signRow.PEDRPOU = signer.EDRPOU;
                                                        if (firstSignerDrfo == null)
                                                        {
                                                            // The first signer's DRFO is kept as the certificate
                                                            // serial for the Received row.
                                                            firstSignerDrfo = signer.DRFO;
                                                        }
                                                        signRow.RCVCERTSERIAL = signer.DRFO;
                                                        signRow.EXCHANGEWAY = 3;
                                                        signRow.FILENAME = signFileName;
                                                        // A signer with no signature level is recorded as
                                                        // first level.
                                                        string signLevel = DoneSignInfo.GetSignLevelName(signer.SignState == DocSignState.None ? DocSignState.FirstLevel : signer.SignState);
                                                        if (!string.IsNullOrEmpty(signLevel))
                                                        {
                                                            StringBuilder notes = new StringBuilder();
                                                            notes.Append(signLevel);
                                                            notes.Append(" ");
                                                            notes.Append(signer.DRFO);
                                                            notes.Append(" ");
                                                            notes.Append(signer.Name);
                                                            signLevel = notes.ToString();
                                                            signRow.NOTES = signLevel;
                                                        }
                                                        journal.AddCARDJOURNALOPERRow(signRow);
                                                    }
                                                    // The DOCSIGN status comes from the first signer
                                                    // that has a level. With no levels it is Signed.
                                                    DocSendStt docSendStt = signStates.Count == 0 ? DocSendStt.Signed : signStates[0];
                                                    DocJournalDS.CARDJOURNALOPERRow receiveRow = journal.NewCARDJOURNALOPERRow();
                                                    receiveRow.CARDCODE = impItem.pImpFilesCardCode;
                                                    receiveRow.OPERTYPE = (int)DocSendStt.Received;
                                                    receiveRow.FILETYPE = 0;
                                                    receiveRow.OPERDATE = DateTime.Now;
                                                    // UNIVERSAL files store the signed block alone in
                                                    // the Received row.
                                                    if (!isUniXml)
                                                    {
                                                        // For non-UNIVERSAL files the Received row stores a
                                                        // mail header followed by the signed block. A header
                                                        // is created when the file had none, and SRCFILENAME
                                                        // holds the journal file name.
                                                        if (mh == null)
                                                        {
                                                            mh = new MailHeader();
                                                        }
                                                        // Add puts the journal file name into the header
                                                        // before the header is serialized.
                                                        mh.Add(MailHeader.HeaderKeys.SRCFILENAME, signFileName);
                                                        using (MemoryStream headerStream = new MemoryStream())
                                                        {
                                                            byte[] headerBlock = mh.GetBlock();
                                                            headerStream.Write(headerBlock, 0, headerBlock.Length);
                                                            headerStream.Write(fileSign, 0, fileSign.Length);
                                                            receiveRow.DATAFILE = headerStream.ToArray();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        receiveRow.DATAFILE = fileSign;
                                                    }
                                                    receiveRow.USERNAME = ClientInterface.Client.Globals.UserLogin;
                                                    receiveRow.RCVTYPE = 2;
                                                    // PEDRPOU is set only when a mail header exists. The
                                                    // certificate serial falls back to the header EDRPOU
                                                    // when no signer gave a DRFO.
                                                    if (mh != null)
                                                        receiveRow.PEDRPOU = mh.GetValue(MailHeader.HeaderKeys.EDRPOU);
                                                    receiveRow.RCVCERTSERIAL = firstSignerDrfo ?? mh?.GetValue(MailHeader.HeaderKeys.EDRPOU);
                                                    receiveRow.EXCHANGEWAY = 3;
                                                    receiveRow.FILENAME = signFileName;
                                                    journal.AddCARDJOURNALOPERRow(receiveRow);
                                                    // All rows of the journal are saved in one call, and
                                                    // then the table is released.
                                                    xmlRepsInter.SaveCardJournal(journal);
                                                    journal.Dispose();

                                                    RepDS.DOCSIGNDataTable docSign = new RepDS.DOCSIGNDataTable();
                                                    // An incoming second-form adjustment already being
                                                    // registered by the buyer, and not a pre-2015 form,
                                                    // is saved with a signature count of 0. In every
                                                    // other case the number of signers is stored.
                                                    int signCount = NaklFunction.IsD2Form((long)impItem.pImpFilesIdForm) && !NaklFunction.IsD2FormBef2015((long)impItem.pImpFilesIdForm)
                                                                    && ObjHelper.GetRtfDoc.GetDocRoute(impItem.pImpFilesCardCode) == RTFDocRoute.Incoming
                                                                    && ObjHelper.GetNakl.IsAdd2RegisteringByBuyer(impItem.pImpFilesCardCode)
                                                        ? 0
                                                        : signInfo.Signers.Count;
                                                    // The signed file name is passed twice, and the
                                                    // signed block is stored with the status chosen
                                                    // above.
                                                    docSign.AddDOCSIGNRow(decimal.MinusOne, impItem.pImpFilesCardCode, (int)docSendStt, signFileName, fileSign, 0, signFileName, signCount, 0, 0, null);
                                                    xmlRepsInter.SaveDocSignRow(docSign);
                                                    docSign.Dispose();
                                                    // The local status is updated too, so the rejected
                                                    // checks below do not fire for this item.
                                                    sendStt = (int)DocSendStt.Received;
                                                    xmlRepsInter.SaveDocSTT(impItem.pImpFilesCardCode, (int)DocSendStt.Received);
                                                    // A PN form is recorded as a tax invoice, and every
                                                    // other form here as an adjustment.
                                                    xmlRepsInter.DFAddIncomingToInProc(NaklFunction.IsPNForm((long)impItem.pImpFilesIdForm) ? SDoc.TaxInvoice : SDoc.TaxInvoiceAdjustment,
                                                        ClientInterface.Client.Globals.CurrentFirmResolved, impItem.pImpFilesCardCode);
                                                    if (NaklFunction.IsNaklForm((long)impItem.pImpFilesIdForm))
                                                    {
                                                        // The invoice info marks the counterparty as sender
                                                        // and takes the firm EDRPOU from the mail header
                                                        // when there is one.
                                                        NaklInfo1 naklInfo = new NaklInfo1()
                                                        {
                                                            CardCode = impItem.pImpFilesCardCode,
                                                            IsAdd2Form = NaklFunction.IsD2Form((long)impItem.pImpFilesIdForm),
                                                            Sender = MailAddrType.Counterparty,
                                                            FirmEdrpou = mh?.GetValue(MailHeader.HeaderKeys.EDRPOU)
                                                        };
                                                        ObjHelper.GetNakl.UpdateNaklInfo1(naklInfo);
                                                    }
                                                }
                                            }
                                            // Receipt-bearing files are never reported as rejected
                                            // here.
                                            if (sendStt == (int)DocSendStt.Rejected && !needReCalcInAdd2)
                                            {
                                                if (impItem.ErrorList != null)
                                                {
                                                    foreach (string err in impItem.ErrorList)
                                                    {
                                                        rejectReasons.AppendLine(err);
                                                    }
                                                }
                                                else
                                                {
                                                    // When the item has no error list, one generic
                                                    // reason line is written.
                                                    rejectReasons.AppendLine("Відхилений");
                                                }
                                                // The reasons are stored as windows-1251 bytes in a
                                                // Rejected journal entry for the card.
                                                reps.AddCardJournalOperWithSendStt(impItem.pImpFilesCardCode, impItem.pImpFilesFileName, OperFileType.Document, DocSendStt.Rejected, null,
                                                    System.Text.Encoding.GetEncoding(1251).GetBytes(rejectReasons.ToString()), null, null, null, null, ClientInterface.Client.Globals.UserLogin);
                                            }
                                            // With fakeRNN, the imported card is marked deleted
                                            // straight away.
                                            if (fakeRNN)
                                            {
                                                reps.SetCardDeleted(impItem.pImpFilesCardCode, true);
                                            }
                                            if (NaklFunction.IsRNNForm((long)impItem.pImpFilesIdForm) && impItem.pNaklImpInfo != null)
                                            {
                                                // An RNN whose register type is out of date for its
                                                // period is moved to the latest type and form. The
                                                // protocol then takes the name and char code from
                                                // the updated card.
                                                NaklRstTypeInfo lastRstType = NaklFunction.GetLastRstType((NaklGalsaRixType)impItem.pNaklImpInfo.RstType, impItem.pImpFilesPerDate, ClientInterface.Client.Globals.IsCurrFirmJur);
                                                // The card is updated only when the latest register
                                                // type for the period differs from the one chosen at
                                                // import.
                                                if ((int)lastRstType.RstType != (int)impItem.pNaklImpInfo.RstType)
                                                {
                                                    ObjHelper.GetNakl.ChangeRSTTYPEAndFormCodeInRNN(impItem.pImpFilesCardCode, lastRstType.RstType, lastRstType.DateBeg, ClientInterface.Client.Globals.IsCurrFirmJur, false);
                                                }
                                                // DOCNAME wins over the form name when both are
                                                // present and non-empty. The char code is always
                                                // taken from the form row when the form exists.
                                                Dictionary<string, object> cardFields = ObjHelper.GetReps.GetCardFieldsData(impItem.pImpFilesCardCode, new string[] { "DOCNAME", "FORM" });
                                                if (cardFields != null && cardFields.Count > 0)
                                                {
                                                    string docName = string.Empty;
                                                    if (cardFields.ContainsKey("FORM") && cardFields["FORM"] != null)
                                                    {
                                                        DataTable formTbl = ObjHelper.GetReps.GetFormByCODE(Convert.ToInt32(cardFields["FORM"]));
                                                        if (formTbl != null && formTbl.Rows.Count > 0)
                                                        {
                                                            docName = formTbl.Rows[0]["NAME"].ToString();
                                                            impItem.pImpFilesFormCharCode = formTbl.Rows[0]["CHARCODE"].ToString();
                                                        }
                                                    }
                                                    if (cardFields.ContainsKey("DOCNAME") && cardFields["DOCNAME"] != null && !string.IsNullOrEmpty(cardFields["DOCNAME"].ToString()))
                                                    {
                                                        docName = cardFields["DOCNAME"].ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(docName))
                                                    {
                                                        impItem.pImpFilesDocName = docName;
                                                    }
                                                }
                                            }
                                            // The rejected block lists the reasons and then the
                                            // form, name and period lines.
                                            if (sendStt == (int)DocSendStt.Rejected && !needReCalcInAdd2)
                                            {
                                                itemProtocol += "Файл: " + fl + " відхилено!\r\n" +
                                                                string.Format("{0}\r\n", rejectReasons) +
                                                                string.Format(GalsaRix.ImportMess2, impItem.pImpFilesFormCharCode.Replace("\n", "").Replace("\r", "").Trim()) + "\r\n" +
                                                                string.Format(GalsaRix.ImportMess2_2, impItem.pImpFilesDocName) + "\r\n" +
                                                                string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(impItem.pImpFilesPerDate, (EPeriodType)impItem.pImpFilesPerType, true)) + "\r\n";
                                            }
                                            else
                                            {
                                                StringBuilder itemInfo = new StringBuilder();
                                                itemInfo.AppendLine(string.Format(GalsaRix.ImportMess1, fl));
                                                // Line breaks inside the char code are removed so
                                                // the protocol line stays on one line.
                                                itemInfo.AppendLine(string.Format(GalsaRix.ImportMess2, impItem.pImpFilesFormCharCode.Replace("\n", "").Replace("\r", "").Trim()));
                                                itemInfo.AppendLine(string.Format(GalsaRix.ImportMess2_2, impItem.pImpFilesDocName));
                                                // Adds the RD card number and date line from the RTF
                                                // service.
                                                itemInfo.AppendLine(ObjHelper.GetRTFs.GetRDCardNumDate(impItem.pImpFilesCardCode));
                                                itemInfo.AppendLine(string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(impItem.pImpFilesPerDate, (EPeriodType)impItem.pImpFilesPerType, true)));
                                                // Warnings are appended under their own heading
                                                // after a blank line.
                                                if (impItem.WarningList != null && impItem.WarningList.Count > 0)
                                                {
                                                    StringBuilder warnings = new StringBuilder("Попередження:" + Environment.NewLine);
                                                    foreach (string warning in impItem.WarningList)
                                                    {
                                                        warnings.AppendLine(warning);
                                                    }
                                                    itemInfo.Append(Environment.NewLine + warnings.ToString());
                                                }
                                                long itemCardCode = Convert.ToInt64(impItem.pImpFilesCardCode);
                                                // When a ZDI import already stored text for this
                                                // card, the new info is placed in front of it and
                                                // the entry is replaced. Otherwise a new entry is
                                                // added.
                                                if (ssdictprot.ContainsKey(itemCardCode))
                                                {
                                                    itemInfo.Insert(0, ssdictprot[itemCardCode]);
                                                    ssdictprot[itemCardCode] = itemInfo.ToString();
                                                }
                                                else
                                                {
                                                    ssdictprot.Add(itemCardCode, itemInfo.ToString());
                                                }
                                                // The success text is logged here and kept in
                                                // ssdictprot, which is added to the protocol at the
                                                // end only for compressed-downward moves.
                                                ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, itemInfo.ToString());
                                            }
                                            // itemProtocol holds the rejected block when the item
                                            // was rejected, and is empty otherwise.
                                            docErrors += itemProtocol;
                                        }
                                        else if (impItem.HasError)
                                        {
                                            // The error block starts with the file line, followed
                                            // by every error of the item.
                                            itemProtocol += string.Format(GalsaRix.ImportErrorMess, fl) + "\r\n";
                                            if (impItem.ErrorList != null)
                                            {
                                                foreach (string err in impItem.ErrorList)
                                                {
                                                    itemProtocol += err + "\r\n";
                                                }
                                            }
                                            // For a plain XML error that is not about the EDRPOU,
                                            // the document is checked against the form's XSD, and
                                            // any differences are quoted in the protocol.
                                            if (isXML && !isUniXml && !Add2R && !itemProtocol.Contains("ЄДРПОУ") && !itemProtocol.Contains("EDRPOU"))
                                            {
                                                byte[] formXsdBuff = ObjHelper.GetZStream.GetFormXsdBuff(formCharCode);
                                                byte[] commonTypesXsdBuff = ObjHelper.GetZStream.GetCommonTypesXsdBuff();
                                                byte[] zvitTypesXmlBuff = ObjHelper.GetZStream.GetZvitTypesXmlBuff();
                                                ZTemplateImplData template;
                                                MELVILIA.Document.VisualDocument visualDoc;
                                                // Validation needs the form template and the visual
                                                // document. If the template cannot be opened, no
                                                // comparison is added.
                                                if (RepManagerObject.OpenTemplate((int)impItem.pImpFilesIdForm, out template, out visualDoc))
                                                {
                                                    using (Stream formXsdStream = new MemoryStream(formXsdBuff))
                                                    {
                                                        using (Stream commonTypesStream = new MemoryStream(commonTypesXsdBuff))
                                                        {
                                                            using (Stream zvitTypesStream = new MemoryStream(zvitTypesXmlBuff))
                                                            {
                                                                using (Stream docStream = new MemoryStream(unpackedFileBuff))
                                                                {
                                                                    StringBuilder validationErrors = new StringBuilder();
                                                                    StringCollection validationWarnings = new StringCollection();
                                                                    if (!new ZvitInterface.XSDValidator.XSDValidator().ValidateDocument((long)impItem.pImpFilesIdForm, visualDoc, docStream, formXsdStream, commonTypesStream, zvitTypesStream, validationErrors, validationWarnings, null))
                                                                    {
                                                                        // The protocol quotes the validation errors and then
                                                                        // the full common-types schema text, decoded as
                                                                        // windows-1251.
                                                                        string tmplCharCode = template.FTmplData?.CHARCODE ?? string.Empty;
                                                                        itemProtocol += "\r\nУ звіті " + tmplCharCode + " " + fl + "\r\n виявлені розбіжності з затвердженим форматом" +
                                                                                        string.Format(" та структурою документа звітності,\r\nвизначених чинним законодавством:\r\n\r\n{0}\r\n", validationErrors) +
                                                                                        "Нижче приведена схема опису основних типів \r\n " + System.Text.Encoding.GetEncoding(1251).GetString(commonTypesXsdBuff) + " \r\n";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            docErrors += itemProtocol;
                                            ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, itemProtocol);
                                        }
                                        // The break ends the AllOk and NoAccessCode case; the
                                        // cancel texts below apply only to the other states.
                                        break;
                                    case DocImpCancelled.ObsoleteForm:
                                        // The same obsolete-form text is used for both layouts.
                                        uniCancelMsg = cancelMsg = GalsaRix.DocFormIsObsolete20140301;
                                        break;
                                    case DocImpCancelled.Duplicate:
                                        cancelMsg = GalsaRix.ImportMess7;
                                        uniCancelMsg = GalsaRix.ImportMess8;
                                        break;
                                    case DocImpCancelled.Rejected:
                                        // The first error, when there is one, replaces the generic
                                        // rejected text.
                                        string rejectMsg = impItem.ErrorList != null && impItem.ErrorList.Count > 0 ? impItem.ErrorList[0] : GalsaRix.ImportMess9;
                                        uniCancelMsg = rejectMsg;
                                        cancelMsg = rejectMsg;
                                        break;
                                    case DocImpCancelled.Cancelled:
                                    case DocImpCancelled.Error:
                                        // Without errors both texts stay empty, so the cancel
                                        // block below writes empty format results.
                                        if (impItem.ErrorList != null && impItem.ErrorList.Count > 0)
                                        {
                                            cancelMsg = uniCancelMsg = impItem.ErrorList[0];
                                        }
                                        break;
                                    default:
                                        // Any other state uses generic cancel texts.
                                        cancelMsg = GalsaRix.ImportMess5;
                                        uniCancelMsg = GalsaRix.ImportMess6;
                                        break;
                                }
                                if (impItem.pImpFilesCancelled != DocImpCancelled.AllOk && impItem.pImpFilesCancelled != DocImpCancelled.NoAccessCode)
                                {
                                    if (isUniXml)
                                    {
                                        // The UNIVERSAL block gives the char code, the cancel
                                        // text, the name and the period; the cancel text is
                                        // formatted with the file name.
                                        itemProtocol += string.Format(GalsaRix.ImportMess2, impItem.pImpFilesFormCharCode) + "\r\n" +
                                                        string.Format(uniCancelMsg, fl) + "\r\n" +
                                                        string.Format(GalsaRix.ImportMess2_2, impItem.pImpFilesDocName) + "\r\n" +
                                                        string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(impItem.pImpFilesPerDate, (EPeriodType)impItem.pImpFilesPerType, true)) + "\r\n";
                                        // UNIVERSAL cancel texts are not repeated if the same text
                                        // is already in docErrors.
                                        if (docErrors.IndexOf(itemProtocol) == -1)
                                        {
                                            docErrors += itemProtocol;
                                        }
                                    }
                                    else
                                    {
                                        // A blank line separates this text from what is already in
                                        // docErrors.
                                        if (docErrors.Length > 0)
                                        {
                                            docErrors += "\r\n";
                                        }
                                        // cancelMsg is formatted with the file name, so an empty
                                        // cancelMsg gives an empty line.
                                        itemProtocol = string.Format(cancelMsg, fl);
                                        // Invoice forms also get a char code line and a document
                                        // name line, which chooses between the PN and adjustment
                                        // names.
                                        if (NaklFunction.IsNaklForm(impItem.pImpFilesFormCharCode))
                                        {
                                            itemProtocol += "\r\n" + string.Format(GalsaRix.ImportMess2, impItem.pImpFilesFormCharCode) + "\r\n" +
                                                            string.Format(GalsaRix.ImportMess2_2, NaklFunction.IsPNForm(impItem.pImpFilesFormCharCode) ? GalsaRix.DocNamePN : GalsaRix.DocNameAdd2) + "\r\n";
                                        }
                                        docErrors += itemProtocol;
                                    }
                                    // A null ErrorList is replaced by an empty collection, so the
                                    // loop just does nothing.
                                    foreach (string err in impItem.ErrorList ?? new StringCollection())
                                    {
                                        // Errors already quoted anywhere in docErrors are not
                                        // added again.
                                        if (!docErrors.Contains(err))
                                        {
                                            docErrors += Environment.NewLine + err;
                                        }
                                    }
                                    if (impItem.HasError)
                                    {
                                        // For items with errors, a cancel heading is put in front
                                        // of everything collected so far for the file.
                                        docErrors = "Імпорт файлу " + impItem.pImpFilesFileName + " скасовано.\n\n" + docErrors;
                                    }
                                }
                                // The buffer is dropped after each item, so later items of the
                                // same file see null in unpackedFileBuff.
                                unpackedFileBuff = null;
                                // Certificate requests that were stored without errors get a
                                // register row built from the document's fields.
                                if (CertReqFunction.IsCertReqForm(impItem.pImpFilesFormCharCode) && impItem.pImpFilesCardCode > 0 && !impItem.HasError)
                                {
                                    CertDS.CERTREQDataTable certReqTbl = new CertDS.CERTREQDataTable();
                                    using (ZvitInterface.ZDocumentImplData certDocData = RepManagerObject.OpenDocument(impItem.pImpFilesCardCode, false))
                                    {
                                        CertDS.CERTREQRow certReq = certReqTbl.NewCERTREQRow();
                                        MELVILIA.Document.VisualDocument certDoc = certDocData.GetDocumentInstance();
                                        certReq.DTFILL = DateTime.Now;
                                        // The request type is derived from the document and the
                                        // file name, and it decides the deletion rule below.
                                        short reqType = (short)CertReqDocEditParams.GetCertReqType(certDoc, fl);
                                        certReq.REQTYPE = reqType;
                                        certReq.CARDCODE = impItem.pImpFilesCardCode;
                                        certReq.NUM = certDoc.GetStringValue("NUM");
                                        certReq.NAME = certDoc.GetStringValue("P_PIB");
                                        certReq.EMAIL = certDoc.GetStringValue("ORG_EMAIL");
                                        certReq.ORGEDRPOU = certDoc.GetStringValue("ORG_EDRPOU");
                                        DateTime? certDate = certDoc.GetDateValue("DT_START");
                                        if (certDate.HasValue)
                                        {
                                            certReq.DT_START = certDate.Value;
                                        }
                                        certDate = certDoc.GetDateValue("DT_END");
                                        if (certDate.HasValue)
                                        {
                                            certReq.DT_END = certDate.Value;
                                        }
                                        certReq.DOCNUM = certDoc.GetStringValue("DT_FILL");
                                        certReq.CONTR_ADR = certDoc.GetStringValue("CONTR_ADR");
                                        certReq.CONTR_IPN = certDoc.GetStringValue("CONTR_IPN");
                                        certReq.CONTR_TEL = certDoc.GetStringValue("CONTR_TEL");
                                        // ISGEN and ISIMP are both set from whether the memo value
                                        // is non-null.
                                        certReq.ISGEN = !CertReqDocEditParams.IsMemoValNull(certDoc) ? 1 : 0;
                                        CertReqACSKType acskType = CertReqACSKType.Default;
                                        certReq.ACSKTYPE = (short)acskType;
                                        if (!CertReqDocEditParams.IsMemoValNull(certDoc))
                                        {
                                            certReq.ISIMP = 1;
                                        }
                                        // A missing or DBNull value is stored as 0.
                                        object certValue = certDoc.GetValue("ISKEYINDEVICE");
                                        if (certValue != null && certValue != DBNull.Value)
                                        {
                                            certReq.ISKEYINDEVICE = Convert.ToInt16(certValue);
                                        }
                                        else
                                        {
                                            certReq.ISKEYINDEVICE = 0;
                                        }
                                        // SMARTID is filled only when the document has that
                                        // property; otherwise the column is not touched.
                                        if (certDoc.GetPropertyInfoByName("SMARTID") != null)
                                        {
                                            certValue = certDoc.GetValue("SMARTID");
                                            if (certValue != null && certValue != DBNull.Value)
                                            {
                                                certReq.SMARTID = Convert.ToInt16(certValue);
                                            }
                                            else
                                            {
                                                certReq.SMARTID = 0;
                                            }
                                        }
                                        // A certificate request for a 10-character code, or an
                                        // 8-character code that does not start with a digit, with
                                        // request type 0, 6 or 11, is deleted and not registered.
                                        // Its protocol entry becomes a cancel message.
                                        if (certReq.ORGEDRPOU.Length == 10 || certReq.ORGEDRPOU.Length == 8 && !char.IsDigit(certReq.ORGEDRPOU[0]))
                                        {
                                            if (reqType == 0 || reqType == 6 || reqType == 11)
                                            {
                                                long certCardCode = impItem.pImpFilesCardCode;
                                                // The document is closed before deletion, and its
                                                // stored protocol text, if any, is replaced with a
                                                // cancel line.
                                                ObjHelper.GetReps.CloseDocument(certCardCode);
                                                ObjHelper.GetReps.DeleteDocument(certCardCode);
                                                if (ssdictprot != null && ssdictprot.ContainsKey(certCardCode))
                                                {
                                                    ssdictprot[certCardCode] = "Імпорт файлу " + impItem.pImpFilesFileName + " скасовано.";
                                                }
                                                // The continue skips the register save and the later
                                                // steps for this item.
                                                continue;
                                            }
                                        }
                                        certReqTbl.AddCERTREQRow(certReq);
                                        // The one-row table is saved to the certificate request
                                        // register.
                                        ObjHelper.GetCert.SaveCertReqReestr(certReqTbl);
                                    }
                                }
                                // Requests of tax, statistics or other types are stored as
                                // government query documents.
                                if (NaklFunction.isRequestGovQry(GovQryType.Tax, null, impItem.pImpFilesFormCharCode)
                                    || NaklFunction.isRequestGovQry(GovQryType.Stat, null, impItem.pImpFilesFormCharCode)
                                    || NaklFunction.isRequestGovQry(GovQryType.Other, null, impItem.pImpFilesFormCharCode))
                                {
                                    InsertGovQryDoc(impItem);
                                }
                                // An item that matches both a request check and an answer check is
                                // passed to InsertGovQryDoc twice.
                                if (NaklFunction.IsAnswerGovQryMainTypes(null, impItem.pImpFilesFormCharCode)
                                    || NaklFunction.isAnswerGovQry(GovQryType.Reply, null, impItem.pImpFilesFormCharCode))
                                {
                                    InsertGovQryDoc(impItem);
                                }
                                // Stored invoices get their card period aligned with the invoice
                                // date.
                                if (NaklFunction.IsNaklForm(impItem.pImpFilesFormCharCode) && impItem.pImpFilesCardCode > 0)
                                {
                                    List<long> naklCards = new List<long>();
                                    naklCards.Add(impItem.pImpFilesCardCode);
                                    List<NaklMainTableItem> naklMainItems = nakl.GetMainTableDataList(naklCards);
                                    RepDS.CARDFULLDataTable cardTbl = RepManagerObject.GetCardByCardId(impItem.pImpFilesCardCode, false);
                                    // Only cards with a period date are aligned, and the main
                                    // table list must hold the invoice at index 0.
                                    if (cardTbl.Count > 0 && !cardTbl[0].IsPERDATENull())
                                    {
                                        // An invoice card's period is set to the first day of the
                                        // invoice's month. For example, an invoice dated
                                        // 17.03.2024 gives the period 01.03.2024. The list from
                                        // GetMainTableDataList must not be empty.
                                        if (cardTbl[0].PERDATE != new DateTime(naklMainItems[0].DocDate.Year, naklMainItems[0].DocDate.Month, 1) && naklMainItems[0].DocDate > DateTime.MinValue)
                                        {
                                            DateTime naklDocDate = Convert.ToDateTime(naklMainItems[0].DocDate);
                                            if (naklDocDate != DateTime.MinValue)
                                            {
                                                cardTbl[0].PERDATE = new DateTime(naklDocDate.Year, naklDocDate.Month, 1);
                                                Dictionary<string, object> cardPerDate = new Dictionary<string, object>();
                                                cardPerDate.Add("PERDATE", cardTbl[0].PERDATE);
                                                RepManagerObject.SaveCardFieldsData(impItem.pImpFilesCardCode, cardPerDate);
                                            }
                                        }
                                    }
                                    if (cardTbl != null)
                                    {
                                        cardTbl.Dispose();
                                    }
                                }
                                // Every item of a receipt-bearing file is marked WithKvt; for
                                // other files the mark is false.
                                impItem.WithKvt = needReCalcInAdd2;
                            }

                            // Only downward moves get the classifier check and the
                            // per-organization summary. A classifier that differs from the form's
                            // default is collected into strProtocol_type for the dry-run decision.
                            if (importParams.MoveType == DocMoveType.mtDown)
                            {
                                string classifProtocol = string.Empty;
                                foreach (ZDocImpItem classifItem in lstimport_items)
                                {
                                    // Nullable comparison: two nulls count as the same classifier,
                                    // while a null and a value do not.
                                    long? formClassif = ObjHelper.GetReps.GetFormCLASSIF(Convert.ToInt32(ObjHelper.GetReps.GetFormCodeByCHARCODE(classifItem.pImpFilesFormCharCode)));
                                    long? fileClassif = ObjHelper.GetReps.GetClassifIdbyName(classifItem.pImpFilesClassifName);
                                    bool sameClassif = formClassif == fileClassif;
                                    if (!sameClassif)
                                    {
                                        // Missing char code or name lines are left out, but the
                                        // period line is always written.
                                        classifProtocol += classifItem.pImpFilesFormCharCode == null ? "" : "  " + string.Format(GalsaRix.ImportMess2, classifItem.pImpFilesFormCharCode) + "\r\n";
                                        classifProtocol += classifItem.pImpFilesDocName == null ? "" : "  " + string.Format(GalsaRix.ImportMess2_2, classifItem.pImpFilesDocName) + "\r\n";
                                        classifProtocol += "  " + string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(Convert.ToDateTime(classifItem.pImpFilesPerDate), (EPeriodType)Convert.ToInt32(classifItem.pImpFilesPerType), true)) + "\r\n";
                                    }
                                }
                                if (classifProtocol.Length != 0)
                                {
                                    strProtocol_type.Append("Увага! Звіт, що імпортується \r\n");
                                    strProtocol_type.Append(classifProtocol);
                                    strProtocol_type.Append("має класифікаційний розріз, що відрізняється від встановленого в системі розрізу для цього бланку.\r\nІмпорт звіту призведе до помилкового відображення звітних даних.\r\nІмпортований звіт може призвести до помилкових даних при консолідації. \r\n");
                                }

                                // singleError means exactly one item, and that item has an error.
                                bool singleError = lstimport_items.Count == 1 && lstimport_items[0].HasError;
                                if (notreal)
                                {
                                    // In a dry run the per-file text starts with just the file
                                    // name.
                                    docErrors = fl + "\r\n";
                                }
                                else if (singleError)
                                {
                                    // A single failed item gets the error heading; its first error
                                    // is appended further down.
                                    docErrors = string.Format(GalsaRix.ImportErrorMess, fl) + "\r\n";
                                }
                                else
                                {
                                    int noAccessCodeCnt = 0;
                                    foreach (ZDocImpItem countItem in lstimport_items)
                                    {
                                        if (countItem.pImpFilesCancelled == DocImpCancelled.NoAccessCode)
                                        {
                                            noAccessCodeCnt++;
                                        }
                                    }
                                    // If every item lacks an access code, a separate heading is
                                    // used. With zero items both counts are zero, so the same
                                    // heading is chosen.
                                    if (lstimport_items.Count == noAccessCodeCnt)
                                    {
                                        docErrors = string.Format(GalsaRix.ImportMess11, fl) + "\r\n";
                                    }
                                    else
                                    {
                                        docErrors = string.Format(GalsaRix.ImportMess1, fl) + "\r\n";
                                    }
                                    // Under the skip-duplicates policy, an empty list adds a note
                                    // about cancelled duplicates, and a user cancellation adds its
                                    // own note and the classifier list.
                                    if (importParams.typeImpDup == TypeImpDup.ImpSkipDup)
                                    {
                                        if (lstimport_items.Count == 0)
                                        {
                                            docErrors += "Імпорт звітів що дублюються в періоді було скасовано.";
                                        }
                                        else
                                        {
                                            bool cancelledByUser = false;
                                            foreach (ZDocImpItem cancelItem in lstimport_items)
                                            {
                                                if (cancelItem.pImpFilesCancelled == DocImpCancelled.CancelledByUser)
                                                {
                                                    cancelledByUser = true;
                                                    break;
                                                }
                                            }
                                            if (cancelledByUser)
                                            {
                                                docErrors += "Імпорт неправильних звітів було скасовано користувачем.\r\n";
                                                docErrors += classifProtocol;
                                            }
                                        }
                                    }
                                }
                                if (singleError)
                                {
                                    // A single failed item must have at least one error in
                                    // ErrorList. This line reads its first entry.
                                    docErrors += lstimport_items[0].ErrorList[0].ToString() + "\r\n";
                                }

                                // The organization summary is built from the items in list order.
                                IOrg orgIntf = MELVILIAEnvironment.GetObject<IOrg>();
                                long lastOrgCode = -1L;
                                string orgHeader = string.Empty;
                                string orgDocs = string.Empty;
                                int orgDocsCnt = 0;
                                // In a dry run, only items that already exist, meaning
                                // pExistingCardCode is 1 or more, are listed, grouped by
                                // organization. The list goes into strProtocol_year, which drives
                                // the duplicate-policy choice.
                                if (notreal)
                                {
                                    bool hasExisting = false;
                                    foreach (ZDocImpItem orgItem in lstimport_items)
                                    {
                                        if (orgItem.pExistingCardCode >= 1)
                                        {
                                            hasExisting = true;
                                            // The grouping only works if items from the same
                                            // organization come one after another in the list.
                                            // When the organization changes, the finished group's
                                            // header and count are written out.
                                            if ((long)orgItem.pImpFilesOrgCode != lastOrgCode)
                                            {
                                                if (lastOrgCode != -1L)
                                                {
                                                    orgHeader += "\r\nКількість звітів: " + orgDocsCnt.ToString() + "\r\n";
                                                    docErrors += orgHeader;
                                                    docErrors += orgDocs;
                                                }
                                                lastOrgCode = (long)orgItem.pImpFilesOrgCode;
                                                orgDocs = string.Empty;
                                                orgDocsCnt = 0;
                                                OrgDS orgDs = orgIntf.GetOrgByCode(lastOrgCode);
                                                // The organization row is read as ORG[0], so the
                                                // code must exist in the organization table. The
                                                // header is EDRPOU, then the branch in brackets when
                                                // set, then the short name.
                                                orgHeader = orgDs.ORG[0].EDRPOU + " ";
                                                if (!orgDs.ORG[0].IsDEPTNull() && !string.IsNullOrEmpty(orgDs.ORG[0].DEPT))
                                                {
                                                    orgHeader += "[" + orgDs.ORG[0].DEPT + "] ";
                                                }
                                                orgHeader += orgDs.ORG[0].SHORTNAME + " ";
                                                orgDs.Dispose();
                                            }
                                            orgDocsCnt++;
                                            orgDocs += "  " + string.Format(GalsaRix.ImportMess2, orgItem.pImpFilesFormCharCode) + "\r\n";
                                            orgDocs += "  " + string.Format(GalsaRix.ImportMess2_2, orgItem.pImpFilesDocName) + "\r\n";
                                            orgDocs += "  " + string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(orgItem.pImpFilesPerDate, (EPeriodType)orgItem.pImpFilesPerType, true)) + "\r\n";
                                        }
                                    }
                                    if (lastOrgCode != -1L)
                                    {
                                        orgHeader += "\r\nКількість звітів: " + orgDocsCnt.ToString() + "\r\n";
                                        docErrors += orgHeader;
                                        docErrors += orgDocs;
                                    }
                                    // Only files with at least one existing document reach the
                                    // protocol and the dry-run list.
                                    if (hasExisting)
                                    {
                                        strProtocol.Append(docErrors);
                                        ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                                        strProtocol_year.Append(docErrors);
                                    }
                                    // The per-file text is cleared and the file ends here, so the
                                    // rest of the real-pass handling does not run in a dry run.
                                    docErrors = string.Empty;
                                    continue;
                                }
                                // The real-pass summary leaves out items cancelled by the user and
                                // items without an access code, and marks existing documents with
                                // ImportSuccessDup.
                                foreach (ZDocImpItem orgItem in lstimport_items)
                                {
                                    if (orgItem.pImpFilesCancelled != DocImpCancelled.CancelledByUser && orgItem.pImpFilesCancelled != DocImpCancelled.NoAccessCode)
                                    {
                                        if ((long)orgItem.pImpFilesOrgCode != lastOrgCode)
                                        {
                                            if (lastOrgCode != -1L)
                                            {
                                                orgHeader += "\r\nКількість звітів: " + orgDocsCnt.ToString() + "\r\n";
                                                docErrors += orgHeader;
                                                docErrors += orgDocs;
                                            }
                                            lastOrgCode = (long)orgItem.pImpFilesOrgCode;
                                            orgDocs = string.Empty;
                                            orgDocsCnt = 0;
                                            OrgDS orgDs = orgIntf.GetOrgByCode(lastOrgCode);
                                            orgHeader = orgDs.ORG[0].EDRPOU + " ";
                                            if (!orgDs.ORG[0].IsDEPTNull() && !string.IsNullOrEmpty(orgDs.ORG[0].DEPT))
                                            {
                                                orgHeader += "[" + orgDs.ORG[0].DEPT + "] ";
                                            }
                                            orgHeader += orgDs.ORG[0].SHORTNAME + " ";
                                            orgDs.Dispose();
                                        }
                                        orgDocsCnt++;
                                        orgDocs += "  " + string.Format(GalsaRix.ImportMess2, orgItem.pImpFilesFormCharCode) + "\r\n";
                                        if (orgItem.pExistingCardCode > 0)
                                        {
                                            orgDocs += "  " + GalsaRix.ImportSuccessDup + "\r\n";
                                        }
                                        orgDocs += "  " + string.Format(GalsaRix.ImportMess2_2, orgItem.pImpFilesDocName) + "\r\n";
                                        orgDocs += "  " + string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(orgItem.pImpFilesPerDate, (EPeriodType)orgItem.pImpFilesPerType, true)) + "\r\n";
                                    }
                                }
                                if (lastOrgCode != -1L)
                                {
                                    orgHeader += "\r\nКількість звітів: " + orgDocsCnt.ToString() + "\r\n";
                                    docErrors += orgHeader;
                                    docErrors += orgDocs;
                                }
                                // Items without an access code are listed last, one line each.
                                foreach (ZDocImpItem orgItem in lstimport_items)
                                {
                                    if (orgItem.pImpFilesCancelled == DocImpCancelled.NoAccessCode)
                                    {
                                        OrgDS orgDs = orgIntf.GetOrgByCode(Convert.ToInt64(orgItem.pImpFilesOrgCode));
                                        docErrors += orgItem.pImpFilesOrgEDRPOU + " ";
                                        if (!orgDs.ORG[0].IsDEPTNull() && !string.IsNullOrEmpty(orgDs.ORG[0].DEPT))
                                        {
                                            docErrors += string.Format(" [{0}] ", orgDs.ORG[0].DEPT);
                                        }
                                        docErrors += orgDs.ORG[0].SHORTNAME;
                                        docErrors += " не має діючого філіального коду доступу.\r\n";
                                        orgDs.Dispose();
                                    }
                                }
                            }

                            // Only items for covering or unknown forms from UNIVERSAL or receipt
                            // files, and every item from plain XML, go on to packet linking and
                            // primary-document linking.
                            if (isUniXml || needReCalcInAdd2)
                            {
                                // For UNIVERSAL or receipt files only the first item decides: a
                                // form code of zero or a covering form sends the whole list on.
                                if ((lstimport_items.Count > 0) &&
                                    ((lstimport_items[0].pImpFilesIdForm == 0) || NaklFunction.IsCoveringForm((long)lstimport_items[0].pImpFilesIdForm)))
                                    lstimporteddocs.AddRange(lstimport_items);
                            }
                            else if (isXML)
                            {
                                lstimporteddocs.AddRange(lstimport_items);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the import or follow-up work adds the base error
                            // message and marks the first item, when there is one, as an error.
                            docErrors = docErrors + string.Format(GalsaRix.ImportErrorMess, fl) + "\r\n" + ex.GetBaseException().Message;
                            importFailed = true;
                            if (lstimport_items != null && lstimport_items.Count > 0)
                            {
                                lstimport_items[0].pImpFilesIsError = 1;
                            }
                        }

                        // Separates files in a multi-file protocol.
                        if (fCnt > 1)
                        {
                            docErrors += "\r\n";
                        }
                        strProtocol.Append(docErrors);
                        // Only text with content is logged; blank text is still appended to the
                        // protocol.
                        if (!string.IsNullOrEmpty(docErrors.Trim()))
                        {
                            ClientInterface.Client.Globals.CurrentEvent(LogEnum.Import, docErrors);
                        }

                        // After the file is processed, a new RNN is bound to the one that was
                        // already imported for the chosen period.
                        if (naklImpInfo != null && isRnnDoc && fIDOrg_Orig > 0)
                        {
                            // Binds using the period and register type from naklImpInfo and the
                            // earlier RNN card found before the import.
                            nakl.AutoBindRNN(ClientInterface.Client.Globals.CurrentFirm, 
                                naklImpInfo.PerDate, 
                                naklImpInfo.PerType, 
                                naklImpInfo.RstType, 
                                ClientInterface.Client.Globals.IsCurrFirmJur, 
                                fIDOrg_Orig, 
                                fakeRNN);
                        }
                        // The callback runs for every general-path file that reached here without
                        // an exception in the import block.
                        if (successCallback != null && !importFailed)
                        {
                            successCallback(FName);
                        }
                    }
                }

                // Progress is completed even when the last file ended with continue.
                if (progressParamClient != null)
                {
                    progressParamClient.ClientProgressCur = progressParamClient.ClientProgressMax;
                }
                // Decides what happens after a dry run. If there is only a plain protocol, it is
                // shown. If there are no findings, the import runs for real with automatic
                // delete-and-import. If there are duplicates or classifier differences, the user
                // picks a policy. If there are both, the import is cancelled.
                if (notreal)
                {
                    if (wndWait != null)
                    {
                        ClientInterface.Client.Globals.MainWindow.HideWait(wndWait);
                    }

                    // A plain protocol without duplicates or classifier notes is shown, and the
                    // real pass does not run.
                    if (strProtocol.Length != 0 && strProtocol_year.Length == 0 && strProtocol_type.Length == 0)
                    {
                        if (!string.IsNullOrEmpty(strProtocol.ToString()) && !Add2R)
                        {
                            ClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Now.Year, strProtocol.ToString(), ZvitInterface.Doc.DocEdit.ImportProtoCaption, string.Format("ImportProtocol[{0}]", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
                        }
                    }
                    else if (strProtocol.Length == 0 && strProtocol_year.Length == 0 && strProtocol_type.Length == 0)
                    {
                        // With nothing to report, the real pass runs at once with automatic
                        // delete-and-import and without the caller's progress object, so that call
                        // shows its own wait window.
                        ImportDocumentListInternal(checkForBlockedRnn, fakeRNN, kind, moveType, fileNames, successCallback, false, TypeImpDup.ImpAutoDelAndImp, null);
                    }
                    else
                    {
                        TypeImpDup Selected_notreal = TypeImpDup.ImpAutoDelAndImp;
                        if (strProtocol_type.Length == 0 && strProtocol_year.Length != 0)
                        {
                            // The second argument is true for the duplicates list and false for
                            // the classifier list.
                            Selected_notreal = FormSelectImpTypeDup.Run(strProtocol_year.ToString(), true);
                        }
                        else if (strProtocol_type.Length != 0 && strProtocol_year.Length == 0)
                        {
                            Selected_notreal = FormSelectImpTypeDup.Run(strProtocol_type.ToString(), false);
                        }
                        else
                        {
                            int Utoday = DateTime.Now.Year;
                            string Err1 = "Імпорт скасовано.\r\nЗвіт, що імпортується, має класифікаційний розріз, що відрізняється від встановленого в системі розрізу для цього бланку. " +
                                            "Імпорт звіту призведе до помилкового відображення звітних даних. \r\nБудь-ласка, сформуйте звіт з правильним класифікаційним розрізом та повторіть імпорт \r\n";
                            // When both lists are present, the cancel text is shown followed by
                            // the duplicates list, and nothing is imported.
                            ClientInterface.FormTextPrm.CallFormTextPrm(Utoday, Err1 + strProtocol_year, ZvitInterface.Doc.DocEdit.ImportProtoCaption, string.Format("ImportProtocol[{0}]", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
                            return;
                        }
                        if (Selected_notreal == TypeImpDup.Nothing)
                        {
                            // Nothing means the user backed out of the choice.
                            return;
                        }
                        // The real pass uses the chosen policy and, as in the automatic case, no
                        // progress object.
                        ImportDocumentListInternal(checkForBlockedRnn, fakeRNN, kind, moveType, fileNames, successCallback, false, Selected_notreal, null);
                    }
                    return;
                }

                // The return value reports duplicate form types among the packet documents. The
                // error box is shown after the protocol texts have been added.
                if (ImpPacketDocs(moveType, strProtocol, ssdictprot, lstimporteddocs) && !Add2R)
                {
                    ClientInterface.MsgBox.Show(MonthPers.DuplicateImpFormType, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (!Add2R)
                {
                    // Primary-document linking is interactive, so it runs only when Add2R is
                    // false.
                    LinkImportedPrimaryDocs(lstimporteddocs);
                }

                // A copy of the list is passed, so entries added to or removed from it by the
                // export do not change lstimporteddocs.
                ExportDocsToPdf(new List<ZDocImpItem>(lstimporteddocs));
            }
            catch (UnauthorizedAccessException)
            {
                // Access errors stop the whole loop, and the message names the file that was being
                // processed.
                strProtocol.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(ImportedFileName).ToUpper()));
                strProtocol.AppendLine(GalsaRix.FileAccessDenied);
            }
            catch (IOException)
            {
                // Other IO errors, such as a file locked by another process, end the loop in the
                // same way.
                strProtocol.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(ImportedFileName).ToUpper()));
                strProtocol.AppendLine(GalsaRix.FileUsedAnotherPrc);
            }
            finally
            {
                // This is the last cleanup of the unpack streams. A failure to delete the temp
                // file is ignored so that the wait window is still hidden.
                if (fsunpackedFileStream != null)
                {
                    try
                    {
                        string name = fsunpackedFileStream.Name;
                        fsunpackedFileStream.Close();
                        fsunpackedFileStream.Dispose();
                        File.Delete(name);
                        fsunpackedFileStream = null;
                    }
                    catch
                    { }
                }
                if (fsunpackedFileStreamTemp != null)
                {
                    // The source stream is closed whether or not the stream path still held it.
                    fsunpackedFileStreamTemp.Close();
                    fsunpackedFileStreamTemp.Dispose();
                    fsunpackedFileStreamTemp = null;
                }

                if (wndWait != null)
                {
                    // The wait window is hidden even after an early return from inside the loop.
                    ClientInterface.Client.Globals.MainWindow.HideWait(wndWait);
                }
            }

            // For compressed-downward moves, the collected per-card protocol texts are added at
            // the end.
            if (moveType == DocMoveType.mtDownOldIntoCompress)
            {
                foreach (var ssdictprotv in ssdictprot)
                {
                    // Each stored text becomes one block, in the dictionary's enumeration order.
                    strProtocol.AppendLine(ssdictprotv.Value);
                }
            }

            // Leading blank lines are trimmed, so a protocol made only of line breaks still opens
            // the form, while an empty one does not.
            string fromProt = strProtocol.ToString().TrimStart(new char[] { '\n', '\r' });
            if (!string.IsNullOrEmpty(fromProt) && !Add2R)
            {
                ClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Now.Year, fromProt, ZvitInterface.Doc.DocEdit.ImportProtoCaption,
                    string.Format("ImportProtocol[{0}]", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
            }
        }
    }
}
