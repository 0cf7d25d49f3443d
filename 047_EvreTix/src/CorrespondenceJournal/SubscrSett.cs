/*
 * Holds three subscription flags with value equality: two instances are equal when all three flags
 * match, and the hash gives each flag its own bit.
 */
namespace EvreTix.CorrespondenceJournal
{
    class SubscrSett
    {
        public bool IncludeErrors { get; set; }

        public bool IncludeSuccSent { get; set; }

        public bool IncludeDetailList { get; set; }

        public override bool Equals(object obj)
        {
            // A null or non-SubscrSett argument makes the cast yield null, so Equals returns
            // false.
            SubscrSett old = obj as SubscrSett;
            return old != null &&
                   old.IncludeSuccSent == IncludeSuccSent &&
                   old.IncludeErrors == IncludeErrors &&
                   old.IncludeDetailList == IncludeDetailList;
        }

        public override int GetHashCode()
        {
            // Errors plus detail list gives 1|4 = 5, so all eight flag combinations map to
            // distinct codes 0 to 7.
            return (IncludeErrors ? 1 : 0) | (IncludeSuccSent ? 2 : 0) | (IncludeDetailList ? 4 : 0);
        }
    }
}
