namespace MELVILIA.Security
{
    /// <summary>
    /// Checks the user of a remote call and makes that user the principal of the thread that runs it.
    /// </summary>
    public interface IUserProvider
    {
        /// <summary>
        /// False when the user cannot be set; a refused user may also raise a SecurityException.
        /// </summary>
        bool SetPrincipalToCurrnetThread(string userName, string password, string authenticationType, string ipAddress, string clientInfo);
    }
}
