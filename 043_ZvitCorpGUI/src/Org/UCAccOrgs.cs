/*
 * Builds the control's layout, then subscribes a handler that checks or unchecks every check
 * editor in its group box.
 */
namespace ZvitCorpGUI.Org
{
    public partial class UCAccOrgs : EvreTix.Adm.UserAcc.Library.Interfaces.CommonClass
    {
        public UCAccOrgs()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, since the handler walks the group box that it
            // creates.
            this.MethodSetChBsCall += new EvreTix.Adm.UserAcc.Library.Interfaces.MethodSetCBsCall(UCAccOrgs_MethodSetCBsCall);
        }
    }
}
