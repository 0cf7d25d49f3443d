namespace ZvitShared.Helpers
{
    /// <summary>
    /// What changed, so that the open views refresh only what it touches.
    /// </summary>
    public enum RefreshEventKind
    {
        Common,
        FullUpdate,
        DataChange,
        ByFirmChange,
        Document,
        DocumentOpen,
        DocCreated,
        DocUpdated,
        DocUpdatedListed,
        DocDeleted,
        DocDeletedListed,
        DocsAccepted,
        DocJournal,
        DocSystemExpected,
        CreatedDocPackage,
        CloseDetailDocView,
        CheckSubmitResponse,
        Dicretory,
        FunctionalSettingChanged,
        ReceiveMail,
        ReferenceUpdatedCost,
        RST,
        SearchAgain,
        SentOut,
        StatusItem
    }
}
