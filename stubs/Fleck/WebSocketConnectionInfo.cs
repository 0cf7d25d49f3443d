// A stand-in for the Fleck web-socket server library (not served by a package registry): only the members the suite calls.
using System;
using System.Collections.Generic;

namespace Fleck
{
    internal class WebSocketConnectionInfo : IWebSocketConnectionInfo
    {
        public WebSocketConnectionInfo(string path, string cookieHeader)
        {
            Path = path;
            Cookies = new Dictionary<string, string>();
            foreach (var pair in (cookieHeader ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var eq = pair.IndexOf('=');
                if (eq > 0)
                    Cookies[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
            }
        }

        public IDictionary<string, string> Cookies { get; }

        public string Path { get; }
    }
}
