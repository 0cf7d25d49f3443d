namespace PayInterface.Envr
{
    /// <summary>
    /// The reference books the personal account window reads by number through HandBookEdit.GetRecord: the single
    /// contribution's categories (HandECHEV). Numbered after PayPublishedObjects' EnvrLicSchetBase.HB (9018-9025); no
    /// number is stored.
    /// </summary>
    public enum REFERENCE
    {
        HandECHEV = 9026
    }
}
