// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridAction): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraGridAction
    {
        CommitRow,
        ExitEditMode,
        ShowColumnChooser,
        ToggleCheckSelectedRows,
        EnterEditMode,
        EnterEditModeAndDropdown,
        UndoRow,
        UndoCell,
        DeleteRows,
        NextRow,
        PrevRow,
        BelowRow,
        AboveRow,
        BelowCell,
        AboveCell,
        FirstRowInBand,
        FirstRowInGrid,
        LastRowInBand,
        LastRowInGrid,
        ToggleRowSelection,
        NextCell,
        PrevCell,
        NextCellByTab,
        PrevCellByTab,
        ActivateCell,
        ToggleCellSel,
    }
}
