/*
 * Declares the enums, callbacks and contracts of an RTF document register view. IRTFGalsaRix is
 * the main one: Create returns its UserControl, SetParams passes parameters, each *_Execute member
 * handles one toolbar tool, and its getters expose the current filters, document, row and selected
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.RTFDoc
{
    public enum DataSwitch
    {
        PrimaryDocsData,
        WaitPctOpData,
        RecycleData
    }

    public delegate void DoBlink(bool stt);

    /// <summary>
    /// SignBuf starts at 1, so SignDir is 2 and SignStamp 3; 0, the default of an unset field,
    /// names no member.
    /// </summary>
    public enum GraphStampKind
    {
        SignBuf = 1,
        SignDir,
        SignStamp
    }

    /// <summary>
    /// GetSprValues maps int keys to names; GetItems builds navigation items from a list of
    /// filters.
    /// </summary>
    public interface IDFStatusesProvider
    {
        Dictionary<int, string> GetSprValues();
        MergedStatuesNavItem[] GetItems(List<ZvitInterface.RTFDoc.PDRstFilter> filter);
    }

    public interface IRTFGalsaRix
    {
        UserControl Create();
        void SetParams(GalsaRixHandlerParams prms);
        void RefreshView();
        void add_Execute(ToolBase t);
        void addnakl_Execute(ToolBase t);
        void adddodnakl_Execute(ToolBase t);
        void adddodonnakl_Execute(ToolBase t);
        void edit_Execute(ToolBase t);
        void del_Execute(ToolBase t);
        void copy_Execute(ToolBase t);
        void send_Execute(ToolBase t);
        void sendDPA_Execute(ToolBase t);
        void exportERP_Execute(ToolBase t);
        void exportSAP_Execute(ToolBase t);
        void ExportGridToExcel(ToolBase t);
        void check_Nakl_Execute(ToolBase t);
        void print_Execute(ToolBase t);
        void print_doc_Execute(ToolBase t);
        void refresh_sysfld_Execute(ToolBase t);
        /// <summary>
        /// Many ImportKind names alias the same value, so a switch on it cannot list an alias and
        /// its target as separate case labels.
        /// </summary>
        void Import(EvreTix.Doc.ImportKind kind);
        void export_Execute(ToolBase tool);
        void save_crypt_doc_Execute(ToolBase tool);
        void find_Execute(ToolBase tool);
        void exportKVT1RTF_Execute(ToolBase tool);
        void find_next_Execute(ToolBase tool);
        void filter_on_Execute(ToolBase tool);
        void filter_off_Execute(ToolBase tool);
        void check_NDS_Execute(ToolBase tool);
        void select_all_Execute(ToolBase tool);
        void deselect_Execute(ToolBase tool);
        PDNavFltrItem CurStateFilter { get; }
        ZvitInterface.RTFDoc.RTFDocPart CurPartFilter { get; }
        bool FilterEnabled { get; }
        byte[] FilterConfig { get; }
        short DocTypeCodeFilter { get; }
        ZvitInterface.ZDocumentImplData CurDocData { get; }
        ZvitData.RTFDocDS.RDRSTRow CurRow { get; }
        bool JournalAutoProc { get; }
        List<int> GlobalDocTypeToReturnList { get; }
        List<ZvitData.RTFDocDS.RDRSTRow> ActualSelectedRstRows { get; }
        void restore_from_trash_Execute(ToolBase tool);
        void ExportKVTInDbf_Execute(ToolBase tool);
        /// <summary>
        /// Sets the doc-type filter list, selection handler, auto-proc flag and action text in one
        /// call.
        /// </summary>
        void SetSelectParam(List<int> docTypeListFilter, EventHandler selEvent, bool isAutoProc, string actionText);
        void ShowGridController_Execute(ToolBase tool);
        void send_to_1C_Execute(ToolBase tool);
        void groupby_action_Execute(ToolBase tool);
        void check_doc_Execute(ToolBase tool);
        bool CurrentFilterBtn { get; }
        void sendAgain_Execute(ToolBase tool);
    }

    /// <summary>
    /// PQSnd is 1, PQStt 2 and PQSndAgain 3; a default of 0 names none of them.
    /// </summary>
    public enum PrintDocQueryAction
    {
        PQSnd = 1,
        PQStt,
        PQSndAgain
    }

    /// <summary>
    /// SendGov is 1, SendPartner 2 and SendAgain 3; 0 names no member.
    /// </summary>
    public enum RDSendOption
    {
        SendGov = 1,
        SendPartner,
        SendAgain
    }

    /// <summary>
    /// None is 0, so an unset field reads as None.
    /// </summary>
    internal enum SelectedDeptBehavior
    {
        None,
        Pass,
        UseEmpty
    }
}
