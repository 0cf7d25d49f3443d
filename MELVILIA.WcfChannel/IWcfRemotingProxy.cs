using System.ServiceModel;

namespace MELVILIA.WcfChannel
{
    /// <summary>
    /// The one WCF operation that carries a remoting call: the request's transport headers and
    /// body go in as bytes, the response's come back the same way.
    /// </summary>
    [ServiceContract]
    public interface IWcfRemotingProxy
    {
        [OperationContract]
        byte[] Call(byte[] request);
    }
}
