namespace PayGUI.PayLicSchet
{
    /// <summary>
    /// The personal account's sections a change marks (SetChange's menu position): the charges.
    /// </summary>
    public static class ChangeBoard
    {
        public const int Charge = (int)MenuIndex.Charging;
    }
}
