/*
 * MonitoringParams carries the child executable path, its arguments and the monitoring role.
 * WcfRemotingProxy implements IWcfRemotingProxy by passing each request byte array to
 * ConfigServer.WcfServerChannel.Call and returning its reply, and its Test method does nothing.
 */
using System.ServiceProcess;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Lifetime;
using System.Xml.XPath;

using System.Configuration.Install;
using System.Net.NetworkInformation;
using MELVILIA.Config;
using MELVILIA.Common;
using MELVILIA.WcfChannel;

using MELVILIA.Transport;

using System.Xml.Serialization;
using MELVILIA.Sink.Client;

namespace MELVILIA.AppServer
{  
  public class MonitoringParams
  {
    public string   ChildProcessExePath;
    public string[] Arguments;
    public MonitoringRole Role;
  }

  internal class WcfRemotingProxy : IWcfRemotingProxy
  {
    public byte[] Call(byte[] request)
    {
      return ConfigServer.WcfServerChannel.Call(request);
    }

    public void Test()
    {
    }
  }
}
