namespace PayInterface.Envr
{
    /// <summary>
    /// A category of insured persons in the hot reference books (Handbooks.GetCatZO) as the personal account window names
    /// the one it puts back when a disability is removed (CATZSDO) and the disabled persons' one (INVALIDS); the next free
    /// numbers, none stored.
    /// </summary>
    public enum PayCatZO
    {
        CATZSDO,
        INVALIDS
    }
}
