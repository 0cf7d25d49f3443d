/*
 * Reads organisation data from PostgreSQL into OrgDS datasets. Two list methods fill OrgShortList,
 * one for a folder and one for the children linked to a parent through ABLINKS. For non-admin
 * users, each wraps its query between a CTE prefix built from the user's roles and a trailing
 * filter that drops restricted organisation codes. GetOrgByCode fills the ORG, ORGADR and ORGBNK
 * tables for one code, and GetOrgByED first resolves EDRPOU and department through GetOrgCode,
 * with 0 meaning not found. Each method takes a connection from DBConnect.NewConnect and disposes
 * it before returning.
 */
using System;
using ZvitData;
using Npgsql;
using ZvitServerData;
using ZvData;

namespace ZvitServerDataPg
{
    public class OrgDataMgr : IOrgData
    {
        /// <summary>
        /// Returns the organisations of folder IdFolder, or all of them when IdFolder is below 1.
        /// UserID, idorg and idsubsys are bound only when isadm is false, to find the roles whose
        /// settings restrict the list.
        /// </summary>
        public OrgDS GetFolderOrgsList(long IdFolder, long UserID, long idorg, long idsubsys, bool isadm)
        {
            OrgDS updated = new OrgDS();
            // vt0 and vt01 both list the user's roles in organisation idorg, and vt counts how
            // many of those roles name each organisation code in the subsystem's role settings.
            string cte_with = @" with
                             vt0   as( select idrole from rel_user_role_org rel where   rel.iduser=:IDUSER  and rel.idorg = :IDORG ), 
                             vt01 as( select idrole from rel_user_role_org rel where   rel.iduser=:IDUSER  and rel.idorg = :IDORG ),
                             vt as ( select   rs.IDSV orgcodes, count ( rs.idsv) cnt
                                                        from rolesubsystem_settings rs 
                                                        where rs.idrole in (select idrole from vt0 ) and rs.idsubsystem = :IDSUBSYSTEM
                                                        group by  rs.idsv   )  ";

            // Hides a code only when every one of the user's roles names it: with 2 roles, a code
            // counted twice is dropped and a code counted once stays. A user with no roles in
            // idorg gets an empty vt, so nothing is hidden.
            string filter = "  and ORG.CODE not in (  select vt.orgcodes from vt, (select count(*) cntR from vt01 ) vtcnt  where vt.cnt=vtcnt.cntR)  ";
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = conn.CreateCommand())
                {
                    // CHILDCOUNT here is counted live from the ABLINKS rows whose parent is this
                    // organisation.
                    cmd.CommandText = @" SELECT 
                          ORG.CODE, 
                          ORG.EDRPOU, 
                          ORG.DEPT, 
                          ORG.NAME, 
                          COALESCE(ORG.SHORTNAME, ORG.NAME) SHORTNAME,
                          ( SELECT COUNT(*) FROM ABLINKS WHERE ABLINKS.IDPARENT = ORG.CODE ) CHILDCOUNT
                      FROM 
                          ORG 
                      WHERE 
                          (:IDFOLDER < 1
                      OR
                          IDFOLDER = :IDFOLDER ) ";

                    //IDFOLDER < 1 -> все организации без фильтра по папке
                    cmd.Parameters.AddWithValue("IDFOLDER", IdFolder);

                    //если текущий пользователь не админ
                    //установка фильтра досупа
                    if (!isadm)
                    {
                        // The CTE must come before SELECT, and the filter begins with AND, so it
                        // can only follow the WHERE clause. ORDER BY is appended after both so
                        // that it stays last.
                        cmd.CommandText = cte_with + cmd.CommandText + filter;
                        cmd.Parameters.AddWithValue("IDUSER", UserID);
                        cmd.Parameters.AddWithValue("IDORG", idorg);
                        cmd.Parameters.AddWithValue("IDSUBSYSTEM", idsubsys);
                    }

                    //установка сортировки
                    cmd.CommandText += " ORDER BY CODE ";

                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        updated.OrgShortList.Load(reader);
                    }
                }
            }
            return updated;
        }

        /// <summary>
        /// Returns the organisations linked as children of IdOrg in ABLINKS. The access filter
        /// takes the user's roles in CurrIdOrg, which can differ from the parent being listed.
        /// </summary>
        public OrgDS GetLinksOrgList(long IdOrg, long CurrIdOrg, long UserID, long idsubsys, bool isadm)
        {
            OrgDS updated = new OrgDS();
            string cte_with = @" with  vt0 as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser  and rel.idorg = :curridorg ),
                                       vt01 as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser  and rel.idorg = :curridorg ),
                                       vt as ( select   rs.IDSV orgcodes, count ( rs.idsv) cnt
                                                            from rolesubsystem_settings rs 
                                                            where rs.idrole in (select idrole from vt0)  
                                                            and rs.idsubsystem = :idsubsystem
                                                            group by   RS.IDSV   )   ";

            string filter = "  and ORG.CODE not in (  select vt.orgcodes from vt, (select count(*) cntR from vt01 ) vtcnt  where vt.cnt=vtcnt.cntR) ";
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = conn.CreateCommand())
                {
                    // CHILDCOUNT is read from the stored ORG.CHILDCOUNT column, with null read as
                    // 0, instead of being counted from ABLINKS as GetFolderOrgsList does.
                    cmd.CommandText = @" SELECT 
                          ORG.CODE, 
                          ORG.EDRPOU, 
                          ORG.DEPT, 
                          ORG.NAME, 
                          ORG.SHORTNAME,
                          COALESCE(ORG.CHILDCOUNT, 0) CHILDCOUNT
                      FROM 
                          ORG , ABLINKS
                      WHERE 
                          ORG.CODE = ABLINKS.IDCHILD  
                      AND
                          ABLINKS.IDPARENT = :IDORG ";
                    cmd.Parameters.AddWithValue("IDORG", IdOrg);


                    //если текущий пользователь не админ
                    //установка фильтра досупа
                    if (!isadm)
                    {
                        // Same hiding rule as GetFolderOrgsList; the lowercase parameter names
                        // match this CTE's lowercase placeholders.
                        cmd.CommandText = cte_with + cmd.CommandText + filter;
                        cmd.Parameters.AddWithValue("curridorg", CurrIdOrg);
                        cmd.Parameters.AddWithValue("iduser", UserID);
                        cmd.Parameters.AddWithValue("idsubsystem", idsubsys);
                    }

                    //установка сортировки

                    cmd.CommandText += "ORDER BY CODE";

                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        updated.OrgShortList.Load(reader);

                    }
                }
            }
            return updated;
        }

        public OrgDS GetOrgByCode(long code)
        {
            OrgDS retVal = new OrgDS();
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = conn.CreateCommand())
            {
                // The organisation's own row; an unknown code leaves the table empty.
                cmd.CommandText = "SELECT * FROM ORG WHERE CODE = :CODE";
                // Bound once and kept for the ORGADR and ORGBNK queries, which reuse this command.
                // Each reader is disposed before the next ExecuteReader because a connection
                // serves one open reader at a time.
                cmd.Parameters.AddWithValue("CODE", code);
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    retVal.ORG.Load(reader);
                }
                // Its addresses, which the card shows and its save checks.
                cmd.CommandText = "SELECT * FROM ORGADR WHERE ORG = :CODE";
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    retVal.ORGADR.Load(reader);
                }
                // Its bank accounts (the card's Банківські рахунки) with their books' names, which the account's editor shows
                // (the books' NUM, as the editor writes them and GetDictionaryORGBNK joins them).
                cmd.CommandText = "SELECT T.*, B.NAME AS BANKNAME, B.IKOD, C.NAME AS CURRNAME, A.NAME AS ACCTYPENAME FROM ORGBNK T"
                    + " LEFT JOIN HBBANK B ON B.NUM = T.BANK LEFT JOIN HBCURRENCY C ON C.NUM = T.CURRENCY LEFT JOIN HBACCTYPE A ON A.NUM = T.ACCTYPE"
                    + " WHERE T.ORG = :CODE";
                // The LEFT JOINs keep accounts whose bank, currency or account type has no
                // matching row, leaving those name columns null.
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    retVal.ORGBNK.Load(reader);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Resolves the pair to a code first; a code of 0 returns an empty OrgDS without running
        /// the ORG queries.
        /// </summary>
        public OrgDS GetOrgByED(string edrpou, string dept)
        {
            long code = GetOrgCode(edrpou, dept);
            return code == 0 ? new OrgDS() : GetOrgByCode(code);
        }

        /// <summary>
        /// Returns the lowest matching CODE, or 0 when no row matches. For example, if head-office
        /// rows coded 12 and 9 share one EDRPOU, ORDER BY CODE LIMIT 1 gives 9.
        /// </summary>
        public long GetOrgCode(string edrpou, string dept)
        {
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = conn.CreateCommand())
            {
                // An empty or missing department is the head office: DEPT null or ''.
                if (string.IsNullOrEmpty(dept))
                {
                    cmd.CommandText = "SELECT CODE FROM ORG WHERE EDRPOU = :E AND COALESCE(DEPT, '') = '' ORDER BY CODE LIMIT 1";
                }
                else
                {
                    cmd.CommandText = "SELECT CODE FROM ORG WHERE EDRPOU = :E AND DEPT = :D ORDER BY CODE LIMIT 1";
                    // D is bound only on this branch, since it is the only query that uses :D.
                    cmd.Parameters.AddWithValue("D", dept);
                }
                cmd.Parameters.AddWithValue("E", edrpou);
                object obj = cmd.ExecuteScalar();
                // ExecuteScalar yields null when no row matches and DBNull when the CODE value is
                // null; both become 0.
                return obj == null || obj == DBNull.Value ? 0 : Convert.ToInt64(obj);
            }
        }
    }
}
