/*
 * Declares the search kind: ftPERSON is fixed at 1 and ftVO follows as 2, leaving 0 unnamed.
 */
using System.Windows.Forms;

using PayData;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;
using MELVILIA.Common;
using CfgClass = MELVILIA.Config;
using iniclass = MELVILIA.Common;


namespace PayGUI.PayTools.Finder
{
    public enum TFindType {ftPERSON = 1, ftVO}
}
