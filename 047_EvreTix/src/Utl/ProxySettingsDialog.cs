/*
 * Shows the proxy settings form and acts only when the user confirms with OK. It then copies the
 * edited proxy description into the first row of the user table and into the Globals proxy fields.
 * After that it saves the row and the proxy through ObjHelper.GetUser and asks the block resource
 * service to reconfigure its proxy.
 */
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using EvreTix.Org.Wizard;


namespace EvreTix.Utl {
    public static class ProxySettingsDialog {
        /// <summary>
        /// pxy is passed by ref, so the form's edits reach the caller even when ut is null. In that
        /// case the method returns before anything is saved or applied.
        /// </summary>
        public static void Call(UsersDS.UserDataTable ut, ref UserProxyDesc pxy) {
            if (FormProxySettings.ShowForm(ref pxy) == DialogResult.OK) {
                if (ut == null)
                {
                    return;
                }
                ut[0].PX = (short)pxy.UseProxyVar;
                // A null or empty login, password or URL is stored as a database null rather than
                // an empty string.
                if (string.IsNullOrEmpty(@pxy.Login)) {
                    ut[0].SetPXLOGINNull();
                } else {
                    ut[0].PXLOGIN = @pxy.Login;
                }

                if (string.IsNullOrEmpty(@pxy.Pass)) {
                    ut[0].SetPXPWDNull();
                } else {
                    ut[0].PXPWD = @pxy.Pass;
                }

                if (string.IsNullOrEmpty(@pxy.Url)) {
                    ut[0].SetPXURLNull();
                } else {
                    ut[0].PXURL = @pxy.Url;
                }

                // Unlike the fields above, only an exactly empty Domain is turned into a database
                // null.
                if (pxy.Domain == string.Empty) {
                    ut[0].SetPXDOMAINNull();
                } else {
                    ut[0].PXDOMAIN = pxy.Domain;
                }

                // The split flag is stored as a short, 1 for true and 0 for false.
                ut[0].SPLITLOGIN = (short)(pxy.SplitLoginDomainPair ? 1 : 0);

                Globals.ProxyLogin = pxy.Login;
                Globals.ProxyPwd = pxy.Pass;
                // An empty URL becomes null in Globals, while the login, password and domain are
                // copied as they are.
                Globals.ProxyUrl = (pxy.Url == string.Empty) ? null : pxy.Url;
                Globals.IsSplitLogin = pxy.SplitLoginDomainPair;
                Globals.ProxyDomain = pxy.Domain;
                Globals.UseProxy = (ProxyUsageVariant)pxy.UseProxyVar;

                ObjHelper.GetUser.UpdateUser(ut);
                ObjHelper.GetUser.SetUserProxy(Globals.UserID, pxy);

                // Переконфигурируем заодно соединение к сервису приема-передачи
                IBlockResource bl = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IBlockResource)) as IBlockResource;
                // If the provider returns no IBlockResource, the proxy reconfiguration is skipped
                // and the saved settings remain in place.
                if (bl != null)
                {
                    bl.ReconfigureProxy(Globals.UserID);
                }
            }
        }
    }
}
