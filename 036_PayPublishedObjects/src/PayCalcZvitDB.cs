/*
 * Reads payroll report data from the database into DataTables or a single date. It covers
 * seniority rows, addresses, calculated ВО items, the earliest next-begin date of a group, rows
 * for table 1 of form ПД-012402 and a person's record. Most methods open their own connection with
 * DB.NewConnect, build a command with DB.Instance.GetCommand and DB.AddParam, and load the reader
 * into a new DataTable; the last two pass SQL and name/value pairs to DB.FillTableNC instead. The
 * methods share no fields, so they can be called in any order, and the using blocks dispose of
 * connection, command and reader before each method returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZvitInterface;
using ZvitServerData;
using ZvData;

namespace PayPublishedObjects
{
  namespace Calculation
  {
    #region Класс PayCalcZvitDB, работа с Zvit  
    public partial class PayCalcZvitDB
    {
      /// <summary>
      /// вернуть стаж сотрудника
      /// </summary>
      public DataTable GetPesonSeniority(long idpers)
      {
        // Columns come from the reader schema (num, years, months, days); an idpers with no rows
        // gives an empty table, not null.
        DataTable tabl = new DataTable();
        StringBuilder sb = new StringBuilder();

        using (System.Data.Common.DbConnection conn = DB.NewConnect())
        {
          using (System.Data.Common.DbCommand comm = DB.Instance.GetCommand(conn))
          {
            // The inner join maps each cd_seniority code to its num in ZRPHBSENIORITY, so a
            // seniority row whose code has no match there is dropped.
            sb.Append(@"select hbs.num, lcs.years, lcs.months, lcs.days from zrplicseniority lcs join ZRPHBSENIORITY hbs
                         on  lcs.cd_seniority = hbs.code where lcs.idpers =  :IDPERS");

                DB.AddParam(comm, "IDPERS", DbType.Int64).Value = idpers;

            comm.CommandText = sb.ToString();

            using (System.Data.Common.DbDataReader reader = comm.ExecuteReader())
            {
              tabl.Load(reader);
            }
          }
        }

        return tabl;
      }

      /// <summary>
      /// вернуть адрес согласно типа
      /// </summary>
      public DataTable GetPesonAddress(long idpers, int addressType)
      {
        DataTable tabl = new DataTable();
        StringBuilder sb = new StringBuilder();

        using (System.Data.Common.DbConnection conn = DB.NewConnect())
        {
          using (System.Data.Common.DbCommand comm = DB.Instance.GetCommand(conn))
          {
            // Left joins keep an address row even when its region, locality, district or street
            // code has no match in the lookup table; APARTTYPE turns 0 and 1 into text labels and
            // any other value into an empty string.
            string sql = @"select reg.name||' обл.' as region,
                          loc.name as locality,
                          dis.name||' район' as district,
                          'вул. '||str.name as street,
                          'будинок '||buildnum as buildnum,
                          buildletter,
                          'корпус '||CORPSNUM as CORPSNUM,
                          case APARTTYPE when 0 then 'офіс' when 1 then 'квартира' else '' end as APARTTYPE,
                          APARTNUM, 
                          ZIP,
                          ADDRTYPE,
                          pAdr.ADR_STR 
                          from ZRPPHYSPERSADR pAdr
                          left join hbregion reg on pAdr.region = reg.code
                          left join hblocality loc on pAdr.locality = loc.code
                          left join hbdistrict dis on pAdr.district = dis.code
                          left join hbstreet str on pAdr.street = str.code
                          where idpers = :IDPERS";

            // An addressType of zero or less adds no filter, so every address of the person comes
            // back; for example, 2 keeps only rows with ADDRTYPE 2. The same test guards the
            // parameter below, so the two checks must stay in step.
            if (addressType > 0)
            {
              sql = sql + " and ADDRTYPE = :ADDRTYPE";
            }

            sb.Append(sql);

            DB.AddParam(comm, "IDPERS", DbType.Int64).Value = idpers;

            if (addressType > 0)
            {
                DB.AddParam(comm, "ADDRTYPE", DbType.Int64).Value = addressType;
            }

            comm.CommandText = sb.ToString();

            using (System.Data.Common.DbDataReader reader = comm.ExecuteReader())
            {
              tabl.Load(reader);
            }
          }
        }

        return tabl;
      }

      /// <summary>
      /// вернуть инфо по коду ВО
      /// </summary>
      public DataTable GetVOInfoByCodeVO(int codeVO)
      {
        DataTable tabl = new DataTable();
        StringBuilder sb = new StringBuilder();

        using (System.Data.Common.DbConnection conn = DB.NewConnect())
        {
          using (System.Data.Common.DbCommand comm = DB.Instance.GetCommand(conn))
          {
            // Filters on ZC.code, the row's own code, not on CDVO; the inner joins drop a row
            // whose CDVO or IDPERS has no match.
            sb.Append(@"SELECT ZC.IDPERS IDPERS, Ph.NAME NAME, 
                                          Ph.DATEADD DATEADD, ZC.DT_BEG DT_BEG, 
                                          ZC.DT_END DT_END, ZC.DAYS DAYS, 
                                          ZC.HOURS HOURS,ZC.RPERCENT RPERCENT, 
                                          ZC.ASSOCIATED, ZC.NUMMEDCERTIF, 
                                          ZC.CODE, ZC.RSUM RSUM,
                                          ZC.EXPLAN
                                   FROM ZRPCALCVO ZC
                                        INNER JOIN ZRPVO ZV ON ZC.CDVO = ZV.CODE
                                        INNER JOIN PHYSPERSONS Ph ON ZC.IDPERS = Ph.CODE
                                   WHERE ZC.code = :CODEVO");

            DB.AddParam(comm, "CODEVO", DbType.Int32).Value = codeVO;

            comm.CommandText = sb.ToString();

            using (System.Data.Common.DbDataReader reader = comm.ExecuteReader())
            {
              tabl.Load(reader);
            }
          }
        }

        return tabl;
      }

      /// <summary>
      /// вернуть инфо ВО
      /// </summary>
      public DataTable GetVOInfo(long firm, DateTime dtRp, List<int> listVo)
      {
        DataTable tabl = new DataTable();

        StringBuilder sbFilterVo = new StringBuilder();


        // An empty list returns a table with no columns at once, since "in ()" is not valid SQL.
        if (listVo.Count == 0)
          return tabl;

        // Builds the in-list text: for example, [5, 12, 40] gives "5, 12, 40". The items are ints,
        // so the text spliced into the query holds only numbers, commas and spaces.
        foreach (var vo in listVo)
        {
          if (string.IsNullOrEmpty(sbFilterVo.ToString()))
            sbFilterVo.Append(vo.ToString());
          else
            sbFilterVo.Append(", " + vo.ToString());
        }

        using (System.Data.Common.DbConnection conn = DB.NewConnect())
        {
          using (System.Data.Common.DbCommand comm = DB.Instance.GetCommand(conn))
          {
            string com = @" select  ph.firstname FIRSTNAME,
                                        ph.lastname LASTNAME,
                                        ph.middlename MIDDLENAME,
                                        ph.rnstrax RNSTRAX,
                                        z.rsum RSUM
                                    from zrpcalcvo z
                                        join physpersons ph on z.idpers = ph.code
                                    where z.cdvo in (" + sbFilterVo.ToString() + @")
                                        and ph.idorg = :FIRM
                                        and z.dt_rp = :PERIOD";

            // Rows are limited to persons of this organisation (ph.idorg) and to the exact period
            // date dt_rp.
            DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;
            DB.AddParam(comm, "PERIOD", DbType.DateTime).Value = dtRp;

            comm.CommandText = com;

            using (System.Data.Common.DbDataReader reader = comm.ExecuteReader())
            {
              tabl.Load(reader);
            }
          }
        }

        return tabl;
      }

      /// <summary>
      /// для информации по листку - чернобыль
      /// </summary>
      public DateTime GetMinDateByGroupCode(long firm, int codegroup)
      {
        object tabl;

        using (System.Data.Common.DbConnection conn = DB.NewConnect())
        {
          using (System.Data.Common.DbCommand comm = DB.Instance.GetCommand(conn))
          {
            // The firm filter here is on vo.firm, the ВО record, rather than on the person's
            // organisation.
            string com = @" select Min(z.dt_begnext) from zrpcalcvo z
                                        join zrpvo vo on z.cdvo = vo.code
                                    where z.codegroup = :CODEGROUP and vo.firm = :FIRM ";

            DB.AddParam(comm, "CODEGROUP", DbType.Int32).Value = codegroup;
            DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;

            comm.CommandText = com;

            tabl = comm.ExecuteScalar();
          }
        }

        // MIN over no matching rows yields NULL, which ExecuteScalar returns as DBNull.Value;
        // DateTime.MinValue then marks "no date" for callers.
        if (tabl == DBNull.Value)
          return DateTime.MinValue;

        return Convert.ToDateTime(tabl);
      }

      /// <summary>
      /// заполняем таблицу 1 формы ПД-012402
      /// </summary>
      public DataTable FillTab1PD012402(DateTime dtBeg, DateTime dtEnd, long idPers, int codeDeducate)
      {
        DataTable tabl = new DataTable();

        // The inner query takes each method-16 item of the person in the date range that is tied
        // through codepostvo to the given deduction record. For each item it adds the 'Вн' rest
        // sum (rsumvn) and the total of items whose method num is 81, 31 or 28 (rsumpodatky), both
        // for the same person and period. The rsumvn subquery must find at most one row per person
        // and period. The outer query groups by period and sums rsum. The other columns are the
        // same within a period, so max picks that value: two items of 100 and 50 in one month give
        // one row with rsum 150.
        string com = @"
select
res.dt_rp dt_rp,
sum(rsum) rsum,
max(namerecipient) namerecipient,
max(rpercent) rpercent,
max(rsumvn) rsumvn,
max(rsumpodatky) rsumpodatky
from (
select
cvo.dt_rp,
cvo.rsum,
licd.namerecipient,
licd.rpercent,
 (select rst.rsum
from ZRPCALCREST rst
join zrpvo vo on vo.code = rst.cdvo
where   vo.charcode = 'Вн' and
        rst.idpers = cvo.idpers and
        rst.dt_rp = cvo.dt_rp
) rsumvn,
 ( select SUM(cvo1.rsum)
from zrpcalcvo cvo1
join zrpvo vo1 on cvo1.cdvo = vo1.code
join zrpcalcmethod meth1 on meth1.code = vo1.method
where   meth1.num in (81,31,28) and
        cvo1.idpers = cvo.idpers and
        cvo1.dt_rp = cvo.dt_rp
) rsumpodatky
from zrpcalcvo cvo
join zrpvo vo on cvo.cdvo = vo.code
join zrpcalcmethod meth on meth.code = vo.method
join zrplicdeducate licd on cvo.codepostvo = licd.code
where   meth.num = 16 and
        cvo.dt_rp >= :DT_BEG and
        cvo.dt_rp <= :DT_END and
        licd.code = :DEDUCATE and 
        cvo.idpers = :IDPERS
order by cvo.dt_rp
) res
group by res.dt_rp
";

        // Arguments follow the SQL as name/value pairs, whose names match the placeholders without
        // the colon; DT_BEG and DT_END both include their end dates.
        DB.FillTableNC(tabl, com,
            "DT_BEG", dtBeg,
            "DT_END", dtEnd,
            "IDPERS", idPers,
            "DEDUCATE", codeDeducate);

        return tabl;
      }

      /// <summary>
      /// информация по работнику
      /// </summary>
      public DataTable GetPersInfoById(long idpers)
      {
        // Returns all PHYSPERSONS columns for the person; a CODE that does not exist gives an
        // empty table.
        DataTable tabl = new DataTable();

        DB.FillTableNC(tabl, "select * from PHYSPERSONS P where P.CODE = :P_IDPERS", 
                    "P_IDPERS", idpers);

        return tabl;
      }
    }
    #endregion класс PayCalcZvitDB 
  }
}
