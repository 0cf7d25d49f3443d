using System;

namespace ZvitInterface
{
	public interface IDocEFormOperation
	{
		void AddTableRow();
		bool AutoCalcDocument { get; set; }
		void CalcDocument();
		void ChangeDataDoc();
		void CheckDocument();
		void ClearDocument();
		void CopyTableRows();
		bool DefaultMenuProc(object tool);
		void DeleteTableRow();
		bool DocFlagsChanged(ref ZvitInterface.DocFlags flags);
		void ErrorListSelectedIndexChanged(object filedName, object line);
		void FilterOff();
		void FilterOn();
		void Find();
		bool FormVisible { get; set; }
		void OpenCellDictionary();
		void PostDocumentData();
		bool ReadOnly { get; set; }
		void RefreshDocument();
		void RefreshEFormMenu();
		void RefreshSysFields(System.Data.DataSet data);
		void ReleaseAllEvent();
		void RemoveCallBackChanged(System.Delegate operation_enabled_delegate);
		bool SaveDoc();
		void SaveSortTable();
		void SetCallBackChanged(System.Delegate operation_enabled_delegate);
		void SetControls(object setControls);
		void SetFocus();
		int SetPageCount { get; set; }
		void SortTableRows();
		void UpdateMenu();
	}
}
