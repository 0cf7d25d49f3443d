/*
 * WCF service that passes each request's bytes to the registered server channel and returns the
 * reply bytes.
 */
using MELVILIA.WcfChannel;
using MELVILIA.Config;
using ZvitShared.Client;

namespace APService
{    
    internal class WcfRemotingProxy : IWcfRemotingProxy
    {
        public byte[] Call(byte[] request)
        {
            return APService.Service.WcfServerChannel.Call(request);
        }
    }
}
