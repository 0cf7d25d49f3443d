using System;
using System.Collections.Generic;
using ZvitInterface;

namespace EvreTix.Adm
{
    /// <summary>
    /// Carries the inputs of the journal's full export to its worker thread (UCAdmJuornalLogs.ExportExcelTh) and brings
    /// back its exception in Ex, which stays null on success.
    /// </summary>
    public class ExportExcelPrms
    {
        public IJournalEvents JrnlIface;
        public LogsSeekParams SeekParams;
        public List<JrnlColumnHeader> ColHeaders;
        public string FileName;
        public Guid Id;
        public Exception Ex;
    }
}
