/*
 * Holds constant data for the VoChoice form: a static table pairing control names with resource
 * names, and the ChoiceItem enum.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using PayPublishedObjects;
using ZvitClientInterface;

namespace PayGUI.PayCalcPaper
{
    public partial class VoChoice : FormZBase
    {
        /// <summary>
        /// Static, so every form instance shares one table; keys are control names and values are
        /// resource names, and tsbDeducate and btnWizard map to the same value.
        /// </summary>
        private static Dictionary<string, string> _customRes =
            new Dictionary<string, string>()
                                       {
                                           {"tsbtnCopy", "copy"},
                                           {"bntFind", "find"},
                                           {"usbFilter", "open"},
                                           {"tsbDeducate", "zrp_vocalcreturn"},
                                           {"btnWizard", "zrp_vocalcreturn"},
                                           {"btnCalcExplan", "zrp_viewexplan"},
                                       };

        public enum ChoiceItem : int
        {
            ONLY_CHARGE = 1,
            ONLY_DEDUCATE = 2,
            /// <summary>
            /// Its value 3 equals ONLY_CHARGE | ONLY_DEDUCATE (1 | 2).
            /// </summary>
            ALL = 3
        };
    }
}
