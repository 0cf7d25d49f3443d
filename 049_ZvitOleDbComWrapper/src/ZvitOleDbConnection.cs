/*
 * Wraps an OLE DB connection for use by reference over remoting, forwarding its members. Commands
 * it creates carry a reference back to this wrapper, while transactions carry the raw provider
 * connection. The shared Sponsor backs its lease, so an idle connection survives only while
 * remoting activity continues within AnyCallRenewInterval.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

using System.Runtime.Remoting.Lifetime;
using ZvitOleDbBorder;

namespace ZvitOleDbComWrapper
{
   public class ZvitOleDbConnection : MarshalByRefObject, IZvitOleDbConnection, IDisposable
   {


      private IDbConnection _Con;

      public ZvitOleDbConnection()
      {
         // The connection starts with no connection string, so ConnectionString has to be set
         // before Open.
         _Con = new OleDbConnection();
      }


      #region IZvitOleDbConnection Members

      public string ConnectionString
      {
         get
         {
            return _Con.ConnectionString;
         }
         set
         {
            _Con.ConnectionString = value;
         }
      }

      public int ConnectionTimeout
      {
         get
         {
            return _Con.ConnectionTimeout;
         }
      }

      public string Database
      {
         get
         {
            return _Con.Database;
         }
      }

      public ConnectionState State
      {
         get
         {
            return _Con.State;
         }
      }

      public IZvitOleDbTransaction BeginTransaction()
      {
         return new ZvitOleDbTransaction( _Con, _Con.BeginTransaction() ) as IZvitOleDbTransaction ;
      }

      /// <summary>
      /// The int maps straight to IsolationLevel; for example, 4096 selects ReadCommitted.
      /// </summary>
      public IZvitOleDbTransaction BeginTransaction( int il )
      {
         return new ZvitOleDbTransaction( _Con, _Con.BeginTransaction( ( IsolationLevel )il ) ) as IZvitOleDbTransaction;
      }

      public void ChangeDatabase( string databaseName )
      {
         _Con.ChangeDatabase( databaseName );
      }


      public void Close()
      {
         _Con.Close();
      }

      public IZvitOleDbCommand CreateCommand()
      {
         return new ZvitOleDbCommand( this, _Con.CreateCommand() );
      }


      public void Open()
      {
         _Con.Open();
      }

      /// <summary>
      /// After disposal, every member that touches _Con throws NullReferenceException; repeated
      /// calls do nothing.
      /// </summary>
      public void Dispose()
      {
         if ( _Con != null )
         {
            _Con.Dispose();
            _Con = null;
         }
      }

      #endregion

       public override object InitializeLifetimeService()
       {
          ILease lease = ( ILease )base.InitializeLifetimeService();
          if ( lease.CurrentState == LeaseState.Initial )
          {
             lease.InitialLeaseTime = Config.Cfg.InitInterwal;
             lease.RenewOnCallTime = Config.Cfg.CallRenewInterval;
             lease.SponsorshipTimeout = TimeSpan.FromMinutes( 2 );
               // Unlike commands, connections share the singleton sponsor, so their lifetime
               // follows overall traffic rather than their own disposal.
               lease.Register( Sponsor.Instance );
          }
          return lease;
       }
}
   
}
