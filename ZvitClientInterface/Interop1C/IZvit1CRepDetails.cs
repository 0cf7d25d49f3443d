using System.Collections.Generic;

namespace ZvitClientInterface.Interop1C
{
    /// <summary>
    /// The details of a report cell that the accounting program fills line by line and the document
    /// editor shows.
    /// </summary>
    public interface IZvit1CRepDetails
    {
        List<IDetail1C> Details { get; }

        void AddHeader(string caption);

        void AddRow(int id, string caption, string value);

        void AddFooter(string caption, string value);
    }
}
