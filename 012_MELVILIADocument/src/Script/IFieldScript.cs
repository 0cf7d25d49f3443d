/*
 * Defines a per-field script contract: a field, placed by name, table and row number, runs its
 * script for one FieldOperation and exposes its value and calculated state.
 */
namespace MELVILIA.Document.Script
{
  internal enum FieldOperation
  {
    checkField,
    calcField,
    setDefField,
    calcShowOper,
    editField
  }

  internal interface IFieldScript
  {
    string Name { get; set; }

    string TableName { get; set; }

    int RowNum { get; set; }

    bool Calculated { get; }

    void RunScript(FieldOperation fieldOperation);

    void ResetCalcState();

    object GetValue();

    void SetValue(object value);
  }
}
