/*
 * Provides two upgrade steps that work on a pair of Firebird connections: ClearData empties a
 * fixed list of tables in the target database, and AddOrg fills the target with organisation,
 * partner and street data read from the source database. Both inherit from OperationBase, take the
 * source connection, target connection and UpgMode through the constructor, and report through Run
 * and Description. AddOrg first copies whole tables through the base helpers, then makes a second
 * pass over source "Org" rows to fill lookup-based columns of the target org rows, then sets
 * missing partner short names. Run returns only true, so any failure reaches the caller as an
 * exception.
 */
using System;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;

namespace ZvitServerDataFB
{
  /// <summary>
  /// Upgrade step that deletes rows from the target database only; the source connection is never
  /// touched here.
  /// </summary>
  class ClearData : OperationBase
  {
    public ClearData(FbConnection fromDb, FbConnection toDb, UpgMode upgMode)
      :base(fromDb, toDb, upgMode)
    {

    }
    /// <summary>
    /// Reuses one command on _ToDb, changing CommandText before each ExecuteNonQuery, so the
    /// deletes run one at a time in the listed order. An exception from any delete outside the
    /// inner try ends the method, and the deletes after it do not run.
    /// </summary>
    public override bool Run()
    {
      using (FbCommand fbCmd = new FbCommand("delete from org", _ToDb))
      {
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from OrgAdr";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from OrgAdrTel";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from OrgBnk";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from OrgFnd";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from OrgKved";
        fbCmd.ExecuteNonQuery();
        // Only the REPCODE rows with CODE below 3 survive this step; for example, codes 1 and 2
        // stay and code 3 is removed.
        fbCmd.CommandText = "delete from REPCODE WHERE CODE >= 3";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from card";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from CARDJOURNALOPER";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from DOCSIGN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ0500102_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ0500102_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ1201002_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ1201002_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ1201102_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ1201102_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ1201202_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ1201202_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ1201501_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ1201501_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FJ1201501_TAB2";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0400B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0401B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0401B01_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0401B01_TAB2";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0402B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0403B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0404B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0405B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0405B01_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0406B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0406B01_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0407B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0407B01_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0408B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0408B01_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0409B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0409B01_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0410B01_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FP0410B01_TAB1";
        fbCmd.ExecuteNonQuery();
        // Any exception thrown by a delete in this block is swallowed by the empty catch. The FE
        // deletes after the one that failed are skipped, but the method goes on to FFPEN5_MAIN.
        try
        {
          fbCmd.CommandText = "delete from FE0400C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0401C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0402C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0403C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0404C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0405C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0405C01_TAB1";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0406C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0406C01_TAB1";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0407C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0407C01_TAB1";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0408C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0408C01_TAB1";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0409C01_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0409C01_TAB1";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0500D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0501D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0502D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0502D_TAB1";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0503D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0504D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0505D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0506D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0600D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0601D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0601D_TAB1";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0602D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0602D_TAB1";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0603D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0603D_TAB1";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0700D_MAIN";
          fbCmd.ExecuteNonQuery();
          fbCmd.CommandText = "delete from FE0701D_MAIN";
          fbCmd.ExecuteNonQuery();
        }
        catch
        {
        }
        // Deletes from here on are again outside any handler, so a failure here propagates out of
        // Run.
        fbCmd.CommandText = "delete from FFPEN5_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FFPEN5_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FFPEN6_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FFPEN6_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FINDANI";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FSPP_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FSPP_SRC";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FSPP_TAB1";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FYR_ROZ_MAIN";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBPARTNERGRP";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBPARTNER";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBPARTNERADR";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBPARTNERADRTEL";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBPARTNERBNK";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBPARTNERHISTORY";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from FORMPRTUSR";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBGOODSGRP";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBGOODS";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from PHYSPERSONS";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBVO";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from PHYSPERSONSEXP";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBRRO";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from MAILSERVERS";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from HBSTREET";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from ABLINKS";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from ABFOLDERS";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from EXPDOCCOUNTER";
        fbCmd.ExecuteNonQuery();
        fbCmd.CommandText = "delete from MEDOCONLINE";
        fbCmd.ExecuteNonQuery();
      }
      
      // Reached only when every delete outside the FE block has succeeded.
      return true;
    }

    /// <summary>
    /// Label for this step, taken from UpgFromPrev.UpgStepClear.
    /// </summary>
    public override string Description
    {
      get { return UpgFromPrev.UpgStepClear; }
    }
  }

  /// <summary>
  /// Upgrade step that copies organisation, partner and street data from _FromDb into _ToDb, then
  /// fixes up columns that need a reference-book lookup.
  /// </summary>
  class AddOrg : OperationBase
  {
    public AddOrg(FbConnection fromDb, FbConnection toDb, UpgMode upgMode)
      :base(fromDb, toDb, upgMode)
    {

    }

    /// <summary>
    /// The steps run in a fixed order: the table copies come first, then the Org lookup pass, which
    /// updates target org rows and so expects them to be filled already, then the partner
    /// short-name update.
    /// </summary>
    public override bool Run()
    {
      // Source names are passed as double-quoted, mixed-case identifiers, which Firebird matches
      // case-sensitively. Target names are unquoted upper case. The last two arguments are the key
      // column and the generator name for each target table.
      TableToTable(@"""HBStreet""", "HBSTREET", "CODE", "GEN_HBSTREET_ID");
      TableToTable(@"""Org""", "ORG", "CODE", "GEN_ORG_ID");
      TableToTable(@"""OrgAdr""", "ORGADR", "CODE", "GEN_ORGADR_ID");
      TableToTable(@"""OrgAdrTel""", "ORGADRTEL", "CODE", "GEN_ORGADRTEL_ID");
      // A query is used here instead of a plain table copy because the source column "Curr" must
      // arrive in the target as CURRENCY, which the alias provides.
      QueryToTable(@"select ""OrgBnk"".""Code"", ""OrgBnk"".""Org"",""OrgBnk"".""Main"",""OrgBnk"".""Bank"", ""OrgBnk"".""Curr"" as CURRENCY, ""OrgBnk"".""AccNum"", ""OrgBnk"".""AccType"" from ""OrgBnk""  "
        ,"ORGBNK", "CODE", "GEN_ORGBNK_ID");
      TableToTable(@"""OrgFnd""", "ORGFND", "CODE", "GEN_ORGFND_ID");
      // OrgKved is copied only in Form1 mode; in every other mode the target ORGKVED table is left
      // as ClearData left it.
      if (_Mode == UpgMode.Form1)
      {
        TableToTable(@"""OrgKved""", "ORGKVED", "CODE", "GEN_ORGKVED_ID");
      }
      
      // Partner groups are copied before partners, and partners before their addresses, phones,
      // banks and history, following the order of the calls.
      TableToTable(@"""HBPartnerGrp""", "HBPARTNERGRP", "CODE", "GEN_HBPARTNERGRP_ID");
      TableToTable(@"""HBPartner""", "HBPARTNER", "CODE", "GEN_HBPARTNER_ID");
      TableToTable(@"""HBPartnerAdr""", "HBPARTNERADR", "CODE", "GEN_HBPARTNERADR_ID");
      TableToTable(@"""HBPartnerAdrTel""", "HBPARTNERADRTEL", "CODE", "GEN_HBPARTNERADRTEL_ID");
      TableToTable(@"""HBPartnerBnk""", "HBPARTNERBNK", "CODE", "GEN_HBPARTNERBNK_ID");
      TableToTable(@"""HBPartnerHistory""", "HBPARTNERHISTORY", "CODE", "GEN_HBPARTNERHISTORY_ID");
      // Reads from the source and writes to the target through two separate commands at the same
      // time, so each update runs while the reader is still open.
      using (FbCommand fbCmd = _FromDb.CreateCommand())
      using (FbCommand fbUpdate = _ToDb.CreateCommand())
      {
        // Both queries return the same ten columns in the same order, and only column 2 differs:
        // KvedNum in Form1 mode, TaxInsp otherwise. The parameter loop below depends on this
        // column layout.
        if (_Mode == UpgMode.Form1)
        {
          // The left outer joins keep every Org row; when no lookup row matches, that "Num" column
          // comes back as DBNull and is written to the target as is.
          fbCmd.CommandText = @"select ""Org"".edrpou, ""Org"".dept, ""Org"".""KvedNum"" KvedNum, ""HBGovReg"".""Num"" as GovReg, "
                             + @"""HBProperty"".""Num"" as Property, ""HBActivity"".""Num"" as Activity, "
                             + @"""HBFinanc"".""Num"" as Financ, ""HBAdmin"".""Num"" as ""Admin"", ""HBIssues"".""Num"" as ""Issues"", ""Org"".""PFUOTV"" PFURESP "
                             + @"from ""Org"" "
                             + @"left outer join ""HBGovReg"" on ""HBGovReg"".""Code"" = ""Org"".""GovReg"" "
                             + "left outer join \"HBProperty\" on \"HBProperty\".\"Code\" = \"Org\".\"Property\" left outer join \"HBActivity\" on \"HBActivity\".\"Code\" = \"Org\".\"Activity\" left outer join \"HBFinanc\" on \"HBFinanc\".\"Code\" = \"Org\".\"Financ\" left outer "
                             + "join \"HBAdmin\" on \"HBAdmin\".\"Code\" = \"Org\".\"Admin\" left outer join \"HBIssues\" on \"HBIssues\".\"Code\" = \"Org\".\"Issues\"";
          // Matches target org rows by edrpou, and by dept only when the target dept is set. A
          // target row with a null dept is updated from every source row that has the same edrpou,
          // whatever its dept. A source row with a null dept only matches target rows whose dept
          // is null.
          fbUpdate.CommandText = @"update org set KVED = @KVEDCd, GovReg = @GovRegCd, Property = @PropertyCd, Activity = @ActivityCd, "
                               + @"FINANC = @HBFinancCd, ""ADMIN"" = @AdminCd, ISSUES = @HBIssuesCd, PFURESP = @PFURESP "
                               + @"where edrpou = @edrpou and ( dept is null or dept = @dept )";
        }
        else
        {
          fbCmd.CommandText = @"select ""Org"".edrpou, ""Org"".dept, ""Org"".""TaxInsp"" as TaxInsp, ""HBGovReg"".""Num"" as GovReg, "
                              + @"""HBProperty"".""Num"" as Property, ""HBActivity"".""Num"" as Activity, "
                              + @"""HBFinanc"".""Num"" as Financ, ""HBAdmin"".""Num"" as ""Admin"", ""HBIssues"".""Num"" as ""Issues"", ""Org"".""PFUOTV"" PFURESP "
                              + @"from ""Org"" "
                              + @"left outer join ""HBGovReg"" on ""HBGovReg"".""Code"" = ""Org"".""GovReg"" "
                              + "left outer join \"HBProperty\" on \"HBProperty\".\"Code\" = \"Org\".\"Property\" left outer join \"HBActivity\" on \"HBActivity\".\"Code\" = \"Org\".\"Activity\" left outer join \"HBFinanc\" on \"HBFinanc\".\"Code\" = \"Org\".\"Financ\" left outer "
                              + "join \"HBAdmin\" on \"HBAdmin\".\"Code\" = \"Org\".\"Admin\" left outer join \"HBIssues\" on \"HBIssues\".\"Code\" = \"Org\".\"Issues\"";
          // Same update as in Form1 mode, except that TAXINSPNUM is written in place of KVED.
          fbUpdate.CommandText = @"update org set TAXINSPNUM = @TAXINSPNUM, GovReg = @GovRegCd, Property = @PropertyCd, Activity = @ActivityCd, "
                               + @"FINANC = @HBFinancCd, ""ADMIN"" = @AdminCd, ISSUES = @HBIssuesCd, PFURESP = @PFURESP "
                               + @"where edrpou = @edrpou and ( dept is null or dept = @dept )";
        }
        // The order of these names must follow select columns 3 to 9: GovReg, Property, Activity,
        // Financ, Admin, Issues, PFURESP. Reordering either list sends values to the wrong
        // columns.
        var codeFieldArr = new []{"@GovRegCd","@PropertyCd", "@ActivityCd", "@HBFinancCd", "@AdminCd", "@HBIssuesCd", "@PFURESP" };
        var refBook = new ZvitSprDataManager();
        try
        {
          using (FbDataReader fbReader = fbCmd.ExecuteReader())
          {
            while (fbReader.Read())
            {
              // Parameters are rebuilt for each row, so nothing carries over from the previous
              // row's values.
              fbUpdate.Parameters.Clear();
              fbUpdate.Parameters.AddWithValue("@edrpou", fbReader.GetValue(0));
              fbUpdate.Parameters.AddWithValue("@dept", fbReader.GetValue(1));
              if (_Mode == UpgMode.Form1)
              {
                // A null KvedNum turns into an empty string through DBNull.ToString and is still
                // looked up. When no HBKVED record is found, KVED becomes 0.
                fbUpdate.Parameters.AddWithValue("@KVEDCd", GetSprCodeByNum(refBook, "HBKVED", fbReader.GetValue(2).ToString()));
              }
              else
              {
                // The TaxInsp value is turned into a NUM from HBTAXINSP; an empty or unmatched
                // value is written as DBNull.
                fbUpdate.Parameters.AddWithValue("@TAXINSPNUM", GetSprNumByCode(refBook, "HBTAXINSP", fbReader.GetValue(2).ToString()));
              }
              // Three parameters exist at this point (edrpou, dept and the mode-specific one), so
              // the loop starts at reader column 3. For example, i = 0 reads column 3 (GovReg) and
              // i = 6 reads column 9 (PFURESP).
              int numInxExists = fbUpdate.Parameters.Count;
              for (int i = 0; i < codeFieldArr.Length; i++)
              {
                fbUpdate.Parameters.AddWithValue(codeFieldArr[i], fbReader.GetValue(i + numInxExists));
              }
              // Updates zero, one or several target rows, depending on the edrpou and dept match.
              fbUpdate.ExecuteNonQuery();
            }
          }
          
          using (FbCommand fbInsert = _ToDb.CreateCommand())
          {
            // Fills SHORTNAME only where it is null, using the first 150 characters of NAME. Rows
            // that already have a short name keep it, and the statement is inside the same try as
            // the Org pass.
            fbInsert.CommandText = "UPDATE HBPARTNER SET HBPARTNER.SHORTNAME = SUBSTRING(HBPARTNER.NAME FROM 1 FOR 150) WHERE HBPARTNER.SHORTNAME IS NULL";
            fbInsert.ExecuteNonQuery();
          }
        }
        catch(FbException fbe)
        {
          // Logging is skipped when no log stream is set; the exception is rethrown either way.
          if(UpgFromPrevManager.LogStream != null)
          {
            string errMsg = String.Format("При считуванні даних із таблиці - 'Org', виникла помилка: {0}\r\n", fbe.GetBaseException().Message);
            // The message is encoded in Windows code page 1251 before it is written, so the log
            // holds bytes in that encoding.
            byte[] errMsgData = Encoding.GetEncoding(1251).GetBytes(errMsg);
            UpgFromPrevManager.LogStream.Write(errMsgData, 0, errMsgData.Length);
          }
          // Rethrowing keeps the original exception and stack trace for the caller. Failures in
          // the earlier table copies are outside this try and are not logged here.
          throw;
        }
      }
      return true;
    }

    public override string Description
    {
      get { return UpgFromPrev.UpgStepOrg; }
    }

    /// <summary>
    /// Looks up sprNm by NUM and returns the CODE of the first matching record. It returns 0 when
    /// the result is null, has no CODE column, or has no rows. When several records match, only the
    /// first is used.
    /// </summary>
    private long GetSprCodeByNum(ZvitSprDataManager refBook, string sprNm, string num)
    {
      var dt = refBook.GetRecordDirect(sprNm, "NUM", num);
      if (dt != null && dt.Columns.Contains("CODE") && dt.Rows.Count > 0)
      {
        return Convert.ToInt64(dt.Rows[0]["CODE"]);
      }
      return 0;
    }

    /// <summary>
    /// Looks up sprNm by CODE and returns the NUM of the first matching record as an object, so
    /// that DBNull can stand for "no value" in the update parameter.
    /// </summary>
    private object GetSprNumByCode(ZvitSprDataManager refBook, string sprNm, string code)
    {
      // A null or empty code returns DBNull without any lookup.
      if (String.IsNullOrEmpty(code))
        return DBNull.Value;
      var dt = refBook.GetRecordDirect(sprNm, "CODE", code);
      if (dt != null && dt.Columns.Contains("NUM") && dt.Rows.Count > 0)
      {
        return dt.Rows[0]["NUM"];
      }
      // Also returns DBNull when the result is null, has no NUM column or has no rows.
      return DBNull.Value;
    }
  }
}
