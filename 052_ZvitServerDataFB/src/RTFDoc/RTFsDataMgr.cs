using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZvitData;
using MELVILIA.Config;
using ZvitInterface.RTFDoc;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;
using System.Data;

namespace ZvitServerDataFB.RTFDoc
{
    /// <summary>
    /// Holds no instance fields, only two static code-range strings, so calls share no state. Each
    /// method that touches the database gets its connection either from DBConnect.NewConnect or
    /// from the caller.
    /// </summary>
    public class RTFsDataMgr : ZvitServerData.IRTFsDataMgr
    {
        /// <summary>
        /// Builds an adapter for RDOPERS whose insert, update and delete commands are generated by
        /// FbCommandBuilder from the SELECT. The select reads at most one row (FIRST 1) because the
        /// builder only needs the table's column list and key, not its data. Passing true asks for
        /// parameters named after the columns, so any DataTable handed to Update must use the
        /// RDOPERS column names. The caller owns the adapter and its commands; UpdateRTFOpers
        /// releases them through DBConnect.DisposeAdapterCommands.
        /// </summary>
        public FbDataAdapter GetOpersDBAdapter(FbConnection connect, FbTransaction trans)
        {
            FbDataAdapter res = new FbDataAdapter();

            FbCommand cmdSel = new FbCommand("SELECT FIRST 1 * FROM RDOPERS", connect, trans);
            res.SelectCommand = cmdSel;

            // The builder reads key information from the select before it can write commands. For
            // a table without a primary or unique key it cannot produce the update and delete
            // commands and throws instead.
            FbCommandBuilder cmdBuild = new FbCommandBuilder(res);
            // Asking for the three commands here stores them on the adapter before it is returned,
            // so the caller sees them as ordinary adapter properties and can dispose them along
            // with it.
            res.InsertCommand = cmdBuild.GetInsertCommand(true);
            res.UpdateCommand = cmdBuild.GetUpdateCommand(true);
            res.DeleteCommand = cmdBuild.GetDeleteCommand(true);

            return res;
        }

        /// <summary>
        /// Same pattern for RDOPEVENTS: a one-row select that only lets the builder derive
        /// column-named insert, update and delete commands bound to the given connection and
        /// transaction.
        /// </summary>
        public FbDataAdapter GetOpEventsDBAdapter(FbConnection connect, FbTransaction trans)
        {
            FbDataAdapter res = new FbDataAdapter();

            FbCommand cmdSel = new FbCommand("SELECT FIRST 1 * FROM RDOPEVENTS", connect, trans);
            res.SelectCommand = cmdSel;

            FbCommandBuilder cmdBuild = new FbCommandBuilder(res);
            res.InsertCommand = cmdBuild.GetInsertCommand(true);
            res.UpdateCommand = cmdBuild.GetUpdateCommand(true);
            res.DeleteCommand = cmdBuild.GetDeleteCommand(true);

            return res;
        }

        /// <summary>
        /// Adapter for RDTMPLOPERS, whose rows point at RDOPERS through REFCODE. UpdateRTFOpers
        /// runs it second, after the RDOPERS adapter, so re-pointed REFCODE values find their
        /// parent already written.
        /// </summary>
        public FbDataAdapter GetTmplOpersDBAdapter(FbConnection connect, FbTransaction trans)
        {
            FbDataAdapter res = new FbDataAdapter();

            FbCommand cmdSel = new FbCommand("SELECT FIRST 1 * FROM RDTMPLOPERS", connect, trans);
            res.SelectCommand = cmdSel;

            FbCommandBuilder cmdBuild = new FbCommandBuilder(res);
            res.InsertCommand = cmdBuild.GetInsertCommand(true);
            res.UpdateCommand = cmdBuild.GetUpdateCommand(true);
            res.DeleteCommand = cmdBuild.GetDeleteCommand(true);

            return res;
        }

        /// <summary>
        /// Adapter for RDTMPLOPREFS, the level below RDTMPLOPERS, whose rows point upward through
        /// OPTMPLCODE. UpdateRTFOpers runs it last of the three.
        /// </summary>
        public FbDataAdapter GetTmplOpRefsDBAdapter(FbConnection connect, FbTransaction trans)
        {
            FbDataAdapter res = new FbDataAdapter();

            // Like the others, this select runs in the given transaction, which the generated
            // commands inherit.
            FbCommand cmdSel = new FbCommand("SELECT FIRST 1 * FROM RDTMPLOPREFS", connect, trans);
            res.SelectCommand = cmdSel;

            FbCommandBuilder cmdBuild = new FbCommandBuilder(res);
            res.InsertCommand = cmdBuild.GetInsertCommand(true);
            res.UpdateCommand = cmdBuild.GetUpdateCommand(true);
            res.DeleteCommand = cmdBuild.GetDeleteCommand(true);

            return res;
        }

        /// <summary>
        /// Adapter for RDAPPOINTMENT; UpdateRTFActivities uses it inside its transaction, followed
        /// by the RDNOTE adapter.
        /// </summary>
        public FbDataAdapter GetAppointmentDBAdapter(FbConnection connect, FbTransaction trans)
        {
            FbDataAdapter res = new FbDataAdapter();

            FbCommand cmdSel = new FbCommand("SELECT FIRST 1 * FROM RDAPPOINTMENT", connect, trans);
            res.SelectCommand = cmdSel;

            FbCommandBuilder cmdBuild = new FbCommandBuilder(res);
            res.InsertCommand = cmdBuild.GetInsertCommand(true);
            res.UpdateCommand = cmdBuild.GetUpdateCommand(true);
            res.DeleteCommand = cmdBuild.GetDeleteCommand(true);

            return res;
        }

        /// <summary>
        /// Adapter for RDNOTE, saved after appointments by UpdateRTFActivities in the same
        /// transaction.
        /// </summary>
        public FbDataAdapter GetNoteDBAdapter(FbConnection connect, FbTransaction trans)
        {
            FbDataAdapter res = new FbDataAdapter();

            FbCommand cmdSel = new FbCommand("SELECT FIRST 1 * FROM RDNOTE", connect, trans);
            res.SelectCommand = cmdSel;

            FbCommandBuilder cmdBuild = new FbCommandBuilder(res);
            res.InsertCommand = cmdBuild.GetInsertCommand(true);
            res.UpdateCommand = cmdBuild.GetUpdateCommand(true);
            res.DeleteCommand = cmdBuild.GetDeleteCommand(true);

            return res;
        }

        /// <summary>
        /// Returns every part as code and name, sorted by name. Only those two columns are read, so
        /// any other column of the typed RDPART table stays DBNull or its column default in the
        /// result.
        /// </summary>
        public RTFDocDS.RDPARTDataTable GetParts()
        {
            RTFDocDS.RDPARTDataTable result = new RTFDocDS.RDPARTDataTable();
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    // The leading space in the text is harmless; the ORDER BY gives callers parts
                    // alphabetically rather than by code.
                    cmd.CommandText = " select code, name from rdpart order by name";
                    using(FbDataReader rdr = cmd.ExecuteReader())
                    {
                        result.Load(rdr);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns system groups from RDSYSGRP, marked ISUSER 0, together with the user groups of
        /// one organisation from RDUSERGRP, marked ISUSER 1.
        /// </summary>
        public RTFDocDS.RDGROUPDataTable GetGroups(int currentFirm)
        {
            RTFDocDS.RDGROUPDataTable result = new RTFDocDS.RDGROUPDataTable();
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    // The WHERE clause belongs only to the second SELECT of the UNION ALL, so
                    // every system group is returned whatever currentFirm is, and only user groups
                    // are filtered by ORGCODE. The constant ISUSER column is what lets callers
                    // tell which table a group came from.
                    cmd.CommandText = @"select CODE, PARTCODE, NAME, PARENTCODE, 0 as ISUSER from RDSYSGRP
                                    union all
                                    select CODE, PARTCODE, NAME, PARENTCODE, 1 as ISUSER from RDUSERGRP
                                    where ORGCODE = @IDORG ";
                    cmd.Parameters.AddWithValue("IDORG", currentFirm);
                    using(FbDataReader rdr = cmd.ExecuteReader())
                    {
                        result.Load(rdr);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the group tree visible to one organisation, then keeps only the groups of one
        /// part. The walk goes over VW_RDGRP from parentless root groups down through their
        /// children, keeping rows whose ORGCODE is the organisation or NULL.
        /// </summary>
        public RTFDocDS.RDGROUPDataTable GetGroups(int currentFirm, int part, bool addAll)
        {
            RTFDocDS.RDGROUPDataTable result = new RTFDocDS.RDGROUPDataTable();
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    // Recursion starts from groups with no parent and adds children only of rows
                    // already reached. A group filtered out by organisation therefore drops its
                    // whole subtree. Example: root A (ORGCODE NULL), child B (ORGCODE 5),
                    // grandchild C (ORGCODE 7); for @org 5 the walk yields A and B, and C is never
                    // reached. The PARTCODE filter runs on the finished walk, not inside it, so a
                    // group of another part still leads the walk to its own children before being
                    // removed.
                    cmd.CommandText = @"with recursive r as
                    ( select V1.CODE, V1.PARTCODE, V1.NAME, V1.PARENTCODE, V1.ORGCODE, V1.ISUSER
                      from VW_RDGRP V1
                      where V1.parentcode is null and ( V1.orgcode = @org or V1.orgcode is NULL )
                      union all
                      select V2.CODE, V2.PARTCODE, V2.NAME, V2.PARENTCODE, V2.ORGCODE, V2.ISUSER
                      from VW_RDGRP V2
                      join r on r.code = V2.parentcode
                      where V2.orgcode = @org or V2.orgcode is NULL )
                    select *
                    from r
                    where partcode = @part";
                    cmd.Parameters.AddWithValue("org", currentFirm);
                    cmd.Parameters.AddWithValue("part", part);
                    using(FbDataReader rdr = cmd.ExecuteReader())
                    {
                        result.Load(rdr);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists user templates of an organisation, or common ones with ORGCODE -1, that have no
        /// owner EDRPOU and sit in a real group (IDGRP above 0). The list can be narrowed to one
        /// part. Every row is marked ISUSER 1, since only RDUSERTMPL is read.
        /// </summary>
        public RTFDocDS.RDTEMPLATEDataTable GetTemplates(int currentFirm, RTFDocPart codePart)
        {
            RTFDocDS.RDTEMPLATEDataTable res = new RTFDocDS.RDTEMPLATEDataTable();
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(@"select RDUSERTMPL.CODE, CHARCODE, NAME, 1 as ISUSER, PARTCODE,                               
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              IDGRP,
                              GUID,
                              OWNEREDRPOU
                             from RDUSERTMPL
                             where (ORGCODE = @ORG or ORGCODE = -1) AND OWNEREDRPOU IS NULL AND IDGRP > 0");

                    // RTFDocPart.NotDefined means all parts. In that case neither the PARTCODE
                    // condition nor its parameter is added, and the two must stay in step.
                    if(codePart!= RTFDocPart.NotDefined)
                    {
                        sb.Append(" and PARTCODE = @PART");
                        cmd.Parameters.AddWithValue("PART", (int)codePart);
                    }

                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.AddWithValue("org", currentFirm);
                    using(FbDataReader rdr = cmd.ExecuteReader())
                    {
                        res.Load(rdr);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Kept as text so the value can be spliced directly into SQL strings; the Russian note
        /// gives its role for system template codes.
        /// </summary>
        private static string RTF_DOC_RANGE_BEGIN_SYS_STR = 20000.ToString(); //тут задается начало диапазонов кодов для системных шаблонов
        /// <summary>
        /// Added to a template's SDOCTYPE to get the ACCESSTOFORMS.IDGROUP checked by the old
        /// access scheme in GetTemplatesWithAccessCheck. For SDOCTYPE 7, the query compares against
        /// IDGROUP 30007.
        /// </summary>
        private static string RTF_DOC_RANGE_BEGIN_USR_STR = 30000.ToString(); //тут задается начало диапазонов кодов для пользовательских шаблонов

        /// <summary>
        /// Returns the templates a user may pick in the template tree, applying organisation,
        /// owner, archive, sharing, group, document type and role restrictions. It first settles
        /// whether the caller is an administrator and which of two access schemes the firm uses. It
        /// then assembles one SELECT from fixed text plus optional fragments and binds only the
        /// parameters those fragments reference. idgrp selects a group subtree when above 0,
        /// everything when 0, or the My Templates node. edrpou is compared with OWNEREDRPOU.
        /// </summary>
        public RTFDocDS.RDTEMPLATEDataTable GetTemplatesWithAccessCheck(int currentFirm, RTFDocPart codePart, int userId, int idgrp, SDoc sDocType, string edrpou)
        {
            RTFDocDS.RDTEMPLATEDataTable res = new RTFDocDS.RDTEMPLATEDataTable();
            // The anchor takes the direct children of @IDGRP that are visible to the organisation
            // (IDORG NULL or equal). The recursive step adds deeper groups only when their EDRPOU,
            // with NULL read as 0, differs from @EDRPOU. Together with IDGRP = @IDGRP, this
            // matches templates in the chosen group or below it. Example: choosing group 10 with
            // child 11 and grandchild 12 matches IDGRP 10, 11 and 12.
            string grouping = idgrp > 0 ? //если не выбрана запись дерева шаблонов (все шаблоны - idgrp == 0), то строим список шаблонов (idgrp > 0) или выбран узел "Мои шаблоны" (idgrp = 102)
                $@" AND (IDGRP IN (WITH RECURSIVE WT AS
                                (   SELECT GRP.CODE, 1 LVL
                                    FROM RDTMPLGRP GRP
                                    WHERE GRP.PARENT = @IDGRP AND (GRP.IDORG IS NULL OR GRP.IDORG = @ORG)

                                    UNION ALL

                                    SELECT GRP.CODE, P.LVL + 1
                                    FROM RDTMPLGRP GRP
                                    INNER JOIN WT AS P ON P.CODE = GRP.PARENT
                                    WHERE GRP.PARENT IS NOT NULL AND COALESCE(GRP.EDRPOU, 0) <> @EDRPOU AND (GRP.IDORG IS NULL OR GRP.IDORG = @ORG)
                                )
                                SELECT CODE
                                FROM WT) OR IDGRP = @IDGRP) " : string.Empty;

            bool myTemplates = idgrp == (int)RtfDocGroups.MyTemplates; //признак выбора узла "Мои шаблоны" 102
 
            // The document type condition is added only for a defined SDoc; the matching
            // s_doc_type parameter is bound near the end under the same test.
            string filterSdocType = (SDoc)sDocType != SDoc.Undefined ? $" AND SDOCTYPE = @s_doc_type " : string.Empty;

            using (FbConnection connect = DBConnect.NewConnect())
            {
                bool oldusers = true;
                bool isAdmin = false;
                using(FbCommand cmd11 = connect.CreateCommand())
                {
                    // Reads the firm-wide switch between the two access schemes used further down.
                    // ExecuteScalar yields null when FIRM has no row and DBNull when the column is
                    // NULL. In both cases, and for 0, the local flag stays true. With several FIRM
                    // rows, the first one read decides.
                    cmd11.CommandText = "select oldusers from firm";

                    object oldusersObj = cmd11.ExecuteScalar();
                    if(oldusersObj != null && oldusersObj != DBNull.Value && Convert.ToInt32(oldusersObj) > 0)
                    {
                        // A positive OLDUSERS value sets the flag to false, which selects the
                        // role-per-organisation check through rel_user_role_org and rdaccess
                        // instead of the ACCESSTOFORMS check.
                        oldusers = false;
                    }

                    if(userId == 0)
                    {
                        isAdmin = true; //считаем, что мы в локали и администратор
                    }
                    else
                    {
                        // The same command is reused. It had no parameters for the FIRM query, so
                        // r_cd is the only one bound here.
                        cmd11.CommandText = "SELECT CD FROM IUSER WHERE RCD = @r_cd";
                        cmd11.Parameters.AddWithValue("r_cd", userId);

                        oldusersObj = cmd11.ExecuteScalar();
                        // An IUSER row with CD -1 marks an administrator. If no row matches,
                        // ExecuteScalar returns null, Convert.ToInt32(null) yields 0, and the user
                        // is treated as a non-administrator. A NULL CD also leaves isAdmin false.
                        if(oldusersObj != DBNull.Value)
                        {
                            isAdmin = Convert.ToInt32(oldusersObj) == -1;
                        }
                    }
                }

                using (FbCommand cmd = connect.CreateCommand())
                {
                    StringBuilder sb = new StringBuilder();

                    string cmdTxt = string.Empty;

                    if (!myTemplates) //если не "Мои шаблоны" то запрашиваем все для организации (с учетом исключения недоступных пользователю шаблонов), иначе только мои
                    {
                        // Besides active templates (ARCH_VER 0 or NULL) in a real group, rows with
                        // IDGRP 0 are allowed when they have an owner. The CASE moves templates
                        // owned by @EDRPOU under the My Templates code, so they show in that node
                        // rather than in their stored group. GB_ACCESS 0, NULL or 1 is open, while
                        // 2 is kept only for its owner. A common ORGCODE -1 row is hidden when the
                        // organisation has its own row with that CHARCODE, unless the common row
                        // is owned. Example: CHARCODE X stored under -1 and 5; organisation 5 sees
                        // only its own row, organisation 6 sees the common one.
                        cmdTxt = string.Format(@"select RDUSERTMPL.CODE, CHARCODE, RDUSERTMPL.NAME, 1 as ISUSER, PARTCODE,                               
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              CASE
                                WHEN OWNEREDRPOU = @EDRPOU THEN {0}
                                ELSE IDGRP
                              END as IDGRP,
                              GUID,
                              OWNEREDRPOU
                             from RDUSERTMPL
                             where COALESCE(ARCH_VER, 0) = 0 AND (IDGRP > 0 OR (IDGRP = 0 AND OWNEREDRPOU IS NOT NULL)) 
                            AND  (COALESCE(GB_ACCESS, 0) = 0 OR GB_ACCESS = 1 OR (GB_ACCESS = 2 AND OWNEREDRPOU = @EDRPOU) ) AND 
                            ( ORGCODE in (-1, @ORG) and (ORGCODE = @ORG OR (ORGCODE = -1 AND OWNEREDRPOU IS NOT NULL) 
                            OR (ORGCODE=-1 AND not exists(select 1 from RDUSERTMPL b where ORGCODE = @ORG and RDUSERTMPL.CHARCODE=b.CHARCODE)))   ) {1} {2}", 
                                                (int)RtfDocGroups.MyTemplates, grouping, filterSdocType);
                    }
                    else
                    {
                        // The My Templates branch ignores groups, organisation and the IDGRP CASE.
                        // It returns active templates owned by @EDRPOU with GB_ACCESS 1 or 2 and
                        // leaves IDGRP as stored. The grouping fragment built above is not
                        // appended in this branch.
                        cmdTxt = string.Format(@"select RDUSERTMPL.CODE, CHARCODE, RDUSERTMPL.NAME, 1 as ISUSER, PARTCODE,                               
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              IDGRP,
                              GUID,
                              OWNEREDRPOU
                             from RDUSERTMPL
                             where COALESCE(ARCH_VER, 0) = 0 
                             AND ( GB_ACCESS = 1 OR GB_ACCESS = 2) AND OWNEREDRPOU = @EDRPOU{0}", filterSdocType);
                    }


                    sb.Append(cmdTxt);
                    
                    // Administrators skip both access checks; for everyone else, the firm flag
                    // read earlier picks one of the two.
                    if (!isAdmin)
                    {
                        if(oldusers)
                        {
                            // Old scheme: a template is hidden when ACCESSTOFORMS has, for this
                            // organisation, a row whose IDGROUP equals the template's SDOCTYPE
                            // plus the user range start, with a role the user holds in
                            // RELATIONS_ROLEUSER. One such role is enough to hide it.
                            sb.Append(
                                $@" AND
                                not exists (
                                  select null 
                                  from ACCESSTOFORMS
                                  where ACCESSTOFORMS.IDORG = @ORG
                                        and ACCESSTOFORMS.IDGROUP = ( RDUSERTMPL.SDOCTYPE + {RTF_DOC_RANGE_BEGIN_USR_STR})
                                        and exists (
                                              SELECT null
                                              FROM RELATIONS_ROLEUSER
                                              where RELATIONS_ROLEUSER.IDUSER = @USERID
                                              and RELATIONS_ROLEUSER.IDROLE = ACCESSTOFORMS.IDROLE
                                            )
                                )");
                        }
                        else
                        {
                            // New scheme: a template is shown when at least one of the user's
                            // roles in this organisation has no rdaccess row for its CHARCODE with
                            // issystmpl 0. Example: a user with roles R1 and R2, where only R1 is
                            // restricted on CHARCODE X, still sees X through R2. A user with no
                            // role in the organisation sees nothing.
                            sb.Append(@" and exists( select null from rel_user_role_org rel_uro where
                            iduser = @id_user and rel_uro.idorg = @ORG and not exists( select null from rdaccess racc where racc.idrole = rel_uro.idrole
                            and RDUSERTMPL.CHARCODE = racc.charcode and racc.issystmpl = 0 ) )");
                        }
                    }

                    // Bound for every call, typed as Int64. Only the old-scheme fragment refers to
                    // @USERID; the new scheme uses @id_user, which is bound below for
                    // non-administrators.
                    cmd.Parameters.Add("USERID", DbType.Int64).Value = userId;

                    if (codePart != RTFDocPart.NotDefined)
                    {
                        sb.Append(" and PARTCODE = @PART");
                        cmd.Parameters.AddWithValue("PART", (int)codePart);
                    }

                    cmd.CommandText = sb.ToString();
                    // @ORG appears in the non-My Templates text and in both access fragments, but
                    // not in the My Templates text itself. It is therefore bound whenever either
                    // of those parts is in the query.
                    if (!myTemplates || !isAdmin)
                    {
                        cmd.Parameters.AddWithValue("org", currentFirm);
                    }

                    if (!myTemplates && idgrp > 0) //если не "Мои шаблоны" и выбран конкретный узел дерева(грппы шаблонов)
                    {
                        cmd.Parameters.AddWithValue("IDGRP", idgrp);
                    }

                    if (!isAdmin)
                    {
                        cmd.Parameters.AddWithValue("id_user", userId);
                    }

                    if (sDocType != SDoc.Undefined)
                    {
                        // Bound under the same SDoc test that added the SDOCTYPE condition to the
                        // text.
                        cmd.Parameters.Add("s_doc_type", (int)sDocType);
                    }

                    // @EDRPOU is referenced by the IDGRP CASE, the GB_ACCESS 2 test, the grouping
                    // recursion and, for My Templates, the owner filter.
                    if (!string.IsNullOrEmpty(edrpou))
                    {
                        cmd.Parameters.Add("EDRPOU", edrpou);
                    }

                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        res.Load(rdr);
                    }
                }
            }
            return res;
        }


        /// <summary>
        /// Renames a group in RDUSERGRP or RDSYSGRP, matched by code and part. For user groups, the
        /// organisation is part of the match, so a code belonging to another organisation updates
        /// nothing. System groups carry no organisation.
        /// </summary>
        public void UpdateGroupName(string groupName, int codeGroup, int codePart, int currentFirm, bool isUser)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    // Both format arguments come from fixed literals chosen by isUser; all values
                    // go through parameters.
                    cmd.CommandText = string.Format(@" update {0} set name = @groupName
                                     where CODE = @codeGroup 
                                     and PARTCODE = @codePart 
                                     {1} ",
                        isUser ? "RDUSERGRP" : "RDSYSGRP",
                        isUser ? "and ORGCODE = @currentFirm" : string.Empty);
                    cmd.Parameters.AddWithValue("groupName", groupName);
                    cmd.Parameters.AddWithValue("codeGroup", codeGroup);
                    cmd.Parameters.AddWithValue("codePart", codePart);
                    if(isUser)
                    {
                        cmd.Parameters.AddWithValue("currentFirm", currentFirm);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the DOCRESLINKS rows whose SRCCODE is the given card.
        /// </summary>
        public RTFTmplDS.RDCARDLINKSDataTable GetRTFCardLinks(long cardCode)
        {
            RTFTmplDS.RDCARDLINKSDataTable res = new RTFTmplDS.RDCARDLINKSDataTable();
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" select
                        CODE,
                        SRCCODE,
                        RNAME,
                        RTYPE,
                        USERID,
                        CRTDATE,
                        RDESC,
                        RDATA,
                        DSTCODE                        
                      from DOCRESLINKS where SRCCODE = @SRCCODE ";
                    cmd.Parameters.AddWithValue("SRCCODE", cardCode);
                    FbDataReader rdr = cmd.ExecuteReader();
                    res.Load(rdr);
                    // DataTable.Load normally closes the reader once its last result set is
                    // consumed, so Close runs only if the reader is still open.
                    if(!rdr.IsClosed)
                    {
                        rdr.Close();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Every source card's links are replaced: all existing links for each distinct SRCCODE are
        /// deleted once, then every row is inserted. Rows with a null SRCCODE are still inserted.
        /// An error rolls everything back and is rethrown.
        /// </summary>
        public void UpdateRTFLinks(RTFTmplDS.RDCARDLINKSDataTable table)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                FbTransaction trans = null;
                try
                {
                    // This save opens the connection itself when needed, because BeginTransaction
                    // needs an open connection.
                    if(connect.State != ConnectionState.Open)
                    {
                        connect.Open();
                    }
                    trans = connect.BeginTransaction();
                    using(FbCommand cmd = connect.CreateCommand())
                    {
                        using(FbCommand cmdDel = connect.CreateCommand())
                        {
                            cmd.Transaction = trans;
                            cmdDel.Transaction = trans;
                            cmdDel.CommandText = @" DELETE FROM DOCRESLINKS WHERE SRCCODE = @SRCCODE";
                            // The delete command's single parameter is declared once; its value is
                            // replaced for each distinct source code.
                            cmdDel.Parameters.Add("@SRCCODE", FbDbType.BigInt);

                            cmd.CommandText = @" INSERT INTO DOCRESLINKS( SRCCODE,
                                        RNAME, RTYPE, USERID, CRTDATE, RDESC,
                                        RDATA, DSTCODE ) VALUES ( @SRCCODE,
                                        @RNAME, @RTYPE, @USERID, @CRTDATE, @RDESC,
                                        @RDATA, @DSTCODE ) ";

                            cmd.Parameters.Add("@SRCCODE", FbDbType.BigInt);
                            cmd.Parameters.Add("@RNAME", FbDbType.VarChar);
                            cmd.Parameters.Add("@RTYPE", FbDbType.SmallInt);
                            cmd.Parameters.Add("@USERID", FbDbType.Integer);
                            cmd.Parameters.Add("@CRTDATE", FbDbType.Date);
                            cmd.Parameters.Add("@RDESC", FbDbType.Binary);
                            cmd.Parameters.Add("@RDATA", FbDbType.Binary);
                            cmd.Parameters.Add("@DSTCODE", FbDbType.BigInt);
                            List<long> deleted = new List<long>();
                            foreach(var row in table)
                            {
                                if(!row.IsSRCCODENull())
                                {
                                    long srcCode = row.SRCCODE;
                                    // Example: rows with SRCCODE 10, 10 and 11 issue DELETE for 10
                                    // and for 11 only, then the second loop inserts all three
                                    // rows.
                                    if(!deleted.Contains(srcCode))
                                    {
                                        cmdDel.Parameters["@SRCCODE"].Value = srcCode;
                                        cmdDel.ExecuteNonQuery();
                                        deleted.Add(srcCode);
                                    }
                                }
                            }

                            // Inserts start only after every delete has run, so rows for the same
                            // card never remove each other. Each column whose name matches a
                            // parameter is copied. CODE has no parameter because the INSERT leaves
                            // it out. A parameter whose column is absent from the table keeps the
                            // value set for an earlier row.
                            foreach(RTFTmplDS.RDCARDLINKSRow row in table)
                            {
                                foreach(DataColumn col in table.Columns)
                                {
                                    if(cmd.Parameters.Contains("@" + col.ColumnName))
                                    {
                                        cmd.Parameters["@" + col.ColumnName].Value = row[col];
                                    }
                                }
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    trans.Commit();
                }
                catch
                {
                    if(trans != null)
                    {
                        trans.Rollback();
                    }
                    throw;
                }
                finally
                {
                    if(trans != null)
                    {
                        trans.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Rows with a negative CODE are new and are inserted. All others update by CODE. ISUSER
        /// picks RDUSERTMPL or RDSYSTMPL. One failure rolls back the whole table and is rethrown.
        /// </summary>
        public void UpdateRTFTemplate(RTFTmplDS.RDTEMPLATEDataTable table)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                FbTransaction trans = null;
                try
                {
                    // Unlike the card-link save above, this method does not open the connection
                    // itself; BeginTransaction runs on the connection exactly as
                    // DBConnect.NewConnect returns it.
                    trans = connect.BeginTransaction();
                    using(FbCommand cmdUpdUser = connect.CreateCommand())
                    {
                        using(FbCommand cmdUpdSys = connect.CreateCommand())
                        {
                            using(FbCommand cmdInsUser = connect.CreateCommand())
                            {
                                using(FbCommand cmdInsSys = connect.CreateCommand())
                                {
                                    
                                    cmdUpdUser.Transaction = trans;
                                    cmdUpdSys.Transaction = trans;
                                    cmdInsUser.Transaction = trans;
                                    cmdInsSys.Transaction = trans;
                                    // The user-template update also writes ORGCODE and matches on
                                    // CODE alone, so ISUSER decides which table a given CODE
                                    // updates.
                                    cmdUpdUser.CommandText = @" UPDATE RDUSERTMPL SET  
                                            PARTCODE = @PARTCODE,
                                            GRPCODE = @GRPCODE,
                                            CHARCODE = @CHARCODE,
                                            NAME = @NAME,
                                            RTFDOC=@RTFDOC,
                                            ORGCODE=@ORGCODE,
                                            CRTUSER=@CRTUSER,
                                            CRTDATE=@CRTDATE,
                                            MODUSER=@MODUSER,
                                            MODDATE=@MODDATE,
                                            COMMENT=@COMMENT,
                                            STATE=@STATE,
                                            SDOCTYPE=@SDOCTYPE,
                                            PCTTYPE=@PCTTYPE,
                                            OPTYPE=@OPTYPE,
                                            IDGRP=@IDGRP
                                            where CODE=@CODE ";

                                    cmdUpdUser.Parameters.Add("@PARTCODE", FbDbType.Integer);
                                    cmdUpdUser.Parameters.Add("@GRPCODE", FbDbType.Integer);
                                    cmdUpdUser.Parameters.Add("@CHARCODE", FbDbType.VarChar);
                                    cmdUpdUser.Parameters.Add("@NAME", FbDbType.VarChar);
                                    cmdUpdUser.Parameters.Add("@RTFDOC", FbDbType.Binary);
                                    cmdUpdUser.Parameters.Add("@ORGCODE", FbDbType.Integer);
                                    cmdUpdUser.Parameters.Add("@CRTUSER", FbDbType.Integer);
                                    cmdUpdUser.Parameters.Add("@CRTDATE", FbDbType.TimeStamp);
                                    cmdUpdUser.Parameters.Add("@MODUSER", FbDbType.Integer);
                                    cmdUpdUser.Parameters.Add("@MODDATE", FbDbType.TimeStamp);
                                    cmdUpdUser.Parameters.Add("@COMMENT", FbDbType.VarChar);
                                    cmdUpdUser.Parameters.Add("@STATE", FbDbType.SmallInt);
                                    cmdUpdUser.Parameters.Add("@SDOCTYPE", FbDbType.SmallInt);
                                    cmdUpdUser.Parameters.Add("@PCTTYPE", FbDbType.SmallInt);
                                    cmdUpdUser.Parameters.Add("@OPTYPE", FbDbType.SmallInt);
                                    cmdUpdUser.Parameters.Add("@IDGRP", FbDbType.Integer);
                                    cmdUpdUser.Parameters.Add("@CODE", FbDbType.BigInt);

                                    // The insert lists no CODE column; the negative CODE of the
                                    // DataRow only marks the row as new and is not written.
                                    cmdInsUser.CommandText = @" INSERT INTO RDUSERTMPL(ORGCODE,
                                            PARTCODE, GRPCODE, CHARCODE, NAME, 
                                            CRTUSER, CRTDATE, MODUSER, MODDATE,
                                            COMMENT, STATE, SDOCTYPE, PCTTYPE, 
                                            OPTYPE, IDGRP, RTFDOC) 
                                            VALUES ( @ORGCODE, @PARTCODE, @GRPCODE, 
                                            @CHARCODE, @NAME, @CRTUSER, @CRTDATE, 
                                            @MODUSER, @MODDATE, @COMMENT, @STATE, 
                                            @SDOCTYPE, @PCTTYPE, @OPTYPE, @IDGRP, @RTFDOC) ";

                                    cmdInsUser.Parameters.Add("@PARTCODE", FbDbType.Integer);
                                    cmdInsUser.Parameters.Add("@ORGCODE", FbDbType.Integer);
                                    cmdInsUser.Parameters.Add("@GRPCODE", FbDbType.Integer);
                                    cmdInsUser.Parameters.Add("@CHARCODE", FbDbType.VarChar);
                                    cmdInsUser.Parameters.Add("@NAME", FbDbType.VarChar);
                                    cmdInsUser.Parameters.Add("@CRTUSER", FbDbType.Integer);
                                    cmdInsUser.Parameters.Add("@CRTDATE", FbDbType.TimeStamp);
                                    cmdInsUser.Parameters.Add("@MODUSER", FbDbType.Integer);
                                    cmdInsUser.Parameters.Add("@MODDATE", FbDbType.TimeStamp);
                                    cmdInsUser.Parameters.Add("@COMMENT", FbDbType.VarChar);
                                    cmdInsUser.Parameters.Add("@STATE", FbDbType.SmallInt);
                                    cmdInsUser.Parameters.Add("@SDOCTYPE", FbDbType.SmallInt);
                                    cmdInsUser.Parameters.Add("@PCTTYPE", FbDbType.SmallInt);
                                    cmdInsUser.Parameters.Add("@OPTYPE", FbDbType.SmallInt);
                                    cmdInsUser.Parameters.Add("@IDGRP", FbDbType.Integer);
                                    cmdInsUser.Parameters.Add("@RTFDOC", FbDbType.Binary);

                                    // System templates carry no ORGCODE, so the system update and
                                    // insert have no ORGCODE parameter, and a row's ORGCODE value
                                    // is ignored for them.
                                    cmdUpdSys.CommandText = @" UPDATE RDSYSTMPL SET  
                                            PARTCODE = @PARTCODE,
                                            GRPCODE = @GRPCODE,
                                            CHARCODE = @CHARCODE,
                                            NAME = @NAME,
                                            RTFDOC=@RTFDOC,
                                            CRTUSER=@CRTUSER,
                                            CRTDATE=@CRTDATE,
                                            MODUSER=@MODUSER,
                                            MODDATE=@MODDATE,
                                            COMMENT=@COMMENT,
                                            STATE=@STATE,
                                            SDOCTYPE=@SDOCTYPE,
                                            PCTTYPE=@PCTTYPE,
                                            OPTYPE=@OPTYPE,
                                            IDGRP=@IDGRP                                        
                                            where CODE=@CODE ";

                                    cmdUpdSys.Parameters.Add("@PARTCODE", FbDbType.Integer);
                                    cmdUpdSys.Parameters.Add("@GRPCODE", FbDbType.Integer);
                                    cmdUpdSys.Parameters.Add("@CHARCODE", FbDbType.VarChar);
                                    cmdUpdSys.Parameters.Add("@NAME", FbDbType.VarChar);
                                    cmdUpdSys.Parameters.Add("@RTFDOC", FbDbType.Binary);
                                    cmdUpdSys.Parameters.Add("@CRTUSER", FbDbType.Integer);
                                    cmdUpdSys.Parameters.Add("@CRTDATE", FbDbType.TimeStamp);
                                    cmdUpdSys.Parameters.Add("@MODUSER", FbDbType.Integer);
                                    cmdUpdSys.Parameters.Add("@MODDATE", FbDbType.TimeStamp);
                                    cmdUpdSys.Parameters.Add("@COMMENT", FbDbType.VarChar);
                                    cmdUpdSys.Parameters.Add("@STATE", FbDbType.SmallInt);
                                    cmdUpdSys.Parameters.Add("@SDOCTYPE", FbDbType.SmallInt);
                                    cmdUpdSys.Parameters.Add("@PCTTYPE", FbDbType.SmallInt);
                                    cmdUpdSys.Parameters.Add("@OPTYPE", FbDbType.SmallInt);
                                    cmdUpdSys.Parameters.Add("@IDGRP", FbDbType.Integer);
                                    cmdUpdSys.Parameters.Add("@CODE", FbDbType.BigInt);

                                    cmdInsSys.CommandText = @" INSERT INTO RDSYSTMPL(
                                            PARTCODE, GRPCODE, CHARCODE, NAME,                                        
                                            CRTUSER, CRTDATE, MODUSER, MODDATE,
                                            COMMENT, STATE, SDOCTYPE, PCTTYPE, 
                                            OPTYPE, IDGRP, RTFDOC) 
                                            VALUES ( @PARTCODE, @GRPCODE, @CHARCODE, @NAME,
                                            @CRTUSER, @CRTDATE, @MODUSER, @MODDATE, @COMMENT,
                                            @STATE, @SDOCTYPE, @PCTTYPE, @OPTYPE, @IDGRP, @RTFDOC) ";

                                    cmdInsSys.Parameters.Add("@PARTCODE", FbDbType.Integer);
                                    cmdInsSys.Parameters.Add("@GRPCODE", FbDbType.Integer);
                                    cmdInsSys.Parameters.Add("@CHARCODE", FbDbType.VarChar);
                                    cmdInsSys.Parameters.Add("@NAME", FbDbType.VarChar);
                                    cmdInsSys.Parameters.Add("@CRTUSER", FbDbType.Integer);
                                    cmdInsSys.Parameters.Add("@CRTDATE", FbDbType.TimeStamp);
                                    cmdInsSys.Parameters.Add("@MODUSER", FbDbType.Integer);
                                    cmdInsSys.Parameters.Add("@MODDATE", FbDbType.TimeStamp);
                                    cmdInsSys.Parameters.Add("@COMMENT", FbDbType.VarChar);
                                    cmdInsSys.Parameters.Add("@STATE", FbDbType.SmallInt);
                                    cmdInsSys.Parameters.Add("@SDOCTYPE", FbDbType.SmallInt);
                                    cmdInsSys.Parameters.Add("@PCTTYPE", FbDbType.SmallInt);
                                    cmdInsSys.Parameters.Add("@OPTYPE", FbDbType.SmallInt);
                                    cmdInsSys.Parameters.Add("@IDGRP", FbDbType.Integer);
                                    cmdInsSys.Parameters.Add("@RTFDOC", FbDbType.Binary);

                                    // Each row goes to exactly one of the four commands, picked by
                                    // the sign of CODE and by ISUSER. Example: CODE -1 with ISUSER
                                    // true runs the RDUSERTMPL insert; CODE 42 with ISUSER false
                                    // runs the RDSYSTMPL update WHERE CODE = 42. Parameters are
                                    // reused across rows, so a parameter with no matching column
                                    // keeps the value from an earlier row sent through the same
                                    // command.
                                    foreach(RTFTmplDS.RDTEMPLATERow row in table)
                                    {
                                        if(row.CODE < 0)
                                        {
                                            FbCommand cmdIns = row.ISUSER ? cmdInsUser : cmdInsSys;
                                            foreach(DataColumn col in table.Columns)
                                            {
                                                if(cmdIns.Parameters.Contains("@" + col.ColumnName))
                                                {
                                                    cmdIns.Parameters["@" + col.ColumnName].Value = row[col];
                                                }
                                            }
                                            cmdIns.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            FbCommand cmdUpd = row.ISUSER ? cmdUpdUser : cmdUpdSys;
                                            foreach(DataColumn col in table.Columns)
                                            {
                                                if(cmdUpd.Parameters.Contains("@" + col.ColumnName))
                                                {
                                                    cmdUpd.Parameters["@" + col.ColumnName].Value = row[col];
                                                }
                                            }
                                            cmdUpd.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    trans.Commit();
                }
                catch
                {
                    if(trans != null)
                    {
                        trans.Rollback();
                    }
                    throw;
                }
                finally
                {
                    if(trans != null)
                    {
                        trans.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Replaces template-to-template links. For each distinct SRCTMPLCODE, the existing links
        /// are deleted from RDUSERTMPLLINKS or RDSYSTMPLLINKS, as chosen by the row's ISUSER. Every
        /// row is then inserted into the table its ISUSER selects. All of it runs in one
        /// transaction that is rolled back when a step throws.
        /// </summary>
        public void UpdateRTFLinks(RTFTmplDS.RDTMPLLINKSDataTable table)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                FbTransaction trans = null;
                try
                {
                    trans = connect.BeginTransaction();
                    using(FbCommand cmdDelUser = connect.CreateCommand())
                    {
                        using(FbCommand cmdDelSys = connect.CreateCommand())
                        {
                            using(FbCommand cmdInsUser = connect.CreateCommand())
                            {
                                using(FbCommand cmdInsSys = connect.CreateCommand())
                                {
                                    cmdDelUser.Transaction = trans;
                                    cmdDelSys.Transaction = trans;
                                    cmdInsUser.Transaction = trans;
                                    cmdInsSys.Transaction = trans;
                                    cmdDelUser.CommandText = @" DELETE FROM RDUSERTMPLLINKS WHERE SRCTMPLCODE = @SRCTMPLCODE ";
                                    cmdDelUser.Parameters.Add("@SRCTMPLCODE", FbDbType.BigInt);

                                    cmdInsUser.CommandText = @" INSERT INTO RDUSERTMPLLINKS(
                                        SRCTMPLCODE,
                                        USERID,
                                        CRTDATE,
                                        DSTTMPLCODE) 
                                            VALUES ( 
                                        @SRCTMPLCODE,
                                        @USERID,
                                        @CRTDATE,
                                        @DSTTMPLCODE) ";

                                    cmdInsUser.Parameters.Add("@SRCTMPLCODE", FbDbType.BigInt);
                                    cmdInsUser.Parameters.Add("@USERID", FbDbType.Integer);
                                    cmdInsUser.Parameters.Add("@CRTDATE", FbDbType.Date);
                                    cmdInsUser.Parameters.Add("@DSTTMPLCODE", FbDbType.BigInt);
                                    
                                    cmdDelSys.CommandText = @" DELETE FROM RDSYSTMPLLINKS WHERE SRCTMPLCODE = @SRCTMPLCODE ";
                                    cmdDelSys.Parameters.Add("@SRCTMPLCODE", FbDbType.BigInt);

                                    cmdInsSys.CommandText = @" INSERT INTO RDSYSTMPLLINKS(
                                        SRCTMPLCODE,
                                        USERID,
                                        CRTDATE,
                                        DSTTMPLCODE) 
                                            VALUES ( 
                                        @SRCTMPLCODE,
                                        @USERID,
                                        @CRTDATE,
                                        @DSTTMPLCODE) ";

                                    cmdInsSys.Parameters.Add("@SRCTMPLCODE", FbDbType.BigInt);
                                    cmdInsSys.Parameters.Add("@USERID", FbDbType.Integer);
                                    cmdInsSys.Parameters.Add("@CRTDATE", FbDbType.Date);
                                    cmdInsSys.Parameters.Add("@DSTTMPLCODE", FbDbType.BigInt);

                                    // Holds source template codes already cleared, keyed by the
                                    // code alone; the first row seen for a code decides which
                                    // links table is cleared for it.
                                    List<long> alreadDel = new List<long>();
                                    foreach(RTFTmplDS.RDTMPLLINKSRow row in table)
                                    {
                                        if(!row.IsSRCTMPLCODENull())
                                        {
                                            long parentCode = row.SRCTMPLCODE;
                                            if(!alreadDel.Contains(parentCode))
                                            {
                                                FbCommand cmd = row.ISUSER ? cmdDelUser : cmdDelSys;
                                                cmd.Parameters["@SRCTMPLCODE"].Value = parentCode;
                                                cmd.ExecuteNonQuery();
                                                alreadDel.Add(parentCode);
                                            }
                                        }
                                    }

                                    // Runs after the delete loop, so new links are never removed
                                    // by it. Rows with a NULL SRCTMPLCODE are skipped when
                                    // deleting but still inserted here.
                                    foreach(RTFTmplDS.RDTMPLLINKSRow row in table)
                                    {
                                        FbCommand cmdIns = row.ISUSER ? cmdInsUser : cmdInsSys;
                                        foreach(DataColumn col in table.Columns)
                                        {
                                            if(cmdIns.Parameters.Contains("@" + col.ColumnName))
                                            {
                                                cmdIns.Parameters["@" + col.ColumnName].Value = row[col];
                                            }
                                        }
                                        cmdIns.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                    trans.Commit();
                }
                catch
                {
                    if(trans != null)
                    {
                        trans.Rollback();
                    }
                }
                finally
                {
                    if(trans != null)
                    {
                        trans.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Removes every link whose source is the given template, from the user or the system links
        /// table, inside a transaction.
        /// </summary>
        public void DeleteFromRTFLinks(long parentTmplCode, bool parentIsUser)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                FbTransaction trans = null;
                try
                {
                    trans = connect.BeginTransaction();
                    using(FbCommand cmdUser = connect.CreateCommand())
                    {
                        using(FbCommand cmdSys = connect.CreateCommand())
                        {
                            cmdUser.Transaction = trans;
                            cmdSys.Transaction = trans;
                            cmdUser.CommandText = @" DELETE FROM RDUSERTMPLLINKS WHERE SRCTMPLCODE = @SRCTMPLCODE ";
                            cmdUser.Parameters.Add("@SRCTMPLCODE", FbDbType.BigInt);

                            cmdSys.CommandText = @" DELETE FROM RDSYSTMPLLINKS WHERE SRCTMPLCODE = @SRCTMPLCODE ";
                            cmdSys.Parameters.Add("@SRCTMPLCODE", FbDbType.BigInt);

                            // Both commands are prepared, but only the one matching parentIsUser
                            // runs.
                            FbCommand cmd = parentIsUser ? cmdUser : cmdSys;
                            
                            cmd.Parameters["@SRCTMPLCODE"].Value = parentTmplCode;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                }
                catch
                {
                    if(trans != null)
                    {
                        trans.Rollback();
                    }
                }
                finally
                {
                    if(trans != null)
                    {
                        trans.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a group, the templates below it and its direct child group rows in one
        /// transaction. Templates are removed before their groups. Returns true after a successful
        /// commit, and false when a step threw and the work was rolled back.
        /// </summary>
        public bool DeleteGroupAndAllChildGroupsTemplate(int codeGroup, int codePart, int currentFirm, bool isUser)
        {
            bool res = false;
            using(FbConnection connect = DBConnect.NewConnect())
            {
                FbTransaction trans = null;
                FbCommand cmd = null;
                try
                {
                    trans = connect.BeginTransaction();

                    cmd = new FbCommand();
                    cmd.Connection = connect;
                    cmd.Transaction = trans;
                    
                    // Removes the organisation's user templates whose GRPCODE is the group or any
                    // descendant in VW_RDGRP. coalesce(orgcode, @org) = @org keeps groups of this
                    // organisation and groups with a NULL ORGCODE. Example: deleting group 3, with
                    // child 4 and grandchild 5, deletes RDUSERTMPL rows of @org with GRPCODE 3, 4
                    // or 5.
                    cmd.CommandText = @" 
                        DELETE FROM RDUSERTMPL 
                        where ORGCODE = @org and
                        GRPCODE in
                        (
                            with recursive r as
                            (
                            select V1.CODE, V1.PARTCODE, V1.NAME, V1.PARENTCODE, V1.ORGCODE, V1.ISUSER
                            from VW_RDGRP V1
                            where V1.code = @group and coalesce(V1.orgcode, @org) = @org
                            union all
                            select V2.CODE, V2.PARTCODE, V2.NAME, V2.PARENTCODE, V2.ORGCODE, V2.ISUSER
                            from VW_RDGRP V2
                            join r on r.code = V2.parentcode
                            where coalesce(V2.orgcode, @org) = @org
                            )
                            select code from r
                        )";
                    
                    cmd.Parameters.AddWithValue("group", codeGroup);
                    cmd.Parameters.AddWithValue("org", currentFirm);

                    cmd.ExecuteNonQuery();

                    // Matches the group row by CODE alone, and child rows by PARENTCODE together
                    // with PARTCODE and ORGCODE.
                    cmd.CommandText = @" DELETE FROM RDUSERGRP 
                                     where CODE = @group or 
                                    (PARENTCODE = @group and PARTCODE = @part and ORGCODE = @org) ";
                    // Parameters are cleared before each new statement because each text uses its
                    // own set of names.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("group", codeGroup);
                    cmd.Parameters.AddWithValue("part", codePart);
                    cmd.Parameters.AddWithValue("org", currentFirm);
                    cmd.ExecuteNonQuery();
                    // When the group is a system group, its system templates and system group rows
                    // are removed as well; for user groups these two statements are skipped.
                    if(!isUser)
                    {
                        // Walks RDSYSGRP from the group through all descendants, with no
                        // organisation or part filter, and deletes the system templates of every
                        // group reached.
                        cmd.CommandText = @" DELETE FROM RDSYSTMPL
                                        where
                                        GRPCODE in
                                        (
                                            with recursive r as
                                            (
                                                select V1.CODE, V1.PARTCODE, V1.NAME, V1.PARENTCODE
                                                from RDSYSGRP V1
                                                where V1.code = @group
                                                union all
                                                select V2.CODE, V2.PARTCODE, V2.NAME, V2.PARENTCODE
                                                from RDSYSGRP V2
                                                join r on r.code = V2.parentcode
                                            )
                                            select code from r
                                        )";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("group", codeGroup);
                        cmd.Parameters.AddWithValue("part", codePart);
                        cmd.ExecuteNonQuery();
                        
                        // Removes the system group row and its direct children of the same part.
                        cmd.CommandText = @" DELETE FROM RDSYSGRP 
                                        where CODE = @group or 
                                        (PARENTCODE = @group and PARTCODE = @part) ";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("group", codeGroup);
                        cmd.Parameters.AddWithValue("part", codePart);
                        cmd.ExecuteNonQuery();
                    }
                    // res turns true only after Commit. An exception, including one thrown by
                    // Commit, lands in the catch and leaves res false.
                    trans.Commit();
                    res = true;
                }
                catch(Exception)
                {
                    if(trans != null)
                    {
                        trans.Rollback();
                    }
                }
                finally
                {
                    if(cmd != null)
                    {
                        cmd.Dispose();
                    }
                    if(trans != null)
                    {
                        trans.Dispose();
                    }
                }
            }
            return res;
        }

        
        /// <summary>
        /// Creates a group and returns its new code, or -1 when anything fails. The code is drawn
        /// from a generator before the insert, so a failed insert still consumes a generator value;
        /// Firebird generator increments are not undone by errors.
        /// </summary>
        public int InsertGroup(string nameGroup, int codePart, int? codeGroup, int currentFirm, bool isUser)
        {
            int code;
            try
            {
                using(FbConnection connect = DBConnect.NewConnect())
                {
                    using(FbCommand cmd = connect.CreateCommand())
                    {
                        // The generator name follows the table: GEN_RDUSERGRP_ID for user groups,
                        // GEN_RDSYSGRP_ID for system groups.
                        string NameGen = string.Format("GEN_{0}_ID", isUser ? "RDUSERGRP" : "RDSYSGRP");
                        code = Convert.ToInt32(DBConnect.Gen_Id(connect, NameGen));
                        if(isUser)
                        {
                            cmd.CommandText = @"INSERT INTO RDUSERGRP (CODE, PARTCODE, NAME, PARENTCODE, ORGCODE) 
                                        VALUES(@code, @part, @name, @parentcode, @org)";
                        }
                        else
                        {
                            cmd.CommandText = @"INSERT INTO RDSYSGRP (CODE, PARTCODE, NAME, PARENTCODE) 
                                        VALUES(@code, @part, @name, @parentcode)";
                        }
                        cmd.Parameters.AddWithValue("code", code);
                        cmd.Parameters.AddWithValue("part", codePart);
                        cmd.Parameters.AddWithValue("name", nameGroup);
                        // codeGroup is written to PARENTCODE; GetGroups treats groups with a NULL
                        // PARENTCODE as roots.
                        cmd.Parameters.AddWithValue("parentcode", codeGroup);
                        if(isUser)
                        {
                            cmd.Parameters.AddWithValue("org", currentFirm);
                        }
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception)
            {
                code = -1;
            }
            return code;
        }

        /// <summary>
        /// Deletes one template by code from the user or system template table, chosen by isUser,
        /// without an explicit transaction.
        /// </summary>
        public void DeleteRtfTemplate(int code, bool isUser)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = connect;
                    cmd.CommandText = string.Format(@"delete from {0} where CODE = @CODE",
                                    isUser ? "RDUSERTMPL" : "RDSYSTMPL");
                    cmd.Parameters.AddWithValue("CODE", code);

                    cmd.ExecuteNonQuery();
                }
            }
        }
    
        /// <summary>
        /// Returns the part of a group, or -1 when the group is not found or its PARTCODE is NULL.
        /// A given orgCode means a user group of that organisation; null means a system group.
        /// </summary>
        public int GetPartByGrpCode(int grpCode, long? orgCode)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    if(orgCode.HasValue)
                    {
                        cmd.CommandText = @" select PARTCODE from RDUSERGRP where CODE=@CODE AND ORGCODE=@ORGCODE ";
                        cmd.Parameters.AddWithValue("@CODE", grpCode);
                        cmd.Parameters.AddWithValue("@ORGCODE", orgCode.Value);
                    }
                    else
                    {
                        cmd.CommandText = @" select PARTCODE from RDSYSGRP where CODE=@CODE ";
                        cmd.Parameters.AddWithValue("@CODE", grpCode);
                    }

                    object obj = cmd.ExecuteScalar();
                    if(obj != null && obj != DBNull.Value)
                    {
                        return Convert.ToInt32(obj);
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Finds the part of the group that a card's RDCARD row points to, looking in both user and
        /// system groups. ExecuteScalar takes the first row of the UNION ALL, and -1 comes back
        /// when neither table has the group.
        /// </summary>
        public int GetPartByCardCode(long cardCode)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" select RDUSERGRP.PARTCODE from RDCARD INNER JOIN RDUSERGRP ON RDCARD.GRPCODE=RDUSERGRP.CODE where RDCARD.CARDCODE=@CODE 
                                       union all 
                                     select RDSYSGRP.PARTCODE from RDCARD INNER JOIN RDSYSGRP ON RDCARD.GRPCODE=RDSYSGRP.CODE where RDCARD.CARDCODE=@CODE ";
                    cmd.Parameters.AddWithValue("@CODE", cardCode);

                    object obj = cmd.ExecuteScalar();
                    if(obj != null && obj != DBNull.Value)
                    {
                        return Convert.ToInt32(obj);
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the full RDPART row for a card's part as an untyped DataTable whose columns come
        /// from the reader. For an unknown card, the result is an empty table that still has those
        /// columns.
        /// </summary>
        public System.Data.DataTable GetPartSingleByCardCode(long cardCode)
        {
            System.Data.DataTable res = new System.Data.DataTable();
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" select RDPART.* from RDCARD INNER JOIN RDPART ON RDCARD.PARTCODE=RDPART.CODE where RDCARD.CARDCODE=@CODE ";
                    cmd.Parameters.AddWithValue("@CODE", cardCode);

                    FbDataReader rdr = null;

                    // The finally block closes the reader even when Load throws, before the
                    // command and connection are disposed.
                    try
                    {
                        rdr = cmd.ExecuteReader();
                        res.Load(rdr);
                    }
                    finally
                    {
                        if(rdr != null && !rdr.IsClosed)
                        {
                            rdr.Close();
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// These list and count entry points return null. The working list is GetGalsaRix2.
        /// </summary>
        public RTFDocDS.RDRSTDataTable GetGalsaRix(RTFGalsaRixParams prms)
        {
            return null;
        }

        public RTFDocDS.RDRSTCNTDataTable GetGalsaRixCount(RTFGalsaRixParams prms)
        {
            return null;
        }

        /// <summary>
        /// Fills the document registry for a period into rstTable, creating the table when it is
        /// null. Pass one reads RDCARD joined to CARD. For the SoleDoc part, two more passes read
        /// FJ1201002_MAIN and FJ1201202_MAIN. All passes share one command object, so parameters
        /// added by an earlier pass stay bound for later ones, and each pass appends to the same
        /// table. The method returns right after any pass whose load reports that all rows were
        /// read.
        /// </summary>
        public void GetGalsaRix2(RTFGalsaRixParams prms, ref RTFDocDS.RDRSTDataTable rstTable)
        {
            if(rstTable == null)
            {
                rstTable = new RTFDocDS.RDRSTDataTable();
            }

            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    // Pass one runs unless one of the two tests below clears this flag. The flag
                    // also decides later whether the FJ passes must bind the common parameters
                    // themselves.
                    bool gettingDocsT2 = true;

                    // Clears the flag when NaklSendDpaStatuses is the only status filter given,
                    // that is, with no send states, no document statuses and at least one DPA
                    // status. Example: DocSendStts empty, DocStatuses null and NaklSendDpaStatuses
                    // holding one value gives false.
                    if((prms.DocSendStts == null || prms.DocSendStts.Length == 0) &&
                       (prms.DocStatuses == null || prms.DocStatuses.Length == 0) &&
                       (prms.NaklSendDpaStatuses != null && prms.NaklSendDpaStatuses.Length != 0))
                    {
                        gettingDocsT2 = false;
                    }

                    // ExcludeWaitNNDocStan false also skips pass one. The FJ passes then call
                    // AddCustomQueryForNNDocStan with exclude false, which writes exists instead
                    // of not exists.
                    if(!prms.ExcludeWaitNNDocStan)
                    {
                        gettingDocsT2 = false;
                    }

                    StringBuilder sbFilter = new StringBuilder();

                    if(gettingDocsT2)
                    {
                        if(prms.PartCode == RTFDocPart.PCTNakl)
                        {
                            // PCTNakl query. Beyond the common columns, it adds INSUM and OUTSUM,
                            // the RDOPERS sums split by RDTMPLOPERS.INOUTTYPE 1 and 2. It also
                            // adds INSUMFACT and OUTSUMFACT, the DOCSUM of cards reached through
                            // DOCRESLINKS from the CARD whose lowered DOCID equals the operation's
                            // DOCID. PEDRPOU and PNAME take the stored partner for ROUTE above 1;
                            // otherwise they take the sender EDRPOU and the first HBPARTNER name
                            // for it. The date range is half-open: DBEG inclusive, DEND exclusive.
                            cmd.CommandText = @"select R.CODE, R.CARDCODE,
                                 R.DOCDATE, 
                                 R.NUM, 
                                    case when R.ROUTE > 1
                                        then R.PEDRPOU
                                        else R.PSNDEDRPOU
                                    end as PEDRPOU,
                                    case when R.ROUTE > 1
                                        then R.PNAME
                                        else (SELECT FIRST 1 HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = R.PSNDEDRPOU)
                                    end as PNAME,                                 
                                 R.DOCSUM,
                                 R.PARTCODE PARTCODE, 
                                 R.SDOCTYPE, 
                                 R.PCTTYPE, 
                                 R.ROUTE, 
                                 C.MODDATE MODDATE,
                                 C.STATUS STATUS, 
                                 C.SENDSTT SENDSTT, 
                                 C.DOCNAME,
                                 case when CU.DOCID > 0
                                  then 1
                                  else 0
                                 end as UREADCNT,

                                 (select count(OP.CODE) from RDOPERS OP where OP.RDCODE = R.CODE and C.SENDSTT = 20 and (OP.UREAD <> 1 or OP.UREAD IS NULL) and (OP.STT <> 2 or OP.STT IS NULL)) as OPUREADCNT,
                                 (select count(APP.CODE) from RDAPPOINTMENT APP where APP.CARDCODE = R.CARDCODE and (APP.UREAD <> 1 or APP.UREAD IS NULL)) as APPUREADCNT,
                                 (select count(NT.CODE) from RDNOTE NT where NT.CARDCODE = R.CARDCODE and (NT.UREAD <> 1 or NT.UREAD IS NULL)) as NTUREADCNT,

                                 (select sum (RDOPERS.OPSUM) from RDOPERS inner join RDTMPLOPERS on RDOPERS.CODE = RDTMPLOPERS.REFCODE where RDOPERS.RDCODE = R.CODE and RDTMPLOPERS.INOUTTYPE = 1 ) as INSUM,
                                 (select sum (RDOPERS.OPSUM) from RDOPERS inner join RDTMPLOPERS on RDOPERS.CODE = RDTMPLOPERS.REFCODE where RDOPERS.RDCODE = R.CODE and RDTMPLOPERS.INOUTTYPE = 2 ) as OUTSUM,

                                 (select sum (INRDC.DOCSUM) from RDOPERS 
                                         inner join RDTMPLOPERS on RDOPERS.CODE = RDTMPLOPERS.REFCODE
                                         inner join CARD on RDOPERS.DOCID = LOWER(CARD.DOCID)
                                         inner join DOCRESLINKS CLNK ON CARD.CODE = CLNK.SRCCODE
                                         inner join RDCARD INRDC on CLNK.DSTCODE = INRDC.CARDCODE
                                         where RDOPERS.RDCODE = R.CODE and RDTMPLOPERS.INOUTTYPE = 1 ) as INSUMFACT,

                                 (select sum (INRDC.DOCSUM) from RDOPERS 
                                         inner join RDTMPLOPERS on RDOPERS.CODE = RDTMPLOPERS.REFCODE
                                         inner join CARD on RDOPERS.DOCID = LOWER(CARD.DOCID)
                                         inner join DOCRESLINKS CLNK ON CARD.CODE = CLNK.SRCCODE
                                         inner join RDCARD INRDC on CLNK.DSTCODE = INRDC.CARDCODE
                                         where RDOPERS.RDCODE = R.CODE and RDTMPLOPERS.INOUTTYPE = 2 ) as OUTSUMFACT                                
                                  
                            from RDCARD R
                            inner join CARD C on C.CODE = R.CARDCODE
                            left join CARDUREAD2 CU on R.CARDCODE = CU.DOCID and CU.DOCTYPE = 2 and CU.USR = @USR and CU.OPERTYPE = C.SENDSTT
                            where C.IDORG = @IDORG
                                and C.INTRASH = @INTRASH
                                and R.DOCDATE >= @DBEG
                                and R.DOCDATE < @DEND                        
                                and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)
                            /*AND_FILTER*/";
                        }
                        else
                        {
                            // Same query for other parts, without the four sum columns. UREADCNT
                            // is 1 when CARDUREAD2 has a row for this user, this card and the
                            // card's current SENDSTT. Only last versions are read, meaning
                            // ISLASTVER NULL or positive.
                            cmd.CommandText = @"select R.CODE, R.CARDCODE,
                                 R.DOCDATE,
                                 R.NUM, 
                                    case when R.ROUTE > 1
                                        then R.PEDRPOU
                                        else R.PSNDEDRPOU
                                    end as PEDRPOU,
                                    case when R.ROUTE > 1
                                        then R.PNAME
                                        else (SELECT FIRST 1 HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = R.PSNDEDRPOU)
                                    end as PNAME, 
                                 R.DOCSUM,
                                 R.PARTCODE PARTCODE, 
                                 R.SDOCTYPE, 
                                 R.PCTTYPE, 
                                 R.ROUTE, 
                                 C.MODDATE MODDATE,
                                 C.STATUS STATUS, 
                                 C.SENDSTT SENDSTT, 
                                 C.DOCNAME,
                                 case when CU.DOCID > 0
                                  then 1
                                  else 0
                                 end as UREADCNT,
                                 (select count(OP.CODE) from RDOPERS OP where OP.RDCODE = R.CODE and C.SENDSTT = 20 and (OP.UREAD <> 1 or OP.UREAD IS NULL) and (OP.STT <> 2 or OP.STT IS NULL)) as OPUREADCNT,
                                 (select count(APP.CODE) from RDAPPOINTMENT APP where APP.CARDCODE = R.CARDCODE and (APP.UREAD <> 1 or APP.UREAD IS NULL)) as APPUREADCNT,
                                 (select count(NT.CODE) from RDNOTE NT where NT.CARDCODE = R.CARDCODE and (NT.UREAD <> 1 or NT.UREAD IS NULL)) as NTUREADCNT
                                 
                            from RDCARD R
                            inner join CARD C on C.CODE = R.CARDCODE
                            left join CARDUREAD2 CU on R.CARDCODE = CU.DOCID and CU.DOCTYPE = 2 and CU.USR = @USR and CU.OPERTYPE = C.SENDSTT
                            where C.IDORG = @IDORG
                                and C.INTRASH = @INTRASH
                                and R.DOCDATE >= @DBEG
                                and R.DOCDATE < @DEND                        
                                and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)
                            /*AND_FILTER*/";
                        }

                        // Clauses are joined by checking whether sbFilter already holds text: the
                        // first clause gets no leading and, later ones do. The route filter is
                        // optional.
                        if(prms.Route.HasValue)
                        {
                            if(sbFilter.Length > 0)
                            {
                                sbFilter.Append(" and ");
                            }

                            sbFilter.Append(" R.ROUTE = @ROUTE");

                            cmd.Parameters.AddWithValue("ROUTE", (int)prms.Route.Value);
                        }

                        if(sbFilter.Length > 0)
                        {
                            sbFilter.Append(" and ");
                        }

                        // The part condition is added on every run of pass one, so the filter
                        // string handed on is never empty.
                        sbFilter.Append(" R.PARTCODE = @PARTCODE");

                        cmd.Parameters.AddWithValue("PARTCODE", (int)prms.PartCode);

                        // A single document type goes through a parameter: PCTTYPE for PCTNakl,
                        // SDOCTYPE for SoleDoc, and no condition for any other part. A type list,
                        // used only when DocTypeCode is 0 or less, is written inline as integers.
                        // For example, two SDoc values become R.SDOCTYPE IN ( a,b ).
                        if((int)prms.DocTypeCode > 0)
                        {
                            if(prms.PartCode == RTFDocPart.PCTNakl)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    sbFilter.Append(" and ");
                                }

                                sbFilter.Append(" R.PCTTYPE = @PCTTYPE");

                                cmd.Parameters.AddWithValue("PCTTYPE", prms.DocTypeCode);
                            }
                            else if(prms.PartCode == RTFDocPart.SoleDoc)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    sbFilter.Append(" and ");
                                }

                                sbFilter.Append(" R.SDOCTYPE = @SDOCTYPE");
                                
                                cmd.Parameters.AddWithValue("SDOCTYPE", prms.DocTypeCode);
                            }
                        }
                        else if(prms.DocTypeFilterList != null && prms.DocTypeFilterList.Count > 0)
                        {
                            if(prms.PartCode == RTFDocPart.PCTNakl)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    sbFilter.Append(" and ");
                                }

                                sbFilter.Append(" R.PCTTYPE IN ( ");
                            }
                            else if(prms.PartCode == RTFDocPart.SoleDoc)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    sbFilter.Append(" and ");
                                }

                                sbFilter.Append(" R.SDOCTYPE IN ( ");
                            }

                            bool firstType = true;
                            foreach(SDoc dct in prms.DocTypeFilterList)
                            {
                                if(!firstType)
                                {
                                    sbFilter.Append(",");
                                }
                                sbFilter.Append(((int)dct).ToString());
                                firstType = false;
                            }

                            sbFilter.Append(" )");
                        }

                        // Send states are split in two. The five listed states are checked against
                        // R.NEXTSIGNSTT and all others against C.SENDSTT. When both groups are
                        // present, they are ORed inside one pair of parentheses.
                        if(prms.DocSendStts != null && prms.DocSendStts.Length != 0)// С7046
                        {
                            var docSttts = new List<DocSendStt>();
                            for(int i = 0; i < prms.DocSendStts.Length; i++)
                            {
                                DocSendStt stt = prms.DocSendStts[i];
                                if(stt != DocSendStt.DPARejected && stt != DocSendStt.DPAaccepted && stt != DocSendStt.RejectWithReissue && 
                                    stt != DocSendStt.Alien && stt != DocSendStt.RecipientsGot)
                                {
                                    docSttts.Add(stt);
                                }
                            }
                            // Records whether the SENDSTT clause opened an outer parenthesis that
                            // the NEXTSIGNSTT part must close. Example with x an ordinary state
                            // and y a listed one: {x, y} gives ( ( C.SENDSTT in (x) ) or (
                            // R.NEXTSIGNSTT in ( y ) ) ); {y} alone gives ( R.NEXTSIGNSTT in ( y )
                            // ); {x} alone gives ( ( C.SENDSTT in (x) ) ).
                            bool addedSetDocCondition = docSttts.Count > 0;
                            if(addedSetDocCondition)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    sbFilter.Append(" and ");
                                }
                                sbFilter.Append(" ( ( C.SENDSTT in (");
                                for(int i = 0; i < docSttts.Count; i++)
                                {
                                    if(i > 0)
                                    {
                                        sbFilter.Append(",");
                                    }
                                    sbFilter.Append(((int)docSttts[i]).ToString());
                                }
                                sbFilter.Append(" ) ) ");
                            }

                            // The ordinary states are cleared first, so the NEXTSIGNSTT list
                            // holds only the five listed states.
                            docSttts.Clear();
                            for(int i = 0; i < prms.DocSendStts.Length; i++)
                            {
                                DocSendStt stt = prms.DocSendStts[i];
                                if(stt == DocSendStt.DPARejected || stt == DocSendStt.DPAaccepted || 
                                    stt == DocSendStt.RejectWithReissue || stt == DocSendStt.Alien || stt == DocSendStt.RecipientsGot)
                                {
                                    docSttts.Add(stt);
                                }
                            }

                            // With no listed states, the outer parenthesis opened for SENDSTT
                            // still has to be closed here.
                            if(docSttts.Count == 0)
                            {
                                if(addedSetDocCondition)
                                {
                                    sbFilter.Append(" ) ");
                                }
                            }
                            else
                            {
                                // Without a SENDSTT part, this is a new condition joined by and;
                                // with one, it becomes the second alternative of the OR.
                                if(!addedSetDocCondition)
                                {
                                    if(sbFilter.Length > 0)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                }
                                else
                                {
                                    sbFilter.Append(" or ");
                                }

                                sbFilter.Append(" ( R.NEXTSIGNSTT in ( ");
                                for(int i = 0; i < docSttts.Count; i++)
                                {
                                    if(i > 0)
                                    {
                                        sbFilter.Append(",");
                                    }
                                    sbFilter.Append(((int)docSttts[i]).ToString());
                                }
                                sbFilter.Append(" ) ) ");
                                if(addedSetDocCondition)
                                {
                                    sbFilter.Append(" ) ");
                                }
                            }
                        }

                        // Document statuses are compared with CARD.STATUS as stored, with the enum
                        // values written inline.
                        if(prms.DocStatuses != null && prms.DocStatuses.Length != 0)
                        {
                            if(sbFilter.Length > 0)
                            {
                                sbFilter.Append(" and ");
                            }
                            sbFilter.Append(" C.STATUS in ( ");
                            for(int i = 0; i < prms.DocStatuses.Length; i++)
                            {
                                if(i > 0)
                                {
                                    sbFilter.Append(",");
                                }
                                sbFilter.Append(((int)prms.DocStatuses[i]).ToString());
                            }
                            sbFilter.Append(" ) ");
                        }

                        // Keeps only cards that have at least one LOGSEVENT row.
                        if(prms.IsJournalAutoProc)
                        {
                            if(sbFilter.Length > 0)
                            {
                                sbFilter.Append(" and ");
                            }

                            sbFilter.Append(" EXISTS (SELECT 1 FROM LOGSEVENT LE WHERE LE.CARDCODE = C.CODE) ");
                        }

                        if(sbFilter.Length > 0)
                        {
                            sbFilter.Append(" and ");
                        }

                        // Added on every run: cards with these CHARCODE values are left out of
                        // this registry, and GetWebCorrespondenceRst reads the LETTER ones.
                        sbFilter.Append(" R.CHARCODE NOT IN ('DOGREMSO', 'SOLETTER', 'LETTER')");

                        // These five are bound here in pass one. The FJ passes bind them
                        // themselves only when pass one did not run, since their queries use the
                        // same names on the same command.
                        cmd.Parameters.AddWithValue("USR", prms.UserID);
                        cmd.Parameters.AddWithValue("IDORG", prms.IDOrg);
                        cmd.Parameters.AddWithValue("INTRASH", prms.InTrash ? 1 : 0);
                        cmd.Parameters.AddWithValue("DBEG", prms.DateBeg);
                        cmd.Parameters.AddWithValue("DEND", prms.DateEnd);

                        // Conditions from the caller's filter list are generated with '@' as the
                        // parameter prefix. Their values come from GetSqlParamsAcordingToFilter
                        // and are added to the same command.
                        if(prms.FilterConditionList != null && prms.FilterConditionList.Count > 0)
                        {
                            prms.IsFromFB = true;
                            string filterCondition = prms.GetSqlConditionAcordingToFilter("", '@', false);
                            if(!String.IsNullOrEmpty(filterCondition.Trim()))
                            {
                                if(sbFilter.Length > 0)
                                {
                                    sbFilter.Append(" and ");
                                }

                                // Qualifies NUM with the RDCARD alias R. Replace works on raw
                                // text, so every occurrence of NUM in the condition is rewritten.
                                filterCondition = filterCondition.Replace("NUM", "R.NUM");
                                sbFilter.Append(filterCondition);

                                Dictionary<string, object> prmsDic = prms.GetSqlParamsAcordingToFilter(false);
                                foreach(string prmKey in prmsDic.Keys)
                                {
                                    cmd.Parameters.AddWithValue(prmKey, prmsDic[prmKey]);
                                }
                            }
                        }

                        SQLTools.InsertFilters(cmd, sbFilter.ToString());

                        using(FbDataReader rdr = cmd.ExecuteReader())
                        {
                            bool readAllRows;
                            // The 25000 argument is the same in every pass. When readAllRows comes
                            // back true the method returns, so the FJ passes below run only when
                            // this pass did not run or did not read everything.
                            rstTable.LoadDataFromReader(rdr, 25000, out readAllRows);
                            if(readAllRows)
                            {
                                return;
                            }
                        }
                    }

                    // The FJ passes apply only to the SoleDoc part; for every other part the
                    // method ends after pass one.
                    if(prms.PartCode == RTFDocPart.SoleDoc)
                    {
                        bool needToIncludetDod = false;
                        bool needToIncludetNak = false;

                        // DoD and Warrant are each included when the single requested type equals
                        // them, when a type list contains them, or when no type filter was given.
                        // Example: DocTypeCode Warrant gives DoD false and Warrant true, so only
                        // the FJ1201202_MAIN pass runs.
                        if((int)prms.DocTypeCode > 0)
                        {
                            needToIncludetDod = (int)prms.DocTypeCode == (int)SDoc.DoD;
                        }
                        else if(prms.DocTypeFilterList != null && prms.DocTypeFilterList.Count > 0)
                        {
                            needToIncludetDod = prms.DocTypeFilterList.Contains(SDoc.DoD);
                        }
                        else
                        {
                            needToIncludetDod = true;
                        }

                        if((int)prms.DocTypeCode > 0)
                        {
                            needToIncludetNak = (int)prms.DocTypeCode == (int)SDoc.Warrant;
                        }
                        else if(prms.DocTypeFilterList != null && prms.DocTypeFilterList.Count > 0)
                        {
                            needToIncludetNak = prms.DocTypeFilterList.Contains(SDoc.Warrant);
                        }
                        else
                        {
                            needToIncludetNak = true;
                        }

                        if(needToIncludetDod)
                        {
                            // DoD pass over FJ1201002_MAIN. It maps FJ columns onto the registry
                            // columns (N11 date, N2_1 number, A7_11 total) and writes PARTCODE and
                            // SDOCTYPE as constants from the enums. ROUTE is nakl_type plus 1,
                            // with NULL read as 0. PEDRPOU and PNAME take N4 and N3 when nakl_type
                            // is positive, and the firm's own INN and name otherwise. Rows with a
                            // NULL N11 pass the date test whatever the period. The three counters
                            // not backed by FJ data are 0.
                            cmd.CommandText = @"select res.* from ( select 
                                            FJ.CODE, 
                                            FJ.CARDCODE,
                                            FJ.N11 as DOCDATE, 
                                            FJ.N2_1 as NUM,
                                            case when COALESCE(FJ.nakl_type, 0) > 0
                                                    then FJ.N4
                                                    else FJ.FIRM_INN
                                            end as PEDRPOU,
                                            case when COALESCE(FJ.nakl_type, 0) > 0
                                                    then  FJ.N3
                                                    else  FJ.FIRM_NAME
                                            end as PNAME,
                                            --FJ.EDR_POK as PEDRPOU, 
                                            --FJ.N3 as PNAME, 
                                            FJ.A7_11 as DOCSUM,
                                            FJ.A5_11 as SUMWITHOUTPDV,
                                            FJ.A6_11 as SUMPDV,
                                            FJ.SEND_DPA_RN as DPARNN,  FJ.send_dpa_date as DPADATE,  FJ.n81 DOGNUM,
                                 " + (int)RTFDocPart.SoleDoc + @" as PARTCODE, " + (int)SDoc.DoD + @" as SDOCTYPE, 0 as PCTTYPE, (COALESCE(FJ.nakl_type, 0) + 1) as ROUTE,  C.MODDATE MODDATE,
                                 case C.SENDSTT
                                    when 12
                                    then
                                            case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                            and num = 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                    and num = 1)
                                            else 24
                                        end 
                                    when  1
                                    then
                                            case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            else 24
                                        end
                                    when 2 
                                    then 
                                        case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            else 24
                                        end
                                    when 3 
                                    then
                                         24
                                    when 17 
                                    then
                                        case when exists (select 1
                                                        from FORMSIGNSORG
                                                        where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                        and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                        then
                                        (select first 1 case SIGNERCODE
                                                when 0 then 2
                                                when 1 then 1
                                                when 2 then 3
                                                when 3 then 17
                                                when 4 then 12
                                                when 6 then 12
                                               end as SIGNERCODE
                                        from FORMSIGNSORG
                                        where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                        else 24
                                        end                                
                                 -- [DEV 29.02.2011] 
                                 when 6
                                    then
                                        case when FJ.SEND_PERSON = 4
                                            then 19 /*HasKvt1  = Delivered in primary docs if it was sended to partenr*/
                                            else 6
                                        end
                                 when 15 then 20 /*Imported = AdmittedToWork*/
                                 else  C.SENDSTT 
                             end as SENDSTT,
                             /*case C.STATUS
                                 when 2 then 1
                                 when 3 then 1                                            
                                 else C.STATUS
                             end*/ C.STATUS as STATUS,
                            C.DOCNAME,
                                 case when exists(select 1 from CARDUREAD2 CU where CU.DOCID = FJ.CARDCODE and CU.DOCTYPE = 1 and CU.USR = @USR )
                                  then 1
                                  else 0
                                 end as UREADCNT,
                                 0 as OPUREADCNT,
                                 0 as APPUREADCNT,
                                 0 as NTUREADCNT,
                                 FJ.SEND_DPA as SENDDPA,
                                 FJ.SEND_PERSON as SENDPERSON
                            from FJ1201002_MAIN FJ
                            inner join CARD C on C.CODE = FJ.CARDCODE                            
                            where C.IDORG = @IDORG
                                and C.INTRASH = @INTRASH
                                and ((FJ.N11 >= @DBEG and FJ.N11 < @DEND) OR FJ.N11 IS NULL)
                                /*and FJ.SEND_DPA IS NULL*/
                            ";
                            // A new builder starts the FJ filter. Its first part is appended
                            // inside the inner WHERE, so each of those clauses begins with and.
                            sbFilter = new StringBuilder();

                            // Here the route is the computed nakl_type plus 1, matching the ROUTE
                            // column of this query.
                            if(prms.Route.HasValue)
                            {
                                sbFilter.Append(" and ((COALESCE(FJ.nakl_type, 0) + 1) = @ROUTE)");
                            }

                            // isDod false makes the helper read FJ1201002_MAIN, the same table
                            // this pass reads. The helper's subquery is tied to the outer row
                            // through FJ.CARDCODE.
                            AddCustomQueryForNNDocStan(sbFilter, "FJ", prms.ExcludeWaitNNDocStan, false, prms.WaitNNDocStanFlag);
                            // Closes the derived table. Conditions after this point go in an outer
                            // WHERE on res, where computed columns such as SENDSTT and SENDDPA can
                            // be referenced.
                            sbFilter.Append(" ) res ");
                            // Tracks whether the outer WHERE keyword has been written: the first
                            // outer condition writes where, later ones write and. sbFilter is
                            // never empty at this point, so the length checks around it pass every
                            // time.
                            bool wheerIsUsed = false;
                            if(prms.NaklSendDpaStatuses != null && prms.NaklSendDpaStatuses.Length != 0)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }
                                sbFilter.Append(" res.SENDDPA in ( ");
                                for(int i = 0; i < prms.NaklSendDpaStatuses.Length; i++)
                                {
                                    if(i > 0)
                                    {
                                        sbFilter.Append(",");
                                    }
                                    sbFilter.Append(((int)prms.NaklSendDpaStatuses[i]).ToString());
                                }
                                sbFilter.Append(" ) ");
                            }
                            // This compares the mapped res.SENDSTT, not CARD.SENDSTT, and uses
                            // every requested state as given, without the NEXTSIGNSTT split of
                            // pass one. Example: asking for 20 also matches cards stored with 15,
                            // which the CASE maps to 20.
                            if(prms.DocSendStts != null && prms.DocSendStts.Length != 0)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }
                                sbFilter.Append(" res.SENDSTT in ( ");
                                for(int i = 0; i < prms.DocSendStts.Length; i++)
                                {
                                    if(i > 0)
                                    {
                                        sbFilter.Append(",");
                                    }
                                    sbFilter.Append(((int)prms.DocSendStts[i]).ToString());
                                }
                                sbFilter.Append(" ) ");
                            }
                            // res.STATUS is CARD.STATUS unchanged, so this matches pass one's
                            // status filter.
                            if(prms.DocStatuses != null && prms.DocStatuses.Length != 0)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }
                                sbFilter.Append(" res.STATUS in ( ");
                                for(int i = 0; i < prms.DocStatuses.Length; i++)
                                {
                                    if(i > 0)
                                    {
                                        sbFilter.Append(",");
                                    }
                                    sbFilter.Append(((int)prms.DocStatuses[i]).ToString());
                                }
                                sbFilter.Append(" ) ");
                            }
                            // Correlates to the derived table's CARDCODE because FJ and C are not
                            // visible outside the subquery.
                            if(prms.IsJournalAutoProc)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }

                                sbFilter.Append(" EXISTS (SELECT 1 FROM LOGSEVENT LE WHERE LE.CARDCODE = res.CARDCODE) ");
                            }

                            // When pass one ran, the command already holds ROUTE, USR, IDORG,
                            // INTRASH, DBEG and DEND from it, so they are added here only when it
                            // was skipped.
                            if(!gettingDocsT2)
                            {
                                if(prms.Route.HasValue)
                                {
                                    cmd.Parameters.AddWithValue("ROUTE", (int)prms.Route.Value);
                                }

                                cmd.Parameters.AddWithValue("USR", prms.UserID);
                                cmd.Parameters.AddWithValue("IDORG", prms.IDOrg);
                                cmd.Parameters.AddWithValue("INTRASH", prms.InTrash ? 1 : 0);
                                cmd.Parameters.AddWithValue("DBEG", prms.DateBeg);
                                cmd.Parameters.AddWithValue("DEND", prms.DateEnd);
                            }

                            // The SENDSTT CASE maps the card's stored state through this
                            // organisation's DocFlow rows in FORMSIGNSORG. State 12 checks num 1.
                            // States 1, 2 and 17 take the num of the first row whose SIGNERCODE is
                            // in (1,4,6), (0,4,6) or (3,4,6) and check num plus 1. A found row's
                            // SIGNERCODE is translated as 0 to 2, 1 to 1, 2 to 3, 3 to 17, and 4
                            // or 6 to 12; otherwise the result is 24. Example: state 1 with rows
                            // num 1 code 1 and num 2 code 3 gives 17. State 3 gives 24, 6 gives 19
                            // when SEND_PERSON is 4, and 15 gives 20.
                            cmd.Parameters.AddWithValue("SUBSYSTEM", (int)RuleFormSignsOrg.SignsCode.DocFlow);

                            // Unlike pass one, the condition is generated for alias res with true
                            // as the last argument, and NUM is not rewritten.
                            if(prms.FilterConditionList != null && prms.FilterConditionList.Count > 0)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }
                                
                                prms.IsFromFB = true;
                                sbFilter.Append(prms.GetSqlConditionAcordingToFilter("res", '@', true));
                                Dictionary<string, object> prmsDic = prms.GetSqlParamsAcordingToFilter(true);
                                foreach(string prmKey in prmsDic.Keys)
                                {
                                    cmd.Parameters.AddWithValue(prmKey, prmsDic[prmKey]);
                                }
                            }

                            cmd.CommandText += sbFilter.ToString();

                            using(FbDataReader rdr = cmd.ExecuteReader())
                            {
                                bool readAllRows;
                                rstTable.LoadDataFromReader(rdr, 25000, out readAllRows);
                                if(readAllRows)
                                {
                                    return;
                                }
                            }
                        }

                        // Warrant pass over FJ1201202_MAIN, built the same way as the DoD pass. It
                        // runs on the same command, after the DoD pass whenever that pass ran
                        // without reading all rows.
                        if(needToIncludetNak)
                        {
                            // Differences from the DoD query: N12 is the date and N1 the number.
                            // DOCSUM is A1_9, A1_10 and A1_11 plus A2_9, or, when A2_9 is NULL,
                            // plus A1_12 and A1_14, with each NULL read as 0. SUMWITHOUTPDV is the
                            // first three; SUMPDV is the last part. Example: A1_9 100, A1_10 and
                            // A1_11 NULL, A2_9 NULL, A1_12 20 gives SUMWITHOUTPDV 100, SUMPDV 20
                            // and DOCSUM 120.
                            cmd.CommandText = @"select res.* from ( 
                                            select FJ.CODE, 
                                                    FJ.CARDCODE,
                                                    FJ.N12 as DOCDATE, 
                                                    FJ.N1 as NUM, 
                                            case when COALESCE(FJ.nakl_type, 0) > 0
                                                    then FJ.N4
                                                    else FJ.FIRM_INN
                                            end as PEDRPOU,
                                            case when COALESCE(FJ.nakl_type, 0) > 0
                                                    then  FJ.N3
                                                    else  FJ.FIRM_NAME
                                            end as PNAME,                                 
                                                    --FJ.EDR_POK as PEDRPOU, 
                                                    --FJ.N3 as PNAME, 
                                            (coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0) + coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0)))) as DOCSUM,
                                            (coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0)) as SUMWITHOUTPDV,
                                            (coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0)))) as SUMPDV,
                                 FJ.SEND_DPA_RN as DPARNN,  FJ.send_dpa_date as DPADATE, FJ.n81 DOGNUM,
                                 " + (int)RTFDocPart.SoleDoc + @" as PARTCODE, " + (int)SDoc.Warrant + @" as SDOCTYPE, 0 as PCTTYPE, (COALESCE(FJ.nakl_type, 0) + 1) as ROUTE,  C.MODDATE MODDATE,
                                 case C.SENDSTT
                                    when 12
                                    then
                                            case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                            and num = 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                    and num = 1)
                                            else 24
                                        end 
                                    when  1
                                    then
                                            case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            else 24
                                        end
                                    when 2 
                                    then 
                                        case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            else 24
                                        end
                                    when 3 
                                    then
                                         24
                                    when 17 
                                    then
                                        case when exists (select 1
                                                        from FORMSIGNSORG
                                                        where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                        and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                        then
                                        (select first 1 case SIGNERCODE
                                                when 0 then 2
                                                when 1 then 1
                                                when 2 then 3
                                                when 3 then 17
                                                when 4 then 12
                                                when 6 then 12
                                               end as SIGNERCODE
                                        from FORMSIGNSORG
                                        where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM
                                                and num =  (select first 1 num from FORMSIGNSORG where ORG = @IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                        else 24
                                        end                                
                                 -- [DEV 29.02.2011] 
                                 when 6
                                    then
                                        case when FJ.SEND_PERSON = 4
                                            then 19 /*HasKvt1  = Delivered in primary docs if it was sended to partenr*/
                                            else 6
                                        end
                                 when 15 then 20 /*Imported = AdmittedToWork*/
                                 else  C.SENDSTT 
                             end as SENDSTT,
                             /*case C.STATUS
                                 when 2 then 1
                                 when 3 then 1                                            
                                 else C.STATUS
                             end*/ C.STATUS as STATUS,
                            C.DOCNAME,
                                 case when exists(select 1 from CARDUREAD2 CU where CU.DOCID = FJ.CARDCODE and CU.DOCTYPE = 1 and CU.USR = @USR )
                                  then 1
                                  else 0
                                 end as UREADCNT,
                                 0 as OPUREADCNT,
                                 0 as APPUREADCNT,
                                 0 as NTUREADCNT,
                                 FJ.SEND_DPA as SENDDPA,
                                 FJ.SEND_PERSON as SENDPERSON
                            from FJ1201202_MAIN FJ
                            inner join CARD C on C.CODE = FJ.CARDCODE                            
                            where C.IDORG = @IDORG
                                and C.INTRASH = @INTRASH
                                and ((FJ.N12 >= @DBEG and FJ.N12 < @DEND) OR FJ.N12 IS NULL)
                                /*and FJ.SEND_DPA IS NULL*/
                            ";

                            sbFilter = new StringBuilder();

                            if(prms.Route.HasValue)
                            {
                                sbFilter.Append(" and ((COALESCE(FJ.nakl_type, 0) + 1) = @ROUTE)");
                            }

                            // isDod true makes the helper read FJ1201202_MAIN, matching this pass,
                            // and compare N16 rather than N12.
                            AddCustomQueryForNNDocStan(sbFilter, "FJ", prms.ExcludeWaitNNDocStan, true, prms.WaitNNDocStanFlag);

                            sbFilter.Append(" ) res ");
                            bool wheerIsUsed = false;
                            if(prms.NaklSendDpaStatuses != null && prms.NaklSendDpaStatuses.Length != 0)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }
                                sbFilter.Append(" res.SENDDPA in ( ");
                                for(int i = 0; i < prms.NaklSendDpaStatuses.Length; i++)
                                {
                                    if(i > 0)
                                    {
                                        sbFilter.Append(",");
                                    }
                                    sbFilter.Append(((int)prms.NaklSendDpaStatuses[i]).ToString());
                                }
                                sbFilter.Append(" ) ");
                            }
                            if(prms.DocSendStts != null && prms.DocSendStts.Length != 0)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }
                                sbFilter.Append(" res.SENDSTT in ( ");
                                for(int i = 0; i < prms.DocSendStts.Length; i++)
                                {
                                    if(i > 0)
                                    {
                                        sbFilter.Append(",");
                                    }
                                    sbFilter.Append(((int)prms.DocSendStts[i]).ToString());
                                }
                                sbFilter.Append(" ) ");
                            }
                            if(prms.DocStatuses != null && prms.DocStatuses.Length != 0)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }
                                sbFilter.Append(" res.STATUS in ( ");
                                for(int i = 0; i < prms.DocStatuses.Length; i++)
                                {
                                    if(i > 0)
                                    {
                                        sbFilter.Append(",");
                                    }
                                    sbFilter.Append(((int)prms.DocStatuses[i]).ToString());
                                }
                                sbFilter.Append(" ) ");
                            }
                            if(prms.IsJournalAutoProc)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }

                                sbFilter.Append(" EXISTS (SELECT 1 FROM LOGSEVENT LE WHERE LE.CARDCODE = res.CARDCODE) ");
                            }

                            if(!gettingDocsT2)
                            {
                                if(prms.Route.HasValue)
                                {
                                    cmd.Parameters.AddWithValue("ROUTE", (int)prms.Route.Value);
                                }

                                cmd.Parameters.AddWithValue("USR", prms.UserID);
                                cmd.Parameters.AddWithValue("IDORG", prms.IDOrg);
                                cmd.Parameters.AddWithValue("INTRASH", prms.InTrash ? 1 : 0);
                                cmd.Parameters.AddWithValue("DBEG", prms.DateBeg);
                                cmd.Parameters.AddWithValue("DEND", prms.DateEnd);
                            }

                            cmd.Parameters.AddWithValue("SUBSYSTEM", (int)RuleFormSignsOrg.SignsCode.DocFlow);

                            if(prms.FilterConditionList != null && prms.FilterConditionList.Count > 0)
                            {
                                if(sbFilter.Length > 0)
                                {
                                    if(wheerIsUsed)
                                    {
                                        sbFilter.Append(" and ");
                                    }
                                    else
                                    {
                                        sbFilter.Append(" where ");
                                        wheerIsUsed = true;
                                    }
                                }
                                prms.IsFromFB = true;
                                sbFilter.Append(prms.GetSqlConditionAcordingToFilter("res", '@', true));
                                Dictionary<string, object> prmsDic = prms.GetSqlParamsAcordingToFilter(true);
                                foreach(string prmKey in prmsDic.Keys)
                                {
                                    cmd.Parameters.AddWithValue(prmKey, prmsDic[prmKey]);
                                }
                            }

                            cmd.CommandText += sbFilter.ToString();
                            
                            using(FbDataReader rdr = cmd.ExecuteReader())
                            {
                                bool readAllRows;
                                rstTable.LoadDataFromReader(rdr, 25000, out readAllRows);
                                if(readAllRows)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Appends to sb an and exists or and not exists condition over CARD joined to one FJ
        /// table, correlated to the outer row through alias.CARDCODE. It writes nothing unless
        /// WaitNN or SignDocStan is set in waitStan. With both flags, the two conditions are ORed
        /// inside the subquery.
        /// </summary>
        private void AddCustomQueryForNNDocStan(StringBuilder sb, string alias, bool exclude, bool isDod, WaitNNDocStan waitStan)
        {
            if(!(waitStan.HasFlag(WaitNNDocStan.WaitNN) || waitStan.HasFlag(WaitNNDocStan.SignDocStan)))
            {
                return;
            }

            // A non-empty alias gets a trailing dot; an empty alias leaves CARDCODE unqualified.
            if(!String.IsNullOrEmpty(alias))
            {
                alias = alias + ".";
            }

            // exclude true removes rows that match the conditions; false keeps only those rows.
            if(exclude)
            {
                sb.Append(" and not exists ( ");
            }
            else
            {
                sb.Append(" and exists ( ");
            }

            // isDod true uses FJ1201202_MAIN, false uses FJ1201002_MAIN. The aliases C1 and FJ1
            // keep the subquery's columns apart from the outer C and FJ.
            sb.Append($@" select 1 from CARD C1                                        
                                       inner join {(isDod ? "FJ1201202_MAIN" : "FJ1201002_MAIN")} FJ1 on C1.code = FJ1.cardcode 
                                       where ");

            bool alredyUseOR = false;
            // WaitNN matches a row with a non-zero nakl_type, a positive N16 or N12, and no
            // SEND_DPA, whose card is either unsent and Prepared or in state LocalCreated or
            // RecipientsGot.
            if(waitStan.HasFlag(WaitNNDocStan.WaitNN))
            {
                if(alredyUseOR)
                {
                    sb.Append(" OR ");
                }
                sb.Append(" (COALESCE(FJ1.nakl_type, 0) <> 0 ");
                sb.Append($" AND COALESCE(FJ1.{(isDod ? "N16" : "N12")}, 0) > 0 ");
                sb.Append($@" AND ( FJ1.SEND_DPA IS NULL
                               AND(
                                    (C1.SENDSTT = 0 AND (C1.STATUS = {(int)DocState.Prepared}))
                                    OR C1.SENDSTT = {(int)DocSendStt.LocalCreated}
                                    OR C1.SENDSTT = {(int)DocSendStt.RecipientsGot}
                                     )
                             )");
                // Correlates to the outer row; with alias FJ this reads AND FJ1.CARDCODE =
                // FJ.CARDCODE.
                sb.Append(" AND FJ1.CARDCODE = " + alias + "CARDCODE) ");
                alredyUseOR = true;
            }

            // SignDocStan matches a non-zero nakl_type with SEND_DPA equal to WaitDPA and no
            // SEND_PERSON. OR is written only when the WaitNN part came first.
            if(waitStan.HasFlag(WaitNNDocStan.SignDocStan))
            {
                if(alredyUseOR)
                {
                    sb.Append(" OR ");
                }
                sb.Append(" (COALESCE(FJ1.nakl_type, 0) <> 0 ");
                sb.Append($@" AND ( FJ1.SEND_DPA = {(int)NaklSendDpaStatus.WaitDPA}
                               AND FJ1.SEND_PERSON IS NULL                               
                             )");
                sb.Append(" AND FJ1.CARDCODE = " + alias + "CARDCODE)");
                alredyUseOR = true;
            }

            // Closes the exists. Example with both flags, exclude true and alias FJ: and not
            // exists ( select 1 from CARD C1 inner join FJ1201002_MAIN FJ1 … where (WaitNN … AND
            // FJ1.CARDCODE = FJ.CARDCODE) OR (SignDocStan … AND FJ1.CARDCODE = FJ.CARDCODE) ).
            sb.Append(" ) ");
        }

        public void GetGalsaRixCount2(RTFGalsaRixParams prms, ref RTFDocDS.RDRSTCNTDataTable cntTable)
        {
            
        }

        public void GetPartRstCount2(RTFGalsaRixParams prms, ref RTFDocDS.RDRSTCNTDataTable cntTable)
        {
            
        }
               
        /// <summary>
        /// Finds one user template and fills tp with its code, name and ISUSER. Returns false, with
        /// tp left as newly created, when nothing matches. A non-empty guid takes precedence over
        /// charCode and edrpou. With charCode and edrpou, the candidates are ranked and the first
        /// is taken. With charCode alone, an unpublished template of the exact organisation is
        /// taken.
        /// </summary>
        public bool GetTemplateParams(long currentFirm, string charCode, string guid, string edrpou, out TemplateParams tp)
        {
            tp = new TemplateParams();
            bool needSearchByguid = !string.IsNullOrEmpty(guid);
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    // The GUID lookup has no organisation filter; the first row read is used.
                    if(needSearchByguid)
                    {
                        cmd.CommandText = @"select CODE, NAME, 1 ISUSER
                            from RDUSERTMPL
                            where GUID = @GUID";
                        cmd.Parameters.AddWithValue("GUID", guid);
                    }
                    else
                    {
                        if(!string.IsNullOrEmpty(edrpou))
                        {
                            // ORD ranks candidates: 1 owned by @EDRPOU with GB_ACCESS 1, 2 owned
                            // with GB_ACCESS 2, 3 anyone's with GB_ACCESS 1, 4 without an owner, 5
                            // the rest. Ranks 1 to 3 also need ARCH_VER 0, and a NULL ARCH_VER
                            // fails that test. The organisation rule is the same as in
                            // GetTemplatesWithAccessCheck: a common ORGCODE -1 row yields to the
                            // organisation's own row with the same CHARCODE unless the common row
                            // is owned.
                            cmd.CommandText = @"select
                                CODE, NAME, 1 ISUSER,
                                case when OWNEREDRPOU = @EDRPOU and gb_access = 1 and arch_ver = 0 THEN 1
                                else
                                    case when  OWNEREDRPOU = @EDRPOU and gb_access = 2 and arch_ver = 0 THEN 2
                                    else
                                        case when gb_access = 1 and arch_ver = 0 then 3
                                        else
                                            case when owneredrpou is null then 4
                                            else 5
                                            end
                                         end
                                     end
                                end AS ORD                              
                                from RDUSERTMPL
                                where CHARCODE = @CHARCODE and
                                ((owneredrpou = @EDRPOU and gb_access = 2)
                                or gb_access = 1
                                or owneredrpou is null)
                                and ( ORGCODE in (-1, @ORG) and (ORGCODE = @ORG OR (ORGCODE = -1 AND OWNEREDRPOU IS NOT NULL) OR (ORGCODE = -1 AND not exists(select 1 from RDUSERTMPL b where ORGCODE = @ORG and RDUSERTMPL.charcode = b.charcode) )))
                                ORDER BY ORD";
                           cmd.Parameters.AddWithValue("EDRPOU", edrpou);
                        }
                        else
                        {
                            // Without edrpou, only the organisation's own rows count, and
                            // PUBLISHED must be 0 or NULL.
                            cmd.CommandText = @"select CODE, NAME, 1 ISUSER
                            from RDUSERTMPL
                            where CHARCODE = @CHARCODE AND COALESCE(PUBLISHED, 0) = 0";
                            cmd.CommandText += " and ORGCODE = @ORG";
                        }
                        cmd.Parameters.AddWithValue("CHARCODE", charCode);
                        cmd.Parameters.AddWithValue("ORG", currentFirm);
                    }
                    using(FbDataReader rdr = cmd.ExecuteReader())
                    {
                        // Only the first row is read; for the ranked query, that is a row with the
                        // lowest ORD.
                        if(!rdr.Read())
                         {
                            return false;
                        }

                        tp.Code = rdr.GetInt32(0);
                        tp.Name = rdr.GetString(1);
                        tp.IsUser = rdr.GetInt32(2) != 0;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Looks up a template by code in the system or user table, chosen by isUser, and returns
        /// its CHARCODE, ORGCODE, GUID and owner EDRPOU. The out values get defaults first, so on
        /// false the caller sees an empty charCode, OrgType.AllOrg and nulls.
        /// </summary>
        public bool GetTemplateParams(long tmplCode, bool isUser, out string charCode, out long orgCode, out string guid, out string owneredrpou)
        {
            charCode = string.Empty;
            orgCode = (long)OrgType.AllOrg;
            guid = null;
            owneredrpou = null;
            
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    int isUserInt = isUser ? 1 : 0;
                    // Both tables are unioned, and the outer filter on ISUSER keeps one branch.
                    // System rows report ORGCODE -1 and no GUID or owner.
                    cmd.CommandText = @" select * from(select CODE, CHARCODE, -1 ORGCODE, 0 ISUSER, null GUID, null OWNEREDRPOU
                        from RDSYSTMPL
                        where CODE = @SCD
                      union all
                      select CODE, CHARCODE, ORGCODE, 1 ISUSER, GUID, OWNEREDRPOU
                        from RDUSERTMPL
                        where CODE = @UCD) sl where sl.ISUSER= @ISUSER";

                    // The same code is bound twice because each union branch has its own parameter
                    // name.
                    cmd.Parameters.AddWithValue("SCD", tmplCode);
                    cmd.Parameters.AddWithValue("UCD", tmplCode);
                    cmd.Parameters.AddWithValue("ISUSER", isUserInt);
                    using(FbDataReader rdr = cmd.ExecuteReader())
                    {
                        if(!rdr.Read())
                        {
                            return false;
                        }

                        charCode = rdr.GetString(1);
                        orgCode = rdr.GetInt64(2);
                        guid = rdr.IsDBNull(4) ? null : rdr.GetString(4);
                        owneredrpou = rdr.IsDBNull(5) ? null : rdr.GetString(5);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Сформирована ли карточка в рамках RTF документов
        /// </summary>
        /// <param name="cardCode"></param>
        /// <returns></returns>
        public bool IsRTFDoc(long cardCode)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"select 1 from RDCARD where CARDCODE = @CD";
                    cmd.Parameters.AddWithValue("CD", cardCode);
                    object obj = cmd.ExecuteScalar();
                    return obj != null && obj != DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Stores the next signing state on the card's RDCARD row. A null value writes NULL
        /// directly in the text instead of binding a parameter.
        /// </summary>
        public void SaveNextSendStt(long cardCode, int? nextSendStt)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    if(nextSendStt != null)
                    {
                        cmd.CommandText = @"UPDATE RDCARD SET NEXTSIGNSTT = @NEXTSIGNSTT WHERE CARDCODE = @CD";
                        cmd.Parameters.AddWithValue("NEXTSIGNSTT", nextSendStt.Value);
                    }
                    else
                    {
                        cmd.CommandText = @"UPDATE RDCARD SET NEXTSIGNSTT = NULL WHERE CARDCODE = @CD";
                    }
                                        
                    cmd.Parameters.AddWithValue("CD", cardCode);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Получить маршрут документа из RDCARD
        /// </summary>
        /// <param name="cardCode">Код карточки документа из CARD</param>
        /// <returns>Маршрут</returns>
        public RTFDocRoute GetDocRouteByCardCode(long cardCode)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"SELECT ROUTE FROM RDCARD WHERE CARDCODE = @CD";
                    cmd.Parameters.AddWithValue("CD", cardCode);
                    object obj = cmd.ExecuteScalar();
                    // A card without an RDCARD row, or with a NULL ROUTE, is reported as
                    // RTFDocRoute.Out.
                    if(obj == null || obj == DBNull.Value)
                    {
                        return RTFDocRoute.Out;
                    }
                    return (RTFDocRoute)(Convert.ToInt32(obj));
                }
            }
        }

        /// <summary>
        /// Returns the effective send state of a card and, through newVerCardCode, the card code
        /// that state belongs to. A card found in an FJ table gets its own SENDSTT mapped through
        /// FORMSIGNSORG. Other cards are resolved through their RDCARD version chain. When the
        /// version query returns no row, the result is NotSended and newVerCardCode keeps the
        /// caller's value.
        /// </summary>
        public DocSendStt GetRtfDocSendStt(long cardCode, ref long newVerCardCode)
        {
            DocSendStt res = DocSendStt.NotSended;
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd1 = connect.CreateCommand())
                {
                    using(FbCommand cmd = connect.CreateCommand())
                    {
                        //Проверим первичная карточка или нет.
                        bool isPtimReport = false;
                        bool isDodReport = false;

                        // FJ1201002_MAIN is checked first, and FJ1201202_MAIN only when the first
                        // has no row; the second query reuses the CARDCODE parameter already
                        // bound.
                        cmd1.CommandText = "SELECT 1 FROM FJ1201002_MAIN WHERE CARDCODE = @CARDCODE";
                        cmd1.Parameters.AddWithValue("CARDCODE", cardCode);
                        object tmpObj = cmd1.ExecuteScalar();
                        if(tmpObj != null && tmpObj != DBNull.Value)
                        {
                            isPtimReport = true;
                        }
                        else
                        {
                            cmd1.CommandText = "SELECT 1 FROM FJ1201202_MAIN WHERE CARDCODE = @CARDCODE";
                            tmpObj = cmd1.ExecuteScalar();
                            if(tmpObj != null && tmpObj != DBNull.Value)
                            {
                                isDodReport = true;
                            }
                        }

                        //Если первичная карточка, то берём данные из неё.
                        if(isPtimReport | isDodReport)
                        {
                                        // Same signer mapping as the registry queries in
                                        // GetGalsaRix2, with two differences. The organisation
                                        // comes from C.IDORG, and state 3 also goes through the
                                        // signer lookup, using SIGNERCODE 2, 4 or 6, instead of
                                        // becoming 24 directly.
                                        cmd.CommandText = @"SELECT case C.SENDSTT
                                                when 12
                                                then
                                                        case when exists (select 1
                                                                        from FORMSIGNSORG
                                                                        where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                                        and num = 1)
                                                        then
                                                        (select first 1 case SIGNERCODE
                                                                when 0 then 2
                                                                when 1 then 1
                                                                when 2 then 3
                                                                when 3 then 17
                                                                when 4 then 12
                                                                when 6 then 12
                                                               end as SIGNERCODE
                                                        from FORMSIGNSORG
                                                        where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                                and num = 1)
                                                        else 24
                                                    end 
                                                when  1
                                                then
                                                        case when exists (select 1
                                                                        from FORMSIGNSORG
                                                                        where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                                        and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                        then
                                                        (select first 1 case SIGNERCODE
                                                                when 0 then 2
                                                                when 1 then 1
                                                                when 2 then 3
                                                                when 3 then 17
                                                                when 4 then 12
                                                                when 6 then 12
                                                               end as SIGNERCODE
                                                        from FORMSIGNSORG
                                                        where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                                and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                        else 24
                                                    end
                                                when 2 
                                                then 
                                                    case when exists (select 1
                                                                        from FORMSIGNSORG
                                                                        where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                                        and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                        then
                                                        (select first 1 case SIGNERCODE
                                                                when 0 then 2
                                                                when 1 then 1
                                                                when 2 then 3
                                                                when 3 then 17
                                                                when 4 then 12
                                                                when 6 then 12
                                                               end as SIGNERCODE
                                                        from FORMSIGNSORG
                                                        where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                                and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                        else 24
                                                    end
                                                when 3 
                                                then
                                                    case when exists (select 1
                                                                    from FORMSIGNSORG
                                                                    where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 2 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                    then
                                                    (select first 1 case SIGNERCODE
                                                            when 0 then 2
                                                            when 1 then 1
                                                            when 2 then 3
                                                            when 3 then 17
                                                            when 4 then 12
                                                            when 6 then 12
                                                           end as SIGNERCODE
                                                    from FORMSIGNSORG
                                                    where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 2 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                    else 24
                                                    end
                                                when 17 
                                                then
                                                    case when exists (select 1
                                                                    from FORMSIGNSORG
                                                                    where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                    then
                                                    (select first 1 case SIGNERCODE
                                                            when 0 then 2
                                                            when 1 then 1
                                                            when 2 then 3
                                                            when 3 then 17
                                                            when 4 then 12
                                                            when 6 then 12
                                                           end as SIGNERCODE
                                                    from FORMSIGNSORG
                                                    where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = @SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                    else 24
                                                    end                                
                                             -- [DEV 29.02.2011] 
                                             when 6
                                                then
                                                    case when FJ.SEND_PERSON = 4
                                                        then 19 /*HasKvt1  = Delivered in primary docs if it was sended to partenr*/
                                                        else 6
                                                    end
                                             when 15 then 20 /*Imported = AdmittedToWork*/
                                             else  C.SENDSTT 
                                         end as SENDSTT 
                                    FROM CARD C";

                            // Joins whichever FJ table held the card, so FJ.SEND_PERSON in the
                            // CASE comes from that table.
                            if(isPtimReport)
                            {
                                cmd.CommandText += @" INNER JOIN FJ1201002_MAIN FJ ON FJ.CARDCODE = C.CODE
                                    WHERE 
                                        FJ.CARDCODE = @CD ";
                            }
                            else
                            {
                                cmd.CommandText += @" INNER JOIN FJ1201202_MAIN FJ ON FJ.CARDCODE = C.CODE
                                    WHERE 
                                        FJ.CARDCODE = @CD ";
                            }

                            cmd.Parameters.AddWithValue("SUBSYSTEM", (int)RuleFormSignsOrg.SignsCode.DocFlow);
                            cmd.Parameters.AddWithValue("CD", cardCode);

                            // For FJ cards, the reported card is the card itself.
                            newVerCardCode = cardCode;

                            using(FbDataReader rdr = cmd.ExecuteReader())
                            {
                                if(rdr.Read())
                                {
                                    object tmp = rdr.GetValue(0);
                                    
                                    if(tmp!= null && tmp != DBNull.Value)
                                    {
                                        res = (DocSendStt)(Convert.ToInt32(tmp));
                                    }
                                }
                            }

                            return res;
                        }

                        // Finds the RDCARD rows sharing the given card's VERREF and keeps the last
                        // version (ISLASTVER NULL or positive). NEXTSIGNSTT, when set, overrides
                        // CARD.SENDSTT. Example: if the latest version has NEXTSIGNSTT 5, the
                        // method returns 5 and that version's CARDCODE. A NULL VERREF matches
                        // nothing, and if several rows qualify, the first one read wins.
                        cmd.CommandText = @"SELECT R.CARDCODE,
                                 COALESCE(R.NEXTSIGNSTT, C.SENDSTT) SENDSTT
                          FROM RDCARD R
                          INNER JOIN CARD C ON R.CARDCODE=C.CODE
                          WHERE ( R.ISLASTVER IS NULL or R.ISLASTVER > 0 )
                                AND R.VERREF = (SELECT VERREF FROM RDCARD WHERE RDCARD.CARDCODE=@CD)";

                        cmd.Parameters.AddWithValue("CD", cardCode);

                        using(FbDataReader rdr = cmd.ExecuteReader())
                        {
                            if(rdr.Read())
                            {
                                object tmp = rdr.GetValue(0);
                                object tmp2 = rdr.GetValue(1);
                                if(tmp != null && tmp != DBNull.Value)
                                {
                                    newVerCardCode = Convert.ToInt64(tmp);
                                }
                                if(tmp2 != null && tmp2 != DBNull.Value)
                                {
                                    res = (DocSendStt)(Convert.ToInt32(tmp2));
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the months, other than curPerDate, that hold documents with any of the four
        /// counters positive for the user, as a sorted list without duplicates. The RDCARD query
        /// runs on every call. For SoleDoc, the two FJ tables are read too, each only when
        /// docTypeFilter is empty or contains its type.
        /// </summary>
        public RstDocUreadDates[] GetRstDocUseradDates(
            long idOrg, long userId, 
            DateTime curPerDate, RTFDocPart rtfDocPart, 
            List<int> docTypeFilter,
            bool isJournalAutoProc)
        {
            List<RstDocUreadDates> res = new List<RstDocUreadDates>();

            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmd = connect.CreateCommand())
                {
                    StringBuilder sb = new StringBuilder();

                    // Grouped by document date. uread counts CARDUREAD2 rows (doctype 2) for the
                    // user across the day's cards. The other three sum per-card counts of
                    // operations, appointments and notes whose UREAD is not 1. Operations count
                    // only on cards with SENDSTT 20 and only when their STT is not 2.
                    sb.Append(@"select r.docdate,
                             count(u.docid) as uread,
                             sum((select count(op.code) from rdopers op where op.rdcode = r.code and c.sendstt = 20 and (op.uread <> 1 or op.uread is null)  and (op.stt <> 2 or op.stt is null))) as opureadcnt,
                             sum((select count (app.code) from rdappointment app where app.cardcode = c.code and (app.uread <> 1 or app.uread is null))) as appureadcnt,
                             sum((select count (nt.code) from rdnote nt where nt.cardcode = c.code and (nt.uread <> 1 or nt.uread is null ))) as ntureadcnt   
                      from card c
                      inner join rdcard r on c.code= r.cardcode
                      left join carduread2 u on c.code = u.docid and u.doctype = 2 and u.usr = @idusr
                      where c.idorg = @idorg
                      and r.partcode = @part
                      and (r.islastver is null or r.islastver > 0)");


                    // The type list applies to PCTTYPE for PCTNakl and to SDOCTYPE for SoleDoc,
                    // written inline.
                    if(docTypeFilter != null && docTypeFilter.Count > 0)
                    {
                        sb.Append(" and ");

                        if(rtfDocPart == RTFDocPart.PCTNakl)
                        {
                            sb.Append(" r.pcttype in ( ");
                        }
                        else if(rtfDocPart == RTFDocPart.SoleDoc)
                        {
                            sb.Append(" r.sdoctype in ( ");
                        }

                        bool firstType = true;
                        foreach(int dct in docTypeFilter)
                        {
                            if(!firstType)
                            {
                                sb.Append(",");
                            }
                            sb.Append(dct.ToString());
                            firstType = false;
                        }

                        sb.Append(" )");
                    }

                    if(isJournalAutoProc)
                    {
                        sb.Append(" and ");
                        sb.Append(" exists (select 1 from logsevent le where le.cardcode = c.code) ");
                    }

                    // group by 1 groups by the first select column, the document date.
                    sb.AppendLine(" group by 1 ");

                    cmd.CommandText = sb.ToString();

                    cmd.Parameters.AddWithValue("idorg", idOrg);
                    cmd.Parameters.AddWithValue("idusr", userId);
                    cmd.Parameters.AddWithValue("part", (int)rtfDocPart);

                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            RstDocUreadDates addon = new RstDocUreadDates();
                            // Rows with a NULL date are skipped.
                            if (!rdr.IsDBNull(0))
                            {
                                if (rdr.GetInt32(1) > 0 || rdr.GetInt32(2) > 0 || rdr.GetInt32(3) > 0 || rdr.GetInt32(4) > 0)
                                {
                                    addon.PerType = EPeriodType.Month;
                                    addon.PerDate = rdr.GetDateTime(0);
                                    // Moves the date to the first of its month: a date on the 17th
                                    // gets AddDays(1 - 17), that is AddDays(-16). The time of day
                                    // is kept.
                                    addon.PerDate = addon.PerDate.AddDays(1 - addon.PerDate.Day);

                                    // BinarySearch tells whether the month is already present,
                                    // which works because the list is sorted again after every
                                    // insert. RstDocUreadDates must therefore be comparable for
                                    // both calls. The current period is never added.
                                    if (addon.PerDate != curPerDate && res.BinarySearch(addon) < 0)
                                    {
                                        res.Add(addon);
                                        res.Sort();
                                    }
                                }
                            }
                        }
                    }

                    // For SoleDoc, the FJ tables are checked too; with no type filter, both are
                    // read.
                    if(rtfDocPart == RTFDocPart.SoleDoc)
                    {
                        bool checkDod = true;
                        bool checkWarrant = true;

                        if(docTypeFilter != null && docTypeFilter.Count > 0)
                        {
                            checkDod = docTypeFilter.Contains((int)SDoc.DoD);
                        }
                        if(docTypeFilter != null && docTypeFilter.Count > 0)
                        {
                            checkWarrant = docTypeFilter.Contains((int)SDoc.Warrant);
                        }

                        if(checkDod | checkWarrant)
                        {
                            StringBuilder sbDod = new StringBuilder();
                            StringBuilder sbWarrant = new StringBuilder();

                            if(checkDod)
                            {
                                // DoD query on FJ1201002_MAIN, grouped by N11. The inner join to
                                // CARDUREAD2 (doctype 1) means only documents with such a row for
                                // the user appear, and the three other counters are fixed at 0.
                                sbDod.Append(@"select fj.n11 as DOCDATE,
                                 count(u.docid) as uread,
                                 0 as opureadcnt,
                                 0 as appureadcnt,
                                 0 as ntureadcnt   
                          from card c
                          inner join FJ1201002_MAIN fj on c.code= fj.cardcode
                          inner join carduread2 u on c.code = u.docid and u.doctype = 1 and u.usr = @idusr
                          where c.idorg = @idorg /*and fj.send_dpa is null*/ ");
                            }

                            if(checkWarrant)
                            {
                                // Warrant variant on FJ1201202_MAIN, grouped by N12, with the same
                                // join and constant counters.
                                sbWarrant.Append(@"select fj.n12 as DOCDATE,
                                 count(u.docid) as uread,
                                 0 as opureadcnt,
                                 0 as appureadcnt,
                                 0 as ntureadcnt   
                          from card c
                          inner join FJ1201202_MAIN fj on c.code= fj.cardcode
                          inner join carduread2 u on c.code = u.docid and u.doctype = 1 and u.usr = @idusr
                          where c.idorg = @idorg /*and fj.send_dpa is null*/ ");
                            }

                            if(isJournalAutoProc)
                            {
                                sbDod.Append(" and ");
                                sbDod.Append(" exists (select 1 from logsevent le where le.cardcode = c.code) ");
                                sbWarrant.Append(" and ");
                                sbWarrant.Append(" exists (select 1 from logsevent le where le.cardcode = c.code) ");
                            }

                            // Both builders get the group by even when one of them will not run;
                            // only the builders chosen by checkDod and checkWarrant are executed.
                            sbDod.AppendLine(" group by 1 ");
                            sbWarrant.AppendLine(" group by 1 ");

                            // The same command is reused with idorg, idusr and part still bound;
                            // the FJ texts use only idorg and idusr.
                            if(checkDod)
                            {
                                cmd.CommandText = sbDod.ToString();

                                using(FbDataReader rdr = cmd.ExecuteReader())
                                {
                                    while(rdr.Read())
                                    {
                                        RstDocUreadDates addon = new RstDocUreadDates();
                                        if(!rdr.IsDBNull(0))
                                        {
                                            // In this pass the three counters after uread are
                                            // constant 0, so only uread decides whether the month
                                            // is added.
                                            if(rdr.GetInt32(1) > 0 || rdr.GetInt32(2) > 0 || rdr.GetInt32(3) > 0 || rdr.GetInt32(4) > 0)
                                            {
                                                addon.PerType = EPeriodType.Month;
                                                addon.PerDate = rdr.GetDateTime(0);
                                                addon.PerDate = addon.PerDate.AddDays(1 - addon.PerDate.Day);

                                                if(addon.PerDate != curPerDate && res.BinarySearch(addon) < 0)
                                                {
                                                    res.Add(addon);
                                                    res.Sort();
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if(checkWarrant)
                            {
                                cmd.CommandText = sbWarrant.ToString();

                                using(FbDataReader rdr = cmd.ExecuteReader())
                                {
                                    while(rdr.Read())
                                    {
                                        RstDocUreadDates addon = new RstDocUreadDates();
                                        if(!rdr.IsDBNull(0))
                                        {
                                            if(rdr.GetInt32(1) > 0 || rdr.GetInt32(2) > 0 || rdr.GetInt32(3) > 0 || rdr.GetInt32(4) > 0)
                                            {
                                                addon.PerType = EPeriodType.Month;
                                                addon.PerDate = rdr.GetDateTime(0);
                                                addon.PerDate = addon.PerDate.AddDays(1 - addon.PerDate.Day);

                                                if(addon.PerDate != curPerDate && res.BinarySearch(addon) < 0)
                                                {
                                                    res.Add(addon);
                                                    res.Sort();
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

            return res.ToArray();
        }

        /// <summary>
        /// Records whether a template is in use, in RDUSERTMPLUSING or RDSYSTMPLUSING. It checks
        /// for the template's row and then either updates INUSE or inserts a new row, all in one
        /// transaction.
        /// </summary>
        public void MarkRtfTmplAsUsed(int tmplCode, bool isUser, short inUse)
        {
            using (FbConnection connect = DBConnect.NewConnect())
            {
                FbTransaction trans = null;
                try
                {
                    trans = connect.BeginTransaction();
                    using (FbCommand cmd = connect.CreateCommand())
                    {
                        using (FbCommand QInsert = connect.CreateCommand())
                        {
                            using (FbCommand QSelect = connect.CreateCommand())
                            {
                                cmd.Transaction = trans;
                                QInsert.Transaction = trans;
                                QSelect.Transaction = trans;

                                // isUser picks the table for all three statements, so the check
                                // and the write always target the same table.
                                if (isUser)
                                {
                                    cmd.CommandText = "UPDATE RDUSERTMPLUSING SET INUSE=@INUSE WHERE TMPLCODE = @TMPLCODE ";
                                    QInsert.CommandText = "INSERT INTO RDUSERTMPLUSING(TMPLCODE, INUSE) VALUES(@TMPLCODE, @INUSE) ";
                                    QSelect.CommandText = "select 1 from RDUSERTMPLUSING where TMPLCODE = @TMPLCODE ";
                                }
                                else
                                {
                                    cmd.CommandText = "UPDATE RDSYSTMPLUSING SET INUSE=@INUSE WHERE TMPLCODE = @TMPLCODE ";
                                    QInsert.CommandText = "INSERT INTO RDSYSTMPLUSING(TMPLCODE, INUSE) VALUES(@TMPLCODE, @INUSE) ";
                                    QSelect.CommandText = "select 1 from RDSYSTMPLUSING where TMPLCODE = @TMPLCODE ";
                                }

                                QSelect.Parameters.AddWithValue("@TMPLCODE", tmplCode);
                                object obj = QSelect.ExecuteScalar();

                                // No row yet means insert; an existing row gets its INUSE
                                // overwritten.
                                if(obj == null || obj == DBNull.Value)
                                {
                                    QInsert.Parameters.AddWithValue("@INUSE", inUse);
                                    QInsert.Parameters.AddWithValue("@TMPLCODE", tmplCode);

                                    QInsert.ExecuteNonQuery();
                                }
                                else
                                {
                                    cmd.Parameters.AddWithValue("@INUSE", inUse);
                                    cmd.Parameters.AddWithValue("@TMPLCODE", tmplCode);

                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                    trans.Commit();
                }
                catch
                {
                    if(trans != null)
                    {
                        trans.Rollback();
                    }
                }
                finally
                {
                    if(trans != null)
                    {
                        trans.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Loads into tmplDS the operations of one card, the template operations that refer to
        /// them, and their document type refs. The joins follow RDCARD.CODE to RDOPERS.RDCODE,
        /// RDOPERS.CODE to RDTMPLOPERS.REFCODE, and RDTMPLOPERS.CODE to RDTMPLOPREFS.OPTMPLCODE.
        /// Each table is loaded from its own reader into rows the DataSet already holds.
        /// </summary>
        public void FillRtfOpers(RTFTmplDS tmplDS, long cardCode)
        {
            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmdOpers = connect.CreateCommand())
                {
                    using (FbCommand cmdOps = connect.CreateCommand())
                    {
                        using (FbCommand cmdOpds = connect.CreateCommand())
                        {
                            cmdOpers.CommandText = @"SELECT RDOPERS.* FROM RDOPERS, RDCARD WHERE RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = @CARDCODE";
                            cmdOps.CommandText = @"SELECT RDTMPLOPERS.* FROM RDTMPLOPERS, RDOPERS, RDCARD WHERE RDTMPLOPERS.REFCODE = RDOPERS.CODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = @CARDCODE";
                            cmdOpds.CommandText = @"SELECT RDTMPLOPREFS.* FROM RDTMPLOPREFS, RDTMPLOPERS, RDOPERS, RDCARD WHERE RDTMPLOPREFS.OPTMPLCODE = RDTMPLOPERS.CODE AND RDTMPLOPERS.REFCODE = RDOPERS.CODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = @CARDCODE";

                            cmdOpers.Parameters.AddWithValue("CARDCODE", cardCode);
                            cmdOps.Parameters.AddWithValue("CARDCODE", cardCode);
                            cmdOpds.Parameters.AddWithValue("CARDCODE", cardCode);

                            using (FbDataReader rdrOp = cmdOpers.ExecuteReader())
                                tmplDS.RDOPERS.Load(rdrOp);

                            using (FbDataReader rdrOps = cmdOps.ExecuteReader())
                                tmplDS.RDTMPLOPERATIONS.Load(rdrOps);

                            using (FbDataReader rdrOpds = cmdOpds.ExecuteReader())
                                tmplDS.RDTMPLOPDOCTYPESREF.Load(rdrOpds);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the same three levels for every card of an organisation, leaving out cards in the
        /// trash and cards whose SENDSTT is AdmittedToWork.
        /// </summary>
        public void FillRtfOpersByOrg(RTFTmplDS tmplDS, long orgCode)
        {
            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmdOpers = connect.CreateCommand())
                {
                    using (FbCommand cmdOps = connect.CreateCommand())
                    {
                        using (FbCommand cmdOpds = connect.CreateCommand())
                        {
                            // Operations come with a display DOCNAME built from '№', the card
                            // number, a space and the card's DOCNAME; in Firebird, a NULL part
                            // makes the whole value NULL. The join to RDTMPLOPERS gives one row
                            // per template operation and allows ordering by INOUTTYPE. Operations
                            // without a template operation are not returned.
                            cmdOpers.CommandText = @"SELECT RDOPERS.*, ('№' || RDCARD.NUM || ' ' || CARD.DOCNAME) as DOCNAME FROM RDOPERS, RDTMPLOPERS, RDCARD, CARD WHERE RDOPERS.CODE = RDTMPLOPERS.REFCODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = @ORGCODE AND CARD.SENDSTT <> @SENDSTT AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1) ORDER BY RDTMPLOPERS.INOUTTYPE";
                            cmdOps.CommandText = @"SELECT RDTMPLOPERS.* FROM RDTMPLOPERS, RDOPERS, RDCARD, CARD WHERE RDTMPLOPERS.REFCODE = RDOPERS.CODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = @ORGCODE AND CARD.SENDSTT <> @SENDSTT AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)";
                            cmdOpds.CommandText = @"SELECT RDTMPLOPREFS.* FROM RDTMPLOPREFS, RDTMPLOPERS, RDOPERS, RDCARD, CARD WHERE RDTMPLOPREFS.OPTMPLCODE = RDTMPLOPERS.CODE AND RDTMPLOPERS.REFCODE = RDOPERS.CODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = @ORGCODE AND CARD.SENDSTT <> @SENDSTT AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)";

                            cmdOpers.Parameters.AddWithValue("ORGCODE", orgCode);
                            cmdOps.Parameters.AddWithValue("ORGCODE", orgCode);
                            cmdOpds.Parameters.AddWithValue("ORGCODE", orgCode);

                            // Trash is tested as NULL or below 1, so both unset and 0 count as not
                            // in the trash.
                            cmdOpers.Parameters.AddWithValue("SENDSTT", (int)DocSendStt.AdmittedToWork);
                            cmdOps.Parameters.AddWithValue("SENDSTT", (int)DocSendStt.AdmittedToWork);
                            cmdOpds.Parameters.AddWithValue("SENDSTT", (int)DocSendStt.AdmittedToWork);

                            using (FbDataReader rdrOp = cmdOpers.ExecuteReader())
                                tmplDS.RDOPERS.Load(rdrOp);

                            using (FbDataReader rdrOps = cmdOps.ExecuteReader())
                                tmplDS.RDTMPLOPERATIONS.Load(rdrOps);

                            using (FbDataReader rdrOpds = cmdOpds.ExecuteReader())
                                tmplDS.RDTMPLOPDOCTYPESREF.Load(rdrOpds);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the three operation tables of tmplDS in one transaction and returns the same
        /// DataSet. Child-to-parent links are recorded before DBConnect.UpdatePrepare runs on each
        /// table with its generator. Children are then re-pointed at the parents' CODE as it stands
        /// afterwards, so the links survive any code change made there.
        /// </summary>
        public RTFTmplDS UpdateRTFOpers(RTFTmplDS tmplDS)
        {
            // When all three tables are empty, the method returns without opening a connection.
            if (tmplDS.RDOPERS.Count == 0 && tmplDS.RDTMPLOPERATIONS.Count == 0 && tmplDS.RDTMPLOPDOCTYPESREF.Count == 0)
                return tmplDS;

            using (FbConnection connect = DBConnect.NewConnect())
            {
                // relations1 maps each RDOPERS row not in Deleted state to its RDTMPLOPERATIONS
                // children, matched by REFCODE.
                Dictionary<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDTMPLOPERATIONSRow>> relations1 = new Dictionary<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDTMPLOPERATIONSRow>>();

                foreach (RTFTmplDS.RDOPERSRow parent in tmplDS.RDOPERS)
                {
                    if (parent.RowState != DataRowState.Deleted)
                    {
                        if (!relations1.ContainsKey(parent))
                            relations1.Add(parent, new List<RTFTmplDS.RDTMPLOPERATIONSRow>());

                        // DataTable.Select with a text filter: for a parent with CODE -3 the
                        // filter is REFCODE=-3. Select leaves deleted rows out.
                        DataRow[] rows = tmplDS.RDTMPLOPERATIONS.Select(String.Format("REFCODE={0}", parent.CODE));
                        if (rows != null && rows.Length > 0)
                            foreach (DataRow row in rows)
                                relations1[parent].Add((RTFTmplDS.RDTMPLOPERATIONSRow)row);
                    }
                }

                // relations2 covers the RDOPERS self-reference through IDPARENT, so nested
                // operations keep their parent.
                Dictionary<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDOPERSRow>> relations2 = new Dictionary<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDOPERSRow>>();

                foreach (RTFTmplDS.RDOPERSRow parent in tmplDS.RDOPERS)
                {
                    if (parent.RowState != DataRowState.Deleted)
                    {
                        if (!relations2.ContainsKey(parent))
                            relations2.Add(parent, new List<RTFTmplDS.RDOPERSRow>());

                        DataRow[] rows = tmplDS.RDOPERS.Select(String.Format("IDPARENT={0}", parent.CODE));
                        if (rows != null && rows.Length > 0)
                            foreach (DataRow row in rows)
                                relations2[parent].Add((RTFTmplDS.RDOPERSRow)row);
                    }
                }

                // relations3 maps each live template operation to its RDTMPLOPDOCTYPESREF rows,
                // matched by OPTMPLCODE.
                Dictionary<RTFTmplDS.RDTMPLOPERATIONSRow, List<RTFTmplDS.RDTMPLOPDOCTYPESREFRow>> relations3 = new Dictionary<RTFTmplDS.RDTMPLOPERATIONSRow, List<RTFTmplDS.RDTMPLOPDOCTYPESREFRow>>();

                foreach (RTFTmplDS.RDTMPLOPERATIONSRow parent in tmplDS.RDTMPLOPERATIONS)
                {
                    if (parent.RowState != DataRowState.Deleted)
                    {
                        if (!relations3.ContainsKey(parent))
                            relations3.Add(parent, new List<RTFTmplDS.RDTMPLOPDOCTYPESREFRow>());

                        DataRow[] rows = tmplDS.RDTMPLOPDOCTYPESREF.Select(String.Format("OPTMPLCODE={0}", parent.CODE));
                        if (rows != null && rows.Length > 0)
                            foreach (DataRow row in rows)
                                relations3[parent].Add((RTFTmplDS.RDTMPLOPDOCTYPESREFRow)row);
                    }
                }

                // Runs on the connection before the transaction starts, with one generator per
                // table; the key column is CODE in all three.
                DBConnect.UpdatePrepare(connect, tmplDS.RDOPERS, "CODE", "GEN_RDOPERS_ID");
                DBConnect.UpdatePrepare(connect, tmplDS.RDTMPLOPERATIONS, "CODE", "GEN_RDTMPLOPERS_ID");
                DBConnect.UpdatePrepare(connect, tmplDS.RDTMPLOPDOCTYPESREF, "CODE", "GEN_RDTMPLOPREFS_ID");

                // Example: an operation held CODE -3 and its child REFCODE -3. If UpdatePrepare
                // changed the parent's CODE to 815, the child's REFCODE becomes 815 here.
                foreach (KeyValuePair<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDTMPLOPERATIONSRow>> item in relations1)
                    foreach (RTFTmplDS.RDTMPLOPERATIONSRow child in item.Value)
                        child.REFCODE = item.Key.CODE;

                // Children of a parent now in Deleted state lose their IDPARENT; children of a
                // live parent take its current CODE. Deleted children are left untouched in both
                // cases.
                foreach (KeyValuePair<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDOPERSRow>> item in relations2)
                {
                    if (item.Key.RowState == DataRowState.Deleted)
                    {
                        foreach (RTFTmplDS.RDOPERSRow child in item.Value)
                        {
                            if (child.RowState != DataRowState.Deleted)
                                child.SetIDPARENTNull();
                        }
                    }
                    else
                    {
                        foreach (RTFTmplDS.RDOPERSRow child in item.Value)
                        {
                            if (child.RowState != DataRowState.Deleted)
                                child.IDPARENT = item.Key.CODE;
                        }
                    }
                }

                // Same re-pointing for document type refs, using the template operation's current
                // CODE.
                foreach (KeyValuePair<RTFTmplDS.RDTMPLOPERATIONSRow, List<RTFTmplDS.RDTMPLOPDOCTYPESREFRow>> item in relations3)
                    foreach (RTFTmplDS.RDTMPLOPDOCTYPESREFRow child in item.Value)
                        child.OPTMPLCODE = item.Key.CODE;

                FbTransaction trans = null;

                try
                {
                    trans = connect.BeginTransaction();

                    using (FbDataAdapter opersAdapter = GetOpersDBAdapter(connect, trans))
                    {
                        using (FbDataAdapter tmplOpersAdapter = GetTmplOpersDBAdapter(connect, trans))
                        {
                            using (FbDataAdapter tmplOpRefsAdapter = GetTmplOpRefsDBAdapter(connect, trans))
                            {
                                try
                                {
                                    // Parents are saved before children so that the foreign keys
                                    // exist. Any failure rolls back all three tables, and the
                                    // exception is rethrown to the caller.
                                    opersAdapter.Update(tmplDS.RDOPERS);
                                    tmplOpersAdapter.Update(tmplDS.RDTMPLOPERATIONS);
                                    tmplOpRefsAdapter.Update(tmplDS.RDTMPLOPDOCTYPESREF);
                                }
                                finally
                                {
                                    DBConnect.DisposeAdapterCommands(opersAdapter);
                                    DBConnect.DisposeAdapterCommands(tmplOpersAdapter);
                                    DBConnect.DisposeAdapterCommands(tmplOpRefsAdapter);
                                }
                            }
                        }
                    }

                    trans.Commit();
                }
                catch
                {
                    if (trans != null) trans.Rollback();
                    throw;
                }
                finally
                {
                    if (trans != null) trans.Dispose();
                }
            }

            return tmplDS;
        }

        /// <summary>
        /// Lists the user templates of one organisation plus the non-test system templates, for one
        /// part and one document type. rtfDocGrpType chooses the part and the column opType is
        /// compared with: OPTYPE for SoleLetter, PCTTYPE for PCTNakl, SDOCTYPE for SoleDoc.
        /// </summary>
        public RTFDocDS.RDTEMPLATEDataTable GetTemplateListByDocType(short opType, long idOrg, RtfDocGrpType rtfDocGrpType)
        {
            RTFDocDS.RDTEMPLATEDataTable res = new RTFDocDS.RDTEMPLATEDataTable();
            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmd = connect.CreateCommand())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(@"select RDUSERTMPL.CODE, CHARCODE, NAME, 1 as ISUSER, PARTCODE,                               
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              IDGRP
                             from RDUSERTMPL where ORGCODE = @ORG");
                    sb.Append(" and PARTCODE = @PART");
                    // This first switch adds both the condition and its parameters; the second
                    // switch below only repeats the condition for the system branch, which reuses
                    // the same parameters.
                    switch (rtfDocGrpType)
                    {
                        case RtfDocGrpType.SoleLetter:
                            cmd.Parameters.AddWithValue("PART", (int)RTFDocPart.SoleLetter);
                            sb.Append(" and OPTYPE = @OPTYPE");
                            cmd.Parameters.AddWithValue("OPTYPE", opType);
                            break;
                        case RtfDocGrpType.PCTNakl:
                            cmd.Parameters.AddWithValue("PART", (int)RTFDocPart.PCTNakl);
                            sb.Append(" and PCTTYPE = @PCTTYPE");
                            cmd.Parameters.AddWithValue("PCTTYPE", opType);
                            break;
                        case RtfDocGrpType.SoleDoc:
                            cmd.Parameters.AddWithValue("PART", (int)RTFDocPart.SoleDoc);
                            sb.Append(" and SDOCTYPE = @SDOCTYPE");
                            cmd.Parameters.AddWithValue("SDOCTYPE", opType);
                            break;
                    }

                    // Both branches return the same columns in the same order, which UNION ALL
                    // requires; ISUSER tells the two apart.
                    sb.Append(" union all ");
                    sb.Append(@"select RDSYSTMPL.CODE, CHARCODE, NAME, 0 as ISUSER, PARTCODE,
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              IDGRP
                             from RDSYSTMPL");

                    
                    // System templates have no organisation, and TEST 0 or NULL keeps test
                    // templates out.
                    sb.Append(" where PARTCODE = @PART AND COALESCE(RDSYSTMPL.TEST, 0) = 0");

                    switch (rtfDocGrpType)
                    {
                        case RtfDocGrpType.SoleLetter:
                            sb.Append(" and OPTYPE = @OPTYPE");
                            break;
                        case RtfDocGrpType.PCTNakl:
                            sb.Append(" and PCTTYPE = @PCTTYPE");
                            break;
                        case RtfDocGrpType.SoleDoc:
                            sb.Append(" and SDOCTYPE = @SDOCTYPE");
                            break;
                    }

                    cmd.CommandText = sb.ToString();

                    // @ORG appears only in the user branch.
                    cmd.Parameters.AddWithValue("ORG", idOrg);
                    
                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        res.Load(rdr);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Appointments and notes get generator codes, then both are saved in one transaction. A
        /// failure rolls back and is rethrown.
        /// </summary>
        public RTFTmplDS UpdateRTFActivities(RTFTmplDS tmplDS)
        {
            // Returns early when both tables are empty, without opening a connection.
            if (tmplDS.RDAppointment.Count == 0 && tmplDS.RDNote.Count == 0)
                return tmplDS;

            using (FbConnection connect = DBConnect.NewConnect())
            {
                // Codes are prepared on the connection before the transaction begins, with one
                // generator per table.
                DBConnect.UpdatePrepare(connect, tmplDS.RDAppointment, "CODE", "GEN_RDAPPOINTMENT_ID");
                DBConnect.UpdatePrepare(connect, tmplDS.RDNote, "CODE", "GEN_RDNOTE_ID");

                FbTransaction trans = null;

                try
                {
                    trans = connect.BeginTransaction();

                    using (FbDataAdapter appointmentAdapter = GetAppointmentDBAdapter(connect, trans))
                    {
                        using (FbDataAdapter noteAdapter = GetNoteDBAdapter(connect, trans))
                        {
                            try
                            {
                                appointmentAdapter.Update(tmplDS.RDAppointment);
                                noteAdapter.Update(tmplDS.RDNote);
                            }
                            finally
                            {
                                DBConnect.DisposeAdapterCommands(appointmentAdapter);
                                DBConnect.DisposeAdapterCommands(noteAdapter);
                            }
                        }
                    }

                    trans.Commit();
                }
                catch
                {
                    if (trans != null) trans.Rollback();
                    throw;
                }
                finally
                {
                    if (trans != null) trans.Dispose();
                }
            }

            return tmplDS;
        }

        /// <summary>
        /// Loads the appointments and notes attached to one card into tmplDS.
        /// </summary>
        public void FillRtfActivities(RTFTmplDS tmplDS, long cardCode)
        {
            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmdAppointment = connect.CreateCommand())
                {
                    using (FbCommand cmdNote = connect.CreateCommand())
                    {
                        cmdAppointment.CommandText = @"SELECT * FROM RDAPPOINTMENT WHERE RDAPPOINTMENT.CARDCODE = @CARDCODE";
                        cmdNote.CommandText = @"SELECT * FROM RDNOTE WHERE RDNOTE.CARDCODE = @CARDCODE";

                        cmdAppointment.Parameters.AddWithValue("CARDCODE", cardCode);
                        cmdNote.Parameters.AddWithValue("CARDCODE", cardCode);

                        using (FbDataReader rdrAppointment = cmdAppointment.ExecuteReader())
                            tmplDS.RDAppointment.Load(rdrAppointment);

                        using (FbDataReader rdrNote = cmdNote.ExecuteReader())
                            tmplDS.RDNote.Load(rdrNote);
                    }
                }
            }
        }

        /// <summary>
        /// Loads an organisation's appointments and notes from two sources. The first is rows
        /// stored with IDORG equal to the organisation, with a NULL DOCNAME. The second is rows
        /// attached to the organisation's cards not in the trash, with a DOCNAME of '№', the card
        /// number and the card name. UNION ALL returns a row from each branch it matches.
        /// </summary>
        public void FillRtfActivitiesByOrg(RTFTmplDS tmplDS, long orgCode)
        {
            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmdAppointment = connect.CreateCommand())
                {
                    using (FbCommand cmdNote = connect.CreateCommand())
                    {
                        cmdAppointment.CommandText = @"SELECT RDAPPOINTMENT.*, null as DOCNAME FROM RDAPPOINTMENT WHERE RDAPPOINTMENT.IDORG = @ORGCODE
                                                  UNION ALL
                                                  SELECT RDAPPOINTMENT.*, ('№' || RDCARD.NUM || ' ' || CARD.DOCNAME) as DOCNAME FROM RDAPPOINTMENT, RDCARD, CARD WHERE RDAPPOINTMENT.CARDCODE = CARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = @ORGCODE AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)";
                        cmdNote.CommandText = @"SELECT RDNOTE.*, null as DOCNAME FROM RDNOTE WHERE RDNOTE.IDORG = @ORGCODE
                                           UNION ALL
                                           SELECT RDNOTE.*, ('№' || RDCARD.NUM || ' ' || CARD.DOCNAME) as DOCNAME FROM RDNOTE, RDCARD, CARD WHERE RDNOTE.CARDCODE = CARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = @ORGCODE AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)";

                        cmdAppointment.Parameters.AddWithValue("ORGCODE", orgCode);
                        cmdNote.Parameters.AddWithValue("ORGCODE", orgCode);

                        using (FbDataReader rdrAppointment = cmdAppointment.ExecuteReader())
                            tmplDS.RDAppointment.Load(rdrAppointment);

                        using (FbDataReader rdrNote = cmdNote.ExecuteReader())
                            tmplDS.RDNote.Load(rdrNote);
                    }
                }
            }
        }

        /// <summary>
        /// Sets UREAD to 1 on one operation, appointment or note, with the table chosen by
        /// eventType.
        /// </summary>
        public void MarkEventAsReaded(long refCode, EventType eventType)
        {
            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmd = connect.CreateCommand())
                {
                    switch (eventType)
                    {
                        case EventType.Operation:
                            cmd.CommandText = @"UPDATE RDOPERS SET UREAD = 1 WHERE CODE = @CODE";
                            break;
                        case EventType.Appointment:
                            cmd.CommandText = @"UPDATE RDAPPOINTMENT SET UREAD = 1 WHERE CODE = @CODE";
                            break;
                        case EventType.Note:
                            cmd.CommandText = "UPDATE RDNOTE SET UREAD = 1 WHERE CODE = @CODE";
                            break;
                    }

                    cmd.Parameters.AddWithValue("CODE", refCode);
                    cmd.ExecuteNonQuery();
                        
                }
            }
        }

        /// <summary>
        /// Returns the operation events of a card. When the card's RDCARD row has a VERREF, events
        /// are read by that VERREF code instead, ordered by the VERSION of the RDCARD rows sharing
        /// it. Otherwise, events are read by the card code itself.
        /// </summary>
        public RTFTmplDS.RDOPEVENTSDataTable GetOpEvents(long cardCode)
        {
            RTFTmplDS.RDOPEVENTSDataTable res = new RTFTmplDS.RDOPEVENTSDataTable();
            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmdOpEvents = connect.CreateCommand())
                {
                    using (FbCommand cmd = connect.CreateCommand())
                    {
                        cmd.CommandText = @"SELECT VERREF FROM RDCARD WHERE RDCARD.CARDCODE = @CARDCODE";
                        cmd.Parameters.AddWithValue("CARDCODE", cardCode);

                        object obj = cmd.ExecuteScalar();

                        if (obj == null || obj == DBNull.Value)
                        {
                            cmdOpEvents.CommandText = @"SELECT * FROM RDOPEVENTS WHERE CARDCODE = @CARDCODE";
                        }
                        else
                        {
                            // cardCode is replaced by the VERREF before the parameter is bound
                            // below.
                            cardCode = Convert.ToInt64(obj);
                            // USER is quoted because it is a reserved word in Firebird.
                            cmdOpEvents.CommandText = @"SELECT E.CODE, E.CARDCODE, E.OPDATE,
                                 E.DESCRIPTION, E.""USER""
                          FROM RDOPEVENTS E
                          inner join RDCARD C on C.VERREF = E.CARDCODE 
                          WHERE E.CARDCODE = @CARDCODE
                          ORDER BY C.VERSION";
                        }

                        cmdOpEvents.Parameters.AddWithValue("CARDCODE", cardCode);

                        using (FbDataReader rdr = cmdOpEvents.ExecuteReader())
                        {
                            res.Load(rdr);
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the RDOPERS row with the given code, or an empty table.
        /// </summary>
        public RTFTmplDS.RDOPERSDataTable GetRDOpByOpCode(long opCode)
        {
            RTFTmplDS.RDOPERSDataTable res = new RTFTmplDS.RDOPERSDataTable();
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"SELECT * FROM RDOPERS WHERE CODE = @CODE";
                    cmd.Parameters.AddWithValue("CODE", opCode);
                        
                    using(FbDataReader rdr = cmd.ExecuteReader())
                    {
                        res.Load(rdr);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Web correspondence list: last-version RDCARD rows of the SoleDoc part with CHARCODE
        /// LETTER, for one organisation, with no date or trash filter. UREADCNT is 1 when the user
        /// has a CARDUREAD2 row for the card's current SENDSTT.
        /// </summary>
        public RTFDocDS.RDRSTDataTable GetWebCorrespondenceRst(long orgCode, long userID)
        {
            RTFDocDS.RDRSTDataTable res = new RTFDocDS.RDRSTDataTable();

            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"select R.CODE, R.CARDCODE,
                                 R.DOCDATE, R.NUM, R.PEDRPOU, R.PNAME, R.DOCSUM,
                                 R.PARTCODE PARTCODE, R.SDOCTYPE, R.PCTTYPE, R.ROUTE, C.MODDATE MODDATE,
                                 C.STATUS STATUS, C.SENDSTT SENDSTT, C.DOCNAME,
                                 case when CU.DOCID > 0
                                  then 1
                                  else 0
                                 end as UREADCNT
                            from RDCARD R
                            inner join CARD C on C.CODE = R.CARDCODE
                            left join CARDUREAD2 CU on R.CARDCODE = CU.DOCID and CU.DOCTYPE = 2 and CU.USR = @USR and CU.OPERTYPE = C.SENDSTT
                            where C.IDORG = @IDORG
                                and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)
                            /*AND_FILTER*/";

                    StringBuilder sbFilter = new StringBuilder();

                    // The builder is still empty here, so no leading and is written.
                    if(sbFilter.Length > 0)
                    {
                        sbFilter.Append(" and ");
                    }

                    sbFilter.Append(" R.PARTCODE = @PARTCODE");
                    cmd.Parameters.AddWithValue("PARTCODE", (int)RTFDocPart.SoleDoc);

                    if(sbFilter.Length > 0)
                    {
                        sbFilter.Append(" and ");
                    }
                    // The LETTER cards read here are the ones GetGalsaRix2 leaves out of its
                    // registry.
                    sbFilter.Append(" R.CHARCODE IN ('LETTER')");

                    cmd.Parameters.AddWithValue("USR", userID);
                    cmd.Parameters.AddWithValue("IDORG", orgCode);

                    // Conditions go through the same marker-based SQLTools.InsertFilters call as
                    // GetGalsaRix2's first pass.
                    SQLTools.InsertFilters(cmd, sbFilter.ToString());

                    using(FbDataReader rdr = cmd.ExecuteReader())
                    {
                        res.Load(rdr);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Maps an RDCARD code to its CARD code; returns -1 when the row is missing or the value is
        /// NULL.
        /// </summary>
        public long GetCardCodeByRDCode(long rdCode)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" SELECT CARDCODE FROM RDCARD WHERE CODE= @CODE ";
                    cmd.Parameters.AddWithValue("CODE", rdCode);

                    object obj = cmd.ExecuteScalar();
                    if(obj != null && obj != DBNull.Value)
                    {
                        return Convert.ToInt64(obj);
                    }
                }
            }
            return -1L;
        }

        /// <summary>
        /// Returns a card's RDCARD CHARCODE, or an empty string when the row is missing or the
        /// value is NULL.
        /// </summary>
        public string GetCharcodeByCardcode(long cardcode)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"SELECT CHARCODE FROM RDCARD WHERE CARDCODE = @CARDCODE";
                    cmd.Parameters.AddWithValue("CARDCODE", cardcode);

                    object obj = cmd.ExecuteScalar();
                    if(obj != null && obj != DBNull.Value)
                    {
                        return obj.ToString();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Lists operations of PCTNakl cards in the period, for cards with SENDSTT 20 and
        /// operations whose STT is not 2. There is one row per operation and document type ref. The
        /// partner name comes from the operation or, when NULL, from the first HBPARTNER row with
        /// its EDRPOU.
        /// </summary>
        public RTFDocDS.RDOPWAITRSTDataTable GetWaitOpRst(RTFGalsaRixParams prms)
        {
            RTFDocDS.RDOPWAITRSTDataTable res = new RTFDocDS.RDOPWAITRSTDataTable();

            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmd = connect.CreateCommand())
                {
                    // OP.STT <> 2 is not true for a NULL STT, so operations without a state are
                    // not listed, unlike the registry's OPUREADCNT subquery, which accepts NULL.
                    // The period is half-open, as in GetGalsaRix2.
                    cmd.CommandText = @"select OP.CODE,
                                R.CARDCODE,
                                R.DOCDATE,
                                OP.PEDRPOU as POPEDRPOU,
                                COALESCE (OP.PNAME, (SELECT first 1 NAME FROM hbpartner WHERE NUM = OP.PEDRPOU )) as POPNAME,
                                OPTR.SDOCCODE as DOCTYPE,
                                OP.NAME as OPNAME,
                                C.DOCNAME as PCTNAME,                                
                                OPT.INOUTTYPE as ROUTE,
                                SDOC.NAME as DOCTYPENAME
                                from RDCARD R
                                inner join CARD C on C.CODE = R.CARDCODE
                                inner join rdopers OP on OP.rdcode = R.code
                                inner join rdtmplopers OPT on OPT.refcode = OP.code
                                inner join rdtmploprefs OPTR on OPTR.optmplcode = OPT.code
                                inner join hbsdoc SDOC on SDOC.code = OPTR.sdoccode
                            where C.IDORG = @IDORG
                                and R.DOCDATE >= @DBEG
                                and R.DOCDATE < @DEND                        
                                and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)
                                and C.SENDSTT = 20 
                                and OP.STT <> 2
                            /*AND_FILTER*/";

                    StringBuilder sbFilter = new StringBuilder();

                    // Here the route filter compares the template operation's INOUTTYPE, not
                    // RDCARD.ROUTE.
                    if(prms.Route.HasValue)
                    {
                        if(sbFilter.Length > 0)
                        {
                            sbFilter.Append(" and ");
                        }

                        sbFilter.Append(" OPT.INOUTTYPE = @ROUTE");

                        cmd.Parameters.AddWithValue("ROUTE", (int)prms.Route.Value);
                    }

                    if(sbFilter.Length > 0)
                    {
                        sbFilter.Append(" and ");
                    }

                    sbFilter.Append(" R.PARTCODE = @PARTCODE");

                    cmd.Parameters.AddWithValue("PARTCODE", RTFDocPart.PCTNakl);

                    // Type filters apply to OPTR.SDOCCODE regardless of part, since the part is
                    // fixed to PCTNakl above.
                    if((int)prms.DocTypeCode > 0)
                    {
                        if(sbFilter.Length > 0)
                        {
                            sbFilter.Append(" and ");
                        }

                        sbFilter.Append(" OPTR.SDOCCODE = @SDOCTYPE");
                        cmd.Parameters.AddWithValue("SDOCTYPE", prms.DocTypeCode);
                    }
                    else if(prms.DocTypeFilterList != null && prms.DocTypeFilterList.Count > 0)
                    {
                        if(sbFilter.Length > 0)
                        {
                            sbFilter.Append(" and ");
                        }
                        sbFilter.Append(" OPTR.SDOCCODE IN ( ");
                        bool firstType = true;
                        foreach(SDoc dct in prms.DocTypeFilterList)
                        {
                            if(!firstType)
                            {
                                sbFilter.Append(",");
                            }
                            sbFilter.Append(((int)dct).ToString());
                            firstType = false;
                        }
                        sbFilter.Append(" )");
                    }

                    if(prms.IsJournalAutoProc)
                    {
                        if(sbFilter.Length > 0)
                        {
                            sbFilter.Append(" and ");
                        }

                        sbFilter.Append(" EXISTS (SELECT 1 FROM LOGSEVENT WHERE CARDCODE = R.CARDCODE) ");
                    }

                    cmd.Parameters.AddWithValue("IDORG", prms.IDOrg);
                    cmd.Parameters.AddWithValue("DBEG", prms.DateBeg);
                    cmd.Parameters.AddWithValue("DEND", prms.DateEnd);

                    SQLTools.InsertFilters(cmd, sbFilter.ToString());
                    
                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        res.Load(rdr);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Sets STT on one operation; GetWaitOpRst leaves out operations whose STT is 2.
        /// </summary>
        public void SetNewPctOpStt(long opCode, short newStt)
        {
            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" UPDATE RDOPERS SET STT = @STT WHERE CODE = @CODE ";
                    cmd.Parameters.AddWithValue("STT", newStt);
                    cmd.Parameters.AddWithValue("CODE", opCode);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Tells whether any card links to this card through DOCRESLINKS, from a SoleLetter card
        /// (hasOpLink) and from a PCTNakl card (hasDocResLink). Both flags start false and stay
        /// false when no such link exists.
        /// </summary>
        public void CheckDocForExistingLinks(long cardCode, out bool hasOpLink, out bool hasDocResLink)
        {
            hasOpLink = hasDocResLink = false;

            using (FbConnection connect = DBConnect.NewConnect())
            {
                using (FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"SELECT 1 FROM DOCRESLINKS, CARD, RDCARD WHERE DOCRESLINKS.SRCCODE = CARD.CODE AND CARD.CODE = RDCARD.CARDCODE AND DSTCODE = @DSTCODE AND RDCARD.PARTCODE = @PARTCODE";

                    cmd.Parameters.AddWithValue("DSTCODE", cardCode);
                    cmd.Parameters.AddWithValue("PARTCODE", (int)RTFDocPart.SoleLetter);

                    object obj = cmd.ExecuteScalar();
                    if (obj != null && obj != DBNull.Value)
                        hasOpLink = Convert.ToInt32(obj) == 1;

                    // The same command runs again with only PARTCODE changed; DSTCODE stays bound.
                    cmd.Parameters["PARTCODE"].Value = (int)RTFDocPart.PCTNakl;
                    obj = cmd.ExecuteScalar();
                    if (obj != null && obj != DBNull.Value)
                        hasDocResLink = Convert.ToInt32(obj) == 1;
                }
            }
        }

        /// <summary>
        /// Deletes DOCRESLINKS rows by destination, by source, or by the exact pair when both are
        /// given; with both null, nothing runs.
        /// </summary>
        public void DeleteResLinksByCardCode(long? dstCardCode, long? srcCardCode)
        {
            if((dstCardCode == null) && (srcCardCode == null))
            {
                return;
            }
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    // Both codes given means only the link between exactly these two cards is
                    // removed.
                    if(dstCardCode != null && srcCardCode != null)
                    {
                        cmd.CommandText = @"DELETE FROM DOCRESLINKS WHERE SRCCODE = @SRCCARDCODE AND DSTCODE = @DSTCARDCODE";
                        cmd.Parameters.AddWithValue("SRCCARDCODE", srcCardCode.Value);
                        cmd.Parameters.AddWithValue("DSTCARDCODE", dstCardCode.Value);
                    }
                    else if(dstCardCode != null)
                    {
                        cmd.CommandText = @"DELETE FROM DOCRESLINKS WHERE DSTCODE = @DSTCARDCODE";
                        cmd.Parameters.AddWithValue("DSTCARDCODE", dstCardCode.Value);
                    }
                    else
                    {
                        cmd.CommandText = @"DELETE FROM DOCRESLINKS WHERE SRCCODE = @SRCCARDCODE";
                        cmd.Parameters.AddWithValue("SRCCARDCODE", srcCardCode.Value);
                    }
                    
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the DATA blob of the card's RDCARD row, or null when the row is missing or the
        /// value is NULL.
        /// </summary>
        public byte[] GetRTFScalarTmplData(long cardCode)
        {
            byte[] res = null;
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" select DATA from RDCARD where CARDCODE = @CARDCODE ";
                    cmd.Parameters.AddWithValue("@CARDCODE", cardCode);

                    object obj = cmd.ExecuteScalar();
                    if(obj != null && obj != DBNull.Value)
                    {
                        // A non-NULL blob comes back from the provider as a byte array, so the
                        // cast takes it as is.
                        res = (byte[])obj;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Reads the current value of GEN_DOCEXPPDF_ID2; gen_id with step 0 returns it without
        /// advancing. A missing or NULL value gives 0.
        /// </summary>
        public int GetIdGenDOCEXPPDF()
        {
            int res = 0;
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = "select gen_id (GEN_DOCEXPPDF_ID2, 0) from rdb$database";
                    object obj = null;
                    obj = cmd.ExecuteScalar();
                    if(obj != null && obj != DBNull.Value)
                    {
                        res = Convert.ToInt32(obj);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Sets GEN_DOCEXPPDF_ID2 to code.
        /// </summary>
        public void SetIdGenDOCEXPPDF(int code)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    // SET GENERATOR takes a literal, so the int value is formatted into the text.
                    cmd.CommandText = "set generator GEN_DOCEXPPDF_ID2 to " + code.ToString();
                    cmd.ExecuteNonQuery();
                }
            }

        }

        /// <summary>
        /// Adds a DOCEXPPDF row for a card and an organisation.
        /// </summary>
        public void InsertDocExpPdf(long cardcode, long idOgr)
        {
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" INSERT INTO DOCEXPPDF (CARDCODE, IDORG) VALUES (@codeval, @orgval)";
                    cmd.Parameters.AddWithValue("@codeval", cardcode);
                    cmd.Parameters.AddWithValue("@orgval", idOgr);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the largest BARCODE_COUNT recorded for a card, as text. MAX over no rows is
        /// NULL, which yields an empty string.
        /// </summary>
        public string GetBarcodeByCardcode(long cardcode)
        {
            string strresult = "";
            using(FbConnection connect = DBConnect.NewConnect())
            {
                using(FbCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" select MAX(BARCODE_COUNT) from docexppdf where cardcode = @codeval ";
                    cmd.Parameters.AddWithValue("@codeval", cardcode);

                    object obj = null;
                    obj = cmd.ExecuteScalar();
                    if(obj != null && obj != DBNull.Value)
                    {
                        strresult = obj.ToString();
                    }
                }
            }

            return strresult;
        }

    }
}
