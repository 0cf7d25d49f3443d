// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
namespace CoreRemoting.Serialization.Binary
{
    /// <summary>
    /// Settings of the binary serializer; none are needed so far.
    /// </summary>
    public class BinarySerializerConfig
    {
    }
}
