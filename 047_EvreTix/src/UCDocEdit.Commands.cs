/*
 * Wires the editor's toolbar, menu and button commands to document operations. It exports rows of
 * table TAB1 to a numbered JSON file, keeps the add, delete, sort and copy tools in step with the
 * report's current cell, and keeps the error trace list and the focused cell pointing at each
 * other. It switches between the report view and the e-form, and sends the document packet as
 * encrypted files after signer checks. Several handlers share state: `blocked` stops the error
 * list and the cell focus from re-triggering each other, and `currSortVal` and `currPageCount`
 * hold the last values shown so icons and status text change only when those values change. Most
 * commands route through `IsEFormMode` to either `eForm` or `viewVisualDocument`.
 */
using DevExpress.Spreadsheet;
using MELVILIA.Config;
using MELVILIA.Designer.Control;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using MELVILIA.VbScript;
using Infragistics.Shared;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Adm.Cert;
using EvreTix.Blnk;
using EvreTix.Doc;
using EvreTix.Nakl;
using EvreTix.Properties;
using static EvreTix.RTFDoc.PDRstUtils;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;

namespace EvreTix;

public partial class UCDocEdit : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl,
    IMenuProc, IUCDocEdit
{

    /// <summary>
    /// Writes the rows of TAB1 from the instance returned by OpenDocument for the current card code
    /// to a new indented JSON array in a folder the user picks. isPaper chooses the wider
    /// ExportJSONPrmsPaper record; otherwise ExportJSONPrms gets a subset of the same columns.
    /// Cancelling the folder dialog leaves the method before any table is read or file written.
    /// </summary>
    private void ExpC1100101ToJSON(bool isPaper = false)
    {
        var ext = ".json";
        // The name prefix is CHARCODE, the current firm's EDRPOU and the period date as ddMMyyyy,
        // each followed by an underscore, so only a sequence number and ".json" are appended
        // later.
        var defFile = FDocData.FCardData.CHARCODE + "_" + Client.Globals.CurrentFirmEDRPOU + "_" +
                      FDocData.FCardData.PERDATE.ToString("ddMMyyyy") + "_";
        string tmpFile;
        string item = string.Empty;
        var num = 1;
        using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
        {
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            tmpFile = System.IO.Path.Combine(folderBrowserDialog.SelectedPath, defFile);

            // The counter starts at 1 and rises past every name already taken, so an earlier
            // export is never overwritten; with …_1.json and …_2.json present, this export goes to
            // …_3.json.
            while (File.Exists(tmpFile + num + ext))
            {
                num++;
            }
        }


        if (isPaper)
        {
            var l = new List<ExportJSONPrmsPaper>();
            var ret = ObjHelper.GetReps.OpenDocument(FDocData.FCardCode, true).GetDocumentInstance().GetTable("TAB1");
            for (int i = 0; i < ret.GetRowCount(); i++)
            {
                // Each row gets a new record, so a cell whose text fails to parse leaves that
                // property at its default and never carries a value over from the previous row.
                int tmpI = 0;
                double tmpD = 0.0;
                DateTime tmpDt = DateTime.Today;
                var row = ret.GetRow(i);

                var p = new ExportJSONPrmsPaper();
                p.CAP_SURNAME = row.GetStringValue("TAB1_A2");
                p.CAP_NAME = row.GetStringValue("TAB1_A3");
                p.CAP_PATRONYMIC = row.GetStringValue("TAB1_A4");
                p.CAP_NUMIDENT = row.GetStringValue("TAB1_A5");
                if (int.TryParse(row.GetStringValue("TAB1_A6"), out tmpI))
                    p.CAP_WORK_TYPE = tmpI;
                p.CAP_WIC_SERIA = row.GetStringValue("TAB1_A7");
                p.CAP_WIC_NUM = row.GetStringValue("TAB1_A8");
                if (int.TryParse(row.GetStringValue("TAB1_A9"), out tmpI))
                    p.CAP_IS_CONTINUE = tmpI;
                if (int.TryParse(row.GetStringValue("TAB1_A10"), out tmpI))
                    p.CAP_CDP = tmpI;
                // Dates must match dd.MM.yyyy exactly under the invariant culture and are written
                // as yyyy-MM-dd; text with a time part or another separator fails the parse and
                // leaves the property unset.
                if (DateTime.TryParseExact(row.GetStringValue("TAB1_A11"), "dd.MM.yyyy",
                        CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tmpDt))
                    p.CAP_DT_BEGIN = tmpDt.ToString("yyyy-MM-dd");
                if (DateTime.TryParseExact(row.GetStringValue("TAB1_A12"), "dd.MM.yyyy",
                        System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpDt))
                    p.CAP_DT_END = tmpDt.ToString("yyyy-MM-dd");
                if (int.TryParse(row.GetStringValue("TAB1_A13"), out tmpI))
                    p.CAP_DAYS_ALL = tmpI;
                if (int.TryParse(row.GetStringValue("TAB1_A14"), out tmpI))
                    p.CAP_DAYS_FOND = tmpI;
                // Unlike the dates, numbers are parsed with the current culture, so the decimal
                // separator accepted depends on the machine's regional settings.
                if (double.TryParse(row.GetStringValue("TAB1_A15"), out tmpD))
                    p.CAP_SUM_ALL = tmpD;
                if (double.TryParse(row.GetStringValue("TAB1_A16"), out tmpD))
                    p.CAP_SUM_FOND = tmpD;
                if (int.TryParse(row.GetStringValue("TAB1_A17"), out tmpI))
                    p.CAP_CH_DAYS_FOND = tmpI;
                if (double.TryParse(row.GetStringValue("TAB1_A18"), out tmpD))
                    p.CAP_CH_SUM_FOND = tmpD;
                p.CAP_CH_NUM = row.GetStringValue("TAB1_A19");
                if (DateTime.TryParseExact(row.GetStringValue("TAB1_A20"), "dd.MM.yyyy",
                        System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpDt))
                    p.CAP_MSEK_DT = tmpDt.ToString("yyyy-MM-dd");
                if (int.TryParse(row.GetStringValue("TAB1_A21"), out tmpI))
                    p.CAP_EXP_MONTH_ALL = tmpI;
                if (int.TryParse(row.GetStringValue("TAB1_A22"), out tmpI))
                    p.CAP_EXP_MONTH_12 = tmpI;
                l.Add(p);
            }

            item = Newtonsoft.Json.JsonConvert.SerializeObject(l, Newtonsoft.Json.Formatting.Indented);
        }
        else
        {
            // This shape reads only columns A8 and A13 to A20 and maps them onto WIC_ properties;
            // the other TAB1 columns are not exported.
            var l = new List<ExportJSONPrms>();
            var ret = ObjHelper.GetReps.OpenDocument(FDocData.FCardCode, true).GetDocumentInstance().GetTable("TAB1");
            for (int i = 0; i < ret.GetRowCount(); i++)
            {
                int tmpI = 0;
                double tmpD = 0.0;
                var row = ret.GetRow(i);
                var p = new ExportJSONPrms();
                p.WIC_NUM = row.GetStringValue("TAB1_A8");
                if (int.TryParse(row.GetStringValue("TAB1_A13"), out tmpI))
                    p.WIC_NUMBER_ALL = tmpI;
                if (int.TryParse(row.GetStringValue("TAB1_A14"), out tmpI))
                    p.WIC_NUMBER_TELDANEX = tmpI;
                if (double.TryParse(row.GetStringValue("TAB1_A15"), out tmpD))
                    p.WIC_SUMM_ALL = tmpD;
                if (double.TryParse(row.GetStringValue("TAB1_A16"), out tmpD))
                    p.WIC_SUMM_TELDANEX = tmpD;
                if (int.TryParse(row.GetStringValue("TAB1_A17"), out tmpI))
                    p.WIC_NUMBER_CHAES = tmpI;
                if (double.TryParse(row.GetStringValue("TAB1_A18"), out tmpD))
                    p.WIC_SUMM_CHAES = tmpD;
                p.WIC_CH_NUM = row.GetStringValue("TAB1_A19");
                // The MSEK date follows the same strict dd.MM.yyyy to yyyy-MM-dd rule as the dates
                // in the paper shape.
                if (DateTime.TryParseExact(row.GetStringValue("TAB1_A20"), "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime tmpdDt))
                    p.WIC_MSEK_DT = tmpdDt.ToString("yyyy-MM-dd");

                l.Add(p);
            }

            item = Newtonsoft.Json.JsonConvert.SerializeObject(l, Newtonsoft.Json.Formatting.Indented);
        }

        // The number found before the export is reused here, so the file written is the first free
        // name seen when the dialog closed.
        File.WriteAllText(tmpFile + num.ToString() + ext, item);
    }

    /// <summary>
    /// Handles the report's operation-enabled event. It enables the row tools in both the menu and
    /// the toolbar, updates the sort icon, selects the error entry that matches the current cell,
    /// and refreshes the status combo and page count text.
    /// </summary>
    private void ReportSelectedCellChanged(object sender, DocOperationEnabledEventArgs arg)
    {
        var ci = Client.Globals.MainWindow;
        var tb1 = ci.GetMenuItemByName("add_rec");
        var tb2 = ci.GetMenuItemByName("del_rec");
        var tb3 = ci.GetMenuItemByName("sort_rec");
        var tb4 = ci.GetMenuItemByName("copy_rec");
        var tb1b = ci.GetButtonToolByName("add_rec");
        var tb2b = ci.GetButtonToolByName("del_rec");
        var tb3b = ci.GetButtonToolByName("sort_rec");
        var tb4b = ci.GetButtonToolByName("copy_rec");
        // Each tool looked up by name may be missing and is set only when found; copy_rec follows
        // AddRowOperationEnabled because it has no flag of its own.
        if (tb1 != null)
            tb1.SharedProps.Enabled = arg.AddRowOperationEnabled;
        if (tb2 != null)
            tb2.SharedProps.Enabled = arg.DeleteRowOperationEnabled;
        if (tb3 != null)
            tb3.SharedProps.Enabled = arg.SortOperationEnabled;
        if (tb4 != null)
            tb4.SharedProps.Enabled = arg.AddRowOperationEnabled;
        if (tb1b != null)
            tb1b.SharedProps.Enabled = arg.AddRowOperationEnabled;
        if (tb2b != null)
            tb2b.SharedProps.Enabled = arg.DeleteRowOperationEnabled;
        if (tb3b != null)
            tb3b.SharedProps.Enabled = arg.SortOperationEnabled;
        if (tb4b != null)
            tb4b.SharedProps.Enabled = arg.AddRowOperationEnabled;
        // currSortVal holds the last sort state drawn; images are reassigned only when it is unset
        // or differs, so Ascending followed by Ascending leaves the icons alone. Any value other
        // than Unsort and Ascending shows the descending icon.
        var flag = !currSortVal.HasValue || currSortVal.Value != arg.SortTypeVal;
        if (flag)
        {
            currSortVal = new SortType?(arg.SortTypeVal);
            if (arg.SortTypeVal == SortType.Unsort)
            {
                tb3.SharedProps.AppearancesSmall.Appearance.Image = Resources.sort_none;
                tb3b.SharedProps.AppearancesSmall.Appearance.Image = Resources.sort_none;
            }
            else if (arg.SortTypeVal == SortType.Ascending)
            {
                tb3.SharedProps.AppearancesSmall.Appearance.Image = Resources.sort_asc;
                tb3b.SharedProps.AppearancesSmall.Appearance.Image = Resources.sort_asc;
            }
            else
            {
                tb3.SharedProps.AppearancesSmall.Appearance.Image = Resources.sort_desc;
                tb3b.SharedProps.AppearancesSmall.Appearance.Image = Resources.sort_desc;
            }
        }

        CellInfo cellInfo = viewVisualDocument.CurrentCellInfo();
        // Runs only while the trace panel is visible and holds entries; it stops at the first
        // entry whose field name and line match the current cell.
        if (pTraceErrors.Visible && ulErrorList.Items.Count > 0)
        {
            var num = 0;
            foreach (UltraListViewItem ultraListViewItem in ulErrorList.Items)
            {
                var errorInfo = ultraListViewItem.Tag as ErorrInfo;
                if (errorInfo != null && !string.IsNullOrEmpty(errorInfo.filedName))
                {
                    // blocked is true only while ulErrorList_ItemActivated is moving focus to a
                    // cell, and returning here leaves the list selection alone during that move.
                    if (blocked)
                    {
                        return;
                    }

                    // The field name is upper-cased and trimmed before it is compared, so " fld1"
                    // matches a cell whose FieldName is "FLD1".
                    var b = errorInfo.filedName.ToUpper().Trim();
                    var cellLine = 0;
                    if (errorInfo.line != null && errorInfo.line.Value != 0)
                    {
                        cellLine = errorInfo.line.Value - 1;
                    }

                    if (cellInfo.FieldName == b && cellInfo.Line == cellLine)
                    {
                        // The ItemActivated handler is detached around Activate so this selection
                        // does not send focus back to the cell; it is reattached before the loop
                        // breaks. num tracks the index of the current foreach item.
                        ulErrorList.ItemActivated -= ulErrorList_ItemActivated;
                        ulErrorList.SelectedItems.Clear();
                        ulErrorList.SelectedItems.Add(ultraListViewItem);
                        ulErrorList.Items[num].Activate();
                        ulErrorList.ItemActivated += ulErrorList_ItemActivated;
                        break;
                    }
                }

                num++;
            }
        }

        UpdateStatusCombo();
        RefreshStatusPageCount();
    }

    /// <summary>
    /// Moves focus to the field and line of the activated error, through eForm in e-form mode or
    /// the report view otherwise. Unlike the matching in ReportSelectedCellChanged, the line is
    /// passed on unchanged.
    /// </summary>
    private void ulErrorList_ItemActivated(object sender, ItemActivatedEventArgs e)
    {
        var errorInfo = e.Item.Tag as ErorrInfo;
        if (errorInfo != null && !string.IsNullOrEmpty(errorInfo.filedName))
        {
            if (blocked)
            {
                return;
            }

            // blocked brackets the focus call so that ReportSelectedCellChanged and this handler
            // skip their work while focus moves.
            blocked = true;
            if (IsEFormMode)
            {
                eForm.ErrorListSelectedIndexChanged(errorInfo.filedName, errorInfo.line);
            }
            else
            {
                viewVisualDocument.SetCurrentControlFocus(errorInfo.filedName, errorInfo.line);
            }

            blocked = false;
        }
    }

    /// <summary>
    /// Rebuilds the status bar text only when the print page count differs from currPageCount, so a
    /// change in the state label alone does not refresh it.
    /// </summary>
    private void RefreshStatusPageCount()
    {
        int printPageCount = viewVisualDocument.Report.PrintPageCount;
        if (printPageCount == currPageCount)
        {
            return;
        }

        // The parts are the period name, the um_name attribute, the document state label and the
        // page count, joined by "   |   ". The available-page part is added only when fewer pages
        // are visible: 5 print pages with 3 visible adds it, and 5 with 5 does not.
        var num =
            PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE,
                (EPeriodType)FDocData.FCardData.PERTYPE, true) + "   |   " +
            visualDoc.GetAttribute("um_name") + "   |   " + ultraLabelDocState.Text + "   |   " +
            DocEdit.StatusRepPageCountStr.Fmt(printPageCount) +
            (viewVisualDocument.VisiblePageCount < printPageCount
                ? "   |   " +
                  DocEdit.StatusRepPageAvailableCountStr.Fmt(viewVisualDocument.VisiblePageCount)
                : "");
        Client.Globals.MainWindow.SetStatusText(num);
        currPageCount = printPageCount;
    }

    /// <summary>
    /// Registers the callback with whichever surface is active. In report mode the delegate is cast
    /// with as, so a delegate of any other type arrives as null.
    /// </summary>
    public void SetCallBackChanged(Delegate operation_enabled_delegate)
    {
        if (IsEFormMode)
        {
            eForm.SetCallBackChanged(operation_enabled_delegate);
            return;
        }

        viewVisualDocument.SetReportOperationEnabledEvent(
            operation_enabled_delegate as ReportOperationEnabledEventHandler);
    }

    /// <summary>
    /// Removal is routed by the current IsEFormMode, so it reaches the surface that registered only
    /// if the mode has not changed since SetCallBackChanged.
    /// </summary>
    public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
    {
        if (IsEFormMode)
        {
            eForm.RemoveCallBackChanged(operation_enabled_delegate);
            return;
        }

        viewVisualDocument.RemoveReportOperationEnabledEvent(
            operation_enabled_delegate as ReportOperationEnabledEventHandler);
    }

    /// <summary>
    /// Does nothing unless IsEForm is set and eForm is a DocEFormOperationEx; calculatePDFO_Execute
    /// follows the same guard.
    /// </summary>
    private void autoFillFromPersons_Execute(ToolBase tool)
    {
        if (IsEForm)
        {
            var docEFormOperationEx = eForm as DocEFormOperationEx;
            if (docEFormOperationEx != null)
            {
                docEFormOperationEx.AutoFillFromPersons();
            }
        }
    }

    private void calculatePDFO_Execute(ToolBase tool)
    {
        if (IsEForm)
        {
            var docEFormOperationEx = eForm as DocEFormOperationEx;
            if (docEFormOperationEx != null)
            {
                docEFormOperationEx.CalculatePDFO();
            }
        }
    }

    /// <summary>
    /// The tool is cast directly, so it must be a StateButtonTool; when USDOCMAIN is null the
    /// protocol state is not changed.
    /// </summary>
    private void show_hide_protocol_Execute(ToolBase tool)
    {
        var flag = ((StateButtonTool)tool).Checked;
        USDOCMAIN?.ShowHideDocProtocol(flag);
    }

    private void btCloseTracePanel_Click(object sender, EventArgs e)
    {
        pTraceErrors.Visible = false;
        viewVisualDocument.ResetCurrentCellFocus();
    }

    private void BtnSave_Click(object sender, EventArgs e)
    {
        SaveDocument(true, true);
    }
    // the main menu's Зберегти: the editor's save, as its save button's
    private void save_Execute(ToolBase tool)
    {
        BtnSave_Click(this, EventArgs.Empty);
    }

    /// <summary>
    /// PostDocumentData runs before the check, as it does before the system-field refresh in
    /// BtnUpdateFields_Click and refresh_sysfld_Execute.
    /// </summary>
    private void BtnCheck_Click(object sender, EventArgs e)
    {
        PostDocumentData();
        CheckDocument(true);
    }

    private void BtnPrint_Click(object sender, EventArgs e)
    {
        PrintDocument();
    }

    private void BtnAddTableRow_Click(object sender, EventArgs e)
    {
        AddTableRow();
    }

    private void BtnDelTableRow_Click(object sender, EventArgs e)
    {
        DeleteTableRow();
    }

    private void BtnSelSpr_Click(object sender, EventArgs e)
    {
        OpenCellDictionary();
    }

    private void BtnUpdateFields_Click(object sender, EventArgs e)
    {
        PostDocumentData();
        RefreshSysFields(true);
    }

    private void MenuItmExport_Click(object sender, EventArgs e)
    {
        ExportDocument();
    }

    private void MenuItmAutoCalc_Click(object sender, EventArgs e)
    {
    }

    private void MenuItemCalc_Click(object sender, EventArgs e)
    {
        RunCalc();
    }

    private void MenuItmRecalcDoc_Click(object sender, EventArgs e)
    {
        CalcDocument();
    }

    /// <summary>
    /// Marks the document signed only when SubSystemAccess grants the SignatoryPersons setting for
    /// _SubSystem; otherwise the command ends silently.
    /// </summary>
    private void set_sign_reestr_Execute(ToolBase tool)
    {
        if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SignatoryPersons, true))
        {
            return;
        }

        SetDocSigned();
    }

    /// <summary>
    /// Each account returned becomes an ErorrInfo with its INN field, text and line, added under a
    /// new GUID key in "N" format. Because every key is unique, repeated runs add entries beside
    /// the old ones without clearing them. The panel is shown and the document refreshed only when
    /// at least one account is returned.
    /// </summary>
    private void check_NDS_Execute(ToolBase tool)
    {
        var list = DocManager.CheckAccountsByNDSAccessory(FDocData.FCardCode, out var lstAll);
        if (list != null)
        {
            foreach (var accountNDSItem in list)
            {
                var errorInfo = new ErorrInfo(accountNDSItem.INNFieldName, accountNDSItem.ToString(),
                    accountNDSItem.Line);
                ulErrorList.Items.Add(Guid.NewGuid().ToString("N"), errorInfo);
            }

            if (list.Count > 0)
            {
                pTraceErrors.Visible = true;
                RefreshDocument();
            }
        }
    }

    /// <summary>
    /// Switches between the report view and the e-form. When eForm exists, the checked state shows
    /// one and hides the other, and returning to the report rebuilds it and sets the status combo.
    /// Without eForm, a checked button opens EFormDialog as a modal dialog and then unchecks
    /// itself.
    /// </summary>
    private void eform_Execute(ToolBase tool)
    {
        var stateButtonTool = tool as StateButtonTool;
        if (eForm != null)
        {
            viewVisualDocument.Visible = !stateButtonTool.Checked;
            eForm.FormVisible = stateButtonTool.Checked;
            if (viewVisualDocument.Visible)
            {
                PostDocumentData();
                viewVisualDocument.RebuildReport();
                eForm.SetPageCount = viewVisualDocument.Report.PrintPageCount;
                // KA is written only when the document defines that property; with 4 print pages
                // it is set to 4 and the report is redrawn so the value shows.
                if (visualDoc.GetPropertyInfo("KA") != null)
                {
                    visualDoc.SetValue("KA", viewVisualDocument.Report.PrintPageCount);
                    viewVisualDocument.RedrawReport();
                }

                viewVisualDocument.SetReportFocus();
                RefreshStatusPageCount();
            }

            var comboBoxTool =
                Client.Globals.MainWindow.GetComboBoxToolByName(tscbStatus.Name);
            if (comboBoxTool != null)
            {
                // The status combo is visible only for FormPart 0. It is enabled by !ReadOnly
                // while the e-form is shown, and otherwise also needs the report view to be
                // outside ViewMode.
                comboBoxTool.SharedProps.Visible = FDocData.FTmpl.FormPart == 0;
                if (IsEFormMode && eForm != null && eForm.FormVisible)
                {
                    comboBoxTool.SharedProps.Enabled = !ReadOnly;
                    return;
                }

                if (viewVisualDocument != null)
                {
                    comboBoxTool.SharedProps.Enabled = !ReadOnly && !viewVisualDocument.ViewMode;
                    return;
                }

                comboBoxTool.SharedProps.Enabled = !ReadOnly;
                return;
            }
        }
        else if (stateButtonTool.Checked)
        {
            var cellInfo = viewVisualDocument.CurrentCellInfo();
            // The editor is held read-only while the dialog is open, and the saved value is passed
            // to the dialog; finally restores it and the report focus even if the dialog throws.
            var readOnly = ReadOnly;
            ReadOnly = true;
            try
            {
                if (EFormDialog.ShowForm(visualDoc, viewVisualDocument.Report, cellInfo,
                        readOnly))
                {
                    // The report is rebuilt and the status combo updated only when ShowForm
                    // returns true.
                    viewVisualDocument.RebuildReport();
                    UpdateStatusCombo();
                }
            }
            finally
            {
                ReadOnly = readOnly;
                viewVisualDocument.SetReportFocus();
            }

            // Unchecking here makes the button act as a single command in this branch rather than
            // a lasting toggle.
            stateButtonTool.Checked = false;
        }
    }

    /// <summary>
    /// AutoCalcDocument follows the button. While resetAutoCalc is true, turning auto-calc on
    /// clears it and turning it off keeps it true; once false it stays false here.
    /// </summary>
    private void autocalc_doc_Execute(ToolBase tool)
    {
        if (tool is StateButtonTool stateButtonTool)
        {
            AutoCalcDocument = stateButtonTool.Checked;
            if (resetAutoCalc)
            {
                resetAutoCalc = !AutoCalcDocument;
            }
        }
    }

    private void add_rec_Execute(ToolBase tool)
    {
        AddTableRow();
    }

    private void del_rec_Execute(ToolBase tool)
    {
        DeleteTableRow();
    }

    private void copy_rec_Execute(ToolBase tool)
    {
        CopyTableRow();
    }

    /// <summary>
    /// Filtering exists only in e-form mode, so in report mode both filter commands have no effect.
    /// </summary>
    private void filter_on_Execute(ToolBase tool)
    {
        if (IsEFormMode)
        {
            eForm.FilterOn();
        }
    }

    private void filter_off_Execute(ToolBase tool)
    {
        if (IsEFormMode)
        {
            eForm.FilterOff();
        }
    }

    private void refresh_sysfld_Execute(ToolBase tool)
    {
        PostDocumentData();
        RefreshSysFields(true);
    }

    private void recalc_doc_Execute(ToolBase tool)
    {
        CalcDocument();
    }

    private void load_doc_data_Execute(ToolBase tool)
    {
        RefreshDocument();
    }

    private void calc_Execute(ToolBase tool)
    {
        RunCalc();
    }

    private void vbscript_edit_Execute(ToolBase tool)
    {
        FormVBScriptEditor.RunVBScriptEditor(FDocData);
    }

    private void show_blank_Execute(ToolBase tool)
    {
        UCBlankView.Run(Client.Globals.MainWindow, FDocData.FormCode);
    }

    private void run_help_Execute(ToolBase tool)
    {
        Help.ShowHelp(this, CurrHelpFileName);
    }

    private void save_crypt_doc_Execute(ToolBase tool)
    {
        SaveCryptedDoc();
    }

    /// <summary>
    /// Sends the current document and its packet as encrypted files. Certificate-request forms with
    /// an empty memo are refused first. The signer check runs only when SEND_DPA and SEND_PERSON
    /// are both empty. Non-FSS forms are put in the signing register and need a signature row for
    /// every packet document, while FSS forms are checked when open or saved. The document is then
    /// locked, files are produced, each file name is reported, and the card journal and menus are
    /// refreshed.
    /// </summary>
    public void SaveCryptedDoc()
    {
        if (CertReqFunction.IsCertReqForm(FDocData.FTmpl.FTmplData.CHARCODE) &&
            CertReqDocEditParams.IsMemoValNull(visualDoc))
        {
            MsgBox.Show(CertReqRes.ExpWOP10Crypt, MessageBoxIcon.Exclamation);
            return;
        }

        var value = VisualDoc.GetValue("SEND_DPA");
        var value2 = VisualDoc.GetValue("SEND_PERSON");
        // null and DBNull both count as empty. Because && short-circuits, CheckNaklSigner, which
        // may show dialogs, runs only when both send fields are empty.
        if ((value == null || value == DBNull.Value) && (value2 == null || value2 == DBNull.Value) &&
            !CheckNaklSigner(true))
        {
            return;
        }

        var attribute = FDocData.GetDocumentInstance().GetAttribute("doc_charcode");
        var packetDocsWithCurrent = GetPacketDocsWithCurrent();
        if (!NaklFunction.IsFssFormToSend(attribute))
        {
            // Only Saved or Checked documents are registered for signing; a document in another
            // state goes straight to the row check below.
            if (Doc.FDocState is DocState.Saved or DocState.Checked)
            {
                SetDocToSignReestr(packetDocsWithCurrent);//встановлюємо всі документи
            }

            // Every packet document needs at least one signature row, and the first one with a
            // null or empty result ends the method before anything is sent. finally disposes each
            // result on continue and on return.
            foreach (var num in packetDocsWithCurrent)
            {
                var docSignWithOutData =
                    RepManagerObject.GetDocSignRowWithOutData(num, null);
                try
                {
                    if (docSignWithOutData != null && docSignWithOutData.Count > 0)
                    {
                        continue;
                    }

                    return;
                }
                finally
                { 
                    docSignWithOutData?.Dispose();
                }
            }
        }
        else if (FDocData.FStatus is DocStatus.Open or DocStatus.Saved)
        {
            CheckDocument(false);
        }

        // The document is locked before sending and is not unlocked again in this method.
        if (!ReadOnly)
        {
            ReadOnly = true;
        }

        var listFiles = new Dictionary<long, string>();
        // listFiles is filled through ref with one path per entry. Only the file name part of each
        // path is used, and AfterSendQry always receives the current card code and template code,
        // not the entry's key.
        DocManager.SaveCryptedDoc(packetDocsWithCurrent, ref listFiles, _SubSystem, SignerChecker);
        foreach (var keyValuePair in listFiles)
        {
            var fileName = System.IO.Path.GetFileName(keyValuePair.Value);
            ObjHelper.GetGovQry.AfterSendQry(Client.Globals.CurrentFirm, Doc.FCardCode, Doc.FTmpl.FTmplData.CODE,
                fileName);
        }

        RefreshControlStateOperation();
        RefreshCardJournalAndDocSign();
        UpdateSpecMenuItem();
    }

    /// <summary>
    /// Returns true when the signer check passes or does not apply: the form is not a covering form
    /// or is skipped, there is no SignerChecker, the send statuses fall in the listed ranges, or
    /// NAKL_TYPE is 0. Otherwise it builds a NaklMainTableItem, sets the responsible person and
    /// offers it to SignerChecker. A rejected signer can still pass through an add-anybody action
    /// or through a correction the user confirms in FormCorrectDocRP.
    /// </summary>
    private bool CheckNaklSigner(bool proposeReplacement)
    {
        if (NaklFunction.IsCoveringForm(FDocData.FormCode) &&
            !NaklFunction.SkipSignerCheck(FDocData.FormCode))
        {
            if (SignerChecker == null)
            {
                return true;
            }

            int maxKvitType;
            int curKvitType;
            ObjHelper.GetNakl.GetNaklSendStatuses(FDocData.FCardCode, null, out maxKvitType, out curKvitType);
            // Both ranges are inclusive: maxKvitType 5 returns true, while maxKvitType 7 with
            // curKvitType 8 goes on to the checks below.
            if (maxKvitType is >= 3 and <= 6 || curKvitType is >= 9 and <= 12)
            {
                return true;
            }

            if (VisualDoc.GetDecimalValue("NAKL_TYPE") == 0M)
            {
                return true;
            }

            NaklMainTableItem naklMainTableItem;
            if (Doc.IsNew)
            {
                var cardCode = _DocInfo.CardCode;
                var formCode = _DocInfo.FormCode;
                var docName = _DocInfo.DocName;
                var docNum = _DocInfo.DocNum;
                DateTime? docDate;
                // DateTime.MinValue in _DocInfo.DocDate means no date, so the item receives null.
                if (_DocInfo.DocDate != DateTime.MinValue)
                {
                    docDate = _DocInfo.DocDate;
                }
                else
                {
                    DateTime? dateTime = default;
                    docDate = dateTime;
                }

                naklMainTableItem =
                    new NaklMainTableItem(cardCode, formCode, docName, docNum, docDate, _DocInfo.PartnerName);
            }
            else
            {
                var cardCodes = new List<long> { FDocData.FCardCode };
                // The list is requested for this single card code, and its first element is taken
                // as the document's row.
                naklMainTableItem = ObjHelper.GetNakl.GetMainTableDataList(cardCodes)[0];
            }

            // Excise forms read the responsible person from RespPersonFieldExcise and other forms
            // from RespPersonField; a null value becomes an empty string.
            var value = visualDoc.GetValue(NaklFunction.IsExciseForm(FDocData.FormCode)
                ? NaklFunction.RespPersonFieldExcise
                : NaklFunction.RespPersonField);
            naklMainTableItem.ResponsiblePerson = value == null ? String.Empty : value.ToString();
            if (!SignerChecker.AddItem(new SignerInfo(naklMainTableItem)))
            {
                // When AddItem rejects the signer, a nakl form with an add-anybody sign action
                // still passes. Without proposeReplacement the check fails silently, and an empty
                // signer set fails with a message.
                if (NaklFunction.IsNaklForm(FDocData.FormCode) &&
                    ObjHelper.GetNakl.HasSignAddAnybodyAction(FDocData.FCardCode))
                {
                    return true;
                }

                if (!proposeReplacement)
                {
                    return false;
                }

                if (SignerChecker.CheckIsComplectEmpty(FDocData.FormCode))
                {
                    // IsPNForm picks one of two fixed quoted names, which fills the
                    // SignCmplIsEmpty message.
                    var str = NaklFunction.IsPNForm(FDocData.FormCode)
                        ? "«Податкові та видаткові накладні»"
                        : "«Розрахунки коригування до ПН»";

                    MsgBox.Show(EvreTix.Properties.Resources.SignCmplIsEmpty.Fmt(str),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                var naklMainTableList = new NaklMainTableList { naklMainTableItem };
                // The dialog is disposed when the method returns. It must end with OK and at least
                // one action; SetDocPrepared then runs even if the values below are not applied.
                using var formCorrectDocRp = new FormCorrectDocRP(naklMainTableList, SignerChecker, false);
                if (formCorrectDocRp.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                if (formCorrectDocRp.Actions == null || formCorrectDocRp.Actions.Count == 0)
                {
                    return false;
                }

                SetDocPrepared();
                // Corrected values are written only when FDocSendStt is Present and the editor is
                // not read-only; otherwise the check fails after the document is prepared.
                if (FDocData.FDocSendStt != DocSendState.Present || ReadOnly)
                {
                    return false;
                }

                // Only the first action's values are applied; each sets a field by name, and the
                // report is redrawn afterwards so the new values show.
                foreach (var naklActionValue in formCorrectDocRp.Actions[0].Values)
                {
                    visualDoc.SetValue(naklActionValue.FieldName, naklActionValue.FieldVal);
                }

                viewVisualDocument.RedrawReport();
            }
        }

        // Reached both when no check applies and after corrected values are applied, so either
        // case counts as a pass.
        return true;
    }
}
