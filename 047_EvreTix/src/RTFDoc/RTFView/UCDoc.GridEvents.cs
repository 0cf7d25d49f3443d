using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using static ZvitData.DocJournalDS;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The view's members its other pieces call and the first commit lacks: the rights it checks, the card's
    /// journal in the 1C mode, the operation event of an action and the auto-calculation setting of the documents
    /// it makes; the user's settings of the view (the section of its type, as UCDocEdit2 keeps its own); the handlers
    /// its designer piece names (the versions list, the journal of operations, the linked documents); the property
    /// tabs' adapter and the context menus' rule.
    /// </summary>
    public partial class UCDoc
    {
        /// <summary>True when the register's rights let the user do that; otherwise, when asked, the user is told.</summary>
        protected bool IsUserAccessible(SettingsType settType, bool showMsg = false)
        {
            return PDRstUtils.IsUserAccessible(settType, AccessSettingsRTFDocs, showMsg);
        }

        /// <summary>The card's journal of operations in the 1C mode's list (the operation and its date).</summary>
        private void UpdateCardJournal()
        {
            JournalultraListView.Items.Clear();
            foreach (CARDJOURNALOPERRow row in ObjHelper.GetReps.GetCardJournalByCode(MainNav.CardCode))
            {
                string text = (row.IsNOTESNull() ? ((DocSendStt)row.OPERTYPE).ToString() : row.NOTES)
                    + (row.IsOPERDATENull() ? string.Empty : " (" + row.OPERDATE.ToString("dd.MM.yyyy HH:mm") + ")");
                JournalultraListView.Items.Add(row.CODE.ToString(), text);
            }
        }

        /// <summary>An operation event of the document telling the state an action left it in.</summary>
        private void CreateOpEventByAction(RTFDocNav nav)
        {
            if (nav == null || nav.CardCode <= 0 || nav.NavDocData == null)
                return;
            ObjHelper.GetRtfDoc.CreateOpEvents((int)Client.Globals.UserID, "Стан документа: " + nav.NavDocData.FDocSendStt, nav.CardCode);
        }

        /// <summary>Whether the document made from the template is calculated on its own (PDRstUtils.IsAutocalcEnabled).</summary>
        private static bool IsAutocalcEnabled(string charCode, bool isRtfDoc = true)
        {
            return PDRstUtils.IsAutocalcEnabled(charCode, isRtfDoc);
        }
        /// <summary>The user's saved setting of the view; false (and null) when none is saved or it cannot be read.</summary>
        private bool GetConfigValue(string paramName, out string value)
        {
            value = null;
            try
            {
                Dictionary<string, string> conf = UserConfig.GetConfig(GetType().Name);
                if (conf.ContainsKey(paramName))
                {
                    value = conf[paramName];
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>Saves the user's setting of the view; a failed save leaves it as it was.</summary>
        private void SetConfigValue(string paramName, string value)
        {
            try
            {
                Dictionary<string, string> conf = UserConfig.GetConfig(GetType().Name);
                conf[paramName] = value;
                UserConfig.SaveConfig(GetType().Name, conf);
            }
            catch { }
        }

        /// <summary>The version of the document chosen in the versions list (its row's tag is the version's navigator).</summary>
        private UltraGridRow VersionActiveRow
        {
            get { return ugVersions.ActiveRow; }
        }

        /// <summary>The version chosen in the list becomes the one the view shows, in the view's current mode.</summary>
        private void ugVersions_AfterRowActivate(object sender, EventArgs e)
        {
            UltraDataRow row = VersionActiveRow == null ? null : VersionActiveRow.ListObject as UltraDataRow;
            RTFDocNav nav = row == null ? null : row.Tag as RTFDocNav;
            if (nav != null)
                ActiveVisible(nav, _CurrDocViewMode);
        }

        /// <summary>The versions list only shows the versions: an edit of its cells changes no document.</summary>
        private void uDSVersions_CellDataUpdated(object sender, CellDataUpdatedEventArgs e)
        {
        }

        /// <summary>The operation picked in the journal shows its details (its receipt) beside the document.</summary>
        private void JournalultraListView_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            ShowJournalItemDetails(e.Item);
        }

        /// <summary>Enter on the journal's operation shows its details, as a pick does.</summary>
        private void JournalultraListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ShowJournalItemDetails(JournalultraListView.ActiveItem);
        }

        private void ShowJournalItemDetails(UltraListViewItem item)
        {
            long rowCode;
            if (item == null || !long.TryParse(item.Key, out rowCode))
                return;
            ShowOperDetails(new ProtoItemData { RowCode = rowCode, Status = DocSendStt.NotSend });
        }

        /// <summary>The journal's first operation is picked, and its details shown.</summary>
        private void SelectFirstOpJrn()
        {
            if (JournalultraListView.Items.Count == 0)
                return;
            JournalultraListView.ActiveItem = JournalultraListView.Items[0];
            ShowJournalItemDetails(JournalultraListView.Items[0]);
        }

        /// <summary>The details of the operation the view was opened for (the journal's first); true when there was one.</summary>
        private bool ShowCurOperDetails()
        {
            if (JournalultraListView.Items.Count == 0)
                return false;
            SelectFirstOpJrn();
            return true;
        }

        /// <summary>A linked document's row shows it in bold while its card is not read yet (no link date).</summary>
        private void uGLinkedDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            DataRowView view = e.Row.ListObject as DataRowView;
            ZvitData.RTFTmplDS.RDCARDLINKSRow link = view == null ? null : view.Row as ZvitData.RTFTmplDS.RDCARDLINKSRow;
            if (link != null)
                e.Row.Appearance.FontData.Bold = link.IsDSTCODENull() ? Infragistics.Win.DefaultableBoolean.Default : Infragistics.Win.DefaultableBoolean.False;
        }

        /// <summary>The menu follows the linked document picked (open, delete of the link).</summary>
        private void uGLinkedDocs_AfterRowActivate(object sender, EventArgs e)
        {
            SetContextMenu();
        }

        /// <summary>A double click opens the linked document's card, as the menu's edit does.</summary>
        private void uGLinkedDocs_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            PerformLinkedResOperation(ControlAdapter.ExecAction.EditRec);
        }

        private void uGLinkedDocs_Enter(object sender, EventArgs e)
        {
            SetContextMenu();
        }

        private void uGLinkedDocs_Leave(object sender, EventArgs e)
        {
            SetContextMenu();
        }

        /// <summary>The actions the document's new state allows are read again and the menu rebuilt from them.</summary>
        public void RefreshDocSendStt()
        {
            if (ParentNavControl == null)
                return;
            _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
            SetContextMenu();
        }

        /// <summary>A primary document has no form errors to pick: the errors' tab is closed (as UCBankStatements keeps it).</summary>
        public void SelecterErrorChanged(MELVILIA.Report.Document.ErorrInfo ei)
        {
        }

        public bool EnableErrorTab
        {
            get { return false; }
        }

        public void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
        {
        }

        /// <summary>The signers' pictures are the print form's own (its adapter builds them from the journal).</summary>
        public void RefreshDocSignImages(CARDJOURNALOPERDataTable cardJournalOperTable)
        {
        }

        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
        }

        public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
        }

        /// <summary>A property tab's link names an action of the document: it runs as the tabs' own action does.</summary>
        public void ActionExecute(string href)
        {
            if (!string.IsNullOrEmpty(href))
                _PropsTabViewer_Action(this, new DocProps.DocPropsActionEventArgs(href));
        }

        public PopupEnabledResult PopUpOn(UltraTree ctrl)
        {
            return PopupEnabledResult.Yes;
        }

        /// <summary>The linked documents' list has its own menu: the common one is not shown over it.</summary>
        public PopupEnabledResult PopUpOn(UltraGrid ctrl)
        {
            return ctrl != null && ctrl == uGLinkedDocs ? PopupEnabledResult.No : PopupEnabledResult.Yes;
        }

        public PopupEnabledResult PopUpOn(UltraMonthViewSingle ctrl)
        {
            return PopupEnabledResult.Yes;
        }
    }
}
