using ZvitInterface;

namespace ZvitServerMonitorIntf
{
    /// <summary>
    /// The monitor's user settings on the server: the proxy through which the server goes out.
    /// </summary>
    public interface IUser
    {
        UserProxyDesc GetUserProxy(long userID);

        void SetUserProxy(long userID, UserProxyDesc proxyDescr);

        /// <summary>
        /// Tries the proxy: proxyUseVar 0 goes out directly, 1 through the system's proxy, 2 through
        /// addr with the login given. False with errDesc when it cannot be reached.
        /// </summary>
        bool CheckProxyConnection(int proxyUseVar, string addr, string login, string pwd, string domain, bool splitLoginDomainPair, out string errDesc);
    }
}
