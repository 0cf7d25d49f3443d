// A stand-in for the Gmail API client (Google.Apis.Gmail.v1): a sign-in service is not rebuilt, so its requests fail as off line.
using System.Collections.Generic;
using Google.Apis.Services;

namespace Google.Apis.Gmail.v1
{
    public class GmailService : BaseClientService
    {
        public GmailService(Initializer initializer) : base(initializer) { Users = new UsersResource(this); }

        public UsersResource Users { get; private set; }

        public override string Name { get { return "gmail"; } }

        public override string BaseUri { get { return "https://gmail.googleapis.com/"; } }

        public override string BasePath { get { return ""; } }

        public override IList<string> Features { get { return new string[0]; } }

        /// <summary>The OAuth scopes of the Gmail API.</summary>
        public class Scope
        {
            public static string GmailModify = "https://www.googleapis.com/auth/gmail.modify";

            public static string GmailSend = "https://www.googleapis.com/auth/gmail.send";
        }
    }
}
