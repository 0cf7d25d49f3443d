namespace PayData.System
{
    /// <summary>
    /// The payroll's reference books the calculation reads through IRefBook (GetRecord, GetRecordByFilter): the chart of
    /// accounts, the firm's posting templates, the social privileges. Numbered after ZvitInterface.RefBookType's
    /// highest, in the order the files first name them; no number is stored. Kept out of the PayData assembly, whose own
    /// code names System.* inside namespace PayData.
    /// </summary>
    public enum ENVR
    {
        PLAN_ACC = 9013,
        PLAN_ACC_FIRM,
        PRIVILAGELSOC_V2
    }
}
