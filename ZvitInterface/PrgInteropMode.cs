namespace ZvitInterface
{
    /// <summary>
    /// How the client program runs: as its own executable or inside another program.
    /// </summary>
    public enum PrgInteropMode
    {
        EXE,
        Interop,
        Norton,
        CloudApp,
        OfficeDevExpressMode
    }
}
