// A stand-in for the Gmail API client (Google.Apis.Gmail.v1): a sign-in service is not rebuilt, so its requests fail as off line.
namespace Google.Apis.Gmail.v1.Data
{
    /// <summary>A user's mail profile.</summary>
    public class Profile
    {
        public string EmailAddress { get; set; }

        public int? MessagesTotal { get; set; }

        public int? ThreadsTotal { get; set; }

        public ulong? HistoryId { get; set; }
    }
}
