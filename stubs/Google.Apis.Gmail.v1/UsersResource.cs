// A stand-in for the Gmail API client (Google.Apis.Gmail.v1): a sign-in service is not rebuilt, so its requests fail as off line.
using System.Net.Http;
using System.Threading.Tasks;
using Google.Apis.Gmail.v1.Data;

namespace Google.Apis.Gmail.v1
{
    public class UsersResource
    {
        private readonly GmailService _service;

        internal UsersResource(GmailService service) { _service = service; }

        public GetProfileRequest GetProfile(string userId) { return new GetProfileRequest(_service, userId); }

        /// <summary>Asks for the user's mail profile.</summary>
        public class GetProfileRequest
        {
            internal GetProfileRequest(GmailService service, string userId) { Service = service; UserId = userId; }

            public GmailService Service { get; private set; }

            public string UserId { get; private set; }

            /// <summary>No Gmail server can be reached from this stand-in: the request fails as it does off line.</summary>
            public Task<Profile> ExecuteAsync()
            {
                var done = new TaskCompletionSource<Profile>();
                done.SetException(new HttpRequestException("The Gmail service cannot be reached (" + Service.BaseUri + ")."));
                return done.Task;
            }

            public Profile Execute() { return ExecuteAsync().GetAwaiter().GetResult(); }
        }
    }
}
