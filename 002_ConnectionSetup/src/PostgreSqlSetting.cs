/*
 * Parses a semicolon-separated key=value connection string into editable fields and writes them
 * back with ToString in one fixed key order. Keys match ignoring case and surrounding spaces,
 * HOST/SERVER and USERNAME/USER ID are aliases, and unknown keys or pairs without '=' are skipped.
 */
using System;

namespace ConnectionSetup
{
  /// <summary>
  /// The parts of a PostgreSQL connection string that the settings window edits.
  /// </summary>
  class PostgreSqlSetting
  {
    public string Host { get; set; }
    /// <summary>
    /// Stays 5432 when the string names no port.
    /// </summary>
    public int Port { get; set; } = 5432;
    public string UserName { get; set; }
    public string Password { get; set; }
    public string DataBase { get; set; }

    public PostgreSqlSetting(string connectionString)
    {
      foreach (string pair in connectionString.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
      {
        // Only the first '=' splits a pair, so a value may itself contain '='.
        int eq = pair.IndexOf('=');
        if (eq < 0)
          continue;
        string value = pair.Substring(eq + 1).Trim();
        // A later pair of the same field overwrites an earlier one: "Server=a;Host=b" leaves Host
        // "b".
        switch (pair.Substring(0, eq).Trim().ToUpper())
        {
          case "HOST":
          case "SERVER":
            Host = value;
            break;
          case "PORT":
            // A port that is not a number makes int.Parse throw, failing the constructor.
            Port = int.Parse(value);
            break;
          case "USERNAME":
          case "USER ID":
            UserName = value;
            break;
          case "PASSWORD":
            Password = value;
            break;
          case "DATABASE":
            DataBase = value;
            break;
        }
      }
    }

    public override string ToString()
    {
      // Null fields format as empty text, so "Server=x" comes back as
      // "Host=x;Port=5432;Database=;Username=;Password=".
      return string.Format("Host={0};Port={1};Database={2};Username={3};Password={4}", Host, Port, DataBase, UserName, Password);
    }
  }
}
