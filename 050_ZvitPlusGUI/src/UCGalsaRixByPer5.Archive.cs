/*
 * Handles toolbar commands for the document grid in this tab, and each handler reads the grid's
 * active or selected rows, then works through ObjHelper.GetReps and Client.Globals. One command
 * builds a temporary protocol document for one row, exports it, then closes and deletes it.
 * Another sets REP_DATE to today in unsent packets that pass IsSMKORDoc and in their child
 * reports. A third groups sent packets with their contained cards and moves the contained cards to
 * the archive before their packet. GetDocInfoList flattens selected rows, including group-by rows,
 * into a doc info list, and Dispose turns off grid events before releasing components.
 */
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ZvitClientInterface;
using EvreTix;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using EvreTix.RTFDoc;

namespace ZvitPlusGUI
{
    public partial class UCGalsaRixByPer5 : EvreTix.galsarix.GalsaRixPlus5, ITabUserControl2, ITabUserControl, ITabUserControl5, ITabUserClose, ISubSysFilter, ITabUserControl4
    {
        /// <summary>
        /// Works only on the active row and returns before showing the wait indicator when there is
        /// none. docCode stays 0 until CreateDocProtocol returns, so the finally block cleans up
        /// only a protocol that was actually created.
        /// </summary>
        private void doc_info_Execute(ToolBase tool)
        {
            object state = null;
            long docCode = 0;
            if (ultraGrid1.ActiveRow == null)
                return;
            try
            {
                // The handle from ShowWait must reach HideWait, and the finally block runs on
                // every return path below, including the error ones.
                state = Client.Globals.MainWindow.ShowWait("Зачекате, триває формування протоколу...");
                UltraGridRow row = ultraGrid1.ActiveRow;

                RTFDocCrtParam param = new RTFDocCrtParam();
                param.IsUserTmpl = false;
                param.IDOrg = Client.Globals.CurrentFirm;
                param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                param.CrtUserId = Client.Globals.UserID;
                param._RtfDocPart = RTFDocPart.RTFPageDoc;

                // The title is NAME, then " за ", then the period name built from PERDATE and
                // PERTYPE. The same text is passed to both creation and export.
                string docWakeUpWord = Convert.ToString(row.Cells["NAME"].Value) + " за " +
                                 ZvitInterface.PeriodInfo.GetPeriodAnsiName(Convert.ToDateTime(row.Cells["PERDATE"].Value), (EPeriodType)row.Cells["PERTYPE"].Value, true);
                string err;
                docCode = ObjHelper.GetRtfDoc.CreateDocProtocol(param, Convert.ToInt64(row.Cells["CODE"].Value)
                    , Convert.ToString(row.Cells["CHARCODE"].Value), docWakeUpWord, out err);
                // Stops only when creation returned zero and also reported error text.
                if (docCode == 0 && !string.IsNullOrEmpty(err))
                {
                    MsgBox.Show(err);
                    return;
                }
                PDRstUtils.ExportDocProtocol(docCode, docWakeUpWord, null);
                return;
            }
            catch (Exception ex)
            {
                MsgBox.Show("Під час формування протоколу виникла помилка: " + ex.Message);
                Logger.LogError(ex.ToString());
                return;
            }
            finally
            {
                // The protocol is temporary: after export it is closed and deleted, and this also
                // happens when export threw.
                if (docCode > 0)
                {
                    ObjHelper.GetReps.CloseDocument(docCode);
                    ObjHelper.GetReps.DeleteDocument(docCode);
                }

                Client.Globals.MainWindow.HideWait(state);
            }
        }

        private bool IsSMKORDoc(string charcode) => NaklFunction.IsSMKORDoc(charcode);

        /// <summary>
        /// Only selected packets whose CHARCODE passes IsSMKORDoc and whose SENDSTT is exactly 0
        /// qualify. Their child reports are included, and nothing changes until the user confirms.
        /// </summary>
        private void refresh_date_Execute(ToolBase tool)
        {
            var totalSelectedPacks = 0;
            var totalUpdatePacks = 0;
            var packCodesToUpdate = new List<long>();
            foreach (var row in GetSelectedRows(ultraGrid1))
            {
                if (row.Cells["CHARCODE"] is null)
                {
                    continue;
                }

                var charcode = row.Cells["CHARCODE"].Value.ToString();
                // A null or DBNull SENDSTT is skipped before Convert runs, so only a stored 0 lets
                // the row through.
                if (!IsSMKORDoc(charcode) || row.Cells["SENDSTT"].Value is null or DBNull || Convert.ToInt32(row.Cells["SENDSTT"].Value) != 0)
                {
                    continue;
                }

                totalSelectedPacks += 1;
                packCodesToUpdate.Add(Convert.ToInt64(row.Cells["CODE"].Value));
                // Rows of the first child band are added as well, so a packet with three child
                // reports adds four codes.
                foreach (var childRow in row.ChildBands[0].Rows)
                {
                    var repCode = childRow.Cells["CODE"].Value;
                    if (repCode is not null and not DBNull)
                    {
                        packCodesToUpdate.Add(Convert.ToInt64(repCode));
                    }
                }
            }

            // totalSelectedPacks counts parent rows only and picks the plural wording above 1. The
            // prompt also appears when nothing qualified; an empty list then ends in the "field
            // absent" message.
            var packsCountMessage = totalSelectedPacks > 1 ? "обраних пакетах?" : "обраному пакеті?";
            if (MsgBox.Show($"Ви дійсно бажаєте оновити Дату документів в {packsCountMessage}", Client.Globals.PrgName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                totalUpdatePacks = 0;
                var repPack = new VisualDocument();
                foreach (var repCode in packCodesToUpdate)
                {
                    // Each code is closed in the inner finally even when reading or saving throws.
                    // A throw still ends the whole loop at the outer catch, so codes saved earlier
                    // stay saved.
                    var document = ObjHelper.GetReps.OpenDocument(repCode, true);
                    try
                    {
                        repPack = document.GetDocumentInstance();
                        // Documents without a REP_DATE property are opened and closed but are
                        // neither counted nor saved.
                        if (repPack.GetPropertyInfo("REP_DATE") != null)
                        {
                            repPack.SetValue("REP_DATE", DateTime.Today);
                            totalUpdatePacks += 1;
                            Client.Globals.CurrentEvent(LogEnum.Updated, ZvitInterface.PeriodInfo.GetPeriodAnsiName(document.FCardData.PERDATE, (EPeriodType)document.FCardData.PERTYPE, true) + "  " +
                                             document.FCardData.CHARCODE + "  " + document.FDocumentName);
                            ObjHelper.GetReps.Save(document, true);
                        }
                    }
                    finally
                    {
                        ObjHelper.GetReps.CloseDocument(repCode);
                    }
                }

                // Success is reported as soon as at least one document was saved.
                var repString = totalUpdatePacks > 0 ? "Дату документів оновлено успішно" : "Відповідне поле відсутнє в обраних пакетах";
                MsgBox.Show(repString, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Під час оновлення Дати документів виникла помилка:" + Environment.NewLine + ex.GetBaseException().Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The user must confirm with OK before any row is read. The structure is built first and
        /// archiving runs afterwards, so a card reached from several selected rows is archived
        /// once.
        /// </summary>
        private void archiveDocs_Execute(ToolBase tool)
        {
            if (MsgBox.Show("Увага! Ви збираєтесь перемістити документи в архів. Наступні дії з документами будуть обмежені. Продовжити?\n" +
                "Примiтка: Необхiдно закрити документи, які ви бажаєте перенести до архіву.",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            var selectedRows = GetSelectedRows(ultraGrid1);
            var reps = ObjHelper.GetReps;
            // The key is a packet's card code, and the value lists the codes of the cards it
            // contains.
            var repStructure = new Dictionary<long, List<long>>(); // репорт: звіти

            foreach (var row in selectedRows) // формуємо структуру: репорт - звіти
            {
                var code = Convert.ToInt64(row.GetCellValue("CODE"));
                if (row.Cells["SENDSTT"].Value is null or DBNull)
                {
                    continue;
                }
                var sendStt = (DocSendStt)Convert.ToInt32(row.Cells["SENDSTT"].Value);
                var isarchive = row.Cells["ISARCHIVE"]?.Value is not null and not DBNull && Convert.ToInt32(row.Cells["ISARCHIVE"].Value) == 1;
                // Because && binds tighter than ||, a row is skipped if its code is already a key,
                // or already listed under any packet, or its status is neither SendOutsideGood nor
                // SendDFSSF, or ISARCHIVE equals 1.
                if (repStructure.ContainsKey(code) || repStructure.Values.Any(x => x.Contains(code)) || sendStt != DocSendStt.SendOutsideGood &&
                    sendStt != DocSendStt.SendDFSSF || isarchive)
                {
                    continue;
                }

                long repCode = 0;
                var charCode = row.GetCellValue("CHARCODE").ToString();
                // A row that passes IsSMKORDoc is the packet itself. Otherwise its parent packet
                // is looked up and used only if the parent's CHARCODE passes.
                if (IsSMKORDoc(charCode))
                {
                    repCode = code;
                }
                else // можливо обрали ПЗЗ або пакет
                {
                    var repPack = reps.GetPacketParentDoc(code);
                    if (IsSMKORDoc(reps.GetCHARCODEByCardCode(repPack)))
                    {
                        repCode = repPack;
                    }
                }

                // A repCode of 0 means neither the row nor its parent qualified.
                if (repCode <= 0)
                {
                    continue;
                }

                var repPackCodes = new List<long>();
                // Collects the packet's child card codes and skips null, DBNull and non-positive
                // values. A null or empty table leaves the list empty, so only the packet itself
                // gets archived.
                using (DataTable dtCards = reps.GetCardCodesByIdParent(repCode))
                {
                    if (dtCards != null && dtCards.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtCards.Rows)
                        {
                            if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                            {
                                var repInPackCode = Convert.ToInt64(dr["CODE"]);
                                if (repInPackCode > 0)
                                {
                                    repPackCodes.Add(repInPackCode);
                                }
                            }
                        }
                    }
                }

                repStructure.Add(repCode, repPackCodes);
            }

            // Contained cards go first and their packet goes last, for each packet.
            foreach (var repInfo in repStructure)
            {
                foreach (var repCode in repInfo.Value) // repInfo.Value - коди всіх ЗРО пакетів
                {
                    sendToArchive(repCode);
                }

                sendToArchive(repInfo.Key);
            }

            Client.Globals.MainWindow.RefreshView(true);
            // The summary message appears only when more than one row was selected, counting
            // skipped rows too.
            if (selectedRows.Count > 1)
            {
                MsgBox.Show("Документи успішно переміщені у стан обробки Архів", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Logs the event with the period date in dd.MM.yyyy form and the document name, then calls
        /// DFDelFromInProc with true for this card code.
        /// </summary>
        private void sendToArchive(long cardcode)
        {
            var cardInfo = ObjHelper.GetReps.GetCardFieldsData(cardcode, new[] { "PERDATE", "DOCNAME" });
            var date = Convert.ToDateTime(cardInfo["PERDATE"]).ToString("dd.MM.yyyy");
            Client.Globals.CurrentEvent(LogEnum.DocumentProcessing, $"{date} {cardInfo["DOCNAME"]}", cardcode);
            ObjHelper.GetReps.DFDelFromInProc(cardcode, true);
        }

        /// <summary>
        /// When no rows are passed, the selection is read from ugCLS, and a null result gives an
        /// empty list. Rows that are filtered out are skipped.
        /// </summary>
        private PDRstUtils.DocInfoList GetDocInfoList(object[] selectedRows, bool witharchives = true)
        {
            PDRstUtils.DocInfoList result = new PDRstUtils.DocInfoList();
            if (selectedRows == null)
                selectedRows = GridController.GetSelectedRows(this.ugCLS, false);
            if (selectedRows == null)
                return result;
            foreach (UltraGridRow selectedRow in selectedRows)
            {
                if (selectedRow.IsFilteredOut)
                    continue;

                if (!selectedRow.IsDataRow)
                {
                    // A group-by row is expanded into the rows of its first child band, but only
                    // when that band exists and has rows. Other non-data rows are dropped.
                    if (selectedRow.IsGroupByRow && ((DisposableObjectCollectionBase)selectedRow.ChildBands).Count > 0 && ((DisposableObjectCollectionBase)selectedRow.ChildBands[0].Rows).Count > 0)
                    {
                        var srs = new object[((DisposableObjectCollectionBase)selectedRow.ChildBands[0].Rows).Count];
                        for (int index = 0; index < srs.Length; ++index)
                            srs[index] = selectedRow.ChildBands[0].Rows[index];
                        // The recursion flattens nested groupings, so every data row under the
                        // group ends up in the result.
                        result.AddRange((IEnumerable<PDRstUtils.DocInfo>)GetDocInfoList(srs, true));
                    }
                }
                else
                {
                    // Data rows are read through their bound DataRowView, and a missing underlying
                    // row is skipped.
                    var sr = ((DataRowView)selectedRow.ListObject).Row;
                    if (sr is null) continue;

                    result.Add(PDRstUtils.GetDocInfo(sr));
                }
            }
            return result;
        }

        private void importSenseBank_Execute(ToolBase tool)
        {
            // The form gets the current PerDate. Data is reloaded before the view is refreshed, so
            // the view shows what was imported.
            FormImportSenseBank.Run(this.PerDate);
            InternalRefreshData();
            RefreshView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // All grid events are disabled first, so grid handlers do not run while the
                // components are being disposed.
                this.ultraGrid1.EventManager.SetEnabled(EventGroups.AllEvents, false);
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
