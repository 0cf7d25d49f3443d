/*
 * Imports person rows from an XML file into three tables of the visual document, exports the
 * stored document's TAB1 rows to a numbered JSON file, and builds, signs and mails receipt XML for
 * a list of document cards. It also moves the document to the archive, toggles the status panel,
 * opens a linked query, checks for overdue forms, sets menu captions, works out the isPayExists
 * flag from license data and rebuilds the report view. SendKvtU gathers the signing keys, the mail
 * certificate, a recipient and mail settings once, then calls SendDPI21502Kvt for each card inside
 * one crypto transaction. LoadLicSubSystems sets isPayExists first, and CheckGrpCode and
 * CheckCharcodesWithOutFill can only clear it afterwards.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MELVILIA.Config;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using static EvreTix.Doc.DocSigner;
using EvreTix.Mail;
using EvreTix.Nakl;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitShared.Mechanics;
using ZvitShared.MailFiltering.Filters;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using MELVILIA.Document;
using MELVILIA.Common;
using ZvitClientInterface;
using System.Security.Cryptography;

namespace EvreTix
{
    public partial class UCDocEdit2 : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, IUCDocEdit, IDisposable, ITabPropsDocEditAdapter, ICustomToolCaption, ITabUserClose, ITabUserPopUp
    {
        /// <summary>
        /// Asks for one XML file, empties TAB1, TAB3 and TAB6, then sends each Rows/Row node to one
        /// of those tables by its WIC_CD. The tables are cleared before any node is read, so a file
        /// that fails partway keeps the rows already added and loses the earlier contents.
        /// </summary>
        private void FillC1100101Dod()
        {
            // WIC_CD values in this list go to TAB1, 2 and 8 go to TAB6, and 11 and 12 go to TAB3.
            // Any other code, such as 0 or 13, is skipped without a message.
            var codes = new List<int>() { 1, 3, 4, 5, 6, 7, 9, 10 };
            // Each counter holds the index of the last row appended to its own table. Starting at
            // -1 makes the first increment give 0, which is the row NewRow has just created in the
            // freshly cleared table.
            int countZ2 = -1;
            int countS4 = -1;
            int countZ1 = -1;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "XML Files(*.xml)| *.xml";
            dialog.Multiselect = false;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                // The dialog is disposed on both paths: here on cancel, and otherwise right after
                // FileName has been read.
                dialog.Dispose();
                return;
            }
            // The wait window is shown only after a file has been chosen, and the outer finally
            // always hides it. The Refresh call paints it before the blocking load starts.
            var wait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
            (wait as UserControl).Refresh();
            try
            {
                var filename = dialog.FileName;
                dialog.Dispose();
                try
                {
                    // Selects the Row children of Rows under the root element. An empty list
                    // leaves all three tables empty. A file that is not XML raises XmlException,
                    // which the filtered catch handles.
                    XmlNodeList nodeList = MELVILIA.Config.XmlUtils.Load(filename).DocumentElement.SelectNodes("Rows/Row");

                    var tab1 = visualDoc.GetTable("TAB1");
                    tab1.Clear();

                    var tab3 = visualDoc.GetTable("TAB3");
                    tab3.Clear();

                    var tab6 = visualDoc.GetTable("TAB6");
                    tab6.Clear();
                    foreach (XmlNode node in nodeList)
                    {
                        // A non-numeric WIC_CD throws FormatException, and a missing element
                        // throws NullReferenceException. Both are handled by the catch below.
                        var wic_cd = Convert.ToInt32(node.SelectSingleNode("WIC_CD").InnerText);
                        // For example, a node with WIC_CD 5 moves countZ2 from -1 to 0 and fills
                        // row 0 of TAB1. The next such node fills row 1.
                        if (codes.Contains(wic_cd))
                        {
                            countZ2++;
                            tab1.NewRow();
                            tab1.GetRow(countZ2).SetValue("TAB1_A2", node.SelectSingleNode("NP_SURNAME").InnerText);
                            tab1.GetRow(countZ2).SetValue("TAB1_A3", node.SelectSingleNode("NP_NAME").InnerText);
                            tab1.GetRow(countZ2).SetValue("TAB1_A4", node.SelectSingleNode("NP_PATRONYMIC").InnerText);
                            tab1.GetRow(countZ2).SetValue("TAB1_A5", node.SelectSingleNode("NP_NUMIDENT").InnerText);
                            tab1.GetRow(countZ2).SetValue("TAB1_A8", node.SelectSingleNode("WIC_NUM").InnerText);
                            tab1.GetRow(countZ2).SetValue("TAB1_A10", node.SelectSingleNode("WIC_CD").InnerText);
                            tab1.GetRow(countZ2).SetValue("TAB1_A11", node.SelectSingleNode("WIC_DT_BEGIN").InnerText);
                            tab1.GetRow(countZ2).SetValue("TAB1_A12", node.SelectSingleNode("WIC_DT_END").InnerText);
                            // Each continue keeps the three branches exclusive, so a node is
                            // written to one table at most.
                            continue;
                        }
                        if (wic_cd == 2 || wic_cd == 8)
                        {
                            countS4++;
                            tab6.NewRow();
                            tab6.GetRow(countS4).SetValue("TAB6_A2", node.SelectSingleNode("NP_SURNAME").InnerText);
                            tab6.GetRow(countS4).SetValue("TAB6_A3", node.SelectSingleNode("NP_NAME").InnerText);
                            tab6.GetRow(countS4).SetValue("TAB6_A4", node.SelectSingleNode("NP_PATRONYMIC").InnerText);
                            tab6.GetRow(countS4).SetValue("TAB6_A5", node.SelectSingleNode("NP_NUMIDENT").InnerText);
                            tab6.GetRow(countS4).SetValue("TAB6_A8", node.SelectSingleNode("WIC_NUM").InnerText);
                            tab6.GetRow(countS4).SetValue("TAB6_A10", node.SelectSingleNode("WIC_CD").InnerText);
                            tab6.GetRow(countS4).SetValue("TAB6_A11", node.SelectSingleNode("WIC_DT_BEGIN").InnerText);
                            tab6.GetRow(countS4).SetValue("TAB6_A12", node.SelectSingleNode("WIC_DT_END").InnerText);
                            continue;
                        }
                        if (wic_cd == 11 || wic_cd == 12)
                        {
                            countZ1++;
                            tab3.NewRow();
                            // TAB3 uses a different column layout: WIC_NUM goes to A10 and the
                            // code and both dates go to A11–A13, where TAB1 and TAB6 use A8 and
                            // A10–A12.
                            tab3.GetRow(countZ1).SetValue("TAB3_A2", node.SelectSingleNode("NP_SURNAME").InnerText);
                            tab3.GetRow(countZ1).SetValue("TAB3_A3", node.SelectSingleNode("NP_NAME").InnerText);
                            tab3.GetRow(countZ1).SetValue("TAB3_A4", node.SelectSingleNode("NP_PATRONYMIC").InnerText);
                            tab3.GetRow(countZ1).SetValue("TAB3_A5", node.SelectSingleNode("NP_NUMIDENT").InnerText);
                            tab3.GetRow(countZ1).SetValue("TAB3_A10", node.SelectSingleNode("WIC_NUM").InnerText);
                            tab3.GetRow(countZ1).SetValue("TAB3_A11", node.SelectSingleNode("WIC_CD").InnerText);
                            tab3.GetRow(countZ1).SetValue("TAB3_A12", node.SelectSingleNode("WIC_DT_BEGIN").InnerText);
                            tab3.GetRow(countZ1).SetValue("TAB3_A13", node.SelectSingleNode("WIC_DT_END").InnerText);
                            continue;
                        }
                    }
                }
                catch (Exception ex) when (ex is XmlException || ex is FormatException || ex is NullReferenceException)
                {
                    ZvitClientInterface.MsgBox.Show("Некорректна структура файлу", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                if (wait != null)
                {
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(wait);
                }
            }
            // Runs after a successful import and after a handled structure error. It does not run
            // on cancel or when an unhandled exception leaves the method.
            refresh_sysfld_Execute(null);
        }

        /// <summary>
        /// Writes one JSON object per TAB1 row of the document instance opened by this card's code.
        /// With isPaper it uses ExportJSONPrmsPaper with the person's name, code and dates;
        /// otherwise it uses the shorter ExportJSONPrms with the WIC fields.
        /// </summary>
        private void ExpC1100101ToJSON(bool isPaper = false)
        {
            string path;
            string jsonStr = string.Empty;
            var number = 1;
            using (var folderBrowser = new FolderBrowserDialog())
            {
                // Cancelling the folder dialog writes nothing.
                if (folderBrowser.ShowDialog() != DialogResult.OK) return;
                // The name prefix is CHARCODE, firm EDRPOU and the period date as ddMMyyyy, joined
                // by underscores and ending in one. The loop then picks the first free number: if
                // "<prefix>1.json" and "<prefix>2.json" exist, the file becomes "<prefix>3.json".
                path = Path.Combine(folderBrowser.SelectedPath, 
                    $"{this.FDocData.FCardData.CHARCODE}_{ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU}_{this.FDocData.FCardData.PERDATE.ToString("ddMMyyyy")}_" );
                while (File.Exists(path + number.ToString() + ".json")) number++;
            }
            if (isPaper)
            {
                var jsonString = new List<ExportJSONPrmsPaper>();
                var drf = ZvitInterface.ObjHelper.GetReps.OpenDocument(this.FDocData.FCardCode, true);
                var docTab = (drf.GetDocumentInstance() as VisualDocument).GetTable("TAB1");
                
                for (int i = 0; i < docTab.GetRowCount(); i++)
                {
                    // Each value is assigned only when TryParse succeeds. An empty or unparsable
                    // cell leaves the property at whatever ExportJSONPrmsPaper sets by default.
                    // parseInt and parseDouble are reused across fields, but a failed parse never
                    // reaches a property.
                    int parseInt = 0;
                    double parseDouble = 0.0;

                    DateTime parsedDate = DateTime.Today;
                    var docRow = docTab.GetRow(i);
                    var jsonElement = new ExportJSONPrmsPaper();
                    jsonElement.CAP_SURNAME = docRow.GetStringValue("TAB1_A2");
                    jsonElement.CAP_NAME = docRow.GetStringValue("TAB1_A3");
                    jsonElement.CAP_PATRONYMIC = docRow.GetStringValue("TAB1_A4");
                    jsonElement.CAP_NUMIDENT = docRow.GetStringValue("TAB1_A5");
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A6"), out parseInt))
                        jsonElement.CAP_WORK_TYPE = parseInt;
                    jsonElement.CAP_WIC_SERIA = docRow.GetStringValue("TAB1_A7");
                    jsonElement.CAP_WIC_NUM = docRow.GetStringValue("TAB1_A8");
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A9"), out parseInt))
                        jsonElement.CAP_IS_CONTINUE = parseInt;
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A10"), out parseInt))
                        jsonElement.CAP_CDP = parseInt;
                    // Dates are accepted only in exact
                    // two-digit-day.two-digit-month.four-digit-year form and are rewritten as
                    // year-month-day with hyphens. Any other form, including single-digit days,
                    // leaves the field unset.
                    if (DateTime.TryParseExact(docRow.GetStringValue("TAB1_A11"), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
                        jsonElement.CAP_DT_BEGIN = parsedDate.ToString("yyyy-MM-dd");
                    if (DateTime.TryParseExact(docRow.GetStringValue("TAB1_A12"), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
                        jsonElement.CAP_DT_END = parsedDate.ToString("yyyy-MM-dd");
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A13"), out parseInt))
                        jsonElement.CAP_DAYS_ALL = parseInt;
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A14"), out parseInt))
                        jsonElement.CAP_DAYS_FOND = parseInt;
                    // Double.TryParse without a culture uses the current culture. Under a
                    // comma-decimal culture "12,5" gives 12.5, but under the invariant culture the
                    // comma is read as a group separator and the result is 125.
                    if (Double.TryParse(docRow.GetStringValue("TAB1_A15"), out parseDouble))
                        jsonElement.CAP_SUM_ALL = parseDouble;
                    if (Double.TryParse(docRow.GetStringValue("TAB1_A16"), out parseDouble))
                        jsonElement.CAP_SUM_FOND = parseDouble;
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A17"), out parseInt))
                        jsonElement.CAP_CH_DAYS_FOND = parseInt;
                    if (Double.TryParse(docRow.GetStringValue("TAB1_A18"), out parseDouble))
                        jsonElement.CAP_CH_SUM_FOND = parseDouble;
                    jsonElement.CAP_CH_NUM = docRow.GetStringValue("TAB1_A19");
                    if (DateTime.TryParseExact(docRow.GetStringValue("TAB1_A20"), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
                        jsonElement.CAP_MSEK_DT = parsedDate.ToString("yyyy-MM-dd");
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A21"), out parseInt))
                        jsonElement.CAP_EXP_MONTH_ALL = parseInt;
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A22"), out parseInt))
                        jsonElement.CAP_EXP_MONTH_12 = parseInt;
                    jsonString.Add(jsonElement);
                }
                // Produces an indented JSON array. With no rows the file contains an empty array.
                jsonStr = JsonConvert.SerializeObject(jsonString, Newtonsoft.Json.Formatting.Indented);
            }
            else
            {
                var jsonString = new List<ExportJSONPrms>();
                var drf = ZvitInterface.ObjHelper.GetReps.OpenDocument(this.FDocData.FCardCode, true);
                var docTab = (drf.GetDocumentInstance() as VisualDocument).GetTable("TAB1");

                for (int i = 0; i < docTab.GetRowCount(); i++)
                {
                    int parseInt = 0;
                    double parseDouble = 0.0;
                    var docRow = docTab.GetRow(i);
                    var jsonElement = new ExportJSONPrms();
                    jsonElement.WIC_NUM = docRow.GetStringValue("TAB1_A8");
                    // The non-paper export reads TAB1_A13–A18 into the WIC counts and sums under
                    // the same parse-or-skip rule as the paper branch.
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A13"), out parseInt))
                        jsonElement.WIC_NUMBER_ALL = parseInt;
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A14"), out parseInt))
                        jsonElement.WIC_NUMBER_TELDANEX = parseInt;
                    if (Double.TryParse(docRow.GetStringValue("TAB1_A15"), out parseDouble))
                        jsonElement.WIC_SUMM_ALL = parseDouble;
                    if (Double.TryParse(docRow.GetStringValue("TAB1_A16"), out parseDouble))
                        jsonElement.WIC_SUMM_TELDANEX = parseDouble;
                    if (Int32.TryParse(docRow.GetStringValue("TAB1_A17"), out parseInt))
                        jsonElement.WIC_NUMBER_CHAES = parseInt;
                    if (Double.TryParse(docRow.GetStringValue("TAB1_A18"), out parseDouble))
                        jsonElement.WIC_SUMM_CHAES = parseDouble;
                    jsonElement.WIC_CH_NUM = docRow.GetStringValue("TAB1_A19");
                    DateTime parsedDate;
                    if (DateTime.TryParseExact(docRow.GetStringValue("TAB1_A20"), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
                        jsonElement.WIC_MSEK_DT = parsedDate.ToString("yyyy-MM-dd");
                    jsonString.Add(jsonElement);
                }
                jsonStr = JsonConvert.SerializeObject(jsonString, Newtonsoft.Json.Formatting.Indented);
            }
            // File.WriteAllText with no encoding argument writes UTF-8 without a byte order mark.
            File.WriteAllText(path + number.ToString() + ".json", jsonStr);
        }
        /// <summary>
        /// The bank's receipts (DPI21502, "accounts taken on record") to the incoming notices of these cards, signed and
        /// sent by mail; the accounts' opening and closing view (BrineLorDoc.AccOpenClose) sends them through AccOCUtils.
        /// </summary>
        public static void SendKvtU(List<long> cardCodes)
        {
            // The transaction is closed by EndCryptoTrans in the outer finally, so it ends even
            // when one of the exceptions below cancels the whole send.
            BeginCryptoTrans(false);
            try
            {
                IOrg org = MELVILIAEnvironment.GetObject<IOrg>();
                ICert cert = MELVILIAEnvironment.GetObject<ICert>();
                // Each entry in the sign queue stands for one required signature. An empty or
                // missing queue aborts before any dialog is shown.
                var signInfos = DocSignHelper.CreateSignQueueList(ZvitClientInterface.Client.Globals.CurrentFirm, ZFormPartSubSys.AA_INCOMING_KVT);
                if (signInfos == null || signInfos.Length == 0) throw new Exception("Відсутні налаштування комплекту підписів");
                CertSKeyInfo[] orgKeyInfos = new CertSKeyInfo[signInfos.Length];
                for (int i = 0; i < signInfos.Length; i++)
                {
                    var si = signInfos[i];
                    CertDS.CERTIFDataTable dt = null;
                    // Merges the certificates of all signers of this entry into one table, so the
                    // selection form offers every one of them.
                    for (int j = 0; j < si.Signers.Length; j++)
                    {
                        var d1 = cert.GetCertReestr(si.Signers[j], ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, (int)si.SignState, true, CertAppointment.SIGNATURE);
                        if (d1 != null && d1.Rows.Count > 0)
                        {
                            if (dt == null) dt = d1;
                            else dt.Merge(d1);
                        }
                    }
                    if (dt == null || dt.Rows.Count == 0) throw new Exception("Не завантажено сертифікати підписантів");
                    CertDS.CERTIFRow drCert = null;
                    orgKeyInfos[i] = null;
                    // The user picks one certificate per queue entry. Cancelling any selection
                    // aborts the whole batch before a single card is sent. The keys are stored in
                    // queue order, and SendDPI21502Kvt applies the signatures in that same order.
                    using (var d = new FormSelectCert(si.SignState, dt))
                    {
                        if (d.ShowDialog(ZvitClientInterface.Client.Globals.MainWindow.Win32Window) != DialogResult.OK) throw new Exception("Відправку скасовано");
                        orgKeyInfos[i] = d.CertSKeyInfo;
                        // Looks up the chosen serial in the merged table and loads that row's
                        // certificate data. If the serial is not found, drCert stays null and the
                        // check below aborts.
                        foreach (CertDS.CERTIFRow dr in dt)
                            if (d.CertSerial == dr.SERIAL)
                            {
                                drCert = dr;
                                drCert.CERTDATA = cert.GetCertData(dr.CODE);
                                break;
                            }
                    }
                    if (drCert == null) throw new Exception("Не завантажено сертифікати підписантів");
                }

                // When no mail receive certificate is returned, the registry lookup only chooses
                // between two messages: no encryption certificates loaded, or sending cancelled.
                // Both paths throw.
                CertSk certSk = ZvitClientInterface.Utils.GetMailer().GetMailRcvCertInfo(true, false);
                if (certSk == null)
                {
                    CertDS.CERTIFDataTable dt = cert.GetCertReestr(ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, null, true, CertAppointment.ENCRYPTION);
                    if (dt == null || dt.Count == 0) throw new Exception("Не завантажено сертифікати шифрування");
                    throw new Exception("Відправку скасовано");
                }
                OrgDS.ORGRow orgRow = org.GetOrgByCode(ZvitClientInterface.Client.Globals.CurrentFirm).ORG[0];
                // One recipient and one set of mail settings serve every card in the list.
                MailAddrBookDS.ADDRBOOKRow addrRow = FormSelAddr.ShowSelAddr(MailAddrType.AddrList, 0, false);
                if (addrRow == null) throw new Exception("Відправку скасовано");
                MailAddrBookDS.MAILSERVERSRow mailSettings = ZvitClientInterface.Utils.GetMailer().GetMailSettings();
                if (mailSettings == null) throw new Exception("Відсутні налаштування пошти");

                // For each card: open it, read its file name, send the receipt and close it. A
                // card that cannot be opened, or that has an empty C_DOC_FNAME, is logged and
                // skipped. An exception from SendDPI21502Kvt ends the loop, so the remaining cards
                // are not sent.
                foreach (long cardCode in cardCodes)
                {
                    var drf = ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, true);
                    if (drf == null)
                    {
                        Logger.LogError("SendKvtU", $"OpenDocument: {cardCode.ToString()}");
                        continue;
                    }
                    try
                    {
                        var inFileName = (drf.GetDocumentInstance() as VisualDocument).GetStringValue("C_DOC_FNAME");
                        if (string.IsNullOrEmpty(inFileName))
                        {
                            Logger.LogError("SendKvtU", $"C_DOC_FNAME: {cardCode.ToString()}");
                            continue;
                        }

                        // Replaces the character at index 2 of the incoming name with '1', so
                        // "AB0XYZ.XML" becomes "AB1XYZ.XML". A name shorter than three characters
                        // makes Remove throw ArgumentOutOfRangeException.
                        var outFileName = inFileName.Remove(2, 1).Insert(2, "1");

                        SendDPI21502Kvt(cardCode, drf.FCardData.CRTDATE, outFileName, inFileName, orgRow, orgKeyInfos, certSk, addrRow, mailSettings);
                        // Lets the UI process pending messages between cards during a long batch.
                        Application.DoEvents();
                    }
                    finally
                    {
                        // Also runs for the empty-name skip, because that continue sits inside the
                        // try. The open-failure skip happens before the try and closes nothing.
                        ZvitInterface.ObjHelper.GetReps.CloseDocument(cardCode);
                    }
                }
            }
            finally
            {
                EndCryptoTrans(null);
            }
        }

        /// <summary>
        /// Builds the receipt XML in memory, signs it with each selected key in turn, packs it into
        /// a mail block with the encryption certificate, emails it and records the sent bytes in
        /// the card journal. A signing error sends nothing and only logs the error code.
        /// </summary>
        private static void SendDPI21502Kvt(long cardCode, DateTime crtDate, string outFileName, string inFileName, OrgDS.ORGRow orgRow, CertSKeyInfo[] orgKeyInfos, CertSk certSkEncipher, MailAddrBookDS.ADDRBOOKRow addrRow, MailAddrBookDS.MAILSERVERSRow mailSettings)
        {
            var reps = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
            var headKeys = new List<string> { "C_DPI_NAME", "TIN_DPI", "DPI_REG" };

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.GetEncoding(1251);
            settings.Indent = true;

            byte[] bf;
            using (var stream = new MemoryStream())
            {
                // The writer uses Windows code page 1251, so the XML declaration written by
                // WriteStartDocument names that encoding.
                using (XmlTextWriter wr = new XmlTextWriter(stream, Encoding.GetEncoding(1251)))
                {
                    wr.Formatting = System.Xml.Formatting.Indented;

                    wr.WriteStartDocument();
                    wr.WriteStartElement("DECLAR");
                    // Declares the xsi prefix, which the schema location here and the xsi:nil
                    // attributes in the head both use.
                    wr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    wr.WriteAttributeString("xsi:noNamespaceSchemaLocation", "DPI21502.XSD");

                    wr.WriteStartElement("DECLARHEAD");

                    // These three head elements are always written empty and marked
                    // xsi:nil="true".
                    foreach (var key in headKeys)
                    {
                        wr.WriteStartElement(key);
                        wr.WriteAttributeString("xsi:nil", "true");
                        wr.WriteEndElement();
                    }
                    // Organisation name, code and BANKFINID come from the firm's row through
                    // SafeGetDBStr.
                    wr.WriteElementString("C_ORG_NAME", GovKvtFilter.SafeGetDBStr(orgRow, "NAME"));
                    wr.WriteElementString("TIN", GovKvtFilter.SafeGetDBStr(orgRow, "EDRPOU"));
                    wr.WriteElementString("C_FIN", GovKvtFilter.SafeGetDBStr(orgRow, "BANKFINID"));

                    wr.WriteEndElement();

                    wr.WriteStartElement("DECLARBODY");

                    wr.WriteElementString("C_DOC_FNAME", outFileName);
                    wr.WriteElementString("PROC_FILE_NAME", inFileName);
                    // The dates come from the incoming card's CRTDATE, not the current time. HHmm
                    // is 24-hour, so 14:05 becomes "1405".
                    wr.WriteElementString("C_DOC_CRTDATE", crtDate.ToString("yyMMdd"));
                    wr.WriteElementString("C_DOC_CRTTIME", crtDate.ToString("HHmm"));
                    // The error code and response text are fixed, so every receipt built here
                    // reports the accounts as accepted.
                    wr.WriteElementString("PROC_FILE_ERROR_CODE", "0000");
                    wr.WriteElementString("RESPONSE_TEXT", "Рахунки узято на облік");

                    wr.WriteEndElement();

                    wr.WriteEndElement();

                    wr.WriteEndDocument();
                }
                // ToArray is called after the writer's using block, once the writer has flushed;
                // MemoryStream.ToArray still works after the stream is closed.
                bf = stream.ToArray();
            }
            byte[] bfCrypt = null;
            int errCode = 0;
            // Each call gets the unsigned XML in bf and bfCrypt by reference. The loop stops at
            // the first nonzero error code, so later keys are not tried.
            for (int i = 0; i < orgKeyInfos.Length && errCode == 0; i++)
                errCode = ZvitInterface.UniCrypt.UniCryptWrapper.MakeSign(bf, ref bfCrypt, orgKeyInfos[i].SKeyBuffer, orgKeyInfos[i].CertSk.Token, orgKeyInfos[i].CertSk.Cert, orgKeyInfos[i].SKeyPwd,
                     ZvitClientInterface.Client.Globals.UseOCSP_TSP, ZvitClientInterface.Client.Globals.UserID, true, false, ZvitClientInterface.Client.Globals.InteropMode);
            // bf is replaced even on failure, but it is used only on the errCode == 0 path.
            bf = bfCrypt;

            if (errCode == 0)
            {
                var mh_kvt = new MailHeader(false, ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.UNI_PRG);
                var bud = addrRow.RCVEMAIL;
                // Cuts the recipient address at the first '#', so "a@b#x" becomes "a@b". A '#' at
                // index 0, or none at all, leaves the address unchanged.
                var ind = bud.IndexOf('#');
                if (ind > 0)
                    bud = bud.Remove(ind);
                mh_kvt.HdrKvtDocType = MailHeader.KvtDocType.DOC_AA_2_KVT;
                mh_kvt.Add(MailHeader.HeaderKeys.H_OUTFILENAME, outFileName);
                // Source and destination EDRPOU are both the current firm.
                mh_kvt.Add(MailHeader.HeaderKeys.H_SRCEDRPOU, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU);
                mh_kvt.Add(MailHeader.HeaderKeys.H_DSTEDRPOU, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU);
                mh_kvt.Add(MailHeader.HeaderKeys.H_FIRMNAME, ZvitClientInterface.Client.Globals.CurrentFirmName);
                mh_kvt.Add(MailHeader.HeaderKeys.H_SRCEMAIL, mailSettings.EMAIL);
                mh_kvt.Add(MailHeader.HeaderKeys.H_CERTSERIAL, addrRow.CERTSERIAL);
                mh_kvt.Add(MailHeader.HeaderKeys.H_DSTNAME, addrRow.RCVNAME);
                mh_kvt.Add(MailHeader.HeaderKeys.H_DSTEMAIL, bud);
                mh_kvt.Add(MailHeader.HeaderKeys.H_CRTDATE, DateTime.Now.ToShortDateString());
                // The enum ToString gives the member name if that value is defined in KvtDocType;
                // otherwise it gives the number in decimal.
                mh_kvt.Add(MailHeader.HeaderKeys.H_MSGTYPE, ((MailHeader.KvtDocType)0x0500).ToString());
                mh_kvt.Add(MailHeader.HeaderKeys.H_CLIENTTYPE, ZClientType.WIN);
                // The block gets the header, the signed XML and the mail certificate, key, token
                // and password taken from GetMailRcvCertInfo in SendKvtU.
                var block_kvt = MailMsgBlock.MakeBlock(ZvitClientInterface.Client.Globals.UserID, mh_kvt, bf, null, certSkEncipher.Cert, certSkEncipher.Sk, certSkEncipher.Token, certSkEncipher.Pwd, ZvitClientInterface.Client.Globals.ApplicationRSA, false, true);
                MELVILIAEnvironment.GetObject<IZMail>().SendEmail(new EmailSendOptions()
                {
                    IdOrg = ZvitClientInterface.Client.Globals.CurrentFirm,
                    Recipient = bud,
                    Attachments = new List<(String fName, Byte[] bfAttachment)>() { (outFileName, block_kvt) },
                    UserId = ZvitClientInterface.Client.Globals.UserID
                });
                // The journal payload is the header bytes followed by the signed data. For
                // example, a 200-byte header and 5000 signed bytes give a 5200-byte array, with
                // the data copied from offset 200. Array.Resize keeps the header at the start.
                var reps_kvt = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
                var bfOper_kvt = mh_kvt.GetBlock();
                var bl = bfOper_kvt.Length;
                Array.Resize(ref bfOper_kvt, bf.Length + bl);
                bf.CopyTo(bfOper_kvt, bl);
                reps_kvt.AddCardJournalOper(cardCode, outFileName, OperFileType.MAIL_KVT_REQUEST, DocSendStt.KVT_RCV_CONF, string.Empty, bfOper_kvt, 2, null, addrRow.CERTSERIAL, bud, ZvitClientInterface.Client.Globals.UserLogin);
            }
            else
                Logger.LogError("SendDPI21502Kvt", $"Return: {errCode}");
        }

        #region NAKL_ARCH
        /// <summary>
        /// Refreshes the control state, send status, journal and signatures only when the archive
        /// move reports success, and returns that same result.
        /// </summary>
        private bool MoveDocToArchive()
        {
            bool res = NaklManager.MoveToArchiveAction(new List<long>() { FDocData.FCardCode });
            if (res)
            {
                RefreshControlStateOperation();
                RefreshDocSendStt();
                RefreshCardJournalAndDocSign();
            }
            return res;
        }
        #endregion
        /// <summary>
        /// Flips the state panel's visibility and redraws the document so the layout follows the
        /// change.
        /// </summary>
        public void ToggleActionsPanel()
        {
            panelDocStateLabel.Visible = !panelDocStateLabel.Visible;
            RefreshDocument();
        }

        /// <summary>
        /// Відкриття форми похідного або батьківського запиту
        /// </summary>
        private void OpenQry()
        {
            // Does nothing unless this document is marked as a query parent or child and has a
            // nonzero linked id.
            if (this._isQryParentOrChild && idParentOrChild != 0)
            {
                IReps rep = MELVILIAEnvironment.GetObject<IReps>();
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    try
                    {
                        DocEditParams param = new EvreTix.Doc.GovQry.GovQryDocEditParams();
                        EvreTix.Doc.DocManager.OpenDocView(rep.OpenDocument(idParentOrChild, false), param, this._SubSystem, false, null, true);
                    }
                    catch (Exception ex)
                    {
                        // Rethrows the innermost exception, so a DocOperationException wrapped in
                        // another exception still reaches the message-box catch. Other base
                        // exceptions propagate, and the finally restores the cursor either way.
                        throw ex.GetBaseException();
                    }
                }
                catch (DocOperationException dx)
                {
                    MsgBox.Show(dx.Message, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Перевірка документа на прострочення
        /// </summary>
        private bool IsOverdueDoc()
        {
            // True only when a document is loaded and CheckOverdueForms returns false for its form
            // code. With no document the result is false.
            return Doc != null && !EvreTix.Doc.DocManager.CheckOverdueForms(new long[] { Doc.FormCode });
        }

        /// <summary>
        /// Обробка меню
        /// </summary>
        private void ultraToolbarsManager_ToolClick_1(object sender, ToolClickEventArgs e)
        {
        }

        /// <summary>
        /// For the listed person-based forms it sets person captions on add_rec and del_rec and
        /// leaves edit_rec as it was; every other form gets row captions on all three. The embedded
        /// form can then override the captions if it implements ICustomToolCaption.
        /// </summary>
        public void ChangeToolsCaption()
        {
            IMainWindow mwin = ZvitClientInterface.Client.Globals.MainWindow;
            mwin.SetMenuItemCaption("add", Resources.CreateDoc);
            if (Is1DFCharcode || IsMonthPers5 || IsMonthPers6 || IsMonthPers7 || IsMonthPers8 || IsMonthPers9 || IsMonthPers10 || IsContribution5 || IsContribution6 || IsContribution7 || IsContribution8 || IsContribution9 || IsEsv1DfDod1 || IsEsv1DfDod2 || IsEsv1DfDod3 || IsEsv1DfDod4 || IsEsv1DfDod5 || IsEsv1DfDod6 || IsAppendix8Tab1)
            {
                mwin.SetMenuItemCaption("add_rec", Resources.AddPerson);
                mwin.SetMenuItemCaption("del_rec", Resources.DelPerson);
            }
            else
            {
                mwin.SetMenuItemCaption("add_rec", Resources.AddRow);
                mwin.SetMenuItemCaption("edit_rec", Resources.EditRow);
                mwin.SetMenuItemCaption("del_rec", Resources.DelRow);
            }
            if (eForm is ICustomToolCaption)
                (eForm as ICustomToolCaption).ChangeToolsCaption();
        }
        /// <summary>
        /// Завантаження ліцензійної інформації щодо підсистем
        /// </summary>
        private void LoadLicSubSystems()
        {
            // licInfoLoaded is set even when the protection object is missing or the module is not
            // enabled, so the check runs once per control and is not retried.
            if (!licInfoLoaded)
            {
                IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
                if (protect != null)
                {
                    List<int> moduls = protect.GetEnabledModules(ZvitClientInterface.Client.Globals.CurrentFirm);
                    if (moduls != null && moduls.Contains(49153))
                    {
                        DateTime today = DateTime.Today;
                        if (ZvitClientInterface.Client.Globals.MainWindow.LicenseInfo != null && ZvitClientInterface.Client.Globals.MainWindow.LicenseInfo.Prices != null && !ZvitClientInterface.Client.Globals.DemoMode)
                        {
                            // The first price item numbered 9 or 29 decides the result: if it has
                            // not expired, isPayExists becomes true; either way the loop stops.
                            // Demo mode or missing license data skip this step and leave the flag
                            // as it was.
                            foreach (LicInfo.PriceItem item in ZvitClientInterface.Client.Globals.MainWindow.LicenseInfo.Prices) //is pay exists
                            {
                                if (item.Num == 9 || item.Num == 29)
                                {
                                    // An expiry equal to today still counts as valid, because only
                                    // a date earlier than today stops the loop.
                                    if (item.Expiry < today)
                                        break;
                                    isPayExists = true;
                                    break;
                                }
                            }
                        }
                        // These two checks run only when the module is enabled, and each can only
                        // clear isPayExists, never set it.
                        CheckGrpCode();
                        CheckCharcodesWithOutFill(this.Doc.FTmpl.FTmplData.CHARCODE);
                    }
                }
                licInfoLoaded = true;
            }
        }

        private void CheckCharcodesWithOutFill(string charCode)
        {
            // Any of these character codes forces isPayExists to false whatever the license says.
            string[] outCharCodes = new string[] { "J3001001", "F3001001", "J3001003", "F3001003", "J3001004", "F3001004", "J3001005", "F3001005" };
            if (Array.Exists(outCharCodes, element => element == charCode))
                isPayExists = false;
        }

        private void CheckGrpCode()
        {
            // Clears the flag when GRPCODE is null, when it is not a pay group, or when the form
            // is a year form. The null test comes first, so GRPCODE is never read when it is null.
            if (this.Doc.FTmpl.FTmplData.IsGRPCODENull() || !NaklFunction.IsPayGrpForm(this.Doc.FTmpl.FTmplData.GRPCODE) || Esv1DfFunctions.IsYrForm(this.Doc.FormCode))
                isPayExists = false;
        }

        public void RebuildReport()
        {
           // Nothing happens until the view exists.
           if(viewVisualDocument!=null)
            {
                RefreshStatusStamps();
                PrintingBase.SetDocInfoQR(ZvitClientInterface.Client.Globals.Ctx, this.Doc, viewVisualDocument.VisualDocument);
                viewVisualDocument.RebuildReport();
                // Highlighting is applied after RebuildReport so it acts on the rebuilt view, and
                // only when the edit parameters name a table to highlight.
                if(_EditParams != null && _EditParams.HightlightingTableName != null)
                {
                    CheckSetHightlightedRow(_EditParams.HightlightingTableLine, _EditParams.HightlightingTableName);
                }
            }
        }
    }
}
