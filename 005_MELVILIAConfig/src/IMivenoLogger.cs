/*
 * Sets out the logging contract. SysLogger wraps one instance of it, forwarding the level, folder,
 * prefix and immediate-write settings, and Start and Stop, to that instance. The remaining calls
 * write lines at a given level, trace method entry and exit, report exceptions, flush, and load or
 * save the logger's settings.
 */
using System;

namespace MELVILIA.Config
{
  /// <summary>
  /// The logger behind the static Logger.
  /// </summary>
  public interface IMivenoLogger
  {
    LogLevel LogLevel { get; set; }
    string LogDir { get; set; }
    string LogPrefix { get; set; }
    bool WriteImmediatly { get; set; }

    void Write(LogLevel level, string msg, params object[] args);
    void LogEnter(string method);
    void LogLeave(string method);
    T LogLeave<T>(string method, T ret);
    void LogException(string method, Exception e);
    void LogException(string method, Exception e, string comment);
    void LogError(string method, string s);
    void LogError(string s);
    void LogWarning(string method, string s);
    void LogDebug(string method, string s);
    void LogInfo(string method, string s);
    void LogTrace(string method, string s);
    void LogTrace(string method, string s, params object[] args);
    void Flush();
    void Start();
    void Stop();
    void LoadConfig();
    void SaveConfig();
  }
}
