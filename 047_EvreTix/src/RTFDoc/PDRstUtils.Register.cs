using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using static ZvitData.RepDS;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The register's operations on the chosen documents that every register of primary documents shares
    /// (the register of primary documents, the document flow's registers): print of the list, the check of the
    /// documents, the recycle bin, the form's access.
    /// </summary>
    public static partial class PDRstUtils
    {
        /// <summary>
        /// Prints the register's list as it is shown (a copy of the grid's layout), in landscape, on the printer and
        /// pages the user picks; an error of the print is told, not thrown.
        /// </summary>
        public static void print_doc_Execute(UltraGrid grid)
        {
            try
            {
                UltraGridLayout layout = new UltraGridLayout();
                layout.CopyFrom(grid.DisplayLayout);
                PrintDocument document = new PrintDocument();
                document.DefaultPageSettings.Landscape = true;
                document.DefaultPageSettings.Margins = new Margins(15, 15, 20, 20);
                using (PrintDialog dialog = new PrintDialog { UseEXDialog = true, Document = document, AllowCurrentPage = true, AllowSomePages = true })
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                        grid.Print(layout, document);
                }
            }
            catch (Exception err)
            {
                MsgBox.Show("Під час друку виникла помилка\n" + err.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Checks the chosen documents that carry no signature yet (the server's CheckDocumentList, each document
        /// once) and shows the errors by document, or that there are none; under the check's right of the subsystem.
        /// With <paramref name="infoInProto"/> the server's informational lines go into the protocol too.
        /// </summary>
        public static void check_doc_Execute(DocInfoList docInfoList, int year, bool infoInProto)
        {
            if (docInfoList == null || docInfoList.Count == 0 || !SubSystemAccess.IsAccess(SubSystems.KVT1outXML, SettingsType.check_doc, true))
                return;
            List<long> cardCodes = new List<long>();
            foreach (DocInfo info in docInfoList)
            {
                if (info == null || info.CardCode <= 0 || cardCodes.Contains(info.CardCode))
                    continue;
                DOCSIGNDataTable signs = ObjHelper.GetReps.GetDocumentSigningData(info.CardCode, null);
                if (signs == null || signs.Rows.Count == 0)
                    cardCodes.Add(info.CardCode);
            }
            if (cardCodes.Count == 0)
                return;
            List<DocErrorInfo> checkResults;
            object wait = Client.Globals.MainWindow.ShowWait(Properties.Resources.WaitCheckDoc);
            try
            {
                checkResults = ObjHelper.GetReps.CheckDocumentList(cardCodes, infoInProto);
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(wait);
            }
            if (checkResults != null && checkResults.Count > 0)
            {
                long lastCardCode = 0;
                StringBuilder log = new StringBuilder();
                foreach (DocErrorInfo check in checkResults)
                {
                    if (lastCardCode != check.cardCode)
                    {
                        log.Append(Environment.NewLine + Environment.NewLine);
                        log.Append(check.docName + Environment.NewLine);
                    }
                    log.Append(string.Format("\t- {0} : {1}", check.line > 0 ? "рядок " + check.line + " " : string.Empty, check.errorMessage + Environment.NewLine));
                    lastCardCode = check.cardCode;
                }
                FormTextPrm.CallFormTextPrm(year, log.ToString(), Properties.Resources.CheckResult);
            }
            else
            {
                MsgBox.Show(Properties.Resources.NoErrors, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Moves the chosen documents into the recycle bin (<paramref name="inTrash"/>, after the user's yes when
        /// <paramref name="askUser"/>) or back from it; a document held open elsewhere is left, and those left are
        /// named when <paramref name="showBlocked"/>. True when at least one document moved.
        /// </summary>
        public static bool OnTrashActionExecute(List<DocInfo> docInfoList, bool inTrash, bool showBlocked, bool askUser = true)
        {
            if (docInfoList == null || docInfoList.Count == 0)
                return false;
            if (inTrash && askUser && MsgBox.Show(ZvitShared.Resource.RTFDocRes.MoveRtfDocToTrash, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            List<BlockedDocInfo> blocked = null;
            bool done = false;
            foreach (DocInfo info in docInfoList)
            {
                if (info == null || info.CardCode <= 0)
                    continue;
                if (CheckForBlocking(info.CardCode, info.DocNum, info.DocName, inTrash ? "ToTrash" : "FromTrash", ref blocked, false))
                    continue;
                ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, info.CardCode, inTrash);
                done = true;
            }
            if (showBlocked && blocked != null && blocked.Count > 0)
                ShowBlockingListMsg(inTrash ? "ToTrash" : "FromTrash", blocked);
            return done;
        }

        /// <summary>The user may work with the form (its blank), as the other registers ask before they open one.</summary>
        public static bool CheckBlankAccess(long formCode)
        {
            return Client.BlankAccess.CheckBlankAccess(formCode, true);
        }
    }
}
