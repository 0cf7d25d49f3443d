/*
 * Holds settings as plain settable properties with no checks, so any left unset keep their type
 * defaults: 0, null or false.
 */
using System;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// What UCDoc.Run opens: the card and its part, and how the view is to behave.
    /// </summary>
    public class UCDocRunParams
    {
        public long CardCode { get; set; }
        public RTFDocPart RtfPartMode { get; set; }
        /// <summary>
        /// Left unset, it stays null rather than 0.
        /// </summary>
        public long? OperId { get; set; }
        public ZDocumentImplData DocImplData { get; set; }
        public IRTFDocOperFilter OpFilter { get; set; }
        /// <summary>
        /// This is a delegate property, not an event, so assigning it replaces any earlier handler
        /// instead of adding to it.
        /// </summary>
        public EventHandler<DocPropsActionEventArgs> ActionHandler { get; set; }
        public bool ReadOnly { get; set; }
        public bool DocFromArchive { get; set; }
        public bool DisableSendPartner { get; set; }
        public SubSystems SubSystem { get; set; }
        public long? EventCode { get; set; }
        public EventType? EventType { get; set; }
        public bool ShowLastOper { get; set; }
    }
}
