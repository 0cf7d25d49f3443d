using System.Collections.Generic;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitShared
{
    /// <summary>
    /// The paper copies' request of the registers' tool query_paper: only the documents with no request yet, or a waiting
    /// one, get theirs made (state Sent); a request already sent, delivered or in work stays as it is.
    /// </summary>
    public class PrintQuerySenderTests
    {
        [Fact]
        public void OnlyDocumentsWithoutARequestOrWaitingOnesAreRequested()
        {
            var states = new Dictionary<long, PrnQryStt> { { 1, PrnQryStt.Unknown }, { 2, PrnQryStt.Delivered }, { 3, PrnQryStt.Waiting }, { 4, PrnQryStt.InProcess } };
            var server = new ServerObjects();
            var rtfs = new ServerCalls(typeof(IRTFs), (name, args) => name == "GetDocPrnStt" ? (object)states[(long)args[0]] : null);
            server.Objects[typeof(IRTFs)] = rtfs;
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                int sent = new PrintQuerySender(null, new List<long> { 1, 2 }, new List<long> { 3, 4 }).SendQuery(true);
                Assert.Equal(2, sent);
                Assert.Equal(new[] { "SaveDocPrnStt(1,Sent)", "SaveDocPrnStt(3,Sent)" }, rtfs.Calls.FindAll(c => c.StartsWith("Save")));
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}
