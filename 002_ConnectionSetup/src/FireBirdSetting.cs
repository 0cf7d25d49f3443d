/*
 * Parses a semicolon-separated Firebird connection string into properties and rebuilds one from
 * them with ToString. Parameter names are matched case-insensitively and unknown names are
 * ignored.
 */
using System;

namespace ConnectionSetup
{
  class FireBirdSetting
  {
    private const string ServerPrm = "SERVER";
    private const string PortPrm = "PORT";
    private const string UserPrm = "USER";
    private const string PasswordPrm = "PASSWORD";
    private const string DatabasePrm = "DATABASE";
    private const string DialectPrm = "DIALECT";
    private const string CharsetPrm = "CHARSET";
    /// <summary>
    /// Contains a space, so the parser compares names against its space-free form and maps a match
    /// back to this constant before the switch.
    /// </summary>
    private const string MaxPoolSizePrm = "MAX POOL SIZE";


    public string Server { get; set; }
    public int Port { get; set; }
    public string User { get; set; }
    public string Password { get; set; }
    public string Database { get; set; }
    public string Dialect { get; set; }
    public string Charset { get; set; }
    public string MaxPoolSize { get; set; }

    public FireBirdSetting(string connectionString)
    {
      // Spaces are removed from parameter names only; values are trimmed at their ends, so inner
      // spaces in paths or passwords are kept.
      string[] pairs = connectionString.Split(new char[] { ';' });
      foreach (var i in pairs)
      {
        string[] param = i.Split(new char[] { '=' });
        // Pieces without '=', such as the empty text after a trailing ';', have length 1. Their
        // names match no case, so param[1] is never read.
        if (param.Length > 1) param[1] = param[1].Trim();
        string name = param[0].Replace(" ", string.Empty).ToUpper();
        if (name == MaxPoolSizePrm.Replace(" ", string.Empty)) name = MaxPoolSizePrm;
        switch (name)
        {
          case ServerPrm:
            this.Server = param[1];
            break;
          case PortPrm:
            // int.Parse throws on non-numeric text, so a bad port makes construction fail.
            this.Port = int.Parse(param[1]);
            break;
          case UserPrm:
            this.User = param[1];
            break;
          case PasswordPrm:
            this.Password = param[1];
            break;
          case DatabasePrm:
            this.Database = param[1];
            break;
          case DialectPrm:
            this.Dialect = param[1];
            break;
          case CharsetPrm:
            this.Charset = param[1];
            break;
          case MaxPoolSizePrm:
            this.MaxPoolSize = param[1];
            break;
        }
      }
    }

    public override string ToString()
    {
      // Port is always emitted, as 0 when absent, and MAX POOL SIZE is emitted with empty text
      // when absent. Charset is left out when empty, e.g. "...Dialect=3;MAX POOL SIZE=;".
      string connectionString = string.Format("Server={0};Port={1};User={2};Password={3};Database={4};Dialect={5};{6}MAX POOL SIZE={7};",
              this.Server,
              this.Port,
              this.User,
              this.Password,
              this.Database,
              this.Dialect,
              string.IsNullOrEmpty(this.Charset) ? string.Empty : "Charset=" + this.Charset + ";",
              this.MaxPoolSize
              );
      return connectionString;
    }
  }
}
