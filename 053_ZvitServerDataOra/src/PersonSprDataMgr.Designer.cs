#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member 'PersonSprDataMgr'
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member 'PersonSprDataMgr'
using System;
using System.Collections.Generic;

namespace ZvitServerDataOra
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member 'PersonSprDataMgr'
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class PersonSprDataMgr : System.Windows.Forms.UserControl, ZvitServerData.IPersonSprData, System.IDisposable
    {
        private Devart.Data.Oracle.OracleDataAdapter _daPersVO;

        private System.ComponentModel.IContainer components;

        private Devart.Data.Oracle.OracleDataAdapter daPhyspersExp;
        private Devart.Data.Oracle.OracleCommand oracleDeleteCommand2;
        private Devart.Data.Oracle.OracleCommand oracleSelectCommand2;
        private Devart.Data.Oracle.OracleCommand oracleInsertCommand2;
        private Devart.Data.Oracle.OracleCommand oracleUpdateCommand2;

		public PersonSprDataMgr()
        {
			this.InitializeComponent();
		}

		void System.IDisposable.Dispose()
        {
			if (this._daPersVO != null)
            {
                this._daPersVO.Dispose();
            }
			this._daPersVO = null;
			base.Dispose();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
			if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonSprDataMgr));
            this.daPhyspersExp = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.SuspendLayout();
            // 
            // daPhyspersExp
            // 
            this.daPhyspersExp.DeleteCommand = this.oracleDeleteCommand2;
            this.daPhyspersExp.InsertCommand = this.oracleInsertCommand2;
            this.daPhyspersExp.SelectCommand = this.oracleSelectCommand2;
            this.daPhyspersExp.UpdateCommand = this.oracleUpdateCommand2;
            // 
            // oracleDeleteCommand2
            // 
            this.oracleDeleteCommand2.CommandText = "DELETE FROM  \"PHYSPERSONSEXP\" WHERE ((\"CODE\" = :Original_CODE))";
            this.oracleDeleteCommand2.Name = "oracleDeleteCommand2";
            this.oracleDeleteCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("Original_CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Original, null));
            this.oracleDeleteCommand2.TableValuedResultType = null;
            this.oracleDeleteCommand2.Owner = this;
            // 
            // oracleInsertCommand2
            // 
            this.oracleInsertCommand2.CommandText = "INSERT INTO  \"PHYSPERSONSEXP\" (\"DT_NAK\", \"NUM_NAK\", \"DATEBEG\", \"DATEEND\", \"PERSCO" +
    "DE\", \"PFUEXPCODE\") VALUES (:DT_NAK, :NUM_NAK, :DATEBEG, :DATEEND, :PERSCODE, :" +
    "PFUEXPCODE) RETURNING CODE INTO :CODE";
            this.oracleInsertCommand2.Name = "oracleInsertCommand2";
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DT_NAK", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DT_NAK", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NUM_NAK", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM_NAK", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DATEBEG", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEBEG", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DATEEND", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEEND", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PERSCODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PERSCODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUEXPCODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUEXPCODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.TableValuedResultType = null;
            this.oracleInsertCommand2.Owner = this;
            // 
            // oracleSelectCommand2
            // 
            this.oracleSelectCommand2.CommandText = resources.GetString("oracleSelectCommand2.CommandText");
            this.oracleSelectCommand2.Name = "oracleSelectCommand2";
            this.oracleSelectCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.oracleSelectCommand2.TableValuedResultType = null;
            this.oracleSelectCommand2.Owner = this;
            // 
            // oracleUpdateCommand2
            // 
            this.oracleUpdateCommand2.CommandText = resources.GetString("oracleUpdateCommand2.CommandText");
            this.oracleUpdateCommand2.Name = "oracleUpdateCommand2";
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DT_NAK", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DT_NAK", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NUM_NAK", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM_NAK", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DATEBEG", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEBEG", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DATEEND", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEEND", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PERSCODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PERSCODE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUEXPCODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUEXPCODE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("Original_CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Original, null));
            this.oracleUpdateCommand2.TableValuedResultType = null;
            this.oracleUpdateCommand2.Owner = this;
            // 
            // PersonSprDataMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PersonSprDataMgr";
            this.ResumeLayout(false);

		}
		#endregion

        public ZvitData.PersonDS.PHYSPERSONSDataTable GetPersonByINNAndIDORG(long idorg, string inn)
        {
            ZvitData.PersonDS person = new ZvitData.PersonDS();
            string selectSQL = @"SELECT DISTINCT p.ADDR, p.BIRTHDATE, p.CODE, p.DATEADD, p.DATEDOC, p.DATEEND, p.DEPID, 
                                p.DOCCODE, p.DRFO, p.EDRPOU, p.EMAIL, p.IDORG, p.MOBTEL, p.NAME, p.LASTNAME, p.FIRSTNAME, 
                                p.MIDDLENAME, p.UKR_GROMAD, p.NOTUSED, p.NUM, p.NUMDOC, p.NUMTEL, p.SERDOC, p.SEX, 
                                p.""SHARED"", p.SPD, COALESCE(p.SPFU, 0) SPFU, p.TAXINSPNUM, p.USEMOB, 
                                p.VYDDOC, p.WOFEE, p.WORKBOOK, 
                                t.NAME as TAXINSPNAME, 
                                d.NAME as DOCNAME, 
                                dep.NAME as DEPNAME 
                                FROM PHYSPERSONS p 
                                LEFT JOIN HBTAXINSP t ON t.NUM = p.TAXINSPNUM 
                                LEFT JOIN HBDOCS d ON d.CODE = p.DOCCODE 
                                LEFT JOIN HBDEPART dep ON dep.CODE = p.DEPID 
                                WHERE p.NUM = :Num AND p.IDORG = :IDOrg ";

            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                Devart.Data.Oracle.OracleCommand selectCommand = new Devart.Data.Oracle.OracleCommand(selectSQL, con);
                selectCommand.Parameters.AddWithValue("IDOrg", idorg);
                selectCommand.Parameters.AddWithValue("Num", inn);
                try
                {
                    Devart.Data.Oracle.OracleDataReader read = selectCommand.ExecuteReader();
                    person.PHYSPERSONS.Load(read);
                    return person.PHYSPERSONS;
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        
        public System.Data.DataTable GetPhysPersonsSPFUIsNull(long idorg)
        {
            System.Data.DataTable person = new System.Data.DataTable();
            string selectSQL = @" SELECT PHYSPERSONS.NUM, PHYSPERSONS.NAME, PHYSPERSONS.SEX, PHYSPERSONS.LASTNAME, PHYSPERSONS.FIRSTNAME, PHYSPERSONS.MIDDLENAME, PHYSPERSONS.UKR_GROMAD 
                                 FROM PHYSPERSONS
                                 where 
                                 PHYSPERSONS.IDORG = :IDORG
                                 and PHYSPERSONS.NUM is not null
                                 and PHYSPERSONS.NAME is not null
                                 and PHYSPERSONS.NOTUSED = 0
                                 and  (( PHYSPERSONS.SPFU is null ) or (PHYSPERSONS.SPFU = 0))
                                 order by PHYSPERSONS.NUM ";

            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                Devart.Data.Oracle.OracleCommand selectCommand = new Devart.Data.Oracle.OracleCommand(selectSQL, con);
                selectCommand.Parameters.AddWithValue("IDOrg", idorg);
                Devart.Data.Oracle.OracleDataReader read = selectCommand.ExecuteReader();

                person.Load(read);

                return person;
            }
        }

        // Підписант організації з цим ДРФО за матрицею підписів
        public System.Data.DataTable GetPersonsSignDrfoMatrix(long idorg, string inn)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sql = " SELECT D.SIGNERNAME, D.EMAIL, D.SENDEMAIL FROM HBSIGNSDRFOMATRIX D " +
                " INNER JOIN HBORGSIGNSMATRIX O ON O.CODE = D.ORGSIGNSMATRIXCODE " +
                " INNER JOIN HBSIGNSMATRIX M ON M.CODE = O.MATRIXCODE " +
                " WHERE D.SIGNERDRFO = :SIGNERDRFO AND M.ORG = :IDORG ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            using (Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("SIGNERDRFO", inn);
                cmd.Parameters.AddWithValue("IDORG", idorg);
                using (Devart.Data.Oracle.OracleDataReader rd = cmd.ExecuteReader())
                    dt.Load(rd);
            }
            return dt;
        }

        public void UpdatePhysPersonsSPFU(long idorg, string num, int spfu)
        {
            string updateSql = @" UPDATE PHYSPERSONS SET SPFU = :spfu WHERE PHYSPERSONS.IDORG = :IDOrg AND PHYSPERSONS.NUM = :NUM ";

            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                Devart.Data.Oracle.OracleCommand updateCommand = new Devart.Data.Oracle.OracleCommand(updateSql, con);
                updateCommand.Parameters.AddWithValue("IDOrg", idorg);
                updateCommand.Parameters.AddWithValue("NUM", num);
                updateCommand.Parameters.AddWithValue("spfu", spfu);
                updateCommand.ExecuteNonQuery();
            }
        }

        public System.Data.DataTable CheckPersons(long idorg, long code, string num)
        {
            System.Data.DataTable persons = new System.Data.DataTable();
            string selectCommandText = @" SELECT CODE, NAME, LASTNAME, FIRSTNAME, MIDDLENAME
                                          FROM PHYSPERSONS
                                          WHERE NUM = :Num 
                                          AND CODE <> :Code
                                          AND IDORG = :IDOrg";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                Devart.Data.Oracle.OracleCommand selectCommand = new Devart.Data.Oracle.OracleCommand(selectCommandText, con);
                selectCommand.Parameters.AddWithValue("IDOrg", idorg);
                selectCommand.Parameters.AddWithValue("Code", code);
                selectCommand.Parameters.AddWithValue("Num", num);
                Devart.Data.Oracle.OracleDataReader read = selectCommand.ExecuteReader();
                persons.Load(read);
                return persons;
            }
        }

        #region PhysPersonsExp
        public ZvitData.PersonDS.PHYSPERSONSEXPDataTable GetPersonsExp(long code)
        {
            ZvitData.PersonDS.PHYSPERSONSEXPDataTable dt = new ZvitData.PersonDS.PHYSPERSONSEXPDataTable();
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                this.daPhyspersExp.SelectCommand.Connection = con;
                this.daPhyspersExp.SelectCommand.Parameters["CODE"].Value = code;
                this.daPhyspersExp.Fill(dt);
            }
            return dt;
        }

       

        public void UpdatePersonsExp(ZvitData.PersonDS.PHYSPERSONSEXPDataTable dt)
        {
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                this.daPhyspersExp.DeleteCommand.Connection = con;
                this.daPhyspersExp.InsertCommand.Connection = con;
                this.daPhyspersExp.UpdateCommand.Connection = con;
                if (dt.GetChanges() != null)
                {
                    try
                    {
                        this.daPhyspersExp.Update(dt);
                    }
                    catch (Devart.Data.Oracle.OracleException)
                    {
                        throw;
                    }
                }
            }
        }

        public void DeletePersonsExpByCode(long userCode)
        {
            string deleteSQL = "DELETE FROM PHYSPERSONSEXP WHERE PERSCODE = :code";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                Devart.Data.Oracle.OracleCommand command = new Devart.Data.Oracle.OracleCommand(deleteSQL, con);
                command.Parameters.AddWithValue("code", userCode);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                    throw;
                }
                finally
                {
                    command.Dispose();
                }
            }
        }

        public void ImportPersExp(System.Data.DataTable dtExp, Dictionary<long, long> dict)
        {
            foreach (System.Data.DataRow row in dtExp.Rows)
            {
                long id_pers = Convert.ToInt64(row["PERSCODE"]);
                if (dict.TryGetValue(id_pers, out long create_code))
                {
                    row["PERSCODE"] = create_code; // теперь вставляем под новым кодом
                }
            }

            this.UpdatePersonsExp(dtExp as ZvitData.PersonDS.PHYSPERSONSEXPDataTable);
        }
        #endregion

        #region Persons
        public Dictionary<long, long> ImportPers(System.Data.DataTable dtPers, long idorg, bool isOnlyNew, out int errCnt, out int addCnt, out int replaceCnt)
        {
            errCnt = 0;
            addCnt = 0;
            replaceCnt = 0;
            Dictionary<long, long> dict = new Dictionary<long, long>(); // коды в файле, коды созданные
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                // Последовательность создания ПФУ
                // 1. проверяем наличие обязательных полей, удаляем запись если обязательных полей нет
                // 2. берем ИНН, если ИНН не пусто - проверяем есть ли запись с таким ИНН.
                // 2.1 если b_onlynew = true  - записи с ИНН не трогаем - удаляем из таблицы
                // 2.2 если ИНН существует в БД - сохраняем код из БД в файле
                // 2.3 если ИНН не существует, но есть несколько строк в файле - удаляем такую строчку как дубликат
                // 2.4 сохраняем коды из файла для преобразования кодов в таблице экспортов нетрудоспособности
                // 3 записываем данные о ФЛ в физлица

                // 1.
                for (int i = 0; i < dtPers.Rows.Count; )
                {
                    bool RemoveEmpty = true;
                    foreach (System.Data.DataColumn col in dtPers.Columns)
                    {
                        if (col.ColumnName == "NAME" || col.ColumnName == "LASTNAME" || col.ColumnName == "FIRSTNAME")
                        {
                            if ( dtPers.Rows[i][col] != null && dtPers.Rows[i][col] != System.DBNull.Value
                                && !string.IsNullOrEmpty(dtPers.Rows[i][col].ToString()))
                            {
                                RemoveEmpty = false;
                                break;
                            }
                        }
                    }

                    if (RemoveEmpty)
                    {
                        dtPers.Rows.RemoveAt(i);
                        errCnt++;
                        continue;
                    }

                    // 2.
                    long this_code = Convert.ToInt64((dtPers.Rows[i]["CODE"] == System.DBNull.Value) ? 0 : dtPers.Rows[i]["CODE"]);
                    long old_code = 0;
                    if (dtPers.Rows[i]["NUM"] != null && dtPers.Rows[i]["NUM"] != System.DBNull.Value)
                    {
                        string num = dtPers.Rows[i]["NUM"].ToString();
                        ZvitData.PersonDS.PHYSPERSONSDataTable t = GetPersonByINNAndIDORG(idorg, num);
                        if (t != null && t.Rows.Count > 0)
                        {
                            if (isOnlyNew)
                            {
                                dtPers.Rows.RemoveAt(i);
                                errCnt++;
                                continue;
                            }

                            old_code = Convert.ToInt64(t.Rows[0]["CODE"]);
                            if (dict.ContainsValue(old_code)) // запись с кодом БД уже была
                            {
                                dtPers.Rows.RemoveAt(i);
                                errCnt++;
                                continue;
                            }

                            dtPers.Rows[i]["CODE"] = old_code;
                            dtPers.Rows[i]["NUM"] = " "; // изменили 1ин параметр идентифик - добавлени или изменения 
                            dtPers.Rows[i].AcceptChanges();
                            dtPers.Rows[i]["NUM"] = num;
                            replaceCnt++;
                        }
                        else // 2.3
                        {
                            if (dtPers.Select($"NUM = '{num.Replace("'", "''")}'").Length > 1)  // дубликат в файле
                            {
                                // дубликат
                                dtPers.Rows.RemoveAt(i);
                                errCnt++;
                                continue;
                            }

                            addCnt++;
                        }
                    }

                    // 2.4.
                    // столбец с кодом в файле (для проверки наличия экспортов ВН)
                    string codeColumn = "CODE";

                    // If the ID is empty then generate a new one.
                    if (old_code == 0)
                    {
                        old_code = Convert.ToInt64(DBConnect.Gen_Id(con, "GEN_PHYSPERSONS_ID"));
                    }

                    dtPers.Rows[i][codeColumn] = old_code;

                    // store imported and generated key
                    // imported code as key because must check exists in Dictionary
                    if (!dict.ContainsKey(this_code))
                    {
                        dict.Add(this_code, old_code);
                    }

                    dtPers.Rows[i]["IDORG"] = idorg;
                    i++;
                }
            }

            ZvitInterface.ObjHelper.GetPersons.UpdatePersons(dtPers as ZvitData.PersonDS.PHYSPERSONSDataTable);
            return dict;
        }

        public ZvitData.PersonDS.PHYSPERSONSEXPDataTable GetPersonsExp()
        {
            ZvitData.PersonDS.PHYSPERSONSEXPDataTable dtPer = new ZvitData.PersonDS.PHYSPERSONSEXPDataTable();
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            using (Devart.Data.Oracle.OracleDataAdapter da = new Devart.Data.Oracle.OracleDataAdapter(@"SELECT CODE, PERSCODE, PFUEXPCODE, DATEBEG, DATEEND, NUM_NAK, DT_NAK FROM PHYSPERSONSEXP", con))
            {
                da.Fill(dtPer);
            }
            return dtPer;
        }

        public void DeletePersByCode(List<long> codes)
        {
            string deleteSQL = "DELETE FROM PHYSPERSONS WHERE CODE = :code";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                Devart.Data.Oracle.OracleCommand command = new Devart.Data.Oracle.OracleCommand(deleteSQL, con);
                command.Parameters.Add("code", Devart.Data.Oracle.OracleDbType.Number);
                try
                {
                    foreach (long code in codes)
                    {
                        command.Parameters["code"].Value = code;
                        command.ExecuteNonQuery();
                    }
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                    throw;
                }
                finally
                {
                    command.Dispose();
                }
            }
        }

        /// <summary>
        /// Delete physpersons by idorg
        /// </summary>
        /// <param name="idorg"> idorg</param>
        public void DeletePersByIdOrg(long idorg)
        {
            string deleteSQL = "DELETE FROM PHYSPERSONS WHERE IDORG = :idorg";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                Devart.Data.Oracle.OracleCommand command = new Devart.Data.Oracle.OracleCommand(deleteSQL, con);
                command.Parameters.AddWithValue("idorg", idorg);
                
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                    throw;
                }
                finally
                {
                    command.Dispose();
                }
            }
        }

        /// <summary>
        /// Check if Exists physpersons by idorg
        /// </summary>
        /// <param name="idOrg"> idorg</param>
        /// <returns>bool result</returns>
        public bool ExistsPersonsByOrg(long idOrg)
        {
            bool result = false;
            string sql = @"SELECT count(*) from PHYSPERSONS WHERE IDORG = :IDORG";

            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            using (Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("IDORG", idOrg);
                object res = cmd.ExecuteScalar();
                if (res != null && res != System.DBNull.Value)
                {
                    result = Convert.ToInt32(res) > 0;
                }
            }

            return result;
        }
        #endregion

        #region HBVO
        public System.Data.DataTable GetPersonsVO(long idOrg)
        {
            System.Data.DataTable dtVO = new System.Data.DataTable();

            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            using (Devart.Data.Oracle.OracleCommand command = new Devart.Data.Oracle.OracleCommand())
            {
                command.Connection = con;
                command.CommandText = @"SELECT CODE,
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
                                    FROM HBVO WHERE IDORG = :IDORG";

                command.Parameters.AddWithValue("IDORG", idOrg);
                var rdr = command.ExecuteReader();
                dtVO.Load(rdr);
                rdr.Close();
            }

            return dtVO;
        }

        public void DeletePersVOByCodes(List<long> codes)
        {
            string deleteSQL = "DELETE FROM HBVO WHERE CODE = :code";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
            {
                Devart.Data.Oracle.OracleCommand command = new Devart.Data.Oracle.OracleCommand(deleteSQL, con);
                command.Parameters.Add("code", Devart.Data.Oracle.OracleDbType.Number);
                try
                {
                    foreach (long code in codes)
                    {
                        command.Parameters["code"].Value = code;
                        command.ExecuteNonQuery();
                    }
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                    throw;
                }
                finally
                {
                    command.Dispose();
                }
            }
        }

        private Devart.Data.Oracle.OracleDataAdapter daPersVO(Devart.Data.Oracle.OracleConnection con)
        {
            if (this._daPersVO == null)
            {
                this._daPersVO = new Devart.Data.Oracle.OracleDataAdapter();
            }

            this.InitializeDataAdapter(con, ref _daPersVO, "SELECT CODE, IDORG, NUM, LASTNAME," +
                                        " FIRSTNAME, MIDDLENAME, POSTNAME, TELNUM, EMAIL, NAME," +
                                        " PIB FROM HBVO");
            return this._daPersVO;
        }

        private void InitializeDataAdapter(Devart.Data.Oracle.OracleConnection con, ref Devart.Data.Oracle.OracleDataAdapter da, string selectSQL)
        {
            if (da.SelectCommand == null)
            {
                da.SelectCommand = new Devart.Data.Oracle.OracleCommand(selectSQL, con);
                Devart.Data.Oracle.OracleCommandBuilder builder = new Devart.Data.Oracle.OracleCommandBuilder(da);
                builder.ConflictOption = System.Data.ConflictOption.OverwriteChanges;
                builder.Quoted = true;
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

        public void UpdatePersVO(System.Data.DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect())
                    using (Devart.Data.Oracle.OracleDataAdapter da = this.daPersVO(con))
                    {
                        da.Update(dt);
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion
    }
}
