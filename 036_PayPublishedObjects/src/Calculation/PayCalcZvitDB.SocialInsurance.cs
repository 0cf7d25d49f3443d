/*
 * Runs SELECT queries over payroll calculation rows (ZRPCALCVO, ZRPCALCREST), persons
 * (PHYSPERSONS), firm bank accounts and payment-type list entries, and returns each result loaded
 * into a new DataTable. Every public method follows one pattern: it takes a connection and command
 * in using blocks, writes the SQL, binds named colon-prefixed parameters, executes a reader and
 * loads it. Methods that filter on a comma-separated list of payment codes call AddListParams
 * while building the text. It binds one Int64 parameter per code on that same command and returns
 * the placeholder list for IN. No state is shared between calls, so they can run in any order.
 */
using System;
using System.Text;
using System.Data;
using ZvData;
using System.Data.Common;
using ZvitData;
using ZvitInterface;
using PayData;
using System.Data.SqlClient;
using PayInterface;

namespace PayPublishedObjects.Calculation
{
  public partial class PayCalcZvitDB
    {

      #region Рассчет для Фонда соцстраха(Отчетные облагаемые выплаты)
      /// <summary>
      /// Заполнение датасета для Фонда соцстраха(Отчетные облагаемые выплаты)
      /// </summary>
      /// <param name="orgId">Код фирмы</param>
      /// <param name="periodBeg">Дата начала периода</param>
      /// <param name="periodEnd">Дата окончания периода</param>
      /// <param name="Vo">Код вида операций</param>
      public  System.Data.DataTable FillDsFssHelpCharges(long orgId, System.DateTime periodBeg, System.DateTime periodEnd, long Vo)
      {
          // Returns one row per matching calculation row, not a total, so a person with several
          // ZRPCALCVO rows of payment type Vo in the period appears several times; the table's
          // columns are created from the reader schema when Load runs.
          System.Data.DataTable dtb = new System.Data.DataTable();
              string cmdText = string.Empty;
              System.Text.StringBuilder sb = new System.Text.StringBuilder();
              // Each call works with its own connection and command, both disposed when the using
              // blocks end, so nothing carries over from one query to the next.
              using (DbConnection conn = DB.NewConnect())
              using (DbCommand comm = DB.Instance.GetCommand(conn))
              {
                  // The inner select keeps only the firm's persons whose notused is null or 0, and
                  // the join links them to their calculation rows by CODE = IDPERS. Both period
                  // bounds are inclusive, so a row whose DT_RP equals periodEnd is included.
                  cmdText = @"SELECT T.TN AS TN,
                                T.CODE AS CODE,
                                Z.RSUM AS RSUM
 
                         FROM
                          (SELECT  P.CODE AS CODE,
                                   P.IDORG AS FIRM,
                                   P.TN AS TN
                           FROM  PHYSPERSONS P
                           WHERE P.IDORG = :IDORG AND (P.notused is null or P.notused = 0)) T  
                           join ZRPCALCVO Z  ON T.CODE = Z.IDPERS
                         WHERE
                                    Z.DT_RP >=:DT_BEG 
                                AND Z.DT_RP <=:DT_END
                                AND Z.CDVO = :VO";
                  // The StringBuilder passes the text through unchanged; CommandText is set from
                  // it only after all parameters are bound.
                  sb.Append(cmdText);

                  // Each parameter name must match a colon placeholder in the text, here :IDORG,
                  // :DT_BEG, :DT_END and :VO.
                  DB.AddParam(comm, "IDORG", DbType.Int64).Value = orgId;
                  DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = periodBeg;
                  DB.AddParam(comm, "DT_END", DbType.DateTime).Value = periodEnd;
                  DB.AddParam(comm, "VO", DbType.Int64).Value = Vo;

                  comm.CommandText = sb.ToString();
                  // Load reads every row before the reader is disposed, and the reader goes before
                  // the command and connection that it depends on.
                  using (DbDataReader dr = comm.ExecuteReader())
                  {
                      dtb.Load(dr);
                  }
              }

          return dtb;
      }

      /// <summary>
      /// Заполнение датасета
      /// </summary>
      /// <param name="persCode">Персональный код</param>
      /// <param name="periodBeg">Дата начала периода</param>
      /// <param name="periodEnd">Дата окончания периода</param>
      /// <param name="CdVo">Код вида операций</param>
      public System.Data.DataTable FillDsFssListVo(long persCode, System.DateTime periodBeg,
                                      System.DateTime periodEnd, long CdVo)
      {
          // With the person and CDVO both fixed by the filter, the grouping yields one row per
          // CODEGROUP of that person, or no row at all when the person is marked notused.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              // DAYS, HOURS and RSUM add up, DT_BEG takes the earliest and DT_END the latest date,
              // and the other columns take their largest value. Example: two rows of one group
              // with DAYS 3 and 4 covering days 2–5 and 10–13 give DAYS 7, DT_BEG day 2 and DT_END
              // day 13.
              cmdText = @"  SELECT 
                                Z.CDVO AS  CDVO,
                                Z.CODEGROUP AS CODEGROUP,
                                P.CODE AS PCODE,
                                MAX(Z.CODE) AS ZCODE,
                                SUM(Z.DAYS) AS DAYS,
                                SUM(Z.HOURS) AS HOURS,
                                MAX(Z.NUMMEDCERTIF) AS NUMMEDCERTIF,
                                MIN(Z.DT_BEG) AS DT_BEG,
                                MAX(Z.DT_END) AS DT_END,
                                MAX(Z.RPERCENT) AS RPERCENT,
                                MAX(Z.ASSOCIATED) AS ASSOCIATED,
                                SUM(Z.RSUM) AS RSUM
                     FROM  PHYSPERSONS P JOIN ZRPCALCVO Z  ON P.CODE = Z.IDPERS
                     WHERE P.CODE = :PCODE
                       AND (P.notused is null or P.notused = 0)
                       AND Z.DT_RP >= :DT_BEG
                       AND Z.DT_RP <= :DT_END
                       AND Z.CDVO = :CDVO
                     GROUP BY  Z.CDVO,Z.CODEGROUP,P.CODE";
              sb.Append(cmdText);

              DB.AddParam(comm, "PCODE", DbType.Int64).Value = persCode;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = periodBeg;
              DB.AddParam(comm, "DT_END", DbType.DateTime).Value = periodEnd;
              DB.AddParam(comm, "CDVO", DbType.Int64).Value = CdVo;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Получение данных рассчитанного ОТВ по коду вида оплаты
      /// </summary>
      /// <param name="idPers">Код сотрудника</param>
      /// <param name="period">Дата периода</param>
      /// <param name="cdvo">Код вида оплаты</param>
      public System.Data.DataTable FillSumByCdvoAvgSalary(long idPers, System.DateTime period, long cdvo)
      {
          // The row's DT_RP must equal period exactly, with no range.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              // SUM without GROUP BY returns exactly one row even when nothing matches; Rsum and
              // RsumCalc are then DBNull, so callers must test the values for DBNull rather than
              // test for an empty table.
              cmdText = @"SELECT SUM(Z.RSUM) AS Rsum,
                                SUM(Z.RSUMCALC) AS RsumCalc
                         FROM ZRPCALCVO Z  
                         WHERE  Z.IDPERS =:IDPERS
                                AND Z.DT_RP =:DT_BEG
                                AND Z.CDVO =:CDVO";
              sb.Append(cmdText);

              DB.AddParam(comm, "IDPERS", DbType.Int64).Value = idPers;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = period;
              DB.AddParam(comm, "CDVO", DbType.Int64).Value = cdvo;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Получение данных рассчитанного ОТВ по списку кодов видов оплат
      /// </summary>
      /// <param name="idPers">Код сотрудника</param>
      /// <param name="period">Дата периода</param>
      /// <param name="cdvoList">Список кодов видов оплат</param>
      public System.Data.DataTable FillSumByCdvoAvgSalary(long idPers, System.DateTime period, string cdvoList)
      {
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              // A row counts when its DT_RP equals period and DT_UP is not later, or when its
              // DT_UP equals period and DT_RP is not later. Example with period 1 March: DT_RP 1
              // March with DT_UP 1 February matches the first branch; DT_UP 1 March with DT_RP 1
              // January matches the second; DT_RP and DT_UP both 1 February match neither.
              cmdText = @"SELECT SUM(Z.RSUM) AS Rsum,
                                SUM(Z.RSUMCALC) AS RsumCalc
                         FROM ZRPCALCVO Z  
                         WHERE  Z.IDPERS =:IDPERS 
                                AND
                                (
                                (Z.DT_UP <=:DT_BEG AND Z.DT_RP =:DT_BEG)
                                OR 
                                (Z.DT_UP =:DT_BEG AND Z.DT_RP <=:DT_BEG)
                                )
                                AND Z.CDVO IN (" + AddListParams(comm, "CDVOLST", cdvoList) + ")";
              sb.Append(cmdText);

              // AddListParams already attached the CDVOLST parameters to comm while the text above
              // was concatenated, so these two are added after them.
              DB.AddParam(comm, "IDPERS", DbType.Int64).Value = idPers;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = period;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Works like the single-date FillSumByCdvoAvgSalary but takes a list of payment types and
      /// returns only Rsum; one row always comes back, with DBNull when no row matches or the list
      /// yields no codes.
      /// </summary>
      public System.Data.DataTable FillSumByCdvoList(long idPers, System.DateTime period, string cdvoList)
      {
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT SUM(Z.RSUM) AS Rsum
                         FROM ZRPCALCVO Z  
                         WHERE  Z.IDPERS =:IDPERS
                                AND Z.DT_RP =:DT_BEG
                                AND Z.CDVO IN(" + AddListParams(comm, "CDVOLST", cdvoList) + ")";
              sb.Append(cmdText);

              DB.AddParam(comm, "IDPERS", DbType.Int64).Value = idPers;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = period;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Получение данных по видам и суммам выплат для платежки по ЕСВ
      /// </summary>
      /// <param name="orgId">Код фирмы</param>
      /// <param name="period">Дата начисления</param>
      /// <param name="listVo"> Список видов оплат</param>
      public System.Data.DataTable FillDs5400(long orgId,
                                      System.DateTime period,
                                      string listVo)
      {
          // Joins the firm's active persons to their calculation rows for one exact DT_RP and the
          // listed payment types; rows with RSUM 0 are dropped before grouping, so they add
          // nothing to DAYS or HOURS either.
          DataTable dtb = new DataTable();

          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              // Grouping is by TN and the calculation keys, so the ungrouped person columns are
              // taken with MIN. ASSOCIATED is grouped but not returned, so two output rows can
              // show identical key columns when they differ only in ASSOCIATED. DT_BEGNEXT and
              // DT_ENDNEXT come out under the names DT_BEG and DT_END.
              cmdText = @"SELECT  T.TN AS TN,
                                 MIN(T.NAME) AS NAME, 
                                 MIN(T.NAME) AS  FULLNAME,
                                 MIN(T.RNSTRAX) AS RNSTRAX,
                                 MIN(T.GRAPHIC) AS GRAPHIC,
                                 MIN(Z.PRIVILAGE) AS PRIVILAGE,
                                 Z.CDVO AS CDVO,
                                 Z.STATUSIMPORT AS STATUSIMPORT,
                                 Z.INTT AS INTT ,
                                 Z.STORNOREC AS STORNOREC,
                                 MIN(Z.NUMMEDCERTIF) AS NUMMED,
                                 Z.DT_BEGNEXT AS DT_BEG,
                                 Z.DT_ENDNEXT AS DT_END,
                                 SUM(Z.DAYS) AS DAYS,
                                 SUM(Z.HOURS) AS HOURS,
                                 SUM(Z.TMPDAYS) AS TMPDAYS,
                                 SUM(Z.TMPHOURS) AS TMPHOURS,
                                 SUM(Z.RSUM) AS Rsum
                         FROM
                          (SELECT  P.CODE AS CODE,
                                   P.IDORG AS FIRM,
                                   P.TN AS TN,
                                   P.NAME AS NAME,
                                   P.RNSTRAX AS RNSTRAX,
                                   P.GRAPHIC AS GRAPHIC  
                           FROM  PHYSPERSONS P
                           WHERE P.IDORG = :IDORG AND (P.notused is null or P.notused = 0)) T 
                           JOIN ZRPCALCVO Z ON T.CODE = Z.IDPERS
                         WHERE
                                    Z.DT_RP =:DT_BEG
                                AND Z.CDVO IN (" + AddListParams(comm, "CDVOLST", listVo) + @")
                                AND Z.RSUM <> 0 
                         GROUP BY   T.TN, 
                                    Z.CDVO, 
                                    Z.STATUSIMPORT,
                                    Z.INTT,
                                    Z.STORNOREC,
                                    Z.DT_BEGNEXT, 
                                    Z.DT_ENDNEXT, 
                                    Z.ASSOCIATED";
              sb.Append(cmdText);

              // The CDVOLST parameters were bound during the string concatenation; only the firm
              // and date remain to add here.
              DB.AddParam(comm, "IDORG", DbType.Int64).Value = orgId;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = period;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Фирм банка по его MFO
      /// </summary>
      /// <param name="firm">Код фирмы</param>
      /// <param name="main">Главная фирма</param>
      public System.Data.DataTable GetBankInfo(long firm, int main)
      {
          // Keeps the firm's accounts whose MAIN flag equals main, with currency code 980 and
          // account type 1. Because MAIN is fixed by the filter, the ORDER BY in effect sorts by
          // BANK. The table is empty when the firm has no such account.
          DataTable dtb = new DataTable();

          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT ob.MAIN,
                                ob.BANK,
                                ob.currency, 
                                ob.accnum, 
                                ob.acctype
                         FROM ORGBNK  ob
                         WHERE ob.ORG = :IDORG
                               AND ob.MAIN = :MAIN 
                               AND  ob.currency = 980
                               AND  ob.acctype = 1
                         ORDER BY ob.MAIN,ob.BANK";
              sb.Append(cmdText);

              DB.AddParam(comm, "IDORG", DbType.Int64).Value = firm;
              DB.AddParam(comm, "MAIN", DbType.Int32).Value = main;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Информация о сотруднике
      /// </summary>
      /// <param name="orgId">Код фирмы</param>
      /// <param name="ipn"> УНП</param>
      public System.Data.DataTable GetPersInfo(long orgId,
                                      string ipn)
      {
          // Looks a person up by NUM within the firm. Unlike the calculation queries above, it
          // does not skip persons marked notused, and it returns several rows if more than one
          // person of the firm has the same NUM.
          DataTable dtb = new DataTable();

          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              // The LEFT JOINs keep the person when no post or SPSOST reference row matches on
              // firm and code; POST and SPSOST are then DBNull.
              cmdText = @"SELECT P.CODE AS IDPERS, 
                               P.IDORG AS FIRM,
                               P.TN AS TN,   
                               P.NAME AS NAME,
                               P.NAMER AS NAMER,
                               P.NAMED AS NAMED,
                               P.LASTNAME AS LASTNAME,
                               P.FIRSTNAME AS FIRSTNAME,
                               P.MIDDLENAME AS MIDDLENAME,
                               P.DATEADD AS DATEADD,
                               P.DATEEND  AS DATEEND,
                               HP.NAME AS POST,
                               HS.NAME AS SPSOST
                        FROM  PHYSPERSONS P LEFT JOIN ZRPHBPOST HP ON P.IDORG=HP.FIRM AND  P.POST=HP.CODE 
                                            LEFT JOIN ZRPHBSPSOST HS ON P.IDORG=HS.FIRM AND  P.SPSOST=HS.CODE 
                        WHERE P.IDORG = :IDORG 
                              AND P.NUM = :IPN";
              sb.Append(cmdText);

              DB.AddParam(comm, "IDORG", DbType.Int64).Value = orgId;
              // ipn is bound as a string, so NUM is compared with it as given, with no trimming or
              // conversion in this code.
              DB.AddParam(comm, "IPN", DbType.String).Value = ipn;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Информация о сотруднике
      /// </summary>
      /// <param name="orgId">Код фирмы</param>
      /// <param name="ipn"> УНП</param>
      /// <param name="idpers">Код сотрудника</param>
      public System.Data.DataTable GetPersInfoByIdPers(long orgId,
                                      string ipn, long idpers)
      {
          // Same lookup as GetPersInfo, but P.CODE must also equal idpers, so only that person's
          // row can come back, and only when firm, NUM and code all agree; a mismatching ipn gives
          // an empty table.
          DataTable dtb = new DataTable();

          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT P.CODE AS IDPERS, 
                               P.IDORG AS FIRM,
                               P.TN AS TN,   
                               P.NAME AS NAME,
                               P.NAMER AS NAMER,
                               P.NAMED AS NAMED,
                               P.LASTNAME AS LASTNAME,
                               P.FIRSTNAME AS FIRSTNAME,
                               P.MIDDLENAME AS MIDDLENAME,
                               P.DATEADD AS DATEADD,
                               P.DATEEND  AS DATEEND,
                               HP.NAME AS POST,
                               HS.NAME AS SPSOST
                        FROM  PHYSPERSONS P LEFT JOIN ZRPHBPOST HP ON P.IDORG=HP.FIRM AND  P.POST=HP.CODE 
                                            LEFT JOIN ZRPHBSPSOST HS ON P.IDORG=HS.FIRM AND  P.SPSOST=HS.CODE 
                        WHERE P.IDORG = :IDORG 
                              AND P.NUM = :IPN
                              AND P.CODE = :IDPERS";
              sb.Append(cmdText);

              DB.AddParam(comm, "IDORG", DbType.Int64).Value = orgId;
              DB.AddParam(comm, "IPN", DbType.String).Value = ipn;
              DB.AddParam(comm, "IDPERS", DbType.Int64).Value = idpers;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Заполнение датасета
      /// </summary>
      /// <param name="persCode">Персональный код</param>
      /// <param name="periodBeg">Дата начала периода</param>
      /// <param name="periodEnd">Дата окончания периода</param>
      /// <param name="CdVo">Код вида операций</param>
      public System.Data.DataTable FillDsCalculate(long persCode, System.DateTime periodBeg, 
                                      System.DateTime periodEnd, long CdVo)
      {
          // Reads ZRPCALCREST rather than ZRPCALCVO and sums RSUM for one person and payment type
          // over an inclusive DT_RP range. The person's notused flag is not checked, and one row
          // comes back with a DBNull sum when nothing matches.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT SUM(Z.RSUM) AS RSUM
                         FROM  ZRPCALCREST Z 
                         WHERE Z.IDPERS = :PCODE
                               AND Z.DT_RP >= :DT_BEG
                               AND Z.DT_RP <= :DT_END
                               AND Z.CDVO = :CDVO";
              sb.Append(cmdText);

              DB.AddParam(comm, "PCODE", DbType.Int64).Value = persCode;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = periodBeg;
              DB.AddParam(comm, "DT_END", DbType.DateTime).Value = periodEnd;
              DB.AddParam(comm, "CDVO", DbType.Int64).Value = CdVo;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Заполнение датасета
      /// </summary>
      /// <param name="persCode">Персональный код</param>
      /// <param name="periodBeg">Дата начала периода</param>
      /// <param name="periodEnd">Дата окончания периода</param>
      /// <param name="part">Часть</param>
      /// <param name="subPart">Подчасть</param>
      public System.Data.DataTable FillDsCalculate(long persCode, System.DateTime periodBeg,
                                  System.DateTime periodEnd, int part, int subPart)
      {
          // The payment types come from the join with zrplistentervo on CDVO, filtered by ENT_PART
          // and ENT_SUBPART, so each calculation row is summed once for every list entry that
          // matches its CDVO with that part and subpart.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT SUM(Z.RSUM) AS RSUM
                         FROM  ZRPCALCVO Z join  zrplistentervo V on Z.cdvo = V.cdvo
                         WHERE Z.IDPERS = :PCODE
                               AND Z.DT_RP >= :DT_BEG
                               AND Z.DT_RP <= :DT_END
                               and v.ENT_PART = :Part
                               and v.ENT_subPART = :SubPart";
              sb.Append(cmdText);

              DB.AddParam(comm, "PCODE", DbType.Int64).Value = persCode;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = periodBeg;
              DB.AddParam(comm, "DT_END", DbType.DateTime).Value = periodEnd;
              DB.AddParam(comm, "Part", DbType.Int64).Value = part;
              DB.AddParam(comm, "SubPart", DbType.Int64).Value = subPart;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Получение суммы по признакам 15,16,17
      /// </summary>
      public System.Data.DataTable FillDsCalculatePriv16(long persCode, System.DateTime periodBeg,
                                              System.DateTime periodEnd, long CdVo)
      {
          // Sums RSUMPRIVILAGE instead of RSUM and keeps only rows whose PRIVILAGE is 15, 16 or
          // 17; rows with any other PRIVILAGE value, null included, are left out.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT SUM(Z.RSUMPRIVILAGE) AS RSUMPRIVILAGE
                         FROM  ZRPCALCVO Z 
                         WHERE Z.IDPERS = :PCODE
                               AND Z.DT_RP >= :DT_BEG
                               AND Z.DT_RP <= :DT_END
                               AND Z.CDVO = :CDVO
                               AND (Z.PRIVILAGE=15 OR Z.PRIVILAGE=16 OR Z.PRIVILAGE=17)";
              sb.Append(cmdText);

              DB.AddParam(comm, "PCODE", DbType.Int64).Value = persCode;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = periodBeg;
              DB.AddParam(comm, "DT_END", DbType.DateTime).Value = periodEnd;
              DB.AddParam(comm, "CDVO", DbType.Int64).Value = CdVo;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Заполнение датасета
      /// </summary>
      /// <param name="persCode">Персональный код</param>
      /// <param name="periodBeg">Дата начала периода</param>
      /// <param name="periodEnd">Дата окончания периода</param>
      /// <param name="CdVo">Код вида операций</param>
      public System.Data.DataTable FillDsCalculatePrivMin(long persCode, System.DateTime periodBeg,
                                      System.DateTime periodEnd, long CdVo)
      {
          // Sums RSUMPRIVILAGE for PRIVILAGE 0 or -1, counting only rows whose DT_RP equals DT_UP,
          // so a row inside the period whose two dates differ is excluded.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT SUM(Z.RSUMPRIVILAGE) AS RSUMPRIVILAGE
                         FROM  ZRPCALCVO Z 
                         WHERE Z.IDPERS = :PCODE
                               AND Z.DT_RP >= :DT_BEG
                               AND Z.DT_RP <= :DT_END
                               AND Z.DT_RP = Z.DT_UP
                               AND Z.CDVO = :CDVO
                               AND (Z.PRIVILAGE=0 OR Z.PRIVILAGE=-1)";
              sb.Append(cmdText);

              DB.AddParam(comm, "PCODE", DbType.Int64).Value = persCode;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = periodBeg;
              DB.AddParam(comm, "DT_END", DbType.DateTime).Value = periodEnd;
              DB.AddParam(comm, "CDVO", DbType.Int64).Value = CdVo;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }


      /// <summary>
      /// Заполнение датасета
      /// </summary>
      /// <param name="persCode">Персональный код</param>
      /// <param name="periodBeg">Дата начала периода</param>
      /// <param name="periodEnd">Дата окончания периода</param>
      /// <param name="CdVo">Код вида операций</param>
      public System.Data.DataTable GetHandCount(long persCode, System.DateTime periodBeg,
                                      System.DateTime periodEnd, long CdVo)
      {
          // Uses the same date and CDVO filters as FillDsCalculatePrivMin, but counts rows with
          // HAND = 1. COUNT gives one row holding 0, not DBNull, when nothing matches, so
          // HANDCOUNT can be read without a null check.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT COUNT(Z.HAND) AS HANDCOUNT
                         FROM  ZRPCALCVO Z 
                         WHERE Z.IDPERS = :PCODE
                               AND Z.DT_RP >= :DT_BEG
                               AND Z.DT_RP <= :DT_END
                               AND Z.DT_RP = Z.DT_UP
                               AND Z.CDVO = :CDVO
                               AND Z.HAND = 1";
              sb.Append(cmdText);

              DB.AddParam(comm, "PCODE", DbType.Int64).Value = persCode;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = periodBeg;
              DB.AddParam(comm, "DT_END", DbType.DateTime).Value = periodEnd;
              DB.AddParam(comm, "CDVO", DbType.Int64).Value = CdVo;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Заполнение датасета
      /// </summary>
      /// <param name="persCode">Персональный код</param>
      /// <param name="periodBeg">Дата начала периода</param>
      /// <param name="periodEnd">Дата окончания периода</param>
      /// <param name="CdVo">Код вида операций</param>
      public System.Data.DataTable FillDsCalculateSumTax(long persCode, int MonthSP, System.DateTime periodBeg,
                                      System.DateTime periodEnd, long CdVo)
      {
          // Sums RSUMCALC, not RSUM, for one exact DT_RP; the column is still aliased RSUM, so a
          // caller reading RSUM gets the calculated amount. The date comes from MonthSP in the
          // year of periodBeg, as built for DT_SP below.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT SUM(Z.RSUMCALC) AS RSUM
                         FROM  ZRPCALCVO Z 
                         WHERE Z.IDPERS = :PCODE
                               AND Z.DT_RP = :DT_SP                               
                               AND Z.CDVO = :CDVO";
              sb.Append(cmdText);

              DB.AddParam(comm, "PCODE", DbType.Int64).Value = persCode;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = periodBeg;
              DB.AddParam(comm, "DT_END", DbType.DateTime).Value = periodEnd;
              // The settlement date is the first day of month MonthSP in the year of periodBeg,
              // built directly from year, month and day. MonthSP 3 with periodBeg in 2020 gives
              // 1 March 2020. MonthSP outside 1..12 makes the DateTime constructor throw.
              DB.AddParam(comm, "DT_SP", DbType.DateTime).Value = new DateTime(periodBeg.Year, MonthSP, 1);
              DB.AddParam(comm, "CDVO", DbType.Int64).Value = CdVo;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Заполнение датасета
      /// </summary>
      /// <param name="persCode">Персональный код</param>
      /// <param name="periodBeg">Дата начала периода</param>
      /// <param name="periodEnd">Дата окончания периода</param>
      /// <param name="CdVo">Код вида операций</param>
      public System.Data.DataTable FillDsCalculateDeducateSumTax(long persCode, System.DateTime periodBeg,
                                          System.DateTime periodEnd, long CdVo)
      {
          // Same per-person, per-payment-type RSUM total over an inclusive DT_RP range as the CdVo
          // overload of FillDsCalculate, but read from ZRPCALCVO instead of ZRPCALCREST.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              cmdText = @"SELECT SUM(Z.RSUM) AS RSUM
                         FROM  ZRPCALCVO Z 
                         WHERE Z.IDPERS = :PCODE
                               AND Z.DT_RP >= :DT_BEG
                               AND Z.DT_RP <= :DT_END
                               AND Z.CDVO = :CDVO";
              sb.Append(cmdText);

              DB.AddParam(comm, "PCODE", DbType.Int64).Value = persCode;
              DB.AddParam(comm, "DT_BEG", DbType.DateTime).Value = periodBeg;
              DB.AddParam(comm, "DT_END", DbType.DateTime).Value = periodEnd;
              DB.AddParam(comm, "CDVO", DbType.Int64).Value = CdVo;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }


      //--------------- Реестр начислений
      #endregion

      /// <summary>
      /// Получить даные по всем начислениям
      /// </summary>
      /// <param name="idorg">Код фирмы</param>
      /// <param name="dt_beg">Дата начала периода</param>
      /// <param name="dt_end">Дата окончания периода</param>
      /// <param name="cdvoList">Список кодов видов оплат</param>
      public System.Data.DataTable FillCountCdvoList(long idorg, System.DateTime dt_beg, System.DateTime dt_end,
          string cdvoList)
      {
          // Returns one row per person and distinct combination of DT_RP, DT_UP, DT_BEG, DT_END,
          // CDMETHOD and SPSOST number, holding the count of calculation rows in it. The range
          // applies to DT_UP, not DT_RP, with both ends inclusive.
          System.Data.DataTable dtb = new System.Data.DataTable();
          string cmdText = string.Empty;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          using (DbConnection conn = DB.NewConnect())
          using (DbCommand comm = DB.Instance.GetCommand(conn))
          {
              // The inner join with ZRPHBSPSOST drops persons whose SPSOST has no matching
              // reference row. The count column has no alias, so its name in the table is whatever
              // the database reports for it.
              cmdText = @"select count(z.code), z.dt_rp, z.dt_up,  p.code as idpers, p.tn ,z.dt_beg,z.dt_end,z.cdmethod,ss.num
                                from ZRPCALCVO z join physpersons p on  z.idpers = p.code
                                join ZRPHBSPSOST ss on  p.spsost = ss.code
                                where  Z.CDVO IN (" + AddListParams(comm, "CDVOLST", cdvoList) + @")
                                and p.idorg = :IDORG                                
                                and DT_UP >=:BEG_DT
                                and DT_UP <= :END_DT
                                group by z.DT_RP, p.code, z.DT_UP, p.tn ,z.dt_beg,z.dt_end,z.cdmethod,ss.num";
              sb.Append(cmdText);

              DB.AddParam(comm, "IDORG", DbType.Int64).Value = idorg;
              DB.AddParam(comm, "BEG_DT", DbType.DateTime).Value = dt_beg;
              DB.AddParam(comm, "END_DT", DbType.DateTime).Value = dt_end;

              comm.CommandText = sb.ToString();
              using (DbDataReader dr = comm.ExecuteReader())
              {
                  dtb.Load(dr);
              }
          }

          return dtb;
      }

      /// <summary>
      /// Добавляет параметры для списка кодов через запятую и возвращает их перечень для условия IN
      /// </summary>
      /// <param name="comm">Команда</param>
      /// <param name="prefix">Префикс имен параметров</param>
      /// <param name="list">Список кодов через запятую</param>
      private static string AddListParams(DbCommand comm, string prefix, string list)
      {
          // Collects the placeholder names in the order the codes are bound, so the IN list and
          // the parameters line up.
          System.Text.StringBuilder names = new System.Text.StringBuilder();
          // index counts only codes that were bound; it supplies each name's suffix and tells at
          // the end whether any code was bound.
          int index = 0;
          if (list != null)
          {
              // Each call on one command needs its own prefix, since repeating a prefix would give
              // repeated parameter names. Duplicate codes are bound separately, which IN
              // tolerates.
              foreach (string item in list.Split(','))
              {
                  long code;
                  // Trims whitespace, then single quotes, then whitespace again, so "' 5 '" still
                  // parses as 5. An item that does not parse, such as the empty one in "1,,2" or
                  // "x", is skipped without advancing index, keeping the names contiguous.
                  if (!long.TryParse(item.Trim().Trim('\'').Trim(), out code))
                      continue;
                  // Example: "1, '5', x,7" with prefix CDVOLST binds CDVOLST0=1, CDVOLST1=5 and
                  // CDVOLST2=7 and returns ":CDVOLST0,:CDVOLST1,:CDVOLST2".
                  string name = prefix + index.ToString();
                  DB.AddParam(comm, name, DbType.Int64).Value = code;
                  // The comma goes only between names, never before the first.
                  if (index > 0)
                      names.Append(",");
                  names.Append(":").Append(name);
                  index++;
              }
          }
          // With no bound code, an empty list would leave "IN ()", which SQL rejects, so NULL is
          // returned; IN (NULL) matches no row. A null list takes the same path.
          return index > 0 ? names.ToString() : "NULL";
      }
      /// <summary>
      /// The payment types (CDVO) of the firm's list entry part/subpart (ZRPLISTENTERVO), as CalcZvit.VoInListener reads them.
      /// </summary>
      public DataTable GetListenerVo(long orgId, int part, int subpart)
      {
          // Returns a single CDVO column with one row per list entry of the firm for the given
          // part and subpart, or an empty table when there are none. It reaches DB through its
          // full ZvData namespace and binds part and subpart as Int32.
          DataTable dt = new DataTable();
          using (DbConnection conn = ZvData.DB.NewConnect())
          {
              using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
              {
                  cmd.CommandText = @"select E.CDVO from ZRPLISTENTERVO E
                                      where E.FIRM = :IDORG and E.ENT_PART = :ENT_PART and E.ENT_SUBPART = :ENT_SUBPART";
                  DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                  DB.AddParam(cmd, "ENT_PART", DbType.Int32).Value = part;
                  DB.AddParam(cmd, "ENT_SUBPART", DbType.Int32).Value = subpart;
                  using (DbDataReader reader = cmd.ExecuteReader())
                  {
                      dt.Load(reader);
                  }
              }
          }
          return dt;
      }
    }
}
