/*
 * Merges organizations marked JUR = 2 into matching organizations from the target ORG table. For
 * each such organization, the code looks for another organization with the same EDRPOU and DEPT
 * whose JUR is not 2. When it finds one, it moves the CARD rows over to it. Matched JUR = 2
 * organizations are deleted only after the scan is finished. After that, any remaining NULL JUR
 * values are set to 0.
 */
using System;
using System.Collections.Generic;
using System.Data;

using ZvitInterface;

using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
  /// <summary>
  /// Наследник <see cref="OperationBase"/>. Задает конфигурацию БО.
  /// </summary>
  class MergeBudgetOrgConfiguration : OperationBase
  {    
    #region Конструкторы класса

    /// <summary>
    /// Конструктор по умолчанию
    /// </summary>
    /// <param name="fromDb">
    /// Подключение к БД на версии программы с которой осуществляется конвертирование данных. 
    /// </param>
    /// <param name="toDb">
    /// Подключение к БД, на версии на которую осуществляется конвертирование.
    /// </param>
    /// <param name="upgMode">Режим конвертации</param>
    public MergeBudgetOrgConfiguration(
      FirebirdSql.Data.FirebirdClient.FbConnection fromDb,
      FirebirdSql.Data.FirebirdClient.FbConnection toDb, UpgMode upgMode)
      :
      base(fromDb, toDb, upgMode)
    {
      
    }
    #endregion

    #region Реализация методов OperationBase

    /// <summary>
    /// Краткое описание операции. Публичное свойство.
    /// </summary>
    public override string Description
    {
      get { return UpgFromPrev.UpgStepMergeBudgetConf; }
    }

    /// <summary>
    /// Выполнение операции конвертирования.
    /// </summary>
    /// <returns>true - операция выполнена, false - нет</returns>
    public override bool Run()
    {
      bool Ret = false;
      List<long> UList = new List<long>(); // список кодов удаляемых организаций
      FbCommand DstCmdSel = _ToDb.CreateCommand();
      DstCmdSel.CommandText = "SELECT CODE, EDRPOU, DEPT from ORG WHERE JUR = 2";
      FbCommand DstCmdUpd = _ToDb.CreateCommand();
      // IDORG receives the surviving organization's code and OLDIDORG the code of the JUR = 2
      // organization being merged away.
      DstCmdUpd.CommandText = "UPDATE CARD SET IDORG =@IDORG WHERE IDORG=@OLDIDORG";
      DstCmdUpd.Parameters.Add("IDORG", FbDbType.BigInt);
      DstCmdUpd.Parameters.Add("OLDIDORG", FbDbType.BigInt);

      FbCommand DstCmdSel2 = _ToDb.CreateCommand();
      DstCmdSel2.Parameters.Add("EDRPOU", FbDbType.VarChar);
      DstCmdSel2.Parameters.Add("DEPT", FbDbType.VarChar);

      FbCommand DstCmdDel = _ToDb.CreateCommand();
      DstCmdDel.CommandText = "DELETE FROM ORG WHERE CODE=@CODE";
      DstCmdDel.Parameters.Add("CODE", FbDbType.BigInt);

      FbCommand DstCmdSetJur = _ToDb.CreateCommand();
      DstCmdSetJur.CommandText = "UPDATE ORG SET JUR=0 WHERE JUR IS NULL";
      try
      {
        FbDataReader DstReader = DstCmdSel.ExecuteReader();
        while (DstReader.Read())
        {
          object NewCode = DstReader.GetValue(0);
          object EDRPOU = DstReader.GetValue(1);
          object DEPT = DstReader.GetValue(2);
          DstCmdSel2.Parameters[0].Value = EDRPOU;
          DstCmdSel2.Parameters[1].Value = DEPT;
          // A NULL DEPT needs an IS NULL test, since DEPT = NULL never matches in SQL. The JUR <>
          // 2 test also skips organizations whose JUR is still NULL, because these are set to 0
          // only at the end.
          if (DEPT == null || DEPT == DBNull.Value)
          {
            DstCmdSel2.CommandText = "SELECT CODE FROM ORG WHERE EDRPOU = @EDRPOU AND DEPT IS NULL AND JUR <> 2 ";
          }
          else
          {
            DstCmdSel2.CommandText = "SELECT CODE FROM ORG WHERE EDRPOU = @EDRPOU AND DEPT = @DEPT AND JUR <> 2 ";
          }
          
          // If several organizations match, ExecuteScalar returns the code of the first row only.
          object OrgGetCode = DstCmdSel2.ExecuteScalar();                    
          if(OrgGetCode != null && OrgGetCode != DBNull.Value)
          {
            // Parameter 0 (IDORG) gets the matched code and parameter 1 (OLDIDORG) gets the
            // scanned JUR = 2 code. For example, cards of org 15 (JUR = 2) are moved to org 7 when
            // org 7 has the same EDRPOU and DEPT.
            DstCmdUpd.Parameters[0].Value = OrgGetCode;
            DstCmdUpd.Parameters[1].Value = NewCode;
            DstCmdUpd.ExecuteNonQuery();
            // Only organizations whose cards were reassigned are queued for deletion; unmatched
            // JUR = 2 organizations stay in ORG.
            UList.Add(Convert.ToInt64(NewCode));
          }
        }
        // Deletions wait until the reader has finished and closed, so the rows being scanned are
        // not removed during the scan.
        if (!DstReader.IsClosed)
          DstReader.Close();

        foreach (long el in UList)
        {
          DstCmdDel.Parameters[0].Value = el;
          DstCmdDel.ExecuteNonQuery();
        }
        // This runs after the deletions, so the deleted JUR = 2 rows are unaffected. It also means
        // the JUR <> 2 lookups above never see these rows as candidates.
        DstCmdSetJur.ExecuteNonQuery();
        // True is returned only when every statement has run; an exception skips this and
        // propagates after the commands are disposed.
        Ret = true;
      }
      finally
      {
        DstCmdSel.Dispose();
        DstCmdUpd.Dispose();
        DstCmdSel2.Dispose();
        DstCmdDel.Dispose();
        DstCmdSetJur.Dispose();
      }
      return Ret;
    }
    #endregion
  }
}
