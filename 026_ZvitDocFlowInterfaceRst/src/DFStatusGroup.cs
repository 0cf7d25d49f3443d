using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.DocFlow;

namespace ZvitDocFlowInterface.Rst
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
        public Dictionary<SDoc, List<DocSendStt>> DocTypeStatuses;

        /// <summary>
        /// XChgCode == null - это РБ
        /// </summary>
        public DFXchgCode? XCode;

        /// <summary>
        /// Этот параметр не перешёл в V2, используется только в 1 месте,
        /// можно не использовать и не делать аналогов
        /// </summary>
        public bool UnregisteredInDpa;

        public DFStatusGroup(List<DocSendStt> sendStts, List<DocStatus> statuses, List<NaklStatus> naklStatuses, Dictionary<SDoc, List<DocSendStt>> docTypeStatuses, DFXchgCode? xCode, bool unregistered)
        {
            this.SendStts = sendStts; this.Statuses = statuses; this.NaklStatuses = naklStatuses;
            this.DocTypeStatuses = docTypeStatuses; this.XCode = xCode; this.UnregisteredInDpa = unregistered;
        }
    }
}
