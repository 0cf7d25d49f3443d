/*
 * Handlers for the toolbar commands of a register tab: sending, printing, exporting, saving
 * encrypted copies, checking for errors and checking INN values. Each handler first checks a
 * subsystem access right and saves the document through _DocNaklRst.SaveExecute, then acts on the
 * card code in row 0 of FJ1201501_MAIN. Send, export and encrypted save share one rule: when the
 * current portion is rptRNNCommon, the card codes of every register for the same period, firm and
 * register type are processed with the current one. Check and INN results go to a result panel in
 * the classic view, or to the props tab when ModernView is on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl.FiscalAcc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using IVATDocView = EvreTix.Nakl.FiscalAcc.IVATDocView;
using RepDS = ZvitData.RepDS;
using DocEdit = ZvitInterface.Doc.DocEdit;

namespace EvreTix.Nakl
{
  public partial class UCDocNaklRstMain5 : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter, IDocNaklRstTab, IVATDocView, ICustomToolCaption, ITabUserPopUp, ITabUserClose
  {
    /// <summary>
    /// Sends the current register, together with the rest of the common portion if it applies, and
    /// then refreshes read-only state and status. Row 0 of FJ1201501_MAIN is read without a count
    /// check. A card code of zero or less means nothing is stored, so only the NoDataToSend message
    /// is shown.
    /// </summary>
    private void send_reestr_Execute(ToolBase tool)
    {
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem,
            SettingsType.shAccessEditNaklRegistrData))
        return;
      List<long> doccardcodes = new List<long>();
      if (this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE > 0L)
      {
        // Both grids leave edit mode first, then the document is saved, then it is checked if it
        // has not been checked yet, so the status tested below is up to date.
        this._DocNaklRst1.GridExitEditMode();
        this._DocNaklRst2.GridExitEditMode();
        this._DocNaklRst.SaveExecute();
        if (this._DocNaklRst.IsntChecked)
          this._DocNaklRst.CheckDoc();
        // The confirmation prompt appears only when the card has no signature rows and its status
        // is dsWithError. Answering No returns before anything is sent. A signed card with errors
        // is sent without asking.
        RepDS.DOCSIGNDataTable docSignRowWithOutData = ObjHelper.GetReps.GetDocSignRowWithOutData((long?)this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE, new long?());
        if (((DataTable)docSignRowWithOutData).Rows.Count == 0 && this._DocNaklRst.DocumentStatus == DocStatus.dsWithError && ZvitClientInterface.MsgBox.Show(string.Format(DocEdit.NewOperStr4WithDocName, (object)"  Реєстр виданих та отриманих податкових накладних"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          return;
        // The current card is always first, which is why doccardcodes[0] is used below to read its
        // status.
        doccardcodes.Add(this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE);
        // For a common portion the other registers are appended without duplicates. For example,
        // current card 15 and query result 12, 15, 20 give the list 15, 12, 20.
        if (this._DocNaklRst.CurPortion.Type == RNNPortionType.rptRNNCommon)
        {
          foreach (long iallCardcodesByPeriodAndNaklType in ObjHelper.GetNakl.GetAllCardcodesByPeriodAndNaklType(this._DocNaklRst.PerDate, (int)this._DocNaklRst.PerType, ZvitClientInterface.Client.Globals.CurrentFirm, this._DocNaklRst.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur))
          {
            if (!doccardcodes.Contains(iallCardcodesByPeriodAndNaklType))
              doccardcodes.Add(iallCardcodesByPeriodAndNaklType);
          }
        }
        object waitControl = (object)null;
        try
        {
          // The wait panel is repainted at once because the send call after it runs synchronously
          // on the UI thread.
          waitControl = (object)ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.Waiting);
          (waitControl as UserControl).Refresh();
          Doc.DocManager.SendDocumentList(doccardcodes, true, this._DocNaklRst._SubSystem);
          RepDS.DOCSIGNRow docSignData = (RepDS.DOCSIGNRow)null;
          // Signature rows are read again after sending. If one now exists, the document becomes
          // read-only and that row is passed to the props tab.
          docSignRowWithOutData = ObjHelper.GetReps.GetDocSignRowWithOutData((long?)this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE, new long?());
          if (((DataTable)docSignRowWithOutData).Rows.Count > 0)
          {
            docSignData = docSignRowWithOutData[0];
            this._DocNaklRst.IsReadonly = true;
          }
          // Only the modern view's props tab is updated, with the send status and document status
          // of the current card.
          if (ZvitClientInterface.Client.Globals.ModernView && this._DocNaklRst._PropsTabViewer != null)
          {
            this._DocNaklRst._PropsTabViewer.DocData.FDocSendStt = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(doccardcodes[0]);
            this._DocNaklRst._PropsTabViewer.DocData.FStatus = (DocStatus)ObjHelper.GetReps.GetDocStatus(doccardcodes[0]);
            this._DocNaklRst._PropsTabViewer.DocData.FDocSignData = docSignData;
            this._DocNaklRst._PropsTabViewer.UpdatePropsTab();
            this._DocNaklRst.FillNextActionTab();
          }
          // The read-only event and menu state follow IsReadonly, which may have been true before
          // this send.
          this._DocNaklRst.NaklRstReadOnlyEvent(this._DocNaklRst.IsReadonly);
          this._DocNaklRst.EnableMenuItems(!this._DocNaklRst.IsReadonly, (short)0);
        }
        finally
        {
          // HideWait runs only when ShowWait returned a control.
          if (waitControl != null)
            ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitControl);
        }
        docSignRowWithOutData.Dispose();
        docSignRowWithOutData = (RepDS.DOCSIGNDataTable)null;
      }
      else
        ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.NoDataToSend, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Prints the current register. A missing IProtect object counts the same as a module that may
    /// not run: the license warning is shown and nothing else happens. Only then is the print
    /// access right checked.
    /// </summary>
    private void print_Execute(ToolBase tool)
    {
      IProtect objectTypeRecord = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();
      if (objectTypeRecord == null || !objectTypeRecord.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.ssCommercialRep))
      {
        ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, SettingsType.shAccessPrintReport))
          return;
        long code = 0;
        // Unlike send, this checks that a main row exists before reading its card code. Without a
        // stored card, the handler does nothing.
        if (this._DocNaklRst.DS.FJ1201501_MAIN.Count > 0 && this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE > 0L)
        {
          this._DocNaklRst.SaveExecute();
          code = this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE;
          // The document is opened with a FORMCODE attribute taken from the form whose CHARCODE is
          // "P1201508". Its script calculates the document before the one-item list is printed.
          MELVILIA.Document.DocAttributes docAttributes = new MELVILIA.Document.DocAttributes();
          ((Dictionary<string, string>)docAttributes).Add("FORMCODE", ObjHelper.GetReps.GetFormCodeByCHARCODE("P1201508").ToString());
          ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(code, false, docAttributes);
          ((MELVILIA.Document.Document)doc.GetDocumentInstance()).Script.CalculateDocument();
          Doc.DocManager.PrintDocumentList(new List<ZDocumentImplData>()
          {
            doc
          }, this._DocNaklRst._SubSystem, true);
        }
      }
    }

    /// <summary>
    /// Checks only the export right and hands the current card code to ExportSAP. The document is
    /// not saved first.
    /// </summary>
    public void exportSAP_Execute(ToolBase tool)
    {
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, SettingsType.shAccessExportToFile))
        return;
      this._DocNaklRst.ExportSAP(this._DocNaklRst.CurrentCARDCODE);
    }

    /// <summary>
    /// Exports the current register, and the rest of the common portion if it applies, to file. It
    /// uses the same license and access gates as printing.
    /// </summary>
    private void export_Execute(ToolBase tool)
    {
      IProtect objectTypeRecord = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();
      if (objectTypeRecord == null || !objectTypeRecord.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.ssCommercialRep))
      {
        ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, SettingsType.shAccessExportToFile))
          return;
        IReps objectTypeRecord1 = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
        List<DataRow> dataRowList = new List<DataRow>();
        if (this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE > 0L)
        {
          this._DocNaklRst.SaveExecute();
          long cardcode = this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE;
          // The REPRST2 rows are created from the table's schema but are never added to its Rows.
          // The dataRowList list alone carries them to the exporter.
          RepDS.REPRST2DataTable reprst2DataTable = new RepDS.REPRST2DataTable();
          RepDS.REPRST2Row row1 = ((RepDS.REPRST2DataTable)reprst2DataTable).NewREPRST2Row();
          row1.CODE = cardcode;
          // The form code depends on the period date and register type. CHARCODE is filled only if
          // GetFormByCODE finds that form; otherwise the column keeps its default.
          row1.FORM = (long)this._DocNaklRst.GetNaklRstFormCode(this._DocNaklRst.PerDate, this._DocNaklRst.RstType);
          DataTable formBycode = objectTypeRecord1.GetFormByCODE((int)row1.FORM);
          if (((DataTable)formBycode).Rows.Count > 0)
            row1.CHARCODE = formBycode.Rows[0]["CHARCODE"].ToString();
          row1.PERTYPE = (int)this._DocNaklRst.PerType;
          row1.PERDATE = this._DocNaklRst.PerDate;
          row1.SENDSTTNAME = (short)0;
          dataRowList.Add((DataRow)row1);
          // Each other card gets a copy of row1 with only CODE changed. The current code is
          // skipped, but duplicates within the query result are not filtered here, unlike in send.
          if (this._DocNaklRst.CurPortion.Type == RNNPortionType.rptRNNCommon)
          {
            foreach (long iallCardcodesByPeriodAndNaklType in ObjHelper.GetNakl.GetAllCardcodesByPeriodAndNaklType(this._DocNaklRst.PerDate, (int)this._DocNaklRst.PerType, ZvitClientInterface.Client.Globals.CurrentFirm, this._DocNaklRst.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur))
            {
              if (iallCardcodesByPeriodAndNaklType != row1.CODE)
              {
                RepDS.REPRST2Row row2 = ((RepDS.REPRST2DataTable)reprst2DataTable).NewREPRST2Row();
                row2.CODE = iallCardcodesByPeriodAndNaklType;
                row2.FORM = row1.FORM;
                row2.CHARCODE = row1.CHARCODE;
                row2.PERTYPE = row1.PERTYPE;
                row2.PERDATE = row1.PERDATE;
                row2.SENDSTTNAME = row1.SENDSTTNAME;
                dataRowList.Add((DataRow)row2);
              }
            }
          }
          MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
          try
          {
            try
            {
              Doc.DocManager.ExportDocumentList(dataRowList, this._DocNaklRst._SubSystem, true);
            }
            catch (Exception ex)
            {
              // Two levels of wrapping are removed when both exist, so the handlers below see the
              // underlying exception. For example, A wrapping B wrapping C rethrows C. A wrapping
              // only B rethrows A itself.
              throw ex?.InnerException?.InnerException ?? ex;
            }
          }
          catch (ExportZDocXMlException ex)
          {
            // An export error with code 10 leaves this handler and goes to its caller. Other
            // export errors are shown with the program name as caption, and any other exception is
            // shown by its message. The cursor is reset in every case.
            if (ex.ExportErrorCode == 10)
              throw ex;
            ZvitClientInterface.MsgBox.Show(((Exception)ex).Message, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
          catch (Exception ex)
          {
            ZvitClientInterface.MsgBox.Show(ex.Message);
          }
          finally
          {
            this.Cursor = Cursors.Default;
          }
        }
      }
    }

    /// <summary>
    /// Saves encrypted copies of the current register, and of the rest of the common portion if it
    /// applies, using the same deduplicated code list as send but without checking or prompting.
    /// Afterwards the main window and this control are refreshed.
    /// </summary>
    private void save_crypt_doc_Execute(ToolBase tool)
    {
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, SettingsType.shAccessEditNaklRegistrData))
        return;
      if (this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE > 0L)
      {
        this._DocNaklRst.SaveExecute();
        long cardcode = this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE;
        List<long> longList = new List<long>() { cardcode };
        if (this._DocNaklRst.CurPortion.Type == RNNPortionType.rptRNNCommon)
        {
          foreach (long iallCardcodesByPeriodAndNaklType in ObjHelper.GetNakl.GetAllCardcodesByPeriodAndNaklType(this._DocNaklRst.PerDate, (int)this._DocNaklRst.PerType, ZvitClientInterface.Client.Globals.CurrentFirm, this._DocNaklRst.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur))
          {
            if (!longList.Contains(iallCardcodesByPeriodAndNaklType))
              longList.Add(iallCardcodesByPeriodAndNaklType);
          }
        }
        Doc.DocManager.SaveCryptedDoc(longList, this._DocNaklRst._SubSystem);
        ZvitClientInterface.Client.Globals.MainWindow.RefreshView(true);
        CustomRefreshView(true);
      }
    }

    /// <summary>
    /// Runs the document check and shows its results. _LockCheck makes a second call return at once
    /// while a check is running. The outer finally clears it on every path, including exceptions.
    /// </summary>
    private void check_doc_Execute(ToolBase tool)
    {
      if (this._LockCheck)
        return;
      this._LockCheck = true;
      try
      {
        // In the classic view the result panel is hidden first. It is shown again only when
        // entries are found.
        if (!ZvitClientInterface.Client.Globals.ModernView)
          this.panelOper.Visible = false;
        int warningCnt = 0;
        if (((DataTable)this._DocNaklRst.DS.FJ1201501_MAIN).Rows.Count > 0)
        {
          object waitControl = (object)null;
          // The document is saved before the check. The columns TXT, LINE, TAB, COLNAME and
          // MSGTYPE form the table that CheckError fills, and warningCnt receives its warning
          // count.
          this._DocNaklRst.SaveExecute();
          DataTable checkErrors = new DataTable();
          checkErrors.Columns.Add("TXT", typeof (string));
          checkErrors.Columns.Add("LINE", typeof (int));
          checkErrors.Columns.Add("TAB", typeof (int));
          checkErrors.Columns.Add("COLNAME", typeof (string));
          checkErrors.Columns.Add("MSGTYPE", typeof(int));
          bool flag = false;
          // This try has no catch, so an exception from CheckError leaves the handler after the
          // wait panel is hidden. Only the display step below catches errors.
          try
          {
            waitControl = (object)ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.Waiting);
            (waitControl as UserControl).Refresh();
            if (this._DocNaklRst != null)
              flag = this._DocNaklRst.CheckError(ref checkErrors, false, out warningCnt);
          }
          finally
          {
            ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitControl);
          }
          try
          {
            if (flag)
            {
              if (!ZvitClientInterface.Client.Globals.ModernView)
              {
                // In the classic view only the read-only TXT column is visible, and the shared
                // panel is switched to its error caption.
                this.ugCheckNDS.DataSource = (object)checkErrors;
                ((HeaderBase)this.ugCheckNDS.DisplayLayout.Bands[0].Columns["TXT"].Header).Caption = "Текст помилки";
                this.ugCheckNDS.DisplayLayout.Bands[0].Columns["TXT"].CellActivation = Activation.NoEdit;
                this.ugCheckNDS.DisplayLayout.Bands[0].Columns["TAB"].Hidden = true;
                this.ugCheckNDS.DisplayLayout.Bands[0].Columns["LINE"].Hidden = true;
                this.ugCheckNDS.DisplayLayout.Bands[0].Columns["COLNAME"].Hidden = true;
                this.ugCheckNDS.DisplayLayout.Bands[0].Columns["MSGTYPE"].Hidden = true;
                this.panelOper.Visible = true;
                this.ChangePanelError(true);
              }
              // Both grids' fill parameters are reset, and this control's row-filter handlers are
              // detached from both grids before the views are refreshed.
              this._DocNaklRst2.ReSetFillParams();
              this._DocNaklRst1.ReSetFillParams();
              this._DocNaklRst1.gridController.Grid.BeforeRowFilterChanged -= new BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
              this._DocNaklRst1.gridController.Grid.BeforeRowFilterDropDown -= new BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);
              this._DocNaklRst2.gridController.Grid.BeforeRowFilterChanged -= new BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
              this._DocNaklRst2.gridController.Grid.BeforeRowFilterDropDown -= new BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);
              ZvitClientInterface.Client.Globals.MainWindow.RefreshView(true);
              CustomRefreshView(true);
              IReps objectTypeRecord = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
              // Status is dsSupportOK when every returned row is counted in warningCnt. If any row falls
              // outside that count, status is dsWithError. The status is then stored for the card.
              if (checkErrors.Rows.Count == warningCnt)
                this._DocNaklRst.DocumentStatus = DocStatus.dsSupportOK;
              else
                this._DocNaklRst.DocumentStatus = DocStatus.dsWithError;
              objectTypeRecord.SaveDocStatus(this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE, (int)this._DocNaklRst.DocumentStatus);
              if (this._DocNaklRst.NaklStatusEvent != null)
                this._DocNaklRst.NaklStatusEvent("Статус: " + this._DocNaklRst.GetStatusName(this._DocNaklRst.DocumentStatus));
              if (ZvitClientInterface.Client.Globals.ModernView)
              {
                this._DocNaklRst.FillErrorTabs(checkErrors);
                this._DocNaklRst._PropsTabViewer.RefreshErrorTab();
                this._DocNaklRst._PropsTabViewer.ShowErrorsTab();
              }
            }
            else
            {
              // With no entries, any earlier results are cleared: the classic panel is hidden, or
              // the props tab's ErrorInfo is set to null and its tab refreshed. The status is then
              // stored as dsSupportOK and announced like in the error branch.
              ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.NoError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              if (!ZvitClientInterface.Client.Globals.ModernView)
                this.panelOper.Visible = false;
              else if (this._DocNaklRst._PropsTabViewer != null && this._DocNaklRst._PropsTabViewer.DocData != null && this._DocNaklRst._PropsTabViewer.DocData.ErrorInfo != null)
              {
                this._DocNaklRst._PropsTabViewer.DocData.ErrorInfo = (DocErrorInfoList) null;
                this._DocNaklRst._PropsTabViewer.RefreshErrorTab();
              }
              IReps objectTypeRecord = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
              this._DocNaklRst.DocumentStatus = DocStatus.dsSupportOK;
              objectTypeRecord.SaveDocStatus(this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE, (int)this._DocNaklRst.DocumentStatus);
              if (this._DocNaklRst.NaklStatusEvent != null)
                this._DocNaklRst.NaklStatusEvent("Статус: " + this._DocNaklRst.GetStatusName(this._DocNaklRst.DocumentStatus));
            }
          }
          catch (Exception ex)
          {
            ZvitClientInterface.MsgBox.Show(ex.Message);
          }
        }
      }
      finally
      {
        this._LockCheck = false;
      }
    }

    /// <summary>
    /// Switches the shared result toolbar between its two uses. With isError true, the select,
    /// deselect and clear-INN buttons are hidden and the caption says errors were found in the
    /// document. With false, they are shown and the caption names the VAT payer status check.
    /// </summary>
    private void ChangePanelError(bool isError)
    {
      this.utbManager.Toolbars[0].Tools["btnSelectAll"].SharedProps.Visible = !isError;
      this.utbManager.Toolbars[0].Tools["btnDeselectAll"].SharedProps.Visible = !isError;
      this.utbManager.Toolbars[0].Tools["btnClearINN"].SharedProps.Visible = !isError;
      if (isError)
        this.utbManager.Toolbars[0].Tools["LabelTool1"].SharedProps.Caption = "Помилки знайдені в документі";
      else
        this.utbManager.Toolbars[0].Tools["LabelTool1"].SharedProps.Caption = "Результат перевірки стану платника ПДВ";
    }

    /// <summary>
    /// Checks INN values for invalid characters after an edit-right check and a save. Its table has
    /// an extra CHK column compared with the document check.
    /// </summary>
    private void DocNaklRst_FormatINN_Execute(ToolBase tool)
    {
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, SettingsType.shAccessEditData))
        return;
      if (!ZvitClientInterface.Client.Globals.ModernView)
        this.panelOper.Visible = false;
      this._DocNaklRst.SaveExecute();
      DataTable checkErrors = new DataTable();
      checkErrors.Columns.Add("CHK", typeof (int));
      checkErrors.Columns.Add("TXT", typeof (string));
      checkErrors.Columns.Add("LINE", typeof (int));
      checkErrors.Columns.Add("TAB", typeof (int));
      checkErrors.Columns.Add("COLNAME", typeof (string));
      // When FormatINN returns true, its rows go to ugINN through FillResultTabAfterCheck under
      // the key "formatINN". Otherwise the data is reloaded with RefreshDS(false). The classic
      // panel is then hidden, or in the modern view ugINN is rebound to the returned table,
      // replacing earlier results.
      if (this._DocNaklRst.FormatINN(ref checkErrors))
      {
        this.FillResultTabAfterCheck(checkErrors, "formatINN", "Некоректні символи", this.ugINN);
      }
      else
      {
        this.RefreshDS(false);
        if (!ZvitClientInterface.Client.Globals.ModernView)
          this.panelOper.Visible = false;
        else
          ((UltraGridBase)this.ugINN).DataSource = (object)checkErrors;
      }
    }
  }
}
