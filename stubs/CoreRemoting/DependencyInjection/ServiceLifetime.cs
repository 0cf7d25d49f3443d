// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
namespace CoreRemoting.DependencyInjection
{
    /// <summary>
    /// SingleCall makes an object for each call; Singleton shares one.
    /// </summary>
    public enum ServiceLifetime
    {
        Singleton,
        SingleCall
    }
}
