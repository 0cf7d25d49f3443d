// A stand-in for the Fleck web-socket server library (not served by a package registry): only the members the suite calls.
namespace Fleck
{
    public interface ISocket
    {
        /// <summary>
        /// True while the socket is open: listening, for the server's socket.
        /// </summary>
        bool Connected { get; }
    }
}
