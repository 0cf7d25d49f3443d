// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
namespace CoreRemoting.Serialization
{
    /// <summary>
    /// Turns the messages of a remoting connection into bytes and back.
    /// </summary>
    public interface ISerializerAdapter
    {
        byte[] Serialize<T>(T graph);

        T Deserialize<T>(byte[] rawData);
    }
}
