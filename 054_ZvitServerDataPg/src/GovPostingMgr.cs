/*
 * Stores postings in GOVPOSTING, one row per FILENAME with part, type, posting and receive dates
 * and a DATA blob. Save sends a GovPostingDS table's pending changes through a data adapter. The
 * period and year queries list postings without their blobs, and GetData fetches the blob for one
 * file. Exists, GetData and DeletePosting look rows up by FILENAME, while HBGOVPOSTINGTYPE and
 * PART supply display names. Every method opens and closes its own connection.
 */
using System;
using System.Linq;
using System.Data;
using Npgsql;
using ZvitServerData;
using ZvitData;

namespace ZvitServerDataPg
{
    class GovPostingMgr : IGovPostingData
    {
        #region Implementation of IGovPostingData

        public bool Exists(string fileName)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cm = cn.CreateCommand())
            {
                cm.CommandText =
                    @"select 1 
                      from GOVPOSTING 
                      where FILENAME = :FILENAME limit 1";

                cm.Parameters.AddWithValue("FILENAME", fileName);

                // ExecuteScalar yields null when no row matches, so the result is true as soon as
                // one row has the name.
                return cm.ExecuteScalar() != null;
            }
        }

        /// <summary>
        /// Зберегти дані по поштовій операції
        /// </summary>
        /// <param name="ds"></param>
        public void Save(GovPostingDS ds)
        {
            // The three commands share one connection and go to one adapter, which picks a command
            // for each row by its state: added, modified or deleted.
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmInsert = cn.CreateCommand())
            using (NpgsqlCommand cmUpdate = cn.CreateCommand())
            using (NpgsqlCommand cmDelete = cn.CreateCommand())
            {
                cmInsert.CommandText =
                    @"insert into GOVPOSTING
                      (FILENAME, PART, PTYPE, PDATE, RCVDATE, DATA)
                      values 
                      (:FILENAME, :PART, :PTYPE, :PDATE, :RCVDATE, :DATA)";

                cmUpdate.CommandText =
                    @"update GOVPOSTING
                      set PART = :PART,
                          PTYPE = :PTYPE,
                          PDATE = :PDATE,
                          RCVDATE = :RCVDATE,
                          DATA = :DATA
                      where (FILENAME = :FILENAME)";

                cmDelete.CommandText =
                    @"delete from GOVPOSTING
                      where (FILENAME = :FILENAME)";

                // The parameters carry no type, so Npgsql infers it from each row value. Binding
                // goes by name, so each list only has to cover its command's placeholders.
                AddSourceParams(cmInsert, "FILENAME", "PART", "PTYPE", "PDATE", "RCVDATE", "DATA");
                AddSourceParams(cmUpdate, "PART", "PTYPE", "PDATE", "RCVDATE", "DATA", "FILENAME");
                AddSourceParams(cmDelete, "FILENAME");

                using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter())
                {
                    adapter.InsertCommand = cmInsert;
                    adapter.UpdateCommand = cmUpdate;
                    adapter.DeleteCommand = cmDelete;
                    adapter.Update(ds.GOVPOSTING);
                    // Marks every row unchanged, so a repeated Save with no new edits sends
                    // nothing.
                    ds.GOVPOSTING.AcceptChanges();
                }
            }

        }

        /// <summary>
        /// Each name serves as both parameter name and source column, so each placeholder must
        /// carry the name of a column in the table.
        /// </summary>
        private static void AddSourceParams(NpgsqlCommand cm, params string[] columns)
        {
            foreach (string column in columns)
                cm.Parameters.Add(new NpgsqlParameter { ParameterName = column, SourceColumn = column });
        }

        /// <summary>
        /// Отримати опис поштових операцій по терміну дії
        /// </summary>
        /// <param name="dateBeg"></param>
        /// <param name="dateEnd"></param>
        /// <returns></returns>
        public GovPostingDS GetByPerWithoutData(DateTime dateBeg, DateTime dateEnd, long org)
        {
            GovPostingDS ds = new GovPostingDS();
            
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cm = cn.CreateCommand())
            {
                // DATA comes back as NULL, which keeps the column in the table without reading the
                // blobs; GetData loads one when it is needed.
                cm.CommandText =
                    @"select FILENAME, PART, PTYPE, PDATE, RCVDATE, NULL as DATA
                      from GOVPOSTING  
                      where PDATE >= :DATEBEG and PDATE < :DATEEND and IDORG=:IDORG";
                // The range runs from midnight of dateBeg to midnight after dateEnd, exclusive. A
                // dateEnd at 15:30 on day D becomes D+1 at 00:00, so all of day D is included.
                cm.Parameters.AddWithValue("DATEBEG", dateBeg.Date);
                cm.Parameters.AddWithValue("DATEEND", dateEnd.AddDays(1).Date);
                cm.Parameters.AddWithValue("IDORG", org);

                using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(cm))
                {
                    adapter.Fill(ds.GOVPOSTING);
                }
            }
            return ds;
        }

        public byte[] GetData(string fileName)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cm = cn.CreateCommand())
            {
                cm.CommandText =
                    @"select DATA 
                      from GOVPOSTING 
                      where FILENAME = :FILENAME";

                cm.Parameters.AddWithValue("FILENAME", fileName);

                // No matching row gives null, which the cast passes through, and a NULL DATA gives
                // DBNull, which maps to null, so both cases return null.
                object o =  cm.ExecuteScalar();
                return
                    o == DBNull.Value ? null : (byte[]) o;
            }
        }
        
        #endregion

        #region кошики

        /// <summary>
        /// Повертає назву типу поштової операції за кодом.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string GetPostingTypeName(int code)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cm = cn.CreateCommand())
            {

                cm.CommandText = "select NAME from HBGOVPOSTINGTYPE where CODE=:p";
                cm.Parameters.AddWithValue("p", code);
                object o = cm.ExecuteScalar();
                // An unknown code and a null name both yield an empty string rather than null.
                if (o == null || o == DBNull.Value)
                {
                    return string.Empty;
                }

                return o.ToString();
            }
        }

        /// <summary>
        /// Повертає перелік поштових операцій організації за рік
        /// </summary>
        /// <param name="year"></param>
        /// <param name="org"></param>
        /// <returns></returns>
        public GovPostingDS GetPostingRst(int year, long org)
        {
            GovPostingDS dsGov = new GovPostingDS();

            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cm = cn.CreateCommand())
            {
                // The year runs from the first moment of that year up to, but not including, the
                // first moment of the next.
                DateTime dateStart = new DateTime(year, 1, 1);
                DateTime dateEnd = new DateTime(year + 1, 1, 1);

                // The left joins keep postings whose PART or PTYPE has no match, with a null
                // PARTNAME or POSTNAME.
                cm.CommandText = 
                    @"select P.PDATE, P.RCVDATE, P.FILENAME, P.PART,
                                           PART.NAME as PARTNAME,
                                           HBGOVPOSTINGTYPE.NAME as POSTNAME
                                    from GOVPOSTING P
                                    left outer join PART on PART.CODE = P.PART
                                    left outer join HBGOVPOSTINGTYPE on HBGOVPOSTINGTYPE.CODE = P.PTYPE
                                    WHERE PDATE >= :DS and PDATE < :DE and IDORG=:IDORG";
                cm.Parameters.AddWithValue("DS", dateStart);
                cm.Parameters.AddWithValue("DE", dateEnd);
                cm.Parameters.AddWithValue("IDORG", org);

                using (NpgsqlDataReader r = cm.ExecuteReader(CommandBehavior.Default))
                    dsGov.GPRST.Load(r);
            }
            return dsGov;
        }

        /// <summary>
        /// Видаляє із БД поштову операцію по імені файлу.
        /// </summary>
        /// <param name="fileName"></param>
        public void DeletePosting(string fileName)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cm = cn.CreateCommand())
            {
                cm.CommandText = "delete from GOVPOSTING where FILENAME = :p";
                cm.Parameters.AddWithValue("p", fileName);
                // Removes every row with that name; finding none is not an error.
                cm.ExecuteNonQuery();
            }
        }
        #endregion
    }
}
