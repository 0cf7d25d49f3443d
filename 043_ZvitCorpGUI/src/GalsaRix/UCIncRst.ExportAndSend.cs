/*
 * Toolbar commands for the report grid ugRst: moving reports to another period, restoring them
 * from trash, toggling grouping, printing, exporting final receipts and budget data, and sending
 * documents to a receiver. Most commands start from GetSelectedRows(ugRst), read the CODE card
 * code and related columns from each row, and pass them to the IReps service obtained from
 * MELVILIAEnvironment. In the start subsystem (_SubSys == ssStart) most commands first check
 * subsystem access and return silently on denial. Documents opened through IReps.OpenDocument are
 * handed to DocManager and closed with CloseDocument afterwards.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitCorpGUI.Org;
using ZvitData;
using EvreTix;
using EvreTix.galsarix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Mail;
using ZvitInterface;
using ZvitInterface.Adm;
using Adm = ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using static ZvitInterface.Mail.MailHeader;
using ZvitShared.Client;
using ZvitShared.Helpers;

namespace ZvitCorpGUI.GalsaRix
{
    public partial class UCIncRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl5, ITabUserRefresh, ITabUserControlSubSystem
    {
        #region Move Document Methods

        /// <summary>
        /// Moves the selected reports into another period. A child row under a data parent row is
        /// moved alone through FormSelPerPackedList.MoveChild; otherwise the selected rows are
        /// filtered, a target period is asked for, and each row whose form is a DPA packet main
        /// form is attached to a packet main document for that period.
        /// </summary>
        private void move_Execute(ToolBase tool)
        {
            // Requires an active data row; group-by rows and an empty grid stop the command.
            if (ugRst == null || ugRst.ActiveRow == null || !ugRst.ActiveRow.IsDataRow)
            {
                return;
            }

            if (!CanProcess())
            {
                return;
            }

            // In the start subsystem the edit-access flag must hold; otherwise nothing is moved.
            if (_SubSys == ZFormPartSubSys.ssStart && !isAccEditDocumentShowMsg)
            {
                return;
            }

            // Если хотим передать документ, то у нас не ORG из этой строки, тоесть берем текущую фирму, 
            // а если копируем то берем из строки Org
            long FirmId = ZvitClientInterface.Client.Globals.CurrentFirm;
            // A non-null ORG overrides the current firm; this FirmId is used only in the child-row
            // branch below, because the multi-row loop rereads ORG for each row.
            object obj = ugRst.ActiveRow.Cells["ORG"].Value;
            if (obj != DBNull.Value)
            {
                FirmId = Convert.ToInt64(obj);
            }

            // Child row: it is moved only when it has a nonzero CODE and its SENDSTT equals
            // stUndef; a null CODE keeps 0 and blocks the move. The branch always returns, so the
            // multi-row path never runs for a child row.
            if (ugRst.ActiveRow.ParentRow != null && ugRst.ActiveRow.ParentRow.IsDataRow)
            {
                // Выбор из кассетной печати
                long FCardCode = 0;
                int FSendstt = -1;

                obj = ugRst.ActiveRow.Cells["CODE"].Value;
                if (obj != DBNull.Value)
                {
                    FCardCode = Convert.ToInt64(obj);
                }

                obj = ugRst.ActiveRow.Cells["SENDSTT"].Value;
                if (obj != DBNull.Value)
                {
                    FSendstt = Convert.ToInt32(obj);
                }

                if (FCardCode != 0 && FSendstt == (int)DocSendStt.stUndef)
                {
                    // Moves with mtMove into the period currently chosen in _PerCombo, not through
                    // the period dialog used for top-level rows.
                    FormSelPerPackedList.MoveChild(FCardCode, _PerCombo.PerDate, _PerCombo.PerType, DocMoveType.mtMove, FirmId);

                    RefreshView();
                }

                return;
            }

            IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            System.Collections.Generic.List<UltraGridRow> SelRows = new System.Collections.Generic.List<UltraGridRow>();
            SelRows = GetSelectedRows(ugRst);

            // не будем передавать РНН
            for (int i = 0; i < SelRows.Count; i++)
            {
                UltraGridRow fRow = SelRows[i];
                long fCode = -1;
                obj = fRow.Cells["CODE"].Value;
                if (obj != DBNull.Value)
                {
                    fCode = Convert.ToInt64(obj);
                }

                // Rows without a positive CODE (null gives -1) are dropped; Remove plus i-- keeps
                // the index on the element that shifted into the removed slot, e.g. removing index
                // 2 of 5 makes the old index 3 become 2, which the next pass reads.
                if (fCode <= 0)
                {
                    SelRows.Remove(fRow);
                    i--;
                    continue;
                }

                obj = fRow.Cells["CHARCODE"].Value;
                // RNN forms, recognised by their CHARCODE through ZTemplateImplData.IsRNNForm, are
                // removed the same way.
                if (obj != DBNull.Value && ZTemplateImplData.IsRNNForm(obj.ToString()))
                {
                    SelRows.Remove(fRow);
                    i--;
                }
            }

            // Nothing left after filtering means no period dialog is shown.
            if (SelRows.Count < 1)
            {
                return;
            }


            // Offers the first day of the current month with a monthly period as the default;
            // cancelling stops before any row is changed.
            FormSelectCopyPeriod fForm = new FormSelectCopyPeriod(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), EPeriodType.Month, "Переміщення звіту");
            if (fForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            for (int i = 0; i < SelRows.Count; i++)
            {
                UltraGridRow fRow = SelRows[i];
                long fCardCode = -1;
                // FirmId is reset per row, so a row with a null ORG uses -1 rather than the
                // previous row's firm.
                FirmId = -1;

                obj = fRow.Cells["CODE"].Value;
                if (obj != DBNull.Value)
                {
                    fCardCode = Convert.ToInt64(obj);
                }

                obj = fRow.Cells["ORG"].Value;
                if (obj != DBNull.Value)
                {
                    FirmId = Convert.ToInt64(obj);
                }

                // Only the first form property row of the card is used; a card without properties,
                // or whose form is not a DPA packet main form, gets no action in this loop.
                var FormPropTable = reps.GetFormPropertyByCardCode(fCardCode);
                if (FormPropTable.Count != 0)
                {
                    TmplDS.FormPropertyRow fr = FormPropTable[0];
                    if (reps.CheckIsDPAPacketForm(fr.FORM, PacketFormType.pftMain))
                    {
                        long MainDocCardCode = 0;
                        long crtFirm;

                        // + 20240909 - формы с ДПА сразу пытаемся направить в пакет, и только если не получится создавать пакет
                        if (FormPacketsList.CallFormPacketsList(fr.FORM, fCardCode, FirmId, fForm.PerDate, fForm.PerType, out MainDocCardCode, out crtFirm, DocMoveType.mtMove, ZvitClientInterface.DocPacketOperType.dpoInsert))
                        {
                            // When CallFormPacketsList returns false the row is skipped; on true a
                            // positive MainDocCardCode is an existing packet main document and the
                            // report is linked to it as a child through SaveDocParent.
                            if (MainDocCardCode > 0)
                            {
                                // имеем документ пакета
                                reps.SaveDocParent(fCardCode, MainDocCardCode);
                            }
                            else
                            {
                                // No existing main document: the DPA packet description for the
                                // form and chosen period is fetched and its MainForm is used to
                                // create the packet main document here.
                                var DPAPackets = reps.GetPacketDPAFormList(fr.FORM, fForm.PerDate, 0, false, false);
                                if (DPAPackets != null)
                                {
                                    // это отчет пакета но документ создается Здесь
                                    DocCrtParam crtParam = new DocCrtParam();
                                    // 20241024 - создаем основной документ пакета по инфе
                                    crtParam.FormCode = DPAPackets.MainForm;
                                    crtParam.PerDate = fForm.PerDate;
                                    crtParam.PerType = fForm.PerType;
                                    crtParam.IDOrg = FirmId;
                                    crtParam.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                                    crtParam.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                                    // колдунство(c)
                                    crtParam.MoveType = DocMoveType.mtMove;
                                    // CreateDocument returns the new card code; only a positive
                                    // code is linked as parent, so a failed creation leaves the
                                    // report without a parent.
                                    long documentCardCode = reps.CreateDocument(crtParam);
                                    if (documentCardCode > 0)
                                    {
                                        reps.SaveDocParent(fCardCode, documentCardCode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region RefreshView
        public void refresh_Execute(ToolBase tool)
        {
            RefreshView();
        }

        #endregion

        #region Restore from Trash
        /// <summary>
        /// Restores the selected documents from trash. Before the trash status is changed, a
        /// document whose form is a DPA packet main form, whose send status is 0 and whose period
        /// is known is placed back into a packet, creating the packet main document when none
        /// exists for its period.
        /// </summary>
        private void restore_from_trash_Execute(ToolBase tool)
        {
            // In the start subsystem edit access to IncRst is required.
            if (_SubSys == ZFormPartSubSys.ssStart && !SubSystemAccess.IsAccess(SubSystems.IncRst, Adm.SettingsType.stEdit, true))
            {
                return;
            }

            System.Collections.Generic.List<UltraGridRow> SelRows = GetSelectedRows(ugRst);
            if (SelRows == null)
            {
                return;
            }

            if (SelRows.Count > 0)
            {
                IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                foreach (UltraGridRow fRow in SelRows)
                {
                    // Reads the underlying DataRow of each grid row; a null CODE skips the row
                    // entirely, including the trash status change.
                    DataRow DR = ((DataRowView)fRow.ListObject).Row;
                    object obj = DR["CODE"];
                    if (obj != DBNull.Value)
                    {
                        long fCode = Convert.ToInt64(obj);
                        
                        long formcode = 0;
                        obj = DR["FORMCODE"];
                        if (obj != null && obj != DBNull.Value)
                        {
                            formcode = Convert.ToInt64(obj);
                        }

                        // 20240918 - 20241021 - если форма пакета то создает новый пакет, туда и переносит
                        if (reps.CheckIsDPAPacketForm(formcode, PacketFormType.pftMain))
                        {
                            // perdate stays at the default DateTime value when PERDATE is null;
                            // the period check below then skips packet handling.
                            DateTime perdate = new DateTime();
                            obj = DR["PERDATE"];
                            if (obj != null && obj != DBNull.Value)
                            {
                                perdate = Convert.ToDateTime(obj);
                            }

                            EPeriodType pertype = EPeriodType.None;
                            obj = DR["PERTYPE"];
                            if (obj != null && obj != DBNull.Value)
                            {
                                // PERTYPE is parsed from its string form, which Enum.Parse accepts
                                // as a member name or a numeric value; any other text throws.
                                pertype = (EPeriodType)Enum.Parse(typeof(EPeriodType), obj.ToString());
                            }

                            long FirmId = 0;
                            obj = DR["ORG"];
                            if (obj != null && obj != DBNull.Value)
                            {
                                FirmId = Convert.ToInt64(obj);
                            }

                            // Only documents with send status 0 are re-packed; others go straight
                            // to the trash status change.
                            if (reps.GetDocSendStt(fCode) == 0)
                            {
                                if (formcode > 0 && perdate > new DateTime() && pertype != EPeriodType.None)
                                {
                                    long MainDocCardCode;
                                    long frmCode;

                                    // Runs in dpoDelete mode; when CallFormPacketsList returns
                                    // false the continue also skips SaveInTrashStatus, so that
                                    // document stays in trash.
                                    if (!FormPacketsList.CallFormPacketsList(formcode, fCode, FirmId, perdate, pertype, out MainDocCardCode, out frmCode, DocMoveType.mtMove, DocPacketOperType.dpoDelete))
                                    {
                                        continue;
                                    }

                                    if (MainDocCardCode > 0)
                                    {
                                        // документ пакета существует
                                        reps.SaveDocParent(fCode, MainDocCardCode);
                                    }
                                    else
                                    {
                                        // документ пакета не существует
                                        var DPAPackets = reps.GetPacketDPAFormList(frmCode, perdate, 0, false, false);
                                        // Uses frmCode returned by CallFormPacketsList, not the
                                        // row's FORMCODE, to look up the packet description; a
                                        // null result leaves the document unparented but it is
                                        // still restored below.
                                        if (DPAPackets != null)
                                        {
                                            // это отчет пакета но документ создается Здесь
                                            DocCrtParam crtParam = new DocCrtParam();
                                            crtParam.FormCode = DPAPackets.MainForm;
                                            crtParam.PerDate = perdate;
                                            crtParam.PerType = pertype;
                                            crtParam.IDOrg = FirmId;
                                            // Unlike the move command, the organisation's EDRPOU
                                            // comes from the row's ORGEDRPOU column.
                                            crtParam.OrgEDRPOU = Convert.ToString(DR["ORGEDRPOU"]);
                                            crtParam.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                                            // колдунство(c)
                                            crtParam.MoveType = DocMoveType.mtMove;

                                            long documentCardCode = reps.CreateDocument(crtParam);

                                            if (documentCardCode > 0)
                                            {
                                                // The new main document is opened, saved through
                                                // SaveDocument and closed inside a using block
                                                // before the report is linked to it; the move
                                                // command links without this save step.
                                                using (var fDocImpl = reps.OpenDocument(documentCardCode, false))
                                                {
                                                    fDocImpl.SaveDocument(reps);
                                                    reps.CloseDocument(documentCardCode);
                                                }

                                                reps.SaveDocParent(fCode, documentCardCode);
                                            }
                                            
                                        }
                                    }
                                }
                            }
                        }

                        // Runs for every row with a CODE unless CallFormPacketsList returned false
                        // above; the last two flags are the same for all rows.
                        reps.SaveInTrashStatus(ZvitClientInterface.Client.Globals.UserID, fCode, true, false);
                    }
                }

                // One refresh after the whole selection, not per row.
                RefreshView();
            }
        }
        #endregion

        #region Group By
        /// <summary>
        /// Shows the group-by box when the state button is checked; unchecking also clears sorting
        /// through EnableGroup.
        /// </summary>
        public void groupby_action_Execute(ToolBase tool)
        {
            if (tool == null)
            {
                return;
            }

            bool isChecked = (tool as StateButtonTool).Checked;
            this.ugRst.DisplayLayout.GroupByBox.Hidden = !isChecked;
            if (!isChecked) EnableGroup();
        }
        private void EnableGroup()
        {
            // Clears sort indicators on every band; the while loop relies on setting
            // SortIndicator.None removing the column from SortedColumns, since it always reads
            // index 0 and would not end otherwise.
            foreach (UltraGridBand ugBand in this.ugRst.DisplayLayout.Bands)
                while (ugBand.SortedColumns.Count > 0)
                    ugBand.SortedColumns[0].SortIndicator = SortIndicator.None;
        }
        #endregion

        #region Print methods

        /// <summary>
        /// Collects card codes of the selected rows the user may print (CheckUserPermForDoc with
        /// amPrint) and prints them in one batch; rows without permission or CODE are skipped
        /// silently.
        /// </summary>
        public void print_Execute(ToolBase tool)
        {
            if (_SubSys == ZFormPartSubSys.ssStart && !SubSystemAccess.IsAccess(MenuSubSystem, Adm.SettingsType.stPrint, true))
            {
                return;
            }

            System.Collections.Generic.List<UltraGridRow> SelRows = GetSelectedRows(ugRst);
            if (SelRows == null)
            {
                return;
            }

            System.Collections.Generic.List<long> nums = new System.Collections.Generic.List<long>();
            foreach (UltraGridRow fRow in SelRows)
            {
                if (CheckUserPermForDoc(fRow, EAccessTypeMess.amPrint))
                {
                    object obj = fRow.Cells["CODE"].Value;

                    if (obj != null && obj != DBNull.Value)
                    {
                        nums.Add((long)Convert.ToInt64(obj));
                    }
                }
            }
                        
            // Called even when nums is empty; PrintDocumentList then opens nothing and returns
            // false.
            PrintDocumentList(nums, PrintDocAddInfo.pdaiNone, MenuSubSystem);                        
        }

        /// <summary>
        /// Opens each card code, stamps the current firm's EDRPOU, department, firm data and key
        /// onto its report, prints all opened documents in one DocManager call and closes those
        /// that are not blocked. Returns DocManager's result, or false when no document could be
        /// opened.
        /// </summary>
        public static bool PrintDocumentList(System.Collections.Generic.List<long> card_code_list, PrintDocAddInfo pai, SubSystems subSystem)
        {
            IReps fReps = MELVILIAEnvironment.GetObject<IReps>();

            string fEDRPOU;
            string fDept;
            byte[] fFirm;
            string fKey;

            IOrg fOrg = MELVILIAEnvironment.GetObject<IOrg>();
            // Firm data is read once for the current firm and applied to every document in the
            // list.
            fOrg.GetFirmData(ZvitClientInterface.Client.Globals.CurrentFirm, out fEDRPOU, out fDept, out fFirm, out fKey);

            System.Collections.Generic.List<ZvitInterface.ZDocumentImplData> docList = new System.Collections.Generic.List<ZvitInterface.ZDocumentImplData>();
            bool result = false;

            foreach (long CardCode in card_code_list)
            {
                double CC = (double)CardCode;
                try
                {
                    // The inner catch rethrows the innermost exception so a DocOperationException
                    // wrapped in another exception still reaches the outer handler; that document
                    // is reported and skipped while the rest continue. Other exception types leave
                    // the method.
                    try
                    {
                        ZDocumentImplData fDocImpl = fReps.OpenDocument(Convert.ToInt64(CC), false);
                        VisualDocument fVDoc = fDocImpl.GetDocumentInstance();
                        fVDoc.Report.OrgEDRPOU = fEDRPOU;
                        fVDoc.Report.OrgDEPT = fDept;
                        fVDoc.Report.FirmData = fFirm;
                        fVDoc.Report.Key = fKey;
                        docList.Add(fDocImpl);
                    }
                    catch (Exception ex) { throw ex.GetBaseException(); }
                }
                catch (DocOperationException ex)
                {
                    MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            if (docList.Count > 0)
            {
                result = DocManager.PrintDocumentList(docList, pai, subSystem, true);
                foreach (ZvitInterface.ZDocumentImplData docImpl in docList)
                {
                    // Blocked documents are left open; only unblocked ones are closed by card
                    // code.
                    if (!docImpl.IsBlocked)
                    {
                        fReps.CloseDocument(docImpl.FCardCode);
                    }
                }
            }

            return result;
        }

        #endregion

        #region Export methods

        /// <summary>
        /// Export of the selected documents, guarded by export access in the start subsystem; the
        /// work is done by ExportDoc.
        /// </summary>
        private void export_Execute(ToolBase tool)
        {
            if (_SubSys == ZFormPartSubSys.ssStart && !SubSystemAccess.IsAccess(SubSystems.IncRst, Adm.SettingsType.stExportDoc, true))
            {
                return;
            }

            ExportDoc();
        }

        /// <summary>
        /// Gathers the final receipt operations (stOutEntKvtFin and stInEntKvtFin journal entries)
        /// of the selected documents into one RTF file chosen by the user.
        /// </summary>
        private void exportFinKvt_Execute(ToolBase tool)
        {
            System.Collections.Generic.List<UltraGridRow> SelRows = GetSelectedRows(ugRst);
            if (SelRows == null)
            {
                return;
            }

            if (SelRows.Count < 1)
            {
                return;
            }

            using (SaveFileDialog fSaveDlg = new SaveFileDialog())
            {
                // The default name is KVT followed by the current date and time and .rtf;
                // OverwritePrompt is off, so choosing an existing file replaces it without a
                // question.
                fSaveDlg.FileName = "KVT" + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".rtf";
                fSaveDlg.OverwritePrompt = false;
                fSaveDlg.Filter = "Word|*.rtf";

                if (fSaveDlg.ShowDialog(this) == DialogResult.OK)
                {
                    if (fSaveDlg.FileName.Length > 0)
                    {
                        RichTextBox fRTB = null;
                        RichTextBox fRTBSave = null;
                        try
                        {
                            int fCount = 0;

                            IReps reps = MELVILIAEnvironment.GetObject<IReps>();

                            // fRTB receives one operation at a time from DocPropsHelper.FillOper;
                            // fRTBSave accumulates the text of all of them.
                            fRTB = new RichTextBox();
                            fRTBSave = new RichTextBox();
                            foreach (UltraGridRow fRow in SelRows)
                            {
                                object obj = ((DataRowView)fRow.ListObject).Row["CODE"];
                                if (obj != DBNull.Value)
                                {
                                    long fCode = Convert.ToInt64(obj);
                                    if (fCode >= 1)
                                    {
                                        // The lite journal is loaded first; the file data is
                                        // fetched only for matching operations, through
                                        // GetCardJournalData.
                                        ZvitData.DocJournalDS.CARDJOURNALOPERDataTable fOperList = reps.GetCardJournalWithoutDataLite(fCode);

                                        foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow jr in fOperList)
                                        {
                                            if (!jr.IsOPERTYPENull())
                                            {
                                                DocSendStt fver = (DocSendStt)jr.OPERTYPE;
                                                if (fver == DocSendStt.stOutEntKvtFin || fver == DocSendStt.stInEntKvtFin)
                                                {
                                                    jr.DATAFILE = reps.GetCardJournalData(jr.CODE);
                                                    // AcceptChanges marks the row unchanged after
                                                    // DATAFILE is assigned, so the loaded data is not
                                                    // treated as a pending edit.
                                                    jr.AcceptChanges();

                                                    DocPropsHelper.FillOper(fRTB, fCode, null, null, jr);

                                                    // Lines are appended as plain text, one per line;
                                                    // fCount grows for each receipt that produced at
                                                    // least one line, e.g. two documents with one final
                                                    // receipt each give fCount 2.
                                                    string[] fLines = fRTB.Lines;
                                                    foreach (string str in fLines)
                                                    {
                                                        fRTBSave.AppendText(str);
                                                        fRTBSave.AppendText(Environment.NewLine);
                                                    }
                                                    if (fLines.Length != 0) fCount++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (fCount > 0)
                            {
                                // Removes a marker text from the combined output before saving;
                                // assigning Text keeps only plain text.
                                fRTBSave.Text = fRTBSave.Text.Replace("\\\\Показати_документ", "");
                                fRTBSave.SaveFile(fSaveDlg.FileName);
                                MsgBox.Show(string.Format("Фінальні квитанції в кількості: {0},\nуспішно збережено у файл: \n{1}",
                                    fCount.ToString(), fSaveDlg.FileName), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MsgBox.Show("Фінальних квитанцій для вибраних звітів не знайдено.",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            // Both boxes are disposed here on success and in the catch on failure;
                            // any exception is shown and ends the command.
                            fRTB.Dispose();
                            fRTB = null;
                            fRTBSave.Dispose();
                            fRTBSave = null;
                            return;
                        }
                        catch (Exception ex)
                        {
                            if (fRTB != null) fRTB.Dispose();
                            if (fRTBSave != null) fRTBSave.Dispose();
                            MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
            }
        }

        #endregion

        #region Export DKU methods
        /// <summary>
        /// Budget export for the organisation record returned by FormOrgSpr.GetRecordRow. When the
        /// tree filter is empty or a folder, 0 is passed, otherwise the filtered organisation's
        /// code; a null record or a CODE not above zero ends the command.
        /// </summary>
        private void exportDKU_Execute(ToolBase tool)
        {
            if (_SubSys == ZFormPartSubSys.ssStart && !SubSystemAccess.IsAccess(SubSystems.IncRst, Adm.SettingsType.stExportDoc, true))
            {
                return;
            }
            
            OrgNodeData filter = OrgFilter;
            DataRow Rec = null;
            Rec = FormOrgSpr.GetRecordRow(filter == null || filter.Kind == OrgNodeKind.Folder ? 0 : filter.Code, false, false);
            
            if (Rec != null)
            {
                long dKUOrg = Convert.ToInt64(Rec["CODE"]);
                if (dKUOrg <= 0)
                {
                    return;
                }
                ExpBudget spr = new ExpBudget();

                // Child reports are exported unless CHILDCOUNT is present and equals 0; a missing
                // or null CHILDCOUNT keeps expChildReps true.
                bool expChildReps = true;
                // если ГРБС 
                if (Rec["CHILDCOUNT"] != null)
                {
                    if (Rec["CHILDCOUNT"] != DBNull.Value)
                    {
                        if (Convert.ToInt32(Rec["CHILDCOUNT"]) == 0)
                        {
                            expChildReps = false;
                        }
                    }
                }

                // Uses the period selected in _PerCombo.
                spr.ShowExpFrm(_PerCombo.PerDate, _PerCombo.PerType, dKUOrg, true, true, expChildReps);
            }
        }
        /// <summary>
        /// Quarterly variant; shares ExportDKUQuartAndYearForm with the yearly command, which
        /// differs only in isyear.
        /// </summary>
        private void exportDKUQuart_Execute(ToolBase tool)
        {
            ExportDKUQuartAndYearForm(false);
        }

        /// <summary>
        /// Same organisation lookup and child-report rule as exportDKU_Execute, but calls
        /// ShowExpFrm_QuartedYearForms with isyear choosing the yearly or quarterly forms.
        /// </summary>
        private void ExportDKUQuartAndYearForm(bool isyear)
        {
            if (_SubSys == ZFormPartSubSys.ssStart && !SubSystemAccess.IsAccess(SubSystems.IncRst, Adm.SettingsType.stExportDoc, true))
            {
                return;
            }

            OrgNodeData filter = OrgFilter;
            DataRow Rec = null;
            Rec = FormOrgSpr.GetRecordRow(filter == null || filter.Kind == OrgNodeKind.Folder ? 0 : filter.Code, false, false);

            if (Rec != null)
            {
                long dKUOrg = Convert.ToInt64(Rec["CODE"]);
                if (dKUOrg <= 0)
                {
                    return;
                }
                ExpBudget spr = new ExpBudget();

                bool expChildReps = true;
                // если ГРБС 
                if (Rec["CHILDCOUNT"] != null)
                {
                    if (Rec["CHILDCOUNT"] != DBNull.Value)
                    {
                        if (Convert.ToInt32(Rec["CHILDCOUNT"]) == 0)
                        {
                            expChildReps = false;
                        }
                    }
                }

                // expChildReps is passed as both the fifth and the seventh argument.
                spr.ShowExpFrm_QuartedYearForms(_PerCombo.PerDate, _PerCombo.PerType, dKUOrg, isyear, expChildReps, true, expChildReps);
            }
        }

        private void exportDKUYear_Execute(ToolBase tool)
        {
            ExportDKUQuartAndYearForm(true);
        }

        #endregion

        #region Send to gov

        /// <summary>
        /// Sends the documents the user may send (amSendGov) by card code through
        /// DocManager.SendDocumentList; they are not opened here.
        /// </summary>
        private void SendToGov(System.Collections.Generic.List<UltraGridRow> selectedRows)
        {
            System.Collections.Generic.List<long> cardCodeList = new System.Collections.Generic.List<long>();
            foreach (UltraGridRow fRow in selectedRows)
            {
                if (CheckUserPermForDoc(((DataRowView)fRow.ListObject).Row, EAccessTypeMess.amSendGov))
                {
                    var obj = fRow.Cells["CODE"].Value;
                    if (obj != null && obj != DBNull.Value)
                    {
                        cardCodeList.Add(Convert.ToInt64(obj));
                    }
                }
            }

            DocManager.SendDocumentList(cardCodeList, this.MenuSubSystem);
        }

        #endregion

        #region Send to main

        /// <summary>
        /// Sends the selected documents as one batch to a single receiver. The receiver is the
        /// configured main organisation mail address when SendRepsToMain is on, that address is
        /// nonzero and CheckMainOrgMailAddr passes; otherwise the user selects one, and cancelling
        /// ends the command before any document is opened.
        /// </summary>
        private void SendToMain(System.Collections.Generic.List<UltraGridRow> selectedRows)
        {
            MailAddrType address_type = MailAddrType.matDept;
            string rcv_address = null;
            long rcv_code = 0;
            System.Collections.Generic.List<ZvitInterface.ZDocumentImplData> docList = new System.Collections.Generic.List<ZvitInterface.ZDocumentImplData>();

            IReps fReps = MELVILIAEnvironment.GetObject<IReps>();

            System.Collections.Generic.List<LockDocListItem> autoUnlock = new System.Collections.Generic.List<LockDocListItem>();
            if (ZvitClientInterface.Client.Globals.SendRepsToMain && ZvitClientInterface.Client.Globals.MainOrgMailAddr != 0)
            {
                if (!DocManager.CheckMainOrgMailAddr()) return;
                rcv_code = ZvitClientInterface.Client.Globals.MainOrgMailAddr;
            }
            else
            {
                if (!DocManager.SelectReceiver(-1, 0, true, out address_type, out rcv_address, out rcv_code))
                {
                    return;
                }
            }

            KeyChkResult keyChkResult = KeyChkResult.Ok;
            IProtect fProtect = MELVILIAEnvironment.GetObject<IProtect>();
            foreach (UltraGridRow fRow in selectedRows)
            {
                // Uses the same amSendGov permission as SendToGov.
                if (CheckUserPermForDoc(((DataRowView)fRow.ListObject).Row, EAccessTypeMess.amSendGov))
                {
                    var obj = fRow.Cells["CODE"].Value;
                    if (obj != null && obj != DBNull.Value)
                    {
                        ZvitInterface.ZDocumentImplData fDocImpl = null;

                        try
                        {
                            try
                            {
                                // Opened with true; a DocOperationException, possibly wrapped, is
                                // shown and that row is skipped.
                                fDocImpl = fReps.OpenDocument(Convert.ToInt64(obj), true);
                            }
                            catch (Exception ex) { throw ex.GetBaseException(); }
                        }
                        catch (DocOperationException ex)
                        {
                            MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        if (fDocImpl != null)
                        {
                            // Added before the key check, so a document that fails the check is
                            // still in docList and gets closed below.
                            docList.Add(fDocImpl);

                            // Checks the licence for the document's template, period and
                            // subsystem; the first failure stops the loop and suppresses sending
                            // of the whole batch.
                            keyChkResult = fProtect.CanProcessDocDate(ZvitClientInterface.Client.Globals.CurrentFirm,
                                fDocImpl.FTmpl.FTmplData.CHARCODE, fDocImpl.FCardData.PERDATE, fDocImpl.FCardData.PERTYPE,
                                ResourceLifeTimeManager.IsNetRealization, MenuSubSystem ,ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.pimWeb);
                            if (keyChkResult != KeyChkResult.Ok)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            if (keyChkResult == KeyChkResult.Ok)
            {
                if (docList.Count > 0)
                {
                    // Direct-Exchange + 20200917
                    DocSigner.BeginCryptoTrans();
                    // The send runs inside a crypto transaction opened by BeginCryptoTrans;
                    // EndCryptoTrans runs in finally so the transaction is closed even if sending
                    // throws.
                    try
                    {
                        DocManager.SendDocumentsToPdr(rcv_code, docList, KvtDocType.kdtInfo, true, SubSystems.IncRst);
                    }
                    finally
                    {
                        DocSigner.EndCryptoTrans();
                    }
                }
            }

            // All opened documents are closed whether or not they were sent.
            foreach (ZvitInterface.ZDocumentImplData docImpl in docList)
            {
                fReps.CloseDocument(docImpl.FCardCode);
            }

            // The licence warning is shown only after the documents are closed.
            if (keyChkResult != KeyChkResult.Ok)
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Sends each permitted document separately, to a receiver derived from the document's own
        /// source address, falling back to a department address chosen by the user. Unlike
        /// SendToMain, documents checked before a failing licence check have already been sent.
        /// </summary>
        private void SendToDept(System.Collections.Generic.List<UltraGridRow> selectedRows)
        {
            long rcv_code = 0;
            System.Collections.Generic.List<ZvitInterface.ZDocumentImplData> docList = new System.Collections.Generic.List<ZvitInterface.ZDocumentImplData>();

            IReps fReps = MELVILIAEnvironment.GetObject<IReps>();

            KeyChkResult keyChkResult = KeyChkResult.Ok;
            IProtect fProtect = MELVILIAEnvironment.GetObject<IProtect>();
            foreach (UltraGridRow fRow in selectedRows)
            {
                if (CheckUserPermForDoc(((DataRowView)fRow.ListObject).Row, EAccessTypeMess.amSendGov))
                {
                    var obj = fRow.Cells["CODE"].Value;
                    if (obj != null && obj != DBNull.Value)
                    {
                        ZvitInterface.ZDocumentImplData fDocImpl = null;

                        try
                        {
                            try
                            {
                                fDocImpl = fReps.OpenDocument(Convert.ToInt64(obj), true);
                            }
                            catch (Exception ex) { throw ex.GetBaseException(); }
                        }
                        catch (DocOperationException ex)
                        {
                            MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        if (fDocImpl != null)
                        {
                            keyChkResult = fProtect.CanProcessDocDate(ZvitClientInterface.Client.Globals.CurrentFirm,
                                fDocImpl.FTmpl.FTmplData.CHARCODE, fDocImpl.FCardData.PERDATE, fDocImpl.FCardData.PERTYPE,
                                ResourceLifeTimeManager.IsNetRealization, MenuSubSystem, ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.pimWeb);
                            if (keyChkResult != KeyChkResult.Ok)
                            {
                                break;
                            }

                            if (keyChkResult == KeyChkResult.Ok)
                            {
                                rcv_code = 0;

                                // The source address is used only when SrcAdrrType is not matNone
                                // and SrcAdrrRcvPar is non-empty; the first address book row of
                                // that type matching the parameter gives the receiver, and any
                                // error during the lookup falls back to 0.
                                if (fDocImpl.SrcAdrrType != (short)MailAddrType.matNone && !string.IsNullOrEmpty(fDocImpl.SrcAdrrRcvPar))
                                {
                                    IZMail fMail = MELVILIAEnvironment.GetObject<IZMail>();
                                    try
                                    {
                                        MailAddrBookDS.ADDRBOOKDataTable tbl;
                                        // SrcAdrrType is a short; its numeric string is parsed
                                        // back into MailAddrType.
                                        MailAddrType mat = (MailAddrType)Enum.Parse(typeof(MailAddrType), fDocImpl.SrcAdrrType.ToString());
                                        tbl = fMail.GetAddrListByType(mat, ZvitClientInterface.Client.Globals.CurrentFirm, fDocImpl.SrcAdrrRcvPar);
                                        if (tbl != null && tbl.Count > 0)
                                        {
                                            rcv_code = (long)tbl[0].CODE;
                                        }
                                    }
                                    catch { rcv_code = 0; }
                                }

                                if (rcv_code == 0)
                                {
                                    // With no receiver found, the user picks a department address;
                                    // cancelling closes this document and moves on to the next
                                    // row.
                                    MailAddrBookDS.ADDRBOOKRow fAdrrBook = FormSelAddr.ShowSelAddr(MailAddrType.matDept);
                                    if (fAdrrBook == null)
                                    {
                                        fReps.CloseDocument(fDocImpl.FCardCode);
                                        continue;
                                    }

                                    rcv_code = (long)fAdrrBook.CODE;
                                }

                                // Direct-Exchange + 20200917
                                DocSigner.BeginCryptoTrans();
                                try
                                {
                                    // docList is reused as a one-element list so
                                    // SendDocumentsToPdr sends only the current document.
                                    docList.Clear();
                                    docList.Add(fDocImpl);
                                    DocManager.SendDocumentsToPdr(rcv_code, docList, KvtDocType.kdtInfo, true, SubSystems.IncRst);
                                }
                                finally
                                {
                                    DocSigner.EndCryptoTrans();
                                }

                                // Closed right after its own send, so documents from this loop are
                                // not kept open together.
                                fReps.CloseDocument(fDocImpl.FCardCode);
                            }

                        }
                    }
                }
            }

            // The warning appears only when the loop was stopped by a failed licence check.
            if (keyChkResult != KeyChkResult.Ok)
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        #endregion
    }
}
