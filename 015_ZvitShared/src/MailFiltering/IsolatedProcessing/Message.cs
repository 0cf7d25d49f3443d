using System.Collections.Generic;

namespace ZvitShared.MailFiltering.IsolatedProcessing
{
    /// <summary>A message processed in isolation: its result and the responses to send once it is done.</summary>
    public class Message
    {
        private readonly List<Response> _Responses = new List<Response>();

        public MessageProcessResult Result { get; set; }

        public IList<Response> Responses
        {
            get { return _Responses.AsReadOnly(); }
        }

        public void AddResponse(Response response)
        {
            _Responses.Add(response);
        }
    }
}
