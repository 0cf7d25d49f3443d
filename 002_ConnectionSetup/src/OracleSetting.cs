using System;

namespace ConnectionSetup
{
  /// <summary>
  /// The parts of an Oracle connection string that the settings window edits: the server (a TNS
  /// name through a client, or a host for a direct connection with its port and SID).
  /// </summary>
  class OracleSetting
  {
    public string Srv { get; set; }
    public string UserId { get; set; }
    public string Pass { get; set; }
    /// <summary>The port of a direct connection; null through an Oracle client.</summary>
    public string DirectPort { get; set; }
    public string SidValue { get; set; }
    /// <summary>The Oracle client's home; null for a direct connection.</summary>
    public string ClientHome { get; set; }
    public int MaxPoolSize { get; set; } = 100;

    public OracleSetting(string connectionString)
    {
      foreach (string pair in connectionString.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
      {
        int eq = pair.IndexOf('=');
        if (eq < 0)
          continue;
        string value = pair.Substring(eq + 1).Trim();
        switch (pair.Substring(0, eq).Trim().ToUpper())
        {
          case "SERVER":
          case "DATA SOURCE":
            Srv = value;
            break;
          case "USER ID":
            UserId = value;
            break;
          case "PASSWORD":
            Pass = value;
            break;
          case "PORT":
            DirectPort = value;
            break;
          case "SID":
            SidValue = value;
            break;
          case "HOME":
            ClientHome = value;
            break;
          case "MAX POOL SIZE":
            MaxPoolSize = int.Parse(value);
            break;
        }
      }
    }

    public override string ToString()
    {
      string connection = DirectPort != null
        ? string.Format("Direct=true;Server={0};Port={1};SID={2}", Srv, DirectPort, SidValue)
        : string.Format("Server={0};Home={1}", Srv, ClientHome);
      return string.Format("{0};User Id={1};Password={2};Max Pool Size={3}", connection, UserId, Pass, MaxPoolSize);
    }
  }
}
