// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System;

namespace FastReport
{
    [Flags]
    public enum Restrictions
    {
        None = 0,
        DontModify = 1,
        DontEdit = 2,
        DontDelete = 4,
        DontMove = 8,
        DontResize = 16
    }
}
