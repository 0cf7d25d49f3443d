// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterEvaluationTrigger
    {
        OnCellValueChange,
        OnEditComplete,
        OnEnterKeyOrLeaveCell,
        OnLeaveCell,
    }
}
