/*
 * Writes and reads the event journal in LOGSEVENT. SaveEvent inserts one row, and
 * GetUserJournalLogsExt loads a filtered list, joined with user, card and form data, into a typed
 * table. DeleteEventsByCode removes a card's events. One shared SELECT serves every filter, and
 * sentinel values switch parts of it off.
 */
using ZvitServerData;
using ZvitData;
using System;
using System.Linq;
using Npgsql;
using ZvitInterface;

namespace ZvitServerDataPg
{
    /// <summary>The journal of events in LOGSEVENT.</summary>
    class JournalEventsMgr : IJournalEventsData
    {
        private const string Select = "SELECT L.CODE AS NUM, L.EVENTNUM, L.DATETIME, CAST(L.DATETIME AS date) AS DT, L.DATETIME AS TM, L.TEXT, L.EREASON, " +
            "L.CARDCODE, L.IDAPPENDIX, L.DOCSSENT, L.MACHINENAME, U.NAME AS LOGIN, C.PERDATE, C.PERTYPE, C.SENDSTT, F.CHARCODE AS FORM, F.NAME AS DOCNAME " +
            "FROM LOGSEVENT L LEFT JOIN IUSER U ON U.RCD = L.IDUSER LEFT JOIN CARD C ON C.CODE = L.CARDCODE LEFT JOIN FORM F ON F.CODE = C.FORM " +
            "WHERE L.IDORG = @org AND L.DATETIME >= @beg AND L.DATETIME < @end AND L.CODE > @min AND (@usr = -2147483648 OR L.IDUSER = @usr) " +
            "AND (cardinality(@ev) = 0 OR L.EVENTNUM = ANY(@ev)) ORDER BY L.CODE DESC LIMIT CASE WHEN @max > 0 THEN @max END";

        public void SaveEvent(long idOrg, long idUser, int eventNum, DateTime time, string text, string errMsg, long? cardCode, long? idAppendix, int docsSent, string machineName)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (var cmd = new NpgsqlCommand("INSERT INTO LOGSEVENT (IDORG, IDUSER, EVENTNUM, DATETIME, TEXT, EREASON, CARDCODE, IDAPPENDIX, DOCSSENT, MACHINENAME) " +
                "VALUES (@org, @usr, @ev, @dt, @text, @err, @card, @app, @sent, @machine)", con))
            {
                cmd.Parameters.AddWithValue("org", idOrg);
                cmd.Parameters.AddWithValue("usr", idUser);
                cmd.Parameters.AddWithValue("ev", eventNum);
                cmd.Parameters.AddWithValue("dt", time);
                // Null strings and codes are sent as DBNull, so the columns receive SQL NULL.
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
            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (var cmd = new NpgsqlCommand(Select, con))
            {
                cmd.Parameters.AddWithValue("org", lcr.OrgCode);
                cmd.Parameters.AddWithValue("beg", lcr.dtFltBeg);
                // The end bound is midnight after dtFltEnd's day, exclusive, so a dtFltEnd at
                // 09:00 on day D still includes events up to the end of D.
                cmd.Parameters.AddWithValue("end", lcr.dtFltEnd.Date.AddDays(1));
                cmd.Parameters.AddWithValue("min", lcr.MinJrnCode);
                cmd.Parameters.AddWithValue("usr", lcr.IdUser);
                // A null EventTypes list becomes an empty array, which the query treats as no type
                // filter.
                cmd.Parameters.AddWithValue("ev", (lcr.EventTypes ?? new System.Collections.Generic.List<LogEnum>()).Select(e => (int)e).ToArray());
                cmd.Parameters.AddWithValue("max", lcr.MaxRowsToReturn);
                using (NpgsqlDataReader r = cmd.ExecuteReader())
                    table.Load(r);
            }
            return table;
        }

        public void DeleteEventsByCode(long cardCode)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (var cmd = new NpgsqlCommand("DELETE FROM LOGSEVENT WHERE CARDCODE = @card", con))
            {
                cmd.Parameters.AddWithValue("card", cardCode);
                // Deletes every journal row of the card; finding none is not an error.
                cmd.ExecuteNonQuery();
            }
        }
  
    }
}
