/*
 * Writes, reads and deletes event records in LOGSEVENT, and each call opens and disposes its own
 * connection. SaveEvent inserts one row and stores NULL for any optional value that is missing.
 * GetUserJournalLogsExt builds its query text from a LogLoadCriteria, adding only the filters the
 * criteria ask for, and joins user, card and form names onto each event. DeleteEventsByCode
 * removes the events tied to one card.
 */
using FirebirdSql.Data.FirebirdClient;

using ZvitServerData;
using ZvitData;
using System;
using ZvitInterface;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Firebird implementation of IJournalEventsData: the journal of events in LOGSEVENT.
    /// </summary>
    internal class JournalEventsMgr: IJournalEventsData
    {
        /// <summary>
        /// GEN_ID advances the generator by 1 inside the insert, so each row gets a new CODE within
        /// the same statement.
        /// </summary>
        public void SaveEvent(long idOrg, long idUser, int eventNum, DateTime time, string text, string errMsg, long? cardCode, long? idAppendix, int docsSent, string machineName)
        {
            using (FbConnection con = DBConnect.NewConnect())
            using (var cmd = new FbCommand("INSERT INTO LOGSEVENT (CODE, IDORG, IDUSER, EVENTNUM, DATETIME, TEXT, EREASON, CARDCODE, IDAPPENDIX, DOCSSENT, MACHINENAME) " +
                "VALUES (GEN_ID(GEN_LOGSEVENT_ID, 1), @org, @usr, @ev, @dt, @text, @err, @card, @app, @sent, @machine)", con))
            {
                cmd.Parameters.AddWithValue("org", idOrg);
                cmd.Parameters.AddWithValue("usr", idUser);
                cmd.Parameters.AddWithValue("ev", eventNum);
                cmd.Parameters.AddWithValue("dt", time);
                // Null strings and empty nullable codes are mapped to DBNull.Value so that the
                // column is stored as NULL.
                cmd.Parameters.AddWithValue("text", (object)text ?? DBNull.Value);
                cmd.Parameters.AddWithValue("err", (object)errMsg ?? DBNull.Value);
                cmd.Parameters.AddWithValue("card", (object)cardCode ?? DBNull.Value);
                cmd.Parameters.AddWithValue("app", (object)idAppendix ?? DBNull.Value);
                cmd.Parameters.AddWithValue("sent", docsSent);
                cmd.Parameters.AddWithValue("machine", (object)machineName ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        public JournalEventsDS.JournalLogsExtDataTable GetUserJournalLogsExt(LogLoadCriteria lcr)
        {
            var table = new JournalEventsDS.JournalLogsExtDataTable();
            using (FbConnection con = DBConnect.NewConnect())
            using (var cmd = new FbCommand("", con))
            {
                string events = "";
                // Each event type gets its own parameter. For three types the fragment becomes "
                // AND L.EVENTNUM IN (@e0, @e1, @e2)", and for one type it is " AND L.EVENTNUM IN
                // (@e0)". A null or empty list adds no filter, so events of every type are
                // returned.
                for (int i = 0; lcr.EventTypes != null && i < lcr.EventTypes.Count; i++)
                {
                    events += (i == 0 ? " AND L.EVENTNUM IN (@e" : ", @e") + i + (i == lcr.EventTypes.Count - 1 ? ")" : "");
                    cmd.Parameters.AddWithValue("e" + i, (int)lcr.EventTypes[i]);
                }
                // FIRST (@max) is added only when MaxRowsToReturn is positive, and together with
                // ORDER BY L.CODE DESC it keeps the highest codes. An IdUser of int.MinValue means
                // any user. Only codes above MinJrnCode are returned.
                cmd.CommandText = "SELECT " + (lcr.MaxRowsToReturn > 0 ? "FIRST (@max) " : "") +
                    "L.CODE AS NUM, L.EVENTNUM, L.DATETIME, CAST(L.DATETIME AS DATE) AS DT, L.DATETIME AS TM, L.TEXT, L.EREASON, " +
                    "L.CARDCODE, L.IDAPPENDIX, L.DOCSSENT, L.MACHINENAME, U.NAME AS LOGIN, C.PERDATE, C.PERTYPE, C.SENDSTT, F.CHARCODE AS FORM, F.NAME AS DOCNAME " +
                    "FROM LOGSEVENT L LEFT JOIN IUSER U ON U.RCD = L.IDUSER LEFT JOIN CARD C ON C.CODE = L.CARDCODE LEFT JOIN FORM F ON F.CODE = C.FORM " +
                    "WHERE L.IDORG = @org AND L.DATETIME >= @beg AND L.DATETIME < @end AND L.CODE > @min" +
                    (lcr.IdUser == int.MinValue ? "" : " AND L.IDUSER = @usr") + events + " ORDER BY L.CODE DESC";
                cmd.Parameters.AddWithValue("org", lcr.OrgCode);
                cmd.Parameters.AddWithValue("beg", lcr.dtFltBeg);
                // dtFltBeg is used with its time as given, but the end bound is midnight after
                // dtFltEnd's day, so events during the whole end day are included.
                cmd.Parameters.AddWithValue("end", lcr.dtFltEnd.Date.AddDays(1));
                cmd.Parameters.AddWithValue("min", lcr.MinJrnCode);
                // These parameters are added only when their text was added to the query, which
                // keeps the query and its parameters in step.
                if (lcr.IdUser != int.MinValue)
                    cmd.Parameters.AddWithValue("usr", lcr.IdUser);
                if (lcr.MaxRowsToReturn > 0)
                    cmd.Parameters.AddWithValue("max", lcr.MaxRowsToReturn);
                using (FbDataReader r = cmd.ExecuteReader())
                    table.Load(r);
            }
            return table;
        }

        public void DeleteEventsByCode(long cardCode)
        {
            using (FbConnection con = DBConnect.NewConnect())
            using (var cmd = new FbCommand("DELETE FROM LOGSEVENT WHERE CARDCODE = @card", con))
            {
                cmd.Parameters.AddWithValue("card", cardCode);
                // Removes every event linked to the card; no match is not an error.
                cmd.ExecuteNonQuery();
            }
        }
}
}
