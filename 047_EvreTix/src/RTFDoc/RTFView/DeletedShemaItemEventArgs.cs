/*
 * Event data that passes a settable list of strings to handlers.
 */
using System;
using System.Collections.Generic;

namespace EvreTix.RTFDoc.RTFView
{
    public class DeletedShemaItemEventArgs : EventArgs
    {
        /// <summary>
        /// Null until a caller assigns it, because the constructor never sets it.
        /// </summary>
        public List<string> DeletedList { get; set; }

        public DeletedShemaItemEventArgs() { }
    }
}
