using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.Mechanics
{
    /// <summary>The signers' certificates the processing of received messages turned down.</summary>
    public class RejectedCertificates : List<CertInfo>
    {
    }
}
