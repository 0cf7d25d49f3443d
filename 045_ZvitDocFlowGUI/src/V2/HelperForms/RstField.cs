/*
 * Declares a field enum with only Period, a period-type flags enum with one bit per mode, and an
 * execute callback taking a user-caused flag.
 */
using System;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public enum RstField
    {
        Period
    }

    [Flags]
    public enum RstPerType
    {
        None = 0,
        Period = 1,
        DateRange = 2,
        CrtDateRange = 4,
        WithoutDate = 8

    }
    public delegate void ExecuteHandler(bool causedByUser);
}
