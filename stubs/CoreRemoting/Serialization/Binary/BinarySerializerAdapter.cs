// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CoreRemoting.Serialization.Binary
{
    /// <summary>
    /// Serializes messages with the .NET binary formatter.
    /// </summary>
    public class BinarySerializerAdapter : ISerializerAdapter
    {
        public BinarySerializerAdapter(BinarySerializerConfig config)
        {
            Config = config ?? new BinarySerializerConfig();
        }

        public BinarySerializerConfig Config { get; }

        public byte[] Serialize<T>(T graph)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, graph);
                return stream.ToArray();
            }
        }

        public T Deserialize<T>(byte[] rawData)
        {
            using (var stream = new MemoryStream(rawData))
                return (T) new BinaryFormatter().Deserialize(stream);
        }
    }
}
