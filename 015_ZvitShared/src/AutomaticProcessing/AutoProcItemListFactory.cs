using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitShared.AutomaticProcessing.Processors;
using ZvitShared.AutomaticProcessing.Settings;

namespace ZvitShared.AutomaticProcessing
{
    /// <summary>
    /// The lists the automatic processing keeps of the organisations a processing item is made for, and the jobs it
    /// makes. The first commit names no organisation for the processing of the incoming documents of the QUAVOTRA
    /// chain, so its list is empty (sorted, as its readers search it by halves).
    /// </summary>
    public static class AutoProcItemListFactory
    {
        public static readonly List<string> AutoIncomingQUAVOTRAFirms = new List<string>();

        /// <summary>The jobs this build has, by their log name: the job's type and its settings' type.</summary>
        public static readonly Dictionary<LogEnum, Type[]> Jobs = new Dictionary<LogEnum, Type[]>
        {
            { LogEnum.AutomaticProcessEnum, new[] { typeof(AutoComparisonERPNProcItem), typeof(AutoComparisonERPN) } },
            { LogEnum.l_DPAEmailSend, new[] { typeof(NaklSendToDPAProcItem), typeof(AutoSendToDPASett) } },
            { LogEnum.DocumentProcessing, new[] { typeof(ProcessIncomingDocuments), typeof(ProcIncomingSettings) } },
            { LogEnum.AutoSendToContInvoice, new[] { typeof(PrimarySendToContProcItem), typeof(AutoSendToContSett) } }
        };
    }
}
