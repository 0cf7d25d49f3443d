/*
 * Contracts for a document properties tab view and the edit view beside it. IPropsTabViewer
 * extends the custom-tab contract with members that fill and update journal, error,
 * linked-document, sides, signers and appendix tabs from journal tables, and with events for
 * actions, finished content builds and data updates. ITabPropsDocEditAdapter takes tab-change
 * events, protocol notices, error selection and action strings; ITabPropsDocEditAdapter2 adds
 * state text for a document passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.Doc.DocProps
{
    public interface IPropTabErrorViewer
    {
        event EventHandler<DocErrorInfoViewEventArgs> ShowDocumentError;
    }

    public interface IPropsTabCustomControl
    {
        bool IsTabToolbarVisible();
    }

    public interface IPropsTabCustomTab
    {
        /// <summary>
        /// The two overloads differ only by the needToBeRefreshed flag; the key given here is what
        /// FindCustomTab, ClearCustomTab and ShowCustomTab later take.
        /// </summary>
        UltraTab CreateCustomTab(string key, string caption);
        UltraTab CreateCustomTab(string key, string caption, bool needToBeRefreshed);
        UltraTab FindCustomTab(string tabKey);
        UltraTab FindTab(string tabKey);
        void ClearCustomTab(string tabKey);
        void ShowCustomTab(string tabKey);
    }

    public interface IPropsTabViewer : IPropsTabCustomTab
    {
        ZvitInterface.ZDocumentImplData DocData { get; set; }
        bool DisableActionTab { get; set; }
        bool DisableTab { get; set; }
        bool UpdateCardJournal();
        void ClearCardJournal();
        UltraListView FindErrorListView();
        void ShowErrorsTab();
        /// <summary>
        /// Named as a Begin/End pair around operation-journal changes such as ClearOpJrn and
        /// AddOpJrnItem, so each Begin should be matched by an End.
        /// </summary>
        void BeginOpJrnUpdate();
        void EndOpJrnUpdate();
        void CheckCreatePropsTab();
        /// <summary>
        /// Takes the operation table and the send-state table together; AddOpJrnItem takes one
        /// operation row with the same kind of send-state table.
        /// </summary>
        void FillPropsTab(ZvitData.DocJournalDS.CARDJOURNALOPERDataTable operTable, ZvitData.DocJournalDS.CARDSENDSTTDataTable sendsttTable);
        void UpdatePropsTab();
        void CheckCreateErrorsTab();
        /// <summary>
        /// added_row is passed by ref, so the implementation can update the caller's running row
        /// count across repeated calls.
        /// </summary>
        void AddOpJrnItem(ZvitData.DocJournalDS.CARDJOURNALOPERRow card_journal_oper_row, ZvitData.DocJournalDS.CARDSENDSTTDataTable card_sendstt_table, ref int added_row);
        void ClearOpJrn();
        /// <summary>
        /// operId is nullable, so the signature lets a caller open with no operation id.
        /// </summary>
        void OpenDocOperation(long? operId);
        bool AllItemsHaveRead { get; set; }
        UltraToolbarsManager FindUToolbar();
        void SetActionContent(string caption, string actions);
        void ShowActionTab();
        void RefreshErrorTab();
        void LockUpdateJournal(bool doLock);
        event EventHandler<DocPropsActionEventArgs> Action;
        event EventHandler<BuildContentEventArgs> EndContentBuild;
        event EventHandler<EventArgs> RstDataUpdated;
        bool DisableIfHasNoData { get; set; }
        bool SaveShowingTabSate { get; set; }
        bool DoNotShowCheckStateProp { get; set; }
        bool DoNotShowSendTerm { get; set; }
        bool CheckUreadRDCardOp { get; set; }
        string ActionCaption { get; }
        Color BodyBackColor { get; set; }
        Color HeaderBackColor { get; set; }
        bool SendKvtAgainEnabled { get; set; }
        void CheckCreateLinkedDocsTab();
        Color SubSystemColor { get; set; }
        bool PropsVisible { get; }
        bool UpdateAppendixData();
        void ShowAppendixTab();
        void ShowAppendixForm();
        int GetAppendixCount();
        void ShowOnlyActionForDocAppendix();
        /// <summary>
        /// Raised with the list of appendix items, in the signature of
        /// PropsTabAppendixTabChangedDelegate below.
        /// </summary>
        event PropsTabAppendixTabChangedDelegate AppendixTabChanged;
        ZvitInterface.SubSystems SubSystem { get; set; }
        void SetTitle(string title);
        void CheckCreateSidesTab();
        void SetRefreshDelegate(Action callBack);
        void CheckCreateDocSignersTab();
        /// <summary>
        /// Each entry is a tuple of a signer and two DateTime values; own and partner signers come
        /// in separate lists.
        /// </summary>
        void FillDocSignersTab(List<(ZvitInterface.MessageParsingData.OpSigner, DateTime, DateTime)> mySigners, List<(ZvitInterface.MessageParsingData.OpSigner, DateTime, DateTime)> partnerSigners);
    }

    public interface ITabPropsDocEditAdapter
    {
        string DocStateText { get; set; }
        int VisiblePageCount { get; }
        void SelecterErrorChanged(MELVILIA.Report.Document.ErorrInfo ei);
        bool EnableErrorTab { get; }
        /// <summary>
        /// Receives the document itself as well as the event args, so the handler need not look the
        /// document up.
        /// </summary>
        void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e);
        void RefreshDocSendStt();
        void RefreshDocSignImages(ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable);
        /// <summary>
        /// Shaped as (sender, args) handlers, so ActiveTabChanged and ActiveTabChanging can be
        /// wired straight to an UltraTabControl's events of those names.
        /// </summary>
        void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e);
        void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e);
        /// <summary>
        /// Takes the action as an href string.
        /// </summary>
        void ActionExecute(string href);
    }

    public interface ITabPropsDocEditAdapter2
    {
        /// <summary>
        /// Computes the state text for any document passed in, unlike DocStateText above, which
        /// takes no document.
        /// </summary>
        string GetDocStateText(ZvitInterface.ZDocumentImplData doc);
    }

    /// <summary>
    /// Signature of AppendixTabChanged: the handler receives the current appendix items as a list.
    /// </summary>
    public delegate void PropsTabAppendixTabChangedDelegate(IList<ZvitInterface.RtfAppendixe> appendixItems);
}
