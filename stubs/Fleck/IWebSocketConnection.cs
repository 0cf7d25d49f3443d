// A stand-in for the Fleck web-socket server library (not served by a package registry): only the members the suite calls.
using System;

namespace Fleck
{
    public interface IWebSocketConnection
    {
        Action OnOpen { get; set; }

        Action OnClose { get; set; }

        Action<string> OnMessage { get; set; }

        Action<byte[]> OnBinary { get; set; }

        Action<byte[]> OnPing { get; set; }

        Action<byte[]> OnPong { get; set; }

        Action<Exception> OnError { get; set; }

        IWebSocketConnectionInfo ConnectionInfo { get; }

        void Send(string message);

        void Send(byte[] message);

        void SendPing(byte[] message);

        void SendPong(byte[] message);

        void Close();
    }
}
