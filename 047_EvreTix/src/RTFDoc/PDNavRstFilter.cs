using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>The register's state filters under the names the newer register compares with: BYSTATUS_ALL, all documents of the state tree.</summary>
    public static class PDNavRstFilter
    {
        public const PDRstFilter BYSTATUS_ALL = PDRstFilter.All;
    }
}
