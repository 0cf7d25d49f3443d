/*
 * Reads and writes the GOVPOSTING table and its HBGOVPOSTINGTYPE type lookup in Oracle, keyed by
 * file name and filtered by organisation and posting date. Each method gets its own connection
 * from DBConnect.NewConnect and disposes it before returning, so no connection or state is shared
 * between calls and they can be made in any order. Results come back either as scalar values or as
 * GovPostingDS tables: GOVPOSTING for posting rows and GPRST for the yearly report with resolved
 * names.
 */
using System;
using Devart.Data.Oracle;
using ZvitData;
using ZvitServerData;
namespace ZvitServerDataOra
{
    internal class GovPostingMgr: IGovPostingData 
    {
        /// <summary>
        /// Returns true when at least one GOVPOSTING row has this exact file name.
        /// </summary>
        public bool Exists(string fileName)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    // ROWNUM < 2 stops the scan at the first match; ExecuteScalar returns null
                    // when no row matches, which gives false.
                    cmd.CommandText = @"select 1 
                      from GOVPOSTING 
                      where FILENAME = :FILENAME AND ROWNUM < 2";
                    cmd.Parameters.AddWithValue("FILENAME", fileName);
                    return cmd.ExecuteScalar() != null;
                }
            }
        }

        /// <summary>
        /// Writes the pending inserts, updates and deletes in ds.GOVPOSTING to the database, chosen
        /// per row by its row state.
        /// </summary>
        public void Save(GovPostingDS ds)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand insCmd = conn.CreateCommand())
                using (OracleCommand updCmd = conn.CreateCommand())
                using (OracleCommand delCmd = conn.CreateCommand())
                {
                    insCmd.CommandText = @"insert into GOVPOSTING
                      (FILENAME, PART, PTYPE, PDATE, RCVDATE, DATA)
                      values 
                      (:FILENAME, :PART, :PTYPE, :PDATE, :RCVDATE, :DATA)";

                    updCmd.CommandText = @"update GOVPOSTING
                      set PART = :PART,
                          PTYPE = :PTYPE,
                          PDATE = :PDATE,
                          RCVDATE = :RCVDATE,
                          DATA = :DATA
                      where (FILENAME = :FILENAME)";

                    delCmd.CommandText = @"delete from GOVPOSTING
                      where (FILENAME = :FILENAME)";

                    // The command builder derives the adapter's insert, update and delete
                    // statements from this select, so the table's columns and key decide how each
                    // changed row is written.
                    using (OracleDataAdapter da = new OracleDataAdapter("select * from GOVPOSTING where (FILENAME = :FILENAME)", conn))
                    using (OracleCommandBuilder bld = new OracleCommandBuilder(da))
                    {
                        da.InsertCommand = bld.GetInsertCommand();
                        da.UpdateCommand = bld.GetUpdateCommand();
                        da.DeleteCommand = bld.GetDeleteCommand();

                        da.Update(ds.GOVPOSTING);
                        // Marks every row unchanged only after Update succeeds, so calling Save
                        // again does not repeat the same changes; if Update throws, the rows keep
                        // their pending state.
                        ds.GOVPOSTING.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Loads one organisation's postings whose PDATE falls on any day from dateBeg to dateEnd
        /// inclusive, without their file contents.
        /// </summary>
        public GovPostingDS GetByPerWithoutData(DateTime dateBeg, DateTime dateEnd,long org)
        {
            GovPostingDS res = new GovPostingDS();
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    // DATA is selected as NULL so listing a period does not transfer the stored
                    // contents; GetData fetches them one file at a time.
                    cmd.CommandText = @"select FILENAME, PART, PTYPE, PDATE, RCVDATE, NULL as DATA
                      from GOVPOSTING  
                      where PDATE >= :DATEBEG and PDATE < :DATEEND and IDORG=:IDORG";
                    cmd.Parameters.AddWithValue("DATEBEG", dateBeg.Date);
                    // The upper bound is midnight after dateEnd, so with PDATE < it an end value
                    // at 14:00 on day D still includes every posting on day D.
                    cmd.Parameters.AddWithValue("DATEEND", dateEnd.AddDays(1.0).Date);
                    cmd.Parameters.AddWithValue("IDORG", org);
                    using (OracleDataAdapter da = new OracleDataAdapter(cmd))
                    {
                        da.Fill(res.GOVPOSTING);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the stored contents for the file name, or null when no row matches or DATA is
        /// NULL.
        /// </summary>
        public byte[] GetData(string fileName)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select DATA 
                      from GOVPOSTING 
                      where FILENAME = :FILENAME";
                    cmd.Parameters.AddWithValue("FILENAME", fileName);
                    var v = cmd.ExecuteScalar();
                    // ExecuteScalar gives null when there is no row and DBNull.Value when the
                    // column is NULL, and both end as null here.
                    return v == DBNull.Value ? null : (byte[])v;
                }
            }
        }

        /// <summary>
        /// Returns an empty string instead of null when the code is unknown or its NAME is NULL.
        /// </summary>
        public string GetPostingTypeName(int code)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select NAME from HBGOVPOSTINGTYPE where CODE=:p";
                    cmd.Parameters.AddWithValue("p", code);
                    var res = cmd.ExecuteScalar();
                    if (res == null || res == DBNull.Value)
                    {
                        return string.Empty;
                    }
                    return res.ToString();
                }
            }
        }

        /// <summary>
        /// Loads an organisation's postings dated within the calendar year into GPRST, with part
        /// and posting type names resolved.
        /// </summary>
        public GovPostingDS GetPostingRst(int year, long org)
        {
            GovPostingDS res = new GovPostingDS();
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    DateTime ds = new DateTime(year, 1, 1);
                    // The half-open range runs from 1 January of year up to 1 January of the next
                    // year, so any time on 31 December is included.
                    DateTime de = new DateTime(year + 1, 1, 1);
                    cmd.CommandText = @"select P.PDATE, P.RCVDATE, P.FILENAME, P.PART,
                                           PART.NAME as PARTNAME,
                                           HBGOVPOSTINGTYPE.NAME as POSTNAME
                                    from GOVPOSTING P
                                    left outer join PART on PART.CODE = P.PART
                                    left outer join HBGOVPOSTINGTYPE on HBGOVPOSTINGTYPE.CODE = P.PTYPE
                                    WHERE PDATE >= :DS and PDATE < :DE and IDORG=:IDORG";
                    cmd.Parameters.AddWithValue("DS", ds);
                    cmd.Parameters.AddWithValue("DE", de);
                    cmd.Parameters.AddWithValue("IDORG", org);
                    using (var rdr = cmd.ExecuteReader())
                    {
                        res.GPRST.Load(rdr);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Removes every row with this file name; no error is raised when none exists.
        /// </summary>
        public void DeletePosting(string fileName)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "delete from GOVPOSTING where FILENAME = :p";
                    cmd.Parameters.AddWithValue("p", fileName);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
