using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;

namespace ZvitClientInterface
{
    /// <summary>
    /// The base of the electronic forms that work their tables themselves: each form gives the
    /// operations of <see cref="IDocEFormOperation"/>; the steps that only some forms have do
    /// nothing here, and a form overrides the ones it has.
    /// </summary>
    public abstract class DocEFormOperationEx : UserControl, IDocEFormOperation
    {
        public abstract bool FormVisible { get; set; }
        public abstract bool ReadOnly { get; set; }
        public abstract bool AutoCalcDocument { get; set; }
        public abstract int SetPageCount { set; }

        public abstract UserControl GetUserControl();

        /// <summary>Hands the form's controls to the caller, which places them in the editor.</summary>
        public virtual void SetControls(Action<Control.ControlCollection> setControls)
        {
            setControls(Controls);
        }

        public abstract void SetFocus();
        public abstract bool DefaultMenuProc(ToolBase tool);
        public abstract void UpdateMenu();
        public abstract void RefreshEFormMenu();
        public abstract void ActivateEFormMenu();
        public abstract void DeactivateEFormMenu();

        public abstract void CalcDocument();
        public abstract void CheckDocument();
        public abstract void ClearDocument();
        public abstract void ChangeDataDoc();
        public abstract void RefreshDocument();
        public abstract void RefreshSysFields(DataSet ds);
        public abstract void PostDocumentData();
        public abstract bool SaveDoc();
        public abstract bool ExportDocument();
        public abstract DialogResult? CloseQuery();
        public abstract bool DocFlagsChanged(ref DocFlags docFlags);
        public abstract void ErrorListSelectedIndexChanged(string field_name, int? line);

        public abstract void AddTableRow();
        public abstract void CopyTableRows();
        public abstract void DeleteTableRow();
        public abstract void EditTableRow();
        public abstract bool CanEditTableRow();
        public abstract void OpenCellDictionary();
        public abstract void Find();
        public abstract void FilterOn();
        public abstract void FilterOff();

        public virtual void SortTableRows()
        {
        }

        public virtual void SaveSortTable()
        {
        }

        public abstract void SetCallBackChanged(Delegate operation_enabled_delegate);
        public abstract void RemoveCallBackChanged(Delegate operation_enabled_delegate);
        public abstract void ReleaseAllEvent();

        /// <summary>Called after the system fields of the document were refreshed.</summary>
        public abstract void AfterRefreshSysFields();

        /// <summary>Called after the document was calculated.</summary>
        public virtual void AfterCalcDocument()
        {
        }

        /// <summary>Fills the form's rows from the reference book of persons.</summary>
        public virtual void AutoFillFromPersons()
        {
        }

        /// <summary>Calculates the personal income tax of the form's rows.</summary>
        public virtual void CalculatePDFO()
        {
        }

        /// <summary>Takes the data of the first appendix into this form.</summary>
        public virtual void ExportDataFromDod1()
        {
        }

        /// <summary>True when the form created the new document itself.</summary>
        public virtual bool AddDoc()
        {
            return false;
        }

        /// <summary>False when the load from 1C must not go on.</summary>
        public virtual bool BeforeLoad1C()
        {
            return true;
        }
    }
}
