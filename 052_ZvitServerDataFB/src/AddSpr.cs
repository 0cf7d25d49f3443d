using System;
using System.Data;
using ZvitInterface;
using MELVILIA;


namespace ZvitServerDataFB
{
  /// <summary>
  /// Наследует, расширяет <see cref="OperationBase"/>.
  /// Устанавливает значения для таблиц - HBGOODSGRP, PHYSPERSONS, HBVO, PHYSPERSONSEXP, HBRRO, EXPDOCCOUNTER, ABLINKS, ABFOLDERS.
  /// </summary>
  class AddSpr: OperationBase
  {    
    #region Конструкторы класса

    /// <summary>
    /// Конструктор по умолчанию. Инициализация класса.
    /// </summary>
    /// <param name="fromDb">
    /// Подключение к БД на версии программы с которой осуществляется конвертирование данных. 
    /// </param>
    /// <param name="toDb">
    /// Подключение к БД, на версии на которую осуществляется конвертирование.
    /// </param>
    /// <param name="upgMode">Режим конвертирования</param>
    public AddSpr(
      FirebirdSql.Data.FirebirdClient.FbConnection fromDb,
      FirebirdSql.Data.FirebirdClient.FbConnection toDb, UpgMode upgMode)
      :
      base(fromDb, toDb, upgMode)
    {      

    }
    #endregion

    #region Реализация методов OperationBase
      
    /// <summary>
    /// Выполнение операции конвертирования.
    /// </summary>
    /// <returns>true - операция выполнена, false - нет</returns>
    public override bool Run()
    {
      // For every organization in the target database, a default goods group is created and all
      // old HBUsr goods are copied into it, so each organization gets its own copy of the goods
      // list.
      using (FirebirdSql.Data.FirebirdClient.FbCommand ExecCmd = _ToDb.CreateCommand())
      {
        ExecCmd.CommandText = "select code from org";
        // This reader stays open while other commands run on the same connection.
        using (FirebirdSql.Data.FirebirdClient.FbDataReader rdr = ExecCmd.ExecuteReader())
        {
          while(rdr.Read())
          {
            Int64 IdMother = rdr.GetInt64(0);
            Int64 IdHBGOODSGRP;
            using (FirebirdSql.Data.FirebirdClient.FbCommand cmd = _ToDb.CreateCommand())
            {
              // The group key is taken from the generator first, so it can be placed as a constant
              // GRP value in the copy query below.
              cmd.CommandText = "SELECT GEN_ID( GEN_HBGOODSGRP_ID, 1 ) FROM RDB$DATABASE";
              IdHBGOODSGRP = Convert.ToInt64(cmd.ExecuteScalar());

              cmd.CommandText = "insert into HBGOODSGRP (CODE, IDORG, NUM, NAME) values (@CODE, @IDORG, @NUM, @NAME)";
              cmd.Parameters.Add("@CODE", IdHBGOODSGRP);
              cmd.Parameters.Add("@IDORG", IdMother);
              // Each organization's default group always gets number "1".
              cmd.Parameters.Add("@NUM", "1");
              cmd.Parameters.Add("@NAME", UpgFromPrev.DefGoodsGrp);

              cmd.ExecuteNonQuery();
            };

                // теперь перенесем таблицу HBUsr в HBGOODS
                QueryToTable("select \"Num\" as NUM, \"Name\" as NAME," + IdHBGOODSGRP.ToString() + " as GRP, "
                             + "null as NUMHBUMEASURE, null as GOODSTYPE from \"HBUsr\"", "HBGOODS", "CODE", "GEN_HBGOODS_ID");
          }
        }
      }

            // перенесем таблицу PhysPersons
            TableToTable("\"PhysPersons\"", "PHYSPERSONS", "CODE", "GEN_PHYSPERSONS_ID");
      
            // перенесем таблицу HBVO   
            TableToTable("HBVO", "HBVO", "CODE", "GEN_HBVO_ID");

            // перенесем таблицу PHYSPERSONSEXP
            TableToTable("PHYSPERSONSEXP", "PHYSPERSONSEXP", "CODE", "GEN_PHYSPERSONSEXP_ID");

            // перенесем таблицу HBRRO
            TableToTable("HBRRO", "HBRRO", "CODE", "GEN_HBRRO_ID");

            // перенесем таблицу EXPDOCCOUNTER
            TableToTable("EXPDOCCOUNTER", "EXPDOCCOUNTER", "CODE", "GEN_EXPDOCCOUNTER_ID");

            // перенесем таблицу Ablinks
            TableToTable("\"Ablinks\"", "ABLINKS", "CODE", "GEN_ABLINKS_ID");

            // перенесем таблицу Abfolders
            TableToTable("\"Abfolders\"", "ABFOLDERS", "CODE", "GEN_ABFOLDERS_ID");


      using (FirebirdSql.Data.FirebirdClient.FbCommand delCmd = _ToDb.CreateCommand())
      {
        using (FirebirdSql.Data.FirebirdClient.FbCommand updCmd = _ToDb.CreateCommand())
        {
          // удалим корень дерева
          delCmd.CommandText = "delete from ABFOLDERS where CODE = 1 AND FOLDERNAME = 'ROOT' ";
          // Records pointing to the root are detached first; the root row is deleted only after
          // that. This order keeps child folders from referencing a deleted parent.
          updCmd.CommandText = "update ABFOLDERS set IDPARENT = NULL where IDPARENT = 1 ";

          updCmd.ExecuteNonQuery();
          delCmd.ExecuteNonQuery();
        }
      }

      // пересчитаем количество подчинённых записей организаций
      using (FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdCCount = _ToDb.CreateCommand())
      {
        // The count is recalculated after ABLINKS has been copied. Organizations with no links get
        // 0.
        cmdUpdCCount.CommandText = "UPDATE ORG SET ORG.CHILDCOUNT = (SELECT COUNT(*) FROM ABLINKS WHERE ABLINKS.IDPARENT = ORG.CODE) ";
        cmdUpdCCount.ExecuteNonQuery();
      }

      return true;
    }    

    /// <summary>
    /// Краткое описание операции. Публичное свойство.
    /// </summary>
    public override string Description
    {
      get { return UpgFromPrev.UpgSpr; }
    }
    #endregion
  }
}
