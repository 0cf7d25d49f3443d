/*
 * Writes the current document and its appendixes to PDF files on disk, optionally with a
 * plain-text receipt appended. The instance PrintToPDF runs the whole flow: an optional license
 * check, an optional folder prompt, a unique file name built from the document name, a journal
 * entry, then the static ExportToPDF for the PDF bytes, which are written to the export folder or
 * to a new subfolder. The document is held in a static field, so the document passed to the most
 * recent constructor is the one exported by every instance. ExportToPDF(long) works separately: it
 * opens a document by card code, picks a rendering path by template type and closes the document
 * in a finally block.
 */
using MELVILIA.Config;
using DevExpress.Pdf;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using UserConfig = ZvitClientInterface.UserConfig;
namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    using Utils = ZvitClientInterface.Utils;
    class DevExpressControlAdapter
    {
        /// <summary>
        /// Static, so each new adapter replaces the document seen by all instances, by DocImplData
        /// and by the parameterless ExportToPDF.
        /// </summary>
        protected static ZDocumentImplData _DocImplData;


        public DevExpressControlAdapter(ZDocumentImplData docReport)
        {
            _DocImplData = docReport;
        }

        public static ZDocumentImplData DocImplData
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _DocImplData; }
        }

        #region VisualStudio.4963.ReSharper.6.0.106.1

        #region Properties

        /// <summary>
        /// Target folder for PrintToPDF. The folder dialog writes the chosen folder back here, so
        /// the next call on the same instance starts from it. While null, no output file name is
        /// built.
        /// </summary>
        public String ExportPath
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get;
            [System.Diagnostics.DebuggerNonUserCode]
            set;
        }

        /// <summary>
        /// When true, PrintToPDF skips the folder dialog even if CheckPDFPrint is set and uses
        /// ExportPath as it stands.
        /// </summary>
        public Boolean IsBackground
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get;
            [System.Diagnostics.DebuggerNonUserCode]
            set;
        }

        /// <summary>
        /// Признак того что печать выполняется путем экспорта в pdf
        /// </summary>
        public Boolean CheckPDFPrint
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get;
            [System.Diagnostics.DebuggerNonUserCode]
            set;
        }

        #endregion

        #region Methods

        public static List<ZvitShared.Mechanics.PDFExport.TransferPDFFile> ExportToPDF()
        {
            // The setting key is per firm: a firm whose string form is 12 reads
            // FormPrintToPDFWithBarcode12. The value is passed to the exporter unchanged.
            var uIConfigValue = UserConfig.GetConfig("FormPrintToPDFWithBarcode" + Client.Globals.CurrentFirm.ToString());
            // Exports the shared document and its appendixes, using the current firm, signer and
            // context. The result has one TransferPDFFile per output file, each with its bytes and
            // file name.
            return PDFExport.ExportWithAppendixesToPDF(_DocImplData.FCardCode, Client.Globals.CurrentFirm, false, false, Client.Globals.FillSigner, _DocImplData, Client.Globals.Ctx, uIConfigValue);
        }

        public static List<ZvitShared.Mechanics.PDFExport.TransferPDFFile> ExportToPDF(long cardCode)
        {
            // Opens a separate document for the given card, independent of the static field. The
            // finally block closes it whichever branch runs.
            var docImplData = ObjHelper.GetReps.OpenDocument(cardCode, false);
            var uIConfigValue = UserConfig.GetConfig("FormPrintToPDFWithBarcode" + Client.Globals.CurrentFirm.ToString());
            List<ZvitShared.Mechanics.PDFExport.TransferPDFFile> ret = new List<ZvitShared.Mechanics.PDFExport.TransferPDFFile>();
            try
            {
                // The switch matches on the exact runtime class name. Any other template type,
                // including a class derived from one of these, reaches the default branch, which
                // logs and returns the empty list.
                switch (docImplData.FTmpl.GetType().Name)
                {
                    case "ZRTFTemplateImplData":
                        ret = PDFExport.ExportWithAppendixesToPDF(cardCode, Client.Globals.CurrentFirm, false, false, Client.Globals.FillSigner, docImplData, Client.Globals.Ctx, uIConfigValue);
                        break;
                    case "ZTemplateImplData":
                        // Non-RTF templates are rendered through an editor control, so the work is
                        // passed to the main thread. An exception inside is logged, and no file is
                        // added to ret.
                        Utils.RunInMainThread(() =>
                        {
                            try
                            {

                                UCDocEdit2 docEdit = new UCDocEdit2(docImplData); ;
                                ObjHelper.GetNakl.GetMainTableDataList(new List<long>() { cardCode });
                                ZvitShared.Mechanics.PDFExport.TransferPDFFile file = new ZvitShared.Mechanics.PDFExport.TransferPDFFile();
                                // ConvertToPDF returns the PDF bytes and fills the file name
                                // through the out field of the same TransferPDFFile.
                                file.Data = docEdit.ConvertToPDF(out file.FileName);
                                ret.Add(file);
                            }
                            catch (Exception e)
                            {
                                Logger.LogError("ExportToPDF", e.Message);
                            }
                        });
                        break;
                    default:
                        Logger.LogInfo("ExportToPDF", "unexpected document format");
                        break;
                }
            }
            finally
            {
                // The document is closed even when rendering throws, so the card is never left
                // open by this method.
                ObjHelper.GetReps.CloseDocument(cardCode);
            }
            return ret;
        }

        /// <summary>
        /// Foreground entry point. If neither the document nor the receipt is requested, it returns
        /// false without exporting. Otherwise printKvt becomes exportWithKvt, and the produced file
        /// name is discarded.
        /// </summary>
        public Boolean PrintToPDF(bool withAttach = true, bool printDoc = true, bool printKvt = false, string kvtText = "")
        {
            string path_for_print = null;
            bool result = (printDoc || printKvt) ? PrintToPDF(false, out path_for_print, printKvt, withAttach, kvtText, printDoc) : false;
            if (result == false)
            {
                path_for_print = null;
            }
            return result;
        }

        /// <summary>
        /// Записывает данные в PDF формат
        /// </summary>
        /// <param name="fromBackground">
        /// Условие Истина - экспорт выполняется вызовом из фонового патока
        /// </param>
        /// <param name="fileName">
        /// out string
        /// имя файла с отчетом, null если путь экспорта не задан
        /// </param>
        /// <returns>
        /// Истина если операция прошла успешно
        /// </returns>
        public Boolean PrintToPDF(Boolean fromBackground, out String fileName, bool exportWithKvt, bool withAttach, string kvtText, bool printDoc)
        {
            // fileName stays null unless ExportPath is set. It is used later as the base for the
            // receipt and subfolder names and in access-error messages.
            fileName = null;
            Boolean ret = true;
            var protect = MELVILIAEnvironment.GetObject<IProtect>();
            var tmpl = _DocImplData.FTmpl as ZRTFTemplateImplData;
            // Requires the template to be a ZRTFTemplateImplData, because tmpl is used without a
            // null check. The key check runs only when ROUTE in the first card row equals 2. If
            // the check fails and demo mode does not allow printing, a message is shown only for
            // foreground calls, and false is returned before the try block.
            if (tmpl.TmplDS.RDCARD[0].ROUTE == 2)
            {
                KeyChkResult res = protect.CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
                if (res != KeyChkResult.Ok && !RTFDocMain.CanProcInDemoMode(DocImplData, DemoExecAction.Print))
                {
                    if (!fromBackground)
                        MsgBox.Show(res == KeyChkResult.CMPL_INVALID ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage()
                                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // The finally block shows a message only when ret is false at exit. That happens when
            // the subfolder is missing after creation, or when DirectoryNotFoundException or
            // PathTooLongException occurs while writing. The early return-false paths leave ret
            // unchanged.
            try
            {
                // The folder prompt appears only for PDF-print mode in the foreground. Cancelling
                // returns false while ret is still true, so no path message follows.
                if (CheckPDFPrint && !IsBackground)
                {
                    using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                    {
                        if (!String.IsNullOrEmpty(ExportPath))
                            dialog.SelectedPath = ExportPath;

                        dialog.ShowNewFolderButton = true;

                        if (dialog.ShowDialog() != DialogResult.OK)
                            return false;

                        ExportPath = dialog.SelectedPath;
                    }
                }

                String exportPath = ExportPath;
                Int32 i = 1;
                Boolean flag = true;
                if (exportPath != null)
                {
                    // Invalid file-name characters are removed one by one. After a removal, j--
                    // re-checks the same index, so runs are handled too: "Act//1" becomes "Act1".
                    var docName = RTFDocMain.GetDocName(_DocImplData);
                    foreach (var c in Path.GetInvalidFileNameChars())
                    {
                        for (int j = 0; j < docName.Length; j++)
                        {
                            if (docName[j] == c)
                            {
                                docName = docName.Remove(j, 1);
                                j--;
                            }
                        }
                    }
                    // Picks the first free name, with i starting at 1 so the first candidate has
                    // no suffix. Example: if Report.pdf exists and Report (2).pdf does not,
                    // fileName becomes <folder>\Report (2).pdf.
                    while (flag)
                    {
                        fileName = docName;
                        if (i > 1)
                            fileName = fileName + String.Format(" ({0})", i);
                        fileName += ".pdf";
                        fileName = Path.Combine(exportPath, fileName);
                        flag = File.Exists(fileName);
                        ++i;

                    }
                }

                try
                {
                    // The journal text combines the period name, the template code and the
                    // document name. It is recorded before any file is produced.
                    var _Quest = PeriodInfo.GetPeriodAnsiName(_DocImplData.FCardData.PERDATE, (EPeriodType)_DocImplData.FCardData.PERTYPE, true) + " "
                        + tmpl.CharCode + " " + _DocImplData.FDocumentName;
                    ObjHelper.GetJournalEvents.CurrentEvent(LogEnum.PrintRep, _Quest, Client.Globals.UserID, Environment.MachineName, Client.Globals.CurrentFirm, _DocImplData.FCardCode);

                    List<PDFExport.TransferPDFFile> filesToSave = new List<PDFExport.TransferPDFFile>();
                    // When printDoc is false, the list stays empty. After the receipt step the
                    // method then ends through the empty-list branch with true.
                    if (printDoc)
                        filesToSave = ExportToPDF();

                    // The export folder is created if missing, because file writes and
                    // CreateSubdirectory below need it to exist.
                    DirectoryInfo fileDir = new DirectoryInfo(exportPath);
                    if (!fileDir.Exists)
                        fileDir.Create();

                    // Base name of the unique file: <folder>\Report (2).pdf gives "Report (2)". It
                    // names the receipt-only file and the subfolder for multi-file output.
                    var kvtFileName = Path.GetFileNameWithoutExtension(fileName);
                    byte[] kvtBytes = null;

                    // The receipt page is rendered from plain text as PDF/A-2b in memory.
                    if (exportWithKvt && !String.IsNullOrEmpty(kvtText))
                    {

                        using (var documentServerActual = new RichEditDocumentServer())
                        {

                            var PdfExporesOpt = new PdfExportOptions();
                            PdfExporesOpt.PdfACompatibility = PdfACompatibility.PdfA2b;
                            documentServerActual.CreateNewDocument();
                            documentServerActual.Text = kvtText;
                            using (var stream = new MemoryStream())
                            {

                                documentServerActual.ExportToPdf(stream, PdfExporesOpt);
                                kvtBytes = stream.ToArray();
                            }


                        }
                        // Receipt-only output happens when the document itself is not printed. The
                        // bytes rendered above go to <base>_kvt.pdf in the export folder, for
                        // example Report_kvt.pdf. When printDoc is true, the receipt is appended
                        // to each exported file instead.
                        if (!printDoc && kvtBytes != null)
                        {
                            i = 1;
                            flag = false;
                            String attfName = kvtFileName + "_kvt.pdf";

                            while (flag)
                            {
                                attfName = kvtFileName;
                                if (i > 1)
                                    attfName = attfName + String.Format("_kvt({0}).pdf", i);
                                attfName = Path.Combine(exportPath, attfName);
                                flag = File.Exists(attfName);
                                ++i;

                            }

                            File.WriteAllBytes(Path.Combine(exportPath, attfName), kvtBytes);
                        }
                    }

                    //Удаление запрещенных символов из имени файла
                    var invalidFileNameChars = Path.GetInvalidFileNameChars();
                    foreach (var c in invalidFileNameChars)
                    {
                        for (int j = 0; j < kvtFileName.Length; j++)
                        {
                            if (kvtFileName[j] == c)
                            {
                                kvtFileName = kvtFileName.Remove(j, 1);
                                j--;
                            }
                        }
                    }
                    // An empty list (document not requested, or the exporter returned nothing)
                    // ends the method with true and writes nothing more.
                    if (filesToSave.Count() > 0)
                    {
                        try
                        {
                            // With several files and attachments requested, output goes into a new
                            // subfolder named after the base name. If "Report" already exists,
                            // "Report (1)", "Report (2)" and so on are tried. ret becomes true
                            // only if the folder exists after creation, and exportPath is
                            // redirected into it.
                            if (filesToSave.Count > 1 & withAttach)
                            {
                                ret = false;
                                String subDir = kvtFileName;
                                if (Directory.Exists(Path.Combine(exportPath, subDir)))
                                {
                                    int i1 = 1;
                                    while (Directory.Exists(String.Format("{0} ({1})", Path.Combine(exportPath, subDir), i1)))
                                    { i1++; }
                                    subDir = String.Format("{0} ({1})", kvtFileName, i1);
                                }
                                fileDir.CreateSubdirectory(subDir);
                                if (Directory.Exists(Path.Combine(exportPath, subDir)))
                                {
                                    ret = true;
                                }
                                var dirs = fileDir.GetDirectories();
                                exportPath = Path.Combine(exportPath, subDir);
                            }
                            List<String> names = new List<String>();

                            foreach (var it in filesToSave)
                            {
                                try
                                {

                                    // Without attachments, only the file flagged as the body is
                                    // written.
                                    if (!withAttach && !it.IsBody)
                                        continue;
                                    // The receipt is appended after the pages of every written
                                    // file. The file is loaded into a PDF processor, the receipt
                                    // is rendered again to a temporary file, appended and deleted,
                                    // and the merged bytes replace it.Data.
                                    if (exportWithKvt && !String.IsNullOrEmpty(kvtText))
                                    {
                                        using (var iDataStream = new MemoryStream(it.Data))
                                        using (var oDataStream = new MemoryStream())
                                        using (var processor = new PdfDocumentProcessor())
                                        {
                                            processor.LoadDocument(iDataStream);

                                            using (var documentServerActual = new RichEditDocumentServer())
                                            {

                                                var PdfExporesOpt = new PdfExportOptions();
                                                PdfExporesOpt.PdfACompatibility = PdfACompatibility.PdfA2b;
                                                documentServerActual.CreateNewDocument();
                                                documentServerActual.Text = kvtText;
                                                string pathToKvtFile = Path.GetTempFileName();
                                                using (FileStream fs = new FileStream(pathToKvtFile, FileMode.Create))

                                                    documentServerActual.ExportToPdf(fs, PdfExporesOpt);
                                                processor.AppendDocument(new MemoryStream(File.ReadAllBytes(pathToKvtFile)));
                                                File.Delete(pathToKvtFile);
                                            }


                                            processor.SaveDocument(oDataStream);
                                            it.Data = oDataStream.ToArray();
                                        }
                                    }
                                    // Удаление запрещенных символов из имени файла
                                    String path, name, fullName;
                                    char[] invalidChars;

                                    path = exportPath;
                                    name = it.FileName;
                                    invalidChars = Path.GetInvalidFileNameChars();
                                    foreach (var c in invalidChars)
                                    {
                                        for (int j = 0; j < name.Length; j++)
                                        {
                                            if (name[j] == c)
                                            {
                                                name = name.Remove(j, 1);
                                                j--;
                                            }
                                        }
                                    }
                                    // Keeps folder plus name within 259 characters by cutting the
                                    // name and re-adding ".pdf". Example: a 200-character folder
                                    // and a 70-character name give 270, so the name becomes its
                                    // first 53 characters plus ".pdf".
                                    if (path.Length + name.Length > 259)
                                    {
                                        name = name.Substring(0, 253 - path.Length) + ".pdf";
                                    }
                                    fullName = Path.Combine(path, name);
                                    // Переименование файла, если возникает конфликт имен
                                    if (File.Exists(Path.Combine(path, name)))
                                    {
                                        // On a name clash, numbering starts at 1: if Act.pdf
                                        // exists, Act (1).pdf is tried, then Act (2).pdf, until a
                                        // free name is found.
                                        String newName = Path.GetFileNameWithoutExtension(name);
                                        String newPath = Path.Combine(path, newName);
                                        String extension = Path.GetExtension(name);
                                        int i1 = 1;

                                        String fplName = Path.Combine(path, name);
                                        do
                                        {
                                            fplName = String.Format("{0} ({1}){2}", newPath, i1, extension);
                                            ++i1;
                                        }
                                        while (File.Exists(fplName));

                                        fullName = fplName;
                                    }
                                    // The written bytes include the appended receipt when one was
                                    // requested.
                                    File.WriteAllBytes(fullName, it.Data);
                                }
                                catch (UnauthorizedAccessException)
                                {
                                    // The message names the main output file, not this entry. The
                                    // method returns false at once, and files already written stay
                                    // on disk.
                                    MsgBox.Show(String.Format(ZvitInterface.Doc.DocEdit.SaveFileErrorMsg, fileName, GalsaRix.FileAccessDenied),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                names.Add(it.FileName);
                            }
                        }
                        catch (DirectoryNotFoundException) { ret = false; }
                        catch (PathTooLongException) { ret = false; }
                    }
                    else { return true; }

                }
                catch (UnauthorizedAccessException)
                {
                    // Covers access errors outside the per-file loop, such as creating the export
                    // folder or writing the receipt-only file.
                    MsgBox.Show(String.Format(ZvitInterface.Doc.DocEdit.SaveFileErrorMsg, fileName, GalsaRix.FileAccessDenied),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            finally { if (ret == false) MsgBox.Show("Обраний шлях занадто довгий. Оберіть інший"); }

            return ret;
        }
        #endregion

        #endregion
    }
}
