namespace MELVILIA.Config
{
  /// <summary>
  /// A line is written when its level is at or below the logger's level; OFF stands above all and
  /// writes nothing. The numbers are the ones the settings files hold (1 off ... 5 debug); each level
  /// has its upper-case name and the short name the programs use; Min (below None) and Middle
  /// (detailed, beside Debug) are the system log levels that the connection settings show.
  /// </summary>
  public enum LogLevel
  {
    Min = 0,
    None = 1,
    ERROR = 2,
    Error = ERROR,
    WARNING = 3,
    Warn = WARNING,
    INFO = 4,
    Info = INFO,
    Middle = INFO,
    DEBUG = 5,
    Debug = DEBUG,
    TRACE = 6,
    Trace = TRACE,
    FULLTRACE = 7,
    Full = FULLTRACE,
    OFF = 100
  }
}
