namespace ZvitInterface
{
    /// <summary>
    /// The registers whose partner access a role's settings keep (ManageRolesDS' RSTINDEX, a string column: the
    /// member's name is what is stored); the user administration names the IFRS register's only.
    /// </summary>
    public enum RstPartnIndex
    {
        IFRST
    }
}
