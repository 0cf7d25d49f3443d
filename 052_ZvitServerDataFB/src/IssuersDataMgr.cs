/*
 * Lists the CARD rows for one form, organisation and period, newest modification first.
 * GetIssuersData first lets OrgHelper.GetPeriodIssuerForCumulativeSum change the period date and
 * type, then queries with the changed values. Dispose does nothing.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;
using System.Data;
using ZvitInterface;
using ZvitData;

namespace ZvitServerDataFB
{
    class IssuersDataMgr: IIssuersData, IDisposable
    {
        public DataTable GetIssuersData(string charcode, long IDOrg, DateTime PerDate, int PerType)
        {
            DataTable dtVidchoty = new DataTable();
            // PerDate and PerType are passed by ref, so the query uses whatever values the helper
            // leaves in them, which need not be the caller's.
            OrgHelper.GetPeriodIssuerForCumulativeSum(charcode, ref PerDate, ref PerType);
            // ORDER BY 2 sorts on CARD.MODDATE, the second selected column. COALESCE makes a NULL
            // DELETED or INTRASH flag count as not set, so such cards are kept.
            string sqlCommand = @"SELECT FORM.NAME, CARD.MODDATE, CARD.CODE
                                FROM CARD 
                                RIGHT JOIN FORM ON (CARD.FORM = FORM.CODE)
                                WHERE FORM.CHARCODE = @FormCd AND CARD.PERTYPE = @PType
                                AND CARD.PERDATE = @PDate AND COALESCE(CARD.DELETED, 0) <> 1
                                AND COALESCE(CARD.INTRASH, 0) <> 1
                                AND CARD.IDORG = @IDOrg
                                ORDER BY 2 DESC";
            using (var conn = DBConnect.NewConnect())
            using (var comm = new FbCommand(sqlCommand, conn))
            {
                comm.Parameters.AddWithValue("FormCd", charcode);
                comm.Parameters.AddWithValue("PType", PerType);
                comm.Parameters.AddWithValue("PDate", PerDate);
                comm.Parameters.AddWithValue("IDOrg", IDOrg);

                using (var dr = comm.ExecuteReader())
                {
                    dtVidchoty.Load(dr);
                }
            }

            return dtVidchoty;
        }

        public void Dispose()
        {
        }
    }
}
