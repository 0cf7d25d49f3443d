/*
 * Pairs each of ValidateTag's mutually exclusive parameter codes with a caption and a flag that it
 * reads as switched on.
 */
using System.Windows.Forms;
using PayInterface;

using EvreTix;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using MELVILIA.Common;
using MELVILIA.Config;

namespace PayGUI.PayTools.Vos
{
    public partial class Vos : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Pairs a display name with a flag.
        /// </summary>
        struct NameAndBool
        {
            /// <summary>
            /// Starts false in ValidateTag. True marks the parameter as on.
            /// </summary>
            public bool Flag;
            /// <summary>
            /// Quoted caption that ValidateTag joins into its warning text.
            /// </summary>
            public string Name;
        }


    }
}
