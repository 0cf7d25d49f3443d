namespace MELVILIA.Config
{
  /// <summary>
  /// A line is written when its level is at or below the logger's level; OFF stands above all and
  /// writes nothing. The numbers are the ones the settings files hold (1 off ... 5 debug); each level
  /// has its upper-case name and the short name the programs use.
  /// </summary>
  public enum LogLevel
  {
    None = 1,
    Min = None,
    ERROR = 2,
    Error = ERROR,
    WARNING = 3,
    Warn = WARNING,
    INFO = 4,
    Info = INFO,
    DEBUG = 5,
    Debug = DEBUG,
    Middle = DEBUG,
    TRACE = 6,
    Trace = TRACE,
    FULLTRACE = 7,
    Full = FULLTRACE,
    OFF = 100
  }
}
