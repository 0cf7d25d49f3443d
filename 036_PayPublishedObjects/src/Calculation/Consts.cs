namespace PayPublishedObjects.Calculation
{
    /// <summary>
    /// The payroll calculation's codes, each the number its name carries: a person's insured category (Strax, the
    /// category's number as the personal account stores it) and the contribution rate's code (Chevs) of the hot book,
    /// which share one numbering (VBApplication.getNumByType hands a category on as the rate's code).
    /// </summary>
    public static class Consts
    {
        /// <summary>Insured categories of a person.</summary>
        public static class Strax
        {
            public const int S02 = 2;
            public const int S27 = 27;
            public const int S28 = 28;
            public const int S30 = 30;
            public const int S32 = 32;
            public const int S36 = 36;
            public const int S37 = 37;
            public const int S38 = 38;
            public const int S39 = 39;
            public const int S41 = 41;
            public const int S43 = 43;
            public const int S44 = 44;
            public const int S45 = 45;
            public const int S66 = 66;
            public const int S201 = 201;
        }

        /// <summary>Codes of the contribution rates (ChevItem's number in the hot book).</summary>
        public static class Chevs
        {
            public const int KOD_26 = 26;
            public const int KOD_29 = 29;
            public const int KOD_36 = 36;
            public const int KOD_37 = 37;
            public const int KOD_38 = 38;
            public const int KOD_39 = 39;
            public const int KOD_41 = 41;
        }

        /// <summary>Who applies for a category of the personal account (IPayUnits.GetCatZo's code).</summary>
        public static class APPLICANT
        {
            public const int INT32_0 = 0;
        }
    }
}
