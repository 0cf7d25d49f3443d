namespace PayPublishedObjects.Envr
{
    /// <summary>
    /// The personal accounts' environment's common part; only what the personal account window names is written: the
    /// reference books of an account's fields.
    /// </summary>
    public class EnvrLicSchetBase
    {
        /// <summary>
        /// The reference books an account's fields are chosen from through IRefBook (the staff category, department,
        /// budget, rank, title, qualification, intensity and profession). Numbered after ZV_KOD's (9016-9017), in the
        /// order the files first name them; no number is stored.
        /// </summary>
        public enum HB
        {
            SPSOST = 9018,
            DEPART,
            BUDGET,
            RANK,
            TITLE,
            QUAL,
            INTENSE,
            PROF
        }
    }
}
