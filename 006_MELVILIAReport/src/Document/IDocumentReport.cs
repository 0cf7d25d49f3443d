/*
 * Contract that report views use to read and change a document's data by table name, row index and
 * field name. Plain fields and table cells travel as strings, and FieldInfo describes them. Table
 * rows are added, copied and removed by row index. Four events report field and table changes and
 * let subscribers adjust the fore and back colours used when painting. Other members cover sums
 * and maxima over a column, dictionary types, sorting, null-formatted values and per-cell
 * editability.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MELVILIA.Report.Control;
using MELVILIA.Report.Info;

namespace MELVILIA.Report.Document
{
	/// <summary>
	/// Описывает доступ к бизнес-правилам документа.
	/// </summary>
	public interface IDocumentReport
	{
		event EventDocumentReportField		FieldChange;
		event EventDocumentReportTable		TableChange;
		event EventDocumentReportFieldPaint	ForeFieldPaint;
		event EventDocumentReportFieldPaint	BackFieldPaint;

		/// <summary>
		/// Returns three answers through out parameters in one call: the group field name, and two
		/// flags for group field and detail field.
		/// </summary>
		void GetGrpDetailFieldInfo(string fieldName, string tableName, out string grpFieldName, out bool isGrpField, out bool isDetailField);
		bool IsGrpDetailTable(string tableName, out string grpFieldName);

		string GetField(string fieldName, bool isSummary);
		int GetTableRowCount(string tableName);
		string GetTableField(string tableName, int row, string fieldName, bool isSummary);
		int GetMultiplyValue(string tableName, string fieldName, bool isSummary);
		int GetMultiplyValue(string fieldName, bool isSummary);
		void SetField(string fieldName, string value);
		/// <summary>
		/// Unlike SetField, which returns nothing, this returns a string to the caller.
		/// </summary>
		string SetTableField(string tableName, int row, string fieldName, string value);

		FieldInfo GetFieldInfo(string fieldName, bool isSummary);
		FieldInfo GetTableFieldInfo(string tableName, string fieldName, bool isSummary);

		void AddTableRow(string tableName, int row);
		void CopyTableRow(string tableName, int row);
		void RemoveTableRow(string tableName, int row);
		void CopyAllGrpFields(string table, int newRow);

		double GetSumValue(string tableName, string fieldName, int firstRowIndex, int lastRowIndex);
		/// <summary>
		/// Same row range as the overload above, with a CalcWhereConditionList passed in as well.
		/// </summary>
		double GetSumValue(string tableName, string fieldName, int firstRowIndex, int lastRowIndex, CalcWhereConditionList whereCond);

		List<ErorrInfo> ErrorInfoList { get; }

		string GetDicType(string fieldName);
		string GetDicType(string fieldName, string tableName);
		void CallBeforeSpr(ShowDictionaryEventArgs showDicArg, string tableName, string fieldName, int row);

		/// <summary>
		/// The bool result comes back together with the field name and SortType, which are returned
		/// through out parameters.
		/// </summary>
		bool GetSortInfo(string tableName, out string fieldName, out SortType sortType);
		void PerformSortOperation(string tableName, string fieldName);

		string GetNullFormattedValue(string tableName, string fieldName);
		void SetNullFormattedValue(string tableName, string fieldName, string value);
		void SetNullFormattedValue(string fieldName, string value);

		bool SkipValue(string tableName, string fieldName);
		bool SkipValue(string fieldName);

		/// <summary>
		/// Returns FieldInfo and hands back the value, the null-formatted value and the multiply
		/// value through out parameters, so one call gives what would otherwise take several.
		/// </summary>
		FieldInfo GetTableFieldAllInfo(string table, int row, string name, bool isSummary, out string value, out string nullFormatValue, out int multiplyValue);
		bool IsRowEmpty(string tableName, int row, List<string> fieldForCheck);

		bool FieldExists(string fieldName);
		bool FieldExists(string tableName, string fieldName);

		void AddDocPropertyInfo(string tableName, string fieldName, Type propType, short maxLength);
		void AddDocPropertyInfo(string fieldName, Type propType, short maxLength);
		void AddDocCheckBoxPropertyInfo(string tableName, string fieldName, Type propType);

		bool HasAnyOccurrenceInDocument(string[] findList, out string findedItem);
		double GetMaxTableValue(string tableName, string fieldName);
		void FillRowGrpField(string tableName, int detailRowIndex);
		void SetTableFieldForGrp(string table, long grpFieldVal, string fieldName, string value);

		/// <summary>
		/// Color is passed by ref, so an implementation can replace the colour and the caller's
		/// variable keeps that change when it paints.
		/// </summary>
		void OnForeFieldPaint(string table, int row, string field, string value, ref Color color);
		void OnBackFieldPaint(string table, int row, string field, string value, ref Color color);

		object GetGlobalVar(string name);
		FieldInfo GetFieldInfoInGroup(int groupIdx, string dicFieldName);
		FieldInfo GetTableFieldInfoInGroup(string table, int groupIdx, string dicFieldName);
		bool GetTableFieldEditable(string tableName, int row, string fieldName);
	}
}
