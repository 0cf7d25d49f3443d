/*
 * Buffers formatted log lines in memory and writes them to a daily file from one background
 * thread. Write filters each message by level, stamps it, adds it to a shared list under that
 * list's lock and signals an auto-reset event. The worker wakes on the event, opens or reuses the
 * file, drains the list and flushes. Nothing reaches disk before Start. Stop wakes the worker for
 * a last drain and then ends it. LoadConfig and SaveConfig keep the level in log.config inside
 * LogDir.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

namespace MELVILIA.Config
{
  public class MivenoLogger : IMivenoLogger
  {
    public MivenoLogger()
    {
      _Messages = new List<string>();
      _LogEvent = new EventWaitHandle(false, EventResetMode.AutoReset);
      _Stop = false;
      _Worker = new Thread(WorkerProc);
    }

    /// <summary>
    /// Shared by every writing thread and the worker; every access locks the list itself.
    /// </summary>
    private readonly List<String> _Messages;
    private Thread _Worker;
    public LogLevel LogLevel { get; set; }      // Рівень логування
    public string LogDir { get; set; }          // Директорія для збереження файлів логування
    public string LogPrefix { get { return _LogPrefix; } set { _LogPrefix = value; } }       // Префікс імені файлу для збереження логів
    public bool WriteImmediatly { get { return _WriteImmediatly; } set { _WriteImmediatly = value; } }   // Признак, чи потрібно відразу зберігати кожен запис у файл

    private DateTime _CurLogFileDate = DateTime.MinValue;
    private EventWaitHandle _LogEvent;
    private string _LogPrefix = string.Empty;
    private bool _Stop;
    private bool _WriteImmediatly;
    /// <summary>
    /// Written by the worker and read by Flush on another thread, so that Flush can stop waiting
    /// when no file could be opened.
    /// </summary>
    private volatile bool _NoFile;
    StreamWriter _Writer = null;


    /// <summary>
    /// A line passes only when the configured level is not OFF and not below level. msg is used as
    /// a format string only when args are given. Thread 10 at ERROR is stamped "0000000A", followed
    /// by "ERROR" padded to eight characters.
    /// </summary>
    public void Write(LogLevel level, string msg, params object[] args)
    {
      if (LogLevel < level || LogLevel == LogLevel.OFF)
        return;

      var buf = new StringBuilder();
      buf.Append(DateTime.Now.ToString(@"dd\.MM\.yy HH\:mm\:ss\.fff "));
      buf.Append(Thread.CurrentThread.ManagedThreadId.ToString("X8"));
      buf.Append(@" ");
      buf.Append(level.ToString().PadRight(8, ' '));

      if (!string.IsNullOrEmpty(msg))
        if (args != null && args.Length != 0)
          buf.Append(string.Format(msg, args));
        else
          buf.Append(msg);

      lock (_Messages)
      {
        _Messages.Add(buf.ToString());

        // The event is null after Stop, but lines still queue and are written once Start creates a
        // new worker.
        if (_LogEvent != null)
          _LogEvent.Set();
      }
    }

    public void LogEnter(string method)
    {
      Write(LogLevel.TRACE, LogMsg.MethodEnter, method);
    }

    public void LogLeave(string method)
    {
      Write(LogLevel.TRACE, LogMsg.MethodLeaveVoid, method);
    }

    /// <summary>
    /// Returns ret unchanged, so the call can wrap a return expression.
    /// </summary>
    public T LogLeave<T>(string method, T ret)
    {
      Write(LogLevel.TRACE, LogMsg.MethodLeave, method, ret);
      return ret;
    }

    public void LogException(string method, Exception e)
    {
      Write(LogLevel.ERROR, LogMsg.Exception, method + @" " + e);
    }

    public void LogException(string method, Exception e, string comment)
    {
      Write(LogLevel.ERROR, LogMsg.ExceptionWtihComment, comment, method + @" " + e);
    }

    public void LogWebException(string method, System.Net.WebException e)
    {
      Write(LogLevel.ERROR, LogMsg.WebException, method + @" " + e);
    }

    public void LogError(string method, string s)
    {
      Write(LogLevel.ERROR, LogMsg.Exception, method + @" " + s);
    }

    public void LogWarning(string method, string s)
    {
      Write(LogLevel.WARNING, LogMsg.Exception, method + @" " + s);
    }

    public void LogDebug(string method, string s)
    {
      Write(LogLevel.DEBUG, LogMsg.String, method + @" " + s);
    }

    public void LogInfo(string method, string s)
    {
      Write(LogLevel.INFO, LogMsg.String, method + @" " + s);
    }

    public void LogError(string s)
    {
      Write(LogLevel.ERROR, LogMsg.Exception, s);
    }

    public void LogTrace(string method, string s)
    {
      Write(LogLevel.TRACE, LogMsg.MethodTrace, method + @" " + s);
    }

    /// <summary>
    /// The text is formatted here and then passed to Write as an argument, so braces that come from
    /// args are not formatted a second time.
    /// </summary>
    public void LogTrace(string method, string s, params object[] args)
    {
      if (LogLevel >= LogLevel.FULLTRACE && LogLevel != LogLevel.OFF)
        Write(LogLevel.TRACE, LogMsg.MethodTrace, method + @" " + string.Format(s, args));
    }

    public void Flush()
    {
      lock (_Messages)
      {
        // Clears an earlier no-file result so that the wait below reflects what the worker finds
        // on this wake.
        _NoFile = false;
        if (_LogEvent != null)
          _LogEvent.Set();
      }

      // Spins under the lock until the worker has taken every queued line, is not running, or
      // could not open a file; taken does not mean
      // written, since a line may still be between removal and WriteLine.
      while (true)
        lock (_Messages)
          if (_Messages.Count == 0 || !_Worker.IsAlive || _NoFile)
            break;
    }

    public void Start()
    {
      if (!Directory.Exists(LogDir))
        Directory.CreateDirectory(LogDir);

      _Stop = false;
      // After a Stop (a server restart) the finished worker and its event are made anew.
      if (_Worker.ThreadState != System.Threading.ThreadState.Unstarted)
      {
        _LogEvent = new EventWaitHandle(false, EventResetMode.AutoReset);
        _Worker = new Thread(WorkerProc);
      }
      _Worker.Start();
    }

    /// <summary>
    /// The signal sent after _Stop wakes the worker for one last drain, after which its loop ends.
    /// Join waits for that before the file is closed. Any exception, such as from joining a worker
    /// that never started, is swallowed.
    /// </summary>
    public void Stop()
    {
      try
      {
        _Stop = true;

        if (_LogEvent != null)
          _LogEvent.Set();

        _Worker.Join();
        _LogEvent = null;

        try
        {
          if (_Writer != null)
          {
            _Writer.Dispose();
            _Writer = null;
          }
        }
        catch { }
      }
      catch { }
    }

    /// <summary>
    /// A file holding &lt;configuration level="DEBUG"/&gt; sets the level to DEBUG; a missing file,
    /// root or attribute leaves it unchanged. LogDir must be set, because Path.Combine runs outside
    /// the try.
    /// </summary>
    public void LoadConfig()
    {
      var filename = Path.Combine(LogDir, "log.config");

      if (!File.Exists(filename))
        return;

      try
      {
        var doc = new XmlDocument();
        doc.Load(filename);

        var node = doc.SelectSingleNode("/configuration");
        if (node == null)
          return;

        var level = node.Attributes?.GetNamedItem("level")?.Value;
        if (!string.IsNullOrEmpty(level))
          if (Enum.TryParse(level, out LogLevel l))
            LogLevel = l;
          else
            LogError("Невідомий рівень логування: " + level);
      }
      catch (Exception e)
      {
        LogException("Logger.LoadConfig", e);
      }
    }

    /// <summary>
    /// Keeps any other content of an existing file, adding the root element and level attribute
    /// only when they are missing.
    /// </summary>
    public void SaveConfig()
    {
      var filename = Path.Combine(LogDir, "log.config");

      try
      {
        var doc = new XmlDocument();

        if (File.Exists(filename))
          doc.Load(filename);

        var node = doc.SelectSingleNode("/configuration");
        if (node == null)
        {
          node = doc.CreateElement("configuration");
          doc.AppendChild(node);
        }

        if (!(node.Attributes?.GetNamedItem("level") is XmlAttribute level))
        {
          level = doc.CreateAttribute("level");
          node.Attributes.Append(level);
        }

        level.Value = LogLevel.ToString();

        doc.Save(filename);
      }
      catch (Exception e)
      {
        LogException("Logger.SaveConfig", e);
      }
    }

    /// <summary>
    /// Each line is taken under the lock but written outside it, so writing threads never wait on
    /// disk I/O. Without an open file the lines stay queued for a later wake. A line whose
    /// WriteLine throws is lost.
    /// </summary>
    private void WorkerProc(object p)
    {
      bool has;
      string msg = string.Empty;

      do
      {
        _LogEvent.WaitOne();
        CheckWriter();
        _NoFile = _Writer == null;

        if (_Writer != null)
        {
          do
          {
            lock (_Messages)
            {
              has = _Messages.Count > 0;

              if (has)
              {
                msg = _Messages[0];
                _Messages.RemoveAt(0);
              }
            }

            if (_Writer != null & has)
              try
              {
                _Writer.WriteLine(msg);
              }
              catch { }
          } while (has);

          if (_Writer != null)
          {
            _Writer.Flush();

            // In this mode the file is closed after every drain and reopened in append mode on the
            // next wake.
            if (_WriteImmediatly)
            {
              _Writer.Close();
              _Writer = null;
            }
          }
        }
      } while (!_Stop);
    }

    /// <summary>
    /// Keeps the writer only while it exists, _CurLogFileDate is today and the level is not OFF.
    /// Otherwise it disposes the writer and opens, in append mode with code page 1251, a file named
    /// from the prefix, "=", the process id, "_" and the date as year-month-day. Any failure leaves
    /// _Writer null.
    /// </summary>
    private void CheckWriter()
    {
      if (_Writer != null && _CurLogFileDate.Date == DateTime.Now.Date && LogLevel != LogLevel.OFF)
        return;

      _Writer?.Dispose();

      try
      {
        var procId = Process.GetCurrentProcess().Id;
        var prefix = LogPrefix ?? string.Empty;
        var filename = prefix + $@"={procId}_" + DateTime.Now.Date.ToString(@"yyyy\-MM\-dd") + @".log";
        _Writer = new StreamWriter(Path.Combine(LogDir, filename), true, Encoding.GetEncoding(1251));
      }
      catch
      {
        _Writer = null;
      }
    }
  }
}
