/*
 * Declares a document navigation view contract: it exposes the card code and document data,
 * reports visibility, read-only, modified and new state, and saves, deletes, runs actions, filters
 * and selects events. ExecAction lists fourteen actions, numbered from 0.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    public enum ExecAction
    {
        PrintDoc,
        CalcDoc,
        RefreshSysFields,
        AddRec,
        EditRec,
        DeleteRec,
        CrtPrimaryDoc,
        SetOpExecuted,
        LoadRtf,
        RefreshOpEvents,
        EnableAutoCalc,
        ExportPDF,
        AddAppendix,
        PrintProtocol
    }

    public interface IRTFDocNavVisualControl
    {
        long CardCode { get; }
        bool ExistDocReport { get; }
        ZvitInterface.ZDocumentImplData DocImplData { get; }
        string NameDocument { get; }
        void Visible(bool b);
        bool IsVisible();
        void Save();
        string SaveMsg { get; }
        void Delete();
        void UpdateMenu();
        /// <summary>
        /// Declares Dispose without deriving from IDisposable, so a using statement does not accept
        /// this interface's type.
        /// </summary>
        void Dispose();
        void SetCurrentEvent(ZvitInterface.LogEnum logEnum);
        bool IsReadOnly();
        void SetReadOnly(bool val);
        bool IsModified();
        bool IsNotationModified();
        bool IsLinksModified();
        bool IsRdCardModified();
        bool IsNew();
        /// <summary>
        /// The out flag tells the caller apart whether a signing record was added;
        /// isFirstSignatureToCounterpart is false when omitted.
        /// </summary>
        ZvitData.RepDS.DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false);
        /// <summary>
        /// toolBase defaults to null, so callers may pass just the action.
        /// </summary>
        bool ExecuteAction(ExecAction execAction, ToolBase toolBase = null);
        void SetFilter(string navFilter);
        void SelectEvent(ZvitInterface.RTFDoc.EventType eventType, long eventCode);
        void SetFocus();
        void SetRefreshDelegate(Action callBack);
        void SetContextMenuDelegate(Action callBack);
        bool ErrorListModified { get; set; }
        bool ModernView { get; set; }
        void BeforeClose();
        bool NonVisual { get; set; }
        void AppendixChanged(IList<ZvitInterface.RtfAppendixe> appendixItems);
    }
}
