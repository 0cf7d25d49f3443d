namespace PayInterface.Envr
{
    /// <summary>
    /// The part of the register a kind of pay's column falls in, by its kind (vacation, sick list, business trip, travel):
    /// the view puts a kind of pay's field into the group of its part (the groups keyed by the SchemeParts numbers), and
    /// the register takes a field of the part NARUX for a kind of pay's column; these kinds are all accruals.
    /// </summary>
    public enum PART_TYPE : short
    {
        P_VACA = (short)SchemeParts.NARUX,
        P_SICK = (short)SchemeParts.NARUX,
        P_BUSNTR = (short)SchemeParts.NARUX,
        P_TRAV = (short)SchemeParts.NARUX
    }
}
