/*
 * Reads and writes government posting records in the GOVPOSTING table of a Firebird database,
 * looking rows up by file name or by organisation and period. The class has no fields: each method
 * takes a fresh connection from DBConnect.NewConnect and disposes it before returning, so calls
 * share no state and may come in any order. Period queries fill GovPostingDS tables, and the DATA
 * blob is read on its own through GetData.
 */
using System;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataFB
{
    public class GovPostingMgr : IGovPostingData
    {
        /// <summary>
        /// Returns true when at least one row has this file name, because select first 1 1 yields a
        /// single value on a match and ExecuteScalar returns null when no row comes back.
        /// </summary>
        public bool Exists(string fileName)
        {
            using (var conn = DBConnect.NewConnect())
            using (var comm = conn.CreateCommand())
            {
                comm.CommandText = @"select first 1 1 
                      from GOVPOSTING 
                      where FILENAME = @FILENAME";
                comm.Parameters.AddWithValue("@FILENAME", fileName);

                return comm.ExecuteScalar() != null;
            }
        }

        public void Save(GovPostingDS ds)
        {
            using (var conn = DBConnect.NewConnect())
            using (var da = new FbDataAdapter("select * from GOVPOSTING where (FILENAME = @FILENAME)", conn))
            {
                // The builder derives its insert, update and delete statements from the adapter's
                // select on GOVPOSTING.
                var comm = new FbCommandBuilder(da);
                DBConnect.UpdatePrepare(conn, ds.GOVPOSTING, "CODE", "GEN_GOVPOSTING_ID");
                da.InsertCommand = comm.GetInsertCommand();
                da.UpdateCommand = comm.GetUpdateCommand();
                da.DeleteCommand = comm.GetDeleteCommand();
                // Update sends each added, changed and deleted row. AcceptChanges then marks every
                // row unchanged, so saving the same dataset again sends nothing.
                da.Update(ds.GOVPOSTING);
                ds.GOVPOSTING.AcceptChanges();
            }
        }

        public GovPostingDS GetByPerWithoutData(DateTime dateBeg, DateTime dateEnd, long org)
        {
            var ds = new GovPostingDS();
            using (var conn = DBConnect.NewConnect())
            using (var comm = conn.CreateCommand())
            using (var da = new FbDataAdapter(comm))
            {
                // DATA comes back as NULL, so a period listing never reads the blobs.
                comm.CommandText = @"select FILENAME, PART, PTYPE, PDATE, RCVDATE, NULL as DATA
                      from GOVPOSTING  
                      where PDATE >= @DATEBEG and PDATE < @DATEEND and IDORG=@IDORG ";
                comm.Parameters.AddWithValue("@DATEBEG", dateBeg.Date);
                // The end bound is midnight after dateEnd's day and the query uses <, so the whole
                // end day is included. For example, a begin of day 1 at 10:30 and an end of day 5
                // at 09:00 select PDATE from midnight of day 1 up to, but not including, midnight
                // of day 6.
                comm.Parameters.AddWithValue("@DATEEND", dateEnd.AddDays(1).Date);
                comm.Parameters.AddWithValue("@IDORG", org);
                
                da.Fill(ds.GOVPOSTING);
            }
            return ds;
        }

        public byte[] GetData(string fileName)
        {
            using (var conn = DBConnect.NewConnect())
            using (var comm = conn.CreateCommand())
            {
                comm.CommandText = @"select DATA 
                      from GOVPOSTING 
                      where FILENAME = @FILENAME";
                comm.Parameters.AddWithValue("@FILENAME", fileName);

                // ExecuteScalar gives null when no row matches and DBNull when DATA is NULL. Both
                // cases return null, because casting a null object to byte[] yields null.
                object obj = comm.ExecuteScalar();

                return obj == DBNull.Value ? null : (byte[])obj;
            }

        }

        public string GetPostingTypeName(int code)
        {
            using (var conn = DBConnect.NewConnect())
            using (var comm = conn.CreateCommand())
            {
                comm.CommandText = "select NAME from HBGOVPOSTINGTYPE where CODE=@p";
                comm.Parameters.AddWithValue("@p", code);

                object obj = comm.ExecuteScalar();

                // A missing code and a NULL name both give an empty string, not null.
                if ((obj == null) || (obj == DBNull.Value))
                    return string.Empty;

                return obj.ToString();
            }
        }

        public GovPostingDS GetPostingRst(int year, long org)
        {
            GovPostingDS ds = new GovPostingDS();

            using (var conn = DBConnect.NewConnect())
            using (var comm = conn.CreateCommand())
            {
                // Covers one calendar year, from 1 January of year up to, but not including, 1
                // January of year + 1.
                var ds_ = new DateTime(year, 1, 1);
                var de = new DateTime(year + 1, 1, 1);

                // The left joins keep postings with no matching PART or PTYPE and leave PARTNAME
                // or POSTNAME NULL for them.
                comm.CommandText = @"select P.PDATE, P.RCVDATE, P.FILENAME, P.PART,
                                           PART.NAME as PARTNAME,
                                           HBGOVPOSTINGTYPE.NAME as POSTNAME
                                    from GOVPOSTING P
                                    left outer join PART on PART.CODE = P.PART
                                    left outer join HBGOVPOSTINGTYPE on HBGOVPOSTINGTYPE.CODE = P.PTYPE
                                    WHERE PDATE >= @DS and PDATE < @DE and IDORG=@IDORG";

                comm.Parameters.AddWithValue("@DS", ds_);
                comm.Parameters.AddWithValue("@DE", de);
                comm.Parameters.AddWithValue("@IDORG", org);

                using (var reader = comm.ExecuteReader())
                    ds.GPRST.Load(reader);
            }

            return ds;
        }

        public void DeletePosting(string fileName)
        {
            using (var conn = DBConnect.NewConnect())
            using (FbCommand comm = conn.CreateCommand())
            {
                comm.CommandText = "delete from GOVPOSTING where FILENAME = @p";
                comm.Parameters.AddWithValue("@p", fileName);

                comm.ExecuteNonQuery();
            }

        }

    }
}
