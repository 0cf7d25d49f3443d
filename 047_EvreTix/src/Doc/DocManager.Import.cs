/*
 * Lets the user pick files to import as documents and checks NBU2GNAU file names against the
 * counts that an IReps object reports. ImportDocumentList works out a dialog filter and a wildcard
 * pattern list from the import kind, gets the file names from an open-file dialog, and passes them
 * to ImportDocumentListInternal with duplicates set to replace. CheckCopyForNBU2GNAU and
 * CheckNBU2GNAU both map the second character of an NBU2GNAU file name to a report code. Both then
 * look up how many times that name is already counted under that code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Doc
{
    public static partial class DocManager
    {

        /// <summary>
        /// Does nothing further when the dialog is cancelled or no file ends up selected; otherwise
        /// the possibly remapped kind goes on with the chosen names.
        /// </summary>
        public static void ImportDocumentList(bool checkForBlockedRnn, bool fakeRNN, ImportKind kind, DocMoveType moveType, OnImportSuccessCallback successCallback, 
            bool notreal, ProgressParamClient progressParamClient)
        {
            // filter feeds the dialog, while fltr is a semicolon-separated wildcard list used only
            // by the directory scan; a kind not listed in the switch leaves filter null and fltr
            // empty.
            string filter = null;
            string fltr = string.Empty;
            // Under TELDANEXArm the combined kind drops .zdi, so both the dialog filter and the kind
            // passed on become XmlPckZvb.
            if (kind == ImportKind.XmlPckZvbZdi && ZvitClientInterface.Client.Globals.TELDANEXArm)
                kind = ImportKind.XmlPckZvb;
            switch (kind)
            { 
                case ImportKind.All:
                    filter = Properties.Resources.ImpFileFilter;
                    fltr = "*.xml;*.pfz;*.pck;*.zvb;*.zdi;@*.*";
                    break;
                case ImportKind.NBU2GNAU:
                    filter = Properties.Resources.ImpNBU2GNAUFileFilter;
                    fltr = "@*.*";
                    break;
                case ImportKind.PckZvb:
                    filter = Properties.Resources.ImpPckZvbFileFilter;
                    fltr = "*.pck;*.zvb";
                    break;
                case ImportKind.Xml:
                    filter = Properties.Resources.ImpXmlFileFilter;
                    fltr = "*.xml;*.pfz";
                    break;
                case ImportKind.VATReturn:
                    filter = Properties.Resources.ImpVATReturnFileFilter;
                    fltr = "Z21*.DBF";
                    break;
                case ImportKind.FDMU:
                    filter = Properties.Resources.ImpFDMUFileFilter;
                    fltr = "*.PST";
                    break;
                case ImportKind.XmlPckZvb:
                    filter = Properties.Resources.ImpXmlPckZvbFileFilter;
                    fltr = "*.xml;*.pfz;*.pck;*.zvb";
                    break;
                case ImportKind.XmlPckZvbZdi:
                    filter = Properties.Resources.ImpXmlPckZvbZdiFileFilter;
                    fltr = "*.xml;*.pfz;*.pck;*.zvb;*.zdi";
                    break;
                case ImportKind.ZDI:
                    filter = Properties.Resources.ImpZDIFileFilter;
                    fltr = "*.zdi;";
                    break;
                case ImportKind.WayBill:
                    // the waybills come as XML documents
                    filter = Properties.Resources.ImpXmlFileFilter;
                    fltr = "*.xml;*.pfz";
                    break;
            }
            // With byScriptTELDANEX false, only the dialog branch runs and the directory scan below is
            // never reached.
            bool byScriptTELDANEX = false;
            string impDirName = string.Empty;
            string[] fileNames = null;
            if (!byScriptTELDANEX)
            {
                // The dialog is created and shown through RunInMainThread, and fileNames is
                // assigned inside the lambda and read after the call returns.
                ZvitClientInterface.Utils.RunInMainThread(() => 
                {
                    using (OpenFileDialog ofd = new OpenFileDialog())
                    {
                        ofd.Filter = filter;
                        ofd.Multiselect = true;
                        if (!string.IsNullOrEmpty(impDirName))
                        {
                            ofd.InitialDirectory = impDirName;
                        }
                        // On cancel the lambda returns early, so fileNames stays null and the
                        // check below ends the import.
                        if (ofd.ShowDialog() != DialogResult.OK)
                            return;
                        fileNames = ofd.FileNames;
                    }
                });
            }
            if (!byScriptTELDANEX && fileNames == null)
                return;
            if (byScriptTELDANEX)
            {
                if (!string.IsNullOrEmpty(impDirName) && Directory.Exists(impDirName))
                {
                    // RemoveEmptyEntries drops the empty piece left by a trailing semicolon, so
                    // "*.zdi;" yields the single pattern "*.zdi".
                    string[] parts = fltr.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    var r = new List<string>();
                    foreach (var part in parts)
                    {
                        // Only the top level of the folder is searched, one pattern at a time.
                        string[] fls = Directory.GetFiles(impDirName, part, SearchOption.TopDirectoryOnly);
                        foreach (var fl in fls)
                        {
                            // A file matching more than one pattern is added once, and the order
                            // of first match is kept.
                            if (!r.Contains(fl))
                                r.Add(fl);
                        }
                    }
                    fileNames = r.ToArray();
                }
            }
            // This also covers a scan that found no files or a folder that does not exist.
            if (fileNames == null || fileNames.Length == 0)
                return;
            // Duplicates are always handled with TypeImpDup.replace from this entry point.
            ImportDocumentListInternal(checkForBlockedRnn, fakeRNN, kind, moveType, fileNames, successCallback, notreal, TypeImpDup.replace, 
                progressParamClient);
        }

        /// <summary>
        /// Returns a comma-separated list of the short names whose count is not zero, or an empty
        /// string if there are none. For example, two such files "A" and "B" give "A, B".
        /// </summary>
        internal static string CheckCopyForNBU2GNAU(string[] fileNames)
        {
            StringBuilder sb = new StringBuilder();
            // The IReps object is resolved once from the current environment's provider and reused
            // for every file.
            IReps reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            foreach (string fileName in fileNames)
            {
                if (ZDocImpItem.IsNBU2GNAUFileName(fileName) || ZDocImpItem.IsNBU2GNAUXmlFileName(fileName))
                {
                    string filePartName = System.IO.Path.GetFileName(fileName);
                    string reportCode = string.Empty;
                    // The second character of the short name picks the report code; here only F,
                    // P, K, R and D map to a code, so other letters skip the lookup.
                    switch (filePartName[1])
                    {
                        case 'F':
                            reportCode = "DPI20101";
                            break;
                        case 'P':
                            reportCode = "DPI20201";
                            break;
                        case 'K':
                            reportCode = "DPI20301";
                            break;
                        case 'R':
                            reportCode = "DPI20401";
                            break;
                        case 'D':
                            reportCode = "DPI20501";
                            break;
                    }
                    if (reportCode != string.Empty)
                    {
                        int i = reps.GetNBU2GNAUFileNameCount(reportCode, filePartName);
                        if (i != 0)
                        { 
                            // The first name is appended bare and each later one gets a ", "
                            // prefix.
                            if (sb.ToString() == string.Empty)
                                sb.Append(filePartName);
                            else
                                sb.Append(($", {filePartName}"));
                        }
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns false only for an NBU2GNAU name whose count for its report code is not zero.
        /// Names that are not NBU2GNAU, or whose letter maps to no code, return true.
        /// </summary>
        internal static bool CheckNBU2GNAU(string fileName)
        {
            if (ZDocImpItem.IsNBU2GNAUFileName(fileName) || ZDocImpItem.IsNBU2GNAUXmlFileName(fileName))
            {
                string filePartName = System.IO.Path.GetFileName(fileName);
                string reportCode = string.Empty;
                // Unlike CheckCopyForNBU2GNAU, this mapping also covers H (DPI20702) and M
                // (DPI21702).
                switch (filePartName[1])
                {
                    case 'F':
                        reportCode = "DPI20101";
                        break;
                    case 'P':
                        reportCode = "DPI20201";
                        break;
                    case 'K':
                        reportCode = "DPI20301";
                        break;
                    case 'R':
                        reportCode = "DPI20401";
                        break;
                    case 'D':
                        reportCode = "DPI20501";
                        break;
                    case 'H':
                        reportCode = "DPI20702";
                        break;
                    case 'M':
                        reportCode = "DPI21702";
                        break;
                }
                if (reportCode != string.Empty)
                {
                    // The count comes from ObjHelper.GetReps rather than the environment provider
                    // used above.
                    int i = ObjHelper.GetReps.GetNBU2GNAUFileNameCount(reportCode, filePartName);
                    if (i != 0)
                        return false;
                }
            }
            return true;
        }
    }
}
