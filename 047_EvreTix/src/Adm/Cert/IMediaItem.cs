namespace EvreTix.Adm.Cert
{
    /// <summary>An item written to a disc (IMAPI2Wrapper.WriteDisc): its name on the disc and its bytes.</summary>
    public interface IMediaItem
    {
        string Name { get; }
        byte[] Content { get; }
    }
}
