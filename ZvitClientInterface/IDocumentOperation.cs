using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;

namespace ZvitClientInterface
{
    /// <summary>
    /// The operations on the document open in an editor that the main window and other views call.
    /// </summary>
    public interface IDocumentOperation
    {
        bool ReadOnly { get; set; }

        /// <summary>Runs the default action of a menu tool for the document; false when it has none.</summary>
        bool DefaultMenuProc(ToolBase tool);

        void CalcDocument();
        void CheckDocument(bool view_error);
        void RefreshDocument();
        void RefreshSysFields(bool rebuild);
        void RebuildReport();
        void PostDocumentData();
        void SaveDocument(bool doCheck);
        void PrintDocument();

        /// <summary>Lets only the named fields be edited.</summary>
        void StartPartialEditMode(string field_name);
        void StartPartialEditMode(List<string> field_list);
        void StopPartialEditMode();
        void CheckForStartPartialEditMode();
    }
}
