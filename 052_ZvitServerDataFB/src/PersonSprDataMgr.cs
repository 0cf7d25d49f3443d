/*
 * Reads and writes an organisation's insured persons (PHYSPERSONS), their status history
 * (PHYSPERSONSEXP) and payroll-sheet persons (HBVO) over Firebird, each call on a connection of
 * its own from DBConnect.NewConnect. The one state the class keeps is _daPersVO, an adapter that
 * UpdatePersVO builds on its first call, reuses on later calls and that Dispose releases.
 * ImportPers and ImportPersExp work as a pair, in that order. ImportPers cleans and recodes the
 * imported persons, saves them through ObjHelper.GetPersons.UpdatePersons and returns a map from
 * the file's person codes to the database's. ImportPersExp then rewrites the PERSCODE of the
 * history rows by that map and saves them through UpdatePersonsExp.
 */
using FirebirdSql.Data.FirebirdClient;

using System;
using System.Collections.Generic;
using System.Data;
using static ZvitInterface.ObjHelper;
using System.Data.Common;
using ZvitData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// An instance that has run UpdatePersVO holds an adapter and its three commands until Dispose
    /// is called; the other methods keep nothing between calls.
    /// </summary>
    public class PersonSprDataMgr : ZvitServerData.IPersonSprData, IDisposable
    {
        /// <summary>
        /// Null until daPersVO's first call; Dispose sets it back to null, so the next UpdatePersVO
        /// builds a fresh adapter.
        /// </summary>
        FbDataAdapter _daPersVO = null;
        /// <summary>
        /// The adapter is built on the first call and cached in _daPersVO. Later calls get the same
        /// instance, with its commands rebound to the connection passed on each call.
        /// </summary>
        private FbDataAdapter daPersVO(FbConnection con)
        {
            if (_daPersVO == null)
            {
                _daPersVO = new FbDataAdapter();

                _daPersVO.InsertCommand = con.CreateCommand();
                // RETURNING CODE fills the output parameter "code" added below; with the command's
                // default UpdatedRowSource the adapter writes that value back into the inserted
                // row's code column, so the row carries its database code after the update.
                _daPersVO.InsertCommand.CommandText = @"INSERT INTO hbvo (idorg, num, lastname, firstname, middlename, postname, telnum, email, name, pib)
                    VALUES (@idorg, @num, @lastname, @firstname, @middlename, @postname, @telnum, @email, @name, @pib) RETURNING CODE";

                _daPersVO.InsertCommand.Parameters.Add("idorg", FbDbType.Integer).SourceColumn = "idorg";
                _daPersVO.InsertCommand.Parameters.Add("num", FbDbType.VarChar).SourceColumn = "num";
                _daPersVO.InsertCommand.Parameters.Add("lastname", FbDbType.VarChar).SourceColumn = "lastname";
                _daPersVO.InsertCommand.Parameters.Add("firstname", FbDbType.VarChar).SourceColumn = "firstname";
                _daPersVO.InsertCommand.Parameters.Add("middlename", FbDbType.VarChar).SourceColumn = "middlename";
                _daPersVO.InsertCommand.Parameters.Add("postname", FbDbType.VarChar).SourceColumn = "postname";
                _daPersVO.InsertCommand.Parameters.Add("telnum", FbDbType.VarChar).SourceColumn = "telnum";
                _daPersVO.InsertCommand.Parameters.Add("email", FbDbType.VarChar).SourceColumn = "email";
                _daPersVO.InsertCommand.Parameters.Add("name", FbDbType.VarChar).SourceColumn = "name";
                _daPersVO.InsertCommand.Parameters.Add("pib", FbDbType.VarChar).SourceColumn = "pib";
                DbParameter param = _daPersVO.InsertCommand.Parameters.Add("code", FbDbType.Integer);
                param.Direction = ParameterDirection.Output;
                param.SourceColumn = "code";

                _daPersVO.UpdateCommand = con.CreateCommand();
                // Every column is written from the row's current values, and the row is found by
                // code, so a row's whole content replaces the stored one.
                _daPersVO.UpdateCommand.CommandText = @"update hbvo set idorg = @idorg, num = @num, lastname = @lastname,
                        firstname = @firstname, middlename = @middlename, postname = @postname,
                        telnum = @telnum, email = @email, name = @name, pib = @pib
                    where code = @code";

                _daPersVO.UpdateCommand.Parameters.Add("idorg", FbDbType.Integer).SourceColumn = "idorg";
                _daPersVO.UpdateCommand.Parameters.Add("num", FbDbType.VarChar).SourceColumn = "num";
                _daPersVO.UpdateCommand.Parameters.Add("lastname", FbDbType.VarChar).SourceColumn = "lastname";
                _daPersVO.UpdateCommand.Parameters.Add("firstname", FbDbType.VarChar).SourceColumn = "firstname";
                _daPersVO.UpdateCommand.Parameters.Add("middlename", FbDbType.VarChar).SourceColumn = "middlename";
                _daPersVO.UpdateCommand.Parameters.Add("postname", FbDbType.VarChar).SourceColumn = "postname";
                _daPersVO.UpdateCommand.Parameters.Add("telnum", FbDbType.VarChar).SourceColumn = "telnum";
                _daPersVO.UpdateCommand.Parameters.Add("email", FbDbType.VarChar).SourceColumn = "email";
                _daPersVO.UpdateCommand.Parameters.Add("name", FbDbType.VarChar).SourceColumn = "name";
                _daPersVO.UpdateCommand.Parameters.Add("pib", FbDbType.VarChar).SourceColumn = "pib";
                DbParameter param1 = _daPersVO.UpdateCommand.Parameters.Add("code", FbDbType.Integer);
                // The original version of code is used so that a row whose code was edited in the
                // table still finds its stored row.
                param1.SourceVersion = DataRowVersion.Original;
                param1.SourceColumn = "code";

                _daPersVO.DeleteCommand = con.CreateCommand();
                _daPersVO.DeleteCommand.CommandText = @"delete from hbvo 
                    where code = @code";

                DbParameter param2 = _daPersVO.DeleteCommand.Parameters.Add("code", FbDbType.Integer);
                // A deleted row has no current version, only its original one, so the delete reads
                // the code from there.
                param2.SourceVersion = DataRowVersion.Original;
                param2.SourceColumn = "code";
            }

            _daPersVO.InsertCommand.Connection = con;
            _daPersVO.UpdateCommand.Connection = con;
            _daPersVO.DeleteCommand.Connection = con;

            return _daPersVO;
        }



        /// <summary>
        /// Unlike daPersVO, a new adapter is built on every call and nothing is cached; both
        /// callers dispose its commands through DBConnect.DisposeAdapterCommands and the adapter
        /// itself by using.
        /// </summary>
        private static FbDataAdapter GetDaPhyspersExp(FbConnection con)
        {
            FbDataAdapter da = new FbDataAdapter();

            da.DeleteCommand = con.CreateCommand();
            da.DeleteCommand.CommandText = "DELETE FROM  PHYSPERSONSEXP WHERE ((CODE = @Original_CODE))";
            // The four arguments are name, type, size and source column, so each parameter takes
            // its value from the row's column of the same name.
            da.DeleteCommand.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE"));
            da.DeleteCommand.Parameters[0].SourceVersion = DataRowVersion.Original;

            da.InsertCommand = con.CreateCommand();
            da.InsertCommand.CommandText = @"INSERT INTO  PHYSPERSONSEXP (DT_NAK, NUM_NAK, DATEBEG, DATEEND, PERSCODE, PFUEXPCODE)
                VALUES (@DT_NAK, @NUM_NAK, @DATEBEG, @DATEEND, @PERSCODE, @PFUEXPCODE) RETURNING CODE";
            da.InsertCommand.Parameters.Add(new FbParameter("DT_NAK", FbDbType.TimeStamp, 0, "DT_NAK"));
            da.InsertCommand.Parameters.Add(new FbParameter("NUM_NAK", FbDbType.VarChar, 0, "NUM_NAK"));
            da.InsertCommand.Parameters.Add(new FbParameter("DATEBEG", FbDbType.TimeStamp, 0, "DATEBEG"));
            da.InsertCommand.Parameters.Add(new FbParameter("DATEEND", FbDbType.TimeStamp, 0, "DATEEND"));
            da.InsertCommand.Parameters.Add(new FbParameter("PERSCODE", FbDbType.Integer, 0, "PERSCODE"));
            da.InsertCommand.Parameters.Add(new FbParameter("PFUEXPCODE", FbDbType.Integer, 0, "PFUEXPCODE"));
            da.InsertCommand.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            // Index 6 is the CODE parameter, which receives the key that RETURNING CODE gives back
            // for each inserted history row.
            da.InsertCommand.Parameters[6].Direction = ParameterDirection.Output;

            da.SelectCommand = con.CreateCommand();
            // The inner join drops any history row whose PFUEXPCODE has no HBPFU04 row, so such a
            // row never reaches the table that GetPersonsExp(long) fills.
            da.SelectCommand.CommandText = @"SELECT exp.CODE, exp.DT_NAK, exp.NUM_NAK, exp.DATEBEG, exp.DATEEND, exp.PERSCODE, exp.PFUEXPCODE,
                    teldanex.NUM as PFUNUM, teldanex.NAME as PFUNAME
                FROM PHYSPERSONSEXP exp
                inner join HBPFU04 teldanex ON teldanex.CODE = exp.PFUEXPCODE
                WHERE exp.PERSCODE = @CODE";

            // This parameter is named CODE but is compared with PERSCODE, so the select returns
            // one person's history; GetPersonsExp(long) sets its value before Fill.
            da.SelectCommand.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt));

            da.UpdateCommand = con.CreateCommand();
            da.UpdateCommand.CommandText = @"UPDATE physpersonsexp 
                      SET DT_NAK = @DT_NAK, NUM_NAK = @NUM_NAK, CODE = @CODE, DATEBEG = @DATEBEG,
                      DATEEND = @DATEEND, PERSCODE = @PERSCODE, PFUEXPCODE = @PFUEXPCODE
                  WHERE CODE = @Original_CODE";
            da.UpdateCommand.Parameters.Add(new FbParameter("DT_NAK", FbDbType.TimeStamp, 0, "DT_NAK"));
            da.UpdateCommand.Parameters.Add(new FbParameter("NUM_NAK", FbDbType.VarChar, 0, "NUM_NAK"));
            // CODE is in the SET list so that an edited code is written, while the WHERE clause
            // finds the row by Original_CODE (index 7, set to the original version below).
            da.UpdateCommand.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            da.UpdateCommand.Parameters.Add(new FbParameter("DATEBEG", FbDbType.TimeStamp, 0, "DATEBEG"));
            da.UpdateCommand.Parameters.Add(new FbParameter("DATEEND", FbDbType.TimeStamp, 0, "DATEEND"));
            da.UpdateCommand.Parameters.Add(new FbParameter("PERSCODE", FbDbType.Integer, 0, "PERSCODE"));
            da.UpdateCommand.Parameters.Add(new FbParameter("PFUEXPCODE", FbDbType.Integer, 0, "PFUEXPCODE"));
            da.UpdateCommand.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE"));
            da.UpdateCommand.Parameters[7].SourceVersion = DataRowVersion.Original;

            return da;
        }

        /// <summary>
        /// On the first call, when da has no select command yet, FbCommandBuilder derives the
        /// delete, insert and update commands from selectSQL. OverwriteChanges makes the generated
        /// update and delete find rows by key alone, without comparing the other columns. On later
        /// calls only the four commands' connections move to con, and the select text stays the one
        /// the first call gave; da must already exist, and all four commands must exist for the
        /// else branch.
        /// </summary>
        private void InitializeDataAdapter(FbConnection con, ref FbDataAdapter da, string selectSQL)
        {
            if (da.SelectCommand == null)
            {

                da.SelectCommand = new FbCommand(selectSQL, con);
                FbCommandBuilder builder = new FbCommandBuilder(da);
                builder.ConflictOption = ConflictOption.OverwriteChanges;
                da.DeleteCommand = builder.GetDeleteCommand();
                da.InsertCommand = builder.GetInsertCommand();
                da.UpdateCommand = builder.GetUpdateCommand();
            }
            else
            {
                da.SelectCommand.Connection = con;
                da.DeleteCommand.Connection = con;
                da.InsertCommand.Connection = con;
                da.UpdateCommand.Connection = con;
            }
        }

        /// <summary>
        /// Получить данные лица по имени, ИНН и ОКПО
        /// </summary>
        /// <param name="idorg">ЕГРПОУ</param>
        /// <param name="inn">ИНН</param>
        /// <returns>набор данных</returns>
        public PersonDS.PHYSPERSONSDataTable GetPersonByINNAndIDORG(long idorg, string inn)
        {
            PersonDS ds = new PersonDS();

            // The value passed as inn is compared with p.NUM, the person's number. The joins are
            // LEFT, so a person without a tax inspection, document or department still comes back,
            // with null names there. SPFU comes back as 0 where it is null.
            string sql = "SELECT DISTINCT p.ADDR, p.BIRTHDATE, p.CODE, p.DATEADD, p.DATEDOC, p.DATEEND, p.DEPID, p.DOCCODE, p.DRFO, p.EDRPOU, p.EMAIL, p.IDORG, p.MOBTEL, p.NAME, p.LASTNAME, p.FIRSTNAME, p.MIDDLENAME, p.UKR_GROMAD, p.NOTUSED, p.NUM, p.NUMDOC, p.NUMTEL, p.SERDOC, p.SEX, p.SHARED, p.SPD, COALESCE(p.SPFU, 0) SPFU, p.TAXINSPNUM, p.USEMOB, p.VYDDOC, p.WOFEE, p.WORKBOOK, " +
                " t.NAME as TAXINSPNAME, " +
                " d.NAME as DOCNAME, " +
                " dep.NAME as DEPNAME " +
                " FROM PHYSPERSONS p " +
                " LEFT JOIN HBTAXINSP t ON t.NUM = p.TAXINSPNUM " +
                " LEFT JOIN HBDOCS d ON d.CODE = p.DOCCODE " +
                " LEFT JOIN HBDEPART dep ON dep.CODE = p.DEPID " +
                " WHERE p.NUM = @Num AND p.IDORG = @IDOrg ";

            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(sql, con);
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                cmd.Parameters.AddWithValue("Num", inn);
                try
                {
                    FbDataReader myReader = cmd.ExecuteReader(CommandBehavior.Default);
                    // The typed table is filled from the reader; it stays empty when no person of
                    // the organisation has that number.
                    ds.PHYSPERSONS.Load(myReader);
                }
                catch (FbException err)
                {
                    // The driver exception is replaced by a plain Exception carrying only its
                    // message, so callers cannot catch FbException from this method.
                    throw new Exception(err.Message);
                }

                // ImportPers treats any row in this table as a stored duplicate and takes the code
                // from the first row.
                return ds.PHYSPERSONS;
            }
        }

        /// <summary>
        /// Проверка регистрации лица по ИНН
        /// и наличию в матрице
        /// </summary>
        /// <param name="idorg">ЕГРПОУ</param>
        /// <param name="inn">ИНН</param>
        /// <returns>набор данных по лицу</returns>
        public DataTable GetPersonsSignDrfoMatrix(long idorg, string inn)
        {
            DataTable dt = new DataTable();
            // The signer's rows come from every step of every signing rule of the organisation,
            // with no DISTINCT, so a signer named in two steps gives two rows; an empty table
            // means the person is in no rule.
            string sql = " SELECT D.SIGNERNAME, D.EMAIL, D.SENDEMAIL FROM HBSIGNSDRFOMATRIX D " +
                " INNER JOIN HBORGSIGNSMATRIX O ON O.CODE = D.ORGSIGNSMATRIXCODE " +
                " INNER JOIN HBSIGNSMATRIX M ON M.CODE = O.MATRIXCODE " +
                " WHERE D.SIGNERDRFO = @SIGNERDRFO AND M.ORG = @IDORG ";
            using (FbConnection con = DBConnect.NewConnect())
            {

                using (FbCommand cmd = new FbCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("SIGNERDRFO", inn);
                    cmd.Parameters.AddWithValue("IDORG", idorg);
                    FbDataReader myReader = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(myReader);

                    return dt;
                }
            }
        }

        /// <summary>
        /// Сформувати масив даних електронних листків непрацездатності
        /// які не використовуються
        /// </summary>
        /// <param name="idorg">ЕГРПОУ</param>
        /// <returns>масив даних електронних листків непрацездатності</returns>
        public DataTable GetPhysPersonsSPFUIsNull(long idorg)
        {
            DataTable dt = new DataTable();
            // Only persons that are in use (NOTUSED = 0), have a number and a name, and whose SPFU
            // is null or 0 are listed, ordered by number.
            string sql = " SELECT PHYSPERSONS.NUM, PHYSPERSONS.NAME, PHYSPERSONS.SEX, " +
                "PHYSPERSONS.LASTNAME, PHYSPERSONS.FIRSTNAME, PHYSPERSONS.MIDDLENAME, " +
                "PHYSPERSONS.UKR_GROMAD " +
                " FROM PHYSPERSONS " +
                " where " +
                " PHYSPERSONS.IDORG = @IDORG " +
                " and PHYSPERSONS.NUM is not null " +
                " and  PHYSPERSONS.NAME is not null " +
                " and  PHYSPERSONS.NOTUSED = 0 " +
                " and   (( PHYSPERSONS.SPFU is null ) or (PHYSPERSONS.SPFU = 0)) " +
                " order by PHYSPERSONS.NUM ";

            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(sql, con);
                cmd.Parameters.AddWithValue("IDOrg", idorg);

                FbDataReader myReader = cmd.ExecuteReader(CommandBehavior.Default);
                dt.Load(myReader);

                return dt;
            }
        }

        /// <summary>
        /// Обновление PHYSPERSONS.SPFU
        /// </summary>
        /// <param name="idorg">ЕГРПОУ</param>
        /// <param name="num">Табельный номер застрахованного лица</param>
        /// <param name="spfu">Коди способу использовання ( 0 - не использовать,
        /// 1-печатать при наличии, 2- обязательно печатать)</param>
        public void UpdatePhysPersonsSPFU(long idorg, string num, int spfu)
        {
            // Every row of the organisation with that number gets the new SPFU; when none matches,
            // nothing changes and no error is raised.
            string sql = @" UPDATE PHYSPERSONS SET SPFU = @spfu WHERE PHYSPERSONS.IDORG = @IDOrg AND PHYSPERSONS.NUM = @NUM ";
            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(sql, con);
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                cmd.Parameters.AddWithValue("NUM", num);
                cmd.Parameters.AddWithValue("spfu", spfu);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Функция проверки регистрации застрахованного лица
        /// </summary>
        /// <param name="idorg">ЕГРПОУ</param>
        /// <param name="code">Внутренний код застрахованного лица</param>
        /// <param name="num">Табельный номер застрахованного лица</param>
        /// <returns>возвращает набор данных с деталями</returns>
        public DataTable CheckPersons(long idorg, long code, string num)
        {
            DataTable dt = new DataTable();
            // Other persons of the organisation with the same number, the person itself left out
            // by CODE <> @Code. For example, with code 0 for a person not yet saved, every stored
            // holder of the number comes back; an empty table means the number is free.
            string sql = " SELECT CODE, NAME, LASTNAME, FIRSTNAME, MIDDLENAME " +
                " FROM PHYSPERSONS " +
                " WHERE NUM = @Num " +
                " AND CODE <> @Code " +
                " AND IDORG = @IDOrg";
            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(sql, con);
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                cmd.Parameters.AddWithValue("Code", code);
                cmd.Parameters.AddWithValue("Num", num);
                FbDataReader myReader = cmd.ExecuteReader(CommandBehavior.Default);
                dt.Load(myReader);

                return dt;
            }
        }

        /// <summary>
        /// Получить данные истории статусов застрахованного лица
        /// по его внутреннему коду
        /// </summary>
        /// <param name="code">внутренний (системный) код застрахованого лица</param>
        /// <returns>История статусов застрахованного лица</returns>
        public PersonDS.PHYSPERSONSEXPDataTable GetPersonsExp(long code)
        {
            PersonDS.PHYSPERSONSEXPDataTable dt = new PersonDS.PHYSPERSONSEXPDataTable();

            using (FbConnection con = DBConnect.NewConnect())
            {
                // The finally block disposes the adapter's commands even when Fill throws, and
                // using then disposes the adapter.
                using (FbDataAdapter da = GetDaPhyspersExp(con))
                {
                    try
                    {
                        // The value is the person's code, which the select compares with PERSCODE.
                        da.SelectCommand.Parameters["CODE"].Value = code;
                        da.Fill(dt);
                    }
                    finally
                    {
                        DBConnect.DisposeAdapterCommands(da);
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// Обновить данные информации о застрахованном лице
        /// </summary>
        /// <param name="dt">Данные застрахованного лица</param>
        public void UpdatePersonsExp(PersonDS.PHYSPERSONSEXPDataTable dt)
        {
            using (FbConnection con = DBConnect.NewConnect())
            {
                // GetChanges is null when no row was added, changed or deleted, so no adapter is
                // built and nothing is sent.
                if (dt.GetChanges() != null)
                {
                    try
                    {
                        using (FbDataAdapter da = GetDaPhyspersExp(con))
                        {
                            try
                            {
                                // Each changed row goes through the command that matches its
                                // state: added rows through the insert, which brings back their
                                // CODE; modified rows through the update; deleted rows through the
                                // delete.
                                da.Update(dt);
                            }
                            finally
                            {
                                DBConnect.DisposeAdapterCommands(da);
                            }
                        }
                    }
                    catch (FbException )
                    {
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Удаление информации о застрахованом лице
        /// </summary>
        /// <param name="userCode">код застрахованого лица</param>
        public void DeletePersonsExpByCode(long userCode)
        {
            string sql = "DELETE FROM PHYSPERSONSEXP WHERE PERSCODE = @code";

            using (FbConnection con = DBConnect.NewConnect())
            {
                // One statement removes every history row of the person.
                FbCommand cmd = new FbCommand(sql, con);
                cmd.Parameters.AddWithValue("code", userCode);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (FbException )
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Импорт данных из импортируемого набора данных (dt) в таблицу застрахованных лиц
        /// </summary>
        /// <param name="dtExp">Данные о листах нетрудоспособности</param>
        /// <param name="dict">Словарь кодов удаленных записей застрахованых лиц</param>
        public void ImportPersExp(DataTable dtExp, Dictionary<long, long> dict)
        {
            // заменим в выгруженных данных ссылку на код застрахованного лица
            foreach (DataRow row in dtExp.Rows)
            {
                // PERSCODE must be filled, as Convert.ToInt64 throws on DBNull. With dict {15 →
                // 102}, a row with PERSCODE 15 becomes 102 and a row with 16 keeps 16. dtExp must
                // be a PersonDS.PHYSPERSONSEXPDataTable, since the as cast below gives null for
                // any other table and UpdatePersonsExp then calls GetChanges on that null.
                long ivalue = Convert.ToInt64(row["PERSCODE"]);
                long ivalue1;
                if (dict.TryGetValue(ivalue, out ivalue1))
                {
                    // заменяем код, получив новый (после вставки в таблицу застрахованных лиц)
                    row["PERSCODE"] = ivalue1;
                }
            }
            //  обновление данных истории статусов застрахованных лиц
            UpdatePersonsExp(dtExp as PersonDS.PHYSPERSONSEXPDataTable);
        }
        /// <summary>
        /// Функция импорта данных из импортируемого набора данных (dt) в таблицу застрахованных лиц
        /// </summary>
        /// <param name="dtPers">данные из файла импорта</param>
        /// <param name="idorg">ЕГРПОУ</param>
        /// <param name="isOnlyNew">признак добавления только новых записей</param>
        /// <param name="errCnt">количество записей резервированых из-за несоответствия условиям импорта</param>
        /// <param name="addCnt">количество добавленых записей</param>
        /// <param name="replaceCnt">количество щаменьненых записей</param>
        /// <returns>Словарь ссылок кодов застрахованных лиц из выгруженых кодов в коды застрахованных лиц в импортируемой базе данных</returns>
        public Dictionary<long, long> ImportPers(DataTable dtPers, long idorg, bool isOnlyNew, out int errCnt, out int addCnt, out int replaceCnt)
        {
            // errCnt counts rows removed from dtPers for one of four reasons: no name; a stored
            // duplicate when isOnlyNew is set; a second row matching the same stored person; or a
            // number repeated within the file. replaceCnt counts rows matched to a stored person,
            // and addCnt counts rows whose number is not stored yet. A kept row without a number
            // counts in none of them but still gets a new code.
            errCnt = 0;
            addCnt = 0;
            replaceCnt = 0;

            // The map runs from the file's person code to the code in the database; ImportPersExp
            // uses it to relink the history rows.
            Dictionary<long, long> dict = new Dictionary<long, long>();
            // This connection serves only the generator calls; GetPersonByINNAndIDORG opens a
            // connection of its own for each row.
            using (FbConnection con = DBConnect.NewConnect())
            {
                int i = 0;
                // i advances only when a row is kept. RemoveAt moves the next row into position i,
                // so each removal uses continue without i++.
                while (i < dtPers.Rows.Count)
                {
                    // проверка минимальных критериев выгрузки  (Ф.И.О. - обязательные)
                    bool isIncorrect = true;
                    // One non-empty value among NAME, LASTNAME and FIRSTNAME is enough to keep the
                    // row. Only columns the table has are looked at, so a table with none of the
                    // three drops every row.
                    foreach (DataColumn col in dtPers.Columns)
                        if (col.ColumnName == "NAME" || col.ColumnName == "LASTNAME" || col.ColumnName == "FIRSTNAME")
                            if ((dtPers.Rows[i][col] != null) && (dtPers.Rows[i][col] != DBNull.Value)
                                && !string.IsNullOrEmpty(dtPers.Rows[i][col].ToString()))
                            {
                                isIncorrect = false;
                                break;
                            }
                    if (isIncorrect)
                    {
                        // удаляем некорректные записи (не указаны Ф.И.О.)
                        dtPers.Rows.RemoveAt(i);
                        errCnt++;
                        continue;
                    }

                    // код ЗЛ  в БД
                    long persCode = 0;
                    // The file's own code, read before a matched person's code replaces it. A
                    // missing CODE in the import is read as 0, so every such row maps from key 0.
                    // Only the first of them enters dict.
                    long persCodeImp = Convert.ToInt64(dtPers.Rows[i]["CODE"] == DBNull.Value ? 0 : dtPers.Rows[i]["CODE"]);

                    // выполняем замену дубликатов 
                    if (dtPers.Rows[i]["NUM"] != null && dtPers.Rows[i]["NUM"] != DBNull.Value)
                    {
                        string _num = dtPers.Rows[i]["NUM"].ToString();
                        // One query per row looks up a stored person of the organisation with the
                        // same number.
                        PersonDS.PHYSPERSONSDataTable pdt = GetPersonByINNAndIDORG(idorg, _num);
                        if (pdt != null && pdt.Rows.Count > 0)
                        {
                            // In this mode stored persons are left untouched, and the file's row
                            // for them is removed and counted as an error.
                            if (isOnlyNew)
                            {
                                // выбран только импорт новых - исключаем дубликаты
                                dtPers.Rows.RemoveAt(i);
                                errCnt++;
                                continue;
                            }

                            // код ЗЛ совпавшего
                            persCode = Convert.ToInt64(pdt.Rows[0]["CODE"]);

                            // When a stored person is already a value in the map, an earlier file
                            // row matched the same person. The later row is dropped so that the
                            // person is updated only once.
                            if (dict.ContainsValue(persCode))
                            {
                                // если сформирована ссылка - ЗЛ уже добавлено
                                dtPers.Rows.RemoveAt(i);
                                errCnt++;
                                continue;
                            }

                            // заменяем код ЗЛ в добавляемых данных на импортируемом наборе
                            dtPers.Rows[i]["CODE"] = persCode;
                            // помечаем запись для добавления в режиме замены
                            // (изменяем табельный номер, сбрасываем и вновь устанавливаем изменения таблицы)
                            dtPers.Rows[i]["NUM"] = " ";

                            // The row's code was just set to the stored person's code, and NUM was
                            // set to a space. AcceptChanges makes the row Unchanged, with that
                            // stored code as its original CODE.
                            dtPers.Rows[i].AcceptChanges();
                            // Restoring the number makes the row Modified. UpdatePersons therefore
                            // gets it as a change of the stored row, found by its original code,
                            // instead of as a new row.
                            dtPers.Rows[i]["NUM"] = _num;

                            // A matched person keeps the stored code, so no generator value is
                            // drawn for it.
                            replaceCnt++;
                            // не производится резервирование кодов 
                        }
                        else
                        {
                            // определяем дубликаты табельных в импортируемом наборе данных - оставляем только одну запись
                            if (dtPers.Select(string.Format("NUM = '{0}'", _num.Replace("'", "''"))).Length > 1)
                            {
                                // The filter above doubles any quote in the number. With three
                                // file rows of number X and none stored, the first two each see
                                // more than one match and are removed; the third then sees only
                                // itself and stays, so the last copy survives.
                                dtPers.Rows.RemoveAt(i);
                                errCnt++;
                                continue;
                            }

                            addCnt++;
                        }
                    }

                    // выполняем резервирование кодов ии формирование ссылки на код в выгруженном наборе
                    string field = "CODE"; // код записи в импортируемом наборе
                    // A code of 0 means no stored person matched, either because none has the
                    // number or because the row has none; the new code comes from
                    // GEN_PHYSPERSONS_ID.
                    if (persCode == 0)
                    {
                        // код не получен из совпавших по критериям, формируем новый код 
                        persCode = Convert.ToInt64(DBConnect.Gen_Id(con, "GEN_PHYSPERSONS_ID"));
                    }

                    // в любом случае подменяем код в импортируемом наборе данных: выгруженный -> вставляемый в базе данных
                    dtPers.Rows[i][field] = persCode;

                    // формируем ссылку вида делегат-делегируемый
                    if (!dict.ContainsKey(persCodeImp))
                        dict.Add(persCodeImp, persCode);

                    // The target organisation replaces whatever IDORG the file held, so every kept
                    // person belongs to idorg.
                    dtPers.Rows[i]["IDORG"] = idorg;

                    i++;
                }
            }

            // выполняем обновление данных в рабочей базе данных
            ZvitInterface.ObjHelper.GetPersons.UpdatePersons(dtPers as PersonDS.PHYSPERSONSDataTable);
            // The map comes back after UpdatePersons has run on dtPers, whose as cast gives null
            // unless it is a PersonDS.PHYSPERSONSDataTable.
            return dict;
        }

        /// <summary>
        /// Получить данные истории статусов всех застрахованных лиц
        /// </summary>
        /// <returns>История статусов застрахованных лиц</returns>
        public PersonDS.PHYSPERSONSEXPDataTable GetPersonsExp()
        {
            PersonDS.PHYSPERSONSEXPDataTable dataTable = new PersonDS.PHYSPERSONSEXPDataTable();
            using (FbConnection con = DBConnect.NewConnect())
            {
                using (FbCommand cmd = con.CreateCommand())
                {
                    // The history of every person of every organisation, without the HBPFU04 join
                    // and its names, so rows whose PFUEXPCODE has no HBPFU04 row are included
                    // here.
                    cmd.CommandText = "SELECT CODE, PERSCODE, PFUEXPCODE, DATEBEG, DATEEND, NUM_NAK, DT_NAK FROM PHYSPERSONSEXP";
                    using (FbDataReader myReader = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        dataTable.Load(myReader);
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Удаление данных застрахованных лиц из набора данных (таблицы) по внутреннему коду
        /// </summary>
        /// <param name="codes">Набор кодов удаляемых застрахованных лиц</param>
        public void DeletePersByCode(System.Collections.Generic.List<long> codes)
        {
            // One command is reused, with its code value changed for each item. Each delete runs
            // on its own, with no transaction, so a failure partway leaves the earlier codes
            // deleted; an empty list runs nothing.
            string sql = "DELETE FROM PHYSPERSONS WHERE CODE = @code";

            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(sql, con);
                cmd.Parameters.Add("code", FbDbType.Integer);
                try
                {
                    foreach (long code in codes)
                    {
                        cmd.Parameters["code"].Value = code;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Удаление данных застрахованных лиц из таблицы по ЕГРПОУ
        /// </summary>
        /// <param name="idorg">ЕГРПОУ</param>
        public void DeletePersByIdOrg(long idorg)
        {
            // Only PHYSPERSONS rows are removed; their PHYSPERSONSEXP rows are left for
            // DeletePersonsExpByCode, which works per person.
            string sql = "DELETE FROM PHYSPERSONS WHERE IDORG = @idorg";

            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(sql, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        }



        /// <summary>
        /// Проверка зарегистрированных лиц по ЕГРПОУ
        /// </summary>
        /// <param name="idOrg">ЕГРПОУ</param>
        /// <returns></returns>
        public bool ExistsPersonsByOrg(long idOrg)
        {
            bool result = false;

            // Every row of the organisation counts, persons marked NOTUSED included, so the result
            // is true as soon as one row exists.
            string sql = "SELECT count(*) from PHYSPERSONS WHERE IDORG = @IDORG";
            using (FbConnection con = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    object o = cmd.ExecuteScalar();
                    if (o != null && o != DBNull.Value)
                    {
                        result = Convert.ToInt32(o) > 0;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Получить данные по зарегистрированным выплатным вед. и их дополнительным данным  по заданному ЕГРПОУ
        /// </summary>
        /// <param name="idOrg">ЕГРПОУ</param>
        /// <returns>Данные по зарегистрированным выплатным вед. и их дополнительным данным</returns>
        public DataTable GetPersonsVO(long idOrg)
        {
            DataTable dt = new DataTable();
            using (FbConnection con = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = con;

                    // The HBVO rows of the organisation, in a plain table whose rows can later be
                    // edited and passed to UpdatePersVO.
                    cmd.CommandText =
                        @"SELECT CODE,
                                    IDORG,
                                    NUM,
                                    LASTNAME,
                                    FIRSTNAME,
                                    MIDDLENAME,
                                    POSTNAME,
                                    TELNUM,
                                    EMAIL,
                                    NAME,
                                    PIB PIB
                                    FROM HBVO WHERE IDORG = @IDORG";
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    FbDataReader dataReader = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(dataReader);
                    dataReader.Close();
                }
            }
            return dt;
        }


        /// <summary>
        /// Удалить записи выплатных вед. по списку кодов
        /// </summary>
        /// <param name="codes">Значения кодов для удаления</param>
        public void DeletePersVOByCodes(System.Collections.Generic.List<long> codes)
        {
            // As in DeletePersByCode, each code is deleted by its own statement, with no
            // transaction.
            string sql = "DELETE FROM HBVO WHERE CODE = @code";

            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(sql, con);
                cmd.Parameters.Add("code", FbDbType.Integer);

                try
                {
                    foreach (long code in codes)
                    {
                        cmd.Parameters["code"].Value = code;
                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Обновить данные в выплатных ведомостях
        /// </summary>
        /// <param name="dt">данные выплатных ведомостей</param>
        public void UpdatePersVO(DataTable dt)
        {
            // A null or empty table does nothing. Deleted rows stay in Rows until their changes
            // are accepted, so a table holding only deletions still passes this test.
            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        // The cached adapter stays in _daPersVO and is released in Dispose.
                        FbDataAdapter da = daPersVO(con);
                        // The cached adapter sends each added, modified or deleted row through its
                        // insert, update or delete, now bound to this call's connection.
                        da.Update(dt);
                    }
                }
                catch (FbException err)
                {
                    // The driver exception is replaced by a plain Exception carrying only its
                    // message.
                    throw new Exception(err.Message);
                }
            }
        }


        #region IDisposable implementation

        /// <summary>
        /// Releases the cached adapter and clears the field; a second call finds null and does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (_daPersVO != null) _daPersVO.Dispose();
            _daPersVO = null;
        }

        #endregion
    }
}
