namespace ZvitInterface
{
    /// <summary>
    /// An organisation's log-in to the National Bank's statistics API.
    /// </summary>
    [System.Serializable]
    public class OrgNBUPrm
    {
        public long Code { get; set; }
        public long IdOrg { get; set; }
        public string Login { get; set; }
        public string Pwd { get; set; }
    }
}
