/*
 * Decides whether an expired remoting lease is renewed. The shared instance keeps renewing until
 * AnyCallRenewInterval has passed since the last marshaling activity. An instance built for one
 * object keeps renewing only until that object starts disposing.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using ZvitOleDbBorder;

namespace ZvitOleDbComWrapper
{

   public class Sponsor : ISponsor
   {
      private static Sponsor _Instance;
      public static Sponsor Instance
      {
         get
         {
            if ( _Instance == null )
               lock( typeof( Sponsor ) )
                  if ( _Instance == null )
                     _Instance = new Sponsor();

            return _Instance;
         }
      }

      private DateTime _ExpiraionTime;
      public void DeferExpiration()
      {
         _ExpiraionTime = DateTime.UtcNow + Config.Cfg.AnyCallRenewInterval;
      }

      public Sponsor() { }

      private IDisposableExt _DisposableExt;

      public Sponsor( IDisposableExt disposableExt )
      {
         _DisposableExt = disposableExt;
      }

      public TimeSpan Renewal( ILease lease )
      {
         if ( _DisposableExt != null )
         {
            // Two-second renewals keep a live object going in short steps, so its lease ends soon
            // after Dispose begins.
            if ( _DisposableExt.Disposed || _DisposableExt.Disposing )
               return TimeSpan.Zero;
            else
               return TimeSpan.FromSeconds( 2 );
         }
         else
         {
            // For the shared instance, an expiry 10 minutes ahead yields a 10-minute renewal. Once
            // the expiry has passed, zero lets the lease end and the stored expiry is reset.
            if ( DateTime.UtcNow < _ExpiraionTime )
               return _ExpiraionTime - DateTime.UtcNow;
            else
            {
               _ExpiraionTime = DateTime.MinValue;
               return TimeSpan.Zero;
            }
         }
      }

   }

}
