/*
 * Named dictionary type mapping each SDoc to its list of DocSendStt; it adds no members of its
 * own.
 */
using System.Collections.Generic;
using ZvitInterface;

namespace ZvitDocFlowInterface.Rst.V2
{
    public class DocTypeStatuses: Dictionary<SDoc, List<DocSendStt>>
    {
    }
}
