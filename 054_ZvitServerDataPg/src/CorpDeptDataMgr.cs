/*
 * Reads and writes, through Npgsql on PostgreSQL, three things for an organization: which report
 * forms each department must submit, the submission deadline of each form for each period, and the
 * state of each department's reports for one chosen period. Every result is a typed DataTable. Its
 * rows are fixed first, either as departments from HBDEPART or as the ALL_PERIODS list. Its
 * columns are then added at run time, one group per form, and named by a prefix ("CC", "CR", "F_",
 * "E_", "D_", "M_") plus a form code. The save methods take those same tables back and decode the
 * column names into form codes, so column naming must stay in step between each get and save pair.
 * LoadDepts is the shared step that fills the department rows for GetDeptsForms and GetDeptReps
 * and maps department numbers to row indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ZvitInterface;
using Npgsql;
using NpgsqlTypes;
using MELVILIA.Config;

namespace ZvitServerDataPg
{
  /// <summary>
  /// Реализация интерфейса ICorpDeptData для работы с отделениями организации.
  /// </summary>
  class CorpDeptDataMgr :
    ZvitServerData.ICorpDeptData
  {
    #region Задания по отделениям организации

    /// <summary>
    /// String-to-int map used here in three ways: department number to row index, generated column
    /// name to column ordinal, and period field name to period row index.
    /// </summary>
    private class StrIntDict :
      Dictionary< string, int >
    {
    }

    /// <summary>
    /// Читает отделения предприятия.
    /// </summary>
    /// <param name="idOrg">Идентификатор предприятия.</param>
    /// <param name="table">Таблица перекодификации. Существующие в нее записи
    /// не очищаются, новые добавляются.</param>
    /// <param name="deptRows">Словарь отделений. Ключом является код отделения,
    /// значением - индекс записи отделения в таблице перекодификации.</param>
    private void LoadDepts( long idOrg, ZvitData.CorpDept.DEPTFORMDataTable table,
      out StrIntDict deptRows )
    {
      ZvitData.CorpDept.DEPTFORMRow r;

      using( NpgsqlConnection cn = DBConnect.NewConnect() )
      using( NpgsqlCommand cmd = cn.CreateCommand() )
      {
        // The dictionary is created before the query runs, so the out parameter is assigned before
        // the reader can throw; with no departments it stays empty and the table gets no new rows.
        deptRows = new StrIntDict();

        cmd.CommandText = @"select NUM, NAME 
                      from HBDEPART
                      where IDORG = :IDORG";
        cmd.Parameters.Clear();
        cmd.Parameters.AddWithValue( "IDORG", idOrg );

        using( NpgsqlDataReader reader = cmd.ExecuteReader() )
        {
          while( reader.Read() )
          {
            r = table.NewDEPTFORMRow();
            // A null number or name becomes an empty string, so a department without a number
            // still gets a row and is keyed by "".
            r.DEPTNUM = reader.IsDBNull( 0 ) ? String.Empty : reader.GetString( 0 );
            r.DEPTNAME = reader.IsDBNull( 1 ) ? String.Empty : reader.GetString( 1 );

            table.Rows.Add( r );

            // With duplicate department numbers every row is still added, but the dictionary keeps
            // the first index only. For example, NUM "01" read twice adds rows 0 and 1 and maps
            // "01" to 0, so later flags for "01" reach only row 0.
            if( !deptRows.ContainsKey( r.DEPTNUM ) )
            {
              // Rows.Count - 1 taken right after the add is the new row's position and counts rows
              // already in the table. If the table held 3 rows, the new row maps to 3.
              deptRows.Add( r.DEPTNUM, table.Rows.Count - 1 );
            }
          }
        }
      }
    }

    /// <summary>
    /// Читает задания для всех отделений предприятия.
    /// </summary>
    /// <param name="idOrg">Идентификатор предприятия.</param>
    /// <returns>Таблица перекодификации.</returns>
    public ZvitData.CorpDept.DEPTFORMDataTable GetDeptsForms( long idOrg )
    {
      ZvitData.CorpDept.DEPTFORMDataTable table = new ZvitData.CorpDept.DEPTFORMDataTable();
      StrIntDict deptRows;
      // Maps each generated column name to its ordinal, so a form linked to several departments
      // gets one column, created on its first appearance.
      StrIntDict colNames = new StrIntDict();

      using( NpgsqlConnection cn = DBConnect.NewConnect() )
      using( NpgsqlCommand cmd = cn.CreateCommand() )
      {
        // Department rows must exist before form columns are added; otherwise the loop below would
        // have no rows to set to false and the flags would have no row to land in.
        LoadDepts( idOrg, table, out deptRows );

        cmd.CommandText = @"select df.FORM as FROMCODE,
                             f.CHARCODE as CHARCODE,
                             df.DEPTNUM as DEPTNUM
                      from CORPDEPTFORM df,
                           FORM f
                      where df.IDORG = :IDORG
                            and df.FORM = f.CODE";
        cmd.Parameters.Clear();
        cmd.Parameters.AddWithValue( "IDORG", idOrg );

        using( NpgsqlDataReader reader = cmd.ExecuteReader() )
        {
          while( reader.Read() )
          {
            // The column name is "CC" plus the numeric form code, for example form 42 gives
            // "CC42". SaveDeptsForms parses the digits after "CC" back into the form code. A null
            // code gives the bare name "CC".
            String colName = "CC" + ( reader.IsDBNull( 0 ) ? String.Empty : reader.GetInt32( 0 ).ToString() );
            int colOrd;
            DataColumn col;

            if( !colNames.TryGetValue( colName, out colOrd ) )
            {
              // The column is Boolean, and its caption carries the form's character code for
              // display.
              col = table.Columns.Add( colName, typeof( Boolean ) );
              col.Caption = reader.IsDBNull( 1 ) ? String.Empty : reader.GetString( 1 );

              colOrd = col.Ordinal;
              colNames.Add( colName, colOrd );

              // A new column starts false in every department row, so only departments found in
              // CORPDEPTFORM become true and no cell is left DBNull.
              foreach( ZvitData.CorpDept.DEPTFORMRow row in table )
              {
                row[ colOrd ] = false;
              }
            }

            String depNum =
              reader.IsDBNull( 2 ) ? String.Empty : reader.GetString( 2 );

            // A link whose department number is not among this organization's HBDEPART rows sets
            // no flag, but its form column has already been created.
            if( deptRows.ContainsKey( depNum ) )
            {
              table[ deptRows[ depNum ] ][ colOrd ] = true;
            }
          }
        }
      }

      // Marks every added row and value as unchanged, so the caller receives the table without
      // pending changes.
      table.AcceptChanges();
      return table;
    }

    /// <summary>
    /// Сохраняет задания для всех отделений предприятия.
    /// </summary>
    /// <param name="idOrg">Идентификатор предприятия.</param>
    /// <param name="table">Таблица перекодификации.</param>
    public void SaveDeptsForms( long idOrg, ZvitData.CorpDept.DEPTFORMDataTable table )
    {
      // Runs two passes. First, for each "CC" column it compares the checkboxes with the stored
      // links of that form and writes only the differences. Second, it deletes every link of any
      // stored form that has no column in the table.
      using( NpgsqlConnection cn = DBConnect.NewConnect() )
      using( NpgsqlCommand queryCmd = cn.CreateCommand() )
      using( NpgsqlCommand delCmd = cn.CreateCommand() )
      using( NpgsqlCommand insCmd = cn.CreateCommand() )
      {
        // The three commands are prepared once with IDORG fixed and are reused; only the FORM and
        // DEPTNUM parameter values change per form and per row.
        queryCmd.CommandText = @"select DEPTNUM from CORPDEPTFORM
                      where IDORG = :IDORG and FORM = :FORM";
        queryCmd.Parameters.AddWithValue( "IDORG", idOrg );
        NpgsqlParameter queryParForm = queryCmd.Parameters.Add( "FORM", NpgsqlDbType.Integer );

        delCmd.CommandText = @"delete from CORPDEPTFORM
                      where IDORG = :IDORG and FORM = :FORM and DEPTNUM = :DEPTNUM";
        delCmd.Parameters.AddWithValue( "IDORG", idOrg );
        NpgsqlParameter delParForm = delCmd.Parameters.Add( "FORM", NpgsqlDbType.Integer );
        NpgsqlParameter delParDeptNum = delCmd.Parameters.Add( "DEPTNUM", NpgsqlDbType.Varchar );

        insCmd.CommandText = @"insert into CORPDEPTFORM ( IDORG, FORM, DEPTNUM )
                      values ( :IDORG, :FORM, :DEPTNUM )";
        insCmd.Parameters.AddWithValue( "IDORG", idOrg );
        NpgsqlParameter insParForm = insCmd.Parameters.Add( "FORM", NpgsqlDbType.Integer );
        NpgsqlParameter insParDeptNum = insCmd.Parameters.Add( "DEPTNUM", NpgsqlDbType.Varchar );

        foreach( DataColumn col in table.Columns )
        {
          // Columns without the "CC" prefix, such as the department number and name, are skipped,
          // as is a "CC" column whose suffix is not an integer, for example "CCabc".
          if( col.ColumnName.StartsWith( "CC" ) )
          {
            int formCode;
            if( !Int32.TryParse( col.ColumnName.Substring( 2 ), out formCode ) )
            {
              continue;
            }

            List<String> depInBase = new List<String>();

            queryParForm.Value = formCode;
            using( NpgsqlDataReader reader = queryCmd.ExecuteReader() )
            {
              while( reader.Read() )
              {
                depInBase.Add( reader.IsDBNull( 0 ) ? String.Empty : reader.GetString( 0 ) );
              }
            }
            // BinarySearch below needs a sorted list; both Sort and BinarySearch use the default
            // string comparer, so their orderings agree.
            depInBase.Sort();

            foreach( ZvitData.CorpDept.DEPTFORMRow row in table )
            {
              String depNum = row.DEPTNUM;
              Boolean isInBase = ( depInBase.BinarySearch( depNum ) >= 0 );

              object colVal = row[ col.Ordinal ];
              // A null or DBNull cell counts as unchecked, so a stored link for that department is
              // deleted.
              Boolean isInTable = ( colVal != null ) &&
                ( colVal != DBNull.Value ) &&
                (Boolean)colVal;

              // Only differences are written. For example, with {"01","03"} stored and the table
              // checking "01" and "02", "02" is inserted, "03" is deleted and "01" is left alone.
              if( isInBase && !isInTable )
              {
                delParForm.Value = formCode;
                delParDeptNum.Value = depNum;
                delCmd.ExecuteNonQuery();
              }
              else if( !isInBase && isInTable )
              {
                insParForm.Value = formCode;
                insParDeptNum.Value = depNum;
                insCmd.ExecuteNonQuery();
              }
            }
          }
        }

        // The second pass reuses queryCmd and delCmd with new SQL. Their parameters are cleared
        // and added again because the first pass's FORM and DEPTNUM parameters do not fit the new
        // text.
        queryCmd.CommandText = @"select distinct FORM from CORPDEPTFORM
                      where IDORG = :IDORG";
        queryCmd.Parameters.Clear();
        queryCmd.Parameters.AddWithValue( "IDORG", idOrg );

        delCmd.CommandText = @"delete from CORPDEPTFORM
                      where IDORG = :IDORG and FORM = :FORM";
        delCmd.Parameters.Clear();
        delCmd.Parameters.AddWithValue( "IDORG", idOrg );
        delParForm = delCmd.Parameters.Add( "FORM", NpgsqlDbType.Integer );

        // PostgreSQL runs one command at a time on a connection: the forms are read first, then deleted.
        List<int> dropped = new List<int>();
        using( NpgsqlDataReader queryReader = queryCmd.ExecuteReader() )
        {
          while( queryReader.Read() )
          {
            // A null form code is read as 0 and checked against the column name "CC0".
            int formCode = ( queryReader.IsDBNull( 0 ) ) ? 0 : queryReader.GetInt32( 0 );
            String colName = "CC" + formCode.ToString();

            // A stored form with no "CC" column in the table is taken as removed from the
            // organization, and all of its department links are collected for deletion.
            if( !table.Columns.Contains( colName ) )
            {
              dropped.Add( formCode );
            }
          }
        }
        foreach( int formCode in dropped )
        {
          delParForm.Value = formCode;
          delCmd.ExecuteNonQuery();
        }
      }
    }

    #endregion

    #region Сроки сдачи по отделениям организации

    /// <summary>
    /// A period as a type plus a date whose month alone is used; PerMon yields that month, 1 to 12,
    /// as a byte.
    /// </summary>
    private class PerDesc
    {
      public EPeriodType PerType;
      public DateTime PerDate;
      public byte PerMon
      {
        get { return unchecked( ( byte )( PerDate.Month & 255 ) ); }
      }

      public PerDesc( EPeriodType pt, DateTime pd )
      {
        this.PerType = pt;
        this.PerDate = pd;
      }
    }

    /// <summary>
    /// There are 20 periods: 12 months, 4 quarters, 2 half-years, nine months and the year, each
    /// dated at its last month in one fixed reference year. This order becomes the row order of the
    /// terms table, and GetDeptsTerm indexes this array by table row number, so the two must stay
    /// aligned.
    /// </summary>
    private static readonly PerDesc[] ALL_PERIODS = new PerDesc[]
    {
      /*01*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 1, 1 ) ),
      /*02*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 2, 1 ) ),
      /*03*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 3, 1 ) ),
      /*04*/ new PerDesc( EPeriodType.Quarter, new DateTime( 2011, 3, 1 ) ),
      /*05*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 4, 1 ) ),
      /*06*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 5, 1 ) ),
      /*07*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 6, 1 ) ),
      /*08*/ new PerDesc( EPeriodType.Quarter, new DateTime( 2011, 6, 1 ) ),
      /*09*/ new PerDesc( EPeriodType.HalfYear, new DateTime( 2011, 6, 1 ) ),
      /*10*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 7, 1 ) ),
      /*11*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 8, 1 ) ),
      /*12*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 9, 1 ) ),
      /*13*/ new PerDesc( EPeriodType.Quarter, new DateTime( 2011, 9, 1 ) ),
      /*14*/ new PerDesc( EPeriodType.NineMonths, new DateTime( 2011, 9, 1 ) ),
      /*15*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 10, 1 ) ),
      /*16*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 11, 1 ) ),
      /*17*/ new PerDesc( EPeriodType.Month,    new DateTime( 2011, 12, 1 ) ),
      /*18*/ new PerDesc( EPeriodType.Quarter, new DateTime( 2011, 12, 1 ) ),
      /*19*/ new PerDesc( EPeriodType.HalfYear, new DateTime( 2011, 12, 1 ) ),
      /*20*/ new PerDesc( EPeriodType.Year,    new DateTime( 2011, 12, 1 ) ) };

    /// <summary>
    /// Читает сроки сдачи для всех отделений предприятия.
    /// </summary>
    /// <param name="idOrg">Идентификатор предприятия.</param>
    /// <returns>Таблица сроков сдачи.</returns>
    public ZvitData.CorpDept.DEPTTERMDataTable GetDeptsTerm( long idOrg )
    {
      // Rows are the periods of ALL_PERIODS; the four columns per form are added later.
      ZvitData.CorpDept.DEPTTERMDataTable table = new ZvitData.CorpDept.DEPTTERMDataTable();
      StrIntDict colPers = new StrIntDict(); //подсчет периодов в простом словаре
      IReps reps = MELVILIAEnvironment.GetObject<IReps>();

      for( int x = 0; x < ALL_PERIODS.Length; x++ )
      {
        PerDesc curPeriod = ALL_PERIODS[ x ];

        ZvitData.CorpDept.DEPTTERMRow row = table.NewDEPTTERMRow();
        row.PERTYPE = (int)curPeriod.PerType;
        row.PERNAME = PeriodInfo.GetPeriodAnsiName(
          curPeriod.PerDate, curPeriod.PerType, false );
        row.PERMON = curPeriod.PerMon;
        table.Rows.Add( row );

        // Maps the period field name that reps gives for each period to its row index.
        // Dictionary.Add throws on a repeated key, so the 20 periods must yield 20 distinct names.
        colPers.Add( reps.GetFormPerFieldByType( curPeriod.PerType, curPeriod.PerDate ), x );
      }

      using( NpgsqlConnection cn = DBConnect.NewConnect() )
      // the terms and the calendar are read while the forms' reader is open: on a connection of their own
      using( NpgsqlConnection cnTerms = DBConnect.NewConnect() )
      using( NpgsqlCommand depCmd = cn.CreateCommand() )
      using( NpgsqlCommand termCmd = cnTerms.CreateCommand() )
      using( NpgsqlCommand calendarCmd = cnTerms.CreateCommand() )
      {
        StrIntDict colNames = new StrIntDict();

        // Returns one row per department-form link ordered by character code, so a form linked to
        // several departments appears several times. Only its first appearance does work, through
        // the column check below. The period flag columns are later found by name with GetOrdinal.
        depCmd.CommandText = @"select df.FORM as FROMCODE,
                             f.CHARCODE as CHARCODE,
                             f.JAN, f.FEB, f.MAR, f.QUART1,
                             f.APR, f.MAY, f.JUN, f.QUART2, f.HALF1,
                             f.JUL, f.AUG, f.SEP, f.QUART3, f.MONTH9,
                             f.OKT, f.NOV, f.DECEMB, f.QUART4,
                             f.HALF2, f.ISYEAR
                      from CORPDEPTFORM df, FORM f
                      where df.IDORG = :IDORG and df.FORM = f.CODE
                      order by CHARCODE";
        depCmd.Parameters.Clear();
        depCmd.Parameters.AddWithValue( "IDORG", idOrg );

        termCmd.CommandText = @"select PERTYPE, PERMON, TEMDAY, TERMMON
                          from CORPDEPTTERM
                          where IDORG = :IDORG and FORM = :FORM";
        termCmd.Parameters.AddWithValue( "IDORG", idOrg );
        NpgsqlParameter paramTermForm = termCmd.Parameters.Add( "FORM", NpgsqlDbType.Integer );

        calendarCmd.CommandText = @"select sdate, ptype, pdate
                          from calforms
                          where form = :FORM and pdate >= :PBEG and pdate < :PEND";
        DateTime currentDate;
        currentDate = DateTime.Now;
        DateTime begDate = new DateTime( currentDate.Year, 1, 1 );
        // задаются нижняя и верхняя границы по году, по которому имеет смысл
        // производить выборки из календаря отчетности
        calendarCmd.Parameters.AddWithValue( "PBEG", begDate );
        calendarCmd.Parameters.AddWithValue( "PEND", begDate.AddYears( 1 ) );
        NpgsqlParameter paramCalFormFrom = calendarCmd.Parameters.Add( "FORM", NpgsqlDbType.Integer );

        using( NpgsqlDataReader depReader = depCmd.ExecuteReader() )
        {
          while( depReader.Read() )
          {
            // Form number and character code are read without null checks.
            int currentNum = depReader.GetInt32( 0 ); /*номер формы*/
            String currentCharCode = depReader.GetString( 1 ); /*код формы*/

            // Each form gets four columns named by its number, for example form 7 gives F_7 for
            // the form number, E_7 for whether it is submitted for the period, and D_7 and M_7 for
            // the deadline day and month. SaveDeptsTerm reads E_, D_ and M_ by these names.
            String colName = "F_" + currentNum.ToString();
            // IndexOf returns -1 only for a form not seen yet; later rows of the same form skip
            // the whole block.
            int colOrd = table.Columns.IndexOf( colName );
            if( colOrd < 0 ) /* first visit column */
            {
              DataColumn col;

              col = table.Columns.Add( colName, typeof( Int32 ) );
              col.Caption = currentCharCode;
              colOrd = col.Ordinal;

              colName = "E_" + currentNum.ToString();
              col = table.Columns.Add( colName, typeof( Boolean ) );
              col.Caption = currentCharCode;
              int colEn = col.Ordinal;

              colName = "D_" + currentNum.ToString();
              col = table.Columns.Add( colName, typeof( Byte ) );
              col.Caption = "День";
              int colDay = col.Ordinal;

              colName = "M_" + currentNum.ToString();
              col = table.Columns.Add( colName, typeof( Byte ) );
              col.Caption = "Місяць";
              int colMonth = col.Ordinal;

              //определение возможности сдавать за период
              for( int perNum = 0; perNum < table.Count; perNum++ )
              {
                ZvitData.CorpDept.DEPTTERMRow row = table[ perNum ];
                PerDesc curPeriod = ALL_PERIODS[ perNum ]; /*номер периода*/
                row[ colOrd ] = currentNum;

                String perName = reps.GetFormPerFieldByType( curPeriod.PerType, curPeriod.PerDate );
                /*определяем поле период*/
                int perOrd = depReader.GetOrdinal( perName );
                if( depReader.IsDBNull( perOrd ) )
                {
                  //что-то не так с данными по формам, считаем,
                  //что за период не сдают
                  row[ colEn ] = false;
                }
                else if( depReader.GetInt16( perOrd ) < 1 )
                {
                  row[ colEn ] = false;
                }
                else
                {
                  row[ colEn ] = true;
                }

              } /*- конец цикла по периодам*/

              //заполнение терминов формы
              paramTermForm.Value = currentNum;
              // Stored terms are read before the calendar; the calendar step only fills cells
              // still empty, so a stored deadline wins.
              using( NpgsqlDataReader termReader = termCmd.ExecuteReader() )
              {
                while( termReader.Read() )
                {
                  // A failure on one term row, such as a month outside 1 to 12 or a period name
                  // missing from colPers, skips just that row.
                  try /*на случай неизвестных периодов/типов и прочих вылетов*/
                  {
                    if( !termReader.IsDBNull( 2 ) && !termReader.IsDBNull( 3 ) )
                    {
                      EPeriodType perType = (EPeriodType)Enum.Parse( typeof( EPeriodType ),
                        termReader.GetInt32( 0 ).ToString() );
                      // The date is rebuilt in the same reference year as ALL_PERIODS, so the
                      // resulting field name matches a key in colPers.
                      DateTime perDate = new DateTime( 2011, termReader.GetInt32( 1 ), 1 );
                      String perName = reps.GetFormPerFieldByType( perType, perDate );

                      ZvitData.CorpDept.DEPTTERMRow row = table[ colPers[ perName ] ];
                      row[ colDay ] = termReader.GetByte( 2 );
                      row[ colMonth ] = termReader.GetByte( 3 );
                    }
                  }
                  catch
                  {
                  }
                }
              }

              //заполнение прочих терминов - из календаря
              paramCalFormFrom.Value = currentNum;
              using( NpgsqlDataReader calendarReader = calendarCmd.ExecuteReader() )
              {
                while( calendarReader.Read() )
                {
                  try /*на случай неизвестных периодов/типов и прочих вылетов*/
                  {
                    if( !calendarReader.IsDBNull( 0 ) && !calendarReader.IsDBNull( 1 )
                      && !calendarReader.IsDBNull( 2 ) )
                    {
                      EPeriodType perType = (EPeriodType)Enum.Parse( typeof( EPeriodType ),
                        calendarReader.GetInt32( 1 ).ToString() );
                      DateTime periodDate = calendarReader.GetDateTime( 2 );
                      // Only the month of the calendar's period date is kept, moved into the
                      // reference year, so it maps onto the matching period row.
                      DateTime perDate = new DateTime( 2011, periodDate.Month, 1 );
                      String perName = reps.GetFormPerFieldByType( perType, perDate );

                      ZvitData.CorpDept.DEPTTERMRow row = table[ colPers[ perName ] ];
                      // If either the day or the month is still empty, both are taken from the
                      // calendar; the year of sdate is dropped.
                      if( row.IsNull( colDay ) || row.IsNull( colMonth ) )
                      {
                        DateTime term = calendarReader.GetDateTime( 0 );
                        row[ colDay ] = unchecked( (byte)( term.Day ) );
                        row[ colMonth ] = unchecked( (byte)( term.Month ) );
                      }
                    }
                  }
                  catch
                  {
                  }
                }
              }

            } /*- конец условия если попали на новый номер формы*/

          } /*- конец цикла по каждой записи в результате depCmd*/

        } /*- конец using depReader*/

        //проставление по умолчанию последнего дня для заполнения
        //нерассмотренных случаев (квартал, полугодие и год);
        //если терминов сдачи нет, то проставляется конец месяца,
        //следующего за отчетным периодом

        for( int depIdx = 0; depIdx < table.Count; depIdx++ )
        {
          ZvitData.CorpDept.DEPTTERMRow row = table[ depIdx ];
          // Default deadline: the last day of the month after the period month. For PERMON 3, the
          // 1st of month 3 plus two months is the 1st of month 5; minus one day gives day 30 of
          // month 4. For PERMON 12, the result is day 31 of month 1.
          DateTime curPerDate = new DateTime( 2011, row.PERMON, 1 );
          DateTime nextPerDate = curPerDate.AddMonths( 2 );
          DateTime endPerDate = nextPerDate.AddDays( -1 );

          foreach( DataColumn col in table.Columns )
          {
            if( col.ColumnName.StartsWith( "M_" ) || col.ColumnName.StartsWith( "D_" ) )
            {
              if( row.IsNull( col.Ordinal ) )
              {
                String colFormName = col.ColumnName;
                // Dropping the first letter turns "D_7" into "_7", so M_ and D_ of one form are
                // set together; when the loop reaches the second column of the pair it is already
                // filled. Defaults are set even for periods whose E_ flag is false.
                colFormName = colFormName.Remove( 0, 1 );
                row[ "M" + colFormName ] = unchecked( (byte)( endPerDate.Month ) );
                row[ "D" + colFormName ] = unchecked( (byte)( endPerDate.Day ) );
              }
            }
          }
        }

      } /*- конец using depCmd & termCmd*/

      // All rows and values are marked unchanged before the table is returned.
      table.AcceptChanges();
      return table;

    }

    /// <summary>
    /// Сохраняет сроки сдачи для всех отделений предприятия.
    /// </summary>
    /// <param name="idOrg">Идентификатор предприятия.</param>
    /// <param name="table">Таблица сроков сдачи.</param>
    public void SaveDeptsTerm( long idOrg, ZvitData.CorpDept.DEPTTERMDataTable table )
    {
      // Every stored term of the organization is deleted first and then rebuilt from the table, so
      // afterwards the stored terms are exactly what the table holds, defaults included.
      using( NpgsqlConnection cn = DBConnect.NewConnect() )
      using( NpgsqlCommand delCmd = cn.CreateCommand() )
      using( NpgsqlCommand insCmd = cn.CreateCommand() )
      {
        delCmd.CommandText = "delete from CORPDEPTTERM where IDORG = :IDORG";
        delCmd.Parameters.AddWithValue( "IDORG", idOrg );
        delCmd.ExecuteNonQuery();

        insCmd.CommandText = @"insert into CORPDEPTTERM
                      (IDORG, FORM, PERTYPE, PERMON, TEMDAY, TERMMON)
                      values
                      (:IDORG, :FORM, :PERTYPE, :PERMON, :TEMDAY, :TERMMON)";
        insCmd.Parameters.AddWithValue( "IDORG", idOrg );
        NpgsqlParameter paramForm = insCmd.Parameters.Add( "FORM", NpgsqlDbType.Integer );
        NpgsqlParameter paramPerType = insCmd.Parameters.Add( "PERTYPE", NpgsqlDbType.Integer );
        NpgsqlParameter paramPerMon = insCmd.Parameters.Add( "PERMON", NpgsqlDbType.Integer );
        NpgsqlParameter paramDay = insCmd.Parameters.Add( "TEMDAY", NpgsqlDbType.Integer );
        NpgsqlParameter paramMonth = insCmd.Parameters.Add( "TERMMON", NpgsqlDbType.Integer );

        // Period type and month are fixed per row; each checked E_ column whose D_ and M_ cells
        // both hold values inserts one term.
        foreach( ZvitData.CorpDept.DEPTTERMRow row in table )
        {
          paramPerType.Value = row.PERTYPE;
          paramPerMon.Value = row.PERMON;
          foreach( DataColumn col in table.Columns )
          {
            // Every E_ cell must hold a Boolean, because the cast does not accept DBNull.
            if( col.ColumnName.StartsWith( "E_" ) && ( (Boolean)row[ col ] == true ) )
            {
              // Dropping "E_" leaves the form number, for example "E_7" gives "7", which
              // Convert.ToInt32 turns into the FORM value.
              String colFormName = col.ColumnName.Substring( 2 );
              if( !row.IsNull( "M_" + colFormName ) && !row.IsNull( "D_" + colFormName ) )
              {
                paramForm.Value = Convert.ToInt32( colFormName );
                paramDay.Value = Convert.ToInt32( row[ "D_" + colFormName ] );
                paramMonth.Value = Convert.ToInt32( row[ "M_" + colFormName ] );
                insCmd.ExecuteNonQuery();
              }
            }
          }
        }
      }

    }



    #endregion

    /// <summary>
    /// Конструктор класса - пустой.
    /// </summary>
    public CorpDeptDataMgr() { }

    #region Отчетность организации

    /// <summary>
    /// For one period, builds a department-by-form table of report states and card codes. Rows come
    /// from LoadDepts, and columns are added per form as the query returns its links.
    /// </summary>
    public ZvitData.CorpDept.DEPTFORMDataTable GetDeptReps( long idOrg,
      EPeriodType perType, DateTime perDate )
    {
      ZvitData.CorpDept.DEPTFORMDataTable table = new ZvitData.CorpDept.DEPTFORMDataTable();
      StrIntDict depRows;
      StrIntDict colNames = new StrIntDict();

      // The field name is put into the SQL text as a column name, not as a parameter. When it is
      // empty, no filter on the form's period flag is added and every linked form is listed.
      String repPerField = MELVILIAEnvironment.GetObject<IReps>().GetFormPerFieldByType( perType, perDate );

      LoadDepts( idOrg, table, out depRows );

      using( NpgsqlConnection cn = DBConnect.NewConnect() )
      using( NpgsqlCommand cmd = cn.CreateCommand() )
      {
        // The outer joins keep every department-form link even without a card or a stored term;
        // the missing side comes back as nulls, checked at ordinals 3, 5 and 6.
        StringBuilder sqlSb = new StringBuilder(
          @"select df.DEPTNUM as DEPTNUM,
                             df.FORM as FORMCODE,
                             f.CHARCODE as CHARCODE,
                             c.CODE as CARDCODE,
                             c.CRTDATE as CRTDATE,
                             ft.TEMDAY,
                             ft.TERMMON
                      from CORPDEPTFORM df
                      inner join FORM f on f.CODE = df.FORM
                      left outer join CARD c on c.FORM = df.FORM
                                           and c.IDORG = df.IDORG
                                           and c.SRCADDRTYP = 6
                                           and c.SRCRCVPAR = df.DEPTNUM
                                           and c.PERTYPE = :PERTYPE
                                           and c.PERDATE = :PERDATE
                      left outer join CORPDEPTTERM ft on ft.FORM = df.FORM
                                                   and ft.IDORG = df.IDORG
                                                   and ft.PERTYPE = :PERTYPE
                                                   and ft.PERMON = :PERMON
                      where df.IDORG = :IDORG" );

        if( !String.IsNullOrEmpty( repPerField ) )
        {
          sqlSb.Append( " and f." );
          sqlSb.Append( repPerField );
          sqlSb.Append( " is not null and f." );
          sqlSb.Append( repPerField );
          sqlSb.Append( " > 0" );
        }

        cmd.CommandText = sqlSb.ToString();
        cmd.Parameters.Clear();
        cmd.Parameters.AddWithValue( "IDORG", idOrg );
        cmd.Parameters.AddWithValue( "PERTYPE", unchecked( (int)perType ) );
        cmd.Parameters.AddWithValue( "PERDATE", perDate );
        // PERMON is the period month, matching CORPDEPTTERM rows that are keyed by period type and
        // month.
        cmd.Parameters.AddWithValue( "PERMON", perDate.Month );
        using( NpgsqlDataReader reader = cmd.ExecuteReader() )
        {
          while( reader.Read() )
          {
            Int32 formCode = reader.GetInt32( 1 );
            String chCode = reader.GetString( 2 );
            // Unlike GetDeptsForms, the columns here are keyed by the form's character code: "CC"
            // for the state and "CR" for the card code.
            String colName = "CC" + chCode;
            Int32 colOrd, colOrd2 = 0;
            DataColumn col;
            ZvitData.CorpDept.DEPTFORMRow row;

            String depNum = reader.IsDBNull( 0 ) ? String.Empty : reader.GetString( 0 );

            colName = "CC" + chCode;
            if( !colNames.TryGetValue( colName, out colOrd ) ) /* first visit column */
            {
              col = table.Columns.Add( colName, typeof( Int32 ) );
              col.Caption = chCode;
              colOrd = col.Ordinal;
              colNames.Add( colName, colOrd );

              colName = "CR" + chCode;
              col = table.Columns.Add( colName, typeof( Int64 ) );
              col.Caption = colName;
              colOrd2 = col.Ordinal;
              colNames.Add( colName, colOrd2 );

              foreach( ZvitData.CorpDept.DEPTFORMRow rowDep in table )
              {
                rowDep[ colOrd ] = ReportTermState.Unknown;
              }
            }
            else
            {
              // On later appearances of a form, the card-code column ordinal is looked up, and it
              // falls back to 0 when that name is not found.
              colName = "CR" + chCode;
              if( !colNames.TryGetValue( colName, out colOrd2 ) )
              {
                colOrd2 = 0;
              }
            }

            if( depRows.ContainsKey( depNum ) )
            {
              row = table[ depRows[ depNum ] ];
              DateTime currentDate, termDate;
              ReportTermState state;

              if( reader.IsDBNull( 5 ) || reader.IsDBNull( 6 ) )
              {
                // With no stored term, the deadline is the last day of the month after the
                // period's last month. If GetLastPeriod gives the 15th of month 3, AddDays(-14)
                // gives the 1st, plus two months gives the 1st of month 5, and minus one day gives
                // day 30 of month 4.
                termDate = PeriodInfo.GetLastPeriod( perDate, (int)perType );
                currentDate = termDate.AddDays( 1 - termDate.Day );
                currentDate = currentDate.AddMonths( 2 );
                termDate = currentDate.AddDays( -1 );
              }
              else
              {
                // A deadline whose month is earlier than the period month lands in the next year.
                // A day not valid for the month throws and aborts the whole read.
                termDate = new DateTime( perDate.Year + ( reader.GetInt16( 6 ) < perDate.Month ? 1 : 0 ), reader.GetInt16( 6 ),
                  reader.GetInt16( 5 ) );
              }

              // Without a card, the state is WasExpired once today's date is past the deadline
              // date, and InExpectation otherwise. With a card, the state is Expired if the card
              // was created after the deadline, and InTerm otherwise.
              if( reader.IsDBNull( 3 ) ) /* no card */
              {
                currentDate = DateTime.Now;
                if( currentDate.Date > termDate.Date )
                {
                  state = ReportTermState.WasExpired;
                }
                else
                {
                  state = ReportTermState.InExpectation;
                }
              }
              else if( reader.GetDateTime( 4 ) > termDate ) /* post-expired */
              {
                state = ReportTermState.Expired;
              }
              else
              {
                state = ReportTermState.InTerm;
              }

              // The state is stored as its integer value.
              row[ colOrd ] = (int)state;

              if( !reader.IsDBNull( 3 ) ) /* card exists */
              {
                // The card code is written only when a card was joined; otherwise the cell keeps
                // its earlier value.
                row[ colOrd2 ] = reader.GetInt64( 3 );
              }
            }

          } /* end cicle by depart for form and checker for term's day */

        } /* end of using cmd subselect */

      } /* end of using CONNECTION */

      // All rows and values are marked unchanged before the table is returned.
      table.AcceptChanges();
      return table;
    }


    #endregion
  }
}
