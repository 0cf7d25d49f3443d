namespace PayGUI.PayLicSchet
{
    /// <summary>
    /// The sections of the personal account's card, by their keys in MenuList (0 general data ... 12 leaves).
    /// </summary>
    public enum MenuIndex
    {
        Ls = 0,
        LSPerson = 1,
        Seniority = 2,
        PayPaper = 3,
        Charging = 4,
        Deducat = 5,
        VacAndPayDeducat = 6,
        Pilgi = 7,
        Indexing = 8,
        PassportData = 9,
        Address = 10,
        Photo = 11,
        Leaves = 12
    }
}
