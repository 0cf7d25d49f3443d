/*
 * Holds a controlled item together with the context taken from it, so both can be reached from one
 * object.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using ZvitInterface;
using ZvitShared;
using ZvitClientInterface;
using EvreTix;
using ZvitData;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Resources;
using MELVILIA.Common;
using Infragistics.Win.UltraWinStatusBar;
using System.Runtime.CompilerServices;


namespace APMonitor
{
    internal class TabInfo
    {
        public CtxBase Ctx;
        public ControlledItem CtrlItem;
        /// <summary>
        /// Reads the context once, so a later reassignment of ctrlItem.Ctx is not seen here, and a
        /// null ctrlItem throws before either field is set.
        /// </summary>
        public TabInfo(ControlledItem ctrlItem)
        {
            this.Ctx = ctrlItem.Ctx;
            this.CtrlItem = ctrlItem;
        }
    }
}
