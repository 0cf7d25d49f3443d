/*
 * Frames transport headers and a body into one byte array and reverses it. The layout is an int32
 * pair count, each key and value as a length-prefixed string, an int32 body length, then the body
 * bytes. Pack and Unpack must keep this layout in step, because the client sink and the server
 * channel use them on opposite sides of the proxy call.
 */
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;

namespace MELVILIA.WcfChannel
{
    /// <summary>
    /// Packs transport headers and a message stream into the bytes that IWcfRemotingProxy.Call
    /// carries, and unpacks them on the other side.
    /// </summary>
    internal static class WcfTransportMessage
    {
        public static byte[] Pack(ITransportHeaders headers, Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter w = new BinaryWriter(ms);
                ArrayList pairs = new ArrayList();
                if (headers != null)
                {
                    foreach (DictionaryEntry e in headers)
                    {
                        if (e.Key != null && e.Value != null)
                            pairs.Add(e);
                    }
                }
                // The count is written after filtering out null keys and values, so it matches the
                // pairs that follow.
                w.Write(pairs.Count);
                foreach (DictionaryEntry e in pairs)
                {
                    w.Write(e.Key.ToString());
                    // Values travel as ToString text, so after Unpack every header value is a
                    // string.
                    w.Write(e.Value.ToString());
                }
                if (stream == null)
                {
                    // A null body is written as length 0, so Unpack returns an empty stream, not
                    // null.
                    w.Write(0);
                }
                else
                {
                    MemoryStream body = new MemoryStream();
                    stream.CopyTo(body);
                    w.Write((int)body.Length);
                    // GetBuffer can be longer than the data, so only Length bytes are written.
                    w.Write(body.GetBuffer(), 0, (int)body.Length);
                }
                w.Flush();
                return ms.ToArray();
            }
        }

        public static void Unpack(byte[] data, out ITransportHeaders headers, out Stream stream)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(data));
            headers = new TransportHeaders();
            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                string key = r.ReadString();
                headers[key] = r.ReadString();
            }
            int len = r.ReadInt32();
            stream = new MemoryStream(r.ReadBytes(len), false);
        }
    }
}
