using System.Windows.Forms;

using FastReport;

using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;

using PayInterface;

using dditools = MELVILIA.Common;
using iniclass = MELVILIA.Common;
using CfgClass = MELVILIA.Config;

namespace PayGUI.PayTools.ReportSet
{
    /// <summary>
    /// REPSOURCE and REPEXEC start at 1, so zero is not a valid value; FILE is 2, DESIGN is 2 and
    /// EXPORT_PDF is 3.
    /// </summary>
    public enum REPSOURCE { DB = 1, FILE }
    public enum REPEXEC { SHOW = 1, DESIGN, EXPORT_PDF }

    /// <summary>
    /// The values skip 1, and ALL is set apart at 100.
    /// </summary>
    public enum RepSubSystem { BUHZVIT = 0, DOC = 2, LIC = 3, ALL = 100,
        /// <summary>The reports of the accounting of wages (PayReports names it beside ALL): the free number 1.</summary>
        ZKU = 1 };
}
