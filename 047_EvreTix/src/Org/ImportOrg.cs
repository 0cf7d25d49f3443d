/*
 * Imports organisations from files the user picks. ImportOrgList shows a multi-select file dialog
 * and hands the chosen paths to ImportOrgListInternal. For each file, ImportOrgListInternal reads
 * the bytes, unpacks them when ZipPacker recognises LZMA content, and checks XML files for an old
 * or new organisation-import marker. It then passes the body to IReps.ImportOrg through an
 * ImportThreadParamsOrg object via ImportThreadOrg. Per-file results (created organisations with
 * their errors, skipped duplicates or failure text) build up in one StringBuilder, which is shown
 * as a protocol window once the wait indicator is hidden.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.UniCrypt;
using EvreTix.Doc;
using MELVILIA.Config;

namespace EvreTix.Org
{
    /// <summary>
    /// Carries the inputs and outputs of one repository import. ImportThreadOrg fills ImpItem and
    /// OperationException: on success the exception is null, and on failure ImpItem is null.
    /// </summary>
    internal class ImportThreadParamsOrg
    {
        public string FileName;
        public byte[] FileBody;
        public IReps RepsIntf;
        public Exception OperationException;
        public List<ZOrgImpItem> ImpItem;
        public List<string> ImportedOrgs;
    }

    internal class ImportOrg
    {

        /// <summary>
        /// Adds the value, appending spaces to the key until it is unique, so a second "abc" is
        /// stored as "abc " and a third as "abc  ". Does nothing when the dictionary is null.
        /// </summary>
        private static void AddItemToImpResDic(Dictionary<string, ZOrgImpItem> impResDic, string key, ZOrgImpItem value)
        {
            if (impResDic == null)
                return;

            while (impResDic.ContainsKey(key))
                key = key + (char)32;

            impResDic.Add(key, value);
        }

        public static void ImportOrgList(ImportKind kind)
        {
            OpenFileDialog aDlg = new OpenFileDialog();
            // Only ImportKind.Xml sets a filter; any other kind leaves the dialog unfiltered.
            switch (kind)
            {
                case ImportKind.Xml:
                    aDlg.Filter = EvreTix.Properties.Resources.ImpXmlFileFilter;
                    break;
            }
            string aPrevPath = string.Empty;

            aDlg.Multiselect = true;

            if (!string.IsNullOrEmpty(aPrevPath))
                aDlg.InitialDirectory = aPrevPath;

            // The dialog is disposed on both the cancel path and the OK path, after its FileNames
            // have been copied out.
            if (aDlg.ShowDialog() != DialogResult.OK)
            {
                aDlg.Dispose();
                return;
            }

            string[] aFileNames = null;
            aFileNames = aDlg.FileNames;
            aDlg.Dispose();

            if ((aFileNames == null) || (aFileNames.Length == 0))
                return;

            ImportOrgListInternal(aFileNames);
        }

        /// <summary>
        /// Imports every path in order and collects one protocol text for all of them. A failure in
        /// one file is normally recorded and the loop moves on, but access or IO exceptions end the
        /// whole loop.
        /// </summary>
        internal static void ImportOrgListInternal(string[] fileNames)
        {

            // The repository interface is resolved once from the environment provider and reused
            // for every file.
            IReps aRepsIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            StringBuilder aImportRes = new StringBuilder();
            string aFileName = string.Empty;
            Dictionary<string, ZOrgImpItem> aImpResDic = null;
            bool aIsOneFile = fileNames.Length == 1;

            object aWaitControl = null;
            // The wait message uses the singular or plural wording depending on whether one file
            // or several were passed.
            aWaitControl = Client.Globals.MainWindow.ShowWait(aIsOneFile ? GalsaRix.WaitOrgImport : GalsaRix.WaitOrgsImport);

            string aLastFileName = string.Empty;
            try
            {
                if (aWaitControl != null)
                    (aWaitControl as UserControl).Refresh();

                // aLastFileName is kept so the outer UnauthorizedAccessException and IOException
                // handlers can name the file being read when they fire. Files after that one are
                // not processed.
                foreach (string aLoadFileName in fileNames)
                {
                    string aFileFalsed = string.Empty;

                    aLastFileName = aLoadFileName;

                    // The extension is upper-cased before comparison, so ".xml" and ".Xml" both
                    // count as XML.
                    bool isXml = Path.GetExtension(aLoadFileName).ToUpper().Trim() == ".XML";

                    byte[] fileBody = null;

                    // The EDRPOU and DEPT keys start with null values and are passed to
                    // PreloadOrgDataList as the fields to pre-read.
                    Dictionary<string, string> getOrgDataDics = new Dictionary<string, string>();
                    getOrgDataDics.Add("EDRPOU", null);
                    getOrgDataDics.Add("DEPT", null);

                    bool aIsOld = false;
                    bool aIsNew = false;

                    using (FileStream fs = new FileStream(aLoadFileName, FileMode.Open, FileAccess.Read))
                    {
                        fileBody = new byte[fs.Length];
                        fs.Read(fileBody, 0, (int)fs.Length);

                        byte[] unpBody = null;

                        try
                        {
                            // When UnpackXmlLZMA returns true, the unpacked bytes replace the raw
                            // body; false keeps the raw bytes. An exception shows a message box
                            // and skips the file.
                            if (ZipPacker.UnpackXmlLZMA(fileBody, out unpBody))
                                fileBody = unpBody;
                        }
                        catch
                        {
                            MsgBox.Show(String.Format("Під час завантаження файла {0} виникла помилка!\r\n", aLoadFileName), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            fileBody = null;

                            aImportRes.Append(aFileFalsed);
                            AddItemToImpResDic(aImpResDic, aFileFalsed, null);
                            continue;
                        }

                        if (isXml)
                        {
                            //Провер. на формат файла, выборку реквизитов
                            try
                            {
                                // PreloadOrgDataList parses the body and reports through aIsOld
                                // and aIsNew which import marker it found.
                                ZvitInterface.ZOrgImpItem.PreloadOrgDataList(getOrgDataDics, fileBody, out aIsOld, out aIsNew);
                            }
                            catch (XmlException excpl)
                            {
                                if (fileBody != null)
                                {
                                    string[] aLines = Encoding.GetEncoding(1251).GetString(fileBody).Replace("\r", "").Split('\n');
                                    aFileFalsed += string.Format("Помилка синтаксичного аналізу XML: {0}\nРядок {1}, символ {2}: {3}\r\n", excpl.Message, excpl.LineNumber, excpl.LinePosition, aLines[excpl.LineNumber - 1]);
                                }
                                
                                fileBody = null;

                                aFileFalsed += "Невідомий формат файла!\n" + Path.GetFileName(aLoadFileName) + "\r\n\r\n";

                                aImportRes.Append(aFileFalsed);
                                AddItemToImpResDic(aImpResDic, aFileFalsed, null);
                                continue;
                            }

                            // A file with neither marker is rejected with a message and never
                            // reaches the repository.
                            if (!aIsOld && !aIsNew)
                            {
                                fileBody = null;

                                aFileFalsed += "Файл не містить ознаки імпорту установ!\n" + Path.GetFileName(aLoadFileName) + "\r\n\r\n";
                                
                                aImportRes.Append(aFileFalsed);

                                continue;
                            }
                        }
                    }

                    // Re-reads the file from disk whenever no body is held at this point.
                    if (fileBody == null)
                        fileBody = File.ReadAllBytes(aLoadFileName);

                    // The upper-cased file name is used both as the import argument and in every
                    // protocol message for this file.
                    aFileName = Path.GetFileName(aLoadFileName).ToUpper();

                    List<ZOrgImpItem> aImportedOrgs = null;
                    try
                    {
                        List<string> aImportedOrgsList = new List<string>();

                        ImportThreadParamsOrg aParam = new ImportThreadParamsOrg
                        {
                            FileName = aFileName,
                            FileBody = fileBody,
                            RepsIntf = aRepsIntf,
                            ImportedOrgs = aImportedOrgsList
                        };

                        // Runs synchronously on the calling thread. Repository errors come back in
                        // OperationException instead of being thrown.
                        ImportThreadOrg(aParam);

                        aImportedOrgs = aParam.ImpItem;

                        if ((aParam.OperationException != null) && (aWaitControl != null))
                            Client.Globals.MainWindow.HideWait(aWaitControl);

                        // GetBaseException reports the innermost exception's message rather than a
                        // wrapper's.
                        if (aParam.OperationException != null)
                            aFileFalsed += string.Format(GalsaRix.ImportErrorMess, aFileName) + "\r\n" + aParam.OperationException.GetBaseException().Message;
                    }
                    catch (Exception excp)
                    {
                        aFileFalsed += string.Format(GalsaRix.ImportErrorMess, aFileName) + "\r\n" + excp.GetBaseException().Message;
                    }
                    fileBody = null;

                    // A null result means the import failed, so only the error text and a blank
                    // line are added before the next file.
                    if (aImportedOrgs == null)
                    {
                        aImportRes.Append(aFileFalsed + "\r\n\r\n");
                        continue;
                    }

                    string aResMess = string.Empty;

                    aResMess += string.Format(GalsaRix.ImportMess1, aFileName) + "\r\n";

                    if (aImportedOrgs.Count == 0)
                        aResMess += string.Format(GalsaRix.ImportMess11, aFileName) + "\r\n";

                    // Two passes group the protocol: created organisations with their error lists
                    // first, then those skipped because they already exist.
                    foreach (ZOrgImpItem aImportedItem in aImportedOrgs)
                    {
                        if (!aImportedItem.pImpOrgAlreadyExist)
                        {
                            aResMess += "Установу " + aImportedItem.pImpFilesOrgEDRPOU + " [" + aImportedItem.pImpFilesOrgDept + "] " + aImportedItem.pImpFilesOrgName + " успішно створено." + "\r\n";

                            if (aImportedItem.ErrorList.Count > 0)
                            {
                                foreach (string err in aImportedItem.ErrorList)
                                {
                                    aResMess += err.ToString() + "\r\n";
                                }
                            }
                        }
                    }

                    aResMess += "\r\n";

                    foreach (ZOrgImpItem aImportedItem in aImportedOrgs)
                    {
                        if (aImportedItem.pImpOrgAlreadyExist)
                        {
                            aResMess += "Імпорт установи " + aImportedItem.pImpFilesOrgEDRPOU + " [" + aImportedItem.pImpFilesOrgDept + "] " + aImportedItem.pImpFilesOrgName + " скасовано, дана організація вже присутня в програмі." + "\r\n";
                        }
                    }

                    aFileFalsed = aResMess;

                    aImportRes.Append(aFileFalsed);
                }
            }
            catch (UnauthorizedAccessException)
            {
                aImportRes.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(aLastFileName).ToUpper()));
                aImportRes.AppendLine(GalsaRix.FileAccessDenied);
            }
            catch (IOException)
            {
                aImportRes.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(aLastFileName).ToUpper()));
                aImportRes.AppendLine(GalsaRix.FileUsedAnotherPrc);
            }
            finally
            {
                if (aWaitControl != null)
                    Client.Globals.MainWindow.HideWait(aWaitControl);
            }

            // The protocol window receives the current year, the text, the caption and a name
            // stamped with the current time. The time uses a hyphen rather than a colon between
            // hours and minutes.
            if (!string.IsNullOrEmpty(aImportRes.ToString()))
                FormTextPrm.CallFormTextPrm(DateTime.Now.Year, aImportRes.ToString(), DocEdit.ImportProtoCaption, string.Format("ImportProtocol[{0}]", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));

            return;
        }

        /// <summary>
        /// The argument is cast with as, so anything other than an ImportThreadParamsOrg leaves
        /// aParams null. Any exception from ImportOrg is caught and stored, so the caller must
        /// check OperationException after the call.
        /// </summary>
        private static void ImportThreadOrg(object p)
        {
            ImportThreadParamsOrg aParams = p as ImportThreadParamsOrg;
            try
            {
                aParams.ImpItem = aParams.RepsIntf.ImportOrg(aParams.FileName, aParams.FileBody,
                    Client.Globals.UserID,
                    aParams.ImportedOrgs);
                aParams.OperationException = null;
            }
            catch (Exception e)
            {
                aParams.OperationException = e;
                aParams.ImpItem = null;
            }
        }

    }
}
