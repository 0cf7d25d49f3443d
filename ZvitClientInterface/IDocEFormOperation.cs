using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;

namespace ZvitClientInterface
{
    /// <summary>
    /// The electronic form of a document (its input screen beside the printed view) as the document
    /// editor drives it.
    /// </summary>
    public interface IDocEFormOperation
    {
        bool FormVisible { get; set; }
        bool ReadOnly { get; set; }
        bool AutoCalcDocument { get; set; }

        /// <summary>The number of pages of the printed view.</summary>
        int SetPageCount { set; }

        UserControl GetUserControl();
        void SetControls(Action<Control.ControlCollection> setControls);
        void SetFocus();

        /// <summary>Runs the default action of a menu tool for the form; false when it has none.</summary>
        bool DefaultMenuProc(ToolBase tool);
        void UpdateMenu();
        void RefreshEFormMenu();

        void CalcDocument();
        void CheckDocument();
        void ClearDocument();
        void ChangeDataDoc();
        void RefreshDocument();
        void RefreshSysFields(DataSet ds);
        void PostDocumentData();
        bool SaveDoc();
        DialogResult? CloseQuery();
        bool DocFlagsChanged(ref DocFlags docFlags);
        void ErrorListSelectedIndexChanged(string field_name, int? line);

        void AddTableRow();
        void CopyTableRows();
        void DeleteTableRow();
        void SortTableRows();
        void SaveSortTable();
        void OpenCellDictionary();
        void Find();
        void FilterOn();
        void FilterOff();

        /// <summary>Calls the delegate when the operations the form allows change.</summary>
        void SetCallBackChanged(Delegate operation_enabled_delegate);
        void RemoveCallBackChanged(Delegate operation_enabled_delegate);
        void ReleaseAllEvent();
    }
}
