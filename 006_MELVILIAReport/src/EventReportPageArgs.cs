/*
 * Holds a page number for an event; it is set once by the constructor and can only be read
 * afterwards.
 */
namespace MELVILIA.Report
{
    using System;

    public class EventReportPageArgs : EventArgs
    {
        private int prPage;

        public int Page
        {
            get
            {
                return prPage;
            }
        }

        public EventReportPageArgs( int page )
        {
            prPage = page;
        }
    }
}
