namespace MELVILIA.Sink.Client
{
    /// <summary>
    /// The client's dialog shown when the connection to the server is lost: whether it has
    /// already reported the loss, and whether the user chose to end the session there.
    /// </summary>
    public interface IDialogRetry
    {
        bool ConnectionLostCalled { get; }

        bool Terminate { get; }
    }
}
