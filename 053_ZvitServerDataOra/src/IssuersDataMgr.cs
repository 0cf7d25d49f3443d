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

            // The period is normalised for cumulative-sum forms before querying, so the caller's
            // date and type may be replaced; the query must use the adjusted values.
            OrgHelper.GetPeriodIssuerForCumulativeSum(charcode, ref PerDate, ref PerType);

            // The WHERE filters on CARD columns, so the RIGHT JOIN keeps no card-less forms and
            // acts as an inner join. Rows marked DELETED = 1 are excluded; NULL counts as not
            // deleted.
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
                    // With no matching card the table still comes back with its columns and zero
                    // rows.
                    dt.Load(reader);
                }
            }
            return dt;
        }

        public void Dispose() { }
    }


    internal class JournalEventsMgr : IJournalEventsData
    {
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

        public int GetHashCode(P04GetTabMapKey obj)
        {
            // Equal keys give equal hashes because both fields are compared by value; a null Table
            // or Field throws here.
            return obj.Table.GetHashCode() ^ obj.Field.GetHashCode();
        }
    }
}
