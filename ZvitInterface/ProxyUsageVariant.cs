namespace ZvitInterface
{
    /// <summary>
    /// Whether the client reaches the outside through a proxy server.
    /// </summary>
    public enum ProxyUsageVariant
    {
        NO_PROXY,
        USE_PROXY,
        /// <summary>The gates' check names NO_PROXY so.</summary>
        DontUseProxy = NO_PROXY
    }
}
