using System;
using System.Collections.Generic;
using System.Data;
using Devart.Data.Oracle;
using ZvitInterface;

namespace ZvitServerDataOra
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisibleAttribute(false)]
    public class PartnerDataMgr : ZvitServerData.IPartnerData
    {
        public PartnerDataMgr()
        {
        }

        #region IDisposable Members

        public void Dispose()
        {
        }
        #endregion

        #region IPartnerData Members


        public ZvitData.PartnerDS.HBPARTNERDataTable GetPartnerByIdOrg(long idorg)
        {
            ZvitData.PartnerDS.HBPARTNERDataTable dtPartner = new ZvitData.PartnerDS.HBPARTNERDataTable();
            string strQ = @" SELECT p.* FROM HBPARTNER p  INNER JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP  WHERE g.IDORG = :idorg ";
            using (OracleConnection con = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(strQ, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    // The same pattern is used in all Get*ByIdOrg methods: rows are limited to
                    // partners whose group belongs to idorg. LEFT joins keep rows that have no
                    // matching lookup, with null names.
                    OracleDataReader dr = cmd.ExecuteReader();
                    dtPartner.Load(dr);
                    dr.Close();
                }
                catch (OracleException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dtPartner;
        }

        public ZvitData.PartnerDS.HBPARTNERADRDataTable GetPartnerAdrByIdOrg(long idorg)
        {
            ZvitData.PartnerDS.HBPARTNERADRDataTable dtPartnerAdr = new ZvitData.PartnerDS.HBPARTNERADRDataTable();
            string strQ = @" select adr.*,  HBCOUNTRY.NAME COUNTRYNAME,  HBREGION.NAME REGIONNAME  from HBPARTNERADR adr  inner JOIN HBPARTNER p ON p.CODE = adr.IDPARTNER  inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP  LEFT OUTER JOIN HBCOUNTRY ON (adr.COUNTRY = HBCOUNTRY.CODE)  LEFT OUTER JOIN HBREGION ON (adr.REGION = HBREGION.CODE)  where g.IDORG = :idorg ";
            using (OracleConnection con = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(strQ, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    OracleDataReader dr = cmd.ExecuteReader();
                    dtPartnerAdr.Load(dr);
                    dr.Close();
                }
                catch (OracleException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dtPartnerAdr;
        }

        public ZvitData.PartnerDS.HBPARTNERADRTELDataTable GetPartnerAdrTelByIdOrg(long idorg)
        {
            ZvitData.PartnerDS.HBPARTNERADRTELDataTable dtPartnerAdrTel = new ZvitData.PartnerDS.HBPARTNERADRTELDataTable();
            string strQ = @" select tel.* from HBPARTNERADRTEL tel  inner JOIN HBPARTNERADR adr ON adr.CODE = tel.PARTNERADR  inner JOIN HBPARTNER p ON p.CODE = adr.IDPARTNER  inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP  where g.IDORG = :idorg ";
            using (OracleConnection con = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(strQ, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    OracleDataReader dr = cmd.ExecuteReader();
                    dtPartnerAdrTel.Load(dr);
                    dr.Close();
                }
                catch (OracleException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dtPartnerAdrTel;
        }

        public ZvitData.PartnerDS.HBPARTNERBNKDataTable GetPartnerBnkByIdOrg(long idorg)
        {
            ZvitData.PartnerDS.HBPARTNERBNKDataTable dtPartnerBnk = new ZvitData.PartnerDS.HBPARTNERBNKDataTable();
            string strQ = @" select bnk.*,  HBBANK.NAME BANKNAME,  HBACCTYPE.NAME ACCTYPENAME,  HBCURRENCY.NAME CURRNAME,  HBBANK.NUM BANKMFO  from HBPARTNERBNK bnk  inner JOIN HBPARTNER p ON p.CODE = bnk.IDPARTNER  inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP  LEFT OUTER JOIN HBBANK ON (bnk.BANK = HBBANK.CODE)  LEFT OUTER JOIN HBCURRENCY ON (bnk.CURR = HBCURRENCY.CODE)  LEFT OUTER JOIN HBACCTYPE ON (bnk.ACCTYPE = HBACCTYPE.CODE)  where g.IDORG = :idorg ";
            using (OracleConnection con = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(strQ, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    OracleDataReader dr = cmd.ExecuteReader();
                    dtPartnerBnk.Load(dr);
                    dr.Close();
                }
                catch (OracleException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dtPartnerBnk;
        }

        public ZvitData.PartnerDS.HBPARTNERHISTORYDataTable GetPartnerHistoryByIdOrg(long idorg)
        {
            ZvitData.PartnerDS.HBPARTNERHISTORYDataTable dtPartnerHistory = new ZvitData.PartnerDS.HBPARTNERHISTORYDataTable();
            string strQ = @" select h.* from HBPARTNERHISTORY h  inner JOIN HBPARTNER p ON p.CODE = h.IDPARTNER  inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP  where g.IDORG = :idorg ";
            using (OracleConnection con = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(strQ, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    OracleDataReader dr = cmd.ExecuteReader();
                    dtPartnerHistory.Load(dr);
                    dr.Close();
                }
                catch (OracleException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dtPartnerHistory;
        }

        /// <summary>
        /// Returns the CODE of this organisation's group with NUM 99999, creating it if needed.
        /// Rows are read in descending NUM order and the loop stops at the first match.
        /// </summary>
        public long CheckExistsPartnerGrp(long idorg)
        {
            // The result is 1 only if neither the lookup nor the insert sets it. Both set it on
            // success, so 1 is not expected to be returned.
            long idorgroup = 1;
            string strQ = @"SELECT CODE, NUM FROM HBPARTNERGRP
                                    WHERE IDORG=:idorg
                                    ORDER BY NUM DESC";

            using (OracleConnection con = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(strQ, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    bool hasOrgKode = false;
                    using (OracleDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            if (!dr.IsDBNull(1) && dr.GetInt64(1) == 99999)
                            {
                                hasOrgKode = true;
                                idorgroup = dr.GetInt64(0);
                                break;
                            }
                        }
                    }

                    if (!hasOrgKode)
                    {
                        // The same command is reused; idorg stays bound and num, name and code are
                        // added for the insert. The lookup and insert are separate statements, so
                        // two callers running at once could each insert a group.
                        cmd.CommandText = @"INSERT INTO HBPARTNERGRP (IDORG, NUM, NAME) VALUES(:idorg, :num, :name) RETURNING CODE INTO :code";
                        cmd.Parameters.AddWithValue("num", 99999);
                        cmd.Parameters.AddWithValue("name", "Створені автоматично");
                        cmd.Parameters.Add("code", OracleDbType.Int64).Direction = System.Data.ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                        // The key the database created comes back through the RETURNING output
                        // parameter.
                        idorgroup = Convert.ToInt64(cmd.Parameters["code"].Value);
                    }
                }
                catch (OracleException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return idorgroup;
        }

        // Створення групи загальних партнерів (NUM 99998) для нової організації, якщо її ще немає
        public void CreateNewOrganizationPartnerGrp(long idorg)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            using (OracleCommand cmd = new OracleCommand("SELECT COUNT(*) FROM HBPARTNERGRP WHERE IDORG=:idorg AND NUM=:num", con))
            {
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("num", 99998);
                if (Convert.ToInt64(cmd.ExecuteScalar()) > 0)
                    return;
                cmd.CommandText = "INSERT INTO HBPARTNERGRP (IDORG, NUM, NAME) VALUES(:idorg, :num, :name)";
                cmd.Parameters.AddWithValue("name", "Загальна група");
                cmd.ExecuteNonQuery();
            }
        }

        //212444 Фильтр по IPN
        public bool CheckPartnerDSByIPN(string IPN, long IDOrg)
        {
            bool result;
            using (OracleConnection connect = DBConnect.NewConnect())
            {
                // NVL maps a null key to 0. A missing row or a null key both give false, and when
                // several partners match, ExecuteScalar takes only the first row.
                OracleCommand command = new OracleCommand("select NVL(p.code,0) from hbpartner p, hbpartnergrp g where p.INDTAXNUM = :pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = :pIDOrg", connect);
                command.Parameters.AddWithValue("pIPN", IPN);
                command.Parameters.AddWithValue("pIDOrg", IDOrg);
                object valueObj = command.ExecuteScalar();
                command.Dispose();
                long value = 0;
                if (valueObj != null && valueObj != System.DBNull.Value)
                {
                    value = Convert.ToInt64(valueObj);
                }
                result = value > 0;
            }
            return result;
        }

        public bool CheckPartnerDSByIPN(string IPN, long IDOrg, string Dept)
        {
            bool result;
            using (OracleConnection connect = DBConnect.NewConnect())
            {
                // COALESCE to a single space makes a null Dept match a null column, so null and
                // null count as equal. A Dept that really is a single space matches null too.
                OracleCommand command = new OracleCommand("select NVL(p.code,0) from hbpartner p, hbpartnergrp g where p.INDTAXNUM = :pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = :pIDOrg and COALESCE(p.Dept, ' ')=COALESCE(:pDept, ' ')", connect);
                command.Parameters.AddWithValue("pIPN", IPN);
                command.Parameters.AddWithValue("pIDOrg", IDOrg);
                command.Parameters.AddWithValue("pDept", Dept);
                object valueObj = command.ExecuteScalar();
                command.Dispose();
                long value = 0;
                if (valueObj != null && valueObj != System.DBNull.Value)
                {
                    value = Convert.ToInt64(valueObj);
                }
                result = value > 0;
            }
            return result;
        }

        public string GetEdrpouByIPN(string IPN, long IDOrg, out string Dept)
        {
            string edrpou;
            long code;
            if (GetCodeEdrpouByIPN(IPN, IDOrg, out edrpou, out code, out Dept))
            {
                return edrpou;
            }
            return string.Empty;
        }

        /// <summary>
        /// Only the first matching row is read, in no set order. With no match the out values are
        /// empty, 0 and empty, and the method returns false.
        /// </summary>
        public bool GetCodeEdrpouByIPN(string IPN, long IDOrg, out string edrpou, out long code, out string Dept)
        {
            string querystr = "select p.NUM, p.CODE, p.DEPT from hbpartner p, hbpartnergrp g \r\n                   where p.INDTAXNUM = :pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = :pIDOrg";
            bool result;
            using (OracleConnection connect = DBConnect.NewConnect())
            {
                using (OracleCommand command = new OracleCommand(querystr, connect))
                {
                    command.Parameters.AddWithValue("pIPN", IPN);
                    command.Parameters.AddWithValue("pIDOrg", IDOrg);
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            edrpou = string.Empty;
                            code = 0;
                            Dept = string.Empty;
                            result = false;
                        }
                        else
                        {
                            object myValue = reader.GetValue(0);
                            edrpou = (myValue == null || myValue == System.DBNull.Value) ? string.Empty : myValue.ToString();
                            myValue = reader.GetValue(1);
                            code = (myValue == null || myValue == System.DBNull.Value) ? 0 : Convert.ToInt64(myValue);
                            myValue = reader.GetValue(2);
                            Dept = (myValue == null || myValue == System.DBNull.Value) ? string.Empty : myValue.ToString();
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        public string GetEdrpouByIPN(string IPN, long IDOrg, string Dept)
        {
            string edrpou;
            long code;
            if (GetCodeEdrpouByIPN(IPN, IDOrg, Dept, out edrpou, out code))
            {
                return edrpou;
            }
            return string.Empty;
        }

        public bool GetCodeEdrpouByIPN(string IPN, long IDOrg, string Dept, out string edrpou, out long code)
        {
            // Unlike the overload without Dept, this filters on Dept, treating null on either side
            // as a single space.
            string querystr = @"select p.NUM, p.CODE, p.DEPT from hbpartner p, hbpartnergrp g 
                   where p.INDTAXNUM = :pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = :pIDOrg and COALESCE(p.DEPT, ' ') = COALESCE(:pDept, ' ') ";
            bool result;
            using (OracleConnection connect = DBConnect.NewConnect())
            {
                using (OracleCommand command = new OracleCommand(querystr, connect))
                {
                    command.Parameters.AddWithValue("pIPN", IPN);
                    command.Parameters.AddWithValue("pIDOrg", IDOrg);
                    command.Parameters.AddWithValue("pDept", Dept);

                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            edrpou = string.Empty;
                            code = 0;
                            // This assignment changes only the local copy of the by-value
                            // parameter, so the caller's Dept is not affected.
                            Dept = string.Empty;
                            result = false;
                        }
                        else
                        {
                            object myValue = reader.GetValue(0);
                            edrpou = (myValue == null || myValue == System.DBNull.Value) ? string.Empty : myValue.ToString();
                            myValue = reader.GetValue(1);
                            code = (myValue == null || myValue == System.DBNull.Value) ? 0 : Convert.ToInt64(myValue);
                            myValue = reader.GetValue(2);
                            Dept = (myValue == null || myValue == System.DBNull.Value) ? string.Empty : myValue.ToString();
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        //Импортирует таблицу адресов
        public Dictionary<long, long> ImportPartnerRstAdr(DataTable dtAdr, Dictionary<long, long> dictNewCodePartner)
        {
            Dictionary<long, long> dic = new Dictionary<long, long>();
            // Constraints are cleared before CODE values are overwritten, so new keys cannot
            // collide with unique or key constraints already held by the table.
            dtAdr.Constraints.Clear(); //иначе будем накладываться с адресами активного партнера

            using (OracleConnection con = DBConnect.NewConnect())
            {
                for (int i = 0; i < dtAdr.Rows.Count; i++)
                {
                    bool isAddRow = true;
                    long OldId = 0;
                    long NewId = 0;
                    foreach (DataColumn myField in dtAdr.Columns)
                    {
                        if (myField.ColumnName.ToUpper().Equals("CODE"))
                        {
                            OldId = Convert.ToInt64(dtAdr.Rows[i][myField]);
                            NewId = Convert.ToInt64(DBConnect.Gen_Id(con, "GEN_HBPARTNERADR_ID"));
                            dtAdr.Rows[i][myField] = NewId; //всегда вставляем само значение
                            // A negative CODE (a row not yet stored) is mapped like any other, so
                            // phones pointing to it follow it. Dictionary.Add throws on a repeated
                            // key, so two rows with the same CODE stop the import before anything
                            // is written.
                            dic.Add(OldId, NewId);
                        }
                        else if (myField.ColumnName.ToUpper().Equals("IDPARTNER"))
                        {
                            //определяем код нового партнера по старому
                            long NewCodePartner;
                            if (dtAdr.Rows[i][myField] != DBNull.Value && dictNewCodePartner.TryGetValue(Convert.ToInt64(dtAdr.Rows[i][myField]), out NewCodePartner))
                            {
                                dtAdr.Rows[i][myField.ColumnName.ToUpper()] = NewCodePartner;
                            }
                            else
                            {
                                // The dropped row's key mapping is removed so that phones pointing
                                // to it are also skipped, instead of being attached to an address
                                // that was never inserted.
                                if (dic.ContainsKey(OldId))
                                {
                                    dic.Remove(OldId);
                                }
                                isAddRow = false;
                                break;
                            }
                        }
                    }
                    //Проверяем нужна ли нам запись в результирующем наборе
                    if (!isAddRow)
                    {
                        // After RemoveAt the next row moves into slot i, so i is stepped back to
                        // avoid skipping it. Rows whose partner has no new key are left out of the
                        // insert.
                        dtAdr.Rows.RemoveAt(i);
                        i--;
                    }
                }

                //Добавляем записи в БД
                using (OracleDataAdapter dtAdapteradd = DBConnect.GetOraDataAdpter(con, "HBPARTNERADR"))
                {
                    // Only rows still in the table reach the adapter. Which rows it inserts
                    // depends on their RowState as set by the caller.
                    dtAdapteradd.Update(dtAdr);
                }
            }

            return dic;
        }

        //Импортирует таблицу телефонов
        public void ImportPartnerRstAdrTel(DataTable dtAdrTel, Dictionary<long, long> dictNewCodeAdr)
        {
            for (int i = 0; i < dtAdrTel.Rows.Count; i++)
            {
                bool isAddRow = true;
                foreach (DataColumn myField in dtAdrTel.Columns)
                {
                    if (myField.ColumnName.ToUpper().Equals("CODE"))
                    {
                        // CODE is cleared so the database assigns the key on insert. Rows whose
                        // address is not in dictNewCodeAdr are dropped, so this runs after
                        // ImportPartnerRstAdr and uses its result.
                        dtAdrTel.Rows[i][myField.ColumnName.ToUpper()] = DBNull.Value; //всегда вставляем пустое значение
                    }
                    else if (myField.ColumnName.ToUpper().Equals("PARTNERADR"))
                    {
                        //определяем код нового адреса по старому
                        long NewCodeAdr;
                        if (dtAdrTel.Rows[i][myField] != DBNull.Value && dictNewCodeAdr.TryGetValue(Convert.ToInt64(dtAdrTel.Rows[i][myField]), out NewCodeAdr))
                        {
                            dtAdrTel.Rows[i][myField.ColumnName.ToUpper()] = NewCodeAdr;
                        }
                        else
                        {
                            isAddRow = false;
                            break;
                        }
                    }
                }
                //Проверяем нужна ли нам запись в результирующем наборе
                if (!isAddRow)
                {
                    // Stepping i back keeps the row that moves into slot i from being skipped.
                    dtAdrTel.Rows.RemoveAt(i);
                    i--;
                }
            }

            //Добавляем записи в БД
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleDataAdapter dtAdapteradd = DBConnect.GetOraDataAdpter(con, "HBPARTNERADRTEL"))
                {
                    dtAdapteradd.Update(dtAdrTel);
                }
            }
        }

        //Импортирует таблицу банков
        public void ImportPartnerRstBnk(DataTable dtBnk, Dictionary<long, long> dictNewCodePartner)
        {
            for (int i = 0; i < dtBnk.Rows.Count; i++)
            {
                bool isAddRow = true;
                foreach (DataColumn myField in dtBnk.Columns)
                {
                    if (myField.ColumnName.ToUpper().Equals("CODE"))
                    {
                        // CODE is cleared so the database assigns the key. Accounts whose partner
                        // is missing from dictNewCodePartner are not imported.
                        dtBnk.Rows[i][myField.ColumnName.ToUpper()] = DBNull.Value; //всегда вставляем пустое значение
                    }
                    else if (myField.ColumnName.ToUpper().Equals("IDPARTNER"))
                    {
                        //определяем код нового партнера по старому
                        long NewCodePartner;
                        if (dtBnk.Rows[i][myField] != DBNull.Value && dictNewCodePartner.TryGetValue(Convert.ToInt64(dtBnk.Rows[i][myField]), out NewCodePartner))
                        {
                            dtBnk.Rows[i][myField.ColumnName.ToUpper()] = NewCodePartner;
                        }
                        else
                        {
                            isAddRow = false;
                            break;
                        }
                    }
                }
                //Проверяем нужна ли нам запись в результирующем наборе
                if (!isAddRow)
                {
                    dtBnk.Rows.RemoveAt(i);
                    i--;
                }
            }

            //Добавляем записи в БД
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleDataAdapter dtAdapteradd = DBConnect.GetOraDataAdpter(con, "HBPARTNERBNK"))
                {
                    dtAdapteradd.Update(dtBnk);
                }
            }
        }

        //Импортирует таблицу историь изменений
        public void ImportPartnerRstHistory(DataTable dtHistory, Dictionary<long, long> dictNewCodePartner)
        {
            for (int i = 0; i < dtHistory.Rows.Count; i++)
            {
                bool isAddRow = true;
                foreach (DataColumn myField in dtHistory.Columns)
                {
                    if (myField.ColumnName.ToUpper().Equals("CODE"))
                    {
                        // CODE is cleared so the database assigns the key. History rows of
                        // partners missing from dictNewCodePartner are not imported.
                        dtHistory.Rows[i][myField.ColumnName.ToUpper()] = DBNull.Value; //всегда вставляем пустое значение
                    }
                    else if (myField.ColumnName.ToUpper().Equals("IDPARTNER"))
                    {
                        //определяем код нового партнера по старому
                        long NewCodePartner;
                        if (dtHistory.Rows[i][myField] != DBNull.Value && dictNewCodePartner.TryGetValue(Convert.ToInt64(dtHistory.Rows[i][myField]), out NewCodePartner))
                        {
                            dtHistory.Rows[i][myField.ColumnName.ToUpper()] = NewCodePartner;
                        }
                        else
                        {
                            isAddRow = false;
                            break;
                        }
                    }
                }
                //Проверяем нужна ли нам запись в результирующем наборе
                if (!isAddRow)
                {
                    dtHistory.Rows.RemoveAt(i);
                    i--;
                }
            }

            //Добавляем записи в БД
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleDataAdapter dtAdapteradd = DBConnect.GetOraDataAdpter(con, "HBPARTNERHISTORY"))
                {
                    dtAdapteradd.Update(dtHistory);
                }
            }
        }

        /// <summary>
        /// For each partner entry, the legal address (JUR = 1) of the partner whose NUM equals
        /// org_edrpou and whose ETALONDATE is null is updated. If there is none, one is inserted
        /// with COUNTRY 224. Each entry must have an org_edrpou key, or the indexer throws.
        /// </summary>
        public void UpdateParnerAdrInfo(List<Dictionary<string, string>> lstPartner, long IDOrg)
        {
            string querystr = @"SELECT ADR.CODE FROM HBPARTNERADR ADR
                                 INNER JOIN HBPARTNER P ON P.CODE = ADR.IDPARTNER AND P.NUM = :EDRPOU
                                 INNER JOIN HBPARTNERGRP GRP ON GRP.CODE = P.IDPARTNERGRP AND GRP.IDORG = :IDORG
                                 WHERE ADR.JUR = 1 AND P.ETALONDATE IS NULL";
            OracleDataReader myreader = null;
            OracleDataReader myreader2 = null;
            using (OracleConnection connect = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = new OracleCommand())
                {
                    cmd.CommandText = querystr;
                    cmd.Connection = connect;
                    cmd.Parameters.AddWithValue("IDORG", IDOrg);

                    // EDRPOU is bound once and given a new value on every pass, so the command is
                    // built only once.
                    cmd.Parameters.Add("EDRPOU", OracleDbType.NVarChar);
                    foreach (Dictionary<string, string> part in lstPartner)
                    {
                        using (OracleCommand cmdo = new OracleCommand())
                        {
                            cmdo.Connection = connect;
                            cmd.Parameters["EDRPOU"].Value = part["org_edrpou"];

                            myreader = cmd.ExecuteReader();
                            // Only the first matching address is updated, even if the partner has
                            // several legal addresses.
                            if (myreader.Read())
                            {
                                if (!myreader.IsDBNull(0))
                                {
                                    cmdo.CommandText = "UPDATE HBPARTNERADR SET ZIP = :ZIP, ADDADDRESS = :ADDADDRESS WHERE CODE = :CODE";
                                    cmdo.Parameters.Clear();
                                    // The key is bound before the reader is closed, because
                                    // myreader[0] is read from the open reader.
                                    cmdo.Parameters.AddWithValue("CODE", myreader[0]);
                                    if (part.ContainsKey("org_zip"))
                                    {
                                        cmdo.Parameters.AddWithValue("ZIP", part["org_zip"]);
                                    }
                                    else
                                    {
                                        // A missing org_zip sets ZIP to null instead of leaving
                                        // the old value.
                                        cmdo.Parameters.AddWithValue("ZIP", DBNull.Value);
                                    }
                                    cmdo.Parameters.AddWithValue("ADDADDRESS", PartnerHelper.GetFullPartnerAddressInfo(part));
                                    cmdo.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                using (OracleCommand cmd2 = new OracleCommand())
                                {
                                    cmd2.Connection = connect;
                                    cmd2.Parameters.AddWithValue("IDORG", IDOrg);
                                    cmd2.Parameters.AddWithValue("EDRPOU", part["org_edrpou"]);
                                    cmd2.CommandText = @"SELECT P.CODE FROM HBPARTNER P
                                                         INNER JOIN HBPARTNERGRP GRP ON GRP.CODE = P.IDPARTNERGRP AND GRP.IDORG = :IDORG
                                                         WHERE P.NUM = :EDRPOU AND P.ETALONDATE IS NULL";
                                    myreader2 = cmd2.ExecuteReader();
                                    //INSERT
                                    if (myreader2.Read() && !myreader2.IsDBNull(0))
                                    {
                                        // If no partner matches, nothing is written for this
                                        // entry.
                                        cmdo.CommandText = "INSERT INTO HBPARTNERADR (COUNTRY, JUR, IDPARTNER, ZIP, ADDADDRESS) VALUES (224, 1, :IDPARTNER, :ZIP, :ADDADDRESS)";
                                        cmdo.Parameters.Clear();
                                        cmdo.Parameters.AddWithValue("IDPARTNER", myreader2[0]);
                                        if (part.ContainsKey("org_zip"))
                                        {
                                            cmdo.Parameters.AddWithValue("ZIP", part["org_zip"]);
                                        }
                                        else
                                        {
                                            cmdo.Parameters.AddWithValue("ZIP", DBNull.Value);
                                        }
                                        cmdo.Parameters.AddWithValue("ADDADDRESS", PartnerHelper.GetFullPartnerAddressInfo(part));
                                        cmdo.ExecuteNonQuery();
                                    }
                                    if (myreader2 != null)
                                    {
                                        myreader2.Close();
                                    }
                                }
                            }
                            // Each reader is closed before the next pass, because the command runs
                            // again on the same connection.
                            if (myreader != null)
                            {
                                myreader.Close();
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }

    public class PDocXchgRstDataMgr : ZvitServerData.IPDocXchgRstData
    {
        #region IPDocXchgRstData Members

        /// <summary>
        /// Lists every RDPART with its RDSYSGRP groups, ordered by part sort number and then group
        /// name. userId is not used in the query.
        /// </summary>
        public ZvitData.PDocXchgDS.PARTGRPDataTable GetPartGrpList(long userId)
        {
            ZvitData.PDocXchgDS.PARTGRPDataTable dtPartGrp;
            string strQ = @"select RDPART.CODE as CODE,
                             RDPART.NAME as NAME,
                             RDSYSGRP.CODE as GRPCODE,
                             RDSYSGRP.PARTCODE as GRPPART,
                             RDSYSGRP.NAME as GRPNAME
                      from RDPART
                      inner join RDSYSGRP on RDSYSGRP.PARTCODE = RDPART.CODE
                      order by RDPART.SORTNUM, RDSYSGRP.NAME";
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = strQ;
                    using (OracleDataReader dr = cmd.ExecuteReader())
                    {
                        dtPartGrp = new ZvitData.PDocXchgDS.PARTGRPDataTable();
                        dtPartGrp.Load(dr);
                    }
                }
            }

            return dtPartGrp;
        }

        #endregion
    }
}
