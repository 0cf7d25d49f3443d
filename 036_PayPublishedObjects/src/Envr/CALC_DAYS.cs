namespace PayPublishedObjects.Envr
{
    /// <summary>
    /// Typ kalendarsk dn
    /// </summary>
    public enum CALC_DAYS
    {
        /// <summary>
        /// Values are set explicitly, so reordering members keeps each number's meaning.
        /// </summary>
        CALENDAR = 0, //Kalendsk dny
        WRKPLAN = 1,
        CALENDARNOHOLIDAYS = 2, //Kalendsk dny bez praznik
        WRKNORM = 3,
        CALENDARNOVO = 4,
        WRKNOVO = 5
    };
}
