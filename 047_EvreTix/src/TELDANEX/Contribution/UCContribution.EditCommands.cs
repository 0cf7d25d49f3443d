/*
 * Implements the contribution tab's toolbar commands for printing, deleting, opening for editing
 * and copying documents chosen in the ugDocTree grid. In that grid, band 0 rows are parent reports
 * and child band rows are single forms, each identified by its CARDCODE and FORMCODE cells. Every
 * handler begins with a subsystem access check and then reads the active or selected rows. Before
 * a parent is printed, or a child form is deleted or opened, the parent is passed to
 * iContribution.UpdateShortCutForPerson, and documents are then handled through Reps and
 * DocManager. DocYrl, the loaded parent document, is checked for its state: a blocked or signed
 * parent prevents deletion, and any state other than Entered or Maked opens documents read-only.
 */
using EvreTix.TELDANEX.MothlyPersonification;

namespace EvreTix.TELDANEX.Contribution 
{
    public partial class UCContribution : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Друк документу або документів
        /// </summary>
        /// <param name="tool"></param>
        private void printOld_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Without the print right for personified documents, no card codes are collected and
            // nothing is printed.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(ZvitInterface.SubSystems.Tasks, ZvitInterface.Adm.SettingsType.DocsMdoc_pers, true))
            {        
                return;
            }
            // Collects the card codes to print. The child-row branch skips duplicates with
            // Contains, but the parent branch adds the children returned by Reps without that
            // check.
            System.Collections.Generic.List<long> listCardCode = new System.Collections.Generic.List<long>();
            long shortcutcode = 0;
            Infragistics.Win.UltraWinGrid.UltraGridRow iRow;
            // The shortcut code is read before the selection is changed below. Only the child-row
            // branch uses it, as the parent passed to UpdateShortCutForPerson.
            shortcutcode = GetShortCutCode(out iRow);
            // Selected cells are converted into selected rows so that a cell range and a row range
            // go through the same code below. This also changes the grid's visible row selection.
            if (this.ugDocTree.Selected.Cells.Count > 0)  //якщо діапазон ячеєк, то додаємо в колекцію рядків
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in this.ugDocTree.Selected.Cells)
                {
                    // The Contains check adds each row only once when several cells of the same
                    // row are selected.
                    if (!this.ugDocTree.Selected.Rows.Contains(cell.Row))
                    {
                        this.ugDocTree.Selected.Rows.Add(cell.Row);
                    }
                }
            }
            if (this.ugDocTree.Selected.Rows.Count > 0) //якщо виділені рядки
            {
                // Only the band of the first selected row picks the branch. If it is a parent row,
                // that one parent and its children are printed and the other selected rows are not
                // looked at. Otherwise every selected row is handled as a child row.
                if (this.ugDocTree.Selected.Rows[0].Band.Index == 0)
                {
                    if (this.ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != System.DBNull.Value)
                    {
                        long longCardCode = System.Convert.ToInt64(this.ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);
                        // Codes of zero or less add nothing, so the list stays empty and
                        // PrintDocumentList is not called.
                        if (longCardCode > 0)
                        {
                            // The parent is updated with the control's AutoCalc and Recal flags
                            // for tables 1 to 3 before its own card and its child cards are
                            // collected.
                            this.iContribution.UpdateShortCutForPerson(longCardCode, this.AutoCalcTab1, this.AutoCalcTab2, this.AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, this.RecalTab1, this.RecalTab2, this.RecalTab3);
                            // Child cards are read by parent id. The parent's code goes first,
                            // then each child CODE in table order: parent 100 with children 101
                            // and 102 gives [100, 101, 102].
                            System.Data.DataTable tbReport = this.Reps.GetCardCodesByIdParent(longCardCode);
                            listCardCode.Add(longCardCode);
                            foreach (System.Data.DataRow dRow in tbReport.Rows)
                            {
                                listCardCode.Add(System.Convert.ToInt64(dRow["CODE"]));
                            }
                        }
                    }
                }
                else
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugDocTree.Selected.Rows)
                    {
                        long cardCode = 0;
                        // Rows whose CARDCODE text does not parse as a long are skipped, so forms
                        // without a saved card are left out of the print list.
                        if (long.TryParse(row.Cells["CARDCODE"].Value.ToString(), out cardCode))
                        {
                            int formCode = System.Convert.ToInt32(row.Cells["FORMCODE"].Value);
                            // For forms where IsYrlContribution4 or one of IsTab1/2/3Contribution4
                            // is true, the parent named by shortcutcode is updated. This happens
                            // once for each matching row, so three such selected rows update it
                            // three times.
                            if (ZvitInterface.ContibutionFunc.IsYrlContribution4(formCode) || ZvitInterface.ContibutionFunc.IsTab1Contribution4(formCode) || ZvitInterface.ContibutionFunc.IsTab2Contribution4(formCode) ||
                                ZvitInterface.ContibutionFunc.IsTab3Contribution4(formCode))
                            {
                                this.iContribution.UpdateShortCutForPerson(shortcutcode, this.AutoCalcTab1, this.AutoCalcTab2, this.AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, this.RecalTab1, this.RecalTab2, this.RecalTab3);
                            }
                            if (!listCardCode.Contains(cardCode))
                            {
                                listCardCode.Add(cardCode);
                            }
                        }
                    }
                }
            }
            // PrintDocumentList is called only when at least one card code was collected.
            if (listCardCode.Count > 0)
            {
                EvreTix.Doc.DocManager.PrintDocumentList(listCardCode, ZvitShared.Helpers.PrintDocAddInfo.PrintDocSelected, ZvitInterface.SubSystems.DocsMDocpers, true, false, null);
            }
        }

        /// <summary>
        /// Видалення списку документів і їх реєстрів
        /// </summary>
        /// <param name="tool"></param>
        private void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Deletion needs the delete_doc_pers right. Without it the method returns before any
            // row is read.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(ZvitInterface.SubSystems.Tasks, ZvitInterface.Adm.SettingsType.delete_doc_pers, true))
            {
                return;
            }
            // These checks apply to the loaded parent DocYrl, whichever child row is active.
            if (this.DocYrl != null)
            {
                // Signing data is loaded only when not yet cached. The first row of the returned
                // table is stored on DocYrl, so later calls reuse it instead of querying Reps
                // again.
                if (this.DocYrl.FDocSignData == null)
                {
                    var dataCertReestr = this.Reps.GetDocumentSigningData(this.DocYrl.FCardCode, null);
                    if (dataCertReestr != null && dataCertReestr.Rows.Count != 0)
                    {
                        this.DocYrl.FDocSignData = dataCertReestr[0];
                    }
                }

                // A blocked parent shows BlockDoc and stops the deletion before any confirmation
                // is asked.
                if (this.DocYrl.FDocState == ZvitInterface.DocState.Blocked)
                {
                    ZvitClientInterface.MsgBox.Show(global::EvreTix.Properties.MonthPers.BlockDoc, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // A signed parent shows CantDelete and stops the deletion the same way.
                if (this.DocYrl.FDocState == ZvitInterface.DocState.Signed)
                {
                    ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.CantDelete, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // The conditions short-circuit. With no active row, or a DBNull CARDCODE (a form that
            // was never created), the confirmation is not shown. Only a Yes answer continues. The
            // row's ListObject is read as a DataRowView.
            if (this.ugDocTree.ActiveRow != null &&
                (this.ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["CARDCODE"] != System.DBNull.Value &&
                ZvitClientInterface.MsgBox.Show(EvreTix.Properties.Resources.DelCertReestr,ZvitClientInterface.Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // FORMCODE and CARDCODE come from the bound data row rather than from the grid
                // cells.
                int FormCode = System.Convert.ToInt32((this.ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["FORMCODE"]);
                long longCardCode = System.Convert.ToInt64((this.ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["CARDCODE"]);
                if (longCardCode > 0)
                {
                    try
                    {
                        try
                        {
                            // PERDATE, PERTYPE, DOCNAME and FORM are read before anything is
                            // deleted, because the log entry written after deletion needs the
                            // card's values.
                            System.Collections.Generic.Dictionary<string, object> fieldsData = (System.Collections.Generic.Dictionary<string, object>)ZvitInterface.ObjHelper.GetReps.GetCardFieldsData(longCardCode, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
                            // For a parent form, each child card is deleted first, using that
                            // child's own FORM and CODE columns. Only then is the parent removed
                            // through DeleteMAINByCardCode.
                            if (ZvitInterface.ContibutionFunc.IsYrlContribution4(FormCode))
                            {
                                System.Data.DataTable tbReport = this.Reps.GetCardCodesByIdParent(longCardCode);
                                foreach (System.Data.DataRow dRow in tbReport.Rows)
                                {
                                    DeleteDocByFormAndCardCode(System.Convert.ToInt32(dRow["FORM"]), System.Convert.ToInt64(dRow["CODE"]));
                                }
                                this.iContribution.DeleteMAINByCardCode(longCardCode, FormCode);
                            }
                            else
                            {
                                // A single child form is deleted. If a parent is loaded, it is
                                // then passed to UpdateShortCutForPerson.
                                DeleteDocByFormAndCardCode(FormCode, longCardCode);
                                if (this.DocYrl != null)
                                {
                                    this.iContribution.UpdateShortCutForPerson(this.DocYrl.FCardCode, this.AutoCalcTab1, this.AutoCalcTab2, this.AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, this.RecalTab1, this.RecalTab2, this.RecalTab3);
                                }
                            }
                            // The delete event is logged only when a fresh read of the card's CODE
                            // returns no fields, meaning the card no longer exists. If the card is
                            // still there, nothing is logged.
                            if (!System.Linq.Enumerable.Any(ZvitInterface.ObjHelper.GetReps.GetCardFieldsData(longCardCode, new string[] { "CODE" })))
                            {
                                AddLogEvent(ZvitInterface.LogEnum.Delete, fieldsData);
                            }
                        }
                        catch (System.Exception e)
                        {
                            // Rethrows the innermost exception. A DocOperationException wrapped
                            // inside another exception is therefore caught by the outer handler,
                            // while other exception types leave this method.
                            throw e.GetBaseException();
                        }
                    }
                    catch (ZvitInterface.DocOperationException ex)
                    {
                        // Only DocOperationException is shown to the user, with its message. The
                        // grid refresh below still runs after it.
                        ZvitClientInterface.MsgBox.Show(ex.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    // The grid is reloaded after a deletion attempt that finished or failed with a
                    // DocOperationException. Any other exception skips the refresh.
                    this.RefreshGrid();
                }
            }
        }
        /// <summary>
        /// Відкриття документу або документів для редагування
        /// </summary>
        /// <param name="tool"></param>
        private void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // iTab is always 1. It is written to FCtrlSum and, for new forms, to the FORM_TYPE
            // property.
            int iTab = 1;
            // editFlag blocks reentry: a call made while an earlier one is still running returns
            // at once. The outer finally sets the flag back to 0 on every way out.
            if (this.editFlag > 0)
            {
                return;
            }
            // Set only after a new document is created. Opening an existing document does not
            // reload the grid.
            bool _RefreshGrid = false;
            try
            {   
                this.editFlag++;
                long currOrgCode = ZvitClientInterface.Client.Globals.CurrentFirm;
                string currOrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                bool isNewContribution = true;
                double decrCoef = 0; //Понижуючий коефіцієнт для 6-и
                if (this.ugDocTree.ActiveRow != null)
                {
                    // The outer finally still resets editFlag after this early return, so the next
                    // edit command works normally.
                    if (this.ugDocTree.ActiveRow.Band.Index == 0) //якщо обрано головний
                    {
                        this.ugDocTree.ActiveRow.Expanded = !this.ugDocTree.ActiveRow.Expanded;
                        return;
                    }
                    long activeCardCode = 0;
                    int formCode = System.Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value);

                    // For forms where IsTab7Contribution4 is true, the current firm's PFUPILG
                    // column must be non-zero. A null, DBNull or 0 value shows NotPFUPILGMsg and
                    // ends the command.
                    if (ZvitInterface.ContibutionFunc.IsTab7Contribution4(formCode))
                    {
                        object val = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IOrg>().GetColValueByOrgID("PFUPILG", currOrgCode);
                        if ((val == System.DBNull.Value || val == null || System.Convert.ToInt32(val) == 0))
                        {
                            ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.NotPFUPILGMsg, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                    }

                    long activeDocCardCode = 0;
                    // A DBNull or non-numeric CARDCODE leads to the create path. For an existing
                    // document, TryParse also fills activeCardCode, which the open step below
                    // uses.
                    if ((this.ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["CARDCODE"] == System.DBNull.Value ||
                        !long.TryParse((this.ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["CARDCODE"].ToString(), out activeCardCode))
                    {   //Документ не створено
                        // A form that is not valid for the period is not created. CheckActualForm
                        // shows the message itself.
                        if (!CheckActualForm(formCode))
                        {
                            return;
                        }

                        // The parent may not exist yet. Its code then stays 0 and is passed by
                        // ref, so CreateYrlAndDoc can set it.
                        if (this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                        {
                            activeDocCardCode = System.Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                        }
                        // Every sibling form under the same parent is checked. One sibling with
                        // FORM_TYPE 3 or 5 blocks creation, with CancelDocCrt or AdditionalDocCrt
                        // respectively.
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugDocTree.ActiveRow.ParentRow.ChildBands[0].Rows)
                        {
                            if (row.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                            {
                                int ftype = System.Convert.ToInt32(row.Cells["FORM_TYPE"].Value);
                                if (ftype == 3)
                                {
                                    ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.CancelDocCrt, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    return;
                                }
                                if (ftype == 5)
                                {
                                    ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.AdditionalDocCrt, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    return;
                                }
                            }
                        }
                        // The create right is checked only after the form and sibling checks, so
                        // their messages can appear even to a user without that right.
                        if (!ZvitClientInterface.SubSystemAccess.IsAccess(ZvitInterface.SubSystems.Tasks, ZvitInterface.Adm.SettingsType.create_contribution, true))
                        {
                            return;
                        }
                        //перевірка на введення 6..2
                        if (ZvitInterface.ContibutionFunc.IsTab6Contribution4(formCode))
                        {
                            // A form where IsTab6Contribution4 is true is not created while the
                            // loaded parent is in any state other than Entered or Maked. The
                            // command returns without a message.
                            if (this.DocYrl != null && this.DocYrl.FDocState != ZvitInterface.DocState.Entered && this.DocYrl.FDocState != ZvitInterface.DocState.Maked)
                            {
                                return;
                            }
                            // The reducing coefficient is only offered for periods from
                            // Date05_2015 up to but not including Date01_2016, and not when
                            // ORG_TYPE_TELDANEX is 2 or 3. A declined prompt leaves decrCoef at 0, so
                            // DECRCOEF is not written later.
                            if (ORG_TYPE_TELDANEX != 2 && ORG_TYPE_TELDANEX != 3 && this.PerDate >= ZvitInterface.ZMonthPersValidate.Date05_2015 && this.PerDate < ZvitInterface.ZMonthPersValidate.Date01_2016)
                            {
                                if (ZvitClientInterface.MsgBox.Show("Використовувати Понижуючий коефіцієнт для розрахунку суми нарахування єдиного внеску?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Both filters limit HBDECRCOEF to the year and month of
                                    // perCombos.PerDate, which can differ from this.PerDate used
                                    // in the period test above.
                                    var listFilters = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>() {
                                    new System.Collections.Generic.Dictionary<string, object>(){ {"colName", "YEARS"},{"operType", ZvitInterface.OperType.EqualTo},{"val", this.perCombos.PerDate.Year} },
                                    new System.Collections.Generic.Dictionary<string, object>(){ {"colName", "MONTHES"},{"operType", ZvitInterface.OperType.EqualTo},{"val", this.perCombos.PerDate.Month} }
                                };
                                    ZvitInterface.IRefBook iRefBook = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook;
                                    System.Collections.ArrayList filters = new System.Collections.ArrayList();
                                    // The column filter list goes in the third slot of the filters
                                    // argument. The first two slots are passed as null.
                                    filters.Add(null);
                                    filters.Add(null);
                                    filters.Add(listFilters);
                                    string filter;
                                    // The filter text returned through the out parameter is not
                                    // read afterwards. Only the returned table is used.
                                    var results = iRefBook.GetSpr("HBDECRCOEF", filters, ZvitClientInterface.Client.Globals.CurrentFirm, false, false, out filter);

                                    // The table is filtered again by year and month. Exactly one
                                    // matching row with a non-null VAL supplies the coefficient. A
                                    // VAL that cannot be converted ends the command before any
                                    // document is created.
                                    var dataRows = results.Select("YEARS = " + this.perCombos.PerDate.Year + " AND MONTHES = " + this.perCombos.PerDate.Month);
                                    if (dataRows.Length == 1 && dataRows[0]["VAL"] != null && dataRows[0]["VAL"] != System.DBNull.Value)
                                    {
                                        try
                                        {
                                            decrCoef = System.Convert.ToDouble(dataRows[0]["VAL"]);
                                        }
                                        catch
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Fallback lookup through FormZvitSpr.GetRecord. The
                                        // coefficient is accepted only when the returned
                                        // dictionary has more than one entry; a one-entry result
                                        // counts as not found and the command returns.
                                        var dict = FormZvitSpr.GetRecord("HBDECRCOEF", "YEARS", this.perCombos.PerDate.Year.ToString(), null, null, listFilters);
                                        if (dict.Count > 1)
                                        {
                                            try
                                            {
                                                decrCoef = System.Convert.ToDouble(dict["VAL"]);
                                            }
                                            catch
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        // Creates the form, and the parent if needed. It returns the new form's
                        // code in activeCardCode and the parent's code through the ref argument.
                        // The grid refresh is then scheduled.
                        this.CreateYrlAndDoc(formCode, true, this.perCombos.PerDate, this.perCombos.PerType, ref activeDocCardCode, out activeCardCode);
                        _RefreshGrid = true;
                    }
                    else
                    {
                        // For an existing form, the parent's CARDCODE is read directly from the
                        // parent row.
                        isNewContribution = false;
                        activeDocCardCode = System.Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    }
                    // Opening happens only for a positive form code. If creation produced no code,
                    // nothing opens, but the grid is still refreshed in the finally.
                    if (activeCardCode > 0) //відкрити документ для редагування
                    {
                        var iWait = ZvitClientInterface.Client.Globals.MainWindow;
                        object iWaitForm = null;
                        try
                        {
                            try
                            {
                                // The wait form is shown before any document work. It is hidden in
                                // the finally only if it was actually created.
                                iWaitForm = iWait.ShowWait(global::EvreTix.Properties.MonthPers.OpenDoc);
                                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                                (iWaitForm as System.Windows.Forms.UserControl).Refresh();

                                // ui is built from this control's PerType and PerDate. Below, only
                                // its PerDate is used, to give the month bounds for FillNewBSVDoc.
                                EvreTix.TELDANEX.MothlyPersonification.MonthPersMain ui = new EvreTix.TELDANEX.MothlyPersonification.MonthPersMain(this.PerType, this.PerDate);

                                bool signed = false;

                                // With no loaded parent, signed stays false and documents open
                                // editable, unless the period or access checks below make them
                                // read-only.
                                if (this.DocYrl != null)
                                {
                                    if (this.DocYrl.FDocSignData == null)
                                    {
                                        var dataCertReestr = this.Reps.GetDocumentSigningData(this.DocYrl.FCardCode, null);
                                        if (dataCertReestr != null && dataCertReestr.Rows.Count != 0)
                                        {
                                            this.DocYrl.FDocSignData = dataCertReestr[0];
                                        }
                                    }
                                    if (this.DocYrl.FDocState != ZvitInterface.DocState.Entered && this.DocYrl.FDocState != ZvitInterface.DocState.Maked) //якщо не введено, то для читання
                                    {
                                        signed = true;
                                    }
                                }


                                // A parent form is updated first. It then opens with only Excel
                                // operations enabled and with copy and del hidden.
                                if (ZvitInterface.ContibutionFunc.IsYrlContribution4(formCode)) //якщо річний звіт
                                {
                                    this.iContribution.UpdateShortCutForPerson(activeCardCode, this.AutoCalcTab1, this.AutoCalcTab2, this.AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, this.RecalTab1, this.RecalTab2, this.RecalTab3);
                                    ZvitInterface.ZDocumentImplData doc = this.Reps.OpenDocument(activeCardCode, signed);

                                    doc.EnableOp = ZvitInterface.EnableOperations.Excel;
                                    if (doc.DisabledMenuItemsList == null)
                                    {
                                        doc.DisabledMenuItemsList = new System.Collections.Generic.List<string>();
                                    }
                                    doc.DisabledMenuItemsList.AddRange(new string[] { "copy", "del" });

                                    // Read-only when signed, or when the form is valid neither for
                                    // PerDate nor for Date01_2016, which is the same test
                                    // CheckActualForm uses. CodeEdRUF is added with OR, so other
                                    // flags are kept.
                                    if (signed || (!ZvitInterface.ContibutionFunc.IsActualContribution(formCode, this.PerDate) && !ZvitInterface.ContibutionFunc.IsActualContribution(formCode, ZvitInterface.ZMonthPersValidate.Date01_2016)))
                                    {
                                        doc.ReadOnly = true;
                                        doc.FCardData.FLAGS |= (int)ZvitInterface.RepsFlags.CodeEdRUF;
                                    }
                                    // Extra disabled items are added after this method's own list.
                                    // The AccEditDocument check comes last, so a user without edit
                                    // rights always gets a read-only document.
                                    DocAddDisabledMenuItemsList(ref doc);
                                    if (!this.AccEditDocument)
                                    {
                                        doc.ReadOnly = true;
                                    }
                                    // Parents open through the overload without DocEditParams.
                                    // Child forms below pass explicit edit parameters.
                                    EvreTix.Doc.DocManager.OpenDocView(doc, ZvitInterface.SubSystems.Tasks);
                                }
                                else if (ZvitInterface.ContibutionFunc.IsTab1Contribution4(formCode) || ZvitInterface.ContibutionFunc.IsTab2Contribution4(formCode) ||
                                    ZvitInterface.ContibutionFunc.IsTab3Contribution4(formCode))
                                {
                                    // The parent is updated only when its code is known. A code of
                                    // 0 from a failed lookup skips the update.
                                    if (activeDocCardCode > 0)
                                    {
                                        this.iContribution.UpdateShortCutForPerson(activeDocCardCode, this.AutoCalcTab1, this.AutoCalcTab2, this.AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, this.RecalTab1, this.RecalTab2, this.RecalTab3);
                                    }
                                    ZvitInterface.ZDocumentImplData doc = this.Reps.OpenDocument(activeCardCode, signed);
                                    // For a form created just now, the document script's
                                    // NewDocument and then OpenDocument run before the view is
                                    // shown. Existing forms open without them.
                                    if (isNewContribution)
                                    {
                                        doc.GetDocumentInstance().Script.NewDocument();
                                        doc.GetDocumentInstance().Script.OpenDocument();
                                    }
                                    doc.FCtrlSum = iTab;

                                    doc.EnableOp = ZvitInterface.EnableOperations.Excel;
                                    if (doc.DisabledMenuItemsList == null)
                                    {
                                        doc.DisabledMenuItemsList = new System.Collections.Generic.List<string>();
                                    }
                                    // Besides copy and del, loading, sign-register, export and
                                    // encrypted-save commands are hidden for these forms.
                                    doc.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "set_sign_reestr", "export", "save_crypt_doc", "copy", "del" });

                                    if (signed || (!ZvitInterface.ContibutionFunc.IsActualContribution(formCode, this.PerDate) && 
                                        !ZvitInterface.ContibutionFunc.IsActualContribution(formCode, ZvitInterface.ZMonthPersValidate.Date01_2016)))
                                    {
                                        doc.ReadOnly = true;
                                        doc.FCardData.FLAGS |= (int)ZvitInterface.RepsFlags.CodeEdRUF;
                                    }
                                    DocAddDisabledMenuItemsList(ref doc);
                                    if (!this.AccEditDocument)
                                    {
                                        doc.ReadOnly = true;
                                    }
                                    // Forms for tables 1 to 3 open with ESVDocEditParams. Table 4
                                    // forms and the later tables use the base DocEditParams.
                                    EvreTix.Doc.DocEditParams docEditParams = new ESVDocEditParams();
                                    EvreTix.Doc.DocManager.OpenDocView(doc, docEditParams, ZvitInterface.SubSystems.Tasks, false, null, true);
                                }
                                else if (ZvitInterface.ContibutionFunc.IsTab4Contribution4(formCode))
                                {
                                    if (activeDocCardCode > 0)
                                    {
                                        this.iContribution.UpdateShortCutForPerson(activeDocCardCode, this.AutoCalcTab1, this.AutoCalcTab2, this.AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, this.RecalTab1, this.RecalTab2, this.RecalTab3);
                                    }
                                    // Table 4 forms open like tables 1 to 3, but their scripts are
                                    // not run for new documents and FCtrlSum is not set.
                                    ZvitInterface.ZDocumentImplData doc = this.Reps.OpenDocument(activeCardCode, signed);

                                    doc.EnableOp = ZvitInterface.EnableOperations.Excel;
                                    if (doc.DisabledMenuItemsList == null)
                                    {
                                        doc.DisabledMenuItemsList = new System.Collections.Generic.List<string>();
                                    }
                                    doc.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "set_sign_reestr", "export", "save_crypt_doc", "copy", "del" });

                                    if (signed || (!ZvitInterface.ContibutionFunc.IsActualContribution(formCode, this.PerDate) && !ZvitInterface.ContibutionFunc.IsActualContribution(formCode, ZvitInterface.ZMonthPersValidate.Date01_2016)))
                                    {
                                        doc.ReadOnly = true;
                                        doc.FCardData.FLAGS |= (int)ZvitInterface.RepsFlags.CodeEdRUF;
                                    }
                                    DocAddDisabledMenuItemsList(ref doc);
                                    if (!this.AccEditDocument)
                                    {
                                        doc.ReadOnly = true;
                                    }
                                    EvreTix.Doc.DocEditParams docEditParams = new EvreTix.Doc.DocEditParams();
                                    EvreTix.Doc.DocManager.OpenDocView(doc, docEditParams, ZvitInterface.SubSystems.Tasks, false, null, true);
                                }
                                else if (ZvitInterface.ContibutionFunc.IsTab5Contribution4(formCode) || ZvitInterface.ContibutionFunc.IsTab6Contribution4(formCode) || ZvitInterface.ContibutionFunc.IsTab7Contribution4(formCode) || ZvitInterface.ContibutionFunc.IsTab8Contribution4(formCode) || ZvitInterface.ContibutionFunc.IsTab9Contribution4(formCode))
                                {
                                    // An existing form is refreshed through its parent before
                                    // opening. Forms with a code below 9215 also get
                                    // RefreshForm_Type.
                                    if (!isNewContribution)
                                    {
                                        this.iContribution.UpdateShortCutForPerson(activeDocCardCode, this.AutoCalcTab1, this.AutoCalcTab2, this.AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, this.RecalTab1, this.RecalTab2, this.RecalTab3);
                                        if (formCode < 9215)
                                            this.iContribution.RefreshForm_Type(formCode, activeCardCode); //коректор для звітів, що не мають таблиці НОРМА
                                    }

                                    ZvitInterface.ZDocumentImplData doc = this.Reps.OpenDocument(activeCardCode, signed);
                                    // A new form is filled in, saved and disposed here, and then
                                    // reopened after the follow-up calls. The later menu setup
                                    // therefore always works on a fresh document object.
                                    if (isNewContribution)
                                    {
                                        MELVILIA.Document.VisualDocument vDoc = doc.GetDocumentInstance();
                                        MELVILIA.Document.MetaInfo.PropertyInfo pInfo = vDoc.GetPropertyInfo("FORM_TYPE");
                                        // FORM_TYPE is set to iTab only when the document defines
                                        // that property.
                                        if (pInfo != null)
                                        {
                                            ((MELVILIA.Document.Data.AbstractDocumentRow)vDoc).SetValue(pInfo, iTab);
                                        }
                                        // DECRCOEF is written only for a Tab6 form with a
                                        // coefficient strictly between 0.3 and 1. For example, 0.6
                                        // is written, while 0.3, 1 or the default 0 from a
                                        // declined prompt are not.
                                        if (decrCoef > 0.3 && decrCoef < 1 && ZvitInterface.ContibutionFunc.IsTab6Contribution4(formCode))
                                        {
                                            pInfo = vDoc.GetPropertyInfo("DECRCOEF");
                                            if (pInfo != null)
                                            {
                                                ((MELVILIA.Document.Data.AbstractDocumentRow)vDoc).SetValue(pInfo, decrCoef);
                                            }
                                        }
                                        doc.FCtrlSum = iTab;
                                        // An empty TAB1 gets one inserted row, so the saved
                                        // document always has at least one row in that table.
                                        MELVILIA.Document.Data.IDocumentTable tbTab1 = ((MELVILIA.Document.Data.AbstractDocumentRow)vDoc).GetTable("TAB1");
                                        if (tbTab1.GetRowCount() == 0)
                                        {
                                            tbTab1.InsertRow(0);
                                        }
                                        // The document is saved and disposed before FillNewBSVDoc
                                        // and the parent update. Those calls receive only card
                                        // codes, and the document is reopened afterwards.
                                        doc.SaveDocument(this.Reps);
                                        doc.Dispose();
                                        doc = null;

                                        // Only the listed form codes get FillNewBSVDoc. The range
                                        // runs from ui.PerDate to the last day of that month, for
                                        // example day 29 for a February in a leap year.
                                        switch(formCode)
                                        {
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_6552: 
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_7341: 
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_8947: 
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_9720: 
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_9884:
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_11767:
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_13129:
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_13438:
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_13153:
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_13430:
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_16159:
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_16199:
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_19781:
                                            case (int)ZvitInterface.Form.FormCodeConst.FORMCODE_19772:
                                                this.iContribution.FillNewBSVDoc(activeCardCode, currOrgCode, ui.PerDate, new System.DateTime(ui.PerDate.Year, ui.PerDate.Month, System.DateTime.DaysInMonth(ui.PerDate.Year, ui.PerDate.Month)), true); //для БСВ, ФСС, ДСС відкриваємо наедання
                                                break;
                                        }

                                        // The parent is updated after the fill and before the
                                        // reopen, so the form and its parent are both up to date
                                        // when the view appears.
                                        this.iContribution.UpdateShortCutForPerson(activeDocCardCode, this.AutoCalcTab1, this.AutoCalcTab2, this.AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, this.RecalTab1, this.RecalTab2, this.RecalTab3);
                                        doc = this.Reps.OpenDocument(activeCardCode, false); //повторний запит //щоб не блокувати кнопки Функції
                                    }
                                    if (doc.DisabledMenuItemsList == null)
                                    {
                                        doc.DisabledMenuItemsList = new System.Collections.Generic.List<string>();
                                    }
                                    // A Tab6 form for a period from Date01_2016 keeps autocalc_doc
                                    // enabled. Earlier Tab6 periods hide it, and the other forms
                                    // of this group hide both autocalc_doc and recalc_doc.
                                    if (ZvitInterface.ContibutionFunc.IsTab6Contribution4(formCode))
                                    {
                                        if (this.PerDate >= ZvitInterface.ZMonthPersValidate.Date01_2016)
                                        {
                                            doc.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "set_sign_reestr", "export", "save_crypt_doc", "copy", "del" });
                                        }
                                        else
                                        {
                                            doc.DisabledMenuItemsList.AddRange(new string[] { "autocalc_doc", "load_doc_data", "set_sign_reestr", "export", "save_crypt_doc", "copy", "del" });
                                        }
                                    }
                                    else
                                    {
                                        doc.DisabledMenuItemsList.AddRange(new string[] { "autocalc_doc", "load_doc_data", "set_sign_reestr", "recalc_doc", "export", "save_crypt_doc", "copy", "del" });
                                    }
                                    // The same read-only rule as the other branches. Because the
                                    // reopen passed false, this is the only place where the signed
                                    // state makes these forms read-only.
                                    if (signed || (!ZvitInterface.ContibutionFunc.IsActualContribution(formCode, this.PerDate) && !ZvitInterface.ContibutionFunc.IsActualContribution(formCode, ZvitInterface.ZMonthPersValidate.Date01_2016)))
                                    {
                                        doc.ReadOnly = true;
                                        doc.FCardData.FLAGS |= (int)ZvitInterface.RepsFlags.CodeEdRUF;
                                    }
                                    // add_rec is hidden only when the document is already
                                    // read-only at this point. The AccEditDocument check below
                                    // does not add it.
                                    if (doc.ReadOnly)
                                    {//добавляем запрещенные кнопки которые должны быть неактивны при ReadOnly==true
                                        doc.DisabledMenuItemsList.Add("add_rec");
                                    }
                                    DocAddDisabledMenuItemsList(ref doc);
                                    if (!this.AccEditDocument)
                                    {
                                        doc.ReadOnly = true;
                                    }
                                    EvreTix.Doc.DocEditParams docEditParams = new EvreTix.Doc.DocEditParams();
                                    EvreTix.Doc.DocManager.OpenDocView(doc, docEditParams, ZvitInterface.SubSystems.Tasks, false, null, true);
                                }
                            }
                            catch (System.Exception e)
                            {
                                // Same unwrapping as in deletion, so a wrapped
                                // DocOperationException reaches the catch below.
                                throw e.GetBaseException();
                            }
                        }
                        catch (ZvitInterface.DocOperationException ex)
                        {
                            ZvitClientInterface.MsgBox.Show(ex.Message, ZvitClientInterface.Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                        finally
                        {
                            // Runs on success and on every exception, so the cursor and the wait
                            // form are always restored.
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            if (iWaitForm != null)
                            {
                                iWait.HideWait(iWaitForm);
                            }
                        }
                    }
                }
            }
            finally
            {
                // The grid is refreshed only after a creation. It also runs when the open step
                // threw or returned early.
                if (_RefreshGrid)
                {
                    this.RefreshGrid();
                }
                this.editFlag = 0;
            }
        }
        

        /// <summary>
        /// Перевірка актуальності форми у період
        /// </summary>
        /// <returns></returns>
        private bool CheckActualForm(int formcode = 0)
        {
            // A formcode of 0 means the form is taken from the grid: the active cell's row first,
            // then the active row. A DBNull FORMCODE leaves it at 0.
            if (formcode == 0)
            {
                if (this.ugDocTree.ActiveCell != null)
                {
                    if (this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != System.DBNull.Value)
                    {
                        formcode = System.Convert.ToInt32(this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                    }
                }
                else if (this.ugDocTree.ActiveRow != null)
                {
                    if (this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value != System.DBNull.Value)
                    {
                        formcode = System.Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                    }
                }
            }
            // The form passes if it is valid for PerDate or for Date01_2016. Only when both checks
            // fail is DontUseOldForm shown and false returned.
            if (!ZvitInterface.ContibutionFunc.IsActualContribution(formcode, this.PerDate) &&
                !ZvitInterface.ContibutionFunc.IsActualContribution(formcode, ZvitInterface.ZMonthPersValidate.Date01_2016))
            {
                ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.DontUseOldForm, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Копіювання документу або документів для редагування
        /// </summary>
        /// <param name="tool"></param>
        private void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Copying creates documents, so it needs the same create_contribution right as
            // creating a new form.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(ZvitInterface.SubSystems.Tasks, ZvitInterface.Adm.SettingsType.create_contribution, true))
            {
                return;
            }
            // Stops when CheckBlockingDoc reports a blocking document for the grid. Any message
            // comes from that helper.
            if (TELDANEXFunc.CheckBlockingDoc(this.ugDocTree))
            {
                return;
            }
            Infragistics.Win.UltraWinGrid.UltraGridRow iRow;
            // Copying needs a positive shortcut code. Otherwise nothing is shown and the grid is
            // not refreshed.
            long shortcutcode = GetShortCutCode(out iRow);
            if (shortcutcode > 0)
            {
                // The copy dialog offers only monthly target periods. A null result skips the
                // message, the disposal and the refresh.
                ZvitInterface.ZDocumentImplData doc = EvreTix.Doc.FormSelectCopyPeriod.CopyAllDocuments(this.PerDate, this.PerType, shortcutcode, new System.Collections.Generic.List<ZvitInterface.EPeriodType>() { ZvitInterface.EPeriodType.Month });//копируем на месяц
                if (doc != null)
                {
                    if (doc.FCardData != null)
                    {
                        // The confirmation names the target period taken from the copied card's
                        // PERDATE and PERTYPE. It is skipped when the result has no card data.
                        ZvitClientInterface.MsgBox.Show(string.Format(EvreTix.Properties.MonthPers.CopiedDoc, ZvitInterface.PeriodInfo.GetPeriodAnsiName(doc.FCardData.PERDATE, (ZvitInterface.EPeriodType)doc.FCardData.PERTYPE, true)), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    // The returned document is disposed right away, since only its period was
                    // needed. The grid is then reloaded to show the copy.
                    doc.Dispose();
                    doc = null;
                    this.RefreshGrid();
                }
            }
        }
    }
}
