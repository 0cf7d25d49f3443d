// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
namespace CoreRemoting
{
    public interface IRemotingServer
    {
        ServerConfig Config { get; }

        SessionRepository SessionRepository { get; }
    }
}
