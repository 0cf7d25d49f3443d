namespace ZvitClientInterface.Printing
{
    /// <summary>
    /// Which pages of the range are printed.
    /// </summary>
    public enum PrintingPages
    {
        AllPages,
        Odd,
        Even
    }
}
