namespace EvreTix.Adm.Cert
{
    /// <summary>A file written to a disc from memory (the certificate request's secret key, CertReqDocEditParams).</summary>
    public class FileItem : IMediaItem
    {
        public FileItem(string name, byte[] content)
        {
            Name = name;
            Content = content;
        }

        public string Name { get; }

        public byte[] Content { get; }
    }
}
