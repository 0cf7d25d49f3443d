/*
 * Runs the property tabs of the document control. Each tab's Tag holds a ProtoTabData that marks
 * it as the error tab or as a content tab bound to a protocol item. FindErrorsTabComponents finds
 * the error tab and builds its panel and list view if they are missing; the show, enable and
 * lookup helpers all go through it. Content tabs are added per item, deduplicated by RowCode, and
 * filled from a card journal row. ShowStateTab picks a tab by send status, and ExportProps chooses
 * between the NBU export, the VAT return export and a plain file save, based on FormCode and the
 * active tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Infragistics.Shared;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

using ZvitShared;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.ETtn;
using MELVILIA.Config;

using ZvitData;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using System.Drawing;
using MELVILIA.Report.Document;
using UltraTab = Infragistics.Win.UltraWinTabControl.UltraTab;
using UltraPanel = Infragistics.Win.Misc.UltraPanel;
using CardJournalOperDataTable = ZvitData.DocJournalDS.CARDJOURNALOPERDataTable;
using CardJournalOperRow = ZvitData.DocJournalDS.CARDJOURNALOPERRow;
using EvreTix.Doc.DocProps;
using MELVILIA.Report;
using EvreTix.Properties;
using ZvitShared.Helpers;
using RichTextBox = System.Windows.Forms.RichTextBox;
using TXTextControl;
using static ZvitClientInterface.StyleOverridingFilter;

namespace EvreTix
{
	/// <summary>
	/// Контрол визуализации тестового документа
	/// </summary>
	public partial class UCDocMain2 : UserControl, Doc.DocProps.IPropsTabCustomTab
	{
        /// <summary>
        /// Every out value starts as null and stays null if the error tab is disabled in EditParams
        /// or no tab is tagged with kind Error. When the tab exists, the client panel and list view
        /// are created if absent, so lw is never null from that point. pnlBottom is only looked up,
        /// never created, and may stay null.
        /// </summary>
        private void FindErrorsTabComponents(
            out UltraTab tab, out UltraListView lw, out UltraPanel pnlClient, out UltraPanel pnlBottom)
        {
            tab = null;
            lw = null;
            pnlClient = null;
            pnlBottom = null;
            if (!EditParams.EnableErrorTab) { return; }
            // The first tab whose Tag is a ProtoTabData of kind Error is taken; any later ones are
            // ignored.
            foreach(UltraTab t in tcProps.Tabs)
            {
                if (t.Tag is ProtoTabData)
                {
                    ProtoTabData td = (ProtoTabData)t.Tag;
                    if (td.Kind == ProtoTabKind.Error)
                    {
                        tab = t; break;
                    }
                }
            }
            if (tab == null) { return; }

            // Trying to find client panel
            foreach (Control c in tab.TabPage.Controls)
            {
                if (pnlClient == null) { pnlClient = c as UltraPanel; }
                if (pnlClient != null) { break; }
            }
            // When no panel exists, a white, padded, auto-scrolling panel is docked to fill the
            // page and brought in front of the page's other controls.
            if (pnlClient == null)
            {
                pnlClient = new UltraPanel();
                pnlClient.Appearance.BackColor = Color.White;
                pnlClient.ClientArea.Padding = new Padding(8);
                pnlClient.AutoScroll = true;
                tab.TabPage.Controls.Add(pnlClient);
                pnlClient.Dock = DockStyle.Fill;
                pnlClient.BringToFront();
            }

            // Trying to find panelBottom and ListView     
            foreach (Control c in pnlClient.ClientArea.Controls)
            {
                if (pnlBottom == null) { pnlBottom = c as UltraPanel; }
                if (lw == null) { lw = c as UltraListView; }
                if (lw != null && pnlBottom != null) { break; }
            }   
            // ListView is absent
            if (lw == null)
            {
                // The new list view uses a single-column List view with a custom draw filter;
                // ImageSize with width 0 and height 19 sets the row height without reserving room
                // for an icon.
                lw = new UltraListView();
                lw.DrawFilter = new ListViewDrawFilter();
                lw.BorderStyle = UIElementBorderStyle.None;
                lw.View = UltraListViewStyle.List;
                lw.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 19);
                lw.ViewSettingsList.MultiColumn = false;
                lw.UseAppStyling = true;
                pnlClient.ClientArea.Controls.Add(lw);
                lw.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Building the missing panel and list view is a side effect of this lookup, not just a
        /// search.
        /// </summary>
        private UltraListView FindErrorListView()
        {
            UltraTab tab; UltraListView lw; UltraPanel pnlClient, pnlBottom;
            FindErrorsTabComponents(out tab, out lw, out pnlClient, out pnlBottom);
            return lw;
        }
        
        /// <summary>
        /// Acts only when both the tab and its list view resolve. _currTabIndex is updated before
        /// ShowProps so the props panel shows this tab.
        /// </summary>
        private void ShowErrorsTab()
        {
            UltraTab tab; UltraListView lw; UltraPanel pnlClient, pnlBottom;
            FindErrorsTabComponents(out tab, out lw, out pnlClient, out pnlBottom);
            if (tab != null && lw != null)
            {
                tcProps.ActiveTab = tab;
                tab.Selected = true;
                _currTabIndex = tab.Index;
                lw.Select();
                ShowProps();
            }
            
        }
        private void HideErrorsTab()
        {
            // Only the props panel is hidden; the error tab and its list stay as they are.
            HideProps();
        }
        private void EnableErrorsTab(bool enable)
        {
            UltraTab tab; UltraListView lw; UltraPanel pnlClient, pnlBottom;
            FindErrorsTabComponents(out tab, out lw, out pnlClient, out pnlBottom);
            // Does nothing when the error tab is disabled in EditParams or absent.
            if (tab != null) { tab.Enabled = enable; }
        }

        private void LWErrors_Click(object sender, EventArgs e)
        {
            UltraListView lv = sender as UltraListView;
            // Only a list holding exactly one item is handled. Setting ActiveItem to null and then
            // back to that item puts it through activation again, so LWErrors_ItemActivated reruns
            // on every click.
            if (lv.Items.Count != 1) { return; }
            lv.ActiveItem = null;
            lv.ActiveItem = lv.Items[0]; // activate item
        }

        
        private void LWErrors_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item == null) { return; }
            // Items whose Tag is not an ErorrInfo, or clicks with no current document, are
            // ignored; otherwise the error is passed to the current document.
            ErorrInfo ei = e.Item.Tag as ErorrInfo;
            if (ei != null && this.CurDoc != null)
            {
                this.CurDoc.SelecterErrorChanged(ei);
            }
        }

        /// <summary>
        /// Добавляет новую вкладку с непривязанными служебными данными
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        private void CreateProtoTab(int key, ProtoItemData data)
        {
            // The status gate depends on the form: ETtn forms need IsPropsETtnOper, all others
            // need IsPropsOper. An item failing its gate gets no tab.
            ProtoTabData tabData;
            // A missing document or form code yields null, and GetValueOrDefault then passes 0 to
            // IsETtn.
            int? FormCode = this.CurDoc?.Doc?.FormCode;
            if (ETtnForm.IsETtn(FormCode.GetValueOrDefault()))
            {
                if (!DocPropsHelperCom.IsPropsETtnOper(data.Status))
                {
                    return;
                }
            }
            else
            {
                if (!DocPropsHelperCom.IsPropsOper(data.Status))
                {
                    return;
                }
            }
               
            // The tab key is a new GUID in "N" format (32 hex digits), so keys never collide; the
            // item text becomes the caption.
            UltraTab tab = this.tcProps.Tabs.Add(
                Guid.NewGuid().ToString("N"), data.Text);
            tabData = new ProtoTabData();
            tabData.Kind = ProtoTabKind.Content;
            tabData.ItemData = data;
            tab.Tag = tabData;
            tab.Appearance.Image = Resources.empty16x161;
            // Select no tabs (WinGrid emulation)
            this.tcProps.SelectedTab = null;
            this.tcProps.ActiveTab = null;
        }

        /// <summary>
        /// Adds a content tab only if no existing content tab already has the same RowCode.
        /// CreateProtoTab can still skip the item because of its status gate.
        /// </summary>
        private void CheckCreateProtoTab(int key, ProtoItemData data)
        {
            UltraTab existsTab = null;
            foreach (UltraTab tab in this.tcProps.Tabs)
            {
                ProtoTabData tabData = tab.Tag as ProtoTabData;
                if (tabData != null && tabData.Kind == ProtoTabKind.Content &&
                    tabData.ItemData != null &&
                    tabData.ItemData.RowCode == data.RowCode)
                {
                    existsTab = tab;
                    break;
                }
            }
            if (existsTab == null)
            {
                CreateProtoTab(key, data);
            }
        }

        /// <summary>
        /// Ищет RichTextBox во вкладке или создаёт его
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="tb"></param>
        private void FindProtoTabComponents(
            UltraTab tab,
            out RichTextBox tb)
        {
            // Returns null for a null tab. Otherwise the first RichTextBox on the tab page is
            // reused, or a read-only, non-wrapping one is created and docked there, with its Tag
            // pointing back to the tab.
            tb = null;
            if (tab == null) { return; }
            // Search components in UltraTab
            foreach (Control c in tab.TabPage.Controls)
            {
                tb = c as RichTextBox;
                if (tb != null) { break; }
            }
            if (tb == null)
            {
                tb = new RichTextBox();
                tb.Tag = tab;
                tb.WordWrap = false;
                tb.ReadOnly = true;
                tb.BackColor = Color.White;                
                tb.BorderStyle = BorderStyle.None;
                tab.TabPage.Controls.Add(tb);
                tb.Dock = DockStyle.Fill;
            }
        }

        private void FillContentTab(UltraTab tab, ProtoTabData tabData)
        {
            // Picks the journal source in this order: the EditParams.OnGetCardJournalByCode
            // handler if it reports Performed, then the archive for archived documents, then
            // RepManagerObject. Only the first row is used, and an empty or null result leaves the
            // tab untouched.
            RichTextBox tb = null;
            CardJournalOperDataTable jorTable = null;
            // When EditParams is null the handler is never called, so e.Performed keeps the value
            // it was created with.
            EvreTix.Doc.OnGetCardJournalByCodeEventArgs e = new EvreTix.Doc.OnGetCardJournalByCodeEventArgs();
            if (this.EditParams != null)
            {
                e.RowCode = tabData.ItemData.RowCode;
                this.EditParams.OnGetCardJournalByCode(this.CurDoc, e);
            }
            if (e.Performed)
            {
                jorTable = e.Journal;
            }
            else if (this.CurDoc.Doc.IsArchivedDoc)
            {
                // For archived documents, the whole card journal is read from the document's
                // XMLArchive and FCardCode.
                var archiveForm = MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IArchive>();
                CardJournalOperDataTable jorTotal = null;
                jorTotal = archiveForm.GetCardJournalOper(
                              this.CurDoc.Doc.XMLArchive,
                              this.CurDoc.Doc.FCardCode, true);
                jorTable = new CardJournalOperDataTable();
                if (jorTotal != null && jorTotal.Rows.Count > 0)
                {
                    // In an archive, the row is found by its CODE in the whole card journal.
                    // The resulting table holds at most one row.
                    System.Data.DataRow[] rows = jorTotal.Select(string.Format("CODE='{0}'", tabData.ItemData.RowCode));
                    if (rows.Length > 0)
                        jorTable.ImportRow(rows[0]);
                }
            }
            else
            {
                jorTable = this.RepManagerObject.GetCardJournalByCode(tabData.ItemData.RowCode);
            }
            if (jorTable == null || jorTable.Count == 0) { return; }
            CardJournalOperRow jorRow = jorTable[0];

            // The text box is found or created only after a row is known, so tabs with no journal
            // data get no control.
            FindProtoTabComponents(
                tab, out tb);
            try
            {
                // FillOper writes the operation content into tb. A RequireDecryptionException is
                // caught, and the tab keeps whatever FillOper wrote before it was thrown.
                DocPropsHelper.FillOper(tb, jorRow.CARDCODE, this.EditParams, this.CurDoc.Doc, jorRow, tabData);
            }
            catch (ZvitInterface.MessageParsingData.RequireDecryptionException)
            {
            }
        }

        /// <summary>
        /// Returns UltraTab if state exists int tabs.
        /// </summary>
        /// <param name="state"></param>
        /// <returns>Found tab or null.</returns>
        private Infragistics.Win.UltraWinTabControl.UltraTab FindStateTab(DocSendStt state)
        {
            // A linear scan returns the first content tab whose item Status equals state, or null.
            UltraTab tab = null;
            //Find tab in UltraTabs
            foreach (UltraTab t in this.tcProps.Tabs)
            {
                ProtoTabData tabData = t.Tag as ProtoTabData;
                if (tabData != null && tabData.Kind == ProtoTabKind.Content &&
                    tabData.ItemData != null &&
                    tabData.ItemData.Status == state)
                {
                    tab = t;
                    break;
                }
            }
            return tab;
        }

        /// <summary>
        /// Показывает содержимое вкладки
        /// </summary>
        /// <param name="state"></param>
        private void ShowStateTab(DocSendStt state)
        {
            // Only ACCEPTD has a fallback, tried in order: RECIPIENTREG, RECIPIENT, SENDER,
            // RENDER, RENDERPART, RENDEROFFICERE. For example, if ACCEPTD is requested and only a
            // SENDER tab exists, the SENDER tab is shown. A missing tab for any other state shows
            // nothing.
            UltraTab tab = FindStateTab(state);
            if (tab == null && state == DocSendStt.ACCEPTD)
            {
                tab = FindStateTab(DocSendStt.RECIPIENTREG);
                if (tab == null)
                {
                    tab = FindStateTab(DocSendStt.RECIPIENT);
                    if (tab == null)
                    {
                        tab = FindStateTab(DocSendStt.SENDER);
                        if (tab == null)
                        {
                            tab = FindStateTab(DocSendStt.RENDER);
                            if (tab == null)
                            {
                                tab = FindStateTab(DocSendStt.RENDERPART);
                            }
                            if (tab == null)
                            {
                                tab = FindStateTab(DocSendStt.RENDEROFFICERE);
                            }
                        }
                    }
                }
            }
            if (tab == null) { return; }

            // Sets both the selected and the active tab, and stores the index that ShowProps
            // relies on.
            this.tcProps.SelectedTab = tab;
            this.tcProps.ActiveTab = tab;
            this._currTabIndex = tab.Index;
            ShowProps();
        }

        private void ExportProps()
        {
            // For the first group of form codes with a content tab active, the NBU export is
            // tried. If it returns false, control falls through to the later routes instead of
            // stopping.
            if (this.CurDoc != null && this.CurDoc.Doc != null)
            {
                //на перехід в НБУ
                if (this.CurDoc.Doc.FormCode == 7314 || this.CurDoc.Doc.FormCode == 7316 || this.CurDoc.Doc.FormCode == 7317 || this.CurDoc.Doc.FormCode == 7313 || this.CurDoc.Doc.FormCode == 7315 || this.CurDoc.Doc.FormCode == 7319 || this.CurDoc.Doc.FormCode == 7320)
                {
                    if (this.tcProps.ActiveTab != null)
                    {
                        ProtoTabData tabData = this.tcProps.ActiveTab.Tag as ProtoTabData;
                        if (tabData != null && tabData.Kind == ProtoTabKind.Content)
                        {
                            if (ExportPropsToNBU())
                            {
                                return;
                            }
                        }
                    }
                }
            }

            // For the second group of form codes, only an active content tab with status RENDER
            // goes to the VAT return export. For example, form 7230 with a SENDER tab active ends
            // in ExportPropsToExternalFormat.
            if (this.CurDoc != null && this.CurDoc.Doc != null)
            {
                //на повернення від НБУ
                if (this.CurDoc.Doc.FormCode == 7230 || this.CurDoc.Doc.FormCode == 7297 || this.CurDoc.Doc.FormCode == 7298)
                {
                    ProtoTabData tabData = this.tcProps.ActiveTab?.Tag as ProtoTabData;
                    if (tabData != null && tabData.Kind == ProtoTabKind.Content)
                    {
                        if (tabData.ItemData.Status == DocSendStt.RENDER)
                        {
                            ExportPropsVATReturn(tabData.ItemData);
                            return;
                        }
                    }
                }
            }
            ExportPropsToExternalFormat();
        }

        private bool ExportPropsToNBU()
        {
            // Returns false when there is no active content tab, the journal has no rows, or
            // DATAFILE is null. That lets ExportProps fall back to the generic export.
            if (this.tcProps.ActiveTab == null) { return false; }
            ProtoTabData tabData = this.tcProps.ActiveTab.Tag as ProtoTabData;
            if (tabData == null || tabData.Kind != ProtoTabKind.Content) { return false; }

            var jorTable = RepManagerObject.GetCardJournalByCode(tabData.ItemData.RowCode);
            if (jorTable.Count == 0) { return false; }

            ZvitData.DocJournalDS.CARDJOURNALOPERRow jorRow = jorTable[0];
            if (jorRow.IsDATAFILENull()) { return false; }

            // Maps OPERTYPE to the export type: 6→1, 7→2, 8→3, 35→4. A null OPERTYPE or any other
            // value gives 0.
            var nbuExportType = jorRow.IsOPERTYPENull() ? 0 : jorRow.OPERTYPE switch
            {
                6 => 1,
                7 => 2,
                8 => 3,
                35 => 4,
                _ => 0
            };
           
            var NBUKvtExportHelp = NBUKvtExport.Create(Globals.Ctx);
        
            // The helper's result becomes the return value, so a failed export also falls back to
            // the generic save.
            return NBUKvtExportHelp.Export(jorRow.DATAFILE, nbuExportType, null, jorRow.FILENAME);
        }

        private void ExportPropsVATReturn(ProtoItemData data)
        {
            // The chosen folder is remembered in user config under "vatreturn-export-dir", keyed
            // by this class's name. It is saved only when the dialog ends with OK, and a cancel
            // aborts the export.
            if (this.CurDoc == null || this.CurDoc.Doc == null) { return; }
            string fileFolder;
            using (var fbd = new FolderBrowserDialog())
            {
                Dictionary<string, string> cfg = UserConfig.GetConfig(GetType().Name);
                if (UserConfig.GetParam(cfg, "vatreturn-export-dir", out fileFolder))
                {
                    fbd.SelectedPath = fileFolder;
                }
                if (fbd.ShowDialog(this) != DialogResult.OK) { return; }
                fileFolder = fbd.SelectedPath;
                UserConfig.SetParam(cfg, "vatreturn-export-dir", fileFolder);
                UserConfig.SaveConfig(GetType().Name, cfg);
            }
            if (String.IsNullOrEmpty(fileFolder)) { return; }

            byte[] content;
            // A missing folder is created, and no earlier file content is passed on. Otherwise an
            // existing file named ExportConst.VATReturnKVTFName is read and its bytes are handed
            // to ExportVATReturnKvtToDBF; if the file is absent, null is passed.
            if (!Directory.Exists(fileFolder))
            {
                content = null;
                Directory.CreateDirectory(fileFolder);
            }
            else
            {
                string filename = Path.Combine(fileFolder, ExportConst.VATReturnKVTFName);
                if (File.Exists(filename))
                {
                    content = File.ReadAllBytes(filename);
                }
                else
                {
                    content = null;
                }
            }

            ZDocExpItem kvt = MELVILIAEnvironment.GetObject<IReps>().ExportVATReturnKvtToDBF(this.CurDoc.Doc.FCardCode, data.RowCode, data.Date, content);
            // A null FileBody from the service ends the export silently.
            if (kvt.FileBody == null) { return; }
            // fileFolder is reused here to hold the full output path, built from the folder and
            // the file name the service returned.
            fileFolder = Path.Combine(fileFolder, kvt.FileName);
            if (File.Exists(fileFolder))
            {
                // Any existing file is deleted before the new content is written, and the path is
                // then shown to the user.
                File.Delete(fileFolder);
            }
            File.WriteAllBytes(fileFolder, kvt.FileBody);
            MsgBox.Show("Оновлено файл: " + fileFolder);

        }

        private void ExportPropsToExternalFormat()
        {
            bool rtf = true;
            RichTextBox contentRtf = null;
            TextControl contentOther = null;

            // The CONSHIST tab skips the save dialog and hands the whole export to GetContentRich.
            if (this.tcProps.ActiveTab != null && this.tcProps.ActiveTab.Key == CONSHIST)
            {
                GetContentRich(false, rtf, out contentRtf, out contentOther);
                return;
            }
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.FileName = GetFileNameProto();
                sfd.Filter = "Word|*.rtf|PDF|*.pdf";
                if (sfd.ShowDialog(this) == DialogResult.OK && sfd.FileName.Length > 0)
                {
                    // The extension alone picks the format, compared case-insensitively. For
                    // example, "report.pdf" becomes ".PDF", so rtf is false and the PDF path is
                    // taken.
                    rtf = System.IO.Path.GetExtension(sfd.FileName).ToUpper() == ".RTF";
                    // Stops if GetContentRich fails or produces neither content object.
                    if (!GetContentRich(false, rtf, out contentRtf, out contentOther) ||
                        contentRtf == null && contentOther == null) { return; }
                    try
                    {
                        if (rtf)
                        {
                            contentRtf.SaveFile(sfd.FileName);
                        }
                        else
                        {
                            // The TextControl is saved as PDF and then disposed; the RichTextBox
                            // used on the RTF path is not disposed here.
                            contentOther.Save(sfd.FileName, TXTextControl.StreamType.AdobePDF);
                            contentOther.Dispose();
                            contentOther = null;
                        }
                    }
                    catch (Exception) { }
                  
                }
            }
        }

        private void PrintProps()
        {
            // Fetches the printable content and prints it through DogPrint, which is disposed
            // afterwards. A null content means nothing is printed.
            RichTextBox contentRtf = GetContentRich(true);
            if (contentRtf == null) { return; }
            using (var dogPrintExecutor = new DogPrint(contentRtf))
            {
                dogPrintExecutor.Print();
            }
        }

        private string GetFileNameProto()
        {
            // Returns an empty name when the active tab has no item data or the journal has no
            // rows. Otherwise it returns the journal FILENAME without its last four characters;
            // for example, "ABC.XML" (length 7) becomes Remove(3), giving "ABC".
            string res = "";
            ProtoTabData tabData = this.tcProps.ActiveTab?.Tag as ProtoTabData;
            if (tabData?.ItemData == null) { return res; }
            // Get table
            CardJournalOperDataTable jorTable = RepManagerObject.GetCardJournalByCode(
                tabData.ItemData.RowCode);
            if (jorTable.Count == 0) { return res; }
            res = jorTable[0]["FILENAME"].ToString();
            res = res.Remove(res.Length - 4);
            return res;
        }

        /// <summary>
        /// Asks for RTF output and returns only the RichTextBox, discarding the TextControl out
        /// value.
        /// </summary>
        private RichTextBox GetContentRich(bool forPrint)
        {
            RichTextBox contentRtf;
            TextControl contentOther;
            GetContentRich(forPrint, true, out contentRtf, out contentOther);
            return contentRtf;
        }
    }
}
