/*
 * Drives the partner directory control's toolbar state, selection commands, export and import of
 * partner records, address book entries and the first positioning on load. Export collects partner
 * codes from the grid on the UI thread and then hands them to PartnerExportHelper on another
 * thread. DBF import first checks that each chosen file can be opened, then copies the active
 * group's fields into PartnerImp, may clear that group, imports and reloads the data. On load the
 * control sizes and centres its hosting form and moves to the partner named by NumList or, failing
 * that, CodeList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using MELVILIA.Config;

using ZvitInterface;
using ZvitInterface.Adm;
using static ZvitInterface.ObjHelper;

using ZvitClientInterface;

using ZvitShared.Resource;

using EvreTix.Spr.ImportPartner;
using EvreTix.Spr.ExportPartner;

namespace EvreTix.Spr
{
	public partial class UCPartnerRst : System.Windows.Forms.UserControl, ITabUserControl2, IZvitSprWindow, ICustomToolCaption, IInteractiveDictionary
	{
    /// <summary>
    /// When the partner grid gets focus, tool states are reset in two separate passes: the
    /// control's own toolbar when it is visible, and the main window's tools when _MainWindow is
    /// set. Record tools depend on a current group and on the partner list having rows; the rights
    /// check at the end can switch some of them off again.
    /// </summary>
    private void ugPartner_Enter(object sender, EventArgs e)
    {
      if (uToolbarsManager.Visible)
      {
        // Focus is on the partner grid, not the group grid, so the group tools are turned off.
        uToolbarsManager.Toolbars[0].Tools["addGrp"].SharedProps.Enabled = false;
        uToolbarsManager.Toolbars[0].Tools["editGrp"].SharedProps.Enabled = false;
        uToolbarsManager.Toolbars[0].Tools["delGrp"].SharedProps.Enabled = false;

        // add_rec needs a group to add into. It is only ever enabled here, so with no current
        // group it keeps whatever state it had before.
        if (this.bsGrp.Current != null)
        {
          uToolbarsManager.Toolbars[0].Tools["add_rec"].SharedProps.Enabled = true;
        }

        // find is enabled only when there are rows; in the empty branch it is left unchanged.
        if (this.bsPartner.List.Count > 0)
        {
          uToolbarsManager.Toolbars[0].Tools["edit_rec"].SharedProps.Enabled = true;
          uToolbarsManager.Toolbars[0].Tools["del_rec"].SharedProps.Enabled = true;
          uToolbarsManager.Tools["move_to_another_group"].SharedProps.Enabled = true;
          uToolbarsManager.Tools["add_addrbook"].SharedProps.Enabled = true;
          uToolbarsManager.Toolbars[0].Tools["find"].SharedProps.Enabled = true;
        }
        else
        {
          uToolbarsManager.Toolbars[0].Tools["edit_rec"].SharedProps.Enabled = false;
          uToolbarsManager.Toolbars[0].Tools["del_rec"].SharedProps.Enabled = false;
          uToolbarsManager.Tools["move_to_another_group"].SharedProps.Enabled = false;
          uToolbarsManager.Tools["add_addrbook"].SharedProps.Enabled = false;
        }

        // This choice is based on FilterUIType, but the call at the end of the method chooses
        // again from FilterRow.Hidden and runs last, so that later call sets the final state.
        if (this.ugPartner.DisplayLayout.Override.FilterUIType == FilterUIType.FilterRow)
        {
          _FilterMgr.SwitchPanelFilterButtons(false, true);
        }
        else
        {
          _FilterMgr.SwitchPanelFilterButtons(true, false);
        }
      }

      if (_MainWindow != null)
      {
        Client.Globals.MainWindow.GetButtonToolByName("add").SharedProps.Enabled = false;
        Client.Globals.MainWindow.GetButtonToolByName("edit").SharedProps.Enabled = false;
        Client.Globals.MainWindow.GetButtonToolByName("del").SharedProps.Enabled = false;

        if (bsGrp.Current != null)
        {
          Client.Globals.MainWindow.GetButtonToolByName("add_rec").SharedProps.Enabled = true;
        }

        if (bsPartner.List.Count > 0)
        {
          Client.Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled = true;
          Client.Globals.MainWindow.GetButtonToolByName("del_rec").SharedProps.Enabled = true;
          Client.Globals.MainWindow.GetButtonToolByName("move_to_another_group").SharedProps.Enabled = true;

          // add_addrbook needs both a current group and a current partner. The tool may be absent
          // from the main window, so its lookup is null-checked.
          if (this.bsGrp.Current != null && this.bsPartner.Current != null)
          {
            var mailGetTool = Client.Globals.MainWindow.GetButtonToolByName("add_addrbook");
            if (mailGetTool != null)
            {
              mailGetTool.SharedProps.Enabled = true;
            }
          }
          // select_all and deselect are shown and enabled together only when the partner list has
          // rows; the empty branch hides and disables both.
          ToolBase menuGetTool = Client.Globals.MainWindow.GetMenuItemByName("select_all");
          if (menuGetTool != null)
          {
            menuGetTool.SharedProps.Enabled = menuGetTool.SharedProps.Visible = true;
          }
          menuGetTool = Client.Globals.MainWindow.GetMenuItemByName("deselect");
          if (menuGetTool != null)
          {
            menuGetTool.SharedProps.Enabled = menuGetTool.SharedProps.Visible = true;
          }
          Client.Globals.MainWindow.GetButtonToolByName("find").SharedProps.Enabled = true;

          // Both branches pass the same pair of flags chosen from whether the filter row is shown,
          // so the filter state does not depend on the row count.
          if(!this.ugPartner.Rows.FilterRow.Hidden)
          {
            GridController.SetActiveFilterOperation(false, true);
          }
          else
          {
            GridController.SetActiveFilterOperation(true, false);
          }
        }
        else
        {
          Client.Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled = false;
          Client.Globals.MainWindow.GetButtonToolByName("del_rec").SharedProps.Enabled = false;
          Client.Globals.MainWindow.GetButtonToolByName("move_to_another_group").SharedProps.Enabled = false;

          // Disabling also requires a current partner, so with no current partner add_addrbook
          // keeps its previous state.
          if (this.bsGrp.Current != null && this.bsPartner.Current != null)
          {
            var mailGetTool = Client.Globals.MainWindow.GetButtonToolByName("add_addrbook");
            if (mailGetTool != null)
            {
              mailGetTool.SharedProps.Enabled = false;
            }
          }
          ToolBase menuGetTool = Client.Globals.MainWindow.GetMenuItemByName("select_all");
          if (menuGetTool != null)
          {
            menuGetTool.SharedProps.Enabled = menuGetTool.SharedProps.Visible = false;
          }
          menuGetTool = Client.Globals.MainWindow.GetMenuItemByName("deselect");
          if (menuGetTool != null)
          {
            menuGetTool.SharedProps.Enabled = menuGetTool.SharedProps.Visible = false;
          }

          if (!this.ugPartner.Rows.FilterRow.Hidden)
          {
            GridController.SetActiveFilterOperation(false, true);
          }
          else
          {
            GridController.SetActiveFilterOperation(true, false);
          }
        }
      }
      // Rights are applied after the row-based enabling. Without NSI update rights, add_rec and
      // edit_rec on the control's toolbar are switched off even when rows or a group would allow
      // them.
      this.UpdateAccessButtonTool();
      if (!SubSystemAccess.IsAccess(SubSystems.NSI, SettingsType.UPD, false))
      {
        uToolbarsManager.Toolbars[0].Tools["add_rec"].SharedProps.Enabled = false;
        uToolbarsManager.Toolbars[0].Tools["edit_rec"].SharedProps.Enabled = false;
      }

      // Runs last, so the filter-row visibility decides the final panel filter buttons in every
      // case.
      if (!this.ugPartner.Rows.FilterRow.Hidden)
      {
        _FilterMgr.SwitchPanelFilterButtons(false, true);
      }
      else
      {
        _FilterMgr.SwitchPanelFilterButtons(true, false);
      }
    }

    /// <summary>
    /// Acts only while the partner grid has focus, so the command does nothing when another control
    /// is focused.
    /// </summary>
    private void select_all_Execute(ToolBase tool)
    {
      if (ugPartner.Focused)
      {
        ugPartner.Selected.Rows.AddRange((UltraGridRow[])ugPartner.Rows.All);
      }
    }

    /// <summary>
    /// Clears both the row and the cell selection, so no selection of either kind remains.
    /// </summary>
    private void deselect_Execute(ToolBase tool)
    {
      ugPartner.Selected.Rows.Clear();
      ugPartner.Selected.Cells.Clear();
    }

    /// <summary>
    /// Requires the NSI DWL8 right. The code list is built here on the UI thread, because WinForms
    /// controls must not be read from a worker thread; the thread body uses only that list.
    /// </summary>
    private void export_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.NSI, SettingsType.DWL8, true))
      {
        return;
      }
      List<long> lstForExport = FormListForExport();

      ZvitClientInterface.Utils.RunInThread(new System.Threading.ThreadStart(() =>
      {
        PartnerExportHelper expHelp = new PartnerExportHelper();
        expHelp.ExportToDBF(lstForExport);
      }));
    }

    /// <summary>
    /// Builds a list of partner codes with no duplicates, kept in first-seen order. Codes are taken
    /// from the selected data rows, then from the active row. If the active row is the filter row,
    /// every data row that is not filtered out is added instead. If the group grid has focus, every
    /// partner data row is added. Example: selected codes 5 and 7 with active row 7 give [5, 7].
    /// The list is empty when nothing is selected or active. CODE cells must hold values that
    /// convert to Int64.
    /// </summary>
    private List<long> FormListForExport()
    {
      List<Int64> lstForExport = new List<Int64>();

      foreach (UltraGridRow ugr in GetSelectedRowsExt(this.ugPartner))
      {
        if (ugr.IsDataRow)
        {
          Int64 iCode = Convert.ToInt64(ugr.Cells[CODE].Value);
          if (!lstForExport.Contains(iCode)) lstForExport.Add(iCode);
        }
      }

      if (this.ugPartner.ActiveRow != null)
      {
        if (this.ugPartner.ActiveRow.IsDataRow)
        {
          Int64 iCode = Convert.ToInt64(this.ugPartner.ActiveRow.Cells[CODE].Value);
          if (!lstForExport.Contains(iCode)) lstForExport.Add(iCode);
        }
        else if (this.ugPartner.ActiveRow.IsFilterRow)
        {
          foreach (UltraGridRow ugr in this.ugPartner.Rows)
          {
            if (ugr.IsDataRow && !ugr.IsFilteredOut)
            {
              Int64 iCode = Convert.ToInt64(ugr.Cells[CODE].Value);
              if (!lstForExport.Contains(iCode)) lstForExport.Add(iCode);
            }
          }
        }
      }

      // With focus on the group grid, the whole shown partner list of that group is exported,
      // whatever else was collected.
      if (this.ugGroup.Focused)
      {
        foreach (UltraGridRow ugr in this.ugPartner.Rows)
        {
          if (ugr.IsDataRow)
          {
            Int64 iCode = Convert.ToInt64(ugr.Cells[CODE].Value);
            if (!lstForExport.Contains(iCode)) lstForExport.Add(iCode);
          }
        }
      }

      return lstForExport;
    }

    /// <summary>
    /// Same rights check and code collection as the DBF export; only the helper's output method
    /// differs.
    /// </summary>
    private void exportXML_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.NSI, SettingsType.DWL8, true))
      {
        return;
      }
      List<long> lstForExport = FormListForExport();

      ZvitClientInterface.Utils.RunInThread(new System.Threading.ThreadStart(() =>
      {
        PartnerExportHelper expHelp = new PartnerExportHelper();
        expHelp.ExportToXML(lstForExport);
      }));
    }

    /// <summary>
    /// Requires the NSI update right. The import form supplies the file paths and the code page;
    /// the 9-element array is replaced through the out parameter.
    /// </summary>
    private void import_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.NSI, SettingsType.UPD, true))
      {
        return;
      }
      string[] arrPartnerFile = new string[9];
      int CodePage = -1;
      if (FormPartnerImp.CallFormPartnerImp(out arrPartnerFile, out CodePage))
      {
        // Each non-empty path is opened only to check that it can be read. The first failure shows
        // the upper-cased file name with the reason and stops the whole import before any data is
        // changed.
        foreach (string sFile in arrPartnerFile)
        {
          if (sFile == string.Empty) continue;
          System.IO.FileStream fileStream = null;
          try
          {
            fileStream = System.IO.File.OpenRead(sFile);
          }

          catch (UnauthorizedAccessException)
          {
            System.Text.StringBuilder sbText = new System.Text.StringBuilder();
            sbText.AppendLine(string.Format(GalsaRix.ImportErrorMess, System.IO.Path.GetFileName(sFile).ToUpper()));
            sbText.AppendLine(GalsaRix.FileAccessDenied);
            ZvitClientInterface.MsgBox.Show(sbText.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          catch (System.IO.IOException)
          {
            System.Text.StringBuilder sbText = new System.Text.StringBuilder();
            sbText.AppendLine(string.Format(GalsaRix.ImportErrorMess, System.IO.Path.GetFileName(sFile).ToUpper()));
            sbText.AppendLine(GalsaRix.FileUsedAnotherPrc);
            ZvitClientInterface.MsgBox.Show(sbText.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          catch (Exception theException)
          {
            System.Text.StringBuilder sbText = new System.Text.StringBuilder();
            sbText.AppendLine(string.Format(GalsaRix.ImportErrorMess, System.IO.Path.GetFileName(sFile).ToUpper()));
            sbText.AppendLine(theException.Message);
            ZvitClientInterface.MsgBox.Show(sbText.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          finally
          {
            // The check stream is closed on every path, including the returns inside the catch
            // blocks, so no file stays locked during the import.
            if (fileStream != null)
            {
              fileStream.Close();
              fileStream = null;
            }
          }
        }

        // Group fields are read by column position 0 to 3 of the active group row; the first three
        // must hold integer text, or int.Parse throws. With no active group the fields keep
        // PartnerImp's defaults and no add-or-replace choice is offered.
        PartnerImp PartImp = new PartnerImp();
        PartImp.CodePage = CodePage;
        if (this.ugGroup.ActiveRow != null)
        {
          PartImp.currentGrpCode = int.Parse(this.ugGroup.ActiveRow.Cells[0].Value.ToString());
          PartImp.currentGrpIdOrg = int.Parse(this.ugGroup.ActiveRow.Cells[1].Value.ToString());
          PartImp.currentGrpNum = int.Parse(this.ugGroup.ActiveRow.Cells[2].Value.ToString());
          PartImp.currentGrpName = this.ugGroup.ActiveRow.Cells[3].Value.ToString();
          // The choice is offered only when the group already shows partners. Cancelling aborts
          // the import. Choosing replace clears the group before ImportDBF runs.
          if (this.ugPartner.Rows.Count > 0)
          {
            bool Adding = false;
            using (FormPartnerImpChoose formPIC = new FormPartnerImpChoose())
            {
              if (formPIC.ShowDialog() != DialogResult.OK) return;
              Adding = formPIC.ImpPartnerWithAdd;
            }
            if (!Adding)
            {
              GetPartner.ClearPartnerGroup(PartImp.currentGrpCode);
            }
          }
        }

        PartImp.ImportDBF(arrPartnerFile);
        this.ExternRefreshDS(true);
      }
      // Reached after a normal import and also when the import form is cancelled; the early
      // returns above skip it.
      this.ugPartner.Update();
    }

    /// <summary>
    /// Unlike the DBF import, files are not checked beforehand, no code page is set and the group
    /// is never cleared here. After the import, both the data source and the grid are refreshed.
    /// </summary>
    private void importXML_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.NSI, SettingsType.UPD, true))
      {
        return;
      }
      var ofDialog = new System.Windows.Forms.OpenFileDialog();
      ofDialog.Multiselect = true;
      if (ofDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
      {
        ofDialog.Dispose();
        return;
      }
      string[] sPartFile = null;
      sPartFile = ofDialog.FileNames;
      ofDialog.Dispose();
      // Nothing is imported when the dialog yields no files.
      if ((sPartFile == null) || (sPartFile.Length == 0))
      {
        return;
      }

      PartnerImp PartImp = new PartnerImp();
      if (this.ugGroup.ActiveRow != null)
      {
        PartImp.currentGrpCode = int.Parse(this.ugGroup.ActiveRow.Cells[0].Value.ToString());
        PartImp.currentGrpIdOrg = int.Parse(this.ugGroup.ActiveRow.Cells[1].Value.ToString());
        PartImp.currentGrpNum = int.Parse(this.ugGroup.ActiveRow.Cells[2].Value.ToString());
        PartImp.currentGrpName = this.ugGroup.ActiveRow.Cells[3].Value.ToString();
      }
      PartImp.ImportXML(sPartFile);
      this.ExternRefreshDS(true);
      this.RefreshGrid();
    }

    private void importXML()
    {
      var ofDialog = new System.Windows.Forms.OpenFileDialog();
      ofDialog.Multiselect = true;
      if (ofDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
      {
        ofDialog.Dispose();
        return;
      }
      string[] sPartFile = null;
      sPartFile = ofDialog.FileNames;
      ofDialog.Dispose();
    }

    /// <summary>
    /// Requires the NSI ADS right. The partner's NUM must be non-empty, because it is the key for
    /// finding and saving its address book entries for the current firm. DEPT narrows the lookup,
    /// and an empty string stands in when it is null.
    /// </summary>
    private void add_addrbook_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.NSI, SettingsType.ADS, true))
        return;
      if (this.bsPartner.Current != null)
      {
        var drPartner = ((System.Data.DataRowView)this.bsPartner.Current).Row;
        if (drPartner["NUM"] == DBNull.Value || string.IsNullOrEmpty(drPartner["NUM"].ToString()))
        {
          ZvitClientInterface.MsgBox.Show(MailResource.EmptyEdrpou,
            MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
        IZMail zmail = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
        var result = zmail.GetAddrListByType(MailAddrType.ADDRESSER, Client.Globals.CurrentFirm,
          drPartner["NUM"].ToString(), true, (drPartner["DEPT"] == DBNull.Value ? string.Empty : drPartner["DEPT"].ToString()));
        ZvitData.MailAddrBookDS.ADDRBOOKRow row = null;
        // A new entry is prepared only when no ADDRESSER entry matches. Otherwise a warning is
        // shown and nothing changes.
        if (result.Count == 0)
        {
          // NewADDRBOOKRow creates a row that is not yet attached to the table, so cancelling the
          // form below leaves the result table unchanged.
          row = result.NewADDRBOOKRow();
          row.RCVTYPE = (Int16)MailAddrType.ADDRESSER;
          // CODE -1 marks the row as not yet saved; the sender name, parent and certificate serial
          // are filled from the partner's SHORTNAME and NUM.
          row.CODE = -1;
          row.USESPECOP = 0;
          row.RCVORG = Client.Globals.CurrentFirm;
          row.RCVNAME = drPartner["SHORTNAME"].ToString();
          // The email comes from the partner's address fields; if none are returned, RCVEMAIL
          // keeps its default.
          var partnerInfo = GetPartner.GetPartnerAdrFields(new string[] { "EMAIL" }, Convert.ToInt64(drPartner["CODE"]), true);
          if (partnerInfo != null)
            row.RCVEMAIL = partnerInfo["EMAIL"].ToString();
          row.RCVPARENT = drPartner["NUM"].ToString();
          row.CERTSERIAL = drPartner["NUM"].ToString();
          row.RCVDEPT = (drPartner["DEPT"] == DBNull.Value ? string.Empty : drPartner["DEPT"].ToString());

          // The row is added and the list saved only after the user confirms the edit form.
          if (EvreTix.Mail.FormAddrBookRec.ShowForm(Client.Globals.MainForm, row, true))
          {
            result.Rows.Add(row);
            result = zmail.SaveAddrList(result, MailAddrType.ADDRESSER, Client.Globals.CurrentFirm, drPartner["NUM"].ToString(), 0, false);
          }
        }
        else
        {
          ZvitClientInterface.MsgBox.Show("Даний запис вже існує.",
                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
    }

    /// <summary>
    /// In multi-select mode the check column is moved to the first position and shown; otherwise it
    /// is hidden.
    /// </summary>
    private void UCPartnerRst_Load(object sender, EventArgs e)
    {
      this.ugPartner.DisplayLayout.Bands[0].Columns["UCHECKED"].Header.VisiblePosition = 0;
      this.ugPartner.DisplayLayout.Bands[0].Columns["UCHECKED"].Hidden = !this.isMultiSelect;

      Control pr = this.Parent;
      // Outside a tab page, the first Form among the ancestors is widened to 900 and centred on
      // the primary screen's working area. Example: a 1920x1040 area and a 900x600 form give
      // location (510, 220).
      if (this.Parent.GetType() != typeof(UltraTabPageControl))
      {
        while (pr != null)
        {
          if (pr is System.Windows.Forms.Form)
          {
            Form frm = (Form)pr;
            frm.Width = 900;
            frm.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - frm.Width) / 2,
                                      (Screen.PrimaryScreen.WorkingArea.Height - frm.Height) / 2);
            break;
          }
          pr = pr.Parent;
        }
      }

      var clsPartner = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;

      // Only the first NumList entry is used. After trimming it must be 1 to 20 characters long,
      // or no positioning happens.
      if (this.NumList != null && this.NumList.Count > 0)
      {
        string strNum = this.NumList[0].Trim();
        if (strNum.Length == 0)
          return;
        else if (strNum.Length > 20)
          return;

        if (clsPartner != null)
        {
          string strPttrName = string.Empty;
          // The number is resolved to an EDRPOU code and name; if no code is found, or no partner
          // comes back for it, the method stops without moving.
          string strCodeEDRPOU = clsPartner.GetEdrpouByIPN(strNum, Client.Globals.CurrentFirm, out strPttrName);
          ZvitData.PartnerDS dsPartner;

          if (!string.IsNullOrEmpty(strCodeEDRPOU))
          {
            dsPartner = clsPartner.GetPartnerDSByEDRPOU(strCodeEDRPOU, strPttrName, Client.Globals.CurrentFirm);
            if (dsPartner.HBPARTNERONE.Count < 1)
            {
              return;
            }
          }
          else
            return;

          object objIDPartnerGrp = dsPartner.HBPARTNERONE.Rows[0]["IDPARTNERGRP"];
          object objPartner_Code = dsPartner.HBPARTNERONE.Rows[0]["CODE"];

          // itmp becomes the index of the partner's group in partnerDS1.HBPARTNERGRP and is used
          // as an index into ugGroup.Rows, so the grid rows must follow the table order. Example:
          // a match in the third table row activates ugGroup.Rows[2].
          int itmp = 0;
          foreach (ZvitData.PartnerDS.HBPARTNERGRPRow row in this.partnerDS1.HBPARTNERGRP)
          {
            if (row["CODE"].ToString() == objIDPartnerGrp.ToString())
            {
              if (this.ugGroup.Rows.Count > 0)
              {
                UltraGridRow ugr = this.ugGroup.Rows[itmp];
                this.ugGroup.ActiveRow = ugr;
                ugr.Activate();
                ugr.Activated = true;
              }

              // itmp is reused as the partner's index in HBPARTNER and assigned to
              // bsPartner.Position, so the binding order must match the table order.
              itmp = 0;
              foreach (ZvitData.PartnerDS.HBPARTNERRow row2 in this.partnerDS1.HBPARTNER)
              {
                if (row2["CODE"].ToString() == objPartner_Code.ToString())
                {
                  this.bsPartner.Position = itmp;
                  return;
                }
                itmp++;
              }
              return;
            }
            itmp++;
          }
        }
        else
        {
          // Without the IPartner service, each group row is activated in turn and the partner grid
          // is scanned for a NUM equal to the entry. The first match becomes active and the method
          // stops.
          foreach (UltraGridRow u in this.ugGroup.Rows)
          {
            this.ugGroup.ActiveRow = u;
            foreach (UltraGridRow u2 in this.ugPartner.Rows)
            {
              if (u2.Cells["NUM"].Value.ToString() == strNum)
              {
                this.ugPartner.ActiveRow = u2;
                return;
              }
            }
          }
        }
      }
      else if (this.CodeList != null && this.CodeList.Count > 0)
      {
        if (clsPartner == null)
        {
          return;
        }
        // Only the first code is used to find the group. If no partner comes back, no positioning
        // happens.
        var dtPartner = clsPartner.GetPartnerByCodes(new List<long>() { this.CodeList[0] });
        if (dtPartner.Rows.Count < 1)
        {
          return;
        }

        // In multi-select mode every code is put into _CodesDict with the value false.
        // Dictionary.Add throws if CodeList holds the same code twice.
        if (this.isMultiSelect)
        {
          this._CodesDict = new Dictionary<Int64, bool>();
          foreach (Int64 codeItem in CodeList)
          {
            this._CodesDict.Add(codeItem, false);
          }
        }

        object objIDPartnerGrp = dtPartner.Rows[0]["IDPARTNERGRP"];
        object objPartner_Code = dtPartner.Rows[0]["CODE"];

        int itmp = 0;
        foreach (ZvitData.PartnerDS.HBPARTNERGRPRow row in this.partnerDS1.HBPARTNERGRP)
        {
          if (row["CODE"].ToString() == objIDPartnerGrp.ToString())
          {
            if (this.ugGroup.Rows.Count > 0)
            {
              UltraGridRow ugr = this.ugGroup.Rows[itmp];
              this.ugGroup.ActiveRow = ugr;
              ugr.Activate();
              ugr.Activated = true;
            }

            // The position goes to the first HBPARTNER row whose CODE appears in CodeList, and the
            // method then returns.
            itmp = 0; bool finish = false;
            foreach (ZvitData.PartnerDS.HBPARTNERRow row2 in this.partnerDS1.HBPARTNER)
            {
              if (this.CodeList.Contains(row2.CODE))
              {
                if (finish)
                {
                  break;
                }
                this.bsPartner.Position = itmp;
                finish = true;

                return;
              }
              itmp++;
            }
            return;
          }
          itmp++;
        }
      }
    }

    private void ugPartner_AfterRowActivate(object sender, EventArgs e)
    {
    }
  }
}
