namespace ZvitInterface
{
    /// <summary>
    /// An organisation's log-in to the electronic interaction system of the executive bodies (SEV OVV).
    /// </summary>
    [System.Serializable]
    public class OrgSEVOVVPrm
    {
        public long Code { get; set; }
        public long IdOrg { get; set; }
        public string Login { get; set; }
        public string Passw { get; set; }
        public int EnablePrm { get; set; }
    }
}
