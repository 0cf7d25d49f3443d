using System;
using ZvitData;
using ZvitInterface;

namespace ZvitServerData
{
    /// <summary>
    /// The journal of events (LOGSEVENT): an organisation's events by its users, written as they happen and read by
    /// organisation, user, kind and period.
    /// </summary>
    public interface IJournalEventsData
    {
        /// <summary>Writes a record: the organisation, user, event (LogEnum), time, text, error, card, appendix, documents sent, machine.</summary>
        void SaveEvent(long idOrg, long idUser, int eventNum, DateTime time, string text, string errMsg, long? cardCode, long? idAppendix, int docsSent, string machineName);

        /// <summary>The organisation's records of the period (dtFltBeg to the end of dtFltEnd's day) above MinJrnCode,
        /// of the user (Int32.MinValue: of all users) and of the kinds asked (none: of all), the latest MaxRowsToReturn
        /// (0: all); NUM the record's code, LOGIN the user's, the card's period, state, form and name.</summary>
        JournalEventsDS.JournalLogsExtDataTable GetUserJournalLogsExt(LogLoadCriteria lcr);

        /// <summary>Deletes the records about a card.</summary>
        void DeleteEventsByCode(long cardCode);
    }
}
