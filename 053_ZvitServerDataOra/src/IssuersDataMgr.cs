/*
 * Oracle access for issuer cards, the LOGSEVENT journal and a table/field key comparer. Each data
 * method opens its own connection through DBConnect.NewConnect, runs one parameterized command and
 * disposes both before returning, so calls share no state and need no order. GetIssuersData first
 * lets OrgHelper adjust the period and then loads the matching cards newest first. The journal
 * manager inserts, filters and deletes LOGSEVENT rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvitData;
using ZvitServerData;
using ZvitInterface;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
{
    internal class IssuersDataMgr : IIssuersData, IDisposable
    {

        public System.Data.DataTable GetIssuersData(string charcode, long IDOrg, DateTime PerDate, int PerType)
        {
            DataTable dt = new DataTable();

            // OrgHelper receives PerDate and PerType by ref and may rewrite them, so the query
            // below filters on the adjusted period rather than the values the caller passed.
            OrgHelper.GetPeriodIssuerForCumulativeSum(charcode, ref PerDate, ref PerType);

            // Because the WHERE clause tests CARD columns, only forms that have a matching card
            // are returned. NVL counts a null DELETED as not deleted, and ORDER BY 2 sorts by
            // MODDATE, newest first.
            string sqlText = @"SELECT FORM.NAME, CARD.MODDATE, CARD.CODE
                                FROM CARD 
                                RIGHT JOIN FORM ON (CARD.FORM = FORM.CODE)
                                WHERE FORM.CHARCODE = :FormCd AND CARD.PERTYPE = :PType
                                AND CARD.PERDATE = :PDate AND NVL(CARD.DELETED, 0) <> 1
                                AND CARD.IDORG = :IDOrg
                                ORDER BY 2 DESC";

            using (OracleConnection connection = DBConnect.NewConnect(null))
            using (OracleCommand command = new OracleCommand(sqlText, connection))
            {
                command.Parameters.AddWithValue("FormCd", charcode);
                command.Parameters.AddWithValue("PType", PerType);
                command.Parameters.AddWithValue("PDate", PerDate);
                command.Parameters.AddWithValue("IDOrg", IDOrg);

                using (OracleDataReader reader = command.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }
            return dt;
        }

        /// <summary>
        /// Nothing is held between calls, since every connection is opened and closed inside its
        /// own method.
        /// </summary>
        public void Dispose() { }
    }


    /// <summary>The journal of events in LOGSEVENT, as the Firebird and PostgreSQL layers keep it.</summary>
    internal class JournalEventsMgr : IJournalEventsData
    {
        /// <summary>
        /// CODE comes from the GEN_LOGSEVENT_ID sequence, and null reference arguments are stored
        /// as database NULL.
        /// </summary>
        public void SaveEvent(long idOrg, long idUser, int eventNum, DateTime time, string text, string errMsg, long? cardCode, long? idAppendix, int docsSent, string machineName)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            using (var cmd = new OracleCommand("INSERT INTO LOGSEVENT (CODE, IDORG, IDUSER, EVENTNUM, DATETIME, TEXT, EREASON, CARDCODE, IDAPPENDIX, DOCSSENT, MACHINENAME) " +
                "VALUES (GEN_LOGSEVENT_ID.NEXTVAL, :org, :usr, :ev, :dt, :text, :err, :card, :app, :sent, :machine)", con))
            {
                cmd.Parameters.AddWithValue("org", idOrg);
                cmd.Parameters.AddWithValue("usr", idUser);
                cmd.Parameters.AddWithValue("ev", eventNum);
                cmd.Parameters.AddWithValue("dt", time);
                // The cast to object lets ?? combine a value with DBNull.Value, which has a
                // different type.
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
            using (OracleConnection con = DBConnect.NewConnect())
            using (var cmd = new OracleCommand("", con))
            {
                string events = "";
                // Builds an IN list with one named parameter per event type. For three types the
                // loop yields " AND L.EVENTNUM IN (:e0, :e1, :e2)", and for one type it yields "
                // AND L.EVENTNUM IN (:e0)". A null or empty list adds no event filter.
                for (int i = 0; lcr.EventTypes != null && i < lcr.EventTypes.Count; i++)
                {
                    events += (i == 0 ? " AND L.EVENTNUM IN (:e" : ", :e") + i + (i == lcr.EventTypes.Count - 1 ? ")" : "");
                    cmd.Parameters.AddWithValue("e" + i, (int)lcr.EventTypes[i]);
                }
                // Sorting happens in the inner query so that the outer ROWNUM limit keeps the
                // newest MaxRowsToReturn rows. An IdUser of int.MinValue means all users, and
                // L.CODE > :min returns only rows newer than MinJrnCode.
                cmd.CommandText = "SELECT * FROM (SELECT L.CODE AS NUM, L.EVENTNUM, L.DATETIME, TRUNC(L.DATETIME) AS DT, L.DATETIME AS TM, L.TEXT, L.EREASON, " +
                    "L.CARDCODE, L.IDAPPENDIX, L.DOCSSENT, L.MACHINENAME, U.NAME AS LOGIN, C.PERDATE, C.PERTYPE, C.SENDSTT, F.CHARCODE AS FORM, F.NAME AS DOCNAME " +
                    "FROM LOGSEVENT L LEFT JOIN IUSER U ON U.RCD = L.IDUSER LEFT JOIN CARD C ON C.CODE = L.CARDCODE LEFT JOIN \"FORM\" F ON F.CODE = C.\"FORM\" " +
                    "WHERE L.IDORG = :org AND L.DATETIME >= :beg AND L.DATETIME < :end AND L.CODE > :min" +
                    (lcr.IdUser == int.MinValue ? "" : " AND L.IDUSER = :usr") + events + " ORDER BY L.CODE DESC)" +
                    (lcr.MaxRowsToReturn > 0 ? " WHERE ROWNUM <= :max" : "");
                cmd.Parameters.AddWithValue("org", lcr.OrgCode);
                cmd.Parameters.AddWithValue("beg", lcr.dtFltBeg);
                // The end bound is exclusive and moved to the next midnight, so the whole end day
                // is included. For example, a dtFltEnd of 10 March 15:00 becomes < 11 March 00:00.
                cmd.Parameters.AddWithValue("end", lcr.dtFltEnd.Date.AddDays(1));
                cmd.Parameters.AddWithValue("min", lcr.MinJrnCode);
                // These parameters are added under the same conditions that put :usr and :max into
                // the SQL text, which keeps the parameter names matched to the query.
                if (lcr.IdUser != int.MinValue)
                    cmd.Parameters.AddWithValue("usr", lcr.IdUser);
                if (lcr.MaxRowsToReturn > 0)
                    cmd.Parameters.AddWithValue("max", lcr.MaxRowsToReturn);
                using (OracleDataReader r = cmd.ExecuteReader())
                    table.Load(r);
            }
            return table;
        }

        /// <summary>
        /// Removes every journal row that refers to the given card.
        /// </summary>
        public void DeleteEventsByCode(long cardCode)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            using (var cmd = new OracleCommand("DELETE FROM LOGSEVENT WHERE CARDCODE = :card", con))
            {
                cmd.Parameters.AddWithValue("card", cardCode);
                cmd.ExecuteNonQuery();
            }
        }
    }

    public class MailAddrBookMgr : IMailData
    {
    }

    

    //--------------  P04 tabmap COMPARER  ------------
    internal class P04GetTabMapKey
    {
        public string Table;
        public string Field;

        public P04GetTabMapKey(string t, string f)
        {
            Table = t; Field = f;
        }
    }

    internal class P04GetMapKeyCmp : System.Collections.Generic.IEqualityComparer<P04GetTabMapKey>
    {
        public bool Equals(P04GetTabMapKey x, P04GetTabMapKey y)
        {
            return x.Table == y.Table && x.Field == y.Field;
        }

        /// <summary>
        /// The hash is the XOR of both string hashes, so swapped Table and Field values hash alike,
        /// but Equals still tells those keys apart.
        /// </summary>
        public int GetHashCode(P04GetTabMapKey obj)
        {
            return obj.Table.GetHashCode() ^ obj.Field.GetHashCode();
        }
    }
}
