/*
 * Permission panel that builds its check boxes, then subscribes a handler so that when the base
 * class raises MethodSetChBsCall, every check box in the group box gets the same checked state.
 */
using System.Windows.Forms;
using ZvitInterface.Adm;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;

namespace BrineLorDoc.AccOpenClose
{
    public partial class UCPermissionAccOpenClose : CommonClass
    {
        public UCPermissionAccOpenClose()
        {
            InitializeComponent();

            this.MethodSetChBsCall += new MethodSetCBsCall(UCPermissionAccOpenClose_MethodSetCBsCall);
        }

        void UCPermissionAccOpenClose_MethodSetCBsCall(bool check)
        {
            foreach (var item in this.ultraGroupBox1.Controls)
            {
                // Children that aren't check boxes are skipped, and only direct children of the
                // group box change.
                var uch = item as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                if (uch == null)
                    continue;
                uch.Checked = check;
            }
        }
    }
}
