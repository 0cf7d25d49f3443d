namespace ConnectionSetup
{
    /// <summary>
    /// One net service name of an Oracle tnsnames.ora file, as LoadTNSNames reads it.
    /// </summary>
    public class TNSEntry
    {
        public string Name { get; set; }
        public string Protocol { get; set; }
        public string Host { get; set; }
        public string Port { get; set; }
        public string ServiceName { get; set; }
        public string SystemIdentifier { get; set; }
    }
}
