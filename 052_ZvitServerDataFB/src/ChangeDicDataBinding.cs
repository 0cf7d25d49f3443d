using System;
using System.Data;
using System.Collections.Generic;

using ZvitInterface;

using FirebirdSql.Data.FirebirdClient;


namespace ZvitServerDataFB
{
  /// <summary>
  /// Наследник <see cref="OperationBase"/>.
  /// Изменяет привязку в таблицах к справочникам.
  /// </summary>
  /// <remarks>
  /// Таблицы PHYSPERSONS, ORGBNK, ORGFND.
  /// </remarks>
  class ChangeDicDataBinding : OperationBase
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
    public ChangeDicDataBinding(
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
      get { return UpgFromPrev.UpgStepChangeDicBind; }
    }
    /// <summary>
    /// Выполнение операции конвертирования.
    /// </summary>
    /// <returns>true - операция выполнена, false - нет</returns>
    public override bool Run()
    {
        bool Result = false;

        // Non-short-circuit "|" is used so all four bindings always run. Each one either returns
        // true or throws.
        Result = Result 
          | InternalRunBind("PHYSPERSONS", "DOCCODE", "CODE", "CODE", "NUM", "HBDocs")
          | InternalRunBind("ORGBNK", "BANK", "CODE", "CODE", "NUM", "HBBank")
          | InternalRunBind("ORGBNK", "CURRENCY", "CODE", "CODE", "NUM", "HBCurrency")
          | InternalRunBind("ORGFND", "CURR", "CODE", "CODE", "NUM", "HBCurrency");

        return Result;
    }

    protected virtual bool InternalRunBind(
      string dstTable, string dstFieldName, string dstFieldKey, string oldFieldBind, string newFieldBind, string srcDicTable)
    {
      bool Result = false;
      List<long> ExclUpdList = new List<long>(); // список уже обновлённых ключей

      FbCommand DstCmdSel = _ToDb.CreateCommand();
      // Each row's current dictionary value and its key are read from the target table.
      DstCmdSel.CommandText = string.Format("SELECT {0}, {1} from {2} ", dstFieldName, dstFieldKey, dstTable);
      FbCommand DstCmdUpd = _ToDb.CreateCommand();
      // A quoted field name loses its quotes in the parameter name. For example, a field "Doc"
      // becomes the parameter @Doc.
      DstCmdUpd.CommandText = string.Format("UPDATE {0} SET {1} =@{2} WHERE {3} = @{3} ", dstTable, dstFieldName, dstFieldName.Replace("\"",""), dstFieldKey);
      FbCommand DstCmdSel2 = _ToDb.CreateCommand();
      // The stored value is looked up by CODE in the old dictionary table, and its NUM replaces
      // it. For example, CODE 5 with NUM 12 gives the field value 12.
      DstCmdSel2.CommandText = string.Format("SELECT {0} FROM {1} WHERE {2} = @{2} ", newFieldBind, srcDicTable, oldFieldBind);
      FbDataReader DstReader = null;
      try
      {
        DstReader = DstCmdSel.ExecuteReader();
        while (DstReader.Read())
        {
          object ldocvalue = DstReader.GetValue(0);
          object lid = DstReader.GetValue(1);
          // Rows with a null key or value are skipped. A key is updated at most once even if the
          // reader returns it again.
          if (lid != null && lid != DBNull.Value && ldocvalue != null && ldocvalue != DBNull.Value && !ExclUpdList.Contains(Convert.ToInt64(lid)))
          {
            // параметр старого кода в ХБКС для любой таблицы - фиксированный. 
            if (DstCmdSel2.Parameters.Count == 0)
              DstCmdSel2.Parameters.AddWithValue(oldFieldBind, ldocvalue);
            else
              DstCmdSel2.Parameters[oldFieldBind].Value = ldocvalue;

            object HbOldBindValue = DstCmdSel2.ExecuteScalar();
            if (HbOldBindValue != null && HbOldBindValue != DBNull.Value)
            {
              // Parameters are created on the first matching row and only have their values
              // replaced after that.
              if (DstCmdUpd.Parameters.Count == 0)
              {
                DstCmdUpd.Parameters.AddWithValue(dstFieldName.Replace("\"",""), HbOldBindValue);
                DstCmdUpd.Parameters.AddWithValue(dstFieldKey, lid);
              }
              else
              {
                DstCmdUpd.Parameters[dstFieldName].Value = HbOldBindValue;
                DstCmdUpd.Parameters[dstFieldKey].Value = lid;
              }
              DstCmdUpd.ExecuteNonQuery();
              ExclUpdList.Add(Convert.ToInt64(lid));
            }
          }
        }

        Result = true;
      }
      finally
      {
        if (DstReader != null && !DstReader.IsClosed)
          DstReader.Close();
        DstCmdSel.Dispose();
        DstCmdUpd.Dispose();
        DstCmdSel2.Dispose();
      }

      return Result;
    }

    #endregion
  }
}
