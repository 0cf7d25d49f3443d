/*
 * Toolbar command handlers for a grid of incoming report documents: rejecting, consolidating,
 * creating, editing, deleting and copying them. Each handler reads the selected or active rows of
 * ugRst and takes cells such as CODE, FORMCODE, ORG and CHARCODE. It checks subsystem rights and
 * the organisation licence, calls the reports provider for the stored changes, and usually ends
 * with RefreshView so the grid matches stored data. DPA packet forms need an extra step: a parent
 * document is either taken from the packet dialog or created, saved and closed, and the new or
 * copied document is then linked under it. Consolidation shares cp, addReps and consolidateError
 * with the ConsolidateThProc worker thread and with SetPos.
 */
#pragma warning disable CS0618
#pragma warning disable CS0067

using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Doc;
using Infragistics.Shared;
using EvreTix;
using Infragistics.Win;

namespace ZvitCorpGUI.GalsaRix
{
  public partial class UCIncRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl5, ITabUserRefresh, ITabUserControlSubSystem
  {
    /// <summary>
    /// Rejects each selected document. For every row with a CODE of 1 or more, the user is asked
    /// for a reason, SendRejectKvt is called, and the status is saved as 36 only when that call
    /// returns true. A cancelled dialog or empty text still sends the reject, with an empty reason.
    /// The view is refreshed once after the loop, even when nothing was sent.
    /// </summary>
    private void send_Reject_RPL_Execute(ToolBase tool)
    {
      // In the incoming-documents subsystem, rejecting needs the Clear right on GalsaRixInExport.
      // Other subsystems skip this check.
      if (this._SubSys == ZvitInterface.ZFormPartSubSys.FormDocIn && !SubSystemAccess.IsAccess(ZvitInterface.SubSystems.GalsaRixInExport, ZvitInterface.Adm.SettingsType.Clear, true))
        return;
      List<UltraGridRow> selectedRowsWithPacks = GetSelectedRowsWithPacks(this.ugRst, true, false);
      // A null or empty selection ends the command before the provider is fetched.
      if (selectedRowsWithPacks == null || selectedRowsWithPacks.Count < 1)
        return;
      IReps provider = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
      foreach (UltraGridRow ultraGridRow in selectedRowsWithPacks)
      {
        // Rows with a DBNull CODE or a code below 1 are skipped silently, so a mixed selection
        // rejects only the stored documents.
        object obj = ((DataRowView) ultraGridRow.ListObject).Row["CODE"];
        if (!(obj is DBNull))
        {
          long docCode = Convert.ToInt64(obj);
          if (docCode >= 1L)
          {
            string reason = string.Empty;
            // The dialog opens once per row, so rejecting three documents prompts three times, and
            // each reason applies only to its own row.
            ZvitCorpGUI.galsarix.FormInput formInput = ZvitCorpGUI.galsarix.FormInput.Run();
            if (((Form) formInput).DialogResult == DialogResult.OK && formInput.GetText.Length != 0)
              reason = formInput.GetText;
            if (EvreTix.Mail.CorpMailFilterUtils.SendRejectKvt(docCode, reason))
              provider.SaveDocSTT(docCode, 36);
          }
        }
      }
      this.RefreshView();
    }

    /// <summary>
    /// Consolidates the selected documents. It builds a ConsolidationProperty for the current firm,
    /// user and _PerCombo period, and collects the distinct forms of the selection. It then merges
    /// the additional reports for each form and lets the user confirm them. Finally it runs
    /// ConsolidateThProc on a worker thread while the UI keeps processing messages.
    /// </summary>
    private void addconscurrforms_Execute(ToolBase tool)
    {
      if (this._SubSys == ZvitInterface.ZFormPartSubSys.FormDocIn)
      {
        // isAccEditDocumentShowMsg is consulted only in the incoming subsystem; other subsystems
        // skip it.
        if (!this.isAccEditDocumentShowMsg)
          return;
      }
      if (!this.CanProcess())
        return;
      // A table left from an earlier run is released first, so each consolidation starts without
      // stale additional reports.
      if (this.addReps != null)
      {
        this.addReps.Dispose();
        this.addReps = (System.Data.DataTable) null;
      }
      List<UltraGridRow> selectedRowsWithPacks = GetSelectedRowsWithPacks(this.ugRst, true, true);
      if (selectedRowsWithPacks != null && selectedRowsWithPacks.Count > 0)
      {
        this.cp = new ConsolidationProperty();
        this.cp.GenInfoInc = true;
        this.cp.IdOrg = new long?(Client.Globals.CurrentFirm);
        this.cp.IdUser = Client.Globals.UserID;
        this.cp.consOrgLinkType = new ConsOrgLinkType?(ConsOrgLinkType.FormRootCtgs);
        this.cp.PerType = new EPeriodType?(this._PerCombo.PerType);
        this.cp.PerDate = new DateTime?(this._PerCombo.PerDate);
        this.cp.Consoled = ConsolidateStatus.Document;
        this.cp.Forms = new List<ConsolidationForms>();
        // consParentCode ends as the CODE of the last selected row whose CODE is not null, or 0 if
        // every CODE is null; setFlags receives only that single value.
        long consParentCode = 0;
        foreach (UltraGridRow ultraGridRow in selectedRowsWithPacks)
        {
          DataRow row = ((DataRowView) ultraGridRow.ListObject).Row;
          object obj = row["CODE"];
          if (!(obj is DBNull))
            consParentCode = Convert.ToInt64(obj);
          ConsolidationForms consolidationForms = new ConsolidationForms();
          consolidationForms.Code = Convert.ToInt64(row["FORMCODE"]);
          consolidationForms.CharCode = row["CHARCODE"].ToString();
          // The inner loop removes duplicates by form code: two selected rows of the same form add
          // one ConsolidationForms entry, and the first row's CHARCODE is kept.
          int num = 0;
          foreach (ConsolidationForms form in this.cp.Forms)
          {
            if (form.Code == consolidationForms.Code)
            {
              num = 1;
              break;
            }
          }
          if (num == 0)
            this.cp.Forms.Add(consolidationForms);
        }
        this.setFlags(this.cp, consParentCode);
        // The provider tables for all forms are merged into one table named ADDREPS, which is then
        // passed to FormAddReps.
        this.addReps = new System.Data.DataTable("ADDREPS");
        foreach (ConsolidationForms form in this.cp.Forms)
        {
          System.Data.DataTable formReps = ObjHelper.GetCorpGalsaRix.GetAddReps(this.cp.IdOrg.Value, this.cp.PerType.Value, this.cp.PerDate.Value, form.Code);
          this.addReps.Merge(formReps);
        }
        // USED is made writable after the merge because FormAddReps receives this table.
        this.addReps.Columns["USED"].ReadOnly = false;
        // An empty result is dropped, so addReps stays null, no dialog is shown, and consolidation
        // still goes ahead through the else branch.
        if (this.addReps.Rows.Count == 0)
        {
          this.addReps.Dispose();
          this.addReps = (System.Data.DataTable) null;
        }
        // Consolidation runs unless additional reports exist and FormAddReps returns false. In
        // that case the table is released and the command ends.
        if ((this.addReps != null && this.addReps.Rows.Count > 0 && (!ZvitCorpGUI.Consolidate.FormAddReps.Run(this.addReps))))
        {
          this.addReps.Dispose();
          this.addReps = (System.Data.DataTable) null;
        }
        else
        {
          // ShowWait returns a token that must go back to HideWait, which the finally block does
          // even when starting the thread throws.
          object data = Client.Globals.MainWindow.ShowWait("Зачекайте...");
          // This is cleared before the worker starts because the check after the join reads it to
          // decide between an error message and a refresh.
          this.consolidateError = null;
          try
          {
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.ConsolidateThProc));
            thread.Start((object) this.cp);
            // Joining with a 200 ms timeout lets Application.DoEvents process UI messages between
            // polls, so the window keeps painting. The loop ends only when the thread finishes.
            while (!thread.Join(200))
              Application.DoEvents();
          }
          catch (Exception)
          {
          }
          finally
          {
            Client.Globals.MainWindow.HideWait(data);
          }
          // When an error was recorded, its message is shown and neither RefreshView nor SetPos
          // runs.
          if (this.consolidateError != null)
          {
            MsgBox.Show(this.consolidateError.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          this.RefreshView();
          // SetPos receives the same cp object the worker used, and it is called after RefreshView
          // has reloaded the rows.
          this.SetPos(this.cp);
        }
      }
      else
        return;
    }

    /// <summary>
    /// Creates new incoming documents for the organisation chosen in FormOrgSpr and the forms
    /// chosen in a template dialog. The period starts from _PerCombo but is passed by ref, so the
    /// dialog can change perDate and perType for every document created. For a DPA packet form, a
    /// parent is resolved first and set as IDParent.
    /// </summary>
    private void add_Execute(ToolBase tool)
    {
      if (!this.CanProcess())
        return;
      if (this._SubSys == ZvitInterface.ZFormPartSubSys.FormDocIn && !SubSystemAccess.IsAccess(ZvitInterface.SubSystems.GalsaRixInExport, ZvitInterface.Adm.SettingsType.Insert, true))
        return;
      long idOrg = 0;
      int iDFORM = 0;
      EPeriodType perType = this._PerCombo.PerType;
      DateTime perDate = this._PerCombo.PerDate;
      OrgNodeData orgFilter = this.OrgFilter;
      // The picker is preset to the filter's code only when the filter is an organisation node;
      // for a folder or no filter, 0 is passed. If it returns null, idOrg stays 0 and the command
      // ends at the next check.
      DataRow dataRow = ZvitCorpGUI.Org.FormOrgSpr.GetRecordRow(orgFilter != null && orgFilter.Kind != OrgNodeKind.Folder ? orgFilter.Code : 0L, false, false);
      if (dataRow != null)
      {
        idOrg = Convert.ToInt64(dataRow["CODE"]);
        if (!this.CheckOrgLic(idOrg))
          return;
      }
      if (idOrg > 0L)
      {
        // Null or empty means the user chose nothing; zero entries in the list are skipped in the
        // loop below.
        List<int> FormCodes = EvreTix.FormSelectReport.CallFormSelectTemplate(-1, ref perDate, ref perType, this.MenuSubSystem);
        if (FormCodes == null || FormCodes.Count == 0)
          return;
        long? formClassif = new long?();
        IReps provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
        long cardCode = 0;
        foreach (int formCode in FormCodes)
        {
          if (formCode != 0)
          {
            iDFORM = formCode;
            long dpap_code = 0;
            // A positive DcForm from the packet dialog is used as the parent directly. Otherwise
            // the packet's main form is created, opened, saved and closed, and its code becomes
            // the parent. Cancelling the dialog returns at once, so RefreshView is not reached for
            // documents made in earlier iterations.
            if (ObjHelper.GetReps.CheckIsDPAPacketForm(Convert.ToInt64(iDFORM), ZvitInterface.PacketFormType.DPA))
            {
              long DcForm;
              long PacketCode;
              if (ZvitClientInterface.FormPacketsList.CallFormPacketsList(Convert.ToInt64(iDFORM), 0L, idOrg, perDate, perType, out DcForm, out PacketCode, ZvitInterface.DocMoveType.dmtIN, DocPacketOperType.CreateFromOtherDoc, (string) null, false))
              {
                if (DcForm > 0L)
                {
                  dpap_code = DcForm;
                }
                else
                {
                  ZvitInterface.DpaPacketInfo packetDpaFormList = ObjHelper.GetReps.GetPacketDPAFormList(PacketCode, perDate, 0L, false, false);
                  if (packetDpaFormList != null)
                  {
                    DocCrtParam docCrtParam = new DocCrtParam();
                    docCrtParam.FormCode = packetDpaFormList.MainForm;
                    docCrtParam.PerDate = perDate;
                    docCrtParam.PerType = perType;
                    docCrtParam.IDOrg = idOrg;
                    docCrtParam.MoveType = ZvitInterface.DocMoveType.dmtIN;
                    docCrtParam.OrgEDRPOU = dataRow["EDRPOU"].ToString();
                    docCrtParam.CrtUserId = Client.Globals.UserID;
                    long mainDocCode = ObjHelper.GetReps.CreateDocument(docCrtParam);
                    // The using block disposes the opened document data after SaveDocument and
                    // CloseDocument have run.
                    using (ZvitInterface.ZDocumentImplData documentImplData = ObjHelper.GetReps.OpenDocument(mainDocCode, false))
                    {
                      documentImplData.SaveDocument(ObjHelper.GetReps);
                      ObjHelper.GetReps.CloseDocument(mainDocCode);
                    }
                    // Only a positive code becomes the parent; otherwise the child is created with
                    // no IDParent.
                    if (mainDocCode > 0L)
                      dpap_code = mainDocCode;
                  }
                }
              }
              else
                return;
            }
            // Each new document gets an empty DocId and the EDRPOU from the picker row; IDParent
            // is set only when a packet parent was resolved.
            DocCrtParam formCrtParam = new DocCrtParam();
            formCrtParam.FormCode = (Decimal) iDFORM;
            formCrtParam.PerDate = perDate;
            formCrtParam.PerType = perType;
            formCrtParam.MoveType = ZvitInterface.DocMoveType.dmtIN;
            formCrtParam.CrtUserId = Client.Globals.UserID;
            formCrtParam.IDOrg = idOrg;
            formCrtParam.OrgEDRPOU = dataRow["EDRPOU"].ToString();
            formCrtParam.DocId = string.Empty;
            if (dpap_code > 0L)
              formCrtParam.IDParent = dpap_code;
            // formClassif holds the classifier lookup for the last form processed. Only that value
            // decides below whether a document is opened.
            formClassif = provider.GetFormCLASSIF((long) Convert.ToInt32(iDFORM));
            // A classifier value marks the document with RepCodeIden 1.
            if (formClassif.HasValue)
              formCrtParam.RepCodeIden = 1;
            cardCode = provider.CreateDocument(formCrtParam);
            // For forms not of the Other packet kind, any rows from GetFormByCMPL are shown in
            // FormCrtDodReport right after creation.
            if (!ObjHelper.GetReps.CheckIsDPAPacketForm(Convert.ToInt64(formCrtParam.FormCode), ZvitInterface.PacketFormType.Other))
            {
              ZvitData.TmplDS.FORMCMPLDataTable formCMPL = provider.GetFormByCMPL(Convert.ToInt64(formCrtParam.FormCode), formCrtParam.IDOrg, (int) formCrtParam.PerType, formCrtParam.PerDate);
              if (formCMPL.Count > 0)
                EvreTix.FormCrtDodReport.ShowForm(formCrtParam, formCMPL);
            }
          }
        }
        // cardCode and iDFORM also hold the last form's values, so at most one document view
        // opens, with 1 as the third argument.
        if (!formClassif.HasValue && cardCode > 0L)
          this.OpenDocView(cardCode, iDFORM, 1, 0L);
        this.RefreshView();
      }
      else
        return;
    }

    private void edit_Execute(ToolBase tool)
    {
      this.OpenEditDoc();
    }

    /// <summary>
    /// The Edit right is required only in the incoming subsystem; OpenDoc then does the opening.
    /// </summary>
    private void OpenEditDoc()
    {
      if (this._SubSys == ZvitInterface.ZFormPartSubSys.FormDocIn && !SubSystemAccess.IsAccess(ZvitInterface.SubSystems.GalsaRixInExport, ZvitInterface.Adm.SettingsType.Edit, true))
        return;
      this.OpenDoc();
    }

    /// <summary>
    /// Deletes the selected documents in one of two ways. Rows outside the Rsvir400 folder whose
    /// form can consolidate without RNN go to the trash through SaveInTrashStatus after a
    /// per-document Clear check. All other rows pass NotDeleteRow, an optional second prompt and
    /// permission checks, and are then deleted with DeleteDocument. deletedCount counts both paths.
    /// </summary>
    private void del_Execute(ToolBase tool)
    {
      if (this._SubSys == ZvitInterface.ZFormPartSubSys.FormDocIn && !SubSystemAccess.IsAccess(ZvitInterface.SubSystems.GalsaRixInExport, ZvitInterface.Adm.SettingsType.Clear, true))
        return;
      List<UltraGridRow> selectedRows = GetSelectedRows(this.ugRst);
      // Only null stops here; an empty list still shows the prompt, then does nothing because the
      // loop is guarded by Count > 0.
      if (selectedRows == null)
        return;
      // The plural prompt is used for more than one row, and the DelQuery resource for one.
      if (MsgBox.Show(selectedRows.Count > 1 ? "Видалити звіти?" : ZvitCorpGUI.Properties.GalsaRix.DelQuery, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        return;
      int deletedCount = 0;
      bool alert = false;
      if (selectedRows.Count > 0)
      {
        IReps provider = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
        bool inRsvir400Folder = this.NavFilter.Kind == ZvitInterface.CorpGalsaRixFilterKind.Rsvir400Folder;
        foreach (UltraGridRow ultraGridRow in selectedRows)
        {
          DataRow row = ((DataRowView) ultraGridRow.ListObject).Row;
          object codeValue = row["CODE"];
          if (!(codeValue is DBNull))
          {
            long cardCode = Convert.ToInt64(codeValue);
            if (cardCode >= 1L)
            {
              // FORMCODE is read from the grid cell, not the DataRow, and must be non-null and at
              // least 1 for the row to be handled.
              object formCodeValue = ultraGridRow.Cells["FORMCODE"].Value;
              if (!(formCodeValue is DBNull))
              {
                long formCode = Convert.ToInt64(formCodeValue);
                if (formCode >= 1L)
                {
                  // needsRnn is true for forms that need RNN for consolidation. Those forms, and any
                  // row in the Rsvir400 folder, go down the permanent-delete path.
                  bool needsRnn = !ZvitInterface.ConsolidateFormFilter.CanConsolidateWithoutRNN(formCode);
                  if (!inRsvir400Folder && !needsRnn)
                  {
                    if (CheckUserPermForDoc(ultraGridRow, EvreTix.galsarix.EAccessTypeMess.Clear))
                    {
                      provider.SaveInTrashStatus(Client.Globals.UserID, cardCode, true, true);
                      ++deletedCount;
                    }
                  }
                  else if (!this.NotDeleteRow(ultraGridRow.ListObject as DataRowView, ref alert))
                  {
                    // The FinalDelQuery prompt appears only for needsRnn rows outside the Rsvir400
                    // folder; rows in that folder skip it. Answering No skips just that row.
                    if (!inRsvir400Folder & needsRnn)
                    {
                      if (MsgBox.Show(ZvitCorpGUI.Properties.GalsaRix.FinalDelQuery, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        continue;
                    }
                    try
                    {
                      try
                      {
                        // Missing the Clear permission for the row, or missing the
                        // DocumentExtCompare right in the incoming subsystem, skips the row
                        // without a message.
                        if (!CheckUserPermForDoc(ultraGridRow, EvreTix.galsarix.EAccessTypeMess.Clear) || this._SubSys == ZvitInterface.ZFormPartSubSys.FormDocIn && !SubSystemAccess.IsAccess(ZvitInterface.SubSystems.GalsaRixInExport, ZvitInterface.Adm.SettingsType.DocumentExtCompare, true))
                          continue;
                        long code = cardCode;
                        // When the card has a parent, the parent's code is the one checked and
                        // passed to DeleteDocument instead of the child's.
                        long parentCode = provider.GetIDParentByCardCode(cardCode);
                        if (parentCode > 0L)
                          code = parentCode;
                        if (provider.CheckParentIsPacketDoc(code))
                        {
                          // The parent packet is deleted only in the listed send states. In any
                          // other state the switch deletes nothing, but the count and log lines
                          // below still run.
                          switch ((DocSendStt) provider.GetDocSendStt(code))
                          {
                            case DocSendStt.dsStNone:
                            case DocSendStt.dsStReadyAndNotOutParam:
                            case DocSendStt.Pending:
                            case DocSendStt.Rejected:
                            case DocSendStt.ToReject:
                            case DocSendStt.RejectedOS:
                            case DocSendStt.SendedBack:
                              provider.DeleteDocument(code);
                              break;
                          }
                        }
                        else
                          provider.DeleteDocument(cardCode);
                        ++deletedCount;
                        // The log entry is the period name from the row's PERDATE and PERTYPE,
                        // then CHARCODE and NAME, separated by two spaces.
                        Client.Globals.CurrentEvent(LogEnum.Delete, PeriodInfo.GetPeriodAnsiName(Convert.ToDateTime(row["PERDATE"]), (EPeriodType) Convert.ToInt32(row["PERTYPE"]), true) + "  " + row["CHARCODE"].ToString() + "  " + row["NAME"].ToString());
                        // The classifier card is deleted with CurrentFirm and the _PerCombo
                        // period, not the row's ORG or PERDATE.
                        if (row["IDCLASSIF"] != System.DBNull.Value)
                          provider.DeleteClassifCard(Client.Globals.CurrentFirm, (int) this._PerCombo.PerType, this._PerCombo.PerDate, Convert.ToInt64(row["FORMCODE"]), ZvitInterface.DocMoveType.dmtIN);
                      }
                      catch (Exception ex)
                      {
                        // Rethrowing the innermost exception lets a DocOperationException wrapped
                        // by another layer reach the handler below, which shows it and goes on to
                        // the next row. Exceptions of other types leave the method.
                        throw ex.GetBaseException();
                      }
                    }
                    catch (DocOperationException ex)
                    {
                      MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                  }
                }
              }
            }
          }
        }
      }
      // RefreshView runs only when at least one row was trashed or deleted.
      if (deletedCount <= 0)
        return;
      this.RefreshView();
    }

    /// <summary>
    /// Returns true only for a top-level data row with no children, an IDPARENT that is null,
    /// DBNull or not above 0, and a FORMCODE that is a DPA packet form. A missing grid or active
    /// row, or a non-data row, gives false.
    /// </summary>
    private bool CheckChildDocWithNullIdparent()
    {
      bool flag = false;
      if (this.ugRst == null || this.ugRst.ActiveRow == null || !this.ugRst.ActiveRow.IsDataRow)
        return false;
      if (this.ugRst.ActiveRow.ParentRow == null && !this.ugRst.ActiveRow.HasChild())
      {
        object obj = this.ugRst.ActiveRow.Cells["IDPARENT"].Value;
        if (obj is DBNull || obj == null || Convert.ToInt64(obj) <= 0L)
        {
          obj = this.ugRst.ActiveRow.Cells["FORMCODE"].Value;
          if (obj != null && !(obj is DBNull) && ObjHelper.GetReps.CheckIsDPAPacketForm(Convert.ToInt64(obj), ZvitInterface.PacketFormType.DPA))
            flag = true;
        }
      }
      return flag;
    }

    /// <summary>
    /// Returns the CODE of the active row's parent row. It returns 0 when the active row is
    /// top-level or not a data row, when its parent is not a data row, or when the parent CODE is
    /// DBNull.
    /// </summary>
    private long GetActiveIdParent()
    {
      if (this.ugRst == null || this.ugRst.ActiveRow == null || !this.ugRst.ActiveRow.IsDataRow)
        return 0;
      long activeIdParent = 0L;
      if (this.ugRst.ActiveRow.ParentRow != null && this.ugRst.ActiveRow.ParentRow.IsDataRow)
      {
        object obj = this.ugRst.ActiveRow.ParentRow.Cells["CODE"].Value;
        if (!(obj is DBNull))
          activeIdParent = Convert.ToInt64(obj);
      }
      return activeIdParent;
    }

    /// <summary>
    /// Copies documents. A child active row (parent code above 0) is copied alone under the same
    /// parent through CopyChild, using the parent row's ORG or the current firm. Otherwise the
    /// selected rows are gathered and rows with RNN forms or unlicensed organisations are dropped.
    /// The remaining codes go to FormSelectCopyPeriod.CopyDocument.
    /// </summary>
    private void copy_Execute(ToolBase tool)
    {
      if (!this.CanProcess())
        return;
      if (this._SubSys == ZvitInterface.ZFormPartSubSys.FormDocIn && !this.isAccEditDocumentShowMsg)
        return;
      long activeIdParent = this.GetActiveIdParent();
      long orgCode = Client.Globals.CurrentFirm;
      if (this.ugRst != null && this.ugRst.ActiveRow != null && (this.ugRst.ActiveRow.IsDataRow && activeIdParent > 0L))
      {
        long cardCode = 0;
        object codeValue = this.ugRst.ActiveRow.Cells["CODE"].Value;
        if (!(codeValue is DBNull))
          cardCode = Convert.ToInt64(codeValue);
        object orgValue = activeIdParent <= 0L ? this.ugRst.ActiveRow.Cells["ORG"].Value : this.ugRst.ActiveRow.ParentRow.Cells["ORG"].Value;
        if (!(orgValue is DBNull))
          orgCode = Convert.ToInt64(orgValue);
        FormSelPerPackedList.CopyChild(cardCode, activeIdParent, this._PerCombo.PerDate, this._PerCombo.PerType, ZvitInterface.DocMoveType.dmtIN, orgCode);
        this.RefreshView();
      }
      else
      {
        // A row is added once even when both the row and several of its cells are selected; with
        // nothing selected, the active row is used alone.
        List<UltraGridRow> selectedRows = new List<UltraGridRow>();
        foreach (UltraGridCell cell in this.ugRst.Selected.Cells)
        {
          if (!selectedRows.Contains(cell.Row))
            selectedRows.Add(cell.Row);
        }
        foreach (UltraGridRow selectedRow in this.ugRst.Selected.Rows)
        {
          if (!selectedRows.Contains(selectedRow))
            selectedRows.Add(selectedRow);
        }
        if (selectedRows.Count == 0)
        {
          if (this.ugRst.ActiveRow != null)
            selectedRows = new List<UltraGridRow>()
            {
              this.ugRst.ActiveRow
            };
        }
        // rowOrgCode is declared outside the loop, so a row with a DBNull ORG is checked against the
        // previous row's organization. It starts at -1, which skips the licence check.
        long rowOrgCode = -1;
        List<long> longList = new List<long>();
        foreach (UltraGridRow ultraGridRow in selectedRows)
        {
          long cardCode = -1;
          object codeValue = ultraGridRow.Cells["CODE"].Value;
          object orgValue = ultraGridRow.Cells["ORG"].Value;
          object consoledValue = ultraGridRow.Cells["CONSOLED"].Value;
          if (!(codeValue is DBNull))
            cardCode = Convert.ToInt64(codeValue);
          if (!(orgValue is DBNull))
            rowOrgCode = Convert.ToInt64(orgValue);
          if (cardCode > 0L)
          {
            object value = ultraGridRow.Cells["CHARCODE"].Value;
            // Rows whose CHARCODE is an RNN form are never copied here.
            if (!(value is DBNull) && ZvitInterface.ZTemplateImplData.IsRNNForm(value.ToString()))
              continue;
            if (rowOrgCode <= 0L || this.CheckOrgLic(rowOrgCode))
              longList.Add(cardCode);
          }
        }
        if (longList.Count < 1)
          return;
        List<long> ConsOrgCodes = new List<long>();
        // The call fills ConsOrgCodes, and ChangeConsoledForCopy is then called once for each
        // listed organisation.
        ZvitInterface.ZDocumentImplData cardData = EvreTix.Doc.FormSelectCopyPeriod.CopyDocument(this._PerCombo.PerDate, this._PerCombo.PerType, longList, out ConsOrgCodes);
        if (cardData == null)
          return;
        if (cardData != null)
        {
          foreach (long consOrgCode in ConsOrgCodes)
            ObjHelper.GetCorpGalsaRix.ChangeConsoledForCopy(consOrgCode);
          // This branch runs only when one document was copied. If IDREPCODE is 1 and classifier
          // filters are found, budget consolidation runs on the new card; the card is then closed
          // and opened in a view with 0 as the third argument. For several documents only the
          // refresh follows.
          if (longList.Count == 1)
          {
            long fcardCode = cardData.FCardCode;
            long formCode = Convert.ToInt64(cardData.FCardData.FORM);
            if (cardData.FCardData.IDREPCODE == 1L)
            {
              string filterKinds = string.Empty;
              if (EvreTix.Spr.Classif.ClassifHelper.GetClassifFilters(fcardCode, ref filterKinds))
                ObjHelper.GetReps.BudgetConsolidate(fcardCode, filterKinds);
            }
            cardData.Dispose();
            ObjHelper.GetReps.CloseDocument(fcardCode);
            this.OpenDocView(fcardCode, formCode, 0, 0L);
          }
          cardData.Dispose();
          cardData = null;
          this.RefreshView();
        }
      }
    }

    /// <summary>
    /// Copies the active document to the organisation chosen in FormOrgSpr. A child row goes
    /// through CopyChild with parent 0. A top-level row first resolves a parent for DPA packet
    /// forms, then copies the card. The copy is linked to that parent; if no parent was resolved
    /// and the source is a packet parent, each of its children is copied and linked under the new
    /// copy. The rows of bsCLSDS are copied and linked the same way, and the copy opens in a view.
    /// </summary>
    private void copyfororg_Execute(ToolBase tool)
    {
      if (this.ugRst.ActiveRow == null)
        return;
      if (!this.CanProcess())
        return;
      if (this._SubSys == ZvitInterface.ZFormPartSubSys.FormDocIn && !this.isAccEditDocumentShowMsg)
        return;
      UltraGridRow activeRow = this.ugRst.ActiveRow;
      long cardCode = -1;
      long activeIdParent = this.GetActiveIdParent();
      long formCode = 0;
      object obj = activeRow.Cells["CODE"].Value;
      if (!(obj is DBNull))
        cardCode = Convert.ToInt64(obj);
      // Rows not yet stored (CODE missing or below 1) and RNN forms end the command.
      if (cardCode < 1L)
        return;
      obj = activeRow.Cells["CHARCODE"].Value;
      if (!(obj is DBNull) && ZvitInterface.ZTemplateImplData.IsRNNForm(obj.ToString()))
        return;
      obj = activeRow.Cells["FORMCODE"].Value;
      if (!(obj is DBNull))
        formCode = Convert.ToInt64(obj);
      long idOrg = 0;
      OrgNodeData orgFilter = this.OrgFilter;
      string edrpou = string.Empty;
      DataRow orgRow = ZvitCorpGUI.Org.FormOrgSpr.GetRecordRow(orgFilter != null && orgFilter.Kind != OrgNodeKind.Folder ? orgFilter.Code : 0L, false, false);
      if (orgRow != null)
      {
        idOrg = Convert.ToInt64(orgRow["CODE"]);
        edrpou = Convert.ToString(orgRow["EDRPOU"]);
      }
      // If the picker returns no row, idOrg stays 0 and nothing is copied.
      if (idOrg <= 0L)
        return;
      IReps provider = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
      if (!this.CheckOrgLic(idOrg))
        return;
      long dcParent = -1;
      if (activeIdParent > 0L)
      {
        // This passes parent 0 and the chosen organisation, while copy_Execute passes the current
        // parent and the row's organisation.
        EvreTix.FormSelPerPackedList.CopyChild(cardCode, 0L, this._PerCombo.PerDate, this._PerCombo.PerType, ZvitInterface.DocMoveType.dmtIN, idOrg);
        this.RefreshView();
      }
      else
      {
        // This opens the packet list in copy mode with the incoming move type, the same type a main
        // document created here uses.
        if (provider.CheckIsDPAPacketForm(formCode, ZvitInterface.PacketFormType.DPA) && ZvitClientInterface.FormPacketsList.CallFormPacketsList(formCode, 0L, idOrg, this._PerCombo.PerDate, this._PerCombo.PerType, out long DcForm, out long PacketCode, ZvitInterface.DocMoveType.dmtIN, DocPacketOperType.CopyPacket, (string) null, false))
        {
          // A positive DcForm is used as the parent directly; otherwise the packet's main form is
          // created, saved and closed as in add_Execute. If the dialog is cancelled, dcParent
          // stays -1 and the copy still goes ahead without a parent.
          if (DcForm > 0L)
          {
            dcParent = DcForm;
          }
          else
          {
            ZvitInterface.DpaPacketInfo packetDpaFormList = provider.GetPacketDPAFormList(PacketCode, this._PerCombo.PerDate, 0L, false, false);
            if (packetDpaFormList != null)
            {
              DocCrtParam docCrtParam = new DocCrtParam();
              docCrtParam.FormCode = packetDpaFormList.MainForm;
              docCrtParam.PerDate = this._PerCombo.PerDate;
              docCrtParam.PerType = this._PerCombo.PerType;
              docCrtParam.IDOrg = idOrg;
              docCrtParam.OrgEDRPOU = edrpou;
              docCrtParam.CrtUserId = Client.Globals.UserID;
              docCrtParam.MoveType = ZvitInterface.DocMoveType.dmtIN;
              long mainDocCode = provider.CreateDocument(docCrtParam);
              using (ZvitInterface.ZDocumentImplData documentImplData = provider.OpenDocument(mainDocCode, false))
              {
                documentImplData.SaveDocument(provider);
                provider.CloseDocument(mainDocCode);
              }
              if (mainDocCode > 0L)
                dcParent = mainDocCode;
            }
          }
        }
        // idClassif stays -1 when the row has no IDCLASSIF.
        int idClassif = -1;
        if (activeRow.Cells["IDCLASSIF"].Value != DBNull.Value)
          idClassif = Convert.ToInt32(activeRow.Cells["IDCLASSIF"].Value);
        ZvitInterface.ZDocumentImplData cardData = null;
        try
        {
          // Only ZDocExpXmlNBU2GNAUException is handled: its message is shown and the command
          // ends. Other exceptions propagate.
          cardData = provider.CopyDocument(cardCode, idOrg);
        }
        catch (ZvitInterface.ZDocExpXmlNBU2GNAUException ex)
        {
          MsgBox.Show(ex.Message, MessageBoxIcon.Hand);
          return;
        }
        // Both the in-memory IDPARENT and the stored parent are set. The packet-children branch
        // below is tried only when no parent was resolved.
        if (cardData != null && dcParent > 0L)
        {
          cardData.FCardData.IDPARENT = dcParent;
          provider.SaveDocParent(cardData.FCardCode, dcParent);
        }
        else if (cardData != null && provider.CheckParentIsPacketDoc(cardCode))
        {
          using (System.Data.DataTable cardCodesByIdParent = provider.GetCardCodesByIdParent(cardCode))
          {
            if (cardCodesByIdParent != null && cardCodesByIdParent.Rows.Count > 0)
            {
              foreach (DataRow childRow in cardCodesByIdParent.Rows)
              {
                if (childRow["CODE"] != null && childRow["CODE"] != DBNull.Value)
                {
                  long childCode = Convert.ToInt64(childRow["CODE"]);
                  if (childCode > 0L)
                  {
                    // Each child is copied to the same organisation and re-parented under the new
                    // copy's card code. A failure on any child shows the message and stops the
                    // command at that child.
                    ZvitInterface.ZDocumentImplData documentImplData = new ZvitInterface.ZDocumentImplData();
                    documentImplData.FCardCode = childCode;
                    try
                    {
                      documentImplData = provider.CopyDocument(childCode, idOrg);
                    }
                    catch (ZvitInterface.ZDocExpXmlNBU2GNAUException ex)
                    {
                      MsgBox.Show(ex.Message, MessageBoxIcon.Hand);
                      return;
                    }
                    provider.SaveDocParent(documentImplData.FCardCode, cardData.FCardCode);
                    documentImplData.Dispose();
                  }
                }
              }
            }
          }
        }
        if (cardData != null)
        {
          long fcardCode = cardData.FCardCode;
          long copyFormCode = Convert.ToInt64(cardData.FCardData.FORM);
          cardData.Dispose();
          cardData = null;
          // Each bsCLSDS row is copied to the target organisation and stored as a child of the new
          // card. The binding source's DataSource must be a DataTable for the cast and Rows access
          // to work.
          if (this.bsCLSDS.Count > 0)
          {
            foreach (DataRow row in (this.bsCLSDS.DataSource as System.Data.DataTable).Rows)
            {
              if (row != null)
              {
                try
                {
                  long clsCardCode = Convert.ToInt64(row["CODE"]);
                  cardData = provider.CopyDocument(clsCardCode, idOrg);
                  provider.SaveDocParent(cardData.FCardCode, fcardCode);
                  cardData.Dispose();
                }
                catch (ZvitInterface.ZDocExpXmlNBU2GNAUException ex)
                {
                  MsgBox.Show(ex.Message, MessageBoxIcon.Hand);
                  return;
                }
              }
            }
          }
          // idClassif is the source row's IDCLASSIF, or -1 when it has none.
          this.OpenDocView(fcardCode, copyFormCode, idClassif, 0L);
        }
        // The refresh runs even when CopyDocument returned null.
        this.RefreshView();
      }
    }
  }
}
