/*
 * Carries registration cards and their related report tables from the source Firebird connection
 * into the target one, then rewrites card states in the target. Run first copies the report-code,
 * card, journal, signature and form tables through the QueryToTable and TableToTable helpers of
 * OperationBase, then works on target data: it flags cards and reassigns form codes, creates a
 * DOCSIGN row for each card that lacks one, and derives document and card send states from journal
 * rows. Order matters, since each later step reads rows that the earlier copies and updates put in
 * place. GetDocSendSttByJrnlOpRow maps a journal row to a DocSendStt value for both DOCSIGN
 * passes, and GetCardJournalFileExtension rebuilds a file extension from a journal file type.
 * Outside Create mode a final pass fills card properties, reading one count from the source
 * connection.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using ZvitInterface;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Обновление БД - Добавление регистрационных карточек
    /// </summary>
    internal class AddCards : OperationBase
    {
        /// <summary>
        /// Keeps no state of its own; the source and target connections and the mode go to
        /// OperationBase, and Run reads them back as _FromDb, _ToDb and _Mode.
        /// </summary>
        public AddCards(FbConnection fromDb, FbConnection toDb, UpgMode upgMode)
            : base(fromDb, toDb, upgMode)
        {
        }

        /// <summary>
        /// Обновление БД - Добавление регистрационных карточек
        /// </summary>
        public override bool Run()
        {
            // Only report codes from 3 upward are copied. The third and fourth arguments of each
            // copy call name a key column and a generator, or are both empty for tables copied
            // without them.
            this.QueryToTable(@"SELECT *  FROM ""RepCode""  WHERE ""Code"" >= 3",
                                     "REPCODE", "CODE", "GEN_REPCODE_ID");

            // The source names are quoted, so their mixed case is kept, while the target names are
            // plain upper case. Cards must be in place before the journal and form rows that point
            // at them by CARDCODE.
            this.TableToTable(@"""Card""",
                                     "CARD", "CODE", "G_CARDCODEGEN0");

            // Copied with no key column and no generator, like every other call below that passes
            // empty strings.
            this.TableToTable(@"""CardVal""",
                                     "CARDVAL", string.Empty, string.Empty);

            #region CARDJOURNALOPER

            // The two queries differ only in the journal columns they select: Create mode also
            // carries KVTNUM and STATUS, which GetDocSendSttByJrnlOpRow and the second DOCSIGN
            // pass read later.
            if (this._Mode == UpgMode.Create)
            {
                // Each journal operation takes its card code from the parent CARDJOURNAL row
                // through the inner join, and IDCARDJOURNAL is selected as null. Operations
                // without a matching journal row or with a null CODE are left out. Line breaks are
                // replaced by spaces so the SQL reaches the helper as one line.
                this.QueryToTable(@"select O.CODE, null IDCARDJOURNAL, O.FILENAME,
    O.FILETYPE, O.OPERTYPE, O.OPERDATE,
    O.DATAFILE, O.TEXTFILE, O.USERNAME,
    O.NOTES, O.KVTNUM, O.STATUS, J.CARDCODE from CARDJOURNAL J inner join CARDJOURNALOPER O on
    O.IDCARDJOURNAL = J.CODE where O.CODE is not null".Replace("\r\n", " ").Replace("\n", " "),
                                         "CARDJOURNALOPER", "CODE", "GEN_CARDJOURNALOPER_ID");
            }
            else
            {
                // Same join and filter as the Create branch, without KVTNUM and STATUS.
                this.QueryToTable(@"select O.CODE, null IDCARDJOURNAL, O.FILENAME,
    O.FILETYPE, O.OPERTYPE, O.OPERDATE,
    O.DATAFILE, O.TEXTFILE, O.USERNAME,
    O.NOTES, J.CARDCODE from CARDJOURNAL J inner join CARDJOURNALOPER O on
    O.IDCARDJOURNAL = J.CODE where O.CODE is not null".Replace("\r\n", " ").Replace("\n", " "),
                                     "CARDJOURNALOPER", "CODE", "GEN_CARDJOURNALOPER_ID");
            }

            #endregion

            #region DOCSIGN

            // Signature rows are copied before the journal pass below, which creates a DOCSIGN row
            // only for cards that still have none after this copy.
            this.TableToTable("DOCSIGN",
                                     "DOCSIGN", "CODE", "GEN_DOCSIGN_ID");

            #endregion

            #region FJ*

            // MAIN tables of this group pass no key column, while most of their TAB tables pass
            // CODE with a generator of their own.
            this.TableToTable("FJ0500102_MAIN",
                                     "FJ0500102_MAIN", string.Empty, string.Empty);
            this.TableToTable("FJ0500102_TAB1",
                                     "FJ0500102_TAB1", string.Empty, string.Empty);

            this.TableToTable("FJ1201002_MAIN",
                                     "FJ1201002_MAIN", string.Empty, string.Empty);
            // FJ1201501_MAIN and FJ1201501_TAB1, copied further down, are read by the card updates
            // after the copy calls.
            this.TableToTable("FJ1201002_TAB1",
                                     "FJ1201002_TAB1", "CODE", "GEN_FJ1201002_TAB1_ID");

            this.TableToTable("FJ1201102_MAIN",
                                     "FJ1201102_MAIN", string.Empty, string.Empty);
            this.TableToTable("FJ1201102_TAB1",
                                     "FJ1201102_TAB1", "CODE", "GEN_FJ1201102_TAB1_ID");

            this.TableToTable("FJ1201202_MAIN",
                                     "FJ1201202_MAIN", string.Empty, string.Empty);
            this.TableToTable("FJ1201202_TAB1",
                                     "FJ1201202_TAB1", "CODE", "GEN_FJ1201202_TAB1_ID");

            this.TableToTable("FJ1201501_MAIN",
                                     "FJ1201501_MAIN", string.Empty, string.Empty);
            this.TableToTable("FJ1201501_TAB1",
                                     "FJ1201501_TAB1", "CODE", "GEN_FJ1201501_TAB1_ID");
            this.TableToTable("FJ1201501_TAB2",
                                     "FJ1201501_TAB2", "CODE", "GEN_FJ1201501_TAB2_ID");

            #endregion

            #region FP
            //insert FP0400B01_MAIN
            this.TableToTable("FP0400B01_MAIN",
                                     "FP0400B01_MAIN", "CODE", "GEN_FP0400B01_MAIN_ID");

            //insert FP0401B01_MAIN
            this.TableToTable("FP0401B01_MAIN",
                                     "FP0401B01_MAIN", "CODE", "GEN_FP0401B01_MAIN_ID");
            //insert FP0401B01_TAB1
            this.TableToTable("FP0401B01_TAB1",
                                     "FP0401B01_TAB1", "CODE", "GEN_FP0401B01_TAB1_ID");
            //insert FP0401B01_TAB2
            this.TableToTable("FP0401B01_TAB2",
                                     "FP0401B01_TAB2", "CODE", "GEN_FP0401B01_TAB2_ID");

            //insert FP0402B01_MAIN
            this.TableToTable("FP0402B01_MAIN",
                                     "FP0402B01_MAIN", "CODE", "GEN_FP0402B01_MAIN_ID");

            //insert FP0403B01_MAIN
            this.TableToTable("FP0403B01_MAIN",
                                     "FP0403B01_MAIN", "CODE", "GEN_FP0403B01_MAIN_ID");

            //insert FP0404B01_MAIN
            this.TableToTable("FP0404B01_MAIN",
                                     "FP0404B01_MAIN", "CODE", "GEN_FP0404B01_MAIN_ID");

            //insert FP0405B01_MAIN
            this.TableToTable("FP0405B01_MAIN",
                                     "FP0405B01_MAIN", "CODE", "GEN_FP0405B01_MAIN_ID");
            //insert FP0405B01_TAB1
            this.TableToTable("FP0405B01_TAB1",
                                     "FP0405B01_TAB1", "CODE", "GEN_FP0405B01_TAB1_ID");

            //insert FP0406B01_MAIN
            this.TableToTable("FP0406B01_MAIN",
                                     "FP0406B01_MAIN", "CODE", "GEN_FP0406B01_MAIN_ID");
            //insert FP0406B01_TAB1
            this.TableToTable("FP0406B01_TAB1",
                                     "FP0406B01_TAB1", "CODE", "GEN_FP0406B01_TAB1_ID");

            //insert FP0407B01_MAIN
            this.TableToTable("FP0407B01_MAIN",
                                     "FP0407B01_MAIN", "CODE", "GEN_FP0407B01_MAIN_ID");
            //insert FP0407B01_TAB1
            this.TableToTable("FP0407B01_TAB1",
                                     "FP0407B01_TAB1", "CODE", "GEN_FP0407B01_TAB1_ID");

            //insert FP0408B01_MAIN
            this.TableToTable("FP0408B01_MAIN",
                                     "FP0408B01_MAIN", "CODE", "GEN_FP0408B01_MAIN_ID");
            //insert FP0408B01_TAB1
            this.TableToTable("FP0408B01_TAB1",
                                     "FP0408B01_TAB1", "CODE", "GEN_FP0408B01_TAB1_ID");

            //insert FP0409B01_MAIN
            this.TableToTable("FP0409B01_MAIN",
                                     "FP0409B01_MAIN", "CODE", "GEN_FP0409B01_MAIN_ID");
            //insert FP0409B01_TAB1
            this.TableToTable("FP0409B01_TAB1",
                                     "FP0409B01_TAB1", "CODE", "GEN_FP0409B01_TAB1_ID");

            //insert FP0410B01_MAIN
            this.TableToTable("FP0410B01_MAIN",
                                     "FP0410B01_MAIN", "CODE", "GEN_FP0410B01_MAIN_ID");
            //insert FP0410B01_TAB1
            this.TableToTable("FP0410B01_TAB1",
                                     "FP0410B01_TAB1", "CODE", "GEN_FP0410B01_TAB1_ID");

            #endregion

            #region FE
            // Any exception thrown by a copy in this block is caught and dropped. The copies after
            // the failing one inside the block are then skipped, and Run goes on with the FIN
            // tables.
            try
            {
                #region FE04
                //insert FE0400C01_MAIN
                this.TableToTable("FE0400C01_MAIN",
                                         "FE0400C01_MAIN", "CODE", "GEN_FE0400C01_MAIN_ID");

                //insert FE0401C01_MAIN
                this.TableToTable("FE0401C01_MAIN",
                                         "FE0401C01_MAIN", "CODE", "GEN_FE0401C01_MAIN_ID");

                //insert FE0402C01_MAIN
                this.TableToTable("FE0402C01_MAIN",
                                         "FE0402C01_MAIN", "CODE", "GEN_FE0402C01_MAIN_ID");

                //insert FE0403C01_MAIN
                this.TableToTable("FE0403C01_MAIN",
                                         "FE0403C01_MAIN", "CODE", "GEN_FE0403C01_MAIN_ID");

                //insert FE0404C01_MAIN
                this.TableToTable("FE0404C01_MAIN",
                                         "FE0404C01_MAIN", "CODE", "GEN_FE0404C01_MAIN_ID");

                //insert FE0405C01_MAIN
                this.TableToTable("FE0405C01_MAIN",
                                         "FE0405C01_MAIN", "CODE", "GEN_FE0405C01_MAIN_ID");
                //insert FE0405C01_TAB1
                this.TableToTable("FE0405C01_TAB1",
                                         "FE0405C01_TAB1", "CODE", "GEN_FE0405C01_TAB1_ID");

                //insert FE0406C01_MAIN
                this.TableToTable("FE0406C01_MAIN",
                                         "FE0406C01_MAIN", "CODE", "GEN_FE0406C01_MAIN_ID");
                //insert FE0406C01_TAB1
                this.TableToTable("FE0406C01_TAB1",
                                         "FE0406C01_TAB1", "CODE", "GEN_FE0406C01_TAB1_ID");

                //insert FE0407C01_MAIN
                this.TableToTable("FE0407C01_MAIN",
                                         "FE0407C01_MAIN", "CODE", "GEN_FE0407C01_MAIN_ID");
                //insert FE0407C01_TAB1
                this.TableToTable("FE0407C01_TAB1",
                                         "FE0407C01_TAB1", "CODE", "GEN_FE0407C01_TAB1_ID");

                //insert FE0408C01_MAIN
                this.TableToTable("FE0408C01_MAIN",
                                         "FE0408C01_MAIN", "CODE", "GEN_FE0408C01_MAIN_ID");
                //insert FE0408C01_TAB1
                this.TableToTable("FE0408C01_TAB1",
                                         "FE0408C01_TAB1", "CODE", "GEN_FE0408C01_TAB1_ID");

                //insert FE0409C01_MAIN
                this.TableToTable("FE0409C01_MAIN",
                                         "FE0409C01_MAIN", "CODE", "GEN_FE0409C01_MAIN_ID");
                //insert FE0409C01_TAB1
                this.TableToTable("FE0409C01_TAB1",
                                         "FE0409C01_TAB1", "CODE", "GEN_FE0409C01_TAB1_ID");
                #endregion

                #region FE05

                // The FE05, FE06 and FE07 tables share the same try block as FE04, so a failure
                // here also skips every FE copy after it.
                this.TableToTable("FE0500D_MAIN",
                                         "FE0500D_MAIN", "CODE", "GEN_FE0500D_MAIN_ID");
                this.TableToTable("FE0501D_MAIN",
                                         "FE0501D_MAIN", "CODE", "GEN_FE0501D_MAIN_ID");
                this.TableToTable("FE0502D_MAIN",
                                         "FE0502D_MAIN", "CODE", "GEN_FE0502D_MAIN_ID");
                this.TableToTable("FE0502D_TAB1",
                                         "FE0502D_TAB1", "CODE", "GEN_FE0502D_TAB1_ID");
                this.TableToTable("FE0503D_MAIN",
                                         "FE0503D_MAIN", "CODE", "GEN_FE0503D_MAIN_ID");
                this.TableToTable("FE0504D_MAIN",
                                         "FE0504D_MAIN", "CODE", "GEN_FE0504D_MAIN_ID");
                this.TableToTable("FE0505D_MAIN",
                                         "FE0505D_MAIN", "CODE", "GEN_FE0505D_MAIN_ID");
                this.TableToTable("FE0506D_MAIN",
                                         "FE0506D_MAIN", "CODE", "GEN_FE0506D_MAIN_ID");
                #endregion

                #region FE06

                this.TableToTable("FE0600D_MAIN",
                                         "FE0600D_MAIN", "CODE", "GEN_FE0600D_MAIN_ID");
                this.TableToTable("FE0601D_MAIN",
                                         "FE0601D_MAIN", "CODE", "GEN_FE0601D_MAIN_ID");
                this.TableToTable("FE0601D_TAB1",
                                         "FE0601D_TAB1", "CODE", "GEN_FE0601D_TAB1_ID");
                this.TableToTable("FE0602D_MAIN",
                                         "FE0602D_MAIN", "CODE", "GEN_FE0602D_MAIN_ID");
                this.TableToTable("FE0602D_TAB1",
                                         "FE0602D_TAB1", "CODE", "GEN_FE0602D_TAB1_ID");
                this.TableToTable("FE0603D_MAIN",
                                         "FE0603D_MAIN", "CODE", "GEN_FE0603D_MAIN_ID");
                this.TableToTable("FE0603D_TAB1",
                                         "FE0603D_TAB1", "CODE", "GEN_FE0603D_TAB1_ID");

                #endregion

                #region FE07

                this.TableToTable("FE0700D_MAIN",
                                         "FE0700D_MAIN", "CODE", "GEN_FE0700D_MAIN_ID");
                this.TableToTable("FE0701D_MAIN",
                                         "FE0701D_MAIN", "CODE", "GEN_FE0701D_MAIN_ID");

            #endregion
            }
            catch { }
            #endregion
            #region FIN

            // These tables are copied without a key column or generator, and they stand outside
            // the try block, so a failure here ends Run with the exception.
            this.TableToTable("FFPEN5_MAIN", "FFPEN5_MAIN", "", "");
            this.TableToTable("FFPEN5_TAB1", "FFPEN5_TAB1", "", "");

            this.TableToTable("FFPEN6_MAIN", "FFPEN6_MAIN", "", "");
            this.TableToTable("FFPEN6_TAB1", "FFPEN6_TAB1", "", "");

            this.TableToTable("FINDANI", "FINDANI", "", "");

            this.TableToTable("FSPP_MAIN", "FSPP_MAIN", "", "");
            this.TableToTable("FSPP_SRC", "FSPP_SRC", "", "");
            this.TableToTable("FSPP_TAB1", "FSPP_TAB1", "", "");

            this.TableToTable("FYR_ROZ_MAIN", "FYR_ROZ_MAIN", "", "");

            #endregion


            // From here on every command runs on the target connection and works on the rows the
            // copies above have written.
            using (FbCommand cmd = this._ToDb.CreateCommand())
            {
                // Each card with at least one FJ1201501_TAB1 row that has a non-null NAKLCODE gets
                // send state 15. This needs FJ1201501_TAB1 to be copied first.
                cmd.CommandText = @"update CARD C set sendstt = 15  where exists (select null from FJ1201501_TAB1 N  where C.CODE = N.CARDCODE and N.NAKLCODE is not null)";
                cmd.ExecuteNonQuery();
            }

            #region CARD - update RST

            // Reads every card with form 2654 first and writes the updates only after the reader
            // has been closed, using two commands on the same connection.
            using (FbCommand sel_cmd = this._ToDb.CreateCommand())
            using (FbCommand upd_cmd = this._ToDb.CreateCommand())
            {
                // The inner joins mean a card with no ORG row or no FJ1201501_MAIN row is not
                // selected and keeps its form and flags.
                sel_cmd.CommandText = @"select CARD.CODE, CARD.FLAGS, CARD.PERDATE, ORG.JUR, FJ1201501_MAIN.RSTTYPE " +
                                      @" from CARD INNER JOIN ORG ON CARD.IDORG=ORG.CODE INNER JOIN FJ1201501_MAIN ON CARD.CODE=FJ1201501_MAIN.CARDCODE " +
                                      @"where CARD.FORM = @RSTFORM";
                // The form code 2654 is passed as a parameter, not written into the SQL text.
                sel_cmd.Parameters.AddWithValue("@RSTFORM", 2654);

                upd_cmd.CommandText = @"update CARD C set FORM = @FORM, FLAGS=@FLAGS " +
                                      @" where C.CODE = @CODE";

                //загрузка всех данных и проверка полей
                DataTable resultsTab = new DataTable();
                // Buffer of the new FORM and FLAGS values per card code, filled while reading and
                // applied in the loop after the reader.
                resultsTab.Columns.Add("CODE", typeof(long));
                resultsTab.Columns.Add("FORM", typeof(int));
                resultsTab.Columns.Add("FLAGS", typeof(int));
                using (FbDataReader rd = sel_cmd.ExecuteReader())
                {
                    int codeIdx = rd.GetOrdinal("CODE");
                    int perdateIdx = rd.GetOrdinal("PERDATE");
                    int jurIdx = rd.GetOrdinal("JUR");
                    int rsttypeIdx = rd.GetOrdinal("RSTTYPE");
                    int flagsIdx = rd.GetOrdinal("FLAGS");
                    while (rd.Read())
                    {
                        object code = rd.GetValue(codeIdx);
                        object perdate = rd.GetValue(perdateIdx);
                        object jur = rd.GetValue(jurIdx);
                        object rsttype = rd.GetValue(rsttypeIdx);
                        object flags = rd.GetValue(flagsIdx);

                        // A missing JUR value counts as 1, so such a card is treated the same as
                        // JUR 1 or higher.
                        if (jur == DBNull.Value) jur = 1;
                        // The jur flag is true for any JUR of 1 or more and false for 0 or a
                        // negative value.
                        bool jurType = Convert.ToInt32(jur) >= 1;
                        // A null FLAGS is read as 0 before the lowest bit is set.
                        int flag = (flags == DBNull.Value) ? 0 : Convert.ToInt32(flags);
                        // Only bit 0 is set and every other bit is kept, for example FLAGS 4
                        // becomes 5 and FLAGS 5 stays 5.
                        flag = flag | 1;

                        // The new form code comes from NaklFunction.GetNaklRstFormCode, which gets
                        // the card period date, the RSTTYPE value (0 when null) and the jur flag.
                        decimal newFormCode = NaklFunction.GetNaklRstFormCode(Convert.ToDateTime(perdate),
                            (rsttype == DBNull.Value) ? 0 : Convert.ToInt64(rsttype),
                            jurType);

                        // The row is added to the table first and filled after, so its column
                        // values are set on a row that is already in the table.
                        DataRow newRow = resultsTab.NewRow();
                        resultsTab.Rows.Add(newRow);
                        newRow["CODE"] = code;
                        newRow["FORM"] = newFormCode;
                        newRow["FLAGS"] = flag;
                    }
                }
                // One UPDATE per buffered card, each with freshly cleared parameters for FORM,
                // CODE and FLAGS.
                foreach (DataRow dataRow in resultsTab.Rows)
                {
                    upd_cmd.Parameters.Clear();
                    upd_cmd.Parameters.AddWithValue("@FORM", dataRow["FORM"]);
                    upd_cmd.Parameters.AddWithValue("@CODE", dataRow["CODE"]);
                    upd_cmd.Parameters.AddWithValue("@FLAGS", dataRow["FLAGS"]);
                    upd_cmd.ExecuteNonQuery();
                }
            }

            #endregion


            #region Перенести данные из журнала в DOCSIGN - 1

            // First journal pass: creates a DOCSIGN row for each card that has journal operations
            // but no signature row yet, and picks the signature file it stores from those
            // operations.
            using (FbCommand sel_operation_cmd = this._ToDb.CreateCommand())
            using (FbCommand ins_sign_cmd = this._ToDb.CreateCommand())
            using (FbCommand sel_file_name = this._ToDb.CreateCommand())
            using (FbCommand sel_sign_name = this._ToDb.CreateCommand())
            {
                // Reads the journal rows that now carry a card code, which the CARDJOURNALOPER
                // query above filled from CARDJOURNAL.
                sel_operation_cmd.CommandText = "select * from CARDJOURNALOPER where CARDCODE IS NOT NULL";
                // The count is taken again for every journal row. A row inserted earlier in this
                // loop is therefore seen, so each card gets at most one new DOCSIGN row, built
                // from its first journal row.
                sel_sign_name.CommandText = "select count(*) from DOCSIGN WHERE CARDCODE=@CARDCODE";
                sel_sign_name.Parameters.Add("@CARDCODE", FbDbType.BigInt);

                // A new signature row gets the file name, a sign type, a state and the chosen
                // signature file.
                ins_sign_cmd.CommandText =
@"INSERT INTO DOCSIGN
                        (CARDCODE,FILENAME,SIGNTYPE,STATE,SIGNFILE)
                      VALUES
                        (@CARDCODE,@FILENAME,@SIGNTYPE,@STATE,@SIGNFILE)";
                // Finds every journal row that shares the current row's file name, across all
                // cards, to look for signature data.
                sel_file_name.CommandText = "select * from CARDJOURNALOPER where FILENAME=@FILENAME";

                // The reader, the count, the insert and the file-name lookup all run on the target
                // connection while this reader stays open.
                using (FbDataReader rd = sel_operation_cmd.ExecuteReader())
                {
                    int cardcodeIdx = rd.GetOrdinal("CARDCODE");
                    int filenameIdx = rd.GetOrdinal("FILENAME");
                    int filetypeIdx = rd.GetOrdinal("FILETYPE");
                    while (rd.Read())
                    {
                        // CARDCODE is read with GetInt64, which the WHERE clause allows since it
                        // selects only rows where it is not null.
                        long cardCode = rd.GetInt64(cardcodeIdx);
                        sel_sign_name.Parameters[0].Value = cardCode;
                        // A null or DBNull count is read as 0, the same as no signature row for
                        // the card.
                        object signcount = sel_sign_name.ExecuteScalar();
                        if (signcount == null || signcount == DBNull.Value)
                            signcount = 0;
                        // A card that already has any DOCSIGN row, copied or inserted earlier in
                        // this loop, is skipped.
                        if (Convert.ToInt32(signcount) == 0)
                        {
                            ins_sign_cmd.Parameters.Clear();
                            ins_sign_cmd.Parameters.AddWithValue("@CARDCODE", cardCode);
                            // Journal file names are stored without an extension, so one is added
                            // from FILETYPE, for example name ABC with type 3 becomes ABC.ZVB.
                            ins_sign_cmd.Parameters.AddWithValue("@FILENAME",
                                rd.GetString(filenameIdx) + GetCardJournalFileExtension(rd.GetInt32(filetypeIdx)));
                            // The sign type is always 0 here, and the Russian comment marks this
                            // as "not signed".
                            ins_sign_cmd.Parameters.AddWithValue("@SIGNTYPE", 0);//Считаем не подписанным

                            // Parameters are cleared because the same command is reused for every
                            // card.
                            sel_file_name.Parameters.Clear();
                            sel_file_name.Parameters.AddWithValue("@FILENAME", rd.GetString(filenameIdx));
                            using (FbDataReader rdSign = sel_file_name.ExecuteReader())
                            {

                                // One slot for each status that can carry signature data. When
                                // several rows give the same status, the last one read wins.
                                byte[] accountant = null;
                                byte[] director = null;
                                byte[] keyfile = null;
                                while (rdSign.Read())
                                {
                                    // Only rows that map to a director, accountant or key-file
                                    // status and have a non-null DATAFILE fill a slot; every other
                                    // row is passed over.
                                    DocSendStt? sendStt = this.GetDocSendSttByJrnlOpRow(rdSign);
                                    if (sendStt.HasValue)
                                    {
                                        // The else-if chain checks the status in the order
                                        // accountant, director, key file, but each row fills at
                                        // most one slot.
                                        if (sendStt.Value == DocSendStt.ACCOUNTANT_ACCEPTED && rdSign["DATAFILE"] != DBNull.Value)
                                            accountant = (byte[])rdSign["DATAFILE"];
                                        else
                                            if (sendStt.Value == DocSendStt.DIRECTOR_ACCEPTED && rdSign["DATAFILE"] != DBNull.Value)
                                            director = (byte[])rdSign["DATAFILE"];
                                        else
                                            if (sendStt.Value == DocSendStt.KEYFILE_REC_ACCEPTED && rdSign["DATAFILE"] != DBNull.Value)
                                            keyfile = (byte[])rdSign["DATAFILE"];

                                    }
                                }
                                // The state is Signed whatever the journal rows held, even when no
                                // signature data was found.
                                ins_sign_cmd.Parameters.AddWithValue("@STATE", (int)DocState.Signed);
                                // Priority for the stored signature file is key file, then
                                // accountant, then director. When all three are empty, the
                                // parameter is declared as binary with no value set, so the insert
                                // still has every placeholder.
                                if (keyfile != null)
                                    ins_sign_cmd.Parameters.AddWithValue("@SIGNFILE", keyfile);
                                else
                                    if (accountant != null)
                                    ins_sign_cmd.Parameters.AddWithValue("@SIGNFILE", accountant);
                                else
                                        if (director != null)
                                    ins_sign_cmd.Parameters.AddWithValue("@SIGNFILE", director);
                                else
                                            ins_sign_cmd.Parameters.Add("@SIGNFILE", FbDbType.Binary);
                            }

                            // Runs once per card that had no signature row, inside the loop, so
                            // the next count for the same card sees it.
                            ins_sign_cmd.ExecuteNonQuery();
                        }
                    }
                }
            }

            #endregion
            #region Перенести данные из журнала в DOCSIGN - 2

            // Second journal pass: sets the state and file name of every DOCSIGN row, fills
            // journal rows with card code, operation type and file name, and sets each card's send
            // state from its latest mapped journal entry.
            using (FbCommand sel_document_cmd = this._ToDb.CreateCommand())
            using (FbCommand sel_oper_cmd = this._ToDb.CreateCommand())
            using (FbCommand ins_new_oper_cmd = this._ToDb.CreateCommand())
            using (FbCommand upd_sign_filename_cmd = this._ToDb.CreateCommand())
            using (FbCommand upd_oper_name_cmd = this._ToDb.CreateCommand())
            using (FbCommand upd_card_cmd = this._ToDb.CreateCommand())
            using (FbCommand upd_oper_notdataload_cmd = this._ToDb.CreateCommand())
            {
                // Includes the rows copied from the source and the rows inserted by the first
                // pass.
                sel_document_cmd.CommandText = "select * from DOCSIGN WHERE CARDCODE IS NOT NULL AND FILENAME IS NOT NULL";
                // Looks up journal rows by the signature file name with the extension stripped.
                sel_oper_cmd.CommandText = "select * from CARDJOURNALOPER WHERE FILENAME=@FILENAME";
                // Applied after the DOCSIGN reader is closed, from the buffered docSignTab rows.
                upd_sign_filename_cmd.CommandText = "update DOCSIGN set STATE=@STATE, FILENAME=@FILENAME where CODE=@CODE";
                // Applied after the DOCSIGN reader is closed, from the buffered jrnlOpTab rows.
                // The file name written is the signature file name, with extension and in upper
                // case.
                upd_oper_name_cmd.CommandText = @"update CARDJOURNALOPER set FILENAME=@FILENAME,OPERTYPE=@OPERTYPE,CARDCODE=@CARDCODE  where CODE=@CODE";
                // Runs while reading, once for a card whose document has no journal rows and once
                // for a card with a mapped status.
                upd_card_cmd.CommandText = "update CARD SET SENDSTT=@SENDSTT where CODE=@CODE";
                // Adds an extra journal row when a receipt ends as processed or as an error,
                // marked with the receipt receive type.
                ins_new_oper_cmd.CommandText = @"insert into CARDJOURNALOPER(CARDCODE,FILENAME,OPERTYPE,OPERDATE,USERNAME,KVTNUM,STATUS,RCVTYPE) 
                VALUES(@CARDCODE,@FILENAME,@OPERTYPE,@OPERDATE,@USERNAME,@KVTNUM,@STATUS,@RCVTYPE)";
                // Runs last, after all buffered updates and inserts, and sets FILETYPE to 0 on
                // every journal row that has a card code, including the rows inserted in this
                // pass.
                upd_oper_notdataload_cmd.CommandText = "update CARDJOURNALOPER SET FILETYPE = 0 where CARDCODE IS NOT NULL"; // 06.05.2016

                // Для обновлений DOCSIGN
                DataTable docSignTab = new DataTable();
                // Buffered DOCSIGN changes, one row per signature row read, applied in the first
                // loop after the reader.
                docSignTab.Columns.Add("CODE", typeof(long));
                docSignTab.Columns.Add("STATE", typeof(int));
                docSignTab.Columns.Add("FILENAME", typeof(string));
                // Для обновлений CARDJOURNALOPER
                DataTable jrnlOpTab = new DataTable();
                // Buffered journal changes, one row per journal row matched. A journal row matched
                // by several signature rows is queued several times, and the last update wins.
                jrnlOpTab.Columns.Add("CODE", typeof(long));
                jrnlOpTab.Columns.Add("CARDCODE", typeof(long));
                jrnlOpTab.Columns.Add("OPERTYPE", typeof(int));
                jrnlOpTab.Columns.Add("FILENAME", typeof(string));


                // The DOCSIGN reader stays open while the journal lookup, the card update and the
                // receipt insert run on the same connection.
                using (FbDataReader rd = sel_document_cmd.ExecuteReader())
                {
                    int codes_Idx = rd.GetOrdinal("CODE");
                    int cardCode_Idx = rd.GetOrdinal("CARDCODE");
                    int filename_Idx = rd.GetOrdinal("FILENAME");
                    int filetype_Idx = rd.GetOrdinal("FILETYPE");
                    while (rd.Read())
                    {
                        DataRow newRowDocSign = docSignTab.NewRow();
                        docSignTab.Rows.Add(newRowDocSign);
                        // The state read from DOCSIGN is the default, kept when no journal row
                        // yields a status.
                        newRowDocSign["CODE"] = rd.GetInt64(codes_Idx);
                        newRowDocSign["STATE"] = rd["STATE"];
                        // CARDCODE and FILENAME are read without null checks, which the WHERE
                        // clause allows.
                        long codeDocument = rd.GetInt64(cardCode_Idx);
                        string filename = rd.GetString(filename_Idx);
                        // Only the last dot counts, so ABC.XML becomes ABC and A.B.XML becomes
                        // A.B, which matches journal names stored without their extension.
                        if (filename.LastIndexOf('.') != -1)
                            filename = filename.Remove(filename.LastIndexOf('.'));
                        // These hold the values of the last journal row that maps to a status;
                        // they stay null when none does.
                        DocSendStt? sendStt = null;
                        object status = null;
                        object fname = null;
                        object currdate = null;
                        object userName = null;
                        object kvtnum = null;
                        sel_oper_cmd.Parameters.Clear();
                        sel_oper_cmd.Parameters.AddWithValue("@FILENAME", filename);
                        using (FbDataReader oper_rd = sel_oper_cmd.ExecuteReader())
                        {
                            // The stored signature name keeps its extension and is set in upper
                            // case, for example abc.xml becomes ABC.XML.
                            newRowDocSign["FILENAME"] = rd.GetString(filename_Idx).ToUpper();
                            // With no journal rows at all, both the signature state and the card's
                            // send state become DOGOVOR_GENERATE, and the loop moves to the next
                            // signature row.
                            if (oper_rd.HasRows == false)//Если не нашли в журнале то проставляем в состояние формирование
                            {
                                newRowDocSign["STATE"] = (int)DocSendStt.DOGOVOR_GENERATE;
                                upd_card_cmd.Parameters.Clear();
                                upd_card_cmd.Parameters.AddWithValue("@SENDSTT", (int)DocSendStt.DOGOVOR_GENERATE);
                                upd_card_cmd.Parameters.AddWithValue("@CODE", codeDocument);
                                upd_card_cmd.ExecuteNonQuery();
                                continue;
                            }
                            int codes_operIdx = oper_rd.GetOrdinal("CODE");
                            int filename_operIdx = oper_rd.GetOrdinal("FILENAME");
                            int user_operIdx = oper_rd.GetOrdinal("USERNAME");
                            int currdate_operIdx = oper_rd.GetOrdinal("OPERDATE");
                            int cardcode_operIdx = oper_rd.GetOrdinal("CARDCODE");
                            int banerr_operIdx = oper_rd.GetOrdinal("STATUS");
                            int kvtnum_operIdx = oper_rd.GetOrdinal("KVTNUM");
                            // Every matched journal row is queued for update, whether or not it
                            // maps to a status.
                            while (oper_rd.Read())
                            {
                                DataRow newRow = jrnlOpTab.NewRow();
                                jrnlOpTab.Rows.Add(newRow);
                                newRow["CODE"] = oper_rd.GetInt64(codes_operIdx);
                                // A journal row without a card code is tied to the card of the
                                // signature row that matched it by file name.
                                if (oper_rd.IsDBNull(cardcode_operIdx))
                                    newRow["CARDCODE"] = codeDocument;
                                else
                                    newRow["CARDCODE"] = oper_rd["CARDCODE"];
                                newRow["FILENAME"] = newRowDocSign["FILENAME"].ToString();
                                // When the row maps to no status, OPERTYPE stays unset in the
                                // buffer, and the later update writes it as null.
                                DocSendStt? operStt = this.GetDocSendSttByJrnlOpRow(oper_rd);
                                if (operStt.HasValue)
                                {
                                    newRow["OPERTYPE"] = (int)operStt.Value;
                                    // Each row with a status overwrites the captured values, so
                                    // the last such row in reader order decides the card's state
                                    // and the receipt data.
                                    sendStt = operStt;
                                    fname = newRow["FILENAME"];
                                    currdate = oper_rd[currdate_operIdx];
                                    userName = oper_rd[user_operIdx];
                                    kvtnum = oper_rd[kvtnum_operIdx]; status = oper_rd[banerr_operIdx];
                                }
                            }
                        }
                        // Nothing more is done for a document whose journal rows give no status;
                        // its card's send state is left as it was.
                        if (sendStt.HasValue)
                        {
                            int sendSttVal = (int)sendStt.Value;
                            // STATUS is read as the error flag, with null treated as 0, and passes
                            // through its text form before Int16 conversion.
                            short banErr = (status == DBNull.Value) ? (short)0 : Convert.ToInt16(status.ToString());
                            // The signature row takes the status as mapped, before the receipt
                            // remapping below, so only the card and the extra journal row see
                            // KVT_PROCESSED or KVT_ERR.
                            newRowDocSign["STATE"] = sendSttVal;
                            // A second or third receipt with error flag 0 becomes KVT_PROCESSED.
                            // The first receipt and KVT_NOT_DOWNLOAD keep their state in this
                            // case.
                            if ((sendSttVal == (int)DocSendStt.KVT2
                                || sendSttVal == (int)DocSendStt.KVT3) && banErr == 0)
                                sendSttVal = (int)DocSendStt.KVT_PROCESSED;//Особое состояние для успешных КВ

                            // Any receipt state with error flag 1 becomes KVT_ERR, for example
                            // KVT1 with STATUS 1. A flag other than 0 or 1 leaves the state
                            // unchanged.
                            if ((sendSttVal == (int)DocSendStt.KVT_NOT_DOWNLOAD
                                || sendSttVal == (int)DocSendStt.KVT1
                                || sendSttVal == (int)DocSendStt.KVT2
                                || sendSttVal == (int)DocSendStt.KVT3) && banErr == 1)
                                sendSttVal = (int)DocSendStt.KVT_ERR;//Особое состояние для ошибочных КВ

                            // The extra journal row is written only for the two remapped states,
                            // with the values captured from the deciding journal row.
                            if (sendSttVal == (int)DocSendStt.KVT_PROCESSED
                                || sendSttVal == (int)DocSendStt.KVT_ERR)
                            {
                                ins_new_oper_cmd.Parameters.Clear();
                                ins_new_oper_cmd.Parameters.AddWithValue("@CARDCODE", codeDocument);
                                ins_new_oper_cmd.Parameters.AddWithValue("@FILENAME", fname);
                                ins_new_oper_cmd.Parameters.AddWithValue("@OPERTYPE", sendSttVal);
                                ins_new_oper_cmd.Parameters.AddWithValue("@OPERDATE", currdate);
                                ins_new_oper_cmd.Parameters.AddWithValue("@USERNAME", userName);
                                ins_new_oper_cmd.Parameters.AddWithValue("@KVTNUM", kvtnum);
                                ins_new_oper_cmd.Parameters.AddWithValue("@STATUS", status);
                                ins_new_oper_cmd.Parameters.AddWithValue("@RCVTYPE", (int)FBRecvDataType.ReceiptRecv);

                                ins_new_oper_cmd.ExecuteNonQuery();
                            }
                            // The card's send state is set to the remapped value, so it can differ
                            // from the state stored on its signature row.
                            upd_card_cmd.Parameters.Clear();
                            upd_card_cmd.Parameters.AddWithValue("@SENDSTT", sendSttVal);
                            upd_card_cmd.Parameters.AddWithValue("@CODE", codeDocument);
                            upd_card_cmd.ExecuteNonQuery();
                        }

                    }
                }
                // Written after the DOCSIGN reader has been disposed, one UPDATE per signature row
                // read.
                foreach (DataRow docSignRow in docSignTab.Rows)
                {
                    upd_sign_filename_cmd.Parameters.Clear();
                    upd_sign_filename_cmd.Parameters.AddWithValue("@STATE", docSignRow["STATE"]);
                    upd_sign_filename_cmd.Parameters.AddWithValue("@FILENAME", docSignRow["FILENAME"]);
                    upd_sign_filename_cmd.Parameters.AddWithValue("@CODE", docSignRow["CODE"]);

                    upd_sign_filename_cmd.ExecuteNonQuery();
                }
                // Journal updates come after the signature updates and before the FILETYPE reset.
                foreach (DataRow jrnlOpRow in jrnlOpTab.Rows)
                {
                    upd_oper_name_cmd.Parameters.Clear();
                    upd_oper_name_cmd.Parameters.AddWithValue("@FILENAME", jrnlOpRow["FILENAME"]);
                    upd_oper_name_cmd.Parameters.AddWithValue("@OPERTYPE", jrnlOpRow["OPERTYPE"]);
                    upd_oper_name_cmd.Parameters.AddWithValue("@CARDCODE", jrnlOpRow["CARDCODE"]);
                    upd_oper_name_cmd.Parameters.AddWithValue("@CODE", jrnlOpRow["CODE"]);
                    upd_oper_name_cmd.ExecuteNonQuery();
                }

                upd_oper_notdataload_cmd.ExecuteNonQuery();
            }

            #endregion

            // The property pass runs for every mode except Create.
            if (this._Mode != UpgMode.Create)
            {
                #region 1.0.5.9 - миграция - заполнение свойств заявления

                using (FbCommand updMove_cmd = this._ToDb.CreateCommand())
                using (FbCommand updSendStt_cmd = this._ToDb.CreateCommand())
                using (FbCommand updStaus_cmd = this._ToDb.CreateCommand())
                using (FbCommand updRepCode_cmd = this._ToDb.CreateCommand())
                using (FbCommand sel_consolResult_cmd = this._FromDb.CreateCommand())
                using (FbCommand updOperStatus_cmd = this._ToDb.CreateCommand())
                {
                    // Runs on the source connection: counts source cards marked Consoled = 1 whose
                    // IDOrg appears as an IDParent in Ablinks.
                    sel_consolResult_cmd.CommandText =
                        @"SELECT COUNT(*) FROM ""Card"" WHERE EXISTS (SELECT ""IDParent"" FROM ""Ablinks"" WHERE ""Card"".""IDOrg"" = ""Ablinks"".""IDParent"" AND ""Card"".""Consoled"" = 1 )";

                    object consolResult = sel_consolResult_cmd.ExecuteScalar();

                    // The move type is 0 unless the source has at least one such consolidated
                    // card, and it is written to every card at once.
                    int moveType = 0;
                    if (consolResult != null && Convert.ToInt32(consolResult) > 0)
                        moveType = (int)ZvitInterface.CardMoveType.CardMoveConsMain;

                    // The value is an int written into the SQL text, not passed as a parameter.
                    updMove_cmd.CommandText = $"UPDATE CARD SET MOVETYPE = {moveType}";
                    updMove_cmd.ExecuteNonQuery();

                    // Only null values are filled here, so send states set by the passes above are
                    // kept.
                    updSendStt_cmd.CommandText = $"UPDATE CARD SET SENDSTT = 0 WHERE SENDSTT IS NULL";
                    updSendStt_cmd.ExecuteNonQuery();

                    // Sets STATUS to 1 only on cards where it is null.
                    updStaus_cmd.CommandText = $"UPDATE CARD SET STATUS = 1 WHERE STATUS IS NULL";
                    updStaus_cmd.ExecuteNonQuery();

                    // A card whose FORM has no row in FORMCLS gets report code 0.
                    updRepCode_cmd.CommandText =
                        $"UPDATE CARD SET IDREPCODE = 0 WHERE NOT EXISTS(SELECT 1 FROM FORMCLS WHERE CARD.FORM = FORMCLS.IDFORM)";
                    updRepCode_cmd.ExecuteNonQuery();

                    //Консолидируемым карточкам устанавливается консолидация ВЫШЕСТОЯЩЕГО
                    if (consolResult != null && Convert.ToInt32(consolResult) > 0)
                    {
                        // Runs only when the source count above was positive, and turns every
                        // CONSOLED 1 into 2 across the target cards.
                        updOperStatus_cmd.CommandText = $"UPDATE CARD SET CONSOLED = 2 WHERE CONSOLED = 1";
                        updOperStatus_cmd.ExecuteNonQuery();
                    }

                }
                #endregion
            }

            // This is the only return, so Run returns true whenever it ends without an exception.
            return true;
        }

        /// <summary>
        /// Получить расширение файла по плюсовому типу файла. 
        /// Если не выходит ни на одну константу - выдает .XML.
        /// </summary>
        /// <param name="plusFileType">Тип файла</param>
        private string GetCardJournalFileExtension(int plusFileType)
        {
            // The default is .XML, so type 2 and any type not listed, for example 0 or 7, give the
            // same extension.
            string extension = ".XML";
            // For example type 9 gives .FSS and type 10 gives .PFZ.
            switch (plusFileType)
            {
                case 1:
                    extension = ".PCK";
                    break;
                case 2:
                    extension = ".XML";
                    break;
                case 3:
                    extension = ".ZVB";
                    break;
                // Types 8 and 10 share one extension.
                case 8:
                case 10:
                    extension = ".PFZ";
                    break;
                case 9:
                    extension = ".FSS";
                    break;
                default: break;
            }
            return extension;
        }


        /// <summary>
        /// Определяет по строке запроса JornalOper код состояния отправки документа.
        /// Возвращает null если состояние нельзя определить.
        /// </summary>
        /// <param name="jrnlOpRow"></param>
        private DocSendStt? GetDocSendSttByJrnlOpRow(FbDataReader jrnlOpRow)
        {
            // A row with no operation type gives no status, and the caller then treats the row as
            // carrying nothing.
            if (jrnlOpRow["OPERTYPE"] == DBNull.Value)
            {
                return null;
            }

            // The type is read as Int16 and compared against the values 1 to 5; any other value
            // gives null.
            short operType = Convert.ToInt16(jrnlOpRow["OPERTYPE"]);
            switch (operType)
            {
                // Type 1 gets its status from NOTES text alone; NOTES must be a column of the
                // reader.
                case (int)1:

                    // The keywords are checked in order director, accountant, key, with case
                    // ignored, so notes that hold two keywords take the first match. Empty notes
                    // or notes with no keyword give null.
                    string notes = jrnlOpRow["NOTES"].ToString();
                    if (string.IsNullOrEmpty(notes) == false)
                    {
                        if (notes.IndexOf("директор", StringComparison.InvariantCultureIgnoreCase) != -1)
                        {
                            return DocSendStt.DIRECTOR_ACCEPTED;
                        }
                        else if (notes.IndexOf("бухгалтер", StringComparison.InvariantCultureIgnoreCase) != -1)
                        {
                            return DocSendStt.ACCOUNTANT_ACCEPTED;
                        }
                        else if (notes.IndexOf("ключем", StringComparison.InvariantCultureIgnoreCase) != -1)
                        {
                            return DocSendStt.KEYFILE_REC_ACCEPTED;
                        }
                    }
                    break;

                // Type 2 always maps to KVT_NOT_PROCESSED, whatever the other columns hold.
                case (int)2:
                    return DocSendStt.KVT_NOT_PROCESSED;

                // Type 3 is a receipt. Its number comes from KVTNUM when present, or else from
                // NOTES text.
                case (int)3:
                    short kvtnum;
                    // With no KVTNUM, the notes are checked for receipt 1, 2 and 3 and then for
                    // the notice keyword, in that order. Notes holding none of them give null.
                    if (jrnlOpRow["KVTNUM"] == DBNull.Value)
                    {
                        string notes_2 = jrnlOpRow["NOTES"].ToString();
                        if (string.IsNullOrEmpty(notes_2) == false)
                        {
                            if (notes_2.IndexOf("квитанція №1", StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                return DocSendStt.KVT1;
                            }
                            if (notes_2.IndexOf("квитанція №2", StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                return DocSendStt.KVT2;
                            }
                            if (notes_2.IndexOf("квитанція №3", StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                return DocSendStt.KVT3;
                            }
                            if (notes_2.IndexOf("повідомлення", StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                return DocSendStt.KVT_NOT_DOWNLOAD;
                            }
                        }
                        return null;
                    }

                    // A present KVTNUM maps one step lower: 1 gives KVT_NOT_DOWNLOAD, 2 gives
                    // KVT1, 3 gives KVT2, and 4 or more give KVT3.
                    kvtnum = Convert.ToInt16(jrnlOpRow["KVTNUM"]);
                    if (kvtnum == 1)
                    {
                        return DocSendStt.KVT_NOT_DOWNLOAD;
                    }
                    if (kvtnum == 2)
                    {
                        return DocSendStt.KVT1;
                    }
                    if (kvtnum == 3)
                    {
                        return DocSendStt.KVT2;
                    }
                    // Any number from 4 up, for example 7, is treated as the third receipt.
                    if (kvtnum >= 4)
                    {
                        return DocSendStt.KVT3;
                    }
                    // A KVTNUM of 0 or below matches no case and ends with null.
                    break;

                // Types 4 and 5 map to fixed states and do not depend on NOTES or KVTNUM.
                case (int)4:
                    return DocSendStt.ERR_DECLARATION_PROCESSED;

                case (int)5:
                    return DocSendStt.DECL_EXCIS;


                default: break;
            }
            // Reached for an unknown type, type 1 without a keyword, and type 3 with a KVTNUM
            // below 1.
            return null;
        }

        /// <summary>
        /// Описание операции
        /// </summary>
        public override string Description
        {
            get
            {
                // Returns the shared step text UpgStepDocs from UpgFromPrev and keeps no text of
                // its own.
                return UpgFromPrev.UpgStepDocs;
            }
        }
    }
}
