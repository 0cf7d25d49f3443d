using System;
using System.Collections.Generic;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// What a register to choose documents from shows (UCSelectPDRstAdapter): the register's kind, the document types
    /// it lists, whether it runs for the automatic processing's monitor (no operations on the documents), the text of
    /// the place its settings are kept under, and the handler of a chosen document.
    /// </summary>
    public class SelectPDRstInitParam
    {
        public SelectPDRstInitParam(RstRunType runType, List<int> docTypes)
        {
            RunType = runType;
            DocTypes = docTypes ?? new List<int>();
        }

        public RstRunType RunType { get; private set; }

        public List<int> DocTypes { get; private set; }

        public bool IsAutoProc { get; set; }

        public string ConfigFileName { get; set; }

        public EventHandler SelEventHandler { get; set; }
    }
}
