using System;

namespace EvreTix.RTFDoc.RTFView
{
    public enum ActivityType
    {
        Appointment,
        Note
    }

    /// <summary>
    /// Auto is 0, so HasFlag(Auto) is always true; flags combine, e.g. Subject | StartTime is 9.
    /// </summary>
    [Flags]
    public enum AppointmentTextDisplayStyle
    {
        Auto = 0,
        Subject = 1,
        Description = 2,
        Location = 4,
        StartTime = 8,
        EndTime = 16,
        DocName = 32,
        // the calendar's own text, left as the library draws it (INAppointmentView rewrites no element for it)
        Default = 64
    }

    /// <summary>
    /// Pct is 0 and the default.
    /// </summary>
    public enum ChooseLinkType
    {
        Pct,
        PrimaryDoc,
        File
    }

    public enum DemoExecAction
    {
        Print,
        Send,
        DemoDocPrint = Print
    }

    public enum DsgnPlanningMode
    {
        DsgnMode,
        DsgnReadOnlyMode
    }

    /// <summary>
    /// MainSection is 0 and the default.
    /// </summary>
    public enum ESection
    {
        MainSection,
        OtherSection,
        NONE
    }

    public enum PlanningMode
    {
        EditMode,
        ReadOnlyMode
    }

    /// <summary>
    /// Values are implicit, so PrintForm is 0; inserting a member renumbers those after it.
    /// </summary>
    public enum RTFDocNavEnum
    {
        PrintForm,
        EForm,
        OpPlanning,
        Correspondence,
        History,
        Organizer,
        // All: every view at once (RTFDocNav.ResetTreeContent enables every node); RTF: the RTF text's view,
        // which the view registers under PrintForm (its TxTextControlAdapter).
        All,
        RTF = PrintForm
    }

    public delegate void SelectedOperationChangedEventHandler(object sender, SelectedOperationEventArgs args);
}
