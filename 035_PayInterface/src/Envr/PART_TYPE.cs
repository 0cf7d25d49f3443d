namespace PayInterface.Envr
{
    /// <summary>
    /// The part of the register a kind of pay's column falls in, by its kind (vacation, sick list, business trip, travel):
    /// no file, query or column numbers them, so they take the next free numbers in the order the files first name them.
    /// </summary>
    public enum PART_TYPE : short
    {
        P_VACA = 0,
        P_SICK,
        P_BUSNTR,
        P_TRAV
    }
}
