/*
 * Imports a bundled signed template into the current firm's documents when it is not there yet.
 * The public entry points choose a file name, char code and GUID by document kind. The existence
 * check then finds that file in the application's help folder and starts a worker thread. The
 * worker parses the file, creates an RTF document, stores the serialized schema, updates the card,
 * adds a signature row and sets statuses. The caller either pumps UI messages behind a wait window
 * until the worker finishes, or returns at once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MELVILIA.Document.Setter;
using ZvitData;
using ZvitInterface;
using System.IO;
using ZvitInterface.RTFDoc;
using MELVILIA.Report;
using static ZvitData.RepDS;
using ICSharpCode.SharpZipLib.Zip;
using ZvitShared.MessageParsing;
using System.Data;
using MELVILIA.Config;
using ZvitClientInterface;
using EvreTix.RTFDoc;

namespace EvreTix.VALRERELDoc
{
    /// <summary>
    /// Carries the worker's inputs through Thread.Start, which accepts a single object argument.
    /// </summary>
    class VALRERELDogThParam
    {
        public string Path { get; set; }
        public string CharCode { get; set; }
        public string Guid { get; set; }
        public string OwnerEDRPOU { get; set; }
    }
    public class VALRERELDocHelper
    {
        #region Константи

        /// <summary>
        /// These char code and GUID pairs go both to the existence check and to the created
        /// document.
        /// </summary>
        readonly string UKRDOGCHARCODE = "16";
        readonly string UKRDOCGUID = "c5072e9c-84b8-4710-a483-7a22f56452bb";

        readonly string UKRREGULATIONCHARCODE = "Reg_16";
        readonly string UKRREGULATIONGUID = "32844204-3de9-40d1-a58b-5aacf628bf61";
        #endregion

        /// <summary>
        /// Makes sure the act template exists, passing a fixed owner EDRPOU that becomes the
        /// document's GlobalEdrpou.
        /// </summary>
        public void CheckExistsUSCDOGOrCreate()
        {            
            GetVALRERELTmplInfo(ACSKDocKind.Act, out string filename, out string charcode, out string guid);
            CheckExistsOrCreateVALRERELDoc(filename, charcode, guid, "311131113", true, false, ACSKDocKind.Act);
        }

        /// <summary>
        /// Does the same for the regulation with an empty owner, so GlobalEdrpou is never set.
        /// </summary>
        public void CheckCreateRegulation()
        {
            GetVALRERELTmplInfo(ACSKDocKind.Regulation, out string filename, out string charcode, out string guid);
            CheckExistsOrCreateVALRERELDoc(filename, charcode, guid, string.Empty, true, false, ACSKDocKind.Regulation);
        }

        private void GetVALRERELTmplInfo(ACSKDocKind kind, out string filename, out string charcode, out string guid)
        {
            // Act maps to char code "16" and file "e-doc_09_01_19.e-doc". Any other kind falls
            // through to the regulation values.
            if (kind == ACSKDocKind.Act)
            {
                charcode = UKRDOGCHARCODE;
                filename = "e-doc_09_01_19.e-doc";
                guid = UKRDOCGUID;
                return;
            }
            charcode = UKRREGULATIONCHARCODE;
            filename = "reglament_ukr_01_09_2020.rtf.p7s";
            guid = UKRREGULATIONGUID;            
        }

        public void CheckExistsOrCreateVALRERELDoc(string filename, string charcode, string guid, string owneredprou, bool waitForImport, bool isPDFformat, ACSKDocKind docKind)
        {
            // Nothing happens when a document with this char code and GUID already exists for the
            // current firm.
            if (!ObjHelper.GetReps.CheckExistsUSCDOG(charcode, Client.Globals.CurrentFirm, guid))
            {
                string fileName = string.Empty;
                string startup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help");
                List<string> helpFiles = new List<string>();
                // The candidates are the .e-doc and .p7s files in the help folder under the
                // application base directory. The first one whose name matches the requested file
                // name, ignoring case, is used.
                helpFiles.AddRange(Directory.GetFiles(startup, "*.e-doc"));
                helpFiles.AddRange(Directory.GetFiles(startup, "*.p7s"));
                if (helpFiles != null && helpFiles.Count > 0)
                {
                    foreach (var v in helpFiles)
                    {
                        if (string.Compare(filename, Path.GetFileName(v), true) == 0)
                        {
                            fileName = v;
                            break;
                        }
                    }
                }
                // If no matching file is found, the method returns silently and imports nothing.
                if (string.IsNullOrEmpty(fileName))
                {
                    return;
                }
                object wnd = null;
                try
                {
                    if (waitForImport)
                    {
                        wnd = Client.Globals.MainWindow.ShowWait("Зачекайте, виконується імпорт документів КНЕДП...");
                    }
                    VALRERELDogThParam param = new VALRERELDogThParam();
                    param.Path = fileName;
                    param.CharCode = charcode;
                    param.Guid = guid;
                    param.OwnerEDRPOU = owneredprou;
                    System.Threading.Thread thread = new System.Threading.Thread(CreateVALRERELDogTh);
                    // The worker runs under the uk-UA culture, so culture-sensitive formatting
                    // there does not follow the UI thread's culture.
                    thread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("uk-UA");
                    thread.Start(param);
                    if (waitForImport)
                    {
                        // Joining in 500 ms slices with DoEvents keeps the UI responsive while it
                        // waits. With waitForImport false, no wait window is shown and the thread
                        // keeps running after this method returns.
                        while (thread.Join(500) == false)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
                finally
                {
                    // Hiding the wait window in finally closes it even when creating or starting
                    // the thread throws.
                    if (wnd != null)
                    {
                        Client.Globals.MainWindow.HideWait(wnd);  
                    }
                }
            }

        }

        public static void CreateVALRERELDogTh(object param)
        {
            // Any exception in the import is logged here and not rethrown, so the caller never
            // sees a failure.
            try
            {
                VALRERELDogThParam valrerel = param as VALRERELDogThParam;
                byte[] data = File.ReadAllBytes(valrerel.Path);
                ZvitInterface.MessageParsingData.OpInfo opInfo;
                // ParseOpBlock takes the payload out of the signed file bytes. That payload is
                // read as ASCII and becomes the report schema.
                string schema = Encoding.ASCII.GetString(DocOpParser.ParseOpBlock(data, Client.Globals.InteropMode == PrgInteropMode.inEDO, out opInfo, true, false));

                RTFDocCrtParam prms = new RTFDocCrtParam();
                prms.IsUserTmpl = false;
                prms.CharCode = valrerel.CharCode;
                prms.IDOrg = Client.Globals.CurrentFirm;
                prms.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                prms.CrtUserId = Client.Globals.UserID;
                prms._RtfDocPart = RTFDocPart.rep_GovDogTemp;
                prms.GetGlobalTemplateWithListUpdate = true;
                // Guid and GlobalEdrpou are assigned only when non-empty, so the regulation import
                // keeps the default GlobalEdrpou.
                if (!string.IsNullOrEmpty(valrerel.Guid))
                {
                    prms.Guid = valrerel.Guid;
                }
                if (!string.IsNullOrEmpty(valrerel.OwnerEDRPOU))
                {
                    prms.GlobalEdrpou = valrerel.OwnerEDRPOU;
                }

                long documentid = ObjHelper.GetRTFs.CreateRTFDocument(prms, true);
                // A non-positive id means no document was created, and every later step is
                // skipped.
                if (documentid > 0)
                {
                    ZDocumentImplData z = ObjHelper.GetReps.OpenDocument(documentid, true);
                    z.FCtrlSum = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(z.GetDocumentInstance());
                    SetterVisualDocument.SetParam(z.GetDocumentInstance(), "rtfreport", new RTFReportShema(schema));

                    // The document is serialized without its data, encoded as ASCII and written to
                    // the card's DATA field. Only after that is the document saved and closed.
                    string full_data = (z.GetDocumentInstance() as MELVILIA.Document.RTFDocument).ToBinaryStringWithOutData();
                    byte[] bytes = Encoding.ASCII.GetBytes(full_data);
                    ObjHelper.GetRTFs.UpdateRDCARDField(z.FCardCode, "DATA", bytes);

                    ObjHelper.GetReps.Save(z, false);
                    ObjHelper.GetReps.CloseDocument(documentid);

                    // The template card is reloaded to set ROUTE, PSNDEDRPOU and IDORG. The
                    // signature and status rows are written only when that card row exists.
                    RTFTmplDS.RDCARDDataTable rdcardTable = ObjHelper.GetRTFs.GetRTFTemplate(documentid, true);
                    if (rdcardTable != null && rdcardTable.Rows.Count > 0)
                    {
                        rdcardTable[0].ROUTE = 1;
                        rdcardTable[0].PSNDEDRPOU = "36865753";
                        rdcardTable[0].IDORG = Client.Globals.CurrentFirm;
                        ObjHelper.GetRTFs.UpdateRTFRDCard(rdcardTable);

                        RepDS.DOCSIGNDataTable tabDOCSIGN = new RepDS.DOCSIGNDataTable();
                        // The signature row keeps the original file name and the bytes read from
                        // disk. It is tagged with the same STT value that is then saved as the
                        // document's state.
                        tabDOCSIGN.AddDOCSIGNRow(-1, documentid, (decimal)RepDS.STT.stt_UschCreateUCTBase, Path.GetFileName(valrerel.Path), data, 0, null, 0, 0, 0, null);
                        ObjHelper.GetReps.SaveDocSignRow(tabDOCSIGN);

                        ObjHelper.GetReps.SaveDocSTT(documentid, (int)RepDS.STT.stt_UschCreateUCTBase);
                        ObjHelper.GetReps.SaveDocStatus(documentid, 2);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Shows FormWindows2000 and returns true only on Windows NT 5.0. Any other OS returns
        /// false with no UI.
        /// </summary>
        public static bool IsWindows2000()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 0)
            {
                FormWindows2000.ShowForm();
                return true;
            }
            return false;
        }

    }
}
