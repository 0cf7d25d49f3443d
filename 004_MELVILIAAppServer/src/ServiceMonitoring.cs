using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;

using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Sink.Client;
  
namespace MELVILIA.AppServer
{
  /// <summary>
  /// Monitor runs in the parent and launches the child; Notificator runs inside the child and
  /// reports its configuration back through shared memory.
  /// </summary>
  public enum MonitoringRole { None, Monitor, Notificator };
  
  /// <summary>
  /// One instance either supervises a child server process (Monitor role) or, inside the child,
  /// saves and restores the configuration blob (Notificator role); both sides talk through one
  /// shared memory block and two named auto-reset events.
  /// </summary>
  public class ServiceMonitoring
  {
    static int startedNum = 0;
    const string DELIM    = "=**********= {0} =**********=";

    const string SHMEM_ID = "-sid";
    const string CURRENT_EXE_MODULE_NAME = "MELVILIA.AppServer.exe";
    const string APSERVICE_EXE_MODULE_NAME = "APService.exe";
    const string ZSERVICEHOST_EXE_MODULE_NAME = "ZServiceHost.exe";

    /// <summary>
    /// Both sides must map the same size; ReadCfg reads exactly 30 * 1024 bytes, so this value and
    /// that literal have to stay equal.
    /// </summary>
    internal const int MEM_CFG_LEN        = 30*1024; //30kb

    /// <summary>
    /// Number of one-second polls StopService waits for the child to report it has stopped, so
    /// about 30 seconds in all.
    /// </summary>
    const int INTERVAL_TO_COMPLETE_MONITORED_PROCESS = 30;

    bool                _IsStopping;
    bool                _IsStopped;
    bool                _IsRunning    { get { return ! _IsStopped && !_IsStopping; } }

    MonitoringParams    _MonitoringParams;

    ManualResetEvent    _EventStopMonitoring;
    AutoResetEvent      _EventMonitoringCompleted;

    Thread              _MonitoringThread;

    string              _ChildEventName;
    string              _ParentEventName;
    string              _ShMemId;

    SharedMemory        _SharedMemory;
    ConfigFactory       _Factory;

    EventWaitHandle     _EventChild;
    EventWaitHandle     _EventParent;
    int                 _ChildServiceProcessId;

    System.Timers.Timer _TimerProcNotify;
    bool                _SetPrevSrvConfig;
    bool                _CanSaveCfg;

    /// <summary>
    /// Counts 10-second timer ticks with no signal from the child; more than 3 in a row (about 40
    /// seconds) gets the child killed.
    /// </summary>
    int                 _NotRespondingTicks = 0;

    readonly object     _FactoryLock = new object();

    public ServiceMonitoring(MonitoringParams param)
    {
      _MonitoringParams    = param;

      _EventStopMonitoring = new ManualResetEvent(false);
      _EventMonitoringCompleted = new AutoResetEvent(false);

      _TimerProcNotify           = new System.Timers.Timer(10000);
      _TimerProcNotify.Elapsed  += new System.Timers.ElapsedEventHandler(_TimerProcNotify_Elapsed);
    }


    // called by main thread. This method have to return control
    // to main thread ASAP
    public void StartService()
    {
      // Both flags start false, so the first call starts monitoring; after StopService or
      // FreeResources a call does nothing.
      if (_IsRunning)
      {
        // Fresh GUID-based names on each start keep the named events and shared memory apart from
        // any copy left over from an earlier run.
        _ChildEventName  = Guid.NewGuid().ToString("n").ToUpper() + ".evt";
        _ParentEventName = Guid.NewGuid().ToString("N").ToUpper() + ".evt";
        // The "n" format gives 32 hex characters, which is the exact length
        // PrepareForParentNotification checks for on the child's side.
        _ShMemId         = Guid.NewGuid().ToString("n").ToUpper();
        _SharedMemory    = new SharedMemory(_ShMemId, MEM_CFG_LEN);
        _Factory         = new ConfigFactory(_SharedMemory);

        _MonitoringThread = new Thread(new ParameterizedThreadStart(ThMonitoring));
        _MonitoringThread.Start();
      }
    }


    // Monitoring thread procedure
    private void ThMonitoring(object p)
    {
      try
      {
        _EventChild  = new EventWaitHandle(false, EventResetMode.AutoReset, _ChildEventName);
        _EventParent = new EventWaitHandle(false, EventResetMode.AutoReset, _ParentEventName);
        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
          WatchEventFile(_ChildEventName, _EventChild);
  
        // first time
        MessageNotification notCanSaveCfg = _Factory.AddNotification(NotificationType.CanSaveCfg);

        // Each pass launches one child and blocks until it exits or monitoring is told to stop.
        while (_IsRunning)
        {
          // notification failed ?
          try
          {
            _NotRespondingTicks = 0;

            lock (_FactoryLock)
            {
              // prepare notification
              _Factory.AddSyncParams(_ParentEventName, _ChildEventName);
              // instance parameters
              _Factory.WriteCfg();
            }
                                    
            // Sync params are rewritten before each launch so the child can find the events for
            // this parent.
            TrackLifecycle();

            // Children launched after the first one get "-instantiate:0", so a configuration that
            // broke the service is not initialised again.
            Program.CannotInstantiateChild = true;
            lock (_FactoryLock)
            {
              _Factory.Messages.Remove(notCanSaveCfg);
              _Factory.AddNotification(NotificationType.RestorePrevCfg);
              // recovering previous configuration
              _Factory.WriteCfg();
            }
          }
          catch (Exception E)
          {
            Logger.LogException("ServiceMonitoring.ThMonitoring", E);
            Thread.Sleep(1000);
          }
        }
      }
      finally
      {
        _EventChild.Dispose();
        _EventParent.Dispose();
      }

      // StopService blocks in SignalAndWait until this is set, so every way out of this method has
      // to reach this line.
      _EventMonitoringCompleted.Set(); // LifeCycleManaging finished
    }

    //Sort processes by execution priority order
    private int GetPriority(string commandLine)
    {
        if (commandLine.Contains("APService") ||
            commandLine.Contains("-port") ||
            commandLine.Contains("-instantiate:0") ||
            commandLine.Contains("-cfg"))
          return 2;
        else
          if (commandLine.Contains(SHMEM_ID) ) 
            return 1;
        else
          return 0;
    }
        
    //Getter for process full path
    private static string GetExecutablePath(Process process)
    {
      //If OS version equal or bigger than Windows Vista
      if (Environment.OSVersion.Version.Major >= 6)
      {
        var sb = new StringBuilder(1024);
        var hprocess = WinApi.OpenProcess(0x1000, false, process.Id);
        if (hprocess != IntPtr.Zero)
        {
          try 
          {
            int  lengthOfModuleInformation = sb.Capacity;
            if (WinApi.QueryFullProcessImageName(hprocess, 0, sb, out lengthOfModuleInformation))
              return sb.ToString();
          }
          finally 
          {
            WinApi.CloseHandle(hprocess);
          }
        }
      }
      else 
      {
        return  process.MainModule.FileName;
      }
      return string.Empty;
    }
    


    // Terminate all processes with name "MELVILIA.AppServer", which are launched together with main process (this process)
    private void TerminateZombieProcesses()
    {
      Dictionary<int, string> commandLines;
      Logger.LogTrace("ServiceMonitoring.TerminateZombieProcesses", "Starting...");

      // Under Mono there is no WMI to find the processes by (ManagementObjectSearcher.Get is not implemented):
      // the child this monitor started is ended by its id
      if (Environment.OSVersion.Platform != PlatformID.Win32NT)
      {
        try
        {
          if (_ChildServiceProcessId > 0)
            Process.GetProcessById(_ChildServiceProcessId).Kill();
        }
        catch
        {
          ;  //the child has ended
        }
        return;
      }

      //Current process full path which we will use as monitor for correct process termination
      var currentProcessFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CURRENT_EXE_MODULE_NAME);

      try {
          
          //Get and store current process
          var currentProcess = Process.GetCurrentProcess();
          // WMI is used because Process does not expose other processes' command lines; the
          // command lines are only used to order the kills.
          using (var searcher = new ManagementObjectSearcher(string.Format("select CommandLine, ProcessId from Win32_Process where (Name='{0}' OR Name = '{1}' OR Name = '{2}')",
              CURRENT_EXE_MODULE_NAME,
              APSERVICE_EXE_MODULE_NAME,
              ZSERVICEHOST_EXE_MODULE_NAME)))
          
          using (var objectCollection = searcher.Get())
          {
          commandLines = new Dictionary<int, string>();
          foreach (ManagementObject mo in objectCollection)
          {
            try
            {
              // Processes whose command line cannot be read are left out, so the sort below has to
              // cope with ids it cannot find.
              if (mo["CommandLine"] != null)
                commandLines.Add(Convert.ToInt32(mo["ProcessId"]), mo["CommandLine"].ToString());
            }
            catch (Exception E)
            {
              Logger.LogException("ServiceMonitoring.TerminateZombieProcesses", E, "Adding command paramaters");
            }
            finally
            {
              mo.Dispose();
            }
          }
          }

          //Special collection for processes to kill
          var processes = new List<Process>();

          /* We will find and add in special collection all processes which  suit to the criterias:
           * 1. Process name equal MELVILIA.AppServer
           * 2. Process IS NOT current monitoring process
           * 3. FileName of Main module of process equal monitor filename (currentProcessFileName)
           */
          foreach (Process p in Process.GetProcessesByName("MELVILIA.AppServer"))
          {
            try
            {
              if (currentProcess.Id != p.Id)
              {
                if (string.Compare(GetExecutablePath(p), currentProcessFileName, true) == 0)
                  processes.Add(p);
              }
            }
            catch
            {
                        
            }
          }

        //Getting directory name from process filename
          var currentAppServiceDir = Path.GetDirectoryName(currentProcessFileName);

          /* We will find and add in special collection all processes which  suit to the criterias:
           * 1. Process name equal APService
           * 2. Process IS NOT current monitoring process
           * 3. Directory name of process file equal directory of AppServer (current monitoring application)
           */
          foreach (var p in Process.GetProcessesByName("APService"))
          {
            try
            {
              if (currentProcess.Id != p.Id)
              {
                if (string.Compare(Path.GetDirectoryName(GetExecutablePath(p)), currentAppServiceDir, true) == 0)
                  processes.Add(p);
              }
            }
            catch
            {

            }
          }

          /* We will find and add in special collection all processes which  suit to the criterias:
           * 1. Process name equal ZServiceHost
           * 2. Process IS NOT current monitoring process
           * 3. Directory name of process file equal directory of AppServer (current monitoring application)
           */
          foreach (var p in Process.GetProcessesByName("ZServiceHost"))
          {
            try
            {
              if (currentProcess.Id != p.Id)
              {
                if (string.Compare(Path.GetDirectoryName(GetExecutablePath(p)), currentAppServiceDir, true) == 0)
                  processes.Add(p);
              }
            }
            catch
            {

            }
          }

          //Processes sorting to kill them by priority
          processes.Sort(delegate(Process x, Process y)
                         {
                           String xStr, yStr;
                           if (!commandLines.TryGetValue(x.Id, out xStr))
                             return -1;
                           if (!commandLines.TryGetValue(y.Id, out yStr))
                             return 1;
                                      
                           return GetPriority(xStr).CompareTo(GetPriority(yStr));
                         });

          //trying to kill all processes in special collection
          foreach (var p in processes)
          {
            try
            {
              p.Kill();
            }
            catch (Exception E)
            {
              Logger.LogException("ServiceMonitoring.TerminateZombieProcesses", E, "Trying to kill process");
            }
          }
      }
      catch (Exception E)
      {
        Logger.LogException("ServiceMonitoring.TerminateZombieProcesses", E);
      }
    }


    // We launch main process (this process) in a separate thread and monitor all events,
    // related with main process instance
    //
    // *** every service instance have to 'return' service manager parameters on every step (before trans/after trans) to it's monitor
    //     in order to monitor could launch future service with last 'know good' parameters set
    private bool TrackLifecycle()
    {
      // Clears any stale signal so the wait below only sees the new child's ready signal.
      _EventChild.Reset(); // child process can signal immediatly

      string args = "MELVILIA.AppServer.exe " + string.Join(" ", _MonitoringParams.Arguments);

      // remove zombie
      TerminateZombieProcesses();
      
     // launch with ability to display console
      if (Array.IndexOf(_MonitoringParams.Arguments, "-console") < 0)
        args += " -console ";
      // when restore previous service parameters, we want to be sure we not try to init
      // caches or other tasks which could be found bad and fail, so Monitor/child service instance can go
      // loop
      if (Program.CannotInstantiateChild)
        args += " -instantiate:0 ";
      
      // pass shared memory id
      args = args + " " + SHMEM_ID + " " + _ShMemId;
      
      // The child gets the parent's own arguments plus console, instantiate and shared memory
      // switches, so the monitor and the child can be the same exe told apart by "-sid".
      Process p = Environment.OSVersion.Platform == PlatformID.Win32NT ? Process.Start(_MonitoringParams.ChildProcessExePath, args)
        // under Mono the child gets no console of its own: its input is a pipe of its own, so that it takes none of the monitor's commands
        : Process.Start(new ProcessStartInfo(_MonitoringParams.ChildProcessExePath, args) { UseShellExecute = false, RedirectStandardInput = true });
      try
      {
        _ChildServiceProcessId = p.Id;
      }
      catch { }
      
      // Waits up to 10 seconds for the child to report ready; the launch goes ahead even on
      // timeout, and the not-responding timer covers a hung child.
      _EventChild.WaitOne(1000 * 10, false);
      
      if (! _TimerProcNotify.Enabled)
        _TimerProcNotify.Start();
      
      // write to log
      {
        Logger.LogInfo(string.Format("srv re-activated. startedNum: {0}. ", ++startedNum), string.Format("id: {0}", p.Id));
      }
      
      // Polls once a second instead of blocking, so a stop request is seen within about a second
      // even while the child keeps running.
      while (! p.HasExited && ! _EventStopMonitoring.WaitOne(0, false))
      {
        Thread.Sleep(1000);
      }
      
      p.Dispose();

      // True means the child died on its own and the loop should launch it again.
      return ! _IsStopping;
    }
    
 
    // delegate of unhandled exceptions in non-CLR appdomain (C++ or other loaded modules)
    public delegate IntPtr UnhandledExceptionDelegate(IntPtr errorInfo);
    UnhandledExceptionDelegate _UnhandledExceptionDelegate;
    /// <summary>
    /// Native unhandled-exception filter in the child: it signals the parent and blocks until the
    /// parent answers, so the parent can react before the process is torn down.
    /// </summary>
    private IntPtr UnhandledExceptionHandler(IntPtr errorInfo)
    {
      if (_EventChild != null)
      {
        _EventParent.Reset();
        _EventChild.Set();     // child process is dead
        // wait for the parent to finish handling
        _EventParent.WaitOne();
      }
      
      return new IntPtr(0);
    }
        
    // called by main thread. StopService() called before 'this process instance' have exited,
    // otherwise the monitoring thread would probably fall in a deadlock - we cannot change
    // event state from signal (staying) to not-signal (so we can wait for it) or some other event.
    
    /// <remarks>
    /// Stop service
    /// </remarks>
    public void StopService()
    {
      //Stop monitor thread
      _IsStopping = true;


      if (_TimerProcNotify != null)
      {
        //Stop monitor timer
        _TimerProcNotify.Enabled = false;

        //Release timer
        _TimerProcNotify.Dispose();
        _TimerProcNotify = null;
      }

      //Notify stop
      WaitHandle.SignalAndWait(_EventStopMonitoring, _EventMonitoringCompleted);
      
      // Now try to send remote object method StopService
      string bindAddress = null;
      // The bind address is read from the channel section chosen by Program.CfgSectionName; when
      // none is found the loopback address is used.
      XmlNodeList list = MELVILIA.Config.CurrentConfig.MELVILIAConfig.GetNode("Server/Channel" + Program.CfgSectionName + "/Params/Param[@name='bindTo']/@value");
      if (list != null && list.Count > 0 && !String.IsNullOrEmpty(list.Item(0).InnerText))
      {
        Program.ServiceBindAddress = list.Item(0).InnerText;
      }

      if (!String.IsNullOrEmpty(Program.ServiceBindAddress))
        bindAddress = Program.ServiceBindAddress;
      else
        bindAddress = System.Net.IPAddress.Loopback.ToString();
      
      try {
        try
        {
          // Disable rertry behaviour in current context
          ClientRetrySink.CanRetry = false;

          XmlNodeList portNodeList = MELVILIA.Config.CurrentConfig.MELVILIAConfig.GetNode("Server/Channel/Params/Param[@name='port']/@value");
          
          //If port node was not found, looks like remoting not initialized or configurated
          if (portNodeList == null || portNodeList.Count == 0 || String.IsNullOrEmpty(portNodeList[0].Value))
          {
            try
            {
              Logger.LogTrace("ServiceMonitoring.StopService", "Cannot find service port in config. Service will be stopped by killing process.");
            }
            catch{ }

            // Without a configured port the child cannot be reached over remoting, so it is killed
            // directly.
            TerminateZombieProcesses();
            _IsStopped = true;
            return;
          }

          string port = portNodeList[0].Value;
          
          string url = string.Format("tcp://{0}:{1}/SrvDispatchMgr", bindAddress, port);
          ISrvDispatch srvDispatcher = Activator.GetObject(typeof(ISrvDispatch), url) as ISrvDispatch;

          //Remote object found
          if (srvDispatcher != null)
          {
            srvDispatcher.StopService();

            // Waiting for stoping some time
            for(int i = 0; i < INTERVAL_TO_COMPLETE_MONITORED_PROCESS; i++)
            {
              // A graceful stop is given about INTERVAL_TO_COMPLETE_MONITORED_PROCESS seconds;
              // leftovers are killed right after either way.
              if (!srvDispatcher.IsServiceStoped())
              {
                Thread.Sleep(1000);
              }
              else
              {
                break;
              }
            }
          }
          else
          {
            try 
            {
              Logger.LogError("ServiceMonitoring.StopService", "Cannot connect to service. Service will be stopped by killing process.");
            }
            catch {}
          }


        }
        catch (RetryException) 
        {
          //for cases when connecting to remote port is bad
        }
        catch (Exception E)
        {
          try 
          {
            Logger.LogException("ServiceMonitoring.StopService", E);
          }
          catch {}
        }
       
        // Runs even after a graceful stop, to remove whatever is still left running.
        TerminateZombieProcesses(); // It's risky level for antivirus but we haven't got another one mechanism.
      }
      finally
      {
        if (_SharedMemory != null)
          _SharedMemory.Dispose();
        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
          File.Delete(Path.Combine(Path.GetTempPath(), _ChildEventName)); // the child's last signal (WatchEventFile)
      }       

      _IsStopped = true;
    }

    //If we terminating Domain in SCM mode, we have not to wait then 
    public void FreeResources()
    {
      //Stop monitor thread
      _IsStopping = true;
      if (_TimerProcNotify != null)
      {
        //Stop monitor timer
        _TimerProcNotify.Enabled = false;

        //Release timer
        _TimerProcNotify.Dispose();
        _TimerProcNotify = null;
      }

      if (_SharedMemory != null)
      {
        _SharedMemory.Dispose();
        _SharedMemory = null;
      }
    }


    // called by child - in main thread or somewhere when time is available
    // (after connection established, eg in SrvHost in SrvDispatchMgr)
    public void PrepareForParentNotification()
    {      
      // (1) monitor unhandled exceptions (the filter is Windows's; under Mono the run goes on without it)
      _UnhandledExceptionDelegate = new ServiceMonitoring.UnhandledExceptionDelegate(UnhandledExceptionHandler);
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
      WinApi.SetUnhandledExceptionFilter( 
        Marshal.GetFunctionPointerForDelegate(_UnhandledExceptionDelegate)
        );

      String[] args = _MonitoringParams.Arguments;
      
      // (2) get notification
      // service configuration blob, parameters that hold details about scheduled monitor actions
      int argPos = Array.IndexOf<string>(args, SHMEM_ID);
      
      if (argPos >= 0)
      {
        if (argPos < args.Length - 1 /* architectural constraint */ &&
          args[argPos + 1] != null &&
          args[argPos + 1].ToString().Length == 32 /* GUID */ &&
          _SharedMemory == null)
        {
          _SharedMemory = new SharedMemory(args[argPos + 1], MEM_CFG_LEN);
          
          _Factory = new ConfigFactory(_SharedMemory);
          _Factory.ReadCfg();
          

          foreach (MessageBase mb in _Factory.Messages)
          {
            MessageSyncParams mp = mb as MessageSyncParams;
            
            if (mp != null)
            {
              _ParentEventName = mp.ParSyncId;
              _ChildEventName  = mp.CldSyncId;
              
              if (!string.IsNullOrEmpty(_ParentEventName))
              {
                // the parent's event serves the unhandled-exception filter alone, which is Windows's
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                _EventParent     = EventWaitHandle.OpenExisting(_ParentEventName);
              }
              if (!string.IsNullOrEmpty(_ChildEventName))
              {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                _EventChild      = EventWaitHandle.OpenExisting(_ChildEventName);
                else
                  _EventChild = OpenEventOverFile(_ChildEventName);
                // This is the ready signal the parent waits 10 seconds for in TrackLifecycle.
                _EventChild.Set(); // we are ready to accept requests from parent monitor
              }
              
            }
            else
            {
              MessageNotification mn = mb as MessageNotification;
              
              if (mn != null)
              {
                if (mn.NotifType == NotificationType.CanSaveCfg)
                {
                  _CanSaveCfg = true;
                }
                else if (mn.NotifType == NotificationType.RestorePrevCfg)
                {
                  _SetPrevSrvConfig = true;
                }
              }
            }
          } // foreach
        }
      }

      // Started for both roles; the tick handler tells the roles apart using Role.
      _TimerProcNotify.Start();
    }

    // Under Mono a named event does not cross processes: the child's Set makes a file of the temporary
    // folder named after the event, which the monitor takes away, setting its own event.
    private EventWaitHandle OpenEventOverFile(string name)
    {
      string path = Path.Combine(Path.GetTempPath(), name);
      EventWaitHandle evt = new EventWaitHandle(false, EventResetMode.AutoReset);
      new Thread(() => { while (evt.WaitOne()) File.WriteAllText(path, ""); }) { IsBackground = true }.Start();
      return evt;
    }

    private void WatchEventFile(string name, EventWaitHandle evt)
    {
      string path = Path.Combine(Path.GetTempPath(), name);
      new Thread(() =>
      {
        try
        {
          for (; !_IsStopping; Thread.Sleep(200))
            if (File.Exists(path))
            {
              File.Delete(path);
              evt.Set();
            }
        }
        catch (ObjectDisposedException) { } // the monitoring has ended
      }) { IsBackground = true }.Start();
    }

    /// <summary>
    /// Turned off while the tick runs and turned back on in finally only while running, so ticks
    /// never overlap and stop after shutdown.
    /// </summary>
    private void _TimerProcNotify_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
      try
      {
        _TimerProcNotify.Enabled = false;

        if (_MonitoringParams.Role == MonitoringRole.Notificator)
        {
          // Applies the config saved by the parent once, then moves to saving, so later ticks save
          // the config now in use.
          if (_SetPrevSrvConfig)
          {
            MessageSrvConfig mc = null;
            foreach (MessageBase mb in _Factory.Messages)
            {
              mc = mb as MessageSrvConfig;
              if (mc != null)
              {
                if (mc.SrvConfigBlk != null)
                {
                  //Set config from memory
                  MELVILIAEnvironment.GetObject<ISrvDispatch>().Config = mc.SrvConfigBlk;
                }
              }
            }
            _CanSaveCfg       = true;
            _SetPrevSrvConfig = false;
          }
          else if (_CanSaveCfg)
          {
            // Only the current config is written back, so the shared block holds nothing but the
            // latest known-good blob.
            _Factory.Messages.Clear();
            ISrvDispatch dispatcher = MELVILIAEnvironment.GetObject<ISrvDispatch>();
            _Factory.AddSrvConfig(dispatcher.Config);
            // Tries the write up to 10 times, 300 ms apart, and gives up without error if none
            // succeeds.
            for (int i = 0; i < 10; i++)
            {
              try
              {
                _Factory.WriteCfg();
                break;
              }
              catch {}
              Thread.Sleep(300);
            }
          }

          //Set event that instance configuration successfully saved or recovered
          if (_EventChild != null)
            _EventChild.Set();
          else
          {} //stopping
        }
        else // monitor
        {
          /// check for notifications from child instance
          ///

          if (_EventChild.WaitOne(1, false))
          {
            lock (_FactoryLock)
              _Factory.ReadCfg();
            // let a child waiting in its exception filter go on
            _EventParent.Set();

            _NotRespondingTicks = 0;
          }
          else
          {
            // w8 3 timer ticks till we hang-up
            _NotRespondingTicks++;

            // IIS application pool can be in problem state - config changed and new process instance fails
            // to start. In this cirumstanses child could be left running in a state that not allow it to handle our notification
            // we, when child process is not responding in configured timeframe, we kill it. Kill is not so bad because it
            // could be restored in next tracking lifecycle cycle. and we save de-facto correct config.
            if (_NotRespondingTicks > 3 && _ChildServiceProcessId > 0)
            {
              // Throws when the process is already gone; the exception is caught by the timer, and
              // finally still sets the timer state.
              System.Diagnostics.Process p = Process.GetProcessById(_ChildServiceProcessId);
              try
              {
                p.Kill();
                p.Dispose();
              }
              catch
              {
                ;  //child service can self-terminate or have crashed
              }
            }
          }
        } // monitor
        
      }
      finally
      {
        if (_TimerProcNotify != null)
          _TimerProcNotify.Enabled = _IsRunning;
      }
    }
  } // class ServiceMonitoring
}
