using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>The routes of a register's row (RDRST.ROUTE) by the side the firm is on: Recipient, the incoming route.</summary>
    public static class ISDocRoute
    {
        public const RTFDocRoute Recipient = RTFDocRoute.Incoming;
    }
}
