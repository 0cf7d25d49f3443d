// Stand-in for the Infragistics control suite (Infragistics.Win.SpecialKeys): only the members the project calls.
namespace Infragistics.Win
{
    [System.Flags]
    public enum SpecialKeys
    {
        None = 0,
        Alt = 1,
        Ctrl = 2,
        Shift = 4,
        AltCtrl = 8,
        AltShift = 16,
        CtrlShift = 32,
        All = 64,
        Control = 128,
    }
}
