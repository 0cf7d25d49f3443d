// A stand-in for the Fleck web-socket server library (not served by a package registry): only the members the suite calls.
using System.Collections.Generic;

namespace Fleck
{
    public interface IWebSocketConnectionInfo
    {
        /// <summary>
        /// The cookies the client sent with its opening request.
        /// </summary>
        IDictionary<string, string> Cookies { get; }

        string Path { get; }
    }
}
