/*
 * Manages the extra tabs of the tcProps tab control and the action panel around it: custom HTML
 * tabs, a PDF ("signed document") tab and an appendix tab. Tabs are recognised mainly by the
 * object stored in their Tag (ProtoTabData with its Kind, SignedDocTabData or AppendixTabData), so
 * lookups and removals scan tcProps.Tabs and test the Tag. CheckCreateAppendixTab reconciles the
 * PDF and appendix tabs with _AppendixData and the document status. CreatePDFTab builds the PDF
 * tab's label, and FillPDFTab later writes its text, so FillPDFTab needs the label to exist first.
 * The colour properties push their values into the labels and the tab contents that the
 * Find*Components helpers locate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using ZvitInterface;
using ZvitInterface.Doc;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.RTFDoc;
using EvreTix.Properties;
using ZvitShared;
using static ZvitInterface.ObjHelper;

using LinkClickedEventArgs = Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs;
using LinkClickedEventHandler = Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler;

namespace EvreTix.Doc.DocProps {
    public partial class UCPropsTab : UserControl, IPropsTabViewer, IPropsTabCustomTab {

        /// <summary>
        /// Only a null operId is supported; any other value throws. With null, it activates the RTF
        /// tab whose ItemData.RowCode is largest, and does nothing while _JUpdateLock is non-zero.
        /// For example, RTF tabs with RowCode 5 and 12 lead to the tab with 12.
        /// </summary>
        public virtual void OpenDocOperation(long? operId) {
            if (operId != null) {
                throw new NotImplementedException("Has no realization");
            }
            long docOperId = 0;
            if (_JUpdateLock == 0) {
                UltraTab actualDocOperationTab = null;
                foreach (UltraTab tab in tcProps.Tabs) {
                    ProtoTabData data = tab.Tag as ProtoTabData;
                    // docOperId starts at 0 and the test is strict, so a tab with RowCode 0 or
                    // less is never chosen, and of two equal RowCodes the earlier tab wins.
                    if (data != null && data.ItemData != null && data.Kind == ProtoTabKind.RTFTab && data.ItemData.RowCode > docOperId) {
                        docOperId = data.ItemData.RowCode;
                        actualDocOperationTab = tab;
                    }
                }
                if (actualDocOperationTab != null) {
                    this.ShowProps();
                    tcProps.ActiveTab = actualDocOperationTab;
                    actualDocOperationTab.Selected = true;
                }
            }
        }
        /// <summary>
        /// Only tabs whose Kind is HTMLViewer, HTMLEditor or WebView are considered, and the key
        /// must match exactly, case included. The first match is returned; tab stays null for an
        /// empty key or when nothing matches.
        /// </summary>
        private void FindCustomTabComponent(string tabKey, out UltraTab tab) {
            tab = null;
            if (string.IsNullOrEmpty(tabKey)) {
                return;
            }
            foreach (UltraTab item in tcProps.Tabs) {
                ProtoTabData data = item.Tag as ProtoTabData;
                if (data != null) {
                    if (data.Kind == ProtoTabKind.HTMLViewer || data.Kind == ProtoTabKind.HTMLEditor || data.Kind == ProtoTabKind.WebView) {
                        if (item.Key == tabKey) {
                            tab = item;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The two-argument form passes needToBeRefreshed = true, so the tab is created as
        /// HTMLEditor.
        /// </summary>
        UltraTab IPropsTabCustomTab.CreateCustomTab(string key, string caption) {
            return (this as IPropsTabCustomTab).CreateCustomTab(key, caption, true);
        }

        /// <summary>
        /// IndexOf returns -1 for a missing key, so index becomes 0 and the next anchor, "props",
        /// is tried. Insert is used only when index lies inside the current range; if the anchor is
        /// the last tab, Add appends instead. Example: with three tabs and LINKEDDOCS at position
        /// 1, index is 2 and the tab is inserted there; with LINKEDDOCS at position 2, index is 3,
        /// which exceeds Count - 1, so it is appended.
        /// </summary>
        UltraTab IPropsTabCustomTab.CreateCustomTab(string key, string caption, bool needToBeRefreshed) {
            int index = tcProps.Tabs.IndexOf(LINKEDDOCS) + 1;
            if (index <= 0) {
                index = tcProps.Tabs.IndexOf("props") + 1;
            }
            UltraTab tab = null;
            if (index > 0 && index <= (tcProps.Tabs.Count - 1)) {
                tab = tcProps.Tabs.Insert(index, key, caption);
            } else {
                tab = tcProps.Tabs.Add(key, caption);
            }
            ProtoTabData data = new ProtoTabData();
            // HTMLEditor tabs are the only kind ClearCustomTab removes, so tabs made with
            // needToBeRefreshed = false (HTMLViewer) stay in place.
            data.Kind = needToBeRefreshed ? ProtoTabKind.HTMLEditor : ProtoTabKind.HTMLViewer;
            data.ItemData = null;
            tab.Tag = data;
            tab.TabPage.BorderStyle = BorderStyle.None;
            tab.Appearance.Image = EMPTY16x161_BMP;
            return tab;
        }

        UltraTab IPropsTabCustomTab.FindCustomTab(string tabKey) {
            FindCustomTabComponent(tabKey, out UltraTab tab);
            return tab;
        }

        /// <summary>
        /// Unlike FindCustomTab, this searches every tab whatever its Tag and compares keys without
        /// regard to case.
        /// </summary>
        UltraTab IPropsTabCustomTab.FindTab(string tabKey) {
            if (string.IsNullOrEmpty(tabKey)) {
                return null;
            }
            foreach (UltraTab tab in tcProps.Tabs) {
                if (string.Compare(tab.Key, tabKey, true) == 0) {
                    return tab;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes HTMLEditor tabs only: the one whose key matches exactly, or all of them when
        /// tabKey is null or empty.
        /// </summary>
        void IPropsTabCustomTab.ClearCustomTab(string tabKey) {
            // Matching tabs are collected first and removed afterwards, so the Tabs collection is
            // not changed while the first loop is enumerating it.
            List<UltraTab> customTabs = new List<UltraTab>();
            foreach (UltraTab tab in tcProps.Tabs) {
                ProtoTabData data = tab.Tag as ProtoTabData;
                if (data != null && data.Kind == ProtoTabKind.HTMLEditor) {
                    if (!string.IsNullOrEmpty(tabKey)) {
                        if (tab.Key == tabKey) {
                            customTabs.Add(tab);
                        }
                    } else {
                        customTabs.Add(tab);
                    }
                }
            }
            foreach (UltraTab tab in customTabs) {
                tcProps.Tabs.Remove(tab);
            }
        }
        /// <summary>
        /// Activates and selects the matched custom tab before ShowProps; an unknown key does
        /// nothing.
        /// </summary>
        void IPropsTabCustomTab.ShowCustomTab(string tabKey) {
            FindCustomTabComponent(tabKey, out UltraTab tab);
            if (tab != null) {
                tcProps.ActiveTab = tab;
                tab.Selected = true;
                ShowProps();
            }
        }
        /// <summary>
        /// Looks for the tab keyed exactly "actions"; without one, nothing happens.
        /// </summary>
        void IPropsTabViewer.ShowActionTab() {
            foreach (UltraTab tab in tcProps.Tabs) {
                if (tab.Key == "actions") {
                    tcProps.ActiveTab = tab;
                    tab.Selected = true;
                    ShowProps();
                    return;
                }
            }
        }
        UltraToolbarsManager IPropsTabViewer.FindUToolbar() {
            return this.tbMgrProps;
        }
        void IPropsTabViewer.SetActionContent(string caption, string actions) {
            this.lblState.Value = caption;
            // For an RTF document that is not the latest version, the actions argument is ignored
            // and the prompt phrase inside _InitialContent is replaced with a notice that outdated
            // versions have no actions. Otherwise the result is _InitialContent, the separator,
            // and then the supplied actions markup.
            this.lblAction.Value = DocData != null && GetRtfDoc.IsRTFDoc(DocData.FCardCode) && !GetRTFs.IsLastVersionDoc(DocData.FCardCode) ? _InitialContent.Replace("Оберіть дію:", "Відсутні дії для неактуальної версії документа.") + ZvitShared.Resource.RTFDocRes.SBR : 
                (_InitialContent + ZvitShared.Resource.RTFDocRes.SBR + actions);
        }
        protected override void OnSizeChanged(EventArgs e) {
            // tableLayout is resized to half the control's width before the base class raises
            // SizeChanged.
            this.tableLayout.Width = this.Width / 2;
            base.OnSizeChanged(e);
        }
        string IPropsTabViewer.ActionCaption {
            get {
                if (this.lblState.Value == null) {
                    return string.Empty;
                }
                return this.lblState.Value.ToString();
            }
        }
        /// <summary>
        /// OpenLink is cleared so the label does not follow the link itself. Action subscribers get
        /// the link reference first, and the local handling below runs afterwards.
        /// </summary>
        private void lblAction_LinkClicked(object sender, LinkClickedEventArgs e) {
            e.OpenLink = false;
            if (Action != null) {
                Action(this, new DocPropsActionEventArgs(e.LinkRef));
            }
            // Each receipt link maps to one send status for ShowStateTab: ReadLastKvt to DocSent,
            // ReadKvt1 to DocRevoked, ReadKvt2 to DocAccepted and ReadKvt3 to InvoiceTicket.
            if (e.LinkRef == "ReadLastKvt") {
                ShowStateTab(DocSendStt.DocSent);
            } else if (e.LinkRef == "ReadKvt1") {
                ShowStateTab(DocSendStt.DocRevoked);
            } else if (e.LinkRef == "ReadKvt2") {
                ShowStateTab(DocSendStt.DocAccepted);
            } else if (e.LinkRef == "ReadKvt3") {
                ShowStateTab(DocSendStt.InvoiceTicket);
            }
            if (e.LinkRef == "ReadLastKvt" || e.LinkRef == "ReadKvt1" ||
                e.LinkRef == "ReadKvt2" || e.LinkRef == "ReadKvt3") {
                foreach (UltraTab tab in tcProps.Tabs) {
                    // After a receipt link, the first tab whose key is exactly 36 characters long
                    // becomes both selected and active.
                    if (tab.Key != null && tab.Key.Length == 36) {
                        this.tcProps.SelectedTab = tab;
                        this.tcProps.ActiveTab = tab;
                        ShowProps();
                        break;
                    }
                }
            }
            // These document actions are followed by a refresh of the main window's view.
            switch (e.LinkRef) {
                case "SendDocForTheFirstSignHref":
                case "Sign":
                case "Edit":
                case "Send":
                case "SendAgain":
                case "Revoke":
                case "SendDocUrl":
                    Globals.MainWindow.RefreshView(true);
                    break;
            }
        }

        /// <summary>
        /// The interface event is backed by the _EndContentBuild delegate field, so adding and
        /// removing handlers go straight to that field.
        /// </summary>
        event EventHandler<BuildContentEventArgs> IPropsTabViewer.EndContentBuild {
            add {
                _EndContentBuild += value;
            }
            remove {
                _EndContentBuild -= value;
            }
        }

        public event EventHandler<EventArgs> DegroupDocs;

        /// <summary>
        /// The getter returns the stored colour, not a colour read back from any control. The
        /// setter stores the value and then applies it to the three labels, the panels on the props
        /// tab, the users list and each of its current items, the errors header panel, the errors
        /// list and each of its current items, and the RichTextBox of every RTF tab.
        /// </summary>
        public Color BodyBackColor {
            get {
                return _BodyBackColor;
            }
            set {
                _BodyBackColor = value;
                // Each control is null-checked, so the colour is applied only to the controls that
                // exist at the moment.
                if (this.lblAction != null) {
                    this.lblAction.Appearance.BackColor = BodyBackColor;
                }
                if (this.lblState != null) {
                    this.lblState.Appearance.BackColor = BodyBackColor;
                }
                if (this.ultraLabel1 != null) {
                    this.ultraLabel1.Appearance.BackColor = BodyBackColor;
                }
                FindPropsTabComponents(out UltraTab propsTab, out UltraListView usersView);
                if (propsTab != null) {
                    foreach (Control control in propsTab.TabPage.Controls) {
                        if (control is UltraPanel) {
                            (control as UltraPanel).Appearance.BackColor = _BodyBackColor;
                        }
                    }
                    if (usersView != null) {
                        usersView.Appearance.BackColor = _BodyBackColor;
                        foreach (UltraListViewItem item in usersView.Items) {
                            item.Appearance.BackColor = _BodyBackColor;
                        }
                    }
                }
                FindErrorsTabComponents(out UltraTab errorsTab, out UltraListView errorsView, out UltraPanel errorsHeaderPanel, out UltraPanel errorsBodyPanel);
                if (errorsHeaderPanel != null) {
                    errorsHeaderPanel.Appearance.BackColor = _BodyBackColor;
                }
                if (errorsView != null) {
                    errorsView.Appearance.BackColor = _BodyBackColor;
                    foreach (UltraListViewItem item in errorsView.Items) {
                        item.Appearance.BackColor = _BodyBackColor;
                    }
                }
                foreach (UltraTab tab in tcProps.Tabs) {
                    ProtoTabData data = tab.Tag as ProtoTabData;
                    if (data != null && data.Kind == ProtoTabKind.RTFTab) {
                        RichTextBox rtBox;
                        FindProtoTabComponents(tab, out rtBox);
                        if (rtBox != null) {
                            rtBox.BackColor = _BodyBackColor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only ultraPanel1 receives the header colour.
        /// </summary>
        public Color HeaderBackColor {
            get {
                return _HeaderBackColor;
            }
            set {
                _HeaderBackColor = value;
                if (ultraPanel1 != null) {
                    ultraPanel1.Appearance.BackColor = _HeaderBackColor;
                }
            }
        }
        /// <summary>
        /// The getter reports only Enabled. Setting any value also makes the tool visible, so false
        /// shows the tool as disabled instead of hiding it.
        /// </summary>
        public bool SendKvtAgainEnabled {
            get {
                return tbMgrProps.Tools["sendKvtAgain"].SharedProps.Enabled;
            }
            set {
                ToolBase item = tbMgrProps.Tools["sendKvtAgain"];
                item.SharedProps.Visible = true;
                item.SharedProps.Enabled = value;
            }
        }

        private void CheckCreateAppendixTab() {
            UltraTab pdfTab = null;
            RtfAppendixe pdfAppendix = GetPDFData();
            // For an archived document the status stored in _DocData is used; otherwise it is
            // looked up by the card code. The PDF tab is allowed for any status except DocCreated
            // and DocDeleted.
            DocSendStt docStt = _DocData.IsArchivedDoc ? _DocData.FDocSendStt : ZvitInterface.ObjHelper.GetReps.GetDocSTT(DocData.FCardCode);
            bool pdfAllowed = docStt != DocSendStt.DocCreated && docStt != DocSendStt.DocDeleted;

            foreach (UltraTab peddafItem in this.tcProps.Tabs) {
                if (peddafItem.Tag is SignedDocTabData) {
                    pdfTab = peddafItem;
                    break;
                }
            }
            // An allowed PDF appendix either creates the tab or refreshes the appendix held by the
            // existing tab. Otherwise an existing PDF tab is removed, and if that left nothing
            // selected, the first tab is selected and activated.
            if (pdfAppendix != null && pdfAllowed) {
                if (pdfTab == null) {
                    CreatePDFTab(pdfAppendix);
                } else {
                    SignedDocTabData data = (SignedDocTabData)pdfTab.Tag;
                    data.PDFAppendix = pdfAppendix;
                    pdfTab.Tag = data;
                }
            } else if (pdfTab != null) {
                this.tcProps.Tabs.Remove(pdfTab);
                if (this.tcProps.SelectedTab == null) {
                    this.tcProps.SelectedTab = this.tcProps.Tabs[0];
                    this.tcProps.ActiveTab = this.tcProps.Tabs[0];
                }
            }
            UltraTab appendixTab = null;
            // The PDF tab above is reconciled even when the appendix tab is disabled; only the
            // appendix tab handling is skipped.
            if (!EnableAppendixTab) {
                return;
            }
            foreach (UltraTab peddafItem in this.tcProps.Tabs) {
                AppendixTabData appData = peddafItem.Tag as AppendixTabData;
                if (appData != null && appData.Kind == ProtoTabKind.AppendixTab) {
                    appendixTab = peddafItem;
                    break;
                }
            }
            // Appendixes count as not required when there are none, or when the single entry is
            // the PDF that the PDF tab already shows. GetPDFData picks from the same list, so
            // Count == 1 with a PDF means that entry is the PDF. Example: one PDF entry gives
            // true, so the appendix tab is kept only while CanAddApps allows adding.
            bool appendixesNotRequired = _AppendixData == null || _AppendixData.Count == 0 || (pdfAppendix != null && _AppendixData.Count == 1);
            if (appendixTab == null) {
                if (!appendixesNotRequired || CanAddApps) {
                    CreateAppendixTab();
                }
            } else {
                if (appendixesNotRequired && !CanAddApps) {
                    this.tcProps.Tabs.Remove(appendixTab);
                    if (this.tcProps.SelectedTab == null) {
                        this.tcProps.SelectedTab = this.tcProps.Tabs[0];
                        this.tcProps.ActiveTab = this.tcProps.Tabs[0];
                    }
                } else {
                    // An existing appendix tab gets a new tag holding the current _AppendixData
                    // list.
                    AppendixTabData data = new AppendixTabData() { Kind = ProtoTabKind.AppendixTab };
                    data.ItemData = _AppendixData;
                    appendixTab.Tag = data;
                }
            }
        }

        /// <summary>
        /// Returns the first appendix flagged IsPDF, or null when the list is null or holds no PDF.
        /// </summary>
        private RtfAppendixe GetPDFData() {
            if (_AppendixData == null) {
                return null;
            }
            foreach (RtfAppendixe data in _AppendixData) {
                if (data.IsPDF) {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// The tab is always appended at the end under the key "signeddoc". The label is created
        /// empty and stored in the tag, so FillPDFTab can find it and set its text.
        /// </summary>
        private void CreatePDFTab(RtfAppendixe data) {
            UltraTab pdfTab = tcProps.Tabs.Add("signeddoc", "Графічне відображення");
            pdfTab.Appearance.Image = EMPTY16x161_BMP;
            SignedDocTabData tagData = new SignedDocTabData();
            tagData.PDFAppendix = data;
            pdfTab.Tag = tagData;

            UltraPanel panel = new UltraPanel();
            panel.Parent = pdfTab.TabPage;
            panel.Dock = DockStyle.Fill;

            UltraFormattedLinkLabel lbl = new UltraFormattedLinkLabel();
            lbl.Appearance.TextVAlign = VAlign.Middle;
            lbl.AutoSize = true;
            lbl.Dock = DockStyle.Top;
            lbl.Margin = new Padding(20);
            lbl.LinkClicked += new LinkClickedEventHandler(lbl_LinkClicked);
            lbl.Parent = panel.ClientArea;
            tagData.Lbl = lbl;
        }

        /// <summary>
        /// The file name has &amp; escaped as &amp;amp; so the formatted-text markup of the label
        /// still parses. The href "#local" is never read: lbl_LinkClicked ignores the link
        /// reference and exports the PDF appendix.
        /// </summary>
        private void FillPDFTab() {
            foreach (UltraTab pdfTab in this.tcProps.Tabs) {
                if (pdfTab.Tag is SignedDocTabData) {
                    SignedDocTabData decodedTagData = pdfTab.Tag as SignedDocTabData;
                    string fileName = decodedTagData.PDFAppendix.FileName;
                    if (fileName != null) {
                        fileName = fileName.Replace("&", "&amp;");
                    }
                    decodedTagData.Lbl.Value = "<b>" + "Зберегти файл:" + "</b>" +
                        "                           <a href=\"#local\">" + fileName + "</a>" + "<br /><br />" + "<b>" +
                       "<font color=\"#808080\">" + Resources.PDFAppendixDescription + "</font></b>";
                }
            }
        }

        /// <summary>
        /// The checks run in order. An electronic-route document needs the document-flow subsystem
        /// enabled for the current firm, and otherwise a licence warning is shown. A locked
        /// document then shows a warning. Only after both checks is the PDF appendix exported, from
        /// the archive dataset when the document is archived.
        /// </summary>
        private void lbl_LinkClicked(object sender, LinkClickedEventArgs e) {
            e.OpenLink = false;
            e.AddToVisitedLinks = false;
            if (GetRTFs.GetDocRoute(_DocData.FCardCode) == ZvitInterface.RTFDoc.RTFDocRoute.Electronic && !EvreTix.RTFDoc.DocFlowSubSys.IsEnabled(Globals.CurrentFirm, false)) {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            RtfAppendixe a = GetPDFData();
            if (_DocData.FDocSendStt == DocSendStt.DocLocked) {
                MsgBox.Show("Документ заблоковано!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            PDRstUtils.ExportAppendix(_DocData.IsArchivedDoc, a, _AppendixesArchiveDS);
        }

        /// <summary>
        /// Builds a details-style list whose main column is edited through a formatted link label
        /// and which uses custom creation and draw filters, plus an "EXTENDED" sub-item column 300
        /// wide. A picture box docked to the right calls AddAppendix when clicked.
        /// </summary>
        private void CreateAppendixTab() {
            UltraTab appendixTab = tcProps.Tabs.Add("appendix", "Вкладення");
            AppendixTabData tagData = new AppendixTabData() { Kind = ProtoTabKind.AppendixTab };
            tagData.ItemData = _AppendixData;
            appendixTab.Tag = tagData;

            UltraListView listView = new UltraListView();
            UltraFormattedLinkLabel linkLabel = new UltraFormattedLinkLabel();
            linkLabel.LinkClicked += new LinkClickedEventHandler(linkLabel_LinkClicked);
            listView.MainColumn.EditorComponent = linkLabel;
            listView.View = UltraListViewStyle.Details;
            // Row images get zero width and a height of 24 pixels.
            listView.ViewSettingsDetails.ImageSize = new Size(0, 24);
            listView.CreationFilter = new AppendixViewCreationFilter();
            listView.DrawFilter = new AppendixViewDrawFilter();
            UltraListViewSubItemColumn extendedColumn = new UltraListViewSubItemColumn() { Key = "EXTENDED", Width = 300 };
            listView.SubItemColumns.Add(extendedColumn);
            listView.Dock = DockStyle.Fill;
            listView.MainColumn.Width = 400;
            listView.Parent = appendixTab.TabPage;

            PictureBox addAppPictureBox = new PictureBox();
            addAppPictureBox.Dock = DockStyle.Right;
            addAppPictureBox.Visible = CanAddApps;
            // The chained assignment sets both the picture box and the list view to half of the
            // tab control's width.
            addAppPictureBox.Width = listView.Width = appendixTab.TabControl.Width / 2;
            addAppPictureBox.Parent = appendixTab.TabPage;
            addAppPictureBox.Image = Resources.Add_Attachment;
            addAppPictureBox.Click += (s, e) => this.AddAppendix();
            addAppPictureBox.BackColor = Color.WhiteSmoke;
            // The add button's visibility is worked out again from CanAddApps each time a
            // sub-object property of the tab changes, since the document status that CanAddApps
            // depends on can change after the tab is built.
            appendixTab.SubObjectPropChanged += (p) => {
                addAppPictureBox.Visible = CanAddApps;
            };

            appendixTab.Appearance.Image = EMPTY16x161_BMP;
            appendixTab.TabPage.Resize += new EventHandler(ProtoTabPage_Resize);
        }

        /// <summary>
        /// True only while the appendix tab is enabled, document data is loaded, the status is
        /// still DocCreated and the document is not a bank document; for example, a document with
        /// any other status cannot take new appendixes.
        /// </summary>
        private bool CanAddApps {
            get {
                return EnableAppendixTab && _DocData != null && _DocData.FDocSendStt == DocSendStt.DocCreated && !IsBankDoc;
            }
        }

    }
}
