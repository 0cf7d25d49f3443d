namespace PayGUI.PayLicSchet
{
    /// <summary>
    /// The kinds of change of the account's main data (ChangeLS: 1 insert, 2 update, 3 delete): a new post updates it.
    /// </summary>
    public static class ChangeBoardNum
    {
        public const short Posts = 2;
    }
}
