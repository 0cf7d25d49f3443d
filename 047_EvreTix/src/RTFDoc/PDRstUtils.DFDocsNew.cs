using System;
using System.Collections.Generic;
using System.Linq;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using ZvitInterface;

namespace EvreTix.RTFDoc
{
    /// <summary>The operations the document flow register UCDFDocsRstNew asks of its documents.</summary>
    public static partial class PDRstUtils
    {
        /// <summary>Opens a document for viewing in the current firm (a cancellation the register has just made).</summary>
        public static IUCDocEdit OpenDocView(long docId)
        {
            return OpenDocView(docId, false, false, Globals.CurrentFirmResolved);
        }
    }
}
