/*
 * Data access on a Firebird database for putting report rows into numbered batches ("pachka",
 * stored in PN columns) and for taking a batch apart again. Each public method calls
 * DBConnect.NewConnect once, runs parameterised SQL, usually loads the result into a fresh
 * DataTable, and rethrows any FbException as a plain Exception that carries only its message. The
 * PNIsNull queries list rows whose PN is null or 0, the Update...PN methods stamp a batch number
 * onto them, and the ...ByPN queries read a batch back. DeleteYrlDoc undoes a batch by looking up
 * its register rows and dispatching on their form id. FYR_ROZ_MAIN rows under form 968 cards are
 * listed grouped by FORMDATE (GetFyr_Roz_MainPack) and then in detail for one FORMDATE
 * (GetFyr_Roz_MainSubPack); the methods share no state apart from the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;
using ZvitData;
using System.Data;

namespace ZvitServerDataFB
{
    public partial class TELDANEXDataMgr : DisposeBaseControl, IPFUData
    {
        #region Update ----------------------------------------------------------------
        /// <summary>
        /// Puts one FFPEN5_TAB1 row, picked by its own CODE rather than its card, into batch
        /// pachka. Rows of the same card can therefore end up in different batches if callers pass
        /// different numbers.
        /// </summary>
        public void UpdateFFPEN5PNByCode(int pachka, long code)
        {
            // No organisation or period filter is applied, so the row is found by CODE alone; if
            // no row has this CODE, nothing changes and no error is raised.
            string query = @" UPDATE FFPEN5_TAB1 SET FFPEN5_TAB1.PN = @PACHKA WHERE FFPEN5_TAB1.CODE = @CODE ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    // The names here carry no @ prefix, while the SQL text uses @PACHKA and @CODE.
                    cmd.Parameters.AddWithValue("PACHKA", pachka);
                    cmd.Parameters.AddWithValue("CODE", code);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (FbException x)
                    {
                        // Callers receive a plain Exception with only the provider message. They
                        // can no longer catch FbException or read its error codes.
                        throw new Exception(x.Message);
                    }
                }
            }
        }
        #endregion Update end ----------------------------------------------------------------

        #region Select -----------------------------------------------------------------------

        /// <summary>
        /// Returns FINDANI rows of form 946 or 3312 cards that belong to the given organisation,
        /// period type and period date and whose PN is null or 0, meaning not yet batched. One row
        /// comes back per FINDANI row, so a card with several FINDANI rows is listed several times.
        /// </summary>
        public DataTable GetFINDANIPNIsNotNull(int pertype, DateTime perDate, long idorg)
        {
            DataTable dt = new DataTable();

            // IDFORM is the CARD column FORM under an alias, which lets callers tell form 946 rows
            // from form 3312 rows.
            string query = @" SELECT FINDANI.CARDCODE, CARD.""FORM"" IDFORM , CARD.STATUS  FROM FINDANI , CARD  WHERE FINDANI.CARDCODE =  CARD.CODE   AND ((FINDANI.PN is null) or (FINDANI.PN = 0))   AND ( CARD.""FORM"" = 946 OR CARD.""FORM"" = 3312 )   AND CARD.PERTYPE = @PERTYPE   AND CARD.PERDATE = @PerDate   AND CARD.IDORG = @IDOrg ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PERTYPE", pertype);
                    cmd.Parameters.AddWithValue("PerDate", perDate);
                    cmd.Parameters.AddWithValue("IDOrg", idorg);

                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            // An empty table with the selected columns is returned when nothing matches; an
            // exception is never used to signal that case.
            return dt;
        }

        /// <summary>
        /// Lists the unbatched (PN null or 0) FFPEN5_TAB1 rows of form 947 cards for one
        /// organisation and period. Each row carries its own CODE, so UpdateFFPEN5PNByCode can
        /// stamp rows one at a time.
        /// </summary>
        public DataTable GetFFPEN5_TAB1PNIsNull(int pertype, DateTime perDate, long idorg)
        {
            DataTable dt = new DataTable();

            // Rows are ordered by card and then by row code, so all rows of one card arrive
            // together and in a stable order. For example, card 10 rows 3 and 7 come before card
            // 12 row 1.
            string query = @" SELECT FFPEN5_TAB1.CARDCODE, FFPEN5_TAB1.CODE, FFPEN5_TAB1.KPU_INN , CARD.STATUS  FROM FFPEN5_TAB1 , CARD  WHERE FFPEN5_TAB1.CARDCODE = CARD.CODE   AND ((FFPEN5_TAB1.PN is null) or (FFPEN5_TAB1.PN = 0))   AND CARD.""FORM"" = 947   AND CARD.PERTYPE = @PerType   AND CARD.PERDATE = @PerDate   AND CARD.IDORG = @IDOrg   ORDER BY FFPEN5_TAB1.CARDCODE, FFPEN5_TAB1.CODE ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);
                    cmd.Parameters.AddWithValue("PerDate", perDate);
                    cmd.Parameters.AddWithValue("IDOrg", idorg);

                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Sets PN on the FFPEN6_MAIN row of one card; the code argument is matched against
        /// CARDCODE, not against a row CODE.
        /// </summary>
        public void UpdateFFPEN6MAINPNByCode(int pachka, long code)
        {
            // Because GetFFPEN6_TAB1PNIsNull filters on FFPEN6_MAIN.PN, this single update removes
            // every FFPEN6_TAB1 row of the card from that list at once.
            string query = @" UPDATE FFPEN6_MAIN SET FFPEN6_MAIN.PN = @PACHKA WHERE FFPEN6_MAIN.CARDCODE = @CARDCODE ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PACHKA", pachka);
                    cmd.Parameters.AddWithValue("CARDCODE", code);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }

                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the FFPEN6_TAB1 rows of form 948 cards whose main row has no PN yet. Each row is
        /// joined with K1 to K4 from FFPEN6_MAIN and the card status.
        /// </summary>
        public DataTable GetFFPEN6_TAB1PNIsNull(int pertype, DateTime perDate, long idorg)
        {
            DataTable dt = new DataTable();

            // The PN test is on FFPEN6_MAIN, not on FFPEN6_TAB1, so a card's table rows count as
            // unbatched or batched as a whole. The main K values repeat on every table row of the
            // card.
            string query = @" SELECT FFPEN6_MAIN.K1, FFPEN6_MAIN.K2, FFPEN6_MAIN.K3, FFPEN6_MAIN.K4, FFPEN6_TAB1.* , CARD.STATUS " +
                           @"   FROM FFPEN6_TAB1 , FFPEN6_MAIN , CARD " +
                           @"   WHERE FFPEN6_TAB1.CARDCODE =  CARD.CODE " +
                           @"   AND FFPEN6_MAIN.CARDCODE = FFPEN6_TAB1.CARDCODE " +
                           @"   AND ((FFPEN6_MAIN.PN is null) or (FFPEN6_MAIN.PN = 0)) " +
                           @"   AND CARD.""FORM"" = 948 " +
                           @"   AND CARD.PERTYPE = @PerType " +
                           @"   AND CARD.PERDATE = @PerDate " +
                           @"   AND CARD.IDORG = @IDOrg " +
                           @"   ORDER BY FFPEN6_TAB1.CARDCODE, FFPEN6_TAB1.CODE ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);
                    cmd.Parameters.AddWithValue("PerDate", perDate);
                    cmd.Parameters.AddWithValue("IDOrg", idorg);

                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Writes a size into column N4 of the FYR_ROZ_MAIN row for one card. If no row exists for
        /// that card, the update changes nothing.
        /// </summary>
        public void UpdatePackageFileSizeByCardcode(long cardcode, long size)
        {

            // The parameters are added in the opposite order to their use in the SQL, and they are
            // matched by name.
            string query = @"UPDATE FYR_ROZ_MAIN SET N4 = @size WHERE CARDCODE = @cardcode";
            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("cardcode", cardcode);
                    cmd.Parameters.AddWithValue("size", size);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }

                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Gives every FYR_ROZ_MAIN row that has this FORMDATE the same FILENAME. The filter is on
        /// FORMDATE alone, across all organisations and periods.
        /// </summary>
        public void UpdatePackageFileNamebyFormdate(string formdate, string filename)
        {
            // GetFyr_Roz_MainPack groups by FORMDATE and FILENAME. Giving all rows of one FORMDATE
            // the same name keeps them in a single group there.
            string query = @"UPDATE FYR_ROZ_MAIN SET FILENAME = @filename WHERE FORMDATE = @formdate";
            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("filename", filename);
                    cmd.Parameters.AddWithValue("formdate", formdate);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }

                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the FYR_ROZ_MAIN rows of form 968 cards for one organisation and period with
        /// exactly the given FORMDATE, together with the card creation date.
        /// </summary>
        public DataTable ExportTELDANEX(int pertype, DateTime perDate, long idorg, string formdate)
        {
            DataTable dt = new DataTable();

            // Unlike GetFyr_Roz_MainSubPack, this query has no branch for the '00000000000000'
            // value, so rows whose FORMDATE is null cannot be selected here.
            string query = @" SELECT " +
                           @"  FYR_ROZ_MAIN.FORMDATE, " +
                           @"  FYR_ROZ_MAIN.CARDCODE, " +
                           @"  FYR_ROZ_MAIN.NAME_DOC, " +
                           @"  FYR_ROZ_MAIN.NUM_REG, " +
                           @"  FYR_ROZ_MAIN.N2, " +
                           @"  FYR_ROZ_MAIN.N5, " +
                           @"  FYR_ROZ_MAIN.N6, " +
                           @"  FYR_ROZ_MAIN.IDFORM, " +
                           @"  CARD.CRTDATE " +
                           @"  FROM FYR_ROZ_MAIN, CARD " +
                           @"  WHERE FYR_ROZ_MAIN.CARDCODE = CARD.CODE " +
                           @"   AND FYR_ROZ_MAIN.FORMDATE = @pformdate" +
                           @"  AND CARD.""FORM"" = 968" +
                           @"  AND CARD.PERTYPE = @PerType" +
                           @"  AND CARD.PERDATE = @PerDate" +
                           @"  AND CARD.IDORG = @IDOrg ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);
                    cmd.Parameters.AddWithValue("PerDate", perDate);
                    cmd.Parameters.AddWithValue("IDOrg", idorg);
                    cmd.Parameters.AddWithValue("pformdate", formdate);
                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the card codes of form 899 FSPP_MAIN rows that are already in batch pn for the
        /// given organisation and period.
        /// </summary>
        public DataTable GETFSSPP_MAINByPN(int pertype, DateTime perDate, long idorg, int pn)
        {

            DataTable dt = new DataTable();

            string query = @" SELECT FSPP_MAIN.CARDCODE " +
                           @"  FROM FSPP_MAIN , CARD " +
                           @"  WHERE FSPP_MAIN.CARDCODE =  CARD.CODE " +
                           @"  AND FSPP_MAIN.PN = @PN" +
                           @"  AND CARD.""FORM"" = 899" +
                           @"  AND CARD.PERTYPE = @PerType" +
                           @"  AND CARD.PERDATE = @PerDate" +
                           @"  AND CARD.IDORG = @IDOrg ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);
                    cmd.Parameters.AddWithValue("PerDate", perDate);
                    cmd.Parameters.AddWithValue("IDOrg", idorg);
                    cmd.Parameters.AddWithValue("PN", pn);
                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the card codes of FINDANI rows of form 946 or 3312 that are in batch pn. It is
        /// the counterpart of GetFINDANIPNIsNotNull, which lists the rows not yet batched.
        /// </summary>
        public DataTable GetFINDANIByPN(int pertype, DateTime perDate, long idorg, int pn)
        {

            DataTable dt = new DataTable();

            string query = @" SELECT FINDANI.CARDCODE " +
                           @"  FROM FINDANI , CARD " +
                           @"  WHERE FINDANI.CARDCODE =  CARD.CODE " +
                           @"  AND FINDANI.PN = @PN " +
                           @"  AND ( CARD.""FORM"" = 946 OR CARD.""FORM"" = 3312 )" +
                           @"  AND CARD.PERTYPE = @PerType" +
                           @"  AND CARD.PERDATE = @PerDate" +
                           @"  AND CARD.IDORG = @IDOrg ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);
                    cmd.Parameters.AddWithValue("PerDate", perDate);
                    cmd.Parameters.AddWithValue("IDOrg", idorg);
                    cmd.Parameters.AddWithValue("PN", pn);
                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            return dt;
        }

        #endregion

        #region Delete -----------------------------------------------------------------------

        /// <summary>
        /// Removes batch pachka for one organisation and period. It finds the register rows in
        /// FYR_ROZ_MAIN whose NUM_REG equals the batch number and runs form-specific cleanup for
        /// each one. It then deletes those CARD records and their FYR_ROZ_MAIN rows.
        /// </summary>
        public void DeleteYrlDoc(long idorg, int pertype, DateTime perdate, int pachka)
        {

            DataTable dt = new DataTable();

            // The inner join keeps only cards that have a register row, and IDFORM comes from
            // FYR_ROZ_MAIN, not from CARD.FORM.
            string query = @" select  c.CODE, frm.IDFORM from CARD c " +
                           @"  inner join FYR_ROZ_MAIN frm on frm.CARDCODE = c.CODE " +
                           @"  where " +
                           @"  IDORG = @IDOrg and " +
                           @"  PERTYPE = @PerType and " +
                           @"  PerDate = @PerDate and " +
                           @"  frm.NUM_REG = @PN";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                // This command is not in a using block; it is disposed by hand after the read, and
                // the connection stays open for the deletes further down.
                FbCommand cmd = new FbCommand(query, conn);
                {
                    cmd.Parameters.AddWithValue("IDOrg", idorg);
                    cmd.Parameters.AddWithValue("PerType", pertype);
                    cmd.Parameters.AddWithValue("PerDate", perdate);
                    cmd.Parameters.AddWithValue("PN", pachka);
                    FbDataReader reader = null;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }

                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
                // The connection is still in scope after this point, so the cleanup calls and the
                // final deletes run inside the same using block.
                cmd.Dispose();

                System.Text.StringBuilder delidlist = new System.Text.StringBuilder();

                // On zero matching rows, no cleanup runs and the delete block below is skipped,
                // because delidlist stays empty.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Builds a comma list of card codes; for codes 101 and 205 it becomes
                        // "101,205".
                        if (delidlist.Length != 0)
                        {
                            delidlist.Append(",");
                        }
                        delidlist.Append(dr["CODE"].ToString());

                        // Rows with a null IDFORM still go into the delete list, but no
                        // form-specific cleanup runs for them.
                        if (dr["IDFORM"] != DBNull.Value)
                        {
                            int idform = Convert.ToInt32(dr["IDFORM"]);
                            // The cleanup arguments do not depend on the current row. If two
                            // register rows share an IDFORM, the same cleanup runs twice with the
                            // same idorg, pertype, perdate and pachka.
                            switch (idform)
                            {
                                // Form 899: the FSPP source rows are updated first, then every
                                // FSPP_MAIN card returned for this batch is removed.
                                case 899:
                                    // This call receives only the year of perdate, not the full
                                    // date or the period type.
                                    UpdateFSPP_SRCPNNull(pachka, perdate.Year, idorg);
                                    DataTable dtfspp_main = GetFSPP_MAIN(idorg, pertype, perdate, pachka);

                                    foreach (DataRow fspprow in dtfspp_main.Rows)
                                    {
                                        // A new RepDataMgr is created for each card here, while
                                        // case 947 creates one for the whole loop.
                                        RepDataMgr senddm = new RepDataMgr();

                                        // For each card, the main row is deleted before its table
                                        // rows, and then the document itself is removed through
                                        // RepDataMgr.
                                        DeleteFspp_mainByCardCode(Convert.ToInt64(fspprow["CARDCODE"]));
                                        DeleteFspp_tab1ByCardCode(Convert.ToInt64(fspprow["CARDCODE"]));
                                        senddm.DeleteDocument(Convert.ToInt64(fspprow["CARDCODE"]));
                                    }
                                    dtfspp_main.Dispose();
                                    break;
                                // Forms 946, 3312 and 3660 share one cleanup call. The query
                                // methods in this class only handle 946 and 3312.
                                case 946://ПФУ
                                case 3312://ПФУ Filia
                                case 3660://ПФУ
                                    UpdateFINDANIWhenRemovePN(idorg, pertype, perdate, pachka);
                                    break;
                                // Form 947: for each row of the batch, the person matched by
                                // KPU_INN gets its SPFU value set to 0, then the card's rows and
                                // document are deleted.
                                case 947://ППП Додаток 5
                                    RepDataMgr senddm5 = new RepDataMgr();
                                    PersonSprDataMgr pers5 = new PersonSprDataMgr();
                                    DataTable dtfpen5_main = GetFPEN5_TAB1(idorg, pertype, perdate, pachka);

                                    foreach (DataRow fpen5row in dtfpen5_main.Rows)
                                    {
                                        // A KPU_INN that is empty or null becomes an empty string
                                        // through ToString, and that string is passed on
                                        // unchanged.
                                        pers5.UpdatePhysPersonsSPFU(idorg, fpen5row["KPU_INN"].ToString(), 0);
                                        DeleteFFPEN5_tab1ByCardCode(Convert.ToInt64(fpen5row["CARDCODE"]));
                                        DeleteFFPEN5_mainByCardCode(Convert.ToInt64(fpen5row["CARDCODE"]));
                                        // Table rows are deleted before the main row, the reverse
                                        // of the order used for FSPP in case 899.
                                        senddm5.DeleteDocument(Convert.ToInt64(fpen5row["CARDCODE"]));
                                    }
                                    dtfpen5_main.Dispose();
                                    pers5.Dispose();
                                    break;
                                // Form 948 is handled by a single update call for the batch; no
                                // card or document is deleted in this case.
                                case 948://ППП Додаток 6 ( Тоже раздел3 )
                                    UpdateFPEN6_MAIN(idorg, pertype, perdate, pachka);
                                    break;
                            }
                        }
                    }
                }
                // Reached only when at least one register row was found.
                if (delidlist.Length != 0)
                {
                    FbCommand cmd_delete = new FbCommand();
                    // The IN list is built by joining strings from the CARD.CODE values read
                    // above, not from parameters.
                    cmd_delete.CommandText = "delete from FYR_ROZ_MAIN WHERE CARDCODE in (" + delidlist.ToString() + ")";
                    cmd_delete.Connection = conn;

                    FbCommand cmd_deletec = new FbCommand();
                    cmd_deletec.CommandText = "delete from CARD WHERE CODE in (" + delidlist.ToString() + ")";
                    cmd_deletec.Connection = conn;

                    try
                    {
                        // CARD rows are deleted before FYR_ROZ_MAIN rows. If the first delete
                        // fails, the second is not run and neither command is disposed.
                        cmd_deletec.ExecuteNonQuery();
                        cmd_delete.ExecuteNonQuery();
                        cmd_deletec.Dispose();
                        cmd_delete.Dispose();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
        }

        #endregion

        #region Methods Data ----------------------------
        /// <summary>
        /// Returns every column of the FFPEN5_TAB1 rows of form 947 cards that are in batch pn for
        /// the given organisation and period.
        /// </summary>
        public DataTable GetFPEN5_TAB1ByPN(int pertype, DateTime perDate, long idorg, int pn)
        {

            DataTable dt = new DataTable();

            string query = @" SELECT FFPEN5_TAB1.* " +
                           @"  FROM FFPEN5_TAB1 , CARD " +
                           @"  WHERE FFPEN5_TAB1.CARDCODE =  CARD.CODE " +
                           @"  AND FFPEN5_TAB1.PN = @PN" +
                           @"  AND CARD.""FORM"" = 947" +
                           @"  AND CARD.PERTYPE = @PerType" +
                           @"  AND CARD.PERDATE = @PerDate" +
                           @"  AND CARD.IDORG = @IDOrg ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);
                    cmd.Parameters.AddWithValue("PerDate", perDate);
                    cmd.Parameters.AddWithValue("IDOrg", idorg);
                    cmd.Parameters.AddWithValue("PN", pn);
                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the card codes of form 948 FFPEN6_MAIN rows in batch pn. The batch is held on
        /// the main row, matching UpdateFFPEN6MAINPNByCode.
        /// </summary>
        public DataTable GetFPEN6_MAINByPN(int pertype, DateTime perDate, long idorg, int pn)
        {

            DataTable dt = new DataTable();

            string query = @" SELECT FFPEN6_MAIN.CARDCODE " +
                           @"  FROM FFPEN6_MAIN , CARD " +
                           @"  WHERE FFPEN6_MAIN.CARDCODE =  CARD.CODE " +
                           @"  AND FFPEN6_MAIN.PN = @PN" +
                           @"  AND CARD.""FORM"" = 948" +
                           @"  AND CARD.PERTYPE = @PerType" +
                           @"  AND CARD.PERDATE = @PerDate" +
                           @"  AND CARD.IDORG = @IDOrg ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);
                    cmd.Parameters.AddWithValue("PerDate", perDate);
                    cmd.Parameters.AddWithValue("IDOrg", idorg);
                    cmd.Parameters.AddWithValue("PN", pn);
                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Loads the organisation's persons into the typed PHYSPERS table, leaving out rows with
        /// NOTUSED set. SPFU is returned as 0 when null. PN is the highest batch number found in
        /// FFPEN5_TAB1 for the person's NUM under form 947 cards of this period type and
        /// organisation.
        /// </summary>
        public PFUDS.PHYSPERSDataTable GetPersonsWSPFU(long idorg, int pertype, DateTime perdate)
        {
            PFUDS ds = new PFUDS();
            using (FbConnection conn = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand();
                cmd.Connection = conn;

                // A person is kept if SPFU is null or 0, or if the PN subquery finds a value.
                // Example: SPFU 3 with rows in batches 2 and 5 gives PN 5 and is kept. SPFU 3 with
                // no rows gives null and is dropped. A null SPFU is kept, with SPFU 0 and PN null,
                // because the subquery requires a nonzero SPFU.
                cmd.CommandText = @" select PHYSPERSONS.CODE, PHYSPERSONS.NUM, PHYSPERSONS.NAME, " +
                           @"  coalesce(PHYSPERSONS.SPFU, 0) SPFU, " +
                           @"  (select max(FFPEN5_TAB1.PN)  from FFPEN5_TAB1 " +
                           @"  where " +
                           @"  PHYSPERSONS.NUM = FFPEN5_TAB1.KPU_INN and " +
                           @"  ((PHYSPERSONS.SPFU is not null ) and (PHYSPERSONS.SPFU <> 0)) and " +
                           @"  FFPEN5_TAB1.CARDCODE in " +
                           @"  ( select CARD.CODE from CARD " +
                           @"  where CARD.""FORM"" = 947 and CARD.PERTYPE = @PerType " +
                           @"  /*AND_FILTER*/ and CARD.IDORG = @IDOrg)) PN " +
                           @"  from PHYSPERSONS" +
                           @"  where PHYSPERSONS.IDORG = @IDOrg and " +
                           @"  COALESCE(PHYSPERSONS.NOTUSED, 0) = 0 and " +
                           @"  ((PHYSPERSONS.SPFU is null ) or (PHYSPERSONS.SPFU = 0) or (" +

                           @"  (select max(FFPEN5_TAB1.PN) from FFPEN5_TAB1 " +
                           @"  where PHYSPERSONS.NUM = FFPEN5_TAB1.KPU_INN and " +
                           @"  ((PHYSPERSONS.SPFU is not null ) and (PHYSPERSONS.SPFU <> 0)) " +
                           @"  and " +
                           @"  FFPEN5_TAB1.CARDCODE in " +
                           @"  ( select CARD.CODE from CARD " +
                           @"  where CARD.""FORM"" = 947 and CARD.PERTYPE = @PerType " +
                           @"  /*AND_FILTER*/ and CARD.IDORG = @IDOrg)) is not null)" +
                           
                           @"  )";

                cmd.Parameters.AddWithValue("IDOrg", idorg);
                cmd.Parameters.AddWithValue("PerType", pertype);

                // The period date only counts if it is later than 1 January 1900. Otherwise no
                // PerDate parameter is added and the SQL as written filters cards by period type
                // and organisation only.
                if (perdate > new DateTime(1900, 1, 1))
                {
                    cmd.Parameters.AddWithValue("PerDate", perdate);
                    SQLTools.InsertFilters(cmd, "CARD.PERDATE = @PerDate");
                }
                try
                {
                    FbDataReader reader = cmd.ExecuteReader();
                    // Rows load into the PHYSPERS table of the typed PFUDS set, so the result has
                    // its columns, not those of a new untyped table.
                    ds.PHYSPERS.Load(reader);
                    reader.Close();
                }

                catch (FbException x)
                {
                    throw new Exception(x.Message);
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            // The returned table still belongs to the local PFUDS instance.
            return ds.PHYSPERS;
        }

        /// <summary>
        /// Summarises the form 968 register rows per FORMDATE and FILENAME, ordered by FORMDATE.
        /// CARDCODE and NAME_DOC are filled with fixed values, so the result has the same column
        /// names as the detail rows from GetFyr_Roz_MainSubPack.
        /// </summary>
        public DataTable GetFyr_Roz_MainPack(long idorg, int pertype, DateTime perdate)
        {

            DataTable dt = new DataTable();

            // A null FORMDATE forms its own group and is shown as fourteen zeros, the value
            // GetFyr_Roz_MainSubPack accepts to find those rows. NUM_REG counts non-null register
            // numbers, and N5 and N6 are summed as integers with null counted as 0. For example,
            // N5 values 2, null and 4 give 6.
            string query = @" select coalesce(FYR_ROZ_MAIN.FORMDATE , '00000000000000') FORMDATE, " +
                           @"  FYR_ROZ_MAIN.FILENAME, " +
                           @"  0 CARDCODE, " +
                           @"  ' ' NAME_DOC, " +
                           @"  count(NUM_REG) NUM_REG, " +
                           @"  SUM(cast(coalesce(FYR_ROZ_MAIN.N5, 0) as integer)) N5, " +
                           @"  SUM(cast(coalesce(FYR_ROZ_MAIN.N6, 0) as integer)) N6, " +
                           @"  min(CARD.CRTDATE) CRTDATE " +
                           @"  from FYR_ROZ_MAIN , CARD " +
                           @"  where (FYR_ROZ_MAIN.CARDCODE = CARD.CODE) " +
                           @"  and (CARD.""FORM"" = 968)" +
                           @"  and (CARD.PERTYPE = @PerType)" +
                           @"  and (CARD.IDORG = @IDOrg)" +
                           @"  /*AND_FILTER*/" +
                           @"  group by FYR_ROZ_MAIN.FORMDATE, " +
                           @"  FYR_ROZ_MAIN.FILENAME order by FYR_ROZ_MAIN.FORMDATE ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);

                    // The same date rule as in GetPersonsWSPFU applies here: no PerDate parameter
                    // is added unless the date is after 1 January 1900.
                    if (perdate > new DateTime(1900, 1, 1))
                    {
                        cmd.Parameters.AddWithValue("PerDate", perdate);
                        SQLTools.InsertFilters(cmd, "CARD.PERDATE = @PerDate");
                    }
                    cmd.Parameters.AddWithValue("IDOrg", idorg);

                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        // On a new table with no primary key, OverwriteChanges simply adds each
                        // row as unchanged.
                        dt.Load(reader, LoadOption.OverwriteChanges);
                        reader.Close();
                    }

                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the form 968 register rows for one FORMDATE, as selected from the list built by
        /// GetFyr_Roz_MainPack, with each row's card, form id and creation date.
        /// </summary>
        public DataTable GetFyr_Roz_MainSubPack(long idorg, int pertype, DateTime perdate, string pformdate)
        {

            DataTable dt = new DataTable();

            // pformdate either equals FORMDATE, or is the fourteen-zero value and then matches
            // rows whose FORMDATE is null. This undoes the coalesce used in the grouped list.
            string query = @" select coalesce(FYR_ROZ_MAIN.FORMDATE, '00000000000000') FORMDATE, " +
                           @"  FYR_ROZ_MAIN.CARDCODE, " +
                           @"  FYR_ROZ_MAIN.NAME_DOC, " +
                           @"  FYR_ROZ_MAIN.NUM_REG, " +
                           @"  FYR_ROZ_MAIN.N2, " +
                           @"  FYR_ROZ_MAIN.N5, " +
                           @"  FYR_ROZ_MAIN.N6, " +
                           @"  FYR_ROZ_MAIN.IDFORM, " +
                           @"  CARD.CRTDATE " +
                           @"  from FYR_ROZ_MAIN, CARD " +
                           @"  where (FYR_ROZ_MAIN.CARDCODE = CARD.CODE)" +
                           @"  AND ((FYR_ROZ_MAIN.FORMDATE = @pformdate ) OR (" +
                           @"  (@pformdate = '00000000000000') " +
                           @"  AND(FYR_ROZ_MAIN.FORMDATE is null))) " +
                           @"  AND (CARD.""FORM"" = 968)" +
                           @"  AND (CARD.PERTYPE = @PerType)" +
                           @"  AND (CARD.IDORG = @IDOrg) /*AND_FILTER*/";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);

                    // As in the grouped list, the period-date filter is only set up for dates
                    // after 1 January 1900.
                    if (perdate > new DateTime(1900, 1, 1))
                    {
                        cmd.Parameters.AddWithValue("PerDate", perdate);
                        SQLTools.InsertFilters(cmd, "CARD.PERDATE = @PerDate");
                    }
                    cmd.Parameters.AddWithValue("IDOrg", idorg);
                    // A null FORMDATE never equals this parameter, so rows without a FORMDATE are
                    // only returned through the fourteen-zero branch of the query.
                    cmd.Parameters.AddWithValue("pformdate", pformdate);
                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader, LoadOption.OverwriteChanges);
                        reader.Close();
                    }
                    catch (FbException x)
                    {
                        throw new Exception(x.Message);
                    }
                }
            }
            return dt;
        }

        #endregion
    }
}
