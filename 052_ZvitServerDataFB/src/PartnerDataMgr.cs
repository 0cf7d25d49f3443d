using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataFB
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class PartnerDataMgr : IPartnerData, IDisposable
    {
        //конструктор 
        public PartnerDataMgr(): base()
        {
            
        }
        
        public void Dispose()
        {
            
        }

        /// <summary>
        /// проверяет существует ли в сервере субъект с указанным ИПН и относится ли он к организации(дереву групп)  
        /// </summary>
        /// <param name="IPN">ИПН</param>
        /// <param name="IDOrg">ID организации (дерева)</param>
        /// <returns></returns>
        public bool CheckPartnerDSByIPN(string IPN, long IDOrg)
        {
            // Any row found has COALESCE(code,0) > 0; a code of 0, or no row at all, counts as
            // "not found".
            long code = 0;
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand("select COALESCE(p.code,0) from hbpartner p, hbpartnergrp g where p.INDTAXNUM = @pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = @pIDOrg", cn);
                cm.Parameters.AddWithValue("pIPN", IPN);
                cm.Parameters.AddWithValue("pIDOrg", IDOrg);
                object o = cm.ExecuteScalar();
                cm.Dispose();
                if (o != null && o != DBNull.Value)
                {
                    code = Convert.ToInt64(o);
                }
            }
            return code > 0;
        }

        /// <summary>
        /// Same check, narrowed to one department. A NULL DEPT in the database never matches here,
        /// unlike in CheckPartnerDSByEDRPOU.
        /// </summary>
        public bool CheckPartnerDSByIPN(string IPN, long IDOrg, string Dept)
        {
            long code = 0;
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand("select COALESCE(p.code,0) from hbpartner p, hbpartnergrp g where p.INDTAXNUM = @pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = @pIDOrg and p.dept=@pDept", cn);
                cm.Parameters.AddWithValue("pIPN", IPN);
                cm.Parameters.AddWithValue("pIDOrg", IDOrg);
                cm.Parameters.AddWithValue("pDept", Dept);
                object o = cm.ExecuteScalar();
                cm.Dispose();
                if (o != null && o != DBNull.Value)
                {
                    code = Convert.ToInt64(o);
                }
                return code > 0;
            }
        }
        

        /// <summary>
        /// Проверка существует ли организация с указынным Эдрпоу кодом в дереву организации (проверяется так же и на филиалы(пути групп) 
        /// </summary>
        /// <param name="Edrpou">Edrpou код организации</param>
        /// <param name="IDOrg">id дерева (по которому ищет иерархию групп) </param>
        /// <returns></returns>
        public bool CheckPartnerDSByEDRPOU(string Edrpou, string Dept, long IDOrg)
        {
            long code = 0;
            using (FbConnection cn = DBConnect.NewConnect())
            {
                // DEPT is compared through COALESCE(..,'') and the parameter is set to empty when
                // null or empty, so "no department" matches rows whose DEPT is NULL as well as
                // those where it is blank.
                FbCommand cm = new FbCommand("select COALESCE(p.code,0) from hbpartner p, hbpartnergrp g where p.NUM = @pEdrpou and COALESCE(p.DEPT, '') = @pDept and p.IDPARTNERGRP = g.CODE and g.IDORG = @pIDOrg", cn);
                cm.Parameters.AddWithValue("pEdrpou", Edrpou);
                cm.Parameters.AddWithValue("pIDOrg", IDOrg);
                cm.Parameters.AddWithValue("pDept", string.IsNullOrEmpty(Dept) ? string.Empty : Dept);
                object o = cm.ExecuteScalar();
                cm.Dispose();
                if (o != null && o != DBNull.Value)
                {
                    code = Convert.ToInt64(o);
                }
            }
           
            return code > 0;
        }


        /// <summary>
        /// Returns an empty string both when nothing is found and when the partner has a NULL NUM.
        /// </summary>
        public string GetEdrpouByIPN(string IPN, long IDOrg, out string Dept)
        {
            string edrpou;
            long code;
            if(GetCodeEdrpouByIPN(IPN, IDOrg, out edrpou, out code, out Dept))
            {
                return edrpou;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the EDRPOU (NUM), code and department of the first partner found by tax number
        /// in the organization. When there is no match, the out values are empty strings and 0 and
        /// the method returns false. If several partners share the tax number, the one returned is
        /// not chosen by any order.
        /// </summary>
        public bool GetCodeEdrpouByIPN(string IPN, long IDOrg, out string edrpou, out long code, out string Dept)
        {
            bool res = false;

            using (FbConnection cn = DBConnect.NewConnect())
            {
                using (FbCommand cm = new FbCommand(
                String.Format(@"select p.NUM, p.CODE, p.DEPT from hbpartner p, hbpartnergrp g 
                   where p.INDTAXNUM = @pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = @pIDOrg"), cn))
                {
                    cm.Parameters.AddWithValue("pIPN", IPN);
                    cm.Parameters.AddWithValue("pIDOrg", IDOrg);

                    using (FbDataReader dr = cm.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            object tempResultObject = dr.GetValue(0); ;
                            edrpou = tempResultObject == null || tempResultObject == DBNull.Value ? string.Empty : tempResultObject.ToString();
                            tempResultObject = dr.GetValue(1);
                            code = tempResultObject == null || tempResultObject == DBNull.Value ? 0 : Convert.ToInt64(tempResultObject);
							tempResultObject = dr.GetValue(2);
							Dept = tempResultObject == null || tempResultObject == DBNull.Value ? string.Empty : tempResultObject.ToString();
                            res = true;
                        }
                        else
                        {
                            edrpou = string.Empty;
                            code = 0;
                            Dept = string.Empty;
						}
                    }
                }
            }
            return res;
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
        
        public bool GetCodeEdrpouByIPN(string IPN, long IDOrg, string pdept, out string edrpou, out long code)
        {
            bool res = false;

            using (FbConnection cn = DBConnect.NewConnect())
            {
                using (FbCommand cm = new FbCommand(
                String.Format(@"select p.NUM, p.CODE, p.DEPT from hbpartner p, hbpartnergrp g 
                   where p.INDTAXNUM = @pIPN and p.IDPARTNERGRP = g.CODE and g.IDORG = @pIDOrg and p.dept = @pDept"), cn))
                {
                    cm.Parameters.AddWithValue("pIPN", IPN);
                    cm.Parameters.AddWithValue("pIDOrg", IDOrg);
                    cm.Parameters.AddWithValue("pDept", pdept);

                    using (FbDataReader dr = cm.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            object tempResultObject = dr.GetValue(0); ;
                            edrpou = tempResultObject == null || tempResultObject == DBNull.Value ? string.Empty : tempResultObject.ToString();
                            tempResultObject = dr.GetValue(1);
                            code = tempResultObject == null || tempResultObject == DBNull.Value ? 0 : Convert.ToInt64(tempResultObject);
                            res = true;
                        }
                        else
                        {
                            edrpou = string.Empty;
                            code = 0;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Загрузка партнеров организации
        /// </summary>
        /// <param name="idorg"></param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERDataTable GetPartnerByIdOrg(Int64 idorg)
        {
            PartnerDS.HBPARTNERDataTable dt = new PartnerDS.HBPARTNERDataTable();

            string sql =
            @" SELECT p.* FROM HBPARTNER p
                     INNER JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP
               WHERE g.IDORG = @idorg  ";
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand(sql, cn);
                cm.Parameters.AddWithValue("idorg", idorg);

                try
                {
                    FbDataReader dr = cm.ExecuteReader();
                    dt.Load(dr);
                    dr.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cm.Dispose();
                }
            }
            return dt;
        }


        /// <summary>
        /// Загрузка адреса партнеров организации
        /// </summary>
        /// <param name="idorg"></param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERADRDataTable GetPartnerAdrByIdOrg(Int64 idorg)
        {
            PartnerDS.HBPARTNERADRDataTable dt = new PartnerDS.HBPARTNERADRDataTable();

            string sql =
            @" select adr.*, 
                       HBCOUNTRY.NAME COUNTRYNAME, 
                       HBREGION.NAME REGIONNAME
                       from HBPARTNERADR adr
                 inner JOIN HBPARTNER p ON p.CODE = adr.IDPARTNER
                 inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP
                 LEFT OUTER JOIN HBCOUNTRY ON (adr.COUNTRY = HBCOUNTRY.CODE)
                 LEFT OUTER JOIN HBREGION ON (adr.REGION = HBREGION.CODE)
              where g.IDORG = @idorg  ";
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand(sql, cn);
                cm.Parameters.AddWithValue("idorg", idorg);

                try
                {
                    FbDataReader dr = cm.ExecuteReader();
                    dt.Load(dr);
                    dr.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cm.Dispose();
                }
            }
            return dt;
        }



        /// <summary>
        /// Загрузка телефонов партнеров организации
        /// </summary>
        /// <param name="idorg"></param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERADRTELDataTable GetPartnerAdrTelByIdOrg(Int64 idorg)
        {
            PartnerDS.HBPARTNERADRTELDataTable dt = new PartnerDS.HBPARTNERADRTELDataTable();

            string sql =
            @" select tel.* from HBPARTNERADRTEL tel
                 inner JOIN HBPARTNERADR adr ON adr.CODE = tel.PARTNERADR
                 inner JOIN HBPARTNER p ON p.CODE = adr.IDPARTNER
                 inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP
              where g.IDORG = @idorg  ";
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand(sql, cn);
                cm.Parameters.AddWithValue("idorg", idorg);

                try
                {
                    FbDataReader dr = cm.ExecuteReader();
                    dt.Load(dr);
                    dr.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cm.Dispose();
                }
            }
            return dt;
        }


        /// <summary>
        /// Загрузка банковских счетов партнеров организации
        /// </summary>
        /// <param name="idorg"></param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERBNKDataTable GetPartnerBnkByIdOrg(Int64 idorg)
        {
            PartnerDS.HBPARTNERBNKDataTable dt = new PartnerDS.HBPARTNERBNKDataTable();

            string sql =
            @" select bnk.*, 
                       HBBANK.NAME BANKNAME,
                       HBACCTYPE.NAME ACCTYPENAME,
                       HBCURRENCY.NAME CURRNAME,
                       HBBANK.NUM BANKMFO
                    from HBPARTNERBNK bnk
                 inner JOIN HBPARTNER p ON p.CODE = bnk.IDPARTNER
                 inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP
                 LEFT OUTER JOIN HBBANK ON (bnk.BANK = HBBANK.CODE)
                 LEFT OUTER JOIN HBCURRENCY ON (bnk.CURR = HBCURRENCY.CODE)
                 LEFT OUTER JOIN HBACCTYPE ON (bnk.ACCTYPE = HBACCTYPE.CODE)
              where g.IDORG = @idorg  ";
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand(sql, cn);
                cm.Parameters.AddWithValue("idorg", idorg);

                try
                {
                    FbDataReader dr = cm.ExecuteReader();
                    dt.Load(dr);
                    dr.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cm.Dispose();
                }
            }
            return dt;
        }



        /// <summary>
        /// Загрузка историй партнеров организации
        /// </summary>
        /// <param name="idorg"></param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERHISTORYDataTable GetPartnerHistoryByIdOrg(Int64 idorg)
        {
            PartnerDS.HBPARTNERHISTORYDataTable dt = new PartnerDS.HBPARTNERHISTORYDataTable();

            string sql =
            @" select h.* from HBPARTNERHISTORY h
                 inner JOIN HBPARTNER p ON p.CODE = h.IDPARTNER
                 inner JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP
              where g.IDORG = @idorg  ";
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand(sql, cn);
                cm.Parameters.AddWithValue("idorg", idorg);

                try
                {
                    FbDataReader dr = cm.ExecuteReader();
                    dt.Load(dr);
                    dr.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cm.Dispose();
                }
            }
            return dt;
        }

        /// <summary>
        /// Загружает адреса партнера 
        /// </summary>
        /// <param name="dtAdr"></param>
        /// <param name="dictNewCodePartner"></param>
        /// <returns>key - Code, value - NewCode</returns>
        public Dictionary<long, long> ImportPartnerRstAdr(DataTable dtAdr, Dictionary<long, long> dictNewCodePartner)
        {
            Dictionary<long, long> dictNewCode = new Dictionary<long, long>();
            // Constraints are dropped so that CODE can be overwritten row by row without clashing
            // with the table's keys.
            dtAdr.Constraints.Clear();
            using (FbConnection cn = DBConnect.NewConnect())
            {
                for (int i = 0; i < dtAdr.Rows.Count; i++)
                {
                    bool bAddRow = true;
                    long curCode = 0;
                    long newCode = -1;
                    foreach (DataColumn col in dtAdr.Columns)
                    {
                        string colname = col.ColumnName.ToUpper();
                        if (colname.Equals("CODE"))
                        {
                            curCode = Convert.ToInt64(dtAdr.Rows[i][col]);
                            // Each row takes a fresh value from GEN_HBPARTNERADR_ID, even if the
                            // row is dropped later on.
                            newCode = Convert.ToInt64(DBConnect.Gen_Id(cn, "GEN_HBPARTNERADR_ID"));
                            dtAdr.Rows[i][col] = newCode;
                            // A negative code marks a row that was never saved; it is mapped like
                            // any other, so its phones follow it. Two rows with the same old code
                            // make Add throw.
                            dictNewCode.Add(curCode, newCode);
                        }
                        else if (colname.Equals("IDPARTNER"))
                        {
                            long newPartnerCode;
                            if (dtAdr.Rows[i][col] != DBNull.Value &&
                                dictNewCodePartner.TryGetValue(Convert.ToInt64(dtAdr.Rows[i][col]), out newPartnerCode))
                            {
                                dtAdr.Rows[i][colname] = newPartnerCode;
                            }
                            else
                            {
                                // A row that is dropped loses its map entry, so its phones are
                                // dropped as well. This only works if CODE comes before IDPARTNER
                                // in the column order. Otherwise curCode is still 0 here.
                                if (dictNewCode.ContainsKey(curCode))
                                {
                                    dictNewCode.Remove(curCode);
                                }
                                bAddRow = false;
                                break;
                            }
                        }
                    }
                    if (!bAddRow)
                    {
                        // Stepping i back after RemoveAt makes the next pass look at the row that
                        // moved into the freed slot.
                        dtAdr.Rows.RemoveAt(i);
                        i--;
                    }
                }

                using (FbDataAdapter da = DBConnect.GetFBDataAdpter(cn, "HBPARTNERADR"))
                {
                    da.Update(dtAdr);
                }
            }

            return dictNewCode;
        }


        /// <summary>
        /// Saves phones linked to addresses through dictNewCodeAdr. CODE is set to NULL for the
        /// database to fill in. Phones whose address was not imported are removed from dtAdrTel.
        /// </summary>
        public void ImportPartnerRstAdrTel(DataTable dtAdrTel, Dictionary<long, long> dictNewCodeAdr)
        {
            for (int i = 0; i < dtAdrTel.Rows.Count; i++)
            {
                bool bAddRow = true;
                foreach (DataColumn col in dtAdrTel.Columns)
                {
                    string colname = col.ColumnName.ToUpper();
                    if (colname.Equals("CODE"))
                    {
                        dtAdrTel.Rows[i][colname] = DBNull.Value;
                    }
                    else if (colname.Equals("PARTNERADR"))
                    {
                        long newAdrCode;
                        if (dtAdrTel.Rows[i][col] != DBNull.Value &&
                            dictNewCodeAdr.TryGetValue(Convert.ToInt64(dtAdrTel.Rows[i][col]), out newAdrCode))
                        {
                            dtAdrTel.Rows[i][colname] = newAdrCode;
                        }
                        else
                        {
                            bAddRow = false;
                            break;
                        }

                    }
                }
                if (!bAddRow)
                {
                    dtAdrTel.Rows.RemoveAt(i);
                    i--;
                }
            }
            using (FbConnection cn = DBConnect.NewConnect())
            {
                using (FbDataAdapter da = DBConnect.GetFBDataAdpter(cn, "HBPARTNERADRTEL"))
                {
                    da.Update(dtAdrTel);
                }
            }
        }
        /// <summary>
        /// Same pattern as the phone import, but bank accounts are linked to partners through
        /// dictNewCodePartner.
        /// </summary>
        public void ImportPartnerRstBnk(DataTable dtBnk, Dictionary<long, long> dictNewCodePartner)
        {
            for (int i = 0; i < dtBnk.Rows.Count; i++)
            {
                bool bAddRow = true;
                foreach (DataColumn col in dtBnk.Columns)
                {
                    string colname = col.ColumnName.ToUpper();
                    if (colname.Equals("CODE"))
                    {
                        dtBnk.Rows[i][colname] = DBNull.Value;
                    }
                    else if (colname.Equals("IDPARTNER"))
                    {
                        long newPartnerCode;
                        if (dtBnk.Rows[i][col] != DBNull.Value &&
                            dictNewCodePartner.TryGetValue(Convert.ToInt64(dtBnk.Rows[i][col]), out newPartnerCode))
                        {
                            dtBnk.Rows[i][colname] = newPartnerCode;
                        }
                        else
                        {
                            bAddRow = false;
                            break;
                        }

                    }
                }
                if (!bAddRow)
                {
                    dtBnk.Rows.RemoveAt(i);
                    i--;
                }
            }
            using (FbConnection cn = DBConnect.NewConnect())
            {
                using (FbDataAdapter da = DBConnect.GetFBDataAdpter(cn, "HBPARTNERBNK"))
                {
                    da.Update(dtBnk);
                }
            }
        }
        /// <summary>
        /// Same pattern again for partner history rows, linked through dictNewCodePartner.
        /// </summary>
        public void ImportPartnerRstHistory(DataTable dtHistory, Dictionary<long, long> dictNewCodePartner)
        {
            for (int i = 0; i < dtHistory.Rows.Count; i++)
            {
                bool bAddRow = true;
                foreach (DataColumn col in dtHistory.Columns)
                {
                    string colname = col.ColumnName.ToUpper();
                    if (colname.Equals("CODE"))
                    {
                        dtHistory.Rows[i][colname] = DBNull.Value;
                    }
                    else if (colname.Equals("IDPARTNER"))
                    {
                        long newPartnerCode;
                        if (dtHistory.Rows[i][col] != DBNull.Value &&
                            dictNewCodePartner.TryGetValue(Convert.ToInt64(dtHistory.Rows[i][col]), out newPartnerCode))
                        {
                            dtHistory.Rows[i][colname] = newPartnerCode;
                        }
                        else
                        {
                            bAddRow = false;
                            break;
                        }

                    }
                }
                if (!bAddRow)
                {
                    dtHistory.Rows.RemoveAt(i);
                    i--;
                }
            }
            using (FbConnection cn = DBConnect.NewConnect())
            {
                using (FbDataAdapter da = DBConnect.GetFBDataAdpter(cn, "HBPARTNERHISTORY"))
                {
                    da.Update(dtHistory);
                }
            }
        }

        /// <summary>
        /// Returns the code of the organization's partner group with NUM 99999, creating it under
        /// the name "Створені автоматично" if it does not exist, so imported partners always have a
        /// group to go into.
        /// </summary>
        public long CheckExistsPartnerGrp(long idorg)
        {
            // The starting value 1 is never returned: it is either replaced by the code found, or
            // by a new generator value.
            long grpCode = 1;
            string sql = @"SELECT CODE, NUM FROM HBPARTNERGRP
                                 WHERE IDORG=@idorg 
                                 ORDER BY NUM DESC";
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand(sql, cn);
                cm.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    bool bfound = false;
                    using (FbDataReader dr = cm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            if (!dr.IsDBNull(1) && dr.GetInt64(1) == 99999)
                            {
                                bfound = true;
                                grpCode = dr.GetInt64(0);
                                break;
                            }
                        }
                    }
                    if (!bfound)
                    {
                        grpCode = Convert.ToInt64(DBConnect.Gen_Id(cn, "GEN_HBPARTNERGRP_ID"));
                        // The same command is reused for the insert; the idorg parameter added for
                        // the select is still in place and binds to @idorg.
                        cm.CommandText = "INSERT INTO HBPARTNERGRP (CODE, IDORG, NUM, NAME) VALUES(@code, @idorg, @num, @name)";
                        cm.Parameters.AddWithValue("code", grpCode);
                        cm.Parameters.AddWithValue("num", 99999);
                        cm.Parameters.AddWithValue("name", "Створені автоматично");
                        cm.ExecuteNonQuery();
                    }
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cm.Dispose();
                }
            }
            return grpCode;
        }

        /// <summary>
        /// Створення групи загальних партнерів (NUM 99998) для нової організації, якщо її ще немає
        /// </summary>
        public void CreateNewOrganizationPartnerGrp(long idorg)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cm = new FbCommand("SELECT COUNT(*) FROM HBPARTNERGRP WHERE IDORG=@idorg AND NUM=@num", cn))
            {
                cm.Parameters.AddWithValue("idorg", idorg);
                cm.Parameters.AddWithValue("num", 99998);
                if (Convert.ToInt64(cm.ExecuteScalar()) > 0)
                    return;
                cm.CommandText = "INSERT INTO HBPARTNERGRP (CODE, IDORG, NUM, NAME) VALUES(@code, @idorg, @num, @name)";
                cm.Parameters.AddWithValue("code", Convert.ToInt64(DBConnect.Gen_Id(cn, "GEN_HBPARTNERGRP_ID")));
                cm.Parameters.AddWithValue("name", "Загальна група");
                cm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Загрузка адреса партнеров
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERADRDataTable GetPartnerAdrByPartnerCodes(List<long> lst)
        {
            PartnerDS.HBPARTNERADRDataTable dt = new PartnerDS.HBPARTNERADRDataTable();

            string sql =
            @" select adr.*, 
                       HBCOUNTRY.NAME COUNTRYNAME, 
                       HBREGION.NAME REGIONNAME
                       from HBPARTNERADR adr
                 LEFT OUTER JOIN HBCOUNTRY ON (adr.COUNTRY = HBCOUNTRY.CODE)
                 LEFT OUTER JOIN HBREGION ON (adr.REGION = HBREGION.CODE)
              where adr.IDPARTNER in ({0}) ";
            // The IN list is built from long values only, so it can be pasted into the SQL text
            // directly. An empty list returns an empty table without opening a connection.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (long l in lst)
            {
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                sb.Append(l);
            }
            if (sb.Length == 0)
            {
                return dt;
            }
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand(string.Format(sql, sb.ToString()), cn);

                try
                {
                    FbDataReader dr = cm.ExecuteReader();
                    dt.Load(dr);
                    dr.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cm.Dispose();
                }
            }


            return dt;
        }
        /// <summary>
        /// Загрузка партнеров
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public PartnerDS.HBPARTNERDataTable GetPartnerByCodes(List<long> lst)
        {
            PartnerDS.HBPARTNERDataTable dt = new PartnerDS.HBPARTNERDataTable();

            string sql =
            @" SELECT p.* FROM HBPARTNER p
               WHERE p.CODE in ({0}) ";
            // Same as above: numeric codes are joined with commas, and an empty list skips the
            // query.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (long l in lst)
            {
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                sb.Append(l);
            }
            if (sb.Length == 0)
            {
                return dt;
            }
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbCommand cm = new FbCommand(string.Format(sql, sb.ToString()), cn);

                try
                {
                    FbDataReader dr = cm.ExecuteReader();
                    dt.Load(dr);
                    dr.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cm.Dispose();
                }
            }


            return dt;
        }

		/// <summary>
		/// Updates the legal address of each partner in the list, or adds one when none exists,
		/// matching partners by EDRPOU within the organization. Each dictionary must hold
		/// "org_edrpou"; "org_zip" is optional and becomes NULL when absent. Only partners with a
		/// null ETALONDATE and only addresses with JUR = 1 are touched. All work runs on one
		/// connection, so each reader is closed before the next row of the list is handled.
		/// </summary>
		public void UpdateParnerAdrInfo(List<Dictionary<string, string>> lstPartner, long IDOrg)
		{
			// Selects the legal address of a partner found by EDRPOU in this organization. If a
			// partner has several legal addresses, only the first row read is updated.
			string sql = @"SELECT ADR.CODE FROM HBPARTNERADR ADR
                                 INNER JOIN HBPARTNER P ON P.CODE = ADR.IDPARTNER AND P.NUM = @EDRPOU
                                 INNER JOIN HBPARTNERGRP GRP ON GRP.CODE = P.IDPARTNERGRP AND GRP.IDORG = @IDORG
                                 WHERE ADR.JUR = 1 AND P.ETALONDATE IS NULL";
			using (FbConnection cn = DBConnect.NewConnect())
			using (FbCommand cmSelect = new FbCommand())
			{
				cmSelect.CommandText = sql;
				cmSelect.Connection = cn;
				cmSelect.Parameters.AddWithValue("IDORG", IDOrg);
				// The EDRPOU parameter is added once with no value and refilled for each partner,
				// so the select command is built only once.
				cmSelect.Parameters.Add("EDRPOU", FbDbType.VarChar);

				foreach (var dict in lstPartner)
				{
					using (FbCommand cmCommand = new FbCommand())
					{
						cmCommand.Connection = cn;

						// Set edrpou parameter
						cmSelect.Parameters["EDRPOU"].Value = dict["org_edrpou"];

						// Simulate UPDATE OR INSERT
						FbDataReader dr = cmSelect.ExecuteReader();
						// A returned row means a legal address already exists and gets an update;
						// no row means the partner has none yet, and an insert is tried below.
						if (dr.Read())
						{
							if (!dr.IsDBNull(0))
							{
								// UPDATE
								cmCommand.CommandText = "UPDATE HBPARTNERADR SET ZIP = @ZIP, ADDADDRESS = @ADDADDRESS WHERE CODE = @CODE";
								cmCommand.Parameters.Clear();
								cmCommand.Parameters.AddWithValue("CODE", dr[0]);

								if (dict.ContainsKey("org_zip"))
								{
									cmCommand.Parameters.AddWithValue("ZIP", dict["org_zip"]);
								}
								else
								{
									cmCommand.Parameters.AddWithValue("ZIP", DBNull.Value);
								}
								// ADDADDRESS is always rebuilt in full from the dictionary; ZIP is
								// cleared whenever the dictionary has no "org_zip".
								cmCommand.Parameters.AddWithValue("ADDADDRESS", PartnerHelper.GetFullPartnerAddressInfo(dict));
								cmCommand.ExecuteNonQuery();
							}
						}
						else
						{
							// With no legal address, the partner code is looked up on its own. If
							// there is no partner with this EDRPOU in the organization, nothing is
							// written for this entry.
							using (FbCommand cmSelectIDPARTNERForInsert = new FbCommand())
							{
								cmSelectIDPARTNERForInsert.Connection = cn;
								cmSelectIDPARTNERForInsert.Parameters.AddWithValue("IDORG", IDOrg);
								cmSelectIDPARTNERForInsert.Parameters.AddWithValue("EDRPOU", dict["org_edrpou"]);

								cmSelectIDPARTNERForInsert.CommandText = @"SELECT P.CODE FROM HBPARTNER P
                                                         INNER JOIN HBPARTNERGRP GRP ON GRP.CODE = P.IDPARTNERGRP AND GRP.IDORG = @IDORG
                                                         WHERE P.NUM = @EDRPOU AND P.ETALONDATE IS NULL";

								FbDataReader drSelect = cmSelectIDPARTNERForInsert.ExecuteReader();
								if (drSelect.Read() && !drSelect.IsDBNull(0))
								{
									// INSERT
									cmCommand.CommandText = @"INSERT INTO HBPARTNERADR (COUNTRY, JUR, IDPARTNER, ZIP, ADDADDRESS) VALUES (224, 1, @IDPARTNER, @ZIP, @ADDADDRESS)";
									cmCommand.Parameters.Clear();
									cmCommand.Parameters.AddWithValue("IDPARTNER", drSelect[0]);

									if (dict.ContainsKey("org_zip"))
									{
										cmCommand.Parameters.AddWithValue("ZIP", dict["org_zip"]);
									}
									else
									{
										cmCommand.Parameters.AddWithValue("ZIP", DBNull.Value);
									}
									cmCommand.Parameters.AddWithValue("ADDADDRESS", PartnerHelper.GetFullPartnerAddressInfo(dict));
									cmCommand.ExecuteNonQuery();
								}

								if (drSelect != null)
								{
									drSelect.Close();
								}
							}
						}

						if (dr != null)
						{
							dr.Close();
						}
					}
				}
			}
		}
	}
}
