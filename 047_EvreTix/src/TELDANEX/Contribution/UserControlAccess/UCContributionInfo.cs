/*
 * Shows access check boxes in a group box; the handler wired in the constructor sets every check
 * editor inside it to one checked state.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using EvreTix.Adm.UserAcc.Library.Interfaces;

namespace EvreTix.TELDANEX.Contribution.UserControlAccess
{
    public partial class UCContributionInfo : CommonClass
    {
        public UCContributionInfo()
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent, since the handler reads ctrlTitle.
            MethodSetChBsCall += UCContributionInfo_MethodSetCBsCall;
        }

        public override string TitleText { get => ctrlTitle.Text; set => ctrlTitle.Text = value; }

        private void UCContributionInfo_MethodSetCBsCall(bool check)
        {
            // Only direct children of the group box are visited.
            foreach (var control in ctrlTitle.Controls)
            {
                if (control is UltraCheckEditor chk)
                {
                    chk.Checked = check;
                }
            }
        }
    }
}
