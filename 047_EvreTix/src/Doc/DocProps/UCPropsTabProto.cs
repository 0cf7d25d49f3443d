using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using MELVILIA.DocEngine;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using TXTextControl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Doc;


namespace EvreTix.Doc.DocProps
{
    using Utils = ZvitClientInterface.Utils;
    public class UCPropsTabProto : UCPropsTab, IPropTabErrorViewer
    {
        static readonly Guid TAB_KEY = Guid.NewGuid();

        UCProtoContent _ProtoContent;
        int _LockShowContentText = 0;

        public UCPropsTabProto(ZDocumentImplData docData, Splitter propsSplitter, ITabPropsDocEditAdapter iDocAdapter)
            : base(docData, propsSplitter, iDocAdapter)
        {
            _IsInProtoMode = true;
        }

        #region IPropTabErrorViewer Members

        public event EventHandler<DocErrorInfoViewEventArgs> ShowDocumentError;

        #endregion

        #region IPropsTabViewer members, as the registers that hold the viewer set them

        public event EventHandler<BuildContentEventArgs> EndContentBuild
        {
            add { InterfaceInstance.EndContentBuild += value; }
            remove { InterfaceInstance.EndContentBuild -= value; }
        }

        /// <summary>The reason a document of form 5403 is shown closed (0: none), which the RRO register reads for its
        /// read-only actions; nothing sets it yet.</summary>
        public int RTF5403Reason { get; set; }

        /// <summary>Whether the pane shows the edit instruments (the additional scripts' actions) the RRO register
        /// offers; nothing sets it yet.</summary>
        public bool ShowEditInstruments { get; set; }

        public bool DisableIfHasNoData
        {
            get { return InterfaceInstance.DisableIfHasNoData; }
            set { InterfaceInstance.DisableIfHasNoData = value; }
        }

        public bool SaveShowingTabSate
        {
            get { return InterfaceInstance.SaveShowingTabSate; }
            set { InterfaceInstance.SaveShowingTabSate = value; }
        }

        public bool DoNotShowCheckStateProp
        {
            get { return InterfaceInstance.DoNotShowCheckStateProp; }
            set { InterfaceInstance.DoNotShowCheckStateProp = value; }
        }

        public bool DoNotShowSendTerm
        {
            get { return InterfaceInstance.DoNotShowSendTerm; }
            set { InterfaceInstance.DoNotShowSendTerm = value; }
        }

        public bool CheckUreadRDCardOp
        {
            get { return InterfaceInstance.CheckUreadRDCardOp; }
            set { InterfaceInstance.CheckUreadRDCardOp = value; }
        }

        public void LockUpdateJournal(bool doLock)
        {
            InterfaceInstance.LockUpdateJournal(doLock);
        }

        public new event EventHandler<EventArgs> RstDataUpdated
        {
            add { InterfaceInstance.RstDataUpdated += value; }
            remove { InterfaceInstance.RstDataUpdated -= value; }
        }

        public void SetActionContent(string caption, string actions)
        {
            InterfaceInstance.SetActionContent(caption, actions);
        }

        public UltraTab CreateCustomTab(string key, string caption)
        {
            return InterfaceInstance.CreateCustomTab(key, caption);
        }

        public UltraTab FindCustomTab(string tabKey)
        {
            return InterfaceInstance.FindCustomTab(tabKey);
        }

        public void ShowCustomTab(string tabKey)
        {
            InterfaceInstance.ShowCustomTab(tabKey);
        }

        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            DisposeContent(ref _ProtoContent);
        }

        protected override void CheckCreateProtoTab(int key, ProtoItemData data)
        {
            _ProtoContent.AddLog(data);
        }

        protected override void RebuildOpJrn()
        {
            UCProtoContent content = _ProtoContent;
            _ProtoContent = null;

            // While the counter is above zero, FillContentEventHandler ignores fill requests, so
            // building and selecting the last log does not mark receipts as read or retag the
            // active tab.
            _LockShowContentText++;
            try
            {
                UltraTab myTab = null;
                foreach (UltraTab tab in tcProps.Tabs)
                {
                    // The tab is found by the static Guid in its Tag rather than by key text; the
                    // Guid is new each run, so it only matches tabs this class created.
                    if (tab.Tag is Guid && (Guid)tab.Tag == TAB_KEY)
                    {
                        myTab = tab;
                        break;
                    }
                }
                // Archived documents never show the protocol tab, even when log data exists.
                if (DocData != null && DocData.IsArchivedDoc)
                {
                    if (myTab != null)
                        tcProps.Tabs.Remove(myTab);
                }
                else if ((_ProtoData == null || _ProtoData.Count == 0) && (DocData == null || DocData.FStatus == DocStatus.Created))
                {
                    if (myTab != null)
                        tcProps.Tabs.Remove(myTab);
                }
                else
                {
                    if (myTab == null)
                    {
                        myTab = tcProps.Tabs.Add(TAB_KEY.ToString(), "Протокол");
                        myTab.Tag = TAB_KEY;
                        myTab.Appearance.Image = EMPTY16x161_BMP;
                        // Clearing the selection keeps the newly added tab from becoming active
                        // and firing OnActiveTabChanged before its content exists.
                        tcProps.SelectedTab = null;
                        tcProps.ActiveTab = null;
                    }
                    _ProtoContent = new UCProtoContent();
                    // The errors tab and its colouring must run after _ProtoContent is assigned;
                    // both read ErrorListView from it and do nothing while it is null.
                    CreateErrorsTab();
                    ColorErrorItems();
                    // Error items are enabled only once the document has moved past Created
                    // status.
                    _ProtoContent.SetErrorItemState((DocData != null && DocData.FStatus != DocStatus.Created));
                    _ProtoContent.Parent = myTab.TabPage;
                    _ProtoContent.Dock = DockStyle.Fill;
                    _ProtoContent.FillContentEvent += FillContentEventHandler;
                    _ProtoContent.AllItemsHaveReadEvent += _ProtoContent_AllItemsHaveReadEvent;
                }

                // The base rebuild runs after the new content exists, because CheckCreateProtoTab
                // forwards each log item into _ProtoContent.
                base.RebuildOpJrn();
            }
            finally
            {
                // Disposing in finally releases the previous control even if the rebuild throws,
                // and selecting the last log happens while the lock is still held.
                DisposeContent(ref content);
                if (_ProtoContent != null)
                {
                    _ProtoContent.SelectLastLog();
                }

                _LockShowContentText--;
            }
        }

        private void ColorErrorItems()
        {
            if (_ProtoContent == null)
                return;

            foreach (var item in _ProtoContent.ErrorListView.Items)
            {
                // Only ErorrInfo entries are red; every other item is reset to black so reused
                // items do not keep an old colour.
                if (!(item.Tag is MELVILIA.Report.Document.ErorrInfo))
                {
                    item.Appearance.ForeColor = Color.Black;
                    continue;
                }

                item.Appearance.ForeColor = Color.Red;
            }
        }

        protected override bool GetContentRich(bool isRTFFormat, out TextControl txControl, out System.Windows.Forms.RichTextBox richEdit)
        {
            bool result = false;
            txControl = null;
            richEdit = null;
            ProtoTabData data = null;

            if (tcProps.ActiveTab != null && tcProps.ActiveTab.Tag is ProtoTabData)
            {
                data = tcProps.ActiveTab.Tag as ProtoTabData;
                // Tech and error tabs are left to the base implementation.
                result = (data.Kind == ProtoTabKind.TechInfo || data.Kind == ProtoTabKind.ErrorInfo);

                // добавляем поддержку протокола внутреннего документа
                if ((data.Kind == ProtoTabKind.PropValue)
                    && (tcProps.ActiveTab.TabPage.Controls.Count > 0)
                    && tcProps.ActiveTab.TabPage.Controls[0] is UltraListView
                    )
                {
                    UltraListView uListView = tcProps.ActiveTab.TabPage.Controls[0] as UltraListView;
                    richEdit = new System.Windows.Forms.RichTextBox();
                    StringBuilder stringBuilder = new System.Text.StringBuilder();
                    foreach (var item in uListView.Items)
                    {
                        stringBuilder.Append(item.Text);
                        PropItemInfo propItemInfo = item.Tag as PropItemInfo;
                        if (propItemInfo != null)
                        {
                            stringBuilder.Append(propItemInfo.Value);
                        }
                        stringBuilder.Append(Environment.NewLine);
                    }
                    richEdit.Clear();
                    richEdit.AppendText(stringBuilder.ToString());

                    return true;
                }
            }

            // Otherwise the log editor is exported, except when the active tab is the Protocol
            // kind, which falls through to the base.
            if (_ProtoContent != null && _ProtoContent.Ed != null && !result)
            {
                if (data == null || data.Kind != ProtoTabKind.Protocol)
                {

                    if (isRTFFormat)
                    {
                        richEdit = _ProtoContent.Ed;
                    }
                    else
                    {
                        txControl = new TextControl();
                        // The TextControl needs its handle created before Load can accept content.
                        txControl.CreateControl();
                        try
                        {
                            _ProtoContent.SuspendLayout();

                            // SelectedRtf only returns the whole document after SelectAll; the
                            // selection is reset to zero afterwards so the visible editor is left
                            // unselected.
                            _ProtoContent.Ed.SelectAll();
                            txControl.Load(_ProtoContent.Ed.SelectedRtf, StringStreamType.RichTextFormat);

                            _ProtoContent.Ed.SelectionStart = 0;
                            _ProtoContent.Ed.SelectionLength = 0;
                        }
                        finally
                        {
                            _ProtoContent.ResumeLayout();
                        }
                    }
                    return true;
                }
            }

            if (base.GetContentRich(isRTFFormat, out txControl, out richEdit))
            {
                return true;
            }

            return false;
        }

        protected override string GetFileNameProto()
        {
            string fName = "";

            if (_ProtoContent == null || _ProtoContent.ProtData == null)
                return fName;

            ProtoItemData data = _ProtoContent.ProtData;
            // The row code is inserted into the filter unquoted, so a code containing an
            // apostrophe would break the expression.
            DataRow[] rows = DocJrn.CARDJOURNALOPER.Select(string.Format("CODE='{0}'", data.RowCode));
            if (rows.Length != 0)
            {
                fName = rows[0]["FILENAME"].ToString();
                // Drops the last four characters, for example "receipt.xml" becomes "receipt"; a
                // stored name shorter than four characters is left as it is.
                if (fName.Length >= 4)
                    fName = fName.Remove(fName.Length - 4);
            }

            return fName;
        }

        protected override void OnActiveTabChanged(ActiveTabChangedEventArgs e)
        {
            if (e.Tab != null && e.Tab.Tag is Guid && (Guid)e.Tab.Tag == TAB_KEY && _ProtoContent != null)
            {
                // The log text is refreshed only when this class's own protocol tab becomes
                // active.
                _ProtoContent.ReshreshLogText();
            }
        }

        #endregion

        #region UI

        private void _ProtoContent_AllItemsHaveReadEvent()
        {
            AllItemsHaveRead = true;
        }

        private void DisposeContent(ref UCProtoContent content)
        {
            if (content != null)
            {
                content.FillContentEvent -= FillContentEventHandler;

                try
                {
                    if (_ProtoContent != null)
                    {
                        // Adding then removing the handler leaves it detached whether or not it
                        // was attached; the try block keeps disposal going if either call throws.
                        _ProtoContent.AllItemsHaveReadEvent += _ProtoContent_AllItemsHaveReadEvent;
                        _ProtoContent.AllItemsHaveReadEvent -= _ProtoContent_AllItemsHaveReadEvent;
                    }
                }
                catch
                { }

                content.Dispose();
                content = null;
            }
        }

        private void FillContentEventHandler(ProtoItemData data, RichTextBox kvtRich)
        {
            // Fill requests made during RebuildOpJrn are skipped; see _LockShowContentText.
            if (_LockShowContentText == 0)
            {
                ProtoTabData tab = new ProtoTabData();
                tab.Kind = ProtoTabKind.Text;
                tab.ItemData = data;
                FillContentTab(kvtRich, tab);

                if (!(tcProps.ActiveTab.Tag is Guid))
                    tcProps.ActiveTab.Tag = tab;

                // An unread item is marked read once on the server, by card or by operation
                // depending on the client setting, and then flagged locally so it is not sent
                // again.
                if (tab.ItemData != null && InterfaceInstance != null && tab.ItemData.IsUReaded && DocData != null)
                {
                    UreadDocType docType = UreadDocType.ByCard;

                    if (InterfaceInstance.CheckUreadRDCardOp)
                    {
                        docType = UreadDocType.ByOper;
                    }

                    Utils.MarkDocOpReaded(docType, DocData.FCardCode, Globals.UserID, tab.ItemData.Status);
                    tab.ItemData.IsUReaded = false;
                }
            }
        }

        #endregion

        #region Properties

        public System.Windows.Forms.RichTextBox RichText
        {
            get
            {
                if (_ProtoContent == null)
                    return null;

                return _ProtoContent.Ed;
            }
        }

        #endregion

        #region Virtual methods

        protected override void FindErrorsTabComponents(out UltraTab tab, out UltraListView lw, out Infragistics.Win.Misc.UltraPanel pnlClient, out Infragistics.Win.Misc.UltraPanel pnlBottom)
        {
            pnlBottom = null;
            pnlClient = null;
            tab = null;

            if (_ProtoContent != null)
            {
                lw = _ProtoContent.ErrorListView;
                if (lw != null)
                {
                    // Removing before adding keeps exactly one handler attached when this method
                    // is called on each rebuild.
                    lw.ItemDoubleClick -= lw_ItemDoubleClick;
                    lw.ItemDoubleClick += lw_ItemDoubleClick;
                }
            }
            else
            {
                lw = null;
            }
        }

        private void lw_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            if (ShowDocumentError != null)
            {
                // Tags that are not ErorrInfoImpl produce event args with a null ErrorInfo.
                ShowDocumentError(null, new DocErrorInfoViewEventArgs { ErrorInfo = e.Item.Tag as ErorrInfoImpl });
            }
        }

        protected override bool EnableProtoErrorTab
        {
            get { return true; }
        }

        protected override ProtoTabKind GetTabKind(ProtoTabData data)
        {
            // While no log item is selected, every tab except tech and error info is treated as
            // Common.
            if (_ProtoContent != null && _ProtoContent.ProtData == null
                && (data == null || (data.Kind != ProtoTabKind.TechInfo && data.Kind != ProtoTabKind.ErrorInfo)))
                return ProtoTabKind.Common;
            return base.GetTabKind(data);
        }

        #endregion



        public UltraTab FindTab(string tabKey)
        {
            foreach (UltraTab tab in tcProps.Tabs)
            {
                // Tab keys are compared case-insensitively.
                if (string.Compare(tab.Key, tabKey, true) == 0)
                {
                    return tab;
                }
            }
            return null;
        }
    }
}
