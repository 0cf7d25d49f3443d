/*
 * Declares a recalculation mode numbered 0 to 2 and a document type numbered from 1, so a zero
 * TDocType matches no named member.
 */
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;

using PayInterface;
using ZvitClientInterface;

using PayPublishedObjects;
using ZvitData;
using EvreTix;

using MELVILIA.Document;
using MELVILIA.Common;

namespace PayGUI.PayCalcPaper
{
    /// <summary>
    /// Values are explicit, so stored integers 0, 1 and 2 cast to RcDed, RcFund and RcAll.
    /// </summary>
    public enum RecalcMode { RcDed = 0, RcFund = 1, RcAll = 2 }
    public enum TDocType { DOC = 1, PAY = 2 };
}
