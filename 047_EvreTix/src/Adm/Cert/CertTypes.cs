namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// Backed by byte, so every value must fit in 0 to 255; None is 0 and is the default.
    /// </summary>
    public enum CertMediaType : byte
    {
        None,
        File,
        Token,
        SmartId
    }

    /// <summary>
    /// None is 0, so a new or unset operation reads as None.
    /// </summary>
    public enum CertReqOper
    {
        None,
        SendByMail,
        SaveToDisk,
        SaveToCD
    }

    public enum CertTerm
    {
        Year,
        TwoYear
    }

    /// <summary>
    /// Values are implicit, so ForDrfo is 0 and the default; inserting a member renumbers those
    /// after it.
    /// </summary>
    public enum SelectMode
    {
        ForDrfo,
        ForAll,
        ForEdrpou,
        ForEdrpouBySign,
        ForEdrpouByCript,
        ForEdrpouPRRO,
        NoSelect,
        // the payroll's personal account picks its person's certificate from the tree of the register
        Tree,
        // the signing settings pick the firm's persons' certificates (one or several) for a signing role
        Personal,
        Persons
    }

    public enum ShowOnlyCertType
    {
        showAll,
        assignCert,
        assignCertReq,
        assignCertPRRO,
        assignCertReqPRRO
    }

    public enum SmartIdMoneyCheckResult
    {
        NotChecked,
        HasMoney,
        NoMoney,
        GenRequestsOnly
    }
}
