using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.DocFlow;

namespace ZvitDocFlowInterface.Rst.V2
{
    /// <summary>
    /// Параметры будут задавать состояние статуса документа
    /// </summary>
    [Serializable]
    public class DFStatusGroup
    {
        public List<DocSendStt> SendStts;
        public List<DocStatus> Statuses;
        public List<NaklStatus> NaklStatuses;
        public DocTypeStatuses DocTypeStatuses;

        /// <summary>
        /// XChgCode == null - это РБ
        /// </summary>
        public DFXchgCode? XCode;

        /// <summary>
        /// Этот параметр не перешёл в V2, используется только в 1 месте,
        /// можно не использовать и не делать аналогов
        /// </summary>
        public bool UnregisteredInDpa;

        public DFStatusGroup(List<DocSendStt> sendStts, List<DocStatus> statuses, List<NaklStatus> naklStatuses, DocTypeStatuses docTypeStatuses, DFXchgCode? xCode, bool unregistered)
        {
            SendStts = sendStts;
            Statuses = statuses;
            NaklStatuses = naklStatuses;
            DocTypeStatuses = docTypeStatuses;
            XCode = xCode;
            UnregisteredInDpa = unregistered;
        }
    }
}
