namespace PayInterface.Envr
{
    /// <summary>
    /// A board item's edit state as the calculation paper sets it: changed, the state the boards' window sets for the
    /// same change (ROW_CHANGE_TYPE.EDIT).
    /// </summary>
    public enum StatusItem : short
    {
        ItemChange = (short)ROW_CHANGE_TYPE.EDIT
    }
}
