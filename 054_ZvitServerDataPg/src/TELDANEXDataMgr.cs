using System;
using Npgsql;
using System.Data;
using ZvitServerData;
using ZvitData;

namespace ZvitServerDataPg
{
    #region TELDANEXDataMgr

    public partial class TELDANEXDataMgr : ZvitServerData.IPFUData, IDisposable
    {
        #region FindanyF2

        /// <summary>
        /// Returns FINDANI rows joined to their card for one organization and period type, limited
        /// to forms 946 and 3312. FORMTYPENAME takes the first non-null of N5..N8 in that order,
        /// and is empty when all four are null.
        /// </summary>
        public PFUDS.FINDANI2DataTable GetFINDANI(Int64 idOrg, Int32 pertype, DateTime perdate)
        {
            PFUDS ds = new PFUDS();
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT " +
                            "FINDANI.CODE, " +
                            "FINDANI.CARDCODE, " +
                            "FINDANI.RECNO, " +
                            "FINDANI.REP_NYEAR, " +
                            "FINDANI.KPU_INN, " +
                            "FINDANI.KPU_FAM, " +
                            "FINDANI.KPU_IMJ, " +
                            "FINDANI.KPU_OTC, " +
                            "FINDANI.N12, " +
 
                            "FINDANI.N13, " +
                            "FINDANI.PN, " +
                            
                            "FINDANI.A13, " +
                            "FINDANI.B13, " +
                            "FINDANI.C13, " +
                            "FINDANI.D13, " +
                            "FINDANI.E13, " +
                            
                            "CARD.STATUS, " +
                            "CARD.MODDATE, " +
                            @"case 
                              when coalesce(N5, 'n5') <> 'n5' then 'Початкова' 
                              when coalesce(N6, 'n6') <> 'n6' then 'Коригуюча' 
                              when coalesce(N7, 'n7') <> 'n7' then 'Скасовуюча' 
                              when coalesce(N8, 'n8') <> 'n8' then 'Призначення пенсії'
                              else '' 
                              end as FORMTYPENAME " +

                            "FROM FINDANI " +
                            "INNER JOIN CARD ON CARD.CODE = FINDANI.CARDCODE " +
                            "WHERE (CARD.IDORG = :IDORG) " +
                            "AND ( CARD.FORM = 946" +
                            " or CARD.FORM = 3312 ) " +
                            "AND (CARD.PERTYPE = :PerType) " +
                            "/*AND_FILTER*/";

                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    cmd.Parameters.AddWithValue("PerType", pertype);


                    // A date at or before 1900-01-01 means no period date was given: the query
                    // then returns cards of every period date for this organization and period
                    // type, so default(DateTime) loads all periods.
                    if (perdate > new DateTime(1900, 1, 1))
                    {
                        cmd.Parameters.AddWithValue("PerDate", perdate);
                        SQLTools.InsertFilters(cmd, "CARD.PERDATE = :PerDate");
                    }

                    using (NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        // Load adds the reader rows to the table; an empty result leaves the table
                        // empty.
                        ds.FINDANI2.Load(dr);
                    }
                }
            }
            return ds.FINDANI2;
        }

        #endregion
    }

    #endregion
}
