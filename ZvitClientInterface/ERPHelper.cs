using System;

namespace ZvitClientInterface
{
    /// <summary>
    /// The client's link to the accounting programs whose add-ins start it. Only what the files call is written.
    /// </summary>
    public static class ERPHelper
    {
        /// <summary>
        /// The object factory of the add-in that the client was started from (the one named on its command line, as
        /// Interop1CParams reads it); empty when it was started on its own.
        /// </summary>
        public static Guid StartupGuid { get; set; }
    }
}
