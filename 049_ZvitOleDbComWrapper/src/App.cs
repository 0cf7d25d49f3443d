/*
 * Exposes a single App instance over an IPC remoting channel so that other processes can ask it
 * for new connection wrappers. Start registers the service type, the channel and the lifetime
 * tracking handler, and has to run before any client can connect.
 */
using System;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Services;
using System.Runtime.Serialization.Formatters;
using ZvitOleDbBorder;

namespace ZvitOleDbComWrapper
{
   public class App : MarshalByRefObject, IWrapper
   {

      public string ChannelName  { get; set; }
     
      public static void Start( string channelName )
      {
         RemotingConfiguration.RegisterWellKnownServiceType(
           typeof(App), "App", WellKnownObjectMode.Singleton);
         BinaryServerFormatterSinkProvider binaryProv = new BinaryServerFormatterSinkProvider();
         binaryProv.TypeFilterLevel = TypeFilterLevel.Low;

         // Clients reach the service through the port named connector. plus channelName, at the
         // object URI App.
         IpcServerChannel channel = new IpcServerChannel(
              "channel." + channelName, "connector." + channelName, binaryProv);
        
         
         ChannelServices.RegisterChannel( channel, false );


         TrackingServices.RegisterTrackingHandler( TrackingHandler.Instance );
        
      }

      /// <summary>
      /// Each call yields a separate connection object with its own remoting lease.
      /// </summary>
      public IZvitOleDbConnection NewConection()
      {
         return new ZvitOleDbConnection();
      }

      public static void Stop()
      {

      }

   }

}
