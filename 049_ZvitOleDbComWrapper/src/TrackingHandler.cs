/*
 * Receives remoting notifications for the whole application domain once App.Start registers it.
 * Each marshal or unmarshal pushes the shared sponsor's expiry forward. When a connection wrapper
 * is disconnected, as happens when its lease ends, EvtConnectionClosed is set.
 */
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Services;
using System.Threading;

namespace ZvitOleDbComWrapper
{
   public class TrackingHandler : ITrackingHandler
   {
      private static TrackingHandler _Instance;

      public static TrackingHandler Instance
      {
         get
         {
            if ( _Instance == null )
               lock( typeof( TrackingHandler ) )
                  if ( _Instance == null )
                     _Instance = new TrackingHandler();

            return _Instance;
         }
      }

      /// <summary>
      /// This is a manual reset event: once set, it stays signalled for every waiter until Reset is
      /// called.
      /// </summary>
      private ManualResetEvent _EvtConnectionClosed = new ManualResetEvent( false );
      public ManualResetEvent EvtConnectionClosed { get { return _EvtConnectionClosed; } }


      #region ITrackingHandler Members


      /// <summary>
      /// LinkDemand limits direct callers to code granted the Infrastructure security permission.
      /// </summary>
      [System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.Infrastructure )]
      public void MarshaledObject( object obj, ObjRef objRef )
      {
         Sponsor.Instance.DeferExpiration();
      }

      [System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure )]
      public void UnmarshaledObject( object obj, ObjRef objRef )
      {
         Sponsor.Instance.DeferExpiration();
      }

      [System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure )]
      public void DisconnectedObject( object obj )
      {
         // Only connection wrappers signal the event; commands, readers and other objects that
         // disconnect are ignored.
         if ( obj is ZvitOleDbConnection )
         {
            _EvtConnectionClosed.Set();
         }
      }

      #endregion
   }
}
