using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using ZvitInterface;
using ZvitServerData;
using ZvitData;

namespace ZvitServerDataPg
{
    /// <summary>
    /// Серверний менеджер для роботи з таблицею партнерів, їх групами
    /// </summary>
    public class PartnerDataMgr : IPartnerData, IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// Відновлення довідника партнерів із архіву
        /// </summary>
        /// <param name="idorg">Код організації</param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERDataTable GetPartnerByIdOrg(long idorg)
        {
            PartnerDS.HBPARTNERDataTable dt = new PartnerDS.HBPARTNERDataTable();

            #region SELECT HBPARTNER

            string selectStr = " SELECT p.* FROM HBPARTNER p "
                              + " INNER JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP "
                              + " WHERE g.IDORG = :idorg ";

            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand ssqlCmd = new NpgsqlCommand(selectStr, scon);
                ssqlCmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    NpgsqlDataReader reader = ssqlCmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    ssqlCmd.Dispose();
                }
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// Відновлення адрес із архіву
        /// </summary>
        /// <param name="idorg">Код організації</param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERADRDataTable GetPartnerAdrByIdOrg(long idorg)
        {
            PartnerDS.HBPARTNERADRDataTable dt = new PartnerDS.HBPARTNERADRDataTable();
            

            #region SELECT HBPARTNERADR

            string selectStr = " select adr.*, "
                             + " HBCOUNTRY.NAME COUNTRYNAME, "
                             + " HBREGION.NAME REGIONNAME "
                             + " from HBPARTNERADR adr "
                             + " inner JOIN HBPARTNER p ON p.CODE = adr.IDPARTNER "
                             + " inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP "
                             + " LEFT OUTER JOIN HBCOUNTRY ON (adr.COUNTRY = HBCOUNTRY.CODE) "
                             + " LEFT OUTER JOIN HBREGION ON (adr.REGION = HBREGION.CODE) "
                             + " where g.IDORG = :idorg ";

            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand ssqlCmd = new NpgsqlCommand(selectStr, scon);
                ssqlCmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    NpgsqlDataReader reader = ssqlCmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    ssqlCmd.Dispose();
                }
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// Відновлення адрес-телефонів із архіву
        /// </summary>
        /// <param name="idorg">Код організації</param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERADRTELDataTable GetPartnerAdrTelByIdOrg(long idorg)
        {
            PartnerDS.HBPARTNERADRTELDataTable dt = new PartnerDS.HBPARTNERADRTELDataTable();

            #region SELECT HBPARTNERADRTEL

            string selectStr = " select tel.* from HBPARTNERADRTEL tel "
                              + " inner JOIN HBPARTNERADR adr ON adr.CODE = tel.PARTNERADR "
                              + " inner JOIN HBPARTNER p ON p.CODE = adr.IDPARTNER "
                              + " inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP "
                              + " where g.IDORG = :idorg ";

            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand ssqlCmd = new NpgsqlCommand(selectStr, scon);
                ssqlCmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    NpgsqlDataReader reader = ssqlCmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    ssqlCmd.Dispose();
                }
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// Відновлення довідника банків із архіву
        /// </summary>
        /// <param name="idorg">Код організації</param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERBNKDataTable GetPartnerBnkByIdOrg(long idorg)
        {
            PartnerDS.HBPARTNERBNKDataTable dt = new PartnerDS.HBPARTNERBNKDataTable();
            

            #region SELECT HBPARTNERBNK

            string selectStr = " select bnk.*, "
                             + " HBBANK.NAME BANKNAME, "
                             + " HBACCTYPE.NAME ACCTYPENAME, "
                             + " HBCURRENCY.NAME CURRNAME, "
                             + " HBBANK.NUM BANKMFO "
                             + " from HBPARTNERBNK bnk "
                             + " inner JOIN HBPARTNER p ON p.CODE = bnk.IDPARTNER "
                             + " inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP "
                             + " LEFT OUTER JOIN HBBANK ON (bnk.BANK = HBBANK.CODE) "
                             + " LEFT OUTER JOIN HBCURRENCY ON (bnk.CURR = HBCURRENCY.CODE) "
                             + " LEFT OUTER JOIN HBACCTYPE ON (bnk.ACCTYPE = HBACCTYPE.CODE) "
                             + " where g.IDORG = :idorg ";

            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand ssqlCmd = new NpgsqlCommand(selectStr, scon);
                ssqlCmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    NpgsqlDataReader reader = ssqlCmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    ssqlCmd.Dispose();
                }
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// Відновлення історії партнерів із архіву
        /// </summary>
        /// <param name="idorg">Код організації</param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERHISTORYDataTable GetPartnerHistoryByIdOrg(long idorg)
        {
            PartnerDS.HBPARTNERHISTORYDataTable dt = new PartnerDS.HBPARTNERHISTORYDataTable();
            #region SELECT HBPARTNERHISTORY

            string selectStr = " select h.* from HBPARTNERHISTORY h "
                             + " inner JOIN HBPARTNER p ON p.CODE = h.IDPARTNER "
                             + " inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP "
                             + " where g.IDORG = :idorg ";

            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand ssqlCmd = new NpgsqlCommand(selectStr, scon);
                ssqlCmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    NpgsqlDataReader reader = ssqlCmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    ssqlCmd.Dispose();
                }
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// Перевірка на наявність в БД групп партнерів для організації 
        /// </summary>
        /// <param name="idorg">Код організації</param>
        /// <returns></returns>
        public long CheckExistsPartnerGrp(long idorg)
        {
            // The method returns the CODE of the organization's group with NUM 99999, creating
            // that group if absent. The initial 1 is always overwritten on both paths.
            long code = 1;
            #region SELECT HBPARTNERGRP
            string selectStr = @"SELECT CODE, NUM FROM HBPARTNERGRP
                                    WHERE IDORG=:idorg
                                    ORDER BY NUM DESC";

            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand ssqlCmd = new NpgsqlCommand(selectStr, scon);
                ssqlCmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    bool flag = false;
                    using (NpgsqlDataReader dr = ssqlCmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Groups are scanned in descending NUM order, so 99999 is normally
                            // reached within the first rows. A NULL NUM is skipped.
                            if (dr.IsDBNull(1) == false && dr.GetInt64(1) == 99999)
                            {
                                flag = true;
                                code = dr.GetInt64(0);
                                break;
                            }
                        }
                    }
                    if (flag == false)
                    {
                        // The same command is reused for the insert, so the idorg parameter added
                        // for the select is carried over. The code comes back from RETURNING into
                        // the output parameter.
                        ssqlCmd.CommandText = "INSERT INTO HBPARTNERGRP (IDORG, NUM, NAME) VALUES(:idorg, :num, :name) RETURNING CODE code";
                        ssqlCmd.Parameters.AddWithValue("num", 99999);
                        ssqlCmd.Parameters.AddWithValue("name", "Створені автоматично");
                        ssqlCmd.Parameters.Add("code", NpgsqlDbType.Bigint).Direction = ParameterDirection.Output;
                        ssqlCmd.ExecuteNonQuery();
                        code = Convert.ToInt64(ssqlCmd.Parameters["code"].Value);
                    }
                }
                catch (NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    ssqlCmd.Dispose();
                }
            }
            #endregion
            return code;
        }

        /// <summary>
        /// Створення групи загальних партнерів для нової організації      
        /// </summary>
        /// <param name="idorg">Код нової організації</param>
        public void CreateNewOrganizationPartnerGrp(long idorg)
        {
            #region SELECT HBPARTNERGRP
            // This works like CheckExistsPartnerGrp but for the group with NUM 99998. It returns
            // nothing, so callers only rely on the group existing after the call.
            string selectStr = @"SELECT CODE, NUM FROM HBPARTNERGRP
                                    WHERE IDORG=:idorg
                                    ORDER BY NUM DESC";

            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand ssqlCmd = new NpgsqlCommand(selectStr, scon);
                ssqlCmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    bool flag = false;
                    long code;
                    using (NpgsqlDataReader dr = ssqlCmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            if (dr.IsDBNull(1) == false && dr.GetInt64(1) == 99998)
                            {
                                flag = true;
                                code = dr.GetInt64(0);
                                break;
                            }
                        }
                    }
                    if (flag == false)
                    {
                        ssqlCmd.CommandText = "INSERT INTO HBPARTNERGRP (IDORG, NUM, NAME) VALUES(:idorg, :num, :name) RETURNING CODE code";
                        ssqlCmd.Parameters.AddWithValue("num", 99998);
                        ssqlCmd.Parameters.AddWithValue("name", "Загальна група");
                        ssqlCmd.Parameters.Add("code", NpgsqlDbType.Bigint).Direction = ParameterDirection.Output;
                        ssqlCmd.ExecuteNonQuery();
                        code = Convert.ToInt64(ssqlCmd.Parameters["code"].Value);
                    }
                }
                catch (NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    ssqlCmd.Dispose();
                }
            }
            #endregion
            return;
        }
        /// <summary>
        /// Перевірка за ІПН
        /// </summary>
        /// <param name="IPN"></param>
        /// <param name="IDOrg"></param>
        /// <returns></returns>
        public bool CheckPartnerDSByIPN(string IPN, long IDOrg)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                // COALESCE turns a null code into 0, and any code above 0 counts as a match. When
                // several partners share the IPN, ExecuteScalar takes only the first row.
                NpgsqlCommand ssqlCmd = new NpgsqlCommand("select COALESCE(p.code,0) from hbpartner p, hbpartnergrp g where p.INDTAXNUM = :pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = :pIDOrg", con);
                ssqlCmd.Parameters.AddWithValue("pIPN", IPN);
                ssqlCmd.Parameters.AddWithValue("pIDOrg", IDOrg);
                object retValue = ssqlCmd.ExecuteScalar();
                ssqlCmd.Dispose();
                long retVal = 0;
                if (retValue != null && retValue != DBNull.Value)
                {
                    retVal = Convert.ToInt64(retValue);
                }
                return retVal > 0;
            }
        }

        public bool CheckPartnerDSByIPN(string IPN, long IDOrg, string Dept)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                // Dept is compared through COALESCE with a blank, so a null Dept parameter matches
                // partners with a null DEPT. A blank Dept also matches a null DEPT.
                NpgsqlCommand ssqlCmd = new NpgsqlCommand("select COALESCE(p.code,0) from hbpartner p, hbpartnergrp g where p.INDTAXNUM = :pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = :pIDOrg and COALESCE(p.Dept, ' ')=COALESCE(:pDept, ' ')", con);
                ssqlCmd.Parameters.AddWithValue("pIPN", IPN);
                ssqlCmd.Parameters.AddWithValue("pIDOrg", IDOrg);
                ssqlCmd.Parameters.AddWithValue("pDept", Dept);
                object retValue = ssqlCmd.ExecuteScalar();
                ssqlCmd.Dispose();
                long retVal = 0;
                if (retValue != null && retValue != DBNull.Value)
                {
                    retVal = Convert.ToInt64(retValue);
                }
                return retVal > 0;
            }
        }
        /// <summary>
        /// Пошук ЄДРПОУ за ІПН
        /// </summary>
        /// <param name="IPN"></param>
        /// <param name="IDOrg"></param>
        /// <returns></returns>
        public string GetEdrpouByIPN(string IPN, long IDOrg, out string Dept)
        {
            string edrpou;
            long code;
            if (this.GetCodeEdrpouByIPN(IPN, IDOrg, out edrpou, out code, out Dept))
            {
                return edrpou;
            }
            return string.Empty;
        }

        /// <summary>
        /// On a miss, the out values are empty string, 0 and empty string, and the method returns
        /// false. With several matching partners, only the first row read is used.
        /// </summary>
        public bool GetCodeEdrpouByIPN(string IPN, long IDOrg, out string edrpou, out long code, out string Dept)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand ssqlCmd = new NpgsqlCommand(@"select p.NUM, p.CODE, p.DEPT from hbpartner p, hbpartnergrp g 
                   where p.INDTAXNUM = :pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = :pIDOrg", con))
                {
                    ssqlCmd.Parameters.AddWithValue("pIPN", IPN);
                    ssqlCmd.Parameters.AddWithValue("pIDOrg", IDOrg);
                    using (NpgsqlDataReader reader = ssqlCmd.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            edrpou = string.Empty;
                            code = 0;
                            Dept = string.Empty;
                            return false;
                        }
                        var val = reader.GetValue(0);
                        edrpou = (val == null || val == DBNull.Value) ? string.Empty : val.ToString();
                        val = reader.GetValue(1);
                        code = (val == null || val == DBNull.Value) ? 0 : Convert.ToInt64(val);
                        val = reader.GetValue(2);
                        Dept = (val == null || val == DBNull.Value) ? string.Empty : val.ToString();
                        return true;
                    }
                }
            }
        }
        /// <summary>
        /// Пошук ЄДРПОУ за ІПН
        /// </summary>
        /// <param name="IPN"></param>
        /// <param name="IDOrg"></param>
        /// <returns></returns>
        public string GetEdrpouByIPN(string IPN, long IDOrg, string Dept)
        {
            string edrpou;
            long code;

            // Dept is passed in here, and the Dept reassigned inside the callee does not reach the
            // caller.
            if (this.GetCodeEdrpouByIPN(IPN, IDOrg, Dept, out edrpou, out code))
            {
                return edrpou;
            }
            return string.Empty;
        }

        /// <summary>
        /// The lookup is narrowed by Dept using the same blank-for-null rule as
        /// CheckPartnerDSByIPN. Only NUM and CODE are returned to the caller.
        /// </summary>
        public bool GetCodeEdrpouByIPN(string IPN, long IDOrg, string Dept, out string edrpou, out long code)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand ssqlCmd = new NpgsqlCommand(@"select p.NUM, p.CODE, p.DEPT from hbpartner p, hbpartnergrp g 
                   where p.INDTAXNUM = :pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = :pIDOrg and COALESCE(p.DEPT, ' ') = COALESCE(:pDept, ' ') ", con))
                {
                    ssqlCmd.Parameters.AddWithValue("pIPN", IPN);
                    ssqlCmd.Parameters.AddWithValue("pIDOrg", IDOrg);
                    ssqlCmd.Parameters.AddWithValue("pDept", Dept);
                    using (NpgsqlDataReader reader = ssqlCmd.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            edrpou = string.Empty;
                            code = 0;
                            Dept = string.Empty;
                            return false;
                        }
                        var val = reader.GetValue(0);
                        edrpou = (val == null || val == DBNull.Value) ? string.Empty : val.ToString();
                        val = reader.GetValue(1);
                        code = (val == null || val == DBNull.Value) ? 0 : Convert.ToInt64(val);
                        val = reader.GetValue(2);
                        Dept = (val == null || val == DBNull.Value) ? string.Empty : val.ToString();
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Загрузка адресів у РСТ
        /// </summary>
        /// <param name="dtAdr"></param>
        public Dictionary<long, long> ImportPartnerRstAdr(DataTable dtAdr, Dictionary<long, long> dictNewCodePartner)
        {
            // Returns a map from each address's old code to the new code it gets here.
            // ImportPartnerRstAdrTel needs this map to relink phones, so this import must run
            // before the phone import.
            Dictionary<long, long> dictNewCodeAdr = new Dictionary<long, long>();
            // Constraints are cleared because CODE and IDPARTNER are overwritten in place, and a
            // unique or foreign-key constraint on the typed table could reject the row while it is
            // half rewritten.
            dtAdr.Constraints.Clear();
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                for (int i = 0; i < dtAdr.Rows.Count; ++i)
                {
                    bool allowPartner = true;
                    long oldCode = 0;
                    long newCode = 0;
                    foreach (DataColumn column in dtAdr.Columns)
                    {
                        string columnName = column.ColumnName.ToUpper();
                        if (columnName.Equals("CODE"))
                        {
                            oldCode = Convert.ToInt64(dtAdr.Rows[i][column]);
                            // Each address takes a fresh code from GEN_HBPARTNERADR_ID on this
                            // connection. The generated value is kept in the row so the adapter
                            // inserts it, rather than the database assigning one.
                            newCode = Convert.ToInt64(DBConnect.Gen_Id(con, "GEN_HBPARTNERADR_ID"));
                            dtAdr.Rows[i][column] = newCode;
                            // A negative old code marks a row that was never saved; it is mapped
                            // like any other, so its phones follow it. Two rows with the same old
                            // code would make Add throw.
                            // The entry is added before IDPARTNER is checked. If the row is
                            // rejected later in this pass, the entry is removed again.
                            dictNewCodeAdr.Add(oldCode, newCode);
                        }
                        else if (columnName.Equals("IDPARTNER"))
                        {
                            long idpatrner;
                            // A row whose partner is null or was not imported is dropped along
                            // with its map entry. Because of this, phones for that address are
                            // dropped in turn. The check relies on CODE coming before IDPARTNER in
                            // column order; otherwise oldCode is still 0 when the entry is
                            // removed.
                            if (dtAdr.Rows[i][column] != DBNull.Value && dictNewCodePartner.TryGetValue(Convert.ToInt64(dtAdr.Rows[i][column]), out idpatrner))
                            {
                                dtAdr.Rows[i][columnName] = idpatrner;
                            }
                            else
                            {
                                if (dictNewCodeAdr.ContainsKey(oldCode))
                                {
                                    dictNewCodeAdr.Remove(oldCode);
                                }
                                allowPartner = false;
                                break;
                            }
                        }
                    }
                    if (!allowPartner)
                    {
                        // Removing the row and stepping i back keeps the loop on the row that slid
                        // into this index.
                        dtAdr.Rows.RemoveAt(i);
                        --i;
                    }
                }
                // The adapter writes the rows that remain, using whatever row state they carry.
                // Removed rows are not written.
                using (NpgsqlDataAdapter scda = DBConnect.GetDataAdpter(con, "HBPARTNERADR"))
                {
                    scda.Update(dtAdr);
                }
            }
            return dictNewCodeAdr;
        }

        /// <summary>
        /// Загрузка телефонів адрес у РСТ
        /// </summary>
        /// <param name="dtAdrTel"></param>
        public void ImportPartnerRstAdrTel(DataTable dtAdrTel, Dictionary<long, long> dictNewCodeAdr)
        {
            // Phones are relinked through the address map built by ImportPartnerRstAdr. A phone
            // whose address was not imported is dropped.
            for (int i = 0; i < dtAdrTel.Rows.Count; ++i)
            {
                bool allowPartner = true;
                foreach (DataColumn column in dtAdrTel.Columns)
                {
                    string columnName = column.ColumnName.ToUpper();
                    if (columnName.Equals("CODE"))
                    {
                        // CODE is set to null so the stored row gets its code on insert instead of
                        // carrying the archived one.
                        dtAdrTel.Rows[i][columnName] = System.DBNull.Value;
                    }
                    else if (columnName.Equals("PARTNERADR"))
                    {
                        long idadr;
                        if (dtAdrTel.Rows[i][column] != DBNull.Value && dictNewCodeAdr.TryGetValue(Convert.ToInt64(dtAdrTel.Rows[i][column]), out idadr))
                        {
                            dtAdrTel.Rows[i][columnName] = idadr;
                        }
                        else
                        {
                            allowPartner = false;
                            break;
                        }
                    }

                }
                if (!allowPartner)
                {
                    dtAdrTel.Rows.RemoveAt(i);
                    --i;
                }
            }
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlDataAdapter scda = DBConnect.GetDataAdpter(con, "HBPARTNERADRTEL"))
                {
                    scda.Update(dtAdrTel);
                }
            }
        }

        /// <summary>
        /// Загрузка банків у РСТ
        /// </summary>
        /// <param name="dtBnk"></param>
        public void ImportPartnerRstBnk(DataTable dtBnk, Dictionary<long, long> dictNewCodePartner)
        {
            // Bank accounts are relinked to the new partner codes. An account with a null or
            // unknown partner is dropped, and its CODE is set to null for insert.
            for (int i = 0; i < dtBnk.Rows.Count; ++i)
            {
                bool allowPartner = true;
                foreach (DataColumn column in dtBnk.Columns)
                {
                    string columnName = column.ColumnName.ToUpper();
                    if (columnName.Equals("CODE"))
                    {
                        dtBnk.Rows[i][columnName] = System.DBNull.Value;
                    }
                    else if (columnName.Equals("IDPARTNER"))
                    {
                        long idpatrner;
                        if (dtBnk.Rows[i][column] != DBNull.Value && dictNewCodePartner.TryGetValue(Convert.ToInt64(dtBnk.Rows[i][column]), out idpatrner))
                        {
                            dtBnk.Rows[i][columnName] = idpatrner;
                        }
                        else
                        {
                            allowPartner = false;
                            break;
                        }
                    }

                }
                if (!allowPartner)
                {
                    dtBnk.Rows.RemoveAt(i);
                    --i;
                }
            }
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlDataAdapter scda = DBConnect.GetDataAdpter(con, "HBPARTNERBNK"))
                {
                    scda.Update(dtBnk);
                }
            }
        }

        /// <summary>
        /// Загрузка історії у РСТ
        /// </summary>
        /// <param name="dtHistory"></param>
        public void ImportPartnerRstHistory(DataTable dtHistory, Dictionary<long, long> dictNewCodePartner)
        {
            // History rows follow the same rule as bank accounts: they are relinked to new partner
            // codes, dropped when the partner is missing, and get a null CODE.
            for (int i = 0; i < dtHistory.Rows.Count; ++i)
            {
                bool allowPartner = true;
                foreach (DataColumn column in dtHistory.Columns)
                {
                    string columnName = column.ColumnName.ToUpper();

                    if (columnName.Equals("CODE"))
                    {
                        dtHistory.Rows[i][columnName] = System.DBNull.Value;
                    }
                    else if (columnName.Equals("IDPARTNER"))
                    {
                        long idpatrner;
                        if (dtHistory.Rows[i][column] != DBNull.Value && dictNewCodePartner.TryGetValue(Convert.ToInt64(dtHistory.Rows[i][column]), out idpatrner))
                        {
                            dtHistory.Rows[i][columnName] = idpatrner;
                        }
                        else
                        {
                            allowPartner = false;
                            break;
                        }
                    }

                }
                if (!allowPartner)
                {
                    dtHistory.Rows.RemoveAt(i);
                    --i;
                }
            }
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlDataAdapter scda = DBConnect.GetDataAdpter(con, "HBPARTNERHISTORY"))
                {
                    scda.Update(dtHistory);
                }
            }
        }

        /// <summary>
        /// For each partner, the method updates ZIP and the full address text on its legal address
        /// (JUR = 1). If the partner has no such address, one is inserted. Only partners without an
        /// ETALONDATE are affected.
        /// </summary>
        public void UpdateParnerAdrInfo(List<Dictionary<string, string>> lstPartner, long IDOrg)
        {
            // The partner is matched by NUM equal to the incoming org_edrpou within the
            // organization's groups. A missing org_edrpou key makes the dictionary lookup throw.
            string updSearchStr = @"SELECT ADR.CODE FROM HBPARTNERADR ADR
                                 INNER JOIN HBPARTNER P ON P.CODE = ADR.IDPARTNER AND P.NUM = :EDRPOU
                                 INNER JOIN HBPARTNERGRP GRP ON GRP.CODE = P.IDPARTNERGRP AND GRP.IDORG = :IDORG
                                 WHERE ADR.JUR = 1 AND P.ETALONDATE IS NULL";
            NpgsqlCommand selCmd;
            NpgsqlCommand updCmd;
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (selCmd = new NpgsqlCommand())
                {
                    selCmd.CommandText = updSearchStr;
                    selCmd.Connection = con;
                    selCmd.Parameters.AddWithValue("IDORG", IDOrg);
                    // The select command is prepared once with a typed EDRPOU parameter, and only
                    // its value changes for each partner.
                    selCmd.Parameters.Add("EDRPOU", NpgsqlDbType.Varchar);
                    foreach (Dictionary<string, string> partner in lstPartner)
                    {
                        using (updCmd = new NpgsqlCommand())
                        {
                            updCmd.Connection = con;
                            selCmd.Parameters["EDRPOU"].Value = partner["org_edrpou"];
                            NpgsqlDataReader reader = selCmd.ExecuteReader();
                            bool adrFound = reader.Read();
                            object adrCode = adrFound ? reader[0] : null;
                            reader.Close();
                            // Only the first matching legal address is updated.
                            if (adrFound)
                            {
                                if (adrCode != DBNull.Value)
                                {
                                    updCmd.CommandText = "UPDATE HBPARTNERADR SET ZIP = :ZIP, ADDADDRESS = :ADDADDRESS WHERE CODE = :CODE";
                                    // Parameters are cleared so values left by the previous
                                    // command text do not carry over.
                                    updCmd.Parameters.Clear();
                                    updCmd.Parameters.AddWithValue("CODE", adrCode);
                                    // A missing org_zip key writes NULL to ZIP instead of leaving
                                    // the old value in place.
                                    if (partner.ContainsKey("org_zip"))
                                    {
                                        updCmd.Parameters.AddWithValue("ZIP", partner["org_zip"]);
                                    }
                                    else
                                    {
                                        updCmd.Parameters.AddWithValue("ZIP", DBNull.Value);
                                    }
                                    updCmd.Parameters.AddWithValue("ADDADDRESS", PartnerHelper.GetFullPartnerAddressInfo(partner));
                                    updCmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // This branch runs when no legal address was found. The partner is
                                // looked up again without the address join so that a legal address
                                // can be created for it.
                                using (NpgsqlCommand selPartnerExists = new NpgsqlCommand())
                                {
                                    selPartnerExists.Connection = con;
                                    selPartnerExists.Parameters.AddWithValue("IDORG", IDOrg);
                                    selPartnerExists.Parameters.AddWithValue("EDRPOU", partner["org_edrpou"]);
                                    selPartnerExists.CommandText = @"SELECT P.CODE FROM HBPARTNER P
                                                         INNER JOIN HBPARTNERGRP GRP ON GRP.CODE = P.IDPARTNERGRP AND GRP.IDORG = :IDORG
                                                         WHERE P.NUM = :EDRPOU AND P.ETALONDATE IS NULL";
                                    NpgsqlDataReader readPartnerExists = selPartnerExists.ExecuteReader();
                                    bool partnerFound = readPartnerExists.Read();
                                    object partnerCode = partnerFound ? readPartnerExists[0] : null;
                                    readPartnerExists.Close();
                                    if (partnerFound)
                                    {
                                        if (partnerCode != DBNull.Value)
                                        {
                                            // есть партнер, но нет адреса данного типа
                                            updCmd.CommandText = "INSERT INTO HBPARTNERADR (COUNTRY, JUR, IDPARTNER, ZIP, ADDADDRESS) "
                                                               + "VALUES (224, 1, :IDPARTNER, :ZIP, :ADDADDRESS)";
                                            updCmd.Parameters.Clear();
                                            updCmd.Parameters.AddWithValue("IDPARTNER", partnerCode);
                                            if (partner.ContainsKey("org_zip"))
                                            {
                                                updCmd.Parameters.AddWithValue("ZIP", partner["org_zip"]);
                                            }
                                            else
                                            {
                                                updCmd.Parameters.AddWithValue("ZIP", DBNull.Value);
                                            }
                                            updCmd.Parameters.AddWithValue("ADDADDRESS", PartnerHelper.GetFullPartnerAddressInfo(partner));
                                            updCmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
