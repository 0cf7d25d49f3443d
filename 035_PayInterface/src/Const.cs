namespace PayInterface
{
    /// <summary>
    /// The row edit states of ISCHANGE as the scheme editor compares and sets them, with the numbers of ROW_CHANGE_TYPE.
    /// </summary>
    public static class Const
    {
        public const int CS_ACT__NONE = (int)Envr.ROW_CHANGE_TYPE.NONE;
        public const int CS_ACT__INS = (int)Envr.ROW_CHANGE_TYPE.ADD;
        public const int CS_ACT__UPD = (int)Envr.ROW_CHANGE_TYPE.EDIT;
        public const int CS_ACT__DEL = (int)Envr.ROW_CHANGE_TYPE.DELETE;
    }
}
