/*
 * Declares three enums with implicit values from 0, so the first member of each, such as EDIT, is
 * its default.
 */
using System.Windows.Forms;


using MELVILIA.Document;
using MELVILIA.Common;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using dditools=MELVILIA.Common;
using iniclass = MELVILIA.Common;
using CfgClass = MELVILIA.Config;


namespace PayGUI.PayEnv
{
    public enum BOARD_FLD { SYMBOL, HOUR, VO };
    public enum DOC_STATUS { EDIT, VIEW };
    public enum SQLTXT { SQLGetPeriod };
}
