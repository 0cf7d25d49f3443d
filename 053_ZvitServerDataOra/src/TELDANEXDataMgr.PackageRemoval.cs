/*
 * Reads and clears the PN values that link rows of the FFPEN6, FFPEN5, FINDANI and FSPP tables to
 * CARD rows. It also deletes those rows by card code, rewrites the KPU name fields and KPU_INN
 * across three tables, and maintains FSPP_SRC. Each method takes a new connection from
 * DBConnect.NewConnect inside a using block, binds organisation, period type, period date or PN
 * values as named parameters, and runs one or more statements on that connection. Most methods
 * catch OracleException and rethrow a plain Exception carrying only its message. GetFSPP_TAB1,
 * GetFSPP_SRC and the FSPP_SRCDataTable overload of UpdateFSPP_SRC reuse the daFSPP_TAB1 and
 * daFSPP_SRC adapter fields, so those adapters' command state persists between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Devart.Data.Oracle;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataOra
{
    public partial class TELDANEXDataMgr : UserControl, IPFUData
    {
        #region IPFUData Members

        /// <summary>
        /// Lists the distinct cards of one organisation, period type and form whose main rows have
        /// PN equal to pachka. The rows come from four sources in turn: FFPEN6_MAIN (only cards
        /// that also have FFPEN6_TAB1 rows), FFPEN5_MAIN, FINDANI and FSPP_MAIN. Each row gives
        /// CARDCODE, CRTDATE and DOCNAME, which falls back to the FORM table's NAME when
        /// CARD.DOCNAME is null. ORDER BY 3 sorts the whole union by DOCNAME.
        /// </summary>
        public DataTable GetFyr_Roz_MainSubSubPack(long idorg, int pertype, DateTime perdate, 
            int pachka, int form)
        {
            DataTable result = new DataTable();
            string sqlText = @" SELECT distinct FFPEN6_TAB1.CARDCODE, CARD.CRTDATE,
 NVL(CARD.DOCNAME, ""FORM"".NAME) DOCNAME
 FROM FFPEN6_TAB1 , FFPEN6_MAIN , CARD, ""FORM""
 WHERE (FFPEN6_TAB1.CARDCODE =  CARD.CODE)
 AND (FFPEN6_MAIN.CARDCODE = CARD.CODE)
 AND (FFPEN6_MAIN.PN = :PN)
 AND (CARD.""FORM"" = :FORM)
 AND (CARD.PERTYPE = :PerType)
 AND (CARD.IDORG = :IDOrg)
 AND (CARD.""FORM"" = ""FORM"".CODE)
 /*AND_FILTER*/
 union all
 SELECT distinct FFPEN5_MAIN.CARDCODE, CARD.CRTDATE,
 NVL(CARD.DOCNAME, ""FORM"".NAME) DOCNAME
 FROM FFPEN5_MAIN , CARD , ""FORM""
 WHERE (FFPEN5_MAIN.CARDCODE =  CARD.CODE)
 AND (FFPEN5_MAIN.PN = :PN)
 AND (CARD.""FORM"" = :FORM)
 AND (CARD.PERTYPE = :PerType)
 /*AND_FILTER*/
 AND (CARD.IDORG = :IDOrg)
 AND (CARD.""FORM"" = ""FORM"".CODE)
 union all
 SELECT distinct FINDANI.CARDCODE,  CARD.CRTDATE,
 NVL(CARD.DOCNAME, ""FORM"".NAME) DOCNAME
 FROM FINDANI , CARD , ""FORM""
 WHERE (FINDANI.CARDCODE =  CARD.CODE)
 AND (FINDANI.PN = :PN)
 AND ((  :FORM = 946 ) OR (  :FORM =  3312 ))
 AND (CARD.PERTYPE= :PerType)
 /*AND_FILTER*/
 AND (CARD.IDORG = :IDOrg)
 AND (CARD.""FORM"" = ""FORM"".CODE)
 union all
 SELECT distinct FSPP_MAIN.CARDCODE,  CARD.CRTDATE ,
 NVL(CARD.DOCNAME, ""FORM"".NAME) DOCNAME
 FROM FSPP_MAIN , CARD , ""FORM""
 WHERE (FSPP_MAIN.CARDCODE =  CARD.CODE)
 AND (FSPP_MAIN.pn = :PN)
 AND (CARD.""FORM"" = :FORM)
 AND (CARD.PERTYPE = :PerType)
 /*AND_FILTER*/
 AND (CARD.IDORG = :IDOrg)
 AND (CARD.""FORM"" = ""FORM"".CODE)
 ORDER BY 3";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand selectCommand = new OracleCommand(sqlText, conn);
                selectCommand.Parameters.AddWithValue("PerType", pertype);
                // A date after 1 Jan 1900 binds PerDate and passes a CARD.PERDATE condition to
                // SQLTools.InsertFilters. A default or earlier date requests no date condition, so
                // cards of every period date of that period type are listed.
                if (perdate > new DateTime(1900, 1, 1))
                {
                    selectCommand.Parameters.AddWithValue("PerDate", perdate);
                    SQLTools.InsertFilters(selectCommand, "CARD.PERDATE = :PerDate");
                }
                selectCommand.Parameters.AddWithValue("IDOrg", idorg);
                selectCommand.Parameters.AddWithValue("FORM", form);
                selectCommand.Parameters.AddWithValue("PN", pachka);
                try
                {
                    OracleDataReader dataReader = selectCommand.ExecuteReader();
                    // OverwriteChanges loads the rows as unchanged, so the returned table reports
                    // no pending changes.
                    result.Load(dataReader, LoadOption.OverwriteChanges);
                    dataReader.Close();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }

            return result;
        }

        /// <summary>
        /// Detaches every FSPP_SRC row of one organisation and report year from PN pachka by
        /// setting PN to NULL. Rows with other PN values, years or organisations are untouched, and
        /// zero matching rows is not an error.
        /// </summary>
        public void UpdateFSPP_SRCPNNull(int pachka, int repyear, long idorg)
        {
            string sql = @" UPDATE FSPP_SRC SET FSPP_SRC.PN = NULL
 WHERE FSPP_SRC.PN = :PACHKA
 AND FSPP_SRC.REPYEAR = :REPYEAR
 AND FSPP_SRC.IDORG = :IDOrg 
";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand commandDelete = new OracleCommand(sql, conn);
                commandDelete.Parameters.AddWithValue("PACHKA", pachka);
                commandDelete.Parameters.AddWithValue("REPYEAR", repyear);
                commandDelete.Parameters.AddWithValue("IDOrg", idorg);
                try
                {
                    commandDelete.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Copies new keys from the period's form 899 cards into FSPP_SRC and then prunes those
        /// cards. It runs four statements on one command in a fixed order: copy TAB1 keys, delete
        /// cards whose PN is unmatched, delete cards without an FSPP_MAIN row, then delete
        /// FSPP_TAB1 rows left without a card. No transaction is begun here, unlike in
        /// UpdatePersonification.
        /// </summary>
        public void UpdateFSPP_SRC(long idorg, int pertype, DateTime perdate)
        {
            // The copy must run first because it reaches FSPP_TAB1 only through CARD; once the
            // later deletes remove a card, its TAB1 rows can no longer be copied. A TAB1 row is
            // copied only when A2 to A5 are all non-null and those four values are not yet in
            // FSPP_SRC for this organisation and the card's PERDATE year. Example: values already
            // stored under REPYEAR 2023 add nothing for a 2023 card, while the same values stored
            // only under 2022 add a 2023 row. DISTINCT also covers PN and SPRTYPE.
            string sqlText = @" insert into FSPP_SRC (
  FSPP_SRC.PN,
  FSPP_SRC.TAB1_A2,
  FSPP_SRC.TAB1_A3,
  FSPP_SRC.TAB1_A4,
  FSPP_SRC.TAB1_A5,
  FSPP_SRC.TAB1_A6,
  FSPP_SRC.TAB1_A7,
  FSPP_SRC.TAB1_A8,
  FSPP_SRC.TAB1_SPRTYPE,
  FSPP_SRC.IDORG,
  FSPP_SRC.REPYEAR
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
   and CARD.""FORM"" = 899
   and CARD.IDORG = :IDOrg
   and CARD.PERTYPE = :PerType
   and CARD.PERDATE = :PerDate)
 where 
 FSPP_TAB1.TAB1_A2 is not null and
 FSPP_TAB1.TAB1_A3 is not null and
 FSPP_TAB1.TAB1_A4 is not null and
 FSPP_TAB1.TAB1_A5 is not null and
 not exists ( select 1
 from FSPP_SRC s where
  s.TAB1_A2 = FSPP_TAB1.TAB1_A2 and
  s.TAB1_A3 = FSPP_TAB1.TAB1_A3 and
  s.TAB1_A4 = FSPP_TAB1.TAB1_A4 and
  s.TAB1_A5 = FSPP_TAB1.TAB1_A5 and
  s.IDORG = :IDOrg and 
  s.REPYEAR = extract(year from CARD.PERDATE))
";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand insertCommand = new OracleCommand(sqlText, conn);
                insertCommand.Parameters.AddWithValue("IDOrg", idorg);
                insertCommand.Parameters.AddWithValue("PerType", pertype);
                insertCommand.Parameters.AddWithValue("PerDate", perdate);
                try
                {
                    insertCommand.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
                // Reusing the command keeps IDOrg, PerType and PerDate bound. A form 899 card of
                // the period is deleted when any FSPP_MAIN row of it has PN 0 or null, or a PN
                // that no FYR_ROZ_MAIN row matches as NUM_REG. That FYR_ROZ_MAIN row must sit on a
                // form 968 card of the same organisation, period type and date and have IDFORM 899
                // or N2 'LAB_PLG' or 'PLG_LST'. Example: a card whose main row has PN 12 survives
                // only if such a row has NUM_REG 12.
                insertCommand.CommandText = @" delete from CARD 
 WHERE CARD.""FORM"" = 899
 AND CARD.PERTYPE = :PerType
 AND CARD.PERDATE = :PerDate
 AND CARD.IDORG = :IDOrg
 AND EXISTS (
 SELECT 1 FROM FSPP_MAIN m WHERE m.CARDCODE = CARD.CODE
  and ( ( m.PN = 0 ) or ( m.PN is null ) or ( 
   not exists (
 SELECT 1
 FROM FYR_ROZ_MAIN , CARD c
 WHERE FYR_ROZ_MAIN.CARDCODE =  c.CODE
 AND FYR_ROZ_MAIN.NUM_REG = m.PN
 AND ((FYR_ROZ_MAIN.IDFORM = 899) OR (FYR_ROZ_MAIN.N2 = 'LAB_PLG') OR (FYR_ROZ_MAIN.N2 = 'PLG_LST'))
 AND c.""FORM"" = 968
 AND c.PERTYPE = :PerType
 AND c.PERDATE = :PerDate
 AND c.IDOrg = :IDOrg ) ) ) )";
                try
                {
                    insertCommand.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
                // Form 899 cards of the period with no FSPP_MAIN row at all never satisfy the
                // EXISTS of the previous delete, so this statement removes them separately.
                insertCommand.CommandText = @" delete from CARD 
 WHERE CARD.""FORM"" = 899
 AND CARD.PERTYPE = :PerType
 AND CARD.PERDATE = :PerDate
 AND CARD.IDORG = :IDOrg
 AND NOT EXISTS (
  SELECT 1 FROM FSPP_MAIN m WHERE m.CARDCODE = CARD.CODE)";
                try
                {
                    insertCommand.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }

                // The final statement has no bind variables, so the period parameters are dropped
                // before it runs.
                insertCommand.Parameters.Clear();
                // No organisation or period condition applies here. Every FSPP_TAB1 row whose
                // CARDCODE has no CARD row is deleted, whatever it came from, and this is how the
                // TAB1 rows of the cards just deleted go away.
                insertCommand.CommandText = @" delete from FSPP_TAB1 
 WHERE NOT EXISTS (
 SELECT 1 FROM CARD WHERE FSPP_TAB1.CARDCODE = CARD.CODE )";
                try
                {
                    insertCommand.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Clears PN on FSPP_SRC rows of one organisation and report year whose PN is no longer
        /// carried by any FSPP_MAIN row on a form 899 card of the given period. Example: a row with
        /// PN 5 is cleared when no such card has an FSPP_MAIN row with PN 5.
        /// </summary>
        public void UpdateFSPPPNNULL(long idorg, int pertype, DateTime perdate, int repyear)
        {
            // A row whose PN is already null is not updated, because for null the first condition
            // evaluates to unknown and the row is not selected. A row with PN 0 passes that
            // condition and is cleared unless a matching form 899 card has an FSPP_MAIN row with
            // PN 0.
            string sqlText = @" UPDATE FSPP_SRC s SET s.PN = null
 WHERE ((s.PN is not null) or (s.PN <> 0))
  AND s.REPYEAR = :REPYEAR
  AND s.IDOrg = :IDOrg
  AND not exists (
   SELECT 1
     FROM FSPP_MAIN , CARD
    WHERE FSPP_MAIN.CARDCODE =  CARD.CODE
      AND FSPP_MAIN.PN = s.PN
      AND CARD.""FORM"" = 899
      AND CARD.PERTYPE = :PerType
      AND CARD.PERDATE = :PerDate
      AND CARD.IDORG = :IDOrg )";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand updateCommand = new OracleCommand(sqlText, conn);
                updateCommand.Parameters.AddWithValue("IDOrg", idorg);
                updateCommand.Parameters.AddWithValue("PerType", pertype);
                updateCommand.Parameters.AddWithValue("PerDate", perdate);
                updateCommand.Parameters.AddWithValue("REPYEAR", repyear);
                try
                {
                    updateCommand.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Deletes every FSPP_MAIN row of one card. The CARD row and its FSPP_TAB1 rows are not
        /// touched here.
        /// </summary>
        public void DeleteFspp_mainByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FSPP_MAIN WHERE FSPP_MAIN.CARDCODE = :CardCode ";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand command = new OracleCommand(sql, conn);
                command.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Deletes every FSPP_TAB1 row of one card, leaving FSPP_MAIN and CARD as they are. A card
        /// code with no rows deletes nothing, without error.
        /// </summary>
        public void DeleteFspp_tab1ByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FSPP_TAB1 WHERE FSPP_TAB1.CARDCODE = :CardCode ";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand command = new OracleCommand(sql, conn);
                command.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Returns the distinct codes of cards of one organisation, period type and period date
        /// that have an FSPP_MAIN row with PN pachka. There is no form condition, so FSPP_MAIN
        /// membership alone decides. Unlike GetFyr_Roz_MainSubSubPack, this method always binds the
        /// period date, even a default one.
        /// </summary>
        public DataTable GetFSPP_MAIN(long idorg, int pertype, DateTime perdate, int pachka)
        {
            DataTable result = new DataTable();
            string sqlText = @" SELECT DISTINCT FSPP_MAIN.CARDCODE
 FROM FSPP_MAIN , CARD
 WHERE FSPP_MAIN.CARDCODE =  CARD.CODE
 AND FSPP_MAIN.PN = :PACHKA
 AND CARD.PERTYPE = :PerType
 AND CARD.PERDATE = :PerDate
 AND CARD.IDORG = :IDOrg 
";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand selectCommand = new OracleCommand(sqlText, conn);
                selectCommand.Parameters.AddWithValue("PerType", pertype);
                selectCommand.Parameters.AddWithValue("PerDate", perdate);
                selectCommand.Parameters.AddWithValue("IDOrg", idorg);
                selectCommand.Parameters.AddWithValue("PACHKA", pachka);
                try
                {
                    OracleDataReader dataReader = selectCommand.ExecuteReader();
                    result.Load(dataReader, LoadOption.OverwriteChanges);
                    dataReader.Close();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }

            return result;
        }

        /// <summary>
        /// Sets PN to NULL on FFPEN6_MAIN rows that have PN pachka, but only when their card is a
        /// form 948 card of the given organisation, period type and period date. The cards
        /// themselves are left in place.
        /// </summary>
        public void UpdateFPEN6_MAIN(long idorg, int pertype, DateTime perdate, int pachka)
        {
            string sqlText = @" UPDATE FFPEN6_MAIN SET FFPEN6_MAIN.PN = NULL
  WHERE FFPEN6_MAIN.PN = :PACHKA
    AND EXISTS (
               SELECT 1
                 FROM CARD
                WHERE FFPEN6_MAIN.CARDCODE =  CARD.CODE
                  AND CARD.""FORM"" = 948
                  AND CARD.PERTYPE = :PerType
                  AND CARD.PERDATE = :PerDate
                  AND CARD.IDOrg = :IDOrg )";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand updateCommand = new OracleCommand(sqlText, conn);
                updateCommand.Parameters.AddWithValue("PerType", pertype);
                updateCommand.Parameters.AddWithValue("PerDate", perdate);
                updateCommand.Parameters.AddWithValue("IDOrg", idorg);
                updateCommand.Parameters.AddWithValue("PACHKA", pachka);
                try
                {
                    updateCommand.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Takes PN pachka off the FINDANI cards of one organisation and period in two steps. First
        /// it sets STATUS 2 on each form 946 or 3312 card of the period that has a FINDANI row with
        /// that PN. Then it clears PN on those FINDANI rows. Both statements share one command and
        /// its four parameters.
        /// </summary>
        public void UpdateFINDANIWhenRemovePN(long idorg, int pertype, DateTime perdate, int pachka)
        {
            string sqlText = @" UPDATE CARD SET CARD.STATUS = 2
  WHERE ( CARD.""FORM"" = 946 OR CARD.""FORM"" = 3312 )
    AND CARD.PERTYPE = :PerType
    AND CARD.PERDATE = :PerDate
    AND CARD.IDORG = :IDOrg
    AND EXISTS (
               SELECT 1
                 FROM FINDANI
                WHERE FINDANI.CARDCODE =  CARD.CODE
                  AND FINDANI.PN = :PACHKA )";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand updateCommand = new OracleCommand(sqlText, conn);
                updateCommand.Parameters.AddWithValue("PerType", pertype);
                updateCommand.Parameters.AddWithValue("PerDate", perdate);
                updateCommand.Parameters.AddWithValue("IDOrg", idorg);
                updateCommand.Parameters.AddWithValue("PACHKA", pachka);
                try
                {
                    updateCommand.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
                // This update must follow the status update. The status update finds its cards
                // through FINDANI.PN = :PACHKA, so clearing PN first would leave it no rows to
                // mark.
                sqlText = @" UPDATE FINDANI SET FINDANI.PN = NULL
  WHERE FINDANI.PN = :PACHKA
    AND EXISTS (
               SELECT 1
                 FROM CARD
                WHERE FINDANI.CARDCODE =  CARD.CODE
                  AND ( CARD.""FORM"" = 946 OR CARD.""FORM"" = 3312 )
                  AND CARD.PERTYPE = :PerType
                  AND CARD.PERDATE = :PerDate
                  AND CARD.IDORG = :IDOrg )";
                updateCommand.CommandText = sqlText;
                try
                {
                    updateCommand.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Returns CODE, KPU_INN and CARDCODE of FFPEN5_TAB1 rows with PN pachka on form 947 cards
        /// of one organisation, period type and period date. The PN test is on the TAB1 row itself,
        /// whereas GetFyr_Roz_MainSubSubPack tests FFPEN5_MAIN.PN.
        /// </summary>
        public DataTable GetFPEN5_TAB1(long idorg, int pertype, DateTime perdate, int pachka)
        {
            DataTable result = new DataTable();
            string sqlText = @" SELECT FFPEN5_TAB1.CODE, FFPEN5_TAB1.KPU_INN, FFPEN5_TAB1.CARDCODE
 FROM FFPEN5_TAB1 , CARD
 WHERE FFPEN5_TAB1.CARDCODE = CARD.CODE 
  AND FFPEN5_TAB1.PN = :PACHKA 
  AND CARD.""FORM"" = 947 
  AND CARD.PERTYPE = :PerType 
  AND CARD.PERDATE = :PerDate 
  AND CARD.IDORG = :IDOrg 
";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand selectCommand = new OracleCommand(sqlText, conn);
                selectCommand.Parameters.AddWithValue("PerType", pertype);
                selectCommand.Parameters.AddWithValue("PerDate", perdate);
                selectCommand.Parameters.AddWithValue("IDOrg", idorg);
                selectCommand.Parameters.AddWithValue("PACHKA", pachka);
                try
                {
                    OracleDataReader dataReader = selectCommand.ExecuteReader();
                    result.Load(dataReader, LoadOption.OverwriteChanges);
                    dataReader.Close();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes every FFPEN5_MAIN row of one card, leaving its FFPEN5_TAB1 rows and the CARD row
        /// in place.
        /// </summary>
        public void DeleteFFPEN5_mainByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FFPEN5_MAIN WHERE FFPEN5_MAIN.CARDCODE = :CardCode ";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand command = new OracleCommand(sql, conn);
                command.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Deletes every FFPEN5_TAB1 row of one card; FFPEN5_MAIN rows are removed by
        /// DeleteFFPEN5_mainByCardCode instead.
        /// </summary>
        public void DeleteFFPEN5_tab1ByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FFPEN5_TAB1 WHERE FFPEN5_TAB1.CARDCODE = :CardCode ";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand command = new OracleCommand(sql, conn);
                command.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Renames every FINDANI, FFPEN6_TAB1 and FFPEN5_TAB1 row of the organisation that carries
        /// the old tax number, and sets the new one. The three updates run in one transaction,
        /// committed after the last, so a failure leaves the earlier tables unchanged.
        /// </summary>
        public void UpdatePersonification(long idorg, string fam, string imj, string otc, string inn, string old_inn,
            DateTime dBeg, DateTime dEnd)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand command = new OracleCommand();
                string sDateBeg = String.Empty;
                // A year above 1899 counts as a supplied start date; a default DateTime, whose
                // year is 1, leaves the start columns unchanged. The date is written twice: split
                // into N15 day, N16 month and N17 year, and whole into DATEADD. Example: 5 March
                // 2021 binds N15 5, N16 3, N17 2021.
                if (dBeg.Year > 1899)
                {
                    sDateBeg = "f.N15 = :N15, f.N16 = :N16, f.N17 = :N17, DATEADD = :dateadd";
                    command.Parameters.AddWithValue("N15", dBeg.Day);
                    command.Parameters.AddWithValue("N16", dBeg.Month);
                    command.Parameters.AddWithValue("N17", dBeg.Year);
                    command.Parameters.AddWithValue("dateadd", dBeg);
                }
                // The leading comma lets the fragment follow the KPU_INN assignment directly. When
                // neither date is given, the SET list ends at KPU_INN.
                if (!String.IsNullOrEmpty(sDateBeg))
                    sDateBeg = sDateBeg.Insert(0, ", ");
                string sDateEnd = String.Empty;
                // The end date follows the same rule, split into N18, N19 and N20 with the whole
                // date in DATEEND. Start and end are independent, so either, both or neither may
                // be written.
                if (dEnd.Year > 1899)
                {
                    sDateEnd = "f.N18 = :N18, f.N19 = :N19, f.N20 = :N20, DATEEND = :dateend";
                    command.Parameters.AddWithValue("N18", dEnd.Day);
                    command.Parameters.AddWithValue("N19", dEnd.Month);
                    command.Parameters.AddWithValue("N20", dEnd.Year);
                    command.Parameters.AddWithValue("dateend", dEnd);
                }
                if (!String.IsNullOrEmpty(sDateEnd))
                    sDateEnd = sDateEnd.Insert(0, ", ");

                // Only rows whose KPU_INN equals old_inn on cards of this organisation change.
                // Rows of other organisations with the same old value stay as they are. Passing
                // the same value for inn and old_inn rewrites only the names and dates.
                string sql = @" update FINDANI f set f.KPU_FAM = :fam , 
 f.KPU_IMJ = :imj , 
 f.KPU_OTC = :otc,
 f.KPU_INN = :inn " + sDateBeg + sDateEnd + @"
 where exists ( select 1 from CARD c where f.CARDCODE = c.CODE 
                    and c.IDORG = :idorg )
    and f.KPU_INN = :old_inn ";

                command.CommandText = sql;
                command.Connection = conn;
                // The transaction is set on the command once, and it covers all three statements
                // because each one reuses this command object.
                OracleTransaction transaction = conn.BeginTransaction();
                command.Transaction = transaction;
                command.Parameters.AddWithValue("fam", fam);
                command.Parameters.AddWithValue("imj", imj);
                command.Parameters.AddWithValue("otc", otc);
                command.Parameters.AddWithValue("inn", inn);
                command.Parameters.AddWithValue("idorg", idorg);
                command.Parameters.AddWithValue("old_inn", old_inn);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
                // The date parameters are used only by the FINDANI update and are
                // dropped before the statements below reuse the command.
                if (!String.IsNullOrEmpty(sDateBeg))
                {
                    command.Parameters.RemoveAt("N15");
                    command.Parameters.RemoveAt("N16");
                    command.Parameters.RemoveAt("N17");
                    command.Parameters.RemoveAt("dateadd");
                }
                if (!String.IsNullOrEmpty(sDateEnd))
                {
                    command.Parameters.RemoveAt("N18");
                    command.Parameters.RemoveAt("N19");
                    command.Parameters.RemoveAt("N20");
                    command.Parameters.RemoveAt("dateend");
                }

                // FFPEN6_TAB1 and FFPEN5_TAB1 receive only the names and the new KPU_INN; no date
                // columns are set in them.
                sql = @" update FFPEN6_TAB1 f set f.KPU_FAM = :fam , f.KPU_IMJ = :imj , f.KPU_OTC = :otc, f.KPU_INN = :inn
  where exists ( select 1 from CARD c where f.CARDCODE = c.CODE 
                    and c.IDORG = :idorg )
    and f.KPU_INN = :old_inn ";
                command.CommandText = sql;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }

                sql = @" update FFPEN5_TAB1 f set f.KPU_FAM = :fam , f.KPU_IMJ = :imj , f.KPU_OTC = :otc, f.KPU_INN = :inn
  where exists ( select 1 from CARD c where f.CARDCODE = c.CODE 
                    and c.IDORG = :idorg )
    and f.KPU_INN = :old_inn ";
                command.CommandText = sql;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Deletes every FYR_ROZ_MAIN row of one card; the CARD row itself is not deleted here.
        /// </summary>
        public void DeleteFyr_Roz_Main(long cardcode)
        {
            string sql = @" DELETE FROM FYR_ROZ_MAIN WHERE FYR_ROZ_MAIN.CARDCODE = :CardCode ";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand command = new OracleCommand(sql, conn);
                command.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Deletes every FINDANI row of one card, without touching the CARD row or its STATUS.
        /// </summary>
        public void DeleteFindaniByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FINDANI WHERE FINDANI.CARDCODE = :CardCode ";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand command = new OracleCommand(sql, conn);
                command.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// Fills a new PFUDS FSPP_TAB1 table with the rows of one card through the shared
        /// daFSPP_TAB1 adapter. On each call the adapter's select command is pointed at this call's
        /// connection and card code. No catch surrounds Fill, so Oracle errors reach the caller
        /// unchanged.
        /// </summary>
        public PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1(long cardcode)
        {
            PFUDS ds = new PFUDS();

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                daFSPP_TAB1.SelectCommand.Connection = conn;
                (daFSPP_TAB1.SelectCommand.Parameters["CARDCODE"] as OracleParameter).Value = cardcode;
                daFSPP_TAB1.Fill(ds.FSPP_TAB1);
            }

            return ds.FSPP_TAB1;
        }

        /// <summary>
        /// Fills a new PFUDS FSPP_SRC table for one organisation through the shared daFSPP_SRC
        /// adapter. A repyear above 1900 adds a REPYEAR parameter and condition. A repyear of 0, or
        /// any year up to 1900, returns rows of every report year.
        /// </summary>
        public PFUDS.FSPP_SRCDataTable GetFSPP_SRC(long idOrg, int repyear)
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                daFSPP_SRC.SelectCommand.Connection = conn;
                (daFSPP_SRC.SelectCommand.Parameters["IDORG"] as OracleParameter).Value = idOrg;
                // The original command text is saved so the temporary year filter can be undone.
                // Without the restore below, the filter would stay in the shared adapter's command
                // and carry over into later calls.
                string selectText = daFSPP_SRC.SelectCommand.CommandText;
                if (repyear > 1900)
                {
                    daFSPP_SRC.SelectCommand.Parameters.AddWithValue("REPYEAR", repyear);
                    SQLTools.InsertFilters(daFSPP_SRC.SelectCommand, "REPYEAR = :REPYEAR");
                }
                try
                {
                    daFSPP_SRC.Fill(ds.FSPP_SRC);
                }
                finally
                {
                    // Restoring in finally puts back the saved text and removes REPYEAR even when
                    // Fill throws, so the next call starts from the unfiltered command.
                    daFSPP_SRC.SelectCommand.CommandText = selectText;
                    if (daFSPP_SRC.SelectCommand.Parameters.Contains("REPYEAR"))
                        daFSPP_SRC.SelectCommand.Parameters.RemoveAt("REPYEAR");
                }
            }

            return ds.FSPP_SRC;
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of dt back through daFSPP_SRC's insert,
        /// update and delete commands. All three commands are pointed at this call's connection
        /// first.
        /// </summary>
        public void UpdateFSPP_SRC(PFUDS.FSPP_SRCDataTable dt)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                daFSPP_SRC.DeleteCommand.Connection = conn;
                daFSPP_SRC.InsertCommand.Connection = conn;
                daFSPP_SRC.UpdateCommand.Connection = conn;
                // GetChanges returns null when no row is added, modified or deleted, so an
                // unchanged table skips Update entirely.
                if (dt.GetChanges() != null)
                {
                    try
                    {
                        daFSPP_SRC.Update(dt);
                    }
                    catch (OracleException exp)
                    {
                        throw new Exception(exp.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Lists HBPFU04 entries whose NUM equals the joined A2 to A5 values of FSPP_SRC rows of
        /// one organisation and report year. The list can be restricted to the given TAB1_SPRTYPE
        /// values.
        /// </summary>
        public DataTable GetFSPP_SRCByType(long idOrg, int repyear, List<int> types)
        {
            DataTable result = new DataTable();
            StringBuilder whereClause = new StringBuilder();
            // The type list is written into the SQL text from ints, so it holds only integer
            // literals and commas. Example: types 1 and 3 give " and src.TAB1_SPRTYPE in (1,3)".
            // An empty list adds no condition, and every type is returned.
            foreach (int t in types)
            {
                if (whereClause.Length > 0)
                    whereClause.Append(",");
                whereClause.Append(t);
            }
            if (whereClause.Length > 0)
            {
                whereClause.Insert(0, " and src.TAB1_SPRTYPE in (");
                whereClause.Append(")");
            }
            string where = whereClause.ToString();
            // NUM is the plain concatenation of A2, A3, A4 and A5 with no separator, and the join
            // compares that string with teldanex.NUM. Types 1, 2 and 3 each prefix NAME with a
            // bracketed label. A row of any other type gets a null NAME, because the CASE has no
            // ELSE.
            string sqlText = @"select teldanex.CODE, src.TAB1_A2 || src.TAB1_A3 || src.TAB1_A4 || src.TAB1_A5 as NUM, case src.TAB1_SPRTYPE
  when 1 then '[У.Праці] ' || teldanex.NAME
  when 2 then '[В.Років] ' || teldanex.NAME
  when 3 then '[БСВ] ' || teldanex.NAME
  end as NAME, teldanex.POSZAK
from HBPFU04 teldanex
 inner join FSPP_SRC src ON src.TAB1_A2 || src.TAB1_A3 || src.TAB1_A4 || src.TAB1_A5 = teldanex.NUM
 where src.REPYEAR = :REPYEAR
 and src.IDORG = :IDORG " + where;
            
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand selectCommand = new OracleCommand(sqlText, conn);
                selectCommand.Parameters.AddWithValue("IDORG", idOrg);
                selectCommand.Parameters.AddWithValue("REPYEAR", repyear);
                try
                {
                    OracleDataReader dataReader = selectCommand.ExecuteReader();
                    result.Load(dataReader);
                    dataReader.Close();
                }
                catch (OracleException exp)
                {
                    throw new Exception(exp.Message);
                }
            }

            return result;
        }

        #endregion
    }
}
