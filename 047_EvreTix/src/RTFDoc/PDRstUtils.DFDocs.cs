using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitClientInterface;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitShared.Mechanics;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The operations the document flow register (ZvitDocFlowGUI's UCDFDocsRst) and the SEV OVV register call beside those
    /// the other registers share.
    /// </summary>
    public static partial class PDRstUtils
    {
        /// <summary>The autocalculation switch of the tax invoices made on a document (no form of its own yet).</summary>
        public static bool IsAutocalcEnabled()
        {
            return IsAutocalcEnabled(null, false);
        }

        /// <summary>
        /// Exports the chosen documents to files as the other registers do (DocManager's export of their cards, with its
        /// licence check and its choice of folder); the documents the server knows no card of are left out.
        /// </summary>
        public static void Export(SubSystems subSystem, DocInfoList docInfoList)
        {
            if (docInfoList == null || docInfoList.Count == 0)
                return;
            List<DataRow> cards = new List<DataRow>();
            foreach (DocInfo info in docInfoList)
            {
                ZvitData.RepDS.CARDDataTable data = ObjHelper.GetReps.GetCardData(info.CardCode, false);
                if (data != null && data.Count > 0)
                    cards.Add(data[0]);
            }
            if (cards.Count > 0)
                DocManager.ExportDocumentList(cards, subSystem, true, null);
        }

        /// <summary>add_Execute that gives the new card's code (0 when none was made) through cardCode.</summary>
        public static void add_ExecuteEx(out long cardCode, RTFDocPart rtfPart, SubSystemSettingsCollection accessSettings, int? idGrp,
            SubSystems subSystem)
        {
            cardCode = add_Execute(rtfPart, accessSettings, idGrp, subSystem);
        }

        /// <summary>
        /// ExportDocProtocol into the folder given, without asking (the register saves many protocols at once so); a
        /// null folder asks where, as ExportDocProtocol does.
        /// </summary>
        public static void ExportDocProtocol(long protocolID, string docName, string outFolder)
        {
            if (outFolder == null)
            {
                ExportDocProtocol(protocolID, docName);
                return;
            }
            List<PDFExport.TransferPDFFile> files = DevExpressControlAdapter.ExportToPDF(protocolID);
            if (files == null || files.Count == 0)
            {
                MsgBox.Show("Протокол не створено", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string name = (string.IsNullOrEmpty(docName) ? protocolID.ToString() : docName) + ".pdf";
            File.WriteAllBytes(Path.Combine(outFolder, Path.GetFileName(name)), files[0].Data);
        }
    }
}
