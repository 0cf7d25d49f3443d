/*
 * Handles the toolbar and menu commands for a grid of documents belonging to the current firm and
 * period: deleting or moving to trash, copying, printing, sending to and fetching from an online
 * server, filtering, and selecting or expanding rows. Each command takes its targets from the
 * selected cells, the selected rows or the active row of ultraGrid1. It checks permissions through
 * GalsaRixEng or SubSystemAccess, then calls RepManagerObject or a document manager. Handlers
 * share the base control's subsystem, status filter and period, which UpdateMenu also reads to
 * show or enable main-window tools. Deleting or copying documents inside a packet ends by
 * renumbering the children of each affected parent.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Data.Common;
using System.Text;
using MELVILIA.Document;

using ZvitData;
using static ZvitData.RepDS;
using ZvitShared;
using ZvitPlusGUI.Properties;
using ZvitInterface;
using ZvitInterface.Doc;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using EvreTix;
using EvreTix.Org;
using EvreTix.Org.Wizard;
using EvreTix.Doc;
using Common.UI;

namespace ZvitPlusGUI
{
	public partial class UCGalsaRixByPer5 : EvreTix.galsarix.GalsaRixPlus5, ITabUserControl2, ITabUserControl5, ITabUserClose
    {
        #region События

        /// <summary>
        /// Deletes the selected documents in five steps: filter out blocked rows and rows the user
        /// may not delete, gather the parents to renumber, confirm once with the user, then delete
        /// or move each row to trash, and finally renumber the collected parents. Outside the trash
        /// view, a document is moved to trash unless its form cannot be consolidated. In the trash
        /// view, or for a form that cannot be consolidated, it is removed from the database.
        /// </summary>
        private void tsTblDel_Click(object sender, EventArgs e)
        {
            long fCode = CurCardCode;
            List<UltraGridRow> rows = GetSelectedRows(ultraGrid1); 
        
            List<ZvitData.RepDS.REPRST2Row> rowsForDel = new List<ZvitData.RepDS.REPRST2Row>();

            List<EvreTix.galsarix.LockDocListItem> lockedDocs = new List<EvreTix.galsarix.LockDocListItem>();

            // A fresh typed table holds copies of the selected rows, so that the blocking and
            // permission checks below work on a table separate from the grid's data source.
            var docs = new REPRST2DataTable();

            // DataTable.ImportRow copies only the columns that exist in the target table.
            // IDCLASSIF is therefore added first, so its value survives the import and the
            // classifier check after deletion can read it.
            if (docs.Columns.IndexOf("IDCLASSIF") < 0)
                docs.Columns.Add("IDCLASSIF", typeof(int));

            foreach (UltraGridRow w in rows)
            {
                var row = w.ListObject as DataRowView;

                // Rows without a CODE are not imported, so they never reach the permission or
                // delete steps.
                if (!row.Row.IsNull("CODE"))
                    docs.ImportRow(row.Row);
            }

            
            // RemoveBlockedDocs works on the imported table and reports blocked documents through
            // lockedDocs. Only rows still in docs afterwards go on to the per-row permission
            // check.
            EvreTix.galsarix.GalsaRixEng.RemoveBlockedDocs(docs,
                                                        EvreTix.galsarix.EAccessTypeMess.emtDel, false, out lockedDocs);

            foreach (ZvitData.RepDS.REPRST2Row row in docs)
            {
                if (EvreTix.galsarix.GalsaRixEng.CheckUserPermForDoc(row, EvreTix.galsarix.EAccessTypeMess.emtDel))
                {                  
                    rowsForDel.Add(row);
                }
            }

            // The list of blocked documents is shown before the early return below, so the user
            // sees it even when nothing is left to delete.
            EvreTix.galsarix.GalsaRixEng.ShowBlockingListMsg(EvreTix.galsarix.EAccessTypeMess.emtDel,
                                                            lockedDocs);

            if (rowsForDel.Count == 0)
                return;

            // yesDelAllPack becomes true when a selected card is part of a packet that is not yet
            // in the trash. It only adds a warning line to the confirmation text.
            bool yesDelAllPack = false;
            // Holds each positive IDPARENT of the rows to delete, without duplicates, so every
            // parent is renumbered once after all deletions finish.
            List<long> parentsForRenum = new List<long>();

            foreach (ZvitData.RepDS.REPRST2Row row in rowsForDel)
            {
                fCode = row.CODE;
                if (fCode >= 1)
                {
                    if (row.IsIDPARENTNull() == false)
                    {
                        var idparent = row.IDPARENT;

                        if (idparent >= 1)
                        {
                            // Добавление ParentID, для последующей перенумерации.
                            if (!parentsForRenum.Contains(idparent))
                                parentsForRenum.Add(idparent);

                            // The check is made on both the card and its parent, so selecting
                            // either a packet or one of its children is detected. One packet
                            // member outside the trash is enough to warn about removing the whole
                            // packet, so the check is skipped once one has been found.
                            if (!yesDelAllPack && (RepManagerObject.CheckParentIsPacketDoc(fCode) || RepManagerObject.CheckParentIsPacketDoc(idparent)))
                            {
                                //Видалення людиною пакету не з кошика
                                if (RepManagerObject.GetDocSendStt(fCode) != (int)DocSendStt.stt_InTrash)
                                {
                                    yesDelAllPack = true; 
                                }
                            }
                        }
                    }                    
                }
            }

            // The status filter decides the mode. Browsing the trash means every deletion below is
            // final.
            bool _InTrash = (this.CurSttFltr == RstFilter.rstf_InTrash);

            StringBuilder sbQryText = new StringBuilder();

            // The whole-packet warning is left out in the trash view, because there the packet is
            // already out of active use.
            if (yesDelAllPack && !_InTrash)
                sbQryText.AppendLine(ZvitInterface.GalsaRix.RemoveAllPacketDoc);

            // The confirmation text uses the plural form when more than one row will be deleted
            // and the singular form otherwise.
            sbQryText.Append(rowsForDel.Count > 1 ? Properties.GalsaRix.DelSomeQry : Properties.GalsaRix.DelQuery);

            if (MsgBox.Show(sbQryText.ToString(), Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            int fCount = 0;
            bool dNoMain = false;

            if (rowsForDel.Count > 0)
            {
                foreach (ZvitData.RepDS.REPRST2Row row in rowsForDel)
                {
                    fCode = row.CODE;
                    if (fCode >= 1)
                    {
                        long form = row.FORM;

                        if (form >= 1)
                        {
                            // ConsFormSign is true for forms that ConsolidateFormFilter says
                            // cannot be consolidated. Such documents skip the trash and take the
                            // final-delete path even outside the trash view.
                            bool ConsFormSign = !ConsolidateFormFilter.CanConsolidate(form);

                            if (!_InTrash && !ConsFormSign) //Переносим документ в корзину
                            {
                                if (EvreTix.galsarix.GalsaRixEng.CheckUserPermForDoc(row, EvreTix.galsarix.EAccessTypeMess.emtDel))
                                {
                                    // Moving to trash only sets the status for this card code. No
                                    // parent lookup or packet handling happens on this path.
                                    RepManagerObject.SaveInTrashStatus(Globals.UserID, fCode, true, true);
                                    fCount++;
                                }
                            }
                            else // Окончательно удаляем из базы
                            {
                                // NotDeleteRow can veto the final deletion of this row and
                                // receives dNoMain by reference. A vetoed row is skipped silently.
                                if (!NotDeleteRow(row, ref dNoMain))
                                {
                                    if (_InTrash || ConsFormSign || MsgBox.Show(Properties.GalsaRix.FinalDelQuery, Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            if (!EvreTix.galsarix.GalsaRixEng.CheckUserPermForDoc(row, EvreTix.galsarix.EAccessTypeMess.emtDel))
                                                continue;

                                            // A card that has a parent is deleted through that
                                            // parent. The delete target moves up one level, from
                                            // the child's code to the parent card's code.
                                            long mainDocCode = fCode;
                                            long parentCardCode = RepManagerObject.GetIDParentByCardCode(fCode);

                                            if (parentCardCode > 0)
                                                mainDocCode = parentCardCode;

                                            // For a packet, the whole packet is deleted only when
                                            // its send status is one of the five listed below. For
                                            // any other status the switch does nothing and the
                                            // packet stays in place. Example: a child whose packet
                                            // is already approved and sent deletes the packet; a
                                            // child whose packet has a status not listed deletes
                                            // nothing.
                                            if (RepManagerObject.CheckParentIsPacketDoc(mainDocCode))
                                            {
                                                switch ((DocSendStt)RepManagerObject.GetDocSendStt(mainDocCode))
                                                {
                                                    case DocSendStt.stt_InTrash:
                                                    case DocSendStt.stt_ImportOnlineBuffer:
                                                    case DocSendStt.stt_ApprovedSent:
                                                    case DocSendStt.stt_Rejected:
                                                    case DocSendStt.stt_ApprovedToSend:
                                                        RepManagerObject.DeleteDocument(mainDocCode);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                RepManagerObject.DeleteDocument(fCode);
                                            }

                                            // The counter is incremented after the delete branch
                                            // whether or not the packet switch actually deleted
                                            // anything.
                                            fCount++;

                                            LogDelDocEvent(row);

                                            // A non-null IDCLASSIF, kept by the column added
                                            // earlier, triggers removal of the classifier card.
                                            // That card is found by the current firm, by the
                                            // period type and date from _PerCombos, and by the
                                            // row's form.
                                            if (row["IDCLASSIF"] != DBNull.Value)
                                            {
                                                RepManagerObject.DeleteClassifCard(Globals.CurrentFirm, (int)_PerCombos.PerType, _PerCombos.PerDate, row.FORM, DocMoveType.dmtLocal);
                                            }

                                            // After deleting a document of a form that
                                            // NaklFunction treats as RNN, the remaining cards of
                                            // the same register type in this period are numbered
                                            // again. Numbers start at 1 in the order the
                                            // dictionary enumerates its entries. Example: three
                                            // remaining cards receive 1, 2 and 3.
                                            if (NaklFunction.IsRNNForm(form))
                                            {
                                                long rstType = (long)NaklFunction.GetRstTypeByForm(form);

                                                Dictionary<long, int> cardCodesWithTapPos = 
                                                    ZvitInterface.ObjHelper.GetNakl.GetCardCodesAndPortion_ASCByPeriodAndNaklType(
                                                        base.PerDate, (int)base.PerType, Globals.CurrentFirm, rstType, Globals.IsCurrFirmJur);

                                                if (cardCodesWithTapPos.Count > 0)
                                                {
                                                    int num = 1;

                                                    foreach (KeyValuePair<long, int> pair in cardCodesWithTapPos)
                                                    {
                                                        ZvitInterface.ObjHelper.GetNakl.UpdateHNPByCardCode(pair.Key, num++);
                                                    }
                                                } 
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            // Only the innermost exception is rethrown. This ends
                                            // the whole loop, so later selected rows are not
                                            // processed and the parent renumbering below does not
                                            // run.
                                            throw exc.GetBaseException();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Renumbering runs once per collected parent and only after every deletion, so each
            // parent's final set of children is numbered in one pass.
            foreach (long id in parentsForRenum)
            {
                RepManagerObject.RenumberChilds(id);
            }
        }

        /// <summary>
        /// Copies documents in one of two modes. If the active row is a data row under a parent
        /// data row, the selected packet members are copied into a new packet through
        /// FormSelPerPackedList. Otherwise the selected top-level documents are copied to another
        /// period through FormSelectCopyPeriod.
        /// </summary>
        private void tsBtnCopy_Click(object sender, EventArgs e)
        {
            ZvitInterface.ZDocumentImplData doc_data_res = null;
            List<long> Codes;
            var selRows = new List<UltraGridRow>();
            if (ultraGrid1 != null && ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow &&
                ultraGrid1.ActiveRow.ParentRow != null && ultraGrid1.ActiveRow.ParentRow.IsDataRow)
            {
                long idChild = 0, idParen = 0;
                object val;
                DateTime newDate = PerDate;
                // The target period defaults to the control's period. A period type of None is
                // replaced by Year so that the copy always has a concrete period type.
                EPeriodType newPerType = PerType == EPeriodType.None ? EPeriodType.Year : PerType;
                if (this.ultraGrid1.Selected.Cells.Count > 0)
                {
                    // Sorting the selected cells before collecting their rows fixes which row ends
                    // up first in selRows. That first row is the one handed to CopyChild.
                    this.ultraGrid1.Selected.Cells.Sort();
                    foreach (var c in this.ultraGrid1.Selected.Cells)
                        if (!selRows.Contains(c.Row))
                            selRows.Add(c.Row);
                }
                if (selRows != null && selRows.Count > 0)
                {
                    val = selRows[0].Cells["CODE"].Value;
                    if (val != DBNull.Value)
                    {
                        idChild = Convert.ToInt64(val);
                        newDate = Convert.ToDateTime(selRows[0].Cells["PERDATE"].Value);
                        newPerType = (EPeriodType)Convert.ToInt16(selRows[0].Cells["PERTYPE"].Value);
                    }
                    // A parent code is passed to CopyChild only while the current send status is
                    // the trash status. Otherwise idParen stays 0.
                    if (CurSendStt == (int)DocSendStt.stt_InTrash)
                    {
                        val = selRows[0].ParentRow.Cells["CODE"].Value;
                        if (val != DBNull.Value)
                        {
                            idParen = Convert.ToInt64(val);
                        }
                    }
                }
                else
                {
                    val = ultraGrid1.ActiveRow.Cells["CODE"].Value;
                    if (val != DBNull.Value)
                    {
                        idChild = Convert.ToInt64(val);
                        newDate = Convert.ToDateTime(ultraGrid1.ActiveRow.Cells["PERDATE"].Value);
                        newPerType = (EPeriodType)Convert.ToInt16(ultraGrid1.ActiveRow.Cells["PERTYPE"].Value);
                    }
                    if (CurSendStt == (int)DocSendStt.stt_InTrash)
                    {
                        val = ultraGrid1.ActiveRow.ParentRow.Cells["CODE"].Value;
                        if (val != DBNull.Value)
                        {
                            idParen = Convert.ToInt64(val);
                        }
                    }
                }

                // CopyChild returns the new card's code, or a value of 0 or less when nothing was
                // copied, in which case the handler only returns.
                long cardCodeCopy = FormSelPerPackedList.CopyChild(idChild, idParen, newDate, newPerType,
                                                                                   DocMoveType.dmtLocal, Globals.CurrentFirm);
                if (cardCodeCopy > 0)
                {
                    long form = FormSelPerPackedList.GetFormCode(cardCodeCopy);
                    // The parent of the new copy is read back from the database, so the
                    // renumbering below targets the packet the copy actually landed in.
                    idParen = RepManagerObject.GetIDParentByCardCode(cardCodeCopy);
                    //If we copy grid rows for packet we delete from List first
                    if (ultraGrid1.Selected.Cells.Count > 0)
                    {
                        //Then we remove first item from List which was copied in FormSelPerPackedList
                        selRows.RemoveAt(0);
                        List<long> SelectedCardCodes = new List<long>();
                        foreach (var row in selRows)
                        {
                            long codesel = -1;
                            val = row.Cells["CODE"].Value;
                            if (val != DBNull.Value)
                            {
                                codesel = Convert.ToInt64(val);
                            }
                            if (codesel > 0)
                            {
                                SelectedCardCodes.Add(codesel);
                            }
                        }
                        idParen = RepManagerObject.GetIDParentByCardCode(cardCodeCopy);
                        // The rest of the selection takes its period from the new parent card. If
                        // that card's info cannot be read, the handler returns before copying any
                        // more members or renumbering.
                        using (var dttyp = RepManagerObject.GetCardInfoByCardCode(idParen))
                        {
                            if (dttyp != null && dttyp.Rows.Count > 0)
                            {
                                newDate = Convert.ToDateTime(dttyp.Rows[0]["PERDATE"]);
                                newPerType = (EPeriodType)Convert.ToInt32(dttyp.Rows[0]["PERTYPE"]);
                            }
                            else
                                return;
                        }
                        foreach (long code in SelectedCardCodes)
                        {
                            // Each extra member is copied into the parent's period and stamped
                            // with the current user. The copy event is recorded against the source
                            // code, and the copied document is closed before it is attached to the
                            // new parent.
                            using (var doc_data = RepManagerObject.CopyDocument(code, Globals.CurrentFirm,
                                                                                newDate, newPerType))
                            {
                                idChild = doc_data.FCardCode;
                                RepManagerObject.UpdateCardCRTMODUSER(idChild, Globals.UserID);
                                Globals.CopyEventDoc(code);
                                RepManagerObject.CloseDocument(idChild);
                            }
                            RepManagerObject.SaveDocParent(idChild, idParen);
                        }
                        InternalRefreshData();
                        RefreshView();
                    }
                    else
                    {
                        // When only the active row was copied, the copy is opened for editing
                        // instead of the grid being refreshed.
                        OpenDoc(cardCodeCopy, form);
                    }
                    RepManagerObject.RenumberChilds(idParen);
                    RefreshView();
                }
                return;
            }
            else
            {
                // Rows come from both selected cells and selected rows, without duplicates. If
                // neither exists, the active row is used.
                foreach (var r in this.ultraGrid1.Selected.Cells)
                    if (!selRows.Contains(r.Row))
                        selRows.Add(r.Row);
                foreach (var r in this.ultraGrid1.Selected.Rows)
                    if (!selRows.Contains(r))
                        selRows.Add(r);
                if (selRows == null || selRows.Count == 0)
                {
                    if (ultraGrid1.ActiveRow != null)
                        selRows = new List<UltraGridRow>(new UltraGridRow[] { ultraGrid1.ActiveRow });
                }
                Codes = new List<long>();
                foreach (var row in selRows)
                {
                    long codesel = -1;
                    var val = row.Cells["CODE"].Value;
                    if (val != DBNull.Value)
                    {
                        codesel = Convert.ToInt64(val);
                    }
                    if (codesel > 0)
                    {
                        val = row.Cells["CHARCODE"].Value;
                        // Documents whose CHARCODE names an RNN form are left out of the copy. A
                        // null CHARCODE does not exclude the row.
                        if (val == DBNull.Value || !ZvitInterface.ZTemplateImplData.IsRNNForm((string)val))
                        {
                            Codes.Add(codesel);
                        }
                    }
                }
                // Any exception thrown by the copy is swallowed, which leaves doc_data_res null.
                // The refresh and the opening of the document below are then skipped.
                Utils.RunInThread(() =>
                {
                    try
                    {
                        doc_data_res = EvreTix.Doc.FormSelectCopyPeriod.CopyDocument(PerDate, PerType, Codes);
                    }
                    catch { }
                });

                if (doc_data_res != null)
                {
                    var cardCode = doc_data_res.FCardCode;
                    var form = Convert.ToInt64(doc_data_res.FCardData.FORM);
                    // The card code and form are read before the result is disposed, because both
                    // are still needed to open the document.
                    doc_data_res.Dispose(); doc_data_res = null;
                    InternalRefreshData();
                    RefreshView();
                    // The copy is opened only when exactly one code was requested. For several
                    // codes, the refreshed grid is the only feedback.
                    if (Codes.Count == 1)
                        OpenDoc(cardCode, form);
                }
            }
        }

        private void miReceive_Click(object sender, EventArgs e)
        {
            Utils.GetMailer().Receive(false);
        }
        private void tsAddNew_Click(object sender, EventArgs e)
        {
            // The kind of new document depends on the current subsystem: NBU, VAT return and
            // contract each have their own creator, and every other subsystem uses the generic
            // report creator.
            switch (_CurSubSys)
            {
                case ZFormPartSubSys.SndNBU:
                    CreateNewNBU2GNAUZvit();
                    break;
                case ZFormPartSubSys.VATReturn:
                    CreateNewVATReturnZvit();
                    break;
                case ZFormPartSubSys.SndDog:
                    CreateNewDog();
                    break;
                default:
                    CreateNewZvit();
                    break;
            }
        }
        #endregion

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            // Closes this tab through the main window rather than disposing the control directly.
            Globals.MainWindow.CloseControl(this);
        }

		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.InternalRefreshData();
		}

		private void вихідToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            
        }

        //Фильтрация для ultraGrid1
        private void miFilterOn_Click(object sender, EventArgs e)
        {
            // The filter row is switched on first. Each top-level column is then set to
            // suggest-and-append autocomplete with a default "contains" operator before filtering
            // starts, so typed text matches anywhere in a cell.
            _GridController.SetFilerRowEnabled(true);
            foreach (UltraGridColumn uc in this.Grid.DisplayLayout.Bands[0].Columns)
            {
                uc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                uc.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            }
            _GridController.FilterOn();
        }

        //Фильтрация навсегда отменяется, т.е кнопки будут неактивны, при обновлении ультагрида, активати кнопки И Включить фильтрацию
        private void miFilterOff_Click(object sender, EventArgs e)
        {
            // Filtering is turned off before the filter row is hidden, so no filter stays applied
            // to rows once its input row is gone.
            _GridController.FilterOff();
            _GridController.SetFilerRowEnabled(false);
        }

        /// <summary>
        /// Sets the visibility and enabled state of shared main-window tools for the current
        /// subsystem, status filter and form. Each tool is looked up by name and skipped when the
        /// main window has no such tool.
        /// </summary>
        public void UpdateMenu()
        {
			ToolBase tsTool = Globals.MainWindow.GetMenuItemByName("sent_document_to_site");
            if (tsTool != null)
            {
                // Sending to the site is offered only while Globals.CurrentFirmDept has zero
                // length and the grid is not showing the trash.
                tsTool.SharedProps.Visible = Globals.CurrentFirmDept.Length == 0 && !(this.CurSttFltr == RstFilter.rstf_InTrash);
                tsTool.SharedProps.Enabled = true;
            }
            tsTool = Globals.MainWindow.GetMenuItemByName("get_document_from_site");
            if (tsTool != null)
            {
                tsTool.SharedProps.Visible = true;
                tsTool.SharedProps.Enabled = true;
            }
            tsTool = Globals.MainWindow.GetMenuItemByName("importNBU2GNAU");
            if (tsTool != null)
            {
                tsTool.SharedProps.Visible = this._CurSubSys == ZFormPartSubSys.SndNBU;
                tsTool.SharedProps.Enabled = this._CurSubSys == ZFormPartSubSys.SndNBU;
            }
            tsTool = Globals.MainWindow.GetMenuItemByName("select");
            if (tsTool != null)
            {
                tsTool.SharedProps.Visible = false;
            }
            tsTool = Globals.MainWindow.GetMenuItemByName("importPCKZVB");
            if (tsTool != null)
            {
                // The three import tools are hidden in the NBU and VAT-return subsystems and shown
                // in all others.
                tsTool.SharedProps.Visible = this._CurSubSys != ZFormPartSubSys.SndNBU && this._CurSubSys != ZFormPartSubSys.VATReturn;
            }
            tsTool = Globals.MainWindow.GetMenuItemByName("importXML");
            if (tsTool != null)
            {
                tsTool.SharedProps.Visible = this._CurSubSys != ZFormPartSubSys.SndNBU && this._CurSubSys != ZFormPartSubSys.VATReturn;
            }
            tsTool = Globals.MainWindow.GetMenuItemByName("importFDMU");
            if (tsTool != null)
            {
                tsTool.SharedProps.Visible = this._CurSubSys != ZFormPartSubSys.SndNBU && this._CurSubSys != ZFormPartSubSys.VATReturn;
            }
            tsTool = Globals.MainWindow.GetMenuItemByName("send_reestr");
            if (tsTool != null)
            {
                // Sending the register needs a licensed document subsystem, a subsystem other than
                // VAT return, and a current form that NaklFunction.isGnauKvtDoc rejects.
                tsTool.SharedProps.Enabled = (this._CurSubSys != ZFormPartSubSys.VATReturn) && DocSubSysLicensed && !NaklFunction.isGnauKvtDoc(CurFormCode);
            }
            // In the VAT-return subsystem, adding and copying are disabled and the restore tool
            // keeps whatever state it already had. In other subsystems, the restore tool is shown
            // according to the access setting and enabled only in the trash view.
            if (this._CurSubSys == ZFormPartSubSys.VATReturn)
            {
                tsTool = Globals.MainWindow.GetMenuItemByName("add");
                if (tsTool != null)
                {
                    tsTool.SharedProps.Enabled = false;
                }
                tsTool = Globals.MainWindow.GetMenuItemByName("copy");
                if (tsTool != null)
                {
                    tsTool.SharedProps.Enabled = false;
                }
            }
            else
            {
                tsTool = Globals.MainWindow.GetMenuItemByName("restore_from_trash");
                if (tsTool != null)
                {
                    tsTool.SharedProps.Visible = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SActDoc, ZvitInterface.Adm.SettingsType.stRestoreFromTrash, false);
                    tsTool.SharedProps.Enabled = this.CurSttFltr == RstFilter.rstf_InTrash;
                }
            }
            // Expanding and collapsing all rows is disabled from the main menu for this grid,
            // while exporting the register is always shown and enabled.
            ButtonTool btnTool = Globals.MainWindow.GetButtonToolByName("expandAll");
            if (btnTool != null)
            {
                btnTool.SharedProps.Enabled = false;
            }
            btnTool = Globals.MainWindow.GetButtonToolByName("collapseAll");
            if (btnTool != null)
            {
                btnTool.SharedProps.Enabled = false;
            }
            btnTool = Globals.MainWindow.GetButtonToolByName("exportRst");
            if (btnTool != null)
            {
                btnTool.SharedProps.Visible = btnTool.SharedProps.Enabled = true;
            }
        }

        #region Event registration            
        /// <summary>
        /// Needs an active row. If that row is a group-by row, every top-level row is selected.
        /// Otherwise every data row that passes the current filter is selected, and group-by rows
        /// are skipped.
        /// </summary>
        private void select_all_Execute(ToolBase tool)
        {
            if (this.ultraGrid1 != null && this.ultraGrid1.Rows != null && this.ultraGrid1.ActiveRow != null)
            {
                if (this.ultraGrid1.ActiveRow.IsGroupByRow)
                    foreach (var r in this.ultraGrid1.Rows)
                        r.Selected = true;
                else
                    foreach (var row in this.ultraGrid1.Rows.GetFilteredInNonGroupByRows())
                        row.Selected = true;
            }
        }

        private void deselect_Execute(ToolBase tool)
        {
            // The grid can select rows or cells, so both collections are cleared.
            this.ultraGrid1.Selected.Rows.Clear();
            this.ultraGrid1.Selected.Cells.Clear();
        }

        private void expandAll_Execute(ToolBase tool)
        {
            // The true argument applies expanding to nested rows as well as the top level.
            this.ultraGrid1.Rows.ExpandAll(true);
        }

        private void collapseAll_Execute(ToolBase tool)
        {
            this.ultraGrid1.Rows.CollapseAll(true);
        }

        public void manage_law_blanks_Execute(ToolBase tool)
        {
            // The main view is refreshed after the blanks dialog, since it may have changed what
            // the grid shows.
            ManageOrgInstance.ManageLawBlanks(Globals.MainWindow);
            Globals.MainWindow.RefreshView(true);
        }

        private void show_window_Execute(ToolBase tool)
        {

            // A window is shown only for a real card code. A code of 0 or less means no current
            // card.
            if (CurCardCode > 0)
            {
                EvreTix.Doc.DocManager.show_window(CurCardCode);
            }

        }

        public void sent_document_to_site_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            List<long> cardCodes = new List<long>();
            // Card codes are parsed from the text of each selected row's first cell. Rows whose
            // first cell does not parse as a number are skipped, and the remaining codes are sent
            // in one call.
            foreach (UltraGridRow row in GridController.GetSelectedRows(ultraGrid1, false))
            {
                long cardCode = 0;
                if (long.TryParse(row.Cells[0].Text, out cardCode))
                {
                    cardCodes.Add(cardCode);
                }
            }

            EvreTix.Doc.OnlineManager.SendDocuments(cardCodes);
        }

        public void get_document_from_site_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // The download needs the upload-from-online-server access right. The main view is
            // refreshed only when GetServerDocuments returns true.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(ZvitInterface.SubSystems.SActDoc, ZvitInterface.Adm.SettingsType.stUploadFromOnlineServer, true))
                return;

            if (EvreTix.Doc.OnlineManager.GetServerDocuments(OnlineRstPart._ordDocTaxCurrentClassif, this._Owner))
                Globals.MainWindow.RefreshView(true);
        }

        /// <summary>
        /// Builds the list of card codes to print from the selected rows. Packet rows are resolved
        /// through a dialog that chooses between printing the packet, its children or both. A
        /// single code with no classifier journal entry is printed directly. Otherwise extra print
        /// options may be asked for, and printing goes through DocManager or DogPrint.
        /// </summary>
        public void print_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(ZvitInterface.SubSystems.SActDoc, ZvitInterface.Adm.SettingsType.stPrintDoc, true))
                return;

            List<UltraGridRow> selRows = GetSelectedRows(this.ultraGrid1);

            if (selRows.Count == 0) return;

            List<long> codes = new List<long>();
            bool printPackages = false;
            bool printAll = false;
            bool hasParent = false;
            bool hasJournalRecord = false;
            bool isDeclaration = false;
            ZvitShared.Helpers.PrintDocAddInfo aInfo = ZvitShared.Helpers.PrintDocAddInfo.NONE;

            // hasParent is true when any selected row has child rows. Only then are forms checked
            // for being DPA packet forms.
            foreach (UltraGridRow row in selRows)
            {
                if (row.HasChild())
                {
                    hasParent = true;
                    break;
                }
            }

            // hasJournalRecord is true when any selected document has a journal entry with
            // OPERTYPE 7, 8 or 35. It decides which print-option dialogs are offered.
            foreach (UltraGridRow row in selRows)
            {
                object val = row.Cells["CODE"].Value;
                if (val == null || val == DBNull.Value)
                    continue;
                DocJournalDS.CARDJOURNALOPERDataTable dt = ObjHelper.GetReps.GetCardJournalWithoutDataLite(Convert.ToInt64(val));
                if (dt != null)
                {
                    foreach (DocJournalDS.CARDJOURNALOPERRow journalRow in dt)
                    {
                        if (journalRow.OPERTYPE == 7 || journalRow.OPERTYPE == 8 || journalRow.OPERTYPE == 35)
                        {
                            hasJournalRecord = true;
                            break;
                        }
                    }
                }
            }

            foreach (UltraGridRow iRow in selRows)
            {
                var drv = iRow.ListObject as DataRowView;
                var row = drv.Row;

                REPRST2DataTable docs = new REPRST2DataTable();
                // The permission check needs an REPRST2DataTable. Only this row is imported,
                // so the check sees this row alone.
                docs.ImportRow(row);

                // Rows the user may not view are left out of the print list without any message.
                if (EvreTix.galsarix.GalsaRixEng.CheckUserPermForDoc(docs, EvreTix.galsarix.EAccessTypeMess.emtShow)) //Якщо є доступ
                {
                    List<long> childCodes = new List<long>();
                    object val = iRow.Cells["FORM"].Value;
                    bool DPAPacketForm = (hasParent ? ObjHelper.GetReps.CheckIsDPAPacketForm(Convert.ToInt64(val), PacketFormType.pftSndTax) : false);

                    // The packet dialog opens for a packet row only while neither printPackages
                    // nor printAll is set, so after one choice later packet rows reuse it.
                    // Cancelling the dialog aborts the whole print.
                    if (!printPackages && !printAll && DPAPacketForm)
                    {
                        if (!FormPrintOtherDocInfo.CallFormPrintPacketDocs(hasJournalRecord, ref printPackages, ref printAll, ref aInfo))
                            return;
                    }

                    // isDeclaration is true when the dialog chose neither printPackages nor
                    // printAll but returned SHOW_ALL_PERIODS.
                    isDeclaration = !printPackages && !printAll && aInfo == ZvitShared.Helpers.PrintDocAddInfo.SHOW_ALL_PERIODS;

                    // Children are taken from the first child band only when printing all, or in
                    // declaration mode.
                    if (printAll || isDeclaration) //Друковані пакетів 
                    {
                        foreach (UltraGridRow childRow in iRow.ChildBands[0].Rows) //Беремо дочірні ідентифікатори
                        {
                            val = childRow.Cells["CODE"].Value;

                            if (val != null && val != DBNull.Value)
                            {
                                childCodes.Add(Convert.ToInt64(val));
                            }
                        }
                    }

                    // Example for a packet P with children C1 and C2: printPackages adds P only,
                    // printAll adds C1 and C2 but not P, and declaration mode adds P, C1 and C2. A
                    // row that is not a packet always adds its own code.
                    if (!(DPAPacketForm) || printAll || printPackages || isDeclaration)
                    {
                        val = iRow.Cells["CODE"].Value;

                        if (val != null && val != DBNull.Value)
                        {
                            if ((printPackages || !DPAPacketForm) || isDeclaration)//Друкуємо документи які повинні наодрукуватись не частинно
                            {
                                codes.Add(Convert.ToInt64(val));
                            }
                        }

                        if (printAll || isDeclaration) codes.AddRange(childCodes);
                    }
                }
            }

            if (codes.Count > 0)
            {
                // A lone code is printed straight away unless its journal holds OPERTYPE 8 or 35.
                // In that case it falls through to the option handling below.
                if (codes.Count == 1)
                { // Only select, but not PR or PO
                    bool isClassif = false;
                    DocJournalDS.CARDJOURNALOPERDataTable dt = ObjHelper.GetReps.GetCardJournalWithoutDataLite(codes[0]);
                    if (dt != null)
                    {
                        foreach (DocJournalDS.CARDJOURNALOPERRow row in dt)
                        {
                            if (row.OPERTYPE == 8 || row.OPERTYPE == 35)
                            {
                                isClassif = true;
                                break;
                            }
                        }
                    }
                    if (!isClassif)
                    {
                        EvreTix.Doc.DocManager.PrintDocumentList(codes, this.MenuSubSystem);
                        return;
                    }
                }

                bool onlyCurrentClassif = true;

                // The other-info dialog is offered only for selections without child rows whose
                // journals contain a matching entry. Cancelling it aborts printing.
                if (!hasParent && hasJournalRecord
                    && !FormPrintOtherDocInfo.CallFormPrintOtherDocInfo(true, ref onlyCurrentClassif, ref aInfo))
                    return;

                // Asking for either the original or the changed registration number also turns on
                // SHOW_DT_JOURNAL_ALL in the options.
                if ((aInfo & ZvitShared.Helpers.PrintDocAddInfo.SHOW_REG_NUMB_ORIGINAL) != 0 || (aInfo & ZvitShared.Helpers.PrintDocAddInfo.SHOW_REG_NUMB_CHANGED) != 0)
                {
                    aInfo |= ZvitShared.Helpers.PrintDocAddInfo.SHOW_DT_JOURNAL_ALL;
                }

                // onlyCurrentClassif stays true unless the dialog clears it. When it is cleared
                // and aInfo is 0, nothing is printed.
                if (onlyCurrentClassif)
                    EvreTix.Doc.DocManager.PrintDocumentList(codes, aInfo, this.MenuSubSystem);
                else if ((int)aInfo > 0)
                {
                    using (ZvitClientInterface.DogPrint printer = new ZvitClientInterface.DogPrint(null))
                    {
                        bool first = true;
                        foreach (long code in codes)
                        {
                            // DogPrint is called once per code, and only the first call passes the
                            // extra true argument.
                            if (first)
                            {
                                printer.PrintOtherDocInfo(true, code, aInfo);
                                first = false;
                            }
                            else
                                printer.PrintOtherDocInfo(code, aInfo);
                        }
                    }
                }
            }
        }
 
        #endregion

    }
}
