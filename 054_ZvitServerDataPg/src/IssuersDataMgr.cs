/*
 * Lists the cards of one form for an organisation and period as a DataTable of form name, card
 * MODDATE and card CODE, newest modification first. OrgHelper handles the period first and may
 * change it before the query runs.
 */
using System;
using Npgsql;
using ZvitServerData;
using System.Data;
using ZvitInterface;

namespace ZvitServerDataPg
{
    class IssuersDataMgr : IIssuersData, IDisposable
    {
        #region Implementation of IIssuersData

        public DataTable GetIssuersData(string charcode, long IDOrg, DateTime PerDate, int PerType)
        {
            DataTable dt = new DataTable();
            // PerDate and PerType are passed by reference, so the query uses whatever values this
            // call leaves in them.
            OrgHelper.GetPeriodIssuerForCumulativeSum(charcode, ref PerDate, ref PerType);
            // The conditions on CARD columns in WHERE drop rows that have no card. COALESCE counts
            // a null DELETED as not deleted, and ORDER BY 2 sorts on MODDATE, newest first.
            string sql = @"SELECT FORM.NAME, CARD.MODDATE, CARD.CODE
                                FROM CARD 
                                RIGHT JOIN FORM ON (CARD.FORM = FORM.CODE)
                                WHERE FORM.CHARCODE = :FormCd AND CARD.PERTYPE = :PType
                                AND CARD.PERDATE = :PDate AND COALESCE(CARD.DELETED, 0) <> 1
                                AND CARD.IDORG = :IDOrg
                                ORDER BY 2 DESC";
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cm = new NpgsqlCommand(sql, cn) )
            {
                cm.Parameters.AddWithValue("FormCd", charcode);
                cm.Parameters.AddWithValue("PType", PerType);
                cm.Parameters.AddWithValue("PDate", PerDate);
                cm.Parameters.AddWithValue("IDOrg", IDOrg);
                using(NpgsqlDataReader rd = cm.ExecuteReader(CommandBehavior.Default))
                {
                    dt.Load(rd);
                }
            }
           
            return dt;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            
        }
        #endregion
    }
}
