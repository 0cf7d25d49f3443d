/*
 * Copies mail server settings from the source database into the target MAILSERVERS table,
 * producing one settings row for each organization in the target ORG table. The target table's
 * schema and the organization list are read first from the target connection. The source settings
 * are then read, joined with the source organizations' EDRPOU and DEPT. For each target
 * organization, one source row is chosen by these values or by a fallback. The chosen rows are
 * collected in memory and inserted one by one with a single reused command.
 */
using System;
using System.Data;
using System.Text;

using ZvitInterface;

using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
  /// <summary>
  /// Наследник <see cref="OperationBase"/>.
  /// Добавляет настройки почтовых серверов.
  /// </summary>
  /// <remarks>
  /// Таблица "MailServers" - таблица настроек для обмена документами по почте.
  /// </remarks>
  class AddMailSettings : OperationBase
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
    public AddMailSettings( 
      FbConnection fromDb, FbConnection toDb, UpgMode upgMode) 
      :base (fromDb, toDb, upgMode)
    {   

    }
    #endregion

    #region Реализация методов OperationBase

    /// <summary>
    /// Выполнение операции конвертирования.
    /// </summary>
    /// <returns>true - операция выполнена, false - нет</returns>
    /// <remarks>
    /// Ошибка чтения исходной таблицы записывается в лог-файл (<see cref="UpgFromPrevManager.LogStream"/>)
    /// </remarks> 
    public override bool Run()
    {
      DataTable MailServersTable = new DataTable("MAILSERVERS");
      DataTable OrgTable = new DataTable();
      DataTable MailSettings = new DataTable();

     

      // One command object serves every query in this method; only its Connection and CommandText
      // change, so the order of these assignments decides which database each statement runs
      // against.
      FbCommand cmd = _ToDb.CreateCommand();
      try
      {
        // The always-false condition returns no rows but fills the table's columns, so NewRow
        // below yields rows shaped like the target MAILSERVERS table.
        cmd.CommandText = "select * from MAILSERVERS where 0 = 1";
        using (FbDataAdapter da = new FbDataAdapter(cmd))
          da.Fill(MailServersTable);

        cmd.CommandText = "select CODE, EDRPOU, DEPT from ORG";
        using (FbDataAdapter da = new FbDataAdapter(cmd))
          da.Fill(OrgTable);

        // The source read must run on the source connection; the command is pointed back at the
        // target before the inserts.
        cmd.Connection = _FromDb;
        cmd.CommandText = "select m.*, o.EDRPOU, o.DEPT from \"MailServers\" m left outer join \"Org\" o on o.\"Code\" = m.IDORG";
        // A failed source read is written to the log, when a log stream exists, and is not
        // rethrown.
        try
        {
          using (FbDataAdapter da = new FbDataAdapter(cmd))
            da.Fill(MailSettings);
        }
        catch (FirebirdSql.Data.FirebirdClient.FbException Exc)
        {
          if (UpgFromPrevManager.LogStream != null)
          {
            string Msg = string.Format("При считуванні даних із таблиці - 'MailServers', виникла помилка: {0}\r\n", Exc.GetBaseException().Message);
            // The log text is encoded in Windows code page 1251 before being written as raw bytes.
            Byte[] Buff = System.Text.Encoding.GetEncoding(1251).GetBytes(Msg);
            UpgFromPrevManager.LogStream.Write(Buff, 0, Buff.Length);
          }
        }

        // From here on, every statement runs against the target database again.
        cmd.Connection = _ToDb;
        foreach (DataRow Org in OrgTable.Rows)
        {
          DataRow MailServRow;

          // Single quotes are doubled because the value is placed inside a DataTable.Select filter
          // literal. For example, EDRPOU 12'34 becomes EDRPOU='12''34'. DEPT is added to the
          // filter only when it is non-null and non-empty; otherwise a source row with any DEPT
          // and the same EDRPOU can match.
          string CondStr = "EDRPOU='" + Org["EDRPOU"].ToString().Replace("'", "''") + "'";
          if (!Org.IsNull("DEPT") && Org["DEPT"].ToString() != String.Empty)
            CondStr += " and DEPT='" + Org["DEPT"].ToString().Replace("'", "''") + "'";
          DataRow[] Rows = MailSettings.Select(CondStr);

          // When several source rows match, the first one is taken.
          if (Rows.Length > 0)
            MailServRow = Rows[0];
          else
          {
            // Fallback order when nothing matches: the first row with DEFAULT=1, then the first
            // source row of any kind. If the source has no rows, the organization gets no settings
            // row.
            Rows = MailSettings.Select("DEFAULT=1");
            if (Rows.Length > 0)
              MailServRow = Rows[0];
            else if (MailSettings.Rows.Count > 0)
              MailServRow = MailSettings.Rows[0];
            else
              MailServRow = null;
          }

          if (MailServRow != null)
          {
            DataRow NewMailServRow = MailServersTable.NewRow();
            NewMailServRow["SMTP_SERVER"] = MailServRow["SMTP_Server"];
            NewMailServRow["SMTP_PORT"] = MailServRow["SMTP_Port"];
            NewMailServRow["SMTP_LOGIN"] = MailServRow["SMTP_Login"];
            NewMailServRow["SMTP_PASS"] = MailServRow["SMTP_Pass"];
            NewMailServRow["SMTP_AUTH"] = MailServRow["SMTP_Auth"];
            NewMailServRow["POP3_SERVER"] = MailServRow["POP3_Server"];
            NewMailServRow["POP3_PORT"] = MailServRow["POP3_Port"];
            NewMailServRow["POP3_LOGIN"] = MailServRow["POP3_Login"];
            NewMailServRow["POP3_PASS"] = MailServRow["POP3_Pass"];
            NewMailServRow["EMAIL"] = MailServRow["EMail"];
            // The new row is tied to the target organization's CODE, not to the source row's
            // IDORG.
            NewMailServRow["IDORG"] = Org["CODE"];
            NewMailServRow["SMTP_SSL"] = MailServRow["SMTP_SSL"];
            NewMailServRow["POP3_SSL"] = MailServRow["POP3_SSL"];
            // CLEARMBOX is copied only when the source result has that column; otherwise it keeps
            // the new row's default value.
            if (MailSettings.Columns.Contains("CLEARMBOX"))
            {
              NewMailServRow["CLEARMBOX"] = MailServRow["CLEARMBOX"];
            }
            MailServersTable.Rows.Add(NewMailServRow);
          };
        }
        // The insert names every column, including CLEARMBOX, whether or not it was filled from
        // the source.
        cmd.CommandText = "insert into MAILSERVERS (SMTP_SERVER, SMTP_PORT, SMTP_LOGIN, SMTP_PASS, SMTP_AUTH,"
					  + " POP3_SERVER, POP3_PORT, POP3_LOGIN, POP3_PASS, POP3_AUTH, EMAIL, IDORG, SMTP_SSL, POP3_SSL, CLEARMBOX)"
					  + " values ( @SMTP_SERVER, @SMTP_PORT, @SMTP_LOGIN, @SMTP_PASS, @SMTP_AUTH,"
					  + " @POP3_SERVER, @POP3_PORT, @POP3_LOGIN, @POP3_PASS,@POP3_AUTH, @EMAIL, @IDORG, @SMTP_SSL, @POP3_SSL, @CLEARMBOX)";
        foreach (DataRow Row in MailServersTable.Rows)
        {
          // Add appends to the collection, so the parameters are cleared before each row to stop
          // the previous row's values from piling up.
          cmd.Parameters.Clear();
          cmd.Parameters.Add("@SMTP_SERVER", Row["SMTP_SERVER"]);
          cmd.Parameters.Add("@SMTP_PORT", Row["SMTP_PORT"]);
          cmd.Parameters.Add("@SMTP_LOGIN", Row["SMTP_LOGIN"]);
          cmd.Parameters.Add("@SMTP_PASS", Row["SMTP_PASS"]);
          cmd.Parameters.Add("@SMTP_AUTH", Row["SMTP_AUTH"]);
          cmd.Parameters.Add("@POP3_SERVER", Row["POP3_SERVER"]);
          cmd.Parameters.Add("@POP3_PORT", Row["POP3_PORT"]);
          cmd.Parameters.Add("@POP3_LOGIN", Row["POP3_LOGIN"]);
          cmd.Parameters.Add("@POP3_PASS", Row["POP3_PASS"]);
				cmd.Parameters.Add("@POP3_AUTH", Row["SMTP_AUTH"]);
          cmd.Parameters.Add("@EMAIL", Row["EMAIL"]);
          cmd.Parameters.Add("@IDORG", Row["IDORG"]);
          cmd.Parameters.Add("@SMTP_SSL", Row["SMTP_SSL"]);
          cmd.Parameters.Add("@POP3_SSL", Row["POP3_SSL"]);
          cmd.Parameters.Add("@CLEARMBOX", Row["CLEARMBOX"]);
          cmd.ExecuteNonQuery();
        }

      }
      finally
      {
        // The shared command is disposed even when a query or insert throws; such exceptions still
        // propagate to the caller.
        cmd.Dispose();
      }

      // Returns true whenever no exception escaped, including when no rows were inserted.
      return true;
    }
    /// <summary>
    /// Краткое описание операции. Публичное свойство.
    /// </summary>
    public override string Description
    {
      get { return UpgFromPrev.UpgStepDocs; }
    }

    #endregion
  }
}
