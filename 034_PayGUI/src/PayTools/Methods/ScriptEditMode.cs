/*
 * Declares three script edit modes with explicit values 0 to 2, so FileMode is the default.
 */
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;

using dditools=MELVILIA.Common;
using MELVILIA.Config;
using PayInterface;

namespace PayGUI.PayTools.Methods
{
    public enum ScriptEditMode
    {
        FileMode = 0,
        BASMode = 1,
        UBSMode = 2
    }
}
