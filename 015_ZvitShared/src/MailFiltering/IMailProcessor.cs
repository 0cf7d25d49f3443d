using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.EDI;
using ZvitShared.Helpers;

namespace ZvitShared.MailFiltering
{
    /// <summary>
    /// A filter of received mail: each message goes through the filters in turn, between BeginProcess and EndProcess,
    /// and the filter that takes the message returns the journal code of its operation (-1 when it does not take it).
    /// </summary>
    public interface IMailProcessor
    {
        void Init(Ctx context);

        void SetListMailProcessor(List<IMailProcessor> ListMailProcessor);

        void BeginProcess(IMailReceivePrt mailProto);

        void EndProcess(IMailReceivePrt mailProto);

        long ProcessMessage(ZMailFile mf, String dataFileName, ExchangeMsgWay exchangeMsgWay, MailHeader header, byte[] body, byte[] docBody,
            IMailReceivePrt mailProto, IMailAnswTransport mailAnswTransport, EDIMessage EDIMessage);
    }
}
