namespace ZvitData
{
    /// <summary>
    /// Trigger type
    /// </summary>
    public enum AcdfuTriggerType
    {
        /// <summary>
        /// None selected
        /// </summary>
        NoneSelected = 0,

        /// <summary>
        /// Only once
        /// </summary>
        RunOnce = 1,

        /// <summary>
        /// Every day
        /// </summary>
        RunDaily = 2
    }

    /// <summary>
    /// Startup type
    /// </summary>
    public enum AcdfuTriggerStartupTypeEnum
    {
        /// <summary>
        /// None selected
        /// </summary>
        NoneStartupTypeSelected = 0,

        /// <summary>
        /// Date notification
        /// </summary>
        DateNotification = 1,

        /// <summary>
        /// Before action
        /// </summary>
        BeforeAction = 2,

        /// <summary>
        /// After action
        /// </summary>
        AfterAction = 3
    }

    /// <summary>
    /// Startup interval type
    /// </summary>
    public enum AcdfuTriggerStartupIntervalEnum
    {
        /// <summary>
        /// None selected
        /// </summary>
        NoneStartupIntervalSelected = 0,

        /// <summary>
        /// Year interval
        /// </summary>
        Year = 1,

        /// <summary>
        /// Month interval
        /// </summary>
        Month = 2,

        /// <summary>
        /// Day interval
        /// </summary>
        Day = 3,

        /// <summary>
        /// Hour interval
        /// </summary>
        Hour = 4,

        /// <summary>
        /// Minute interval
        /// </summary>
        Minute = 5
    }
}
