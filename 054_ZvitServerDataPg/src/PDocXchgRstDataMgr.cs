/*
 * Returns every partition from RDPART paired with each of its system groups from RDSYSGRP, loaded
 * into a typed PARTGRP table. The inner join leaves out partitions that have no group. The
 * connection, command and reader are each disposed by their using blocks once the table is filled.
 */
using System.Linq;
using ZvitServerData;
using ZvitData;
using Npgsql;

namespace ZvitServerDataPg
{
    public class PDocXchgRstDataMgr:IPDocXchgRstData
    {
        public PDocXchgDS.PARTGRPDataTable GetPartGrpList(long userId)
        {
            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                using (NpgsqlCommand sqlCmd = scon.CreateCommand())
                {
                    // Rows are sorted by partition SORTNUM and then by group name, so each
                    // partition's groups come out together in alphabetical order.
                    sqlCmd.CommandText = @"select RDPART.CODE as CODE,
                             RDPART.NAME as NAME,
                             RDSYSGRP.CODE as GRPCODE,
                             RDSYSGRP.PARTCODE as GRPPART,
                             RDSYSGRP.NAME as GRPNAME
                      from RDPART
                      inner join RDSYSGRP on RDSYSGRP.PARTCODE = RDPART.CODE
                      order by RDPART.SORTNUM, RDSYSGRP.NAME";
                    using (NpgsqlDataReader reader = sqlCmd.ExecuteReader())
                    {
                        PDocXchgDS.PARTGRPDataTable datatable = new PDocXchgDS.PARTGRPDataTable();
                        datatable.Load(reader);
                        return datatable;
                    }
                }
            }
        }
    }
}
