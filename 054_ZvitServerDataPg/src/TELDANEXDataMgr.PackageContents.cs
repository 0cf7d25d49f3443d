/*
 * Reads and updates package data for PFU export in PostgreSQL through Npgsql, always joining the
 * detail tables to CARD and filtering by organisation, period type, period date and form number.
 * Each method opens its own connection with DBConnect.NewConnect, runs one or more parameterized
 * statements, and rethrows any NpgsqlException as a plain Exception carrying only its message. The
 * Get methods return DataTables of card codes, persons or summary rows for a package number (PN).
 * The Update and Delete methods assign, clear or reset PN values, remove card rows, or copy
 * FSPP_TAB1 lines into FSPP_SRC. UpdateFSPP_SRC and UpdateFINDANIWhenRemovePN run several
 * statements in a fixed order on one connection without a transaction, so a later failure leaves
 * the earlier statements in effect.
 */
using System;
using System.Data;
using Npgsql;
using ZvitServerData;
using ZvitData;

namespace ZvitServerDataPg
{
    public partial class TELDANEXDataMgr : IPFUData, IDisposable
    {
        #region IPFUData Members
        // Получить данные об знятях для выгрузки ПФУ
        public System.Data.DataTable GETFSSPP_MAINByPN(int pertype, System.DateTime perDate, long idorg, int pn)
        {
            // Returns one CARDCODE per FSPP_MAIN row that has package number pn and whose card is
            // form 899 with exactly this organisation, period type and period date. There is no
            // DISTINCT, so a card with several such rows is listed several times. When nothing
            // matches, the result is an empty table.
            DataTable list = new DataTable();
            string query =
@" SELECT FSPP_MAIN.CARDCODE 
 FROM FSPP_MAIN , CARD 
 WHERE FSPP_MAIN.CARDCODE =  CARD.CODE 
 AND FSPP_MAIN.PN = :PN 
 AND CARD.FORM = 899 
 AND CARD.PERTYPE = :PerType 
 AND CARD.PERDATE = :PerDate 
 AND CARD.IDORG = :IDOrg ";

            // The using block closes the connection when the method returns and also when the
            // rethrow below leaves it.
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                comm.Parameters.AddWithValue("PerDate", perDate);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PN", pn);
                try
                {
                    // Only database errors inside the try are converted. Load reads every row into
                    // the table before the reader is closed.
                    NpgsqlDataReader reader = comm.ExecuteReader();
                    list.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException Err)
                {
                    // Only the message is passed on, so callers get a plain Exception without the
                    // original Npgsql exception or its SQL state.
                    throw new Exception(Err.Message);
                }
            }
            return list;
        }

        // Получить данные об Изменениях для выгрузки ПФУ
        public System.Data.DataTable GetFINDANIByPN(int pertype, System.DateTime perDate, long idorg, int pn)
        {
            // Works the same way as GETFSSPP_MAINByPN, but reads FINDANI rows of package pn and
            // accepts cards of either form 946 or form 3312.
            DataTable list = new DataTable();
            string query =
@" SELECT FINDANI.CARDCODE 
 FROM FINDANI , CARD 
 WHERE FINDANI.CARDCODE =  CARD.CODE 
 AND FINDANI.PN = :PN 
 AND ( CARD.FORM = 946 OR CARD.FORM = 3312 )
 AND CARD.PERTYPE = :PerType 
 AND CARD.PERDATE = :PerDate 
 AND CARD.IDORG = :IDOrg ";

            // Creates a new connection per call; nothing is shared with the other methods except
            // the database.
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                comm.Parameters.AddWithValue("PerDate", perDate);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PN", pn);
                try
                {
                    NpgsqlDataReader reader = comm.ExecuteReader();
                    list.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
            return list;
        }

        // Получить данные о Приостановлениях для выгрузки ПФУ
        public System.Data.DataTable GetFPEN5_TAB1ByPN(int pertype, System.DateTime perDate, long idorg, int pn)
        {
            // Unlike the neighbouring queries, this one returns every FFPEN5_TAB1 column, not just
            // CARDCODE, for form 947 cards. It returns one row per table row in package pn.
            DataTable list = new DataTable();
            string query =
@" SELECT FFPEN5_TAB1.*
 FROM FFPEN5_TAB1 , CARD 
 WHERE FFPEN5_TAB1.CARDCODE =  CARD.CODE 
 AND FFPEN5_TAB1.PN = :PN 
 AND CARD.FORM = 947
 AND CARD.PERTYPE = :PerType 
 AND CARD.PERDATE = :PerDate 
 AND CARD.IDORG = :IDOrg ";

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                comm.Parameters.AddWithValue("PerDate", perDate);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PN", pn);
                try
                {
                    NpgsqlDataReader reader = comm.ExecuteReader();
                    list.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
            return list;
        }

        // Получить данные о Возобновлениях для выгрузки ПФУ
        public System.Data.DataTable GetFPEN6_MAINByPN(int pertype, System.DateTime perDate, long idorg, int pn)
        {
            // Same pattern for FFPEN6_MAIN rows of package pn on form 948 cards of the given
            // organisation and exact period.
            DataTable list = new DataTable();
            string query =
@" SELECT FFPEN6_MAIN.CARDCODE 
 FROM FFPEN6_MAIN , CARD 
 WHERE FFPEN6_MAIN.CARDCODE =  CARD.CODE 
 AND FFPEN6_MAIN.PN = :PN 
 AND CARD.FORM = 948
 AND CARD.PERTYPE = :PerType 
 AND CARD.PERDATE = :PerDate 
 AND CARD.IDORG = :IDOrg ";

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                comm.Parameters.AddWithValue("PerDate", perDate);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PN", pn);
                try
                {
                    NpgsqlDataReader reader = comm.ExecuteReader();
                    list.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
            return list;
        }

        // сохранение номера пачки для строки данных линии
        public void UpdateFSSP_MAINPNByCode(int pachka, int docCd)
        {
            // Assigns package number pachka to the FSPP_MAIN row whose own CODE equals docCd; the
            // match is on CODE, not on CARDCODE. A code with no row updates nothing and raises no
            // error.
            string query =
@" UPDATE FSPP_MAIN SET PN = :PACHKA WHERE CODE = :Code ";
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PACHKA", pachka);
                comm.Parameters.AddWithValue("Code", docCd);
                try
                {
                    comm.ExecuteNonQuery();
                    return;
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
        }

        /// <summary>
        /// Получить данные о физ лицах (работниках) с СПФУ пакетам
        /// </summary>
        /// <param name="idorg">Код организации</param>
        /// <param name="pertype">Код типа периода</param>
        /// <param name="perdate">Дата периода</param>
        /// <returns>Д/з с данными о физ лицах</returns>
        public ZvitData.PFUDS.PHYSPERSDataTable GetPersonsWSPFU (long idorg, int pertype, System.DateTime perdate)
        {
            // A new PFUDS data set is built on every call, and only its PHYSPERS table is returned
            // to the caller.
            ZvitData.PFUDS dt = new PFUDS();
            using (var conn = DBConnect.NewConnect())
            {
                // Selects the organisation's persons whose NOTUSED is null or 0. It keeps a person
                // when SPFU is null or 0, or when the subquery finds a maximum FFPEN5_TAB1.PN
                // among form 947 cards of this period type whose KPU_INN equals the person's NUM.
                // The same subquery fills the PN column. For example, a person with SPFU 0 is
                // returned with PN null. A person with SPFU 5 and matching rows carrying PN 3 and
                // 7 is returned with PN 7. A person with SPFU 5 and no matching non-null PN is
                // left out.
                string query = " select PHYSPERSONS.CODE, PHYSPERSONS.NUM, PHYSPERSONS.NAME, " +
                               " COALESCE(PHYSPERSONS.SPFU, 0) SPFU, " +
                               " (select max(FFPEN5_TAB1.PN) " +
                               " from FFPEN5_TAB1 " +
                               " where  PHYSPERSONS.NUM = FFPEN5_TAB1.KPU_INN and " +
                               " ((PHYSPERSONS.SPFU is not null ) and (PHYSPERSONS.SPFU <> 0)) and " +
                               " FFPEN5_TAB1.CARDCODE in ( select CARD.CODE from CARD " +
                               " where CARD.FORM = 947 and CARD.PERTYPE = :PerType " +
                               " /*AND_FILTER*/ and CARD.IDORG = :IDOrg)) PN " +
                               " from PHYSPERSONS " +
                               " where PHYSPERSONS.IDORG = :IDOrg and " +
                               " COALESCE(PHYSPERSONS.NOTUSED, 0) = 0 and " +
                               " ((PHYSPERSONS.SPFU is null ) or (PHYSPERSONS.SPFU = 0) or (( " +
                               " select max(FFPEN5_TAB1.PN) from FFPEN5_TAB1 " +
                               " where PHYSPERSONS.NUM = FFPEN5_TAB1.KPU_INN and " +
                               " ((PHYSPERSONS.SPFU is not null ) and (PHYSPERSONS.SPFU <> 0)) and " +
                               " FFPEN5_TAB1.CARDCODE in ( select CARD.CODE from CARD " +
                               " where CARD.FORM = 947 and CARD.PERTYPE = :PerType " +
                               " /*AND_FILTER*/ and CARD.IDORG = :IDOrg)) is not null) " +
                               " )";

                // IDOrg appears in both subqueries and in the outer WHERE; one named parameter
                // serves all three places.
                NpgsqlCommand comm = new NpgsqlCommand();
                comm.Connection = conn;
                comm.CommandText = query;
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PerType", pertype);
                if (perdate > new DateTime(1900, 1, 1))
                {
                    comm.Parameters.AddWithValue("PerDate", perdate);
                    SQLTools.InsertFilters(comm, "CARD.PERDATE = :PerDate");
                }
                try
                {
                    NpgsqlDataReader reader = comm.ExecuteReader();
                    // The typed PHYSPERS table receives the columns by name, which is why the
                    // query aliases them as CODE, NUM, NAME, SPFU and PN.
                    dt.PHYSPERS.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
            return dt.PHYSPERS;
        }
        /// <summary>
        /// Получить данные о сводках
        /// </summary>
        /// <param name="idorg">Код организации</param>
        /// <param name="pertype">Код типа периода</param>
        /// <param name="perdate">Дата периода</param>
        /// <returns>Д/з с данными о сводках</returns>
        public System.Data.DataTable GetFyr_Roz_MainPack(long idorg, int pertype, System.DateTime perdate)
        {
            // Builds one row per distinct FORMDATE and FILENAME pair from FYR_ROZ_MAIN lines of
            // form 968 cards. For each pair it counts the non-null NUM_REG values, sums N5 and N6
            // after casting them to integer (null counts as 0), and takes the earliest card
            // creation date. A null FORMDATE is reported as the fourteen-zero string that
            // GetFyr_Roz_MainSubPack accepts back. Each N5 and N6 value must be numeric text,
            // otherwise the cast raises an error that is rethrown below.
            DataTable list = new DataTable();
            string query =
@" select COALESCE(FYR_ROZ_MAIN.FORMDATE , '00000000000000') FORMDATE,
 FYR_ROZ_MAIN.FILENAME,
 0 CARDCODE,
 ' ' NAME_DOC,
 count(NUM_REG) NUM_REG,
 SUM(cast(COALESCE(FYR_ROZ_MAIN.N5, '0') as integer)) N5,
 SUM(cast(COALESCE(FYR_ROZ_MAIN.N6, '0') as integer)) N6,
 min(CARD.CRTDATE) CRTDATE
 from FYR_ROZ_MAIN , CARD 
 where (FYR_ROZ_MAIN.CARDCODE = CARD.CODE) 
 and (CARD.FORM = 968) 
 and (CARD.PERTYPE = :PerType) 
 and (CARD.IDORG = :IDOrg) 
 /*AND_FILTER*/ ";
            // GROUP BY is appended after the marker, so a date condition inserted at the marker
            // becomes part of the WHERE clause before the grouping. Rows are ordered by FORMDATE,
            // and PostgreSQL places the null group last in ascending order.
            query = query +
" group by FYR_ROZ_MAIN.FORMDATE, FYR_ROZ_MAIN.FILENAME order by FYR_ROZ_MAIN.FORMDATE";

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                // This uses the same 1 January 1900 threshold as the other summary queries, so the
                // same perdate gives the same set of cards in all of them.
                if (perdate > new DateTime(1900, 1, 1))
                {
                    comm.Parameters.AddWithValue("PerDate", perdate);
                    SQLTools.InsertFilters(comm, "CARD.PERDATE = :PerDate");
                }

                // Parameters are bound by name, so adding IDOrg after the filter step does not
                // matter for the SQL.
                comm.Parameters.AddWithValue("IDOrg", idorg);
                try
                {
                    NpgsqlDataReader reader = comm.ExecuteReader();
                    // On a table created just above there are no earlier rows, so OverwriteChanges
                    // loads the rows exactly as read.
                    list.Load(reader, LoadOption.OverwriteChanges);
                    reader.Close();
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
            return list;
        }
        /// <summary>
        /// Получить данные о подсводках для пакета сводок
        /// </summary>
        /// <param name="idorg">Код организации</param>
        /// <param name="pertype">Код типа периода</param>
        /// <param name="perdate">Дата периода</param>
        /// <param name="pformdate">Дата формирования и передачи в пфу пакета сводки</param>
        /// <returns>Д/з с данными о подсводках указанного пакета </returns>
        public System.Data.DataTable GetFyr_Roz_MainSubPack(long idorg, int pertype, System.DateTime perdate, string pformdate)
        {
            // Lists the individual FYR_ROZ_MAIN lines of one summary package, identified by
            // pformdate. Passing the FORMDATE value from a GetFyr_Roz_MainPack row selects that
            // group's lines. For example, '00000000000000' selects the lines whose FORMDATE is
            // null, because the second OR branch accepts exactly that string together with a null
            // date.
            DataTable list = new DataTable();
            string query =
@" select COALESCE(FYR_ROZ_MAIN.FORMDATE, '00000000000000') FORMDATE,
 FYR_ROZ_MAIN.CARDCODE,
 FYR_ROZ_MAIN.NAME_DOC,
 FYR_ROZ_MAIN.NUM_REG,
 FYR_ROZ_MAIN.N2,
 FYR_ROZ_MAIN.N5,
 FYR_ROZ_MAIN.N6,
 FYR_ROZ_MAIN.IDFORM, 
 CARD.CRTDATE
 from FYR_ROZ_MAIN, CARD 
 where (FYR_ROZ_MAIN.CARDCODE = CARD.CODE)
 AND ((FYR_ROZ_MAIN.FORMDATE = :pformdate ) OR ((:pformdate = '00000000000000') AND(FYR_ROZ_MAIN.FORMDATE is null))) 
 AND (CARD.FORM = 968) 
 AND (CARD.PERTYPE = :PerType) 
 AND (CARD.IDORG = :IDOrg) /*AND_FILTER*/";

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                if (perdate > new DateTime(1900, 1, 1))
                {
                    comm.Parameters.AddWithValue("PerDate", perdate);
                    SQLTools.InsertFilters(comm, "CARD.PERDATE = :PerDate");
                }
                comm.Parameters.AddWithValue("IDOrg", idorg);
                // pformdate is bound as text and compared directly with FORMDATE, so it must match
                // the stored text exactly, including its length.
                comm.Parameters.AddWithValue("pformdate", pformdate);
                try
                {
                    NpgsqlDataReader reader = comm.ExecuteReader();
                    list.Load(reader, LoadOption.OverwriteChanges);
                    reader.Close();
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
            return list;
        }
        /// <summary>
        /// Получить данные о документах подсводки, входящих в пакет
        /// </summary>
        /// <param name="idorg">Код организации</param>
        /// <param name="pertype">Код типа периода</param>
        /// <param name="perdate">Дата периода</param>
        /// <param name="pachka">Код пачки (номер в пачке (сводке) )</param>
        /// <param name="form">Код формы</param>
        /// <returns>Вернуть список документов, пофильтрованных по заданным параметрам </returns>
        public System.Data.DataTable GetFyr_Roz_MainSubSubPack(long idorg, int pertype, System.DateTime perdate, int pachka, int form)
        {
            // Combines the document cards of package pachka from four sources: FFPEN6 (joining
            // TAB1 and MAIN on the same card), FFPEN5_MAIN, FINDANI and FSPP_MAIN. Each branch is
            // DISTINCT on its own, but UNION ALL keeps a card that appears in two branches twice.
            // DOCNAME falls back to the FORM table's name when the card has none, and ORDER BY 3
            // sorts the combined result by that DOCNAME column.
            DataTable list = new DataTable();
            string query =
@" SELECT distinct FFPEN6_TAB1.CARDCODE, CARD.CRTDATE,
 COALESCE(CARD.DOCNAME, FORM.NAME) DOCNAME
 FROM FFPEN6_TAB1 , FFPEN6_MAIN , CARD, FORM
 WHERE (FFPEN6_TAB1.CARDCODE =  CARD.CODE) 
 AND (FFPEN6_MAIN.CARDCODE = CARD.CODE)
 AND (FFPEN6_MAIN.PN = :PN) 
 AND (CARD.FORM = :FORM) 
 AND (CARD.PERTYPE = :PerType) 
 AND (CARD.IDORG = :IDOrg)
 AND (CARD.FORM = FORM.CODE)
 /*AND_FILTER*/
 union all
 SELECT distinct FFPEN5_MAIN.CARDCODE, CARD.CRTDATE,
 COALESCE(CARD.DOCNAME, FORM.NAME) DOCNAME
 FROM FFPEN5_MAIN , CARD , FORM
 WHERE (FFPEN5_MAIN.CARDCODE =  CARD.CODE) 
 AND (FFPEN5_MAIN.PN = :PN) 
 AND (CARD.FORM = :FORM) 
 AND (CARD.PERTYPE = :PerType) 
 /*AND_FILTER*/
 AND (CARD.IDORG = :IDOrg) 
 AND (CARD.FORM = FORM.CODE)
 union all 
 SELECT distinct FINDANI.CARDCODE,
 CARD.CRTDATE, 
 COALESCE(CARD.DOCNAME, FORM.NAME) DOCNAME
 FROM FINDANI , CARD , FORM
 WHERE (FINDANI.CARDCODE =  CARD.CODE) 
 AND (FINDANI.PN = :PN) 
 AND ( ( :FORM = 946 ) OR ( :FORM =  3312 ) )
 AND (CARD.PERTYPE= :PerType) 
 /*AND_FILTER*/
 AND (CARD.IDORG = :IDOrg) 
 AND (CARD.FORM = FORM.CODE)
 union all 
 SELECT distinct FSPP_MAIN.CARDCODE, 
 CARD.CRTDATE , 
 COALESCE(CARD.DOCNAME, FORM.NAME) DOCNAME
 FROM FSPP_MAIN , CARD, FORM
 WHERE (FSPP_MAIN.CARDCODE =  CARD.CODE)
 AND (FSPP_MAIN.pn = :PN) 
 AND (CARD.FORM = :FORM) 
 AND (CARD.PERTYPE = :PerType)
 /*AND_FILTER*/
 AND (CARD.IDORG = :IDOrg) 
 AND (CARD.FORM = FORM.CODE)
 ORDER BY 3";

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                if (perdate > new DateTime(1900, 1, 1))
                {
                    comm.Parameters.AddWithValue("PerDate", perdate);
                    SQLTools.InsertFilters(comm, "CARD.PERDATE = :PerDate");
                }
                comm.Parameters.AddWithValue("IDOrg", idorg);
                // FORM is used in every branch. In the FINDANI branch it only works as a switch,
                // so that branch adds rows only when form is 946 or 3312 and, for any other form,
                // contributes nothing.
                comm.Parameters.AddWithValue("FORM", form);
                comm.Parameters.AddWithValue("PN", pachka);
                try
                {
                    NpgsqlDataReader reader = comm.ExecuteReader();
                    list.Load(reader, LoadOption.OverwriteChanges);
                    reader.Close();
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
            return list;
        }
        /// <summary>
        /// Обновить источник - выставить в Null номер предыдущй пачки
        /// </summary>
        /// <param name="pachka">Старый номер пачки</param>
        /// <param name="repyear">Год для фильтрации</param>
        /// <param name="idorg">Код организации</param>
        public void UpdateFSPP_SRCPNNull(int pachka, int repyear, long idorg)
        {
            // Clears PN on every FSPP_SRC row of this organisation and report year that still
            // carries the old package number pachka. When no row carries that number, nothing
            // changes.
            string query =
@" UPDATE FSPP_SRC SET PN = NULL 
 WHERE PN = :PACHKA 
 AND REPYEAR = :REPYEAR 
 AND IDORG = :IDOrg ";
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PACHKA", pachka);
                comm.Parameters.AddWithValue("REPYEAR", repyear);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                try
                {
                    comm.ExecuteNonQuery();
                    return;
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
        }
        /// <summary>
        /// обновить источник на новыми данными         
        /// </summary>
        /// <param name="idorg">Код организации</param>
        /// <param name="pertype">Код типа периода</param>
        /// <param name="perdate">Дата периода</param>
        public void UpdateFSPP_SRC(long idorg, int pertype, System.DateTime perdate)
        {
            // Step one copies FSPP_TAB1 lines of this period's form 899 cards into FSPP_SRC,
            // together with the card's PN, organisation and the year of its period date. The inner
            // join to CARD on FSPP_MAIN.CARDCODE drops lines with no FSPP_MAIN row, despite the
            // left join before it. This copy runs before the deletes below, so lines of cards
            // removed later in this method are already kept in FSPP_SRC.
            string comm_str =
 @" insert into FSPP_SRC (
  PN,
  TAB1_A2,
  TAB1_A3,
  TAB1_A4,
  TAB1_A5,
  TAB1_A6,
  TAB1_A7,
  TAB1_A8,
  TAB1_SPRTYPE,
  IDORG,
  REPYEAR
  )
  select distinct
  FSPP_MAIN.PN,
  FSPP_TAB1.TAB1_A2,
  FSPP_TAB1.TAB1_A3,
  FSPP_TAB1.TAB1_A4,
  FSPP_TAB1.TAB1_A5,
  FSPP_TAB1.TAB1_A6,
  FSPP_TAB1.TAB1_A7,
  FSPP_TAB1.TAB1_A8,
  FSPP_TAB1.TAB1_SPRTYPE,
  CARD.IDORG,
  extract(year from CARD.PERDATE) 
  from FSPP_TAB1
  left join FSPP_MAIN on (FSPP_TAB1.CARDCODE = FSPP_MAIN.CARDCODE)
  inner join CARD on (FSPP_MAIN.CARDCODE = CARD.CODE
  and CARD.FORM = 899
  and CARD.IDORG = :IDOrg
  and CARD.PERTYPE = :PerType 
  and CARD.PERDATE = :PerDate)
  where ";
            // A line is copied only when A2 to A5 are all set and FSPP_SRC has no row with the
            // same A2 to A5 for this organisation and year. PostgreSQL evaluates NOT EXISTS
            // against FSPP_SRC as it was before this statement, so within one run only DISTINCT
            // decides between lines that share A2 to A5 but differ in other columns.
            comm_str = comm_str +
"   FSPP_TAB1.TAB1_A2 is not null and " +
"   FSPP_TAB1.TAB1_A3 is not null and " +
"   FSPP_TAB1.TAB1_A4 is not null and " +
"   FSPP_TAB1.TAB1_A5 is not null and " +
"   not exists ( select 1 " +
"      from FSPP_SRC s where " +
"      s.TAB1_A2 = FSPP_TAB1.TAB1_A2 and " +
"      s.TAB1_A3 = FSPP_TAB1.TAB1_A3 and " +
"      s.TAB1_A4 = FSPP_TAB1.TAB1_A4 and " +
"      s.TAB1_A5 = FSPP_TAB1.TAB1_A5 and " +
"      s.IDORG = :IDOrg and " +
"      s.REPYEAR = extract(year from CARD.PERDATE) ) ";

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(comm_str, conn);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PerType", pertype);
                comm.Parameters.AddWithValue("PerDate", perdate);
                try
                {
                    // No transaction is opened, so each ExecuteNonQuery takes effect on its own,
                    // and a failure in a later step does not undo this insert.
                    comm.ExecuteNonQuery();

                }
                catch (NpgsqlException e)
                { 
                    throw new Exception(e.Message);
                }
                // Step two deletes this period's form 899 cards whose FSPP_MAIN row has PN 0 or
                // null, or whose PN is not registered as the text of NUM_REG in a FYR_ROZ_MAIN
                // line of a form 968 card of the same period and organisation. Only lines with
                // IDFORM 899 or N2 'LAB_PLG' or 'PLG_LST' count as registrations. For example, a
                // card with PN 12 survives only if such a line has NUM_REG '12'.
                comm.CommandText =
                @" delete from CARD 
                  WHERE CARD.FORM = 899   
                  AND CARD.PERTYPE = :PerType 
                  AND CARD.PERDATE = :PerDate ";
                comm.CommandText = comm.CommandText +
                @" AND CARD.IDORG = :IDOrg  
                  AND EXISTS (  
                  SELECT 1 FROM FSPP_MAIN m WHERE m.CARDCODE = CARD.CODE";
                // CAST turns the numeric PN into varchar so that it can be compared with the text
                // column NUM_REG.
                comm.CommandText = comm.CommandText + " and ( ( m.PN = 0 ) or ( m.PN is null ) or ( not exists (  " +
"     SELECT 1  " +
"       FROM FYR_ROZ_MAIN , CARD c  " +
"      WHERE FYR_ROZ_MAIN.CARDCODE =  c.CODE  " +
"        AND FYR_ROZ_MAIN.NUM_REG = CAST(m.PN AS varchar)  " +
"        AND ((FYR_ROZ_MAIN.IDFORM = 899) OR (FYR_ROZ_MAIN.N2 = 'LAB_PLG') OR (FYR_ROZ_MAIN.N2 = 'PLG_LST'))";
                comm.CommandText = comm.CommandText + "        AND c.FORM = 968 AND c.PERTYPE = :PerType ";
                comm.CommandText = comm.CommandText + " AND c.PERDATE = :PerDate ";
                comm.CommandText = comm.CommandText +
"       AND c.IDOrg = :IDOrg ) ) )" +
"   )";
                try
                {
                    comm.ExecuteNonQuery();

                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }

                // Step three deletes this period's form 899 cards that have no FSPP_MAIN row at
                // all, a case that step two's EXISTS test never reaches.
                comm.CommandText =
@" delete from CARD 
  WHERE CARD.FORM = 899   
  AND CARD.PERTYPE = :PerType 
  AND CARD.PERDATE = :PerDate ";
                comm.CommandText = comm.CommandText +
@" AND CARD.IDORG = :IDOrg  
   AND NOT EXISTS (  
   SELECT 1 FROM FSPP_MAIN m WHERE m.CARDCODE = CARD.CODE)"; 
                try
                {
                    comm.ExecuteNonQuery();

                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
                // The last statement uses no parameters, so the bound values are removed before
                // the command is reused.
                comm.Parameters.Clear();

                // Step four removes FSPP_TAB1 lines whose card no longer exists. It is not limited
                // to this organisation or period, so it also removes such lines left from any
                // earlier deletion.
                comm.CommandText =
                 @" delete from FSPP_TAB1 
                 WHERE NOT EXISTS (  
                 SELECT 1 FROM CARD WHERE FSPP_TAB1.CARDCODE = CARD.CODE )";
                try
                {
                    comm.ExecuteNonQuery();
                    return;
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }
        /// <summary>
        /// обновить источник - выставить в null сводки, не привязанные к линиям данных
        /// </summary>
        /// <param name="idorg">Код организации</param>
        /// <param name="pertype">Код типа периода</param>
        /// <param name="perdate">Дата периода</param>
        /// <param name="repyear">Год для фильтрации</param>
        public void UpdateFSPPPNNULL(long idorg, int pertype, System.DateTime perdate, int repyear)
        {
            // Clears PN on FSPP_SRC rows of this year and organisation when no form 899 card of
            // the given period has an FSPP_MAIN row with that PN. The first condition holds for
            // any non-null PN, 0 included. For example, a source row with PN 4 is cleared when no
            // FSPP_MAIN row of this period still has PN 4.
            string comm_str =
@" UPDATE FSPP_SRC s SET PN = null " +
"   WHERE ((s.PN is not null) or (s.PN <> 0)) " +
"   AND s.REPYEAR = :REPYEAR " +
"   AND s.IDOrg = :IDOrg " +
"   AND not exists ( " +
"    SELECT 1 " +
"      FROM FSPP_MAIN , CARD " +
"     WHERE FSPP_MAIN.CARDCODE =  CARD.CODE " +
"       AND FSPP_MAIN.PN = s.PN " +
"       AND CARD.FORM = 899 " +
"       AND CARD.PERTYPE = :PerType " +
"       AND CARD.PERDATE = :PerDate ";
            comm_str = comm_str + 
"       AND CARD.IDORG = :IDOrg ) ";
            // All four parameters are used by the single statement, and REPYEAR is passed
            // separately from perdate, so the caller decides which year's source rows are
            // examined.
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(comm_str, conn);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PerType", pertype);
                comm.Parameters.AddWithValue("PerDate", perdate);
                comm.Parameters.AddWithValue("REPYEAR", repyear);
                try
                {
                    comm.ExecuteNonQuery();
                    return;
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }
        /// <summary>
        /// Удалить данные о сострии работника об одном пакете
        /// </summary>
        /// <param name="cardcode">Код карточки</param>
        public void DeleteFspp_mainByCardCode(long cardcode)
        {
            // Deletes every FSPP_MAIN row of the given card. A card with no rows deletes nothing
            // and raises no error.
            string query =
@" DELETE FROM FSPP_MAIN WHERE FSPP_MAIN.CARDCODE = :CardCode ";
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    comm.ExecuteNonQuery();
                    return;
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
        }
        /// <summary>
        /// Удалить данные о вычетах об одном пакете
        /// </summary>
        /// <param name="cardcode">Код карточки</param>
        public void DeleteFspp_tab1ByCardCode(long cardcode)
        {
            // Deletes every FSPP_TAB1 line of the given card. This leaves FSPP_MAIN and CARD
            // unchanged.
            string query =
@" DELETE FROM FSPP_TAB1 WHERE FSPP_TAB1.CARDCODE = :CardCode ";
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    comm.ExecuteNonQuery();
                    return;
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
        }
        /// <summary>
        /// Вернуть список документов о состоянии работника одного пакета по номеру пачки
        /// </summary>
        /// <param name="idorg">Код организации</param>
        /// <param name="pertype">Код периода отчетности</param>
        /// <param name="perdate">Дата периода</param>
        /// <param name="pachka">Номер пачки</param>
        /// <returns>Список документов</returns>
        public System.Data.DataTable GetFSPP_MAIN(long idorg, int pertype, System.DateTime perdate, int pachka)
        {
            // Returns distinct card codes that have FSPP_MAIN rows in package pachka for this
            // organisation and exact period. Unlike GETFSSPP_MAINByPN, it applies no CARD.FORM
            // condition, so cards of any form with FSPP_MAIN rows qualify.
            DataTable list = new DataTable();
            string query =
@" SELECT DISTINCT FSPP_MAIN.CARDCODE
 FROM FSPP_MAIN , CARD 
 WHERE FSPP_MAIN.CARDCODE =  CARD.CODE 
 AND FSPP_MAIN.PN = :PACHKA 
 AND CARD.PERTYPE = :PerType 
 AND CARD.PERDATE = :PerDate ";
            query = query +
 " AND CARD.IDORG = :IDOrg ";
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                comm.Parameters.AddWithValue("PerDate", perdate);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PACHKA", pachka);
                try
                {
                    NpgsqlDataReader reader = comm.ExecuteReader();
                    list.Load(reader, LoadOption.OverwriteChanges);
                    reader.Close();
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
            return list;
        }
        /// <summary>
        /// Сбросить номер пачки (пн) у документов о возобновлениях, принадлежащих одному пакету
        /// </summary>
        /// <param name="idorg">Код организации</param>
        /// <param name="pertype">Код периода отчетности</param>
        /// <param name="perdate">Дата периода</param>
        /// <param name="pachka">Номер пачки</param>       
        public void UpdateFPEN6_MAIN(long idorg, int pertype, System.DateTime perdate, int pachka)
        {
            // Clears PN on FFPEN6_MAIN rows of package pachka whose card is form 948 of this
            // organisation and exact period. Rows of the same package under other periods keep
            // their number.
            string query =
@" UPDATE FFPEN6_MAIN SET PN = NULL 
  WHERE FFPEN6_MAIN.PN = :PACHKA 
    AND EXISTS (
               SELECT 1 
                 FROM CARD
                WHERE FFPEN6_MAIN.CARDCODE =  CARD.CODE 
                  AND CARD.FORM = 948 
                  AND CARD.PERTYPE = :PerType 
                  AND CARD.PERDATE = :PerDate ";
            query = query +
                @" AND CARD.IDOrg = :IDOrg )";
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                comm.Parameters.AddWithValue("PerDate", perdate);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PACHKA", pachka);
                try
                {
                    comm.ExecuteNonQuery();
                    return;
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
        }
        /// <summary>
        /// Выставить статус документам об изменениях одного пакета и сбросить у них номер пачки (пн)
        /// </summary>
        /// <param name="idorg">Код организации</param>
        /// <param name="pertype">Код периода отчетности</param>
        /// <param name="perdate">Дата периода</param>
        /// <param name="pachka">Номер пачки</param>  
        public void UpdateFINDANIWhenRemovePN(long idorg, int pertype, System.DateTime perdate, int pachka)
        {
            // Step one sets STATUS to 2 on this period's form 946 and 3312 cards that have FINDANI
            // rows with package pachka.
            string query =
                            " UPDATE CARD SET STATUS = 2 " +
"  WHERE ( CARD.FORM = 946 OR CARD.FORM = 3312 )" +
"    AND CARD.PERTYPE = :PerType " +
"    AND CARD.PERDATE = :PerDate ";
            query = query +
"    AND CARD.IDOrg = :IDOrg " +
"    AND EXISTS (" +
"               SELECT 1 " +
"                 FROM FINDANI " +
"                WHERE FINDANI.CARDCODE =  CARD.CODE " +
"                  AND FINDANI.PN = :PACHKA )";
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlCommand comm = new NpgsqlCommand(query, conn);
                comm.Parameters.AddWithValue("PerType", pertype);
                comm.Parameters.AddWithValue("PerDate", perdate);
                comm.Parameters.AddWithValue("IDOrg", idorg);
                comm.Parameters.AddWithValue("PACHKA", pachka);
                try
                {
                    // This must run before the PN reset below, because once FINDANI.PN is null the
                    // EXISTS test finds no rows and no card status would change.
                    comm.ExecuteNonQuery();
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }

                // Step two clears PN on those same FINDANI rows, restricted by the same forms,
                // organisation and period as step one.
                query = 
" UPDATE FINDANI SET PN = NULL " +
"  WHERE FINDANI.PN = :PACHKA "+
"    AND EXISTS (" +
"               SELECT 1 " +
"                 FROM CARD " +
"                WHERE FINDANI.CARDCODE =  CARD.CODE " +
"                  AND ( CARD.FORM = 946 OR CARD.FORM = 3312 ) " +
"                  AND CARD.PERTYPE = :PerType " +
"                  AND CARD.PERDATE = :PerDate ";
            query = query +
"                  AND CARD.IDOrg = :IDOrg )";
                // The command is reused with its bound parameters, so the second statement sees
                // the same PerType, PerDate, IDOrg and PACHKA values as the first.
                comm.CommandText = query;
                try
                {
                    comm.ExecuteNonQuery();
                    return;
                }
                catch (NpgsqlException Err)
                {
                    throw new Exception(Err.Message);
                }
            }
        }
        #endregion


    }
}
