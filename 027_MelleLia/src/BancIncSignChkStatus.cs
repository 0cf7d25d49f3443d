/*
 * Serializable enum with four states: absent, valid, not valid, or check error.
 */
namespace MelleLia
{
    [System.Serializable]
    public enum BancIncSignChkStatus
    {
        /// <summary>
        /// First member equals zero, so default values read as Absent.
        /// </summary>
        Absent,

        Valid,

        NotValid,

        CheckError
    };
}
