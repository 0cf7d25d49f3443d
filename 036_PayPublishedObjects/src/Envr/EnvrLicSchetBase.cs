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
        /// budget, rank, title, qualification, intensity and profession). The staff category is book 415 (ZRPHBSPSOST,
        /// which the editor's defaults read) and the department book 416 (HBDEPART, as the bank export reads the firm's
        /// departments); the others numbered after ZV_KOD's (9016-9017), in the order the files first name them; no number
        /// is stored.
        /// </summary>
        public enum HB
        {
            SPSOST = 415,
            DEPART = 416,
            BUDGET = 9020,
            RANK,
            TITLE,
            QUAL,
            INTENSE,
            PROF
        }
    }
}
