namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>The stages of the registers' documents the linked documents' list is asked for.</summary>
    public static class GalsaRixStage
    {
        /// <summary>The documents in the recycle bin taken too (the flag of IRTFs.GetLinkedDocsRst).</summary>
        public const int DocInRecycleBin = 1;
    }
}
