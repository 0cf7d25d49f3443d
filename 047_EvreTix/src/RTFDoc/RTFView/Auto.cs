namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The user's choice of the documents' auto-calculation as the view saves it per template ("0" off; the view reads
    /// any other or no value as on).
    /// </summary>
    public enum Auto
    {
        Off = 0,
        On = 1
    }
}
