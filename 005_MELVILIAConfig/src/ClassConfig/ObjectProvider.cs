using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace MELVILIA.Config.ClassConfig
{
  /// <summary>
  /// Hands out the objects that the program asks for by interface. The types come from the
  /// ObjectProvider/TYPE entries of ifaces.config (name: the interface, type: the class that
  /// implements it, mode Singleton for one shared object) or from AddSimpleType. A local provider
  /// (OnlyLocal, or no server address in the environment's "remote_server") creates the class, as does any
  /// provider for a type marked publish="false" (the server does not publish it: the client's own); otherwise
  /// the object is reached on the application server: through MELVILIA.Transport when
  /// MELVILIAEnvironment.UseCoreProxy is set, else through .NET remoting at
  /// tcp://remote_server/ClassName, the name under which the server publishes it.
  /// </summary>
  public class ObjectProvider : IObjectProvider
  {
    private class TypeEntry
    {
      public string ForActive;
      public object[] ActiveParams;
      public string Remote;
      public bool CreateOnce;
      public bool Local;
      public object Instance;
    }

    private readonly IDMFEnvironment _Env;
    private readonly Dictionary<Type, TypeEntry> _Types = new Dictionary<Type, TypeEntry>();
    private bool _ConfigRead;
    private AppConfig _ConfigSource;

    public ObjectProvider(IDMFEnvironment env)
    {
      _Env = env;
    }

    public IDMFEnvironment Env
    {
      get { return _Env; }
    }

    public bool OnlyLocal { get; set; }

    public bool UseInternalConfig { get; set; }

    public string MainServiceAddr { get; set; }

    public object GetObject(string object_type)
    {
      return GetObject(Type.GetType(object_type, true));
    }

    public object GetObject(Type object_type)
    {
      return GetObject(object_type, null, null);
    }

    public object GetObject(Type object_type, object[] param)
    {
      return GetObject(object_type, param, null);
    }

    public object GetObject(Type object_type, object[] param, Dictionary<string, object> customEnvironment)
    {
      TypeEntry entry;
      lock (_Types)
      {
        ReadConfig();
        _Types.TryGetValue(object_type, out entry);
      }

      if (entry == null)
      {
        // Nothing stands for an interface that no configuration names: the callers check for null.
        if (object_type.IsInterface || object_type.IsAbstract)
          return null;
        entry = new TypeEntry { ForActive = object_type.AssemblyQualifiedName };
      }

      var remote = entry.Remote ?? RemoteServer();
      if (OnlyLocal || entry.Local || string.IsNullOrEmpty(remote))
        return CreateLocal(entry, param ?? entry.ActiveParams, customEnvironment);
      return GetRemote(object_type, entry, remote);
    }

    public void AddSimpleType(Type name, string ForActive, object[] active_params, string remote, bool create_once)
    {
      lock (_Types)
        _Types[name] = new TypeEntry { ForActive = ForActive, ActiveParams = active_params, Remote = remote, CreateOnce = create_once };
    }

    /// <summary>
    /// Drops the objects made so far and points the provider at another server.
    /// </summary>
    public void Reset(string remoteServerAddr)
    {
      lock (_Types)
        foreach (var entry in _Types.Values)
          entry.Instance = null;
      _Env["remote_server"] = remoteServerAddr;
    }

    public Assembly GetInMemoryAssembly(string name)
    {
      return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase));
    }

    private string RemoteServer()
    {
      object value;
      return _Env.TryGetValue("remote_server", out value) && value != null ? value.ToString() : null;
    }

    private void ReadConfig()
    {
      // The program loads ifaces.config into CurrentConfig at start; before that it is read here.
      // A configuration loaded later is read again for the types it adds.
      if (CurrentConfig.Configured && CurrentConfig.Config != _ConfigSource)
        _ConfigRead = false;
      if (_ConfigRead)
        return;
      _ConfigRead = true;

      XmlNodeList nodes;
      if (CurrentConfig.Configured)
      {
        _ConfigSource = CurrentConfig.Config;
        nodes = _ConfigSource.GetNode("ObjectProvider/TYPE");
      }
      else if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppConfig.IFacesConfigFile)))
        nodes = new AppConfig(AppConfig.IFacesConfigFile).GetNode("ObjectProvider/TYPE");
      else
        return;
      foreach (XmlNode node in nodes)
      {
        var name = node.Attributes["name"]?.Value;
        var impl = node.Attributes["type"]?.Value;
        var iface = string.IsNullOrEmpty(name) ? null : Type.GetType(name, false);
        if (iface == null || string.IsNullOrEmpty(impl) || _Types.ContainsKey(iface))
          continue;
        _Types[iface] = new TypeEntry
        {
          ForActive = impl,
          Remote = node.Attributes["remote"]?.Value,
          CreateOnce = node.Attributes["mode"]?.Value == "Singleton",
          Local = node.Attributes["publish"]?.Value == "false"
        };
      }
    }

    private object CreateLocal(TypeEntry entry, object[] param, Dictionary<string, object> customEnvironment)
    {
      if (entry.CreateOnce && entry.Instance != null)
        return entry.Instance;

      var type = Type.GetType(entry.ForActive, true);
      var obj = param == null ? Activator.CreateInstance(type) : Activator.CreateInstance(type, param);
      var withEnv = obj as IObjectWithMELVILIAEnvironment;
      if (withEnv != null)
      {
        if (customEnvironment == null)
          withEnv.Env = _Env;
        else
        {
          var env = new MELVILIAEnvironment { Provider = this };
          foreach (var item in _Env)
            env[item.Key] = item.Value;
          foreach (var item in customEnvironment)
            env[item.Key] = item.Value;
          withEnv.Env = env;
        }
      }

      if (entry.CreateOnce)
        entry.Instance = obj;
      return obj;
    }

    private object GetRemote(Type objectType, TypeEntry entry, string remote)
    {
      if (MELVILIAEnvironment.UseCoreProxy)
      {
        var client = Type.GetType("MELVILIA.Transport.Client, MELVILIA.Transport", true);
        return client.GetMethod("GetProxy", new[] { typeof(Type) }).Invoke(null, new object[] { objectType });
      }

      var className = entry.ForActive.Split(',')[0];
      var objectUri = className.Substring(className.LastIndexOf('.') + 1).Trim();
      return Activator.GetObject(objectType, "tcp://" + remote + "/" + objectUri);
    }
  }
}
