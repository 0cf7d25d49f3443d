using ZvitInterface;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The document's sending as its card's send state tells it (read back from storage before sending, resending,
    /// revoking or publishing it): the states in which the sending is already done, whole or in part.
    /// </summary>
    public static class DocSignOpen
    {
        /// <summary>The send states of the card of a sending done: as the menu's own check (UCDoc.4) names them.</summary>
        public enum State
        {
            SingleDone = DocSendStt.ManPassedToPartner,
            SequencePartDonePartWait = DocSendStt.ManCanceled,
            Done = DocSendStt.SendStatusAvliable,
        }
    }
}
