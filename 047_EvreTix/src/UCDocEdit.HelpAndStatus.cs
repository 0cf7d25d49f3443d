/*
 * Runs the document editor's help panel, status selector, error list, tab scroll state, several
 * menu item switches and the opening of a file embedded in a clicked cell. Status moves two ways.
 * A user change goes from tscbStatus_TextChanged through StatusComboToFlags into
 * UpdateVisualStatus, which writes the status fields, the "doc_flags" attribute and the page flag
 * fields. UpdateStatusCombo goes the other way, reading the visual document or the card FLAGS and
 * selecting the combo through FlagsToStatusCombo. The counters _StatusComboChgLock and
 * _StatusComboUpdateLock keep each path from re-entering the other. GetDocFlagStatusList builds
 * its field-name table once and caches it in _DocFlagStatusList.
 */
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Microsoft.Web.WebView2.Core;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared;
using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using MELVILIA.VbScript;

namespace EvreTix
{
    public partial class UCDocEdit : System.Windows.Forms.UserControl, IDocumentOperation, ITabUserControl4, IMenuProc, EvreTix.Doc.IUCDocEdit
    {
        /// <summary>
        /// Builds four CRLF-terminated lines: the template char code and document name, the period
        /// name, the firm's EDRPOU and name, then the user login with the current time in
        /// dd.MM.yyyy HH:mm form.
        /// </summary>
        private string HeaderTemplate
        {
            get
            {
                return FDocData.FCardData.CHARCODE + "  " + FDocData.FDocumentName + "\r\n"
                    + PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE, true) + "\r\n"
                    + Client.Globals.CurrentFirmEDRPOU + "  " + Client.Globals.CurrentFirmName + "\r\n"
                    + Client.Globals.UserLogin + "  " + DateTime.Now.ToString("dd.MM.yyyy HH:mm") + "\r\n";
            }
        }

        /// <summary>
        /// Toggles the help panel with a stepped width animation, keyed on the PanelHelpState in
        /// panelHelp.Tag. A null Tag, or the invisible state, does nothing. Collapsing stores the
        /// step count in stepWidth, and expanding replays that many steps. For example, a 300 px
        /// panel gives stepWidth 12, so the next expand runs i = 1..11 and ends at 275 + MinExtra
        /// before ShowHelpPanel.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Pixels added or removed per animation step.
            int widthPiece = 25;
            if (panelHelp.Tag != null && (PanelHelpState)panelHelp.Tag == PanelHelpState.hide)
            {
                // A stepWidth of 0 or 1 would make the loop below run no steps, so 10 is used
                // instead, giving nine steps.
                if (stepWidth <= 1)
                    stepWidth = 10;

                for (int i = 1; i < stepWidth; i++)
                {
                    panelHelp.Width = i * widthPiece + splitterHelp.MinExtra;
                    // Forces a repaint on each step; without it only the final width would show.
                    pDoc.Refresh();
                }
                ShowHelpPanel();
            }
            else if (panelHelp.Tag != null && (int)(PanelHelpState)panelHelp.Tag == (int)PanelHelpState.visible)
            {
                // Integer division, so leftover pixels below one step are dropped from the
                // remembered count.
                stepWidth = panelHelp.Width / widthPiece;
                int width = stepWidth;
                // Shrinks one step at a time while the width is above twice MinExtra. With width
                // 300 and MinExtra 20 the loop sets 300, 275, ..., 50, 25 and then stops, because
                // 25 is not above 40.
                while (panelHelp.Width > 2 * splitterHelp.MinExtra)
                {
                    panelHelp.Width = width * widthPiece;
                    pDoc.Refresh();
                    width--;
                }
                HideHelpPanel();
            }
        }


        /// <summary>
        /// Puts the panel in the collapsed state: the width drops to the splitter's MinExtra and
        /// the WebView is hidden. The Tag becomes hide, so the next toggle expands the panel, and
        /// the toggle button image is swapped.
        /// </summary>
        private void HideHelpPanel()
        {
            panelHelp.Width = splitterHelp.MinExtra;
            webView2Help.Visible = false;
            panelHelp.Tag = PanelHelpState.hide;
            tsBtnHide.Image = Properties.Resources.item97;
        }

        /// <summary>
        /// Leaves the width as it is; callers set it first, either through the animation or by
        /// dragging the splitter.
        /// </summary>
        private void ShowHelpPanel()
        {
            webView2Help.Visible = true;
            panelHelp.Tag = PanelHelpState.visible;
            tsBtnHide.Image = Properties.Resources.item98;
        }

        /// <summary>
        /// A drag that lands exactly on MinExtra counts as collapsing; any other width counts as
        /// showing.
        /// </summary>
        private void splitterHelp_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (panelHelp.Width == splitterHelp.MinExtra)
                HideHelpPanel();
            else
                ShowHelpPanel();
        }

        /// <summary>
        /// Hands the tool to the e-form only in e-form mode while the visual document view is
        /// hidden. The &amp;&amp; short-circuit means eForm is not called otherwise.
        /// </summary>
        public bool DefaultMenuProc(ToolBase tool)
        {
            return IsEFormMode && !viewVisualDocument.Visible && eForm.DefaultMenuProc(tool);
        }

        private void tscbStatus_TextChanged(object sender, EventArgs e)
        {
            // Non-zero while FlagsToStatusCombo is setting the combo from code, so a programmatic
            // selection is not treated as a user change.
            if (_StatusComboChgLock != 0) return;
            // Raised while the change is applied, so a nested UpdateStatusCombo returns at once;
            // the finally block always lowers it again.
            _StatusComboUpdateLock++;
            try
            {
                DocFlags flags = StatusComboToFlags();
                UpdateVisualStatus(flags);
            }
            finally
            {
                _StatusComboUpdateLock--;
            }
        }
        /// <summary>
        /// Преобразовать значение в коммбобоксе в флаги.
        /// </summary>
        /// <returns> Значение флагов. </returns>
        private ZvitInterface.DocFlags StatusComboToFlags()
        {
            // Maps the combo position to a flag. Indexes 0 to 4 give None, Status1, Status2,
            // Status100 and Status1Prod100. A missing tool or any other index gives None.
            ComboBoxTool cbTool = Client.Globals.MainWindow.GetComboBoxToolByName(tscbStatus.Name);
            if (cbTool != null)
            {
                switch (cbTool.SelectedIndex)
                {
                    case 0:
                        return ZvitInterface.DocFlags.None;
                    case 1:
                        return ZvitInterface.DocFlags.Status1;
                    case 2:
                        return ZvitInterface.DocFlags.Status2;
                    case 3:
                        return ZvitInterface.DocFlags.Status100;
                    case 4:
                        return ZvitInterface.DocFlags.Status1Prod100;
                    default: break;
                }
            }
            return ZvitInterface.DocFlags.None;
        }
        /// <summary>
        /// Reverse of StatusComboToFlags, checked in priority order Status1, Status2, Status100,
        /// Status1Prod100. A value with both the Status2 and Status100 bits set selects index 2.
        /// </summary>
        private void FlagsToStatusCombo(int flags)
        {
            ComboBoxTool cbTool = Client.Globals.MainWindow.GetComboBoxToolByName(tscbStatus.Name);
            if (cbTool != null)
            {
                _StatusComboChgLock++;
                try
                {
                    if ((flags & (int)ZvitInterface.DocFlags.Status1) != 0)
                        cbTool.SelectedIndex = 1;
                    else if ((flags & (int)ZvitInterface.DocFlags.Status2) != 0)
                        cbTool.SelectedIndex = 2;
                    else if ((flags & (int)ZvitInterface.DocFlags.Status100) != 0)
                        cbTool.SelectedIndex = 3;
                    else if ((flags & (int)ZvitInterface.DocFlags.Status1Prod100) != 0)
                        cbTool.SelectedIndex = 4;
                    else
                        cbTool.SelectedIndex = 0;
                    // Runs inside the lock, so the page flag fields follow the combo without the
                    // text-changed handler firing back.
                    FlagsToVDPageFlags();
                }
                finally
                {
                    _StatusComboChgLock--;
                }
            }
        }
        /// <summary>
        /// Brings the combo's visibility, enabled state and selection in line with the document.
        /// Returns early while a user-driven status change is being applied.
        /// </summary>
        private void UpdateStatusCombo()
        {
            if (_StatusComboUpdateLock != 0) return;
            _StatusComboUpdateLock++;
            try
            {
                if (FDocData != null && FDocData.FTmpl != null)
                {
                    // Видимость статуса
                    ComboBoxTool cbTool = Client.Globals.MainWindow.GetComboBoxToolByName(tscbStatus.Name);
                    if (cbTool != null)
                    {
                        // Для частей форм статус не актуален
                        cbTool.SharedProps.Visible = FDocData.FTmpl.FormPart == FormPart.Default;

                        // Доступность (для ЕФ надо проверять и видимость) статуса
                        if (IsEFormMode && eForm != null && eForm.FormVisible)
                            cbTool.SharedProps.Enabled = !ReadOnly;
                        else if (viewVisualDocument != null)
                            cbTool.SharedProps.Enabled = !ReadOnly && !viewVisualDocument.ViewMode;
                        else
                            cbTool.SharedProps.Enabled = !ReadOnly;

                        // Выбор статуса
                        if (FDocData.FTmpl.FormPart == FormPart.Default)
                        {
                            // Source order for the selected status: the visual document's
                            // doc_flags attribute first, then the card's FLAGS column, then None.
                            if (visualDoc != null)
                                FlagsToStatusCombo(FlagsFromVisualDoc());
                            else if (FDocData.FCardData != null && !FDocData.FCardData.IsFLAGSNull())
                                FlagsToStatusCombo(FDocData.FCardData.FLAGS);
                            else
                                FlagsToStatusCombo((int)ZvitInterface.DocFlags.None);
                        }
                    }

                    // The document name and window caption are refreshed even when the combo tool
                    // is not found.
                    if (visualDoc != null)
                        Doc.FDocumentName = visualDoc.GetTranslatedName(Doc.FTmpl.FTmplData.NAME);
                    Client.Globals.MainWindow.ReloadCurrentCaption();
                }
            }
            finally
            {
                _StatusComboUpdateLock--;
            }
        }
        /// <summary>
        /// Reads the doc_flags attribute as an integer. A missing or empty attribute gives None; a
        /// non-numeric value makes Convert.ToInt32 throw.
        /// </summary>
        private int FlagsFromVisualDoc()
        {
            if (VisualDoc != null)
            {
                string val = ((Document)VisualDoc).GetAttribute("doc_flags");
                if (!string.IsNullOrEmpty(val))
                    return Convert.ToInt32(val);
            }
            return (int)ZvitInterface.DocFlags.None;
        }
        private void FlagsToVisualDoc(ZvitInterface.DocFlags flags)
        {
            if (VisualDoc != null)
            {
                string val = ((Document)VisualDoc).GetAttribute("doc_flags");
                int iflg;
                if (!string.IsNullOrEmpty(val))
                    iflg = Convert.ToInt32(val);
                else
                    iflg = 0;
                // Clears only the four status bits and then ORs in the new flags, so any other
                // bits stored in doc_flags survive the change.
                iflg &= ~(int)(DocFlags.Status1 | DocFlags.Status2 | DocFlags.Status100 | DocFlags.Status1Prod100);
                iflg |= (int)flags;
                ((Document)VisualDoc).SetAttribute("doc_flags", iflg.ToString());
            }
        }

        /// <summary>
        /// Writes the status into the page's flag fields using the three rows from
        /// GetDocFlagStatusList. Status1 selects row 1 and Status2 selects row 2; every other
        /// value, including Status100 and Status1Prod100, selects row 0. Returns true if at least
        /// one named field was found and written.
        /// </summary>
        private bool FlagsToVDPageFlags()
        {
            bool flgUpdate = false;
            if (!_DocHasFlagStatusList) return flgUpdate;

            DocFlags docFlags = (DocFlags)FlagsFromVisualDoc();
            int idx = 0;
            if ((docFlags & DocFlags.Status1) != 0)
                idx = 1;
            else if ((docFlags & DocFlags.Status2) != 0)
                idx = 2;

            string[][] lst = GetDocFlagStatusList();
            if (lst == null) return flgUpdate;

            // Document scripts are switched off while the fields are written and restored in the
            // finally block, so these writes do not trigger script logic.
            bool scrAllowed = false;
            try
            {
                if (visualDoc.Script != null)
                {
                    scrAllowed = visualDoc.Script.isScriptAllow;
                    visualDoc.Script.isScriptAllow = false;
                }

                for (int i = 0; i < lst.Length; i++)
                {
                    foreach (string name in lst[i])
                    {
                        PropertyInfo pi = ((AbstractDocumentRow)visualDoc).GetPropertyInfoByName(name);
                        if (pi != null)
                        {
                            // Fields in unselected rows are cleared to null. Fields in the
                            // selected row get "X", or 1 when the property is a checkbox.
                            if (i != idx)
                                ((AbstractDocumentRow)visualDoc).SetValue(pi, null);
                            else
                            {
                                object obj = "X";
                                if (pi.IsCheckBoxType.HasValue)
                                {
                                    if (pi.IsCheckBoxType.Value)
                                        obj = 1;
                                }
                                ((AbstractDocumentRow)visualDoc).SetValue(pi, obj);
                            }
                            flgUpdate = true;
                        }
                    }
                }
            }
            finally
            {
                if (visualDoc.Script != null)
                    visualDoc.Script.isScriptAllow = scrAllowed;
            }

            viewVisualDocument.ResetCurrentCellFocus();
            return flgUpdate;
        }

        /// <summary>
        /// Applies a flag value to the document. When the e-form's DocFlagsChanged returns true,
        /// which may also alter flags through ref, the field writing below is skipped and
        /// updateByValueFields is set so CalcDocument is skipped too. Otherwise the flag picks idx
        /// 0 to 4, and each property mapped through the template's "BODY NUM" section to a
        /// STATUS_FIELDS name gets its value.
        /// </summary>
        private void UpdateVisualStatus(ZvitInterface.DocFlags flags)
        {
            bool eformFlags = true;
            bool updateByValueFields = false;

            if (IsEFormMode && eForm != null)
            {
                eformFlags = !eForm.DocFlagsChanged(ref flags);
                updateByValueFields = !eformFlags;
            }

            if (eformFlags)
            {
                ZvitInterface.IZTPDocument template = RepManagerObject.GetZTPDocument(FDocData.FTmpl.FTmplData.CHARCODE);
                if (template != null)
                {
                    int idx;
                    if ((flags & DocFlags.Status1) != 0)
                        idx = 1;
                    else if ((flags & DocFlags.Status2) != 0)
                        idx = 2;
                    else if ((flags & DocFlags.Status100) != 0)
                        idx = 3;
                    else if ((flags & DocFlags.Status1Prod100) != 0)
                        idx = 4;
                    else
                        idx = 0;
                    // Maps field idents to property names; the loop below searches it in reverse,
                    // from value back to key.
                    Dictionary<string, string> fields = template.GetSectionFieldsDictionary("BODY NUM");

                    for (int i = 0; i < VisualDoc.Properties.Length; i++)
                    {
                        PropertyInfo pi = ((AbstractDocumentRow)VisualDoc).Properties[i];
                        string ident = string.Empty;
                        // The first key whose value matches the property name is used. With no
                        // match, ident stays empty and no STATUS_FIELDS name can match it.
                        foreach (KeyValuePair<string, string> kvp in fields)
                        {
                            if (kvp.Value == pi.Name)
                            {
                                ident = kvp.Key;
                                break;
                            }
                        }

                        for (int j = 0; j < STATUS_FIELDS.Length; j++)
                        {
                            // STATUS_FIELDS has rows 0 to 2 only, so idx 3 or 4 (Status100 or
                            // Status1Prod100) matches no row and every status field ends up as 0.
                            object val = idx == j ? "X" : string.Empty;
                            foreach (string name in STATUS_FIELDS[j])
                            {
                                if (name == ident)
                                {
                                    // The selected row gets 1 for checkbox properties and "X"
                                    // otherwise.
                                    if (val.ToString().Length > 0)
                                    {
                                        if (pi.IsCheckBoxType.HasValue)
                                        {
                                            if (pi.IsCheckBoxType.Value)
                                            {
                                                val = 1;
                                            }
                                        }
                                    }

                                    // Unselected fields get 0 whatever their type.
                                    if (val.ToString().Length == 0)
                                    {
                                        val = 0;
                                    }


                                    ((AbstractDocumentRow)VisualDoc).SetValue(pi, val);
                                    // A written field stands in for a recalculation, so
                                    // CalcDocument below is skipped.
                                    updateByValueFields = true;
                                    break;
                                }
                            }

                        }
                    }
                }
            }

            // The doc_flags attribute is updated on every path, including when the e-form handled
            // the change.
            FlagsToVisualDoc(flags);

            // Recalculates only when no status field was written directly.
            if (!updateByValueFields)
                CalcDocument();

            FlagsToVDPageFlags();

            Doc.FDocumentName = visualDoc.GetTranslatedName(Doc.FTmpl.FTmplData.NAME);
            viewVisualDocument.RedrawReport();
            Client.Globals.MainWindow.ReloadCurrentCaption();
        }

        /// <summary>
        /// Lazily builds and caches three rows of property names for FlagsToVDPageFlags, one per
        /// STATUS_FIELDS row. If the template is not found, nothing is cached and null is returned
        /// again on the next call.
        /// </summary>
        private string[][] GetDocFlagStatusList()
        {
            if (_DocFlagStatusList != null) return _DocFlagStatusList;

            ZvitInterface.IZTPDocument template = RepManagerObject.GetZTPDocument(FDocData.FTmpl.FTmplData.CHARCODE);
            if (template != null)
            {
                bool usePredefFlags = true;
                Dictionary<string, string> sectionParams = template.GetSectionFieldsDictionary("PARAMETERS");
                if (sectionParams != null)
                {
                    foreach (KeyValuePair<string, string> param in sectionParams)
                    {
                        // Key and value are compared upper-cased, so "form_zvtandnewonly" with
                        // value "1" also turns the predefined names off.
                        if (param.Key.ToUpper() == "FORM_ZVTANDNEWONLY" && param.Value.ToUpper() == "1")
                        {
                            usePredefFlags = false;
                            break;
                        }
                    }
                }

                // The size 3 must match STATUS_FIELDS.Length, or the indexing below throws
                // IndexOutOfRangeException.
                _DocFlagStatusList = new string[3][];
                Dictionary<string, string> fields = template.GetSectionFieldsDictionary("BODY NUM");
                for (int i = 0; i < STATUS_FIELDS.Length; i++)
                {
                    List<string> flgLst = new List<string>();
                    List<string> idents = new List<string>(STATUS_FIELDS[i]);
                    if (fields != null)
                    {
                        // Collects the property names whose ident belongs to this STATUS_FIELDS
                        // row.
                        foreach (KeyValuePair<string, string> kvp in fields)
                        {
                            if (idents.Contains(kvp.Key))
                                flgLst.Add(kvp.Value);
                        }
                    }

                    // With no matching fields, row i falls back to "FLAGSTATUSN" plus i + 1, so
                    // row 0 gets "FLAGSTATUSN1". The exception is row 2 when FORM_ZVTANDNEWONLY is
                    // 1; that row then holds only an empty name.
                    if (flgLst.Count == 0 && (usePredefFlags || i != 2))
                        flgLst.Add("FLAGSTATUSN" + (i + 1).ToString());
                    else
                        flgLst.Add(string.Empty);

                    _DocFlagStatusList[i] = flgLst.ToArray();
                }
            }

            return _DocFlagStatusList;
        }

        private void btShowNotes_Click(object sender, EventArgs e)
        {
            ButtonTool btTool = Client.Globals.MainWindow.GetButtonToolByName(btShowNotes.Name);
            if (btTool != null)
            {
                viewVisualDocument.ViewNote = (btTool as StateButtonTool).Checked;
            }
        }

        private void btLoad1C_Click(object sender, EventArgs e)
        {
            load_from_1c_Execute(null);
        }

        private void btDetail1C_Click(object sender, EventArgs e)
        {
            doc_1cdetails_Execute(null);
        }

        /// <summary>
        /// Draws a close cross. The clip rectangle is cut to a square of its shorter side and inset
        /// 6 px on each edge, and its diagonals are drawn with a 2 px black pen. A 30×20 clip
        /// becomes 20×20 and then 8×8, offset 6 px from the corner.
        /// </summary>
        private void btCloseTracePanel_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = e.ClipRectangle;

            if (r.Width < r.Height)
                r.Height = r.Width;
            else if (r.Width > r.Height)
                r.Width = r.Height;

            r.Inflate(-6, -6);

            using (Pen zPen = new Pen(Color.Black, 2))
            {
                e.Graphics.DrawLine(zPen, r.Left, r.Top, r.Right, r.Bottom);
                e.Graphics.DrawLine(zPen, r.Right, r.Top, r.Left, r.Bottom);
            }
        }

        /// <summary>
        /// Restores the zoom choice saved in configuration by checking the matching state tool. For
        /// a read-only document that has errors, it fills the error list and shows the trace panel.
        /// </summary>
        private void UCDocEdit_Load(object sender, EventArgs e)
        {
            string zoomKey;
            if (GetConfigValue(SETK_DocZoomKey, out zoomKey))
            {
                DocZoomKey = zoomKey;
                StateButtonTool btTool = ultraToolbarsManager.Tools[DocZoomKey] as StateButtonTool;
                if (btTool != null)
                    btTool.Checked = true;
            }

            if (ReadOnly && visualDoc.ErrorInfoList.Count > 0)
            {
                // The activation handler is detached while the list is rebuilt and attached again
                // once the items are in.
                ulErrorList.ItemActivated -= new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(ulErrorList_ItemActivated);
                ulErrorList.Items.Clear();
                this.toolStripLabel2.Visible = visualDoc.ErrorInfoList.Count > 0;
                Doc_AddRangeErrorInfo(visualDoc.ErrorInfoList.ToArray(), UCDocEdit2.MessType.Error);
                Doc_AddRangeErrorInfo(visualDoc.WarningList.ToArray(), UCDocEdit2.MessType.Warning);
                // Info messages use the warning colour, since the list has only error and warning
                // styles.
                Doc_AddRangeErrorInfo(visualDoc.InfoList.ToArray(), UCDocEdit2.MessType.Warning);
                ulErrorList.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(ulErrorList_ItemActivated);
                pTraceErrors.Visible = true;
            }
        }

        public void RebuildReport()
        {
            if (viewVisualDocument != null)
            {
                // Status stamps are refreshed before the rebuild so the rebuilt report shows them.
                RefreshStatusStamps();
                viewVisualDocument.RebuildReport();
            }
        }

        public bool IsEForm { get { return IsEFormMode; } }

        /// <summary>
        /// Определение возможности отправки документа АП документу в таблице DocInfo
        /// </summary>
        private bool CanProccessSendPartner()
        {
            //Если на основе документа был создан файл,
            //необходимо отлавливать его из таблицы [DocInfo]
            if (_DocInfo == null) return false;
            // Returns CanSend's first output; without _DocInfo the answer is false.
            bool send, all;
            CanSend(out send, out all);
            return send;
        }

        /// <summary>
        /// Adds each item under a fresh 32-hex-digit GUID key, so identical messages never clash on
        /// key. The item itself goes into Tag for later activation. Errors are shown red and
        /// warnings green, and EndUpdate runs in finally even if an add throws.
        /// </summary>
        private void Doc_AddRangeErrorInfo(ErorrInfo[] ci, UCDocEdit2.MessType messType)
        {
            ulErrorList.BeginUpdate();
            try
            {
                foreach (ErorrInfo item in ci)
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem newItem = ulErrorList.Items.Add(Guid.NewGuid().ToString("N"), item);
                    newItem.Tag = item;
                    if (messType == UCDocEdit2.MessType.Error)
                        newItem.Appearance.ForeColor = Color.Red;
                    if (messType == UCDocEdit2.MessType.Warning)
                        newItem.Appearance.ForeColor = Color.Green;
                }
            }
            finally
            {
                ulErrorList.EndUpdate();
            }
        }

        /// <summary>
        /// Searching is offered only by the e-form; in other modes this does nothing.
        /// </summary>
        public void Find()
        {
            if (IsEFormMode)
                eForm.Find();
        }

        private void addNewDoc_Execute(ToolBase tool)
        {
            add_Execute(Client.Globals.MainWindow.GetButtonToolByName("add"));
        }
        /// <summary>
        /// The current card comes first, followed by the other cards of its packet when the lookup
        /// returns any.
        /// </summary>
        private List<long> GetPacketDocsWithCurrent()
        {
            var Cardcodes = new List<long>();
            Cardcodes.Add(this.Doc.FCardCode);
            List<long> cards = ZvitInterface.ObjHelper.GetReps.GetCardcodesPacketFormWithoutCurrent(FDocData.FCardCode);
            if (cards != null)
                Cardcodes.AddRange(cards);
            return Cardcodes;
        }

        /// <summary>
        /// Exact, case-sensitive match against the template char code. A null array or missing
        /// FDocData gives false.
        /// </summary>
        private bool IsDocCharCode(params string[] charCodes)
        {
            if (charCodes != null && FDocData != null)
            {
                foreach (string s in charCodes)
                {
                    if(s == FDocData.FTmpl.FTmplData.CHARCODE)
                        return true;
                }
            }
            return false;
        } 

        private List<long> GetPacketDocsWithoutCurrent(long curCardCode)
        {
            return ZvitInterface.ObjHelper.GetReps.GetCardcodesPacketFormWithoutCurrent(curCardCode);
        }

        /// <summary>
        /// Each name is looked up both as a menu item and as a button, and every hit found is
        /// disabled.
        /// </summary>
        private void DocDisabledMenuItemsList()
        {
            ZvitClientInterface.IMainWindow window = Client.Globals.MainWindow;
            if (FDocData != null && FDocData.DisabledMenuItemsList != null)
            {
                foreach (string itemList in FDocData.DisabledMenuItemsList)
                {
                    ToolBase tool = window.GetMenuItemByName(itemList);
                    ButtonTool bt = window.GetButtonToolByName(itemList);
                    if (tool != null)
                        tool.SharedProps.Enabled = false;
                    if (bt != null)
                        bt.SharedProps.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same double lookup as above, hiding the items instead of disabling them.
        /// </summary>
        private void DocMakeInVisibleMenuItemsList()
        {
            ZvitClientInterface.IMainWindow window = Client.Globals.MainWindow;
            if (FDocData != null && FDocData.InVisibleMenuItemsList != null)
            {
                foreach (string itemList in FDocData.InVisibleMenuItemsList)
                {
                    ToolBase tool = window.GetMenuItemByName(itemList);
                    ButtonTool bt = window.GetButtonToolByName(itemList);
                    if (tool != null)
                        tool.SharedProps.Visible = false;
                    if (bt != null)
                        bt.SharedProps.Visible = false;
                }
            }
        }
        private bool IsUserAccessible(SettingsType settType)
        {
            return EvreTix.RTFDoc.PDRstUtils.IsUserAccessible(settType, AccessSettingsRTFDocs);
        }

        /// <summary>
        /// Without _DocInfo, sending is refused for char codes starting with J14905 or F14905 and
        /// for covering forms. It is otherwise allowed only when INTRASH is null or 0 and the send
        /// state is neither an error, a duplicate nor already accepted. With _DocInfo, CanSend's
        /// second output decides.
        /// </summary>
        private bool CanProcessSendToDPAOperation()
        {
            //Если на основе документа был создан файл для ДПА (кроме ДР и Приказа), то ДПА документом отправить нельзя.
            if (_DocInfo == null)
            {

                bool KVK = false;
                if (!String.IsNullOrEmpty(FDocData.FTmpl.FTmplData.CHARCODE))
                {
                    if (FDocData.FTmpl.FTmplData.CHARCODE.StartsWith("J14905") || FDocData.FTmpl.FTmplData.CHARCODE.StartsWith("F14905"))
                    {
                        KVK = true;
                    }
                }

                //если форма-накладная с актом выполненных работ формы накладной
                if (ZvitInterface.NaklFunction.IsCoveringForm(FDocData.FormCode) | KVK)
                    return false;

                if (FDocData.FCardData.IsINTRASHNull() || (FDocData.FCardData.INTRASH == 0))
                {
                    if (FDocData.FDocSendStt != ZvitInterface.DocSendStt.dstGenDocError &&
                                                FDocData.FDocSendStt != ZvitInterface.DocSendStt.dstBadResult
                                                && FDocData.FDocSendStt != ZvitInterface.DocSendStt.dstForbiddenResult
                                                && FDocData.FDocSendStt != ZvitInterface.DocSendStt.dstPackGenError
                                                && FDocData.FDocSendStt != ZvitInterface.DocSendStt.dstDuplicate
                            )
                    {
                        if (FDocData.FDocSendStt != ZvitInterface.DocSendStt.dstAcceptedByDPA)
                            return true;
                    }
                }

                return false;
            }
            bool send, all;
            CanSend(out send, out all);
            return _DocInfo != null ? all : false;
        }

        /// <summary>
        /// True when an existing DocInfo can be resent either to the tax authority or to the
        /// partner.
        /// </summary>
        private bool HasReadyToReSend()
        {
            return _DocInfo != null ? _DocInfo.CanResendDPA || _DocInfo.CanResendPartner : false;
        }

        /// <summary>
        /// Editing stays enabled only while the card has no pending sign-add action.
        /// </summary>
        private bool BtEditDocEnabled()
        {
            return !ZvitInterface.ObjHelper.GetNakl.HasSignAddAnybodyAction(FDocData.FCardCode);
        }

        /// <summary>
        /// Passes through gates in turn: it must be an invoice form, not archived, and have signing
        /// data either already loaded or fetched from the store. The send state must be outside the
        /// listed ones and the route must be DocFlow. Finally, the docflow state must be accepted
        /// or sent-to and a sign-add action must exist.
        /// </summary>
        private bool CanSignAddAnybody()
        {
            if (!ZvitInterface.NaklFunction.IsNaklForm(FDocData.FormCode)) return false;
            if (this.FDocData.IsArchivedDoc) return false;

            if (FDocData.FDocSignData == null)
            {
                ZvitData.RepDS.DOCSIGNDataTable docSign = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(FDocData.FCardCode, null);
                if (docSign == null || docSign.Count == 0) return false;
            }

            if (FDocData.FDocSendStt == ZvitInterface.DocSendStt.dstUnknown
            || FDocData.FDocSendStt == ZvitInterface.DocSendStt.dstInOutBox
            || FDocData.FDocSendStt == ZvitInterface.DocSendStt.dstSendingPartner
            || FDocData.FDocSendStt == ZvitInterface.DocSendStt.dstNaklRejected
            || FDocData.FDocSendStt == ZvitInterface.DocSendStt.dstSendingToSign
            || FDocData.FDocSendStt == ZvitInterface.DocSendStt.dstNaklAccepted
            || FDocData.FDocSendStt == ZvitInterface.DocSendStt.dstSendingDPA
            ) return false;

            if (_DocInfo.Route != (byte)ZvitInterface.ObjHelper.SendRoute.DocFlow) return false;

            int state, action;
            ZvitInterface.ObjHelper.GetNakl.GetNaklSendStatuses(_DocInfo.CardCode, _DocInfo.FormCode, out state, out action);

            return (state == (int)DocflowState.dsAccepted || state == (int)DocflowState.dsSentTo) && ZvitInterface.ObjHelper.GetNakl.HasSignAddAnybodyAction(_DocInfo.CardCode);
        }

        /// <summary>
        /// -1 in both saved values means nothing was stored. The values are assigned to the
        /// properties and also passed to SetNewScrollPosition.
        /// </summary>
        public void RestoreScroll()
        {
            if (viewVisualDocument != null && (PreVScroll != -1 || PreHScroll != -1))
            {
                viewVisualDocument.VScrollValue = PreVScroll;
                viewVisualDocument.HScrollValue = PreHScroll;
                viewVisualDocument.SetNewScrollPosition(PreVScroll, PreHScroll);
            }
        }

        /// <summary>
        /// Stores the scroll position for RestoreScroll; it always returns true, so it never blocks
        /// a tab switch.
        /// </summary>
        public bool TabChanging()
        {
            if (viewVisualDocument != null)
            {
                PreVScroll = viewVisualDocument.VScrollValue;
                PreHScroll = viewVisualDocument.HScrollValue;
            }
            return true;
        }

        private void change_grpDataDoc_Execute(ToolBase tool)
        {
            if (eForm != null)
                eForm.ChangeDataDoc();
        }
        /// <summary>
        /// Проверка возможности изменения фалага ДатаДоку для дфд1, дфд5
        /// </summary>
        private void SetChange1DF_A5_A31Enabled()
        {
            ToolBase tl = Client.Globals.MainWindow.GetMenuItemByName("change_grpDataDoc");
            if (tl != null)
            {
                tl.SharedProps.Visible = (Doc != null && (Doc.FormCode == 1940 || Doc.FormCode == 6856 || Doc.FormCode == 6865 || Doc.FormCode == 10882 || Doc.FormCode == 10907 //ДФД5
                    || Doc.FormCode == 11230 || Doc.FormCode == 11231 //ДФД5 6- липня семестр
                    || IsEsv1DfDod1 || IsEsv1DfDod2 || IsEsv1DfDod3 || IsEsv1DfDod4 || IsEsv1DfDod5 || IsEsv1DfDod6 //Додаток 1 Декларации 2015
                    || (Doc.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date01_2013 && ZvitInterface.ContibutionFunc.IsTab6Contribution4(Doc.FormCode))));
                tl.SharedProps.Enabled = !ReadOnly;
            }
        }

        /// <summary>
        /// Visible only for IsEsv1DfDod4 forms; enabled by ReadOnly alone.
        /// </summary>
        private void SetCalculatePdfoEnabled()
        {
            ToolBase tl = Client.Globals.MainWindow.GetMenuItemByName("calculatePDFO");
            if (tl != null)
            {
                tl.SharedProps.Visible = IsEsv1DfDod4;
                tl.SharedProps.Enabled = !ReadOnly;
            }
        }

        private void savesorttable_Execute(ToolBase tool)
        {
            if (IsEForm && eForm != null)
                eForm.SaveSortTable();
        }

        /// <summary>
        /// For forms accepted by IsGnauRiskDocAdd, a click on the N9 cell writes the base64 content
        /// of N10 to a temp file and opens it. Any other cell, form or an empty N10 returns
        /// silently.
        /// </summary>
        private void ViewCellClickHandler(object sender, MELVILIA.Report.Control.ViewCellClickEventArgs e)
        {
            var cell = e.Cell as MELVILIA.Report.ReportDBCell;
            if (cell == null)
            {
                return;
            }
            if (this.Doc == null || visualDoc == null)
            {
                return;
            }
            if (!ZvitInterface.NaklFunction.IsGnauRiskDocAdd(this.Doc.FormCode))
            {
                return;
            }
            if (cell.FieldName != "N9")
            {
                return;
            }
            var file = visualDoc.GetStringValue("N10");
            if (string.IsNullOrEmpty(file))
            {
                return;
            }
            string fileName;
            fileName = visualDoc.GetStringValue("N8");
            if (!string.IsNullOrEmpty(fileName))
            {
                // Only the file name part of N8 is kept, so directory parts stored in the field
                // cannot move the temp file out of the temp folder.
                fileName = Path.GetFileName(fileName);
            }
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = "doc.pdf";
            }
            // An extension rejected by PDAppendixHelper shows an error and nothing is written.
            if (!ZvitShared.Helpers.PDAppendixHelper.isCorrectFileExtension(System.IO.Path.GetExtension(fileName)))
            {
                MsgBox.Show("Не вдалось відкрити документ", MessageBoxIcon.Error);
                return;
            }

            string tempPath;

            // Looks for a usable temp path. A free path is used at once; a taken one is deleted
            // and reused. If the delete fails, the next index is tried. Because GetFileName keeps
            // the extension, "doc.pdf" retries as "doc.pdf1.pdf", "doc.pdf2.pdf" and so on.
            for (int i = 0; ; i++)
            {
                if (i == 0)
                {
                    tempPath = Path.Combine(Path.GetTempPath(), fileName);
                }
                else
                {
                    tempPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(fileName) + i.ToString() + Path.GetExtension(fileName));
                }
                if (File.Exists(tempPath))
                {
                    try
                    {
                        File.Delete(tempPath);
                    }
                    catch
                    {
                        continue;
                    }
                    break;
                }
                else
                    break;
            }

            try
            {
                // Invalid base64 throws FormatException, which the catch below reports to the
                // user; empty content returns without writing.
                byte[] data = Convert.FromBase64String(file);
                if (data == null || data.Length == 0)
                {
                    return;
                }
                File.WriteAllBytes(tempPath, data);

                // Opens the written file through the Windows shell, which picks the program
                // associated with its extension.
                WinApi.ShellExecute(IntPtr.Zero, null, tempPath, IntPtr.Zero, IntPtr.Zero, 5);

            }
            catch (Exception ex)
            {
                MsgBox.Show("Помилка: " + ex.Message);
                return;
            }
        }
    }
}
