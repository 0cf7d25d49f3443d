using System;
using System.Collections.Generic;
using System.Linq;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.EDI;
using ZvitShared.Helpers;
using ZvitShared.MailFiltering;

namespace ZvitShared.Mechanics
{
    /// <summary>
    /// The filters of received mail as one: every mail filter of ZvitShared (each IMailProcessor it holds), made and
    /// inited together; a message goes through them in turn until one takes it.
    /// </summary>
    public class IncomingMailFilters : IMailProcessor
    {
        private readonly List<IMailProcessor> _Processors;

        public IncomingMailFilters(Ctx context)
        {
            _Processors = typeof(IncomingMailFilters).Assembly.GetTypes()
                .Where(type => typeof(IMailProcessor).IsAssignableFrom(type) && type != typeof(IncomingMailFilters) && !type.IsAbstract
                    && !type.IsInterface && type.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(type => type.FullName, StringComparer.Ordinal)
                .Select(type => (IMailProcessor)Activator.CreateInstance(type))
                .ToList();
        }

        public List<IMailProcessor> Processors
        {
            get { return _Processors; }
        }

        public void Init(Ctx context)
        {
            foreach (IMailProcessor processor in _Processors)
            {
                processor.Init(context);
                processor.SetListMailProcessor(_Processors);
            }
        }

        public void SetListMailProcessor(List<IMailProcessor> ListMailProcessor)
        {
        }

        public void BeginProcess(IMailReceivePrt mailProto)
        {
            foreach (IMailProcessor processor in _Processors)
                processor.BeginProcess(mailProto);
        }

        public void EndProcess(IMailReceivePrt mailProto)
        {
            foreach (IMailProcessor processor in _Processors)
                processor.EndProcess(mailProto);
        }

        /// <summary>The journal code of the operation the first filter that takes the message made; -1 where none takes it.</summary>
        public long ProcessMessage(ZMailFile mf, string dataFileName, ExchangeMsgWay exchangeMsgWay, MailHeader header, byte[] body, byte[] docBody,
            IMailReceivePrt mailProto, IMailAnswTransport mailAnswTransport, EDIMessage EDIMessage)
        {
            foreach (IMailProcessor processor in _Processors)
            {
                long result = processor.ProcessMessage(mf, dataFileName, exchangeMsgWay, header, body, docBody, mailProto, mailAnswTransport, EDIMessage);
                if (result > -1)
                    return result;
            }
            return -1;
        }
    }
}
