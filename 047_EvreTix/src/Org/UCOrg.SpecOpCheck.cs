/*
 * Pairs button names with fixed strings and wraps one SpecOpHelper.CanUseSpecOp call whose result
 * lands in a field, with a shared static flag set when that call throws.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitShared;
using ZvitShared.Helpers;

namespace EvreTix.Org
{
    public partial class UCOrg : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl6
    {
        /// <summary>
        /// Static and read-only in practice, so every UCOrg instance shares this one map keyed by
        /// button control name.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            { "btnDelete", "delete_item" },
            { "btnAdd", "add_item" },
            { "btnEdit", "edit_item" },
            { "btnFilterOn", "filter_on" },
            { "btnFilterOff", "filter_off" }
        };

        private sealed class SpecOpAvailabilityCheck
        {
            public SpecOpUse so;

            internal void Run()
            {
                try
                {
                    SDOConnectErrKind _connectErrKind;
                    string _connectError;
                    // The error kind and message returned through the out parameters are
                    // discarded; only the returned value is kept.
                    so = ZvitShared.Helpers.SpecOpHelper.CanUseSpecOp(ZvitClientInterface.Client.Globals.Ctx, out _connectErrKind, out _connectError);
                }
                catch
                {
                    // On any exception so keeps its previous value, and the failure is recorded on
                    // the class-wide flag instead.
                    UCOrg._CannotUseSpecOp = true;
                }
            }
        }
    }
}
