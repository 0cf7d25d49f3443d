namespace MELVILIA.Client
{
    /// <summary>
    /// The client's protocol (the log of an import or export run shown to the user) that a
    /// plug-in writes into: a run starts, adds lines with their result code, and ends.
    /// </summary>
    public interface IClientProto
    {
        void StartWriteProto(string text);

        void AddProtoString(string text, int impRes);

        void EndWriteProto(string text);
    }
}
