namespace EvreTix.TELDANEX.MothlyPersonification
{
    /// <summary>
    /// The forms of the monthly personification's packet, tables 5 to 10, with the form codes MonthPersMain.EFormCode
    /// gives them; a packet loaded from outside holds one document of each.
    /// </summary>
    public enum EFormCodeMonthPers
    {
        SpCode = 5859,
        IndaniCode = 5860,
        IndaniOtherCode = 5861,
        BsvCode = 5862,
        IndaniSovbesCode = 5863,
        IndaniSoldierCode = 5864,
    }
}
