/*
 * Gives the whole program one shared logger: every static member forwards to a single
 * MivenoLogger, which is created lazily when any member is first used. Because the configuration
 * properties and the logging calls all reach the same instance, LogDir, LogPrefix and LogLevel set
 * before Start apply to the object that later writes. Start and Stop also keep the Started flag.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace MELVILIA.Config
{
  /// <summary>
  /// Static wraper to the main logger class
  /// </summary>
  public static class Logger
  {
    private static readonly object _Lock = new object();
    private static IMivenoLogger _Instance;

    public static bool Started { get; set; }

    /// <summary>
    /// Double-checked creation: the outer test skips the lock once the logger exists, and the inner
    /// test keeps two threads that both saw null from each building one.
    /// </summary>
    public static IMivenoLogger Instance
    {
      get
      {
        if (_Instance == null)
          lock (_Lock)
          {
            if (_Instance == null)
              _Instance = new MivenoLogger();
          }

        return _Instance;
      }
    }

    public static LogLevel LogLevel
    {
      get { return Instance.LogLevel; }
      set { Instance.LogLevel = value; }
    }

    public static string LogDir
    {
      get { return Instance.LogDir; }
      set { Instance.LogDir = value; }
    }

    public static string LogPrefix
    {
      get { return Instance.LogPrefix; }
      set { Instance.LogPrefix = value; }
    }

    public static bool WriteImmediatly
    {
      get { return Instance.WriteImmediatly; }
      set { Instance.WriteImmediatly = value; }
    }

    public static void Write(LogLevel level, string msg, params object[] args)
    {
      Instance.Write(level, msg, args);
    }

    public static void LogEnter(string method)
    {
      Instance.LogEnter(method);
    }

    public static void LogLeave(string method)
    {
      Instance.LogLeave(method);
    }

    public static T LogLeave<T>(string method, T ret)
    {
      return Instance.LogLeave(method, ret);
    }

    /// <summary>
    /// Frame 0 is this method, so frame 1 is whoever called LogException, and that method's name is
    /// logged. If the JIT inlined the caller, a method further up may be named instead.
    /// </summary>
    public static void LogException(Exception e)
    {
      var stackTrace = new StackTrace();
      var frame = stackTrace.GetFrame(1);
      Instance.LogException(frame.GetMethod().Name, e);
    }

    public static void LogException(string method, Exception e)
    {
      Instance.LogException(method, e);
    }

    public static void LogException(string method, Exception e, string comment)
    {
      Instance.LogException(method, e, comment);
    }

    public static void LogError(string method, string s)
    {
      Instance.LogError(method, s);
    }

    public static void LogError(string s)
    {
      Instance.LogError(s);
    }

    public static void LogWarning(string method, string s)
    {
      Instance.LogWarning(method, s);
    }

    public static void LogDebug(string method, string s)
    {
      Instance.LogDebug(method, s);
    }

    public static void LogInfo(string method, string s)
    {
      Instance.LogInfo(method, s);
    }

    public static void LogTrace(string method, string s)
    {
      Instance.LogTrace(method, s);
    }

    public static void LogTrace(string method, string s, params object[] args)
    {
      Instance.LogTrace(method, s, args);
    }

    public static void Log(string message = "", [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
    {
      var name = System.IO.Path.GetFileName(filePath);
      var componentName = System.Reflection.Assembly.GetCallingAssembly().GetName().Name;

      Instance.LogTrace($"[{componentName}] {name} -> {methodName}() line {lineNumber}: {message}", "");
    }

    public static void Flush()
    {
      Instance.Flush();
    }

    /// <summary>
    /// LogDir must be set first, because the instance creates that directory. Started turns true
    /// only if that call does not throw.
    /// </summary>
    public static void Start()
    {
      Instance.Start();

      Started = true;
    }

    public static void Stop()
    {
      Instance.Stop();

      Started = false;
    }

    public static void LoadConfig()
    {
      Instance.LoadConfig();
    }

    public static void SaveConfig()
    {
      Instance.SaveConfig();
    }
  }
}
