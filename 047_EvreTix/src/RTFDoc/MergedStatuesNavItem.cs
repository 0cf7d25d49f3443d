using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// One status tab of a register for one route: its caption (Name, and NameOne for one document),
    /// the send states, document statuses and tax invoice statuses it merges, and the per document type
    /// subsets of send states that replace the common ones for the types with a sign queue (null until
    /// a subset is made).
    /// </summary>
    public class MergedStatuesNavItem
    {
        public MergedStatuesNavItem(RTFDocRoute route, PDRstFilter filter, string name, string nameOne)
        {
            Route = route;
            RstFilter = filter;
            Name = name;
            NameOne = nameOne;
            SendStts = new List<DocSendStt>();
            Statuses = new List<DocStatus>();
            NaklStatuses = new List<NaklStatus>();
        }

        public RTFDocRoute Route { get; private set; }

        public PDRstFilter RstFilter { get; private set; }

        public string Name { get; private set; }

        public string NameOne { get; private set; }

        public List<DocSendStt> SendStts { get; private set; }

        public List<DocStatus> Statuses { get; private set; }

        public List<NaklStatus> NaklStatuses { get; private set; }

        public Dictionary<SDoc, List<DocSendStt>> DocTypeStatusSubSets { get; set; }

        /// <summary>
        /// The tab takes the documents not registered at the tax office (a flag, not a status list).
        /// </summary>
        public bool UnregisteredInDpa { get; set; }
    }
}
