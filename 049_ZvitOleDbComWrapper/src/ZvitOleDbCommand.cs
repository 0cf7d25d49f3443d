/*
 * Wraps a provider command for use by reference across remoting, forwarding most members and
 * converting int codes to ADO.NET enums. Parameters arrive one at a time through CreateParameter
 * or in bulk through UpdateParams. Each command has its own Sponsor, which keeps its lease alive
 * only until Dispose begins; after that, remoting can disconnect it.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Runtime.Remoting.Lifetime;
using ZvitOleDbBorder;

namespace ZvitOleDbComWrapper
{
   public class ZvitOleDbCommand : MarshalByRefObject, IZvitOleDbCommand, IDisposable, IDisposableExt
   {

      private IZvitOleDbConnection _Con;
      private IDbCommand _Cmd;
      private Sponsor _Sponsor;

      public Sponsor Sponsor { get { return _Sponsor; } }

      /// <summary>
      /// The connection is kept so that Connection returns the wrapper that created this command
      /// rather than the raw provider connection.
      /// </summary>
      internal ZvitOleDbCommand( IZvitOleDbConnection con, IDbCommand cmd )
      {
         _Con = con;
         _Cmd = cmd;
      }

      public string CommandText
      {
         get
         {
            return _Cmd.CommandText;
         }
         set
         {
            _Cmd.CommandText = value;
         }
      }


      public int CommandTimeout
      {
         get
         {
            return _Cmd.CommandTimeout;
         }
         set
         {
            _Cmd.CommandTimeout = value;
         }
      }

      /// <summary>
      /// The int is cast without a range check; for example, 4 gives CommandType.StoredProcedure
      /// and 1 gives Text.
      /// </summary>
      public int CommandType
      {
         get
         {
            return ( int )_Cmd.CommandType;
         }
         set
         {
            _Cmd.CommandType = (System.Data.CommandType)value;
         }
      }

      public IZvitOleDbConnection Connection
      {
         get
         {
            return _Con;
         }
         set
         {
            throw new NotSupportedException();
         }
      }


      public System.Data.Common.DbParameterCollection Parameters
      {
         get
         {
            return (System.Data.Common.DbParameterCollection)_Cmd.Parameters;
         }
      }

      public IZvitOleDbTransaction Transaction
      {
         get
         {
            throw new NotSupportedException();
         }
         set
         {
            throw new NotSupportedException();
         }
      }

      public UpdateRowSource UpdatedRowSource
      {
         get
         {
            return _Cmd.UpdatedRowSource;
         }
         set
         {
            _Cmd.UpdatedRowSource = value;
         }
      }

      public void Cancel()
      {
         _Cmd.Cancel();
      }

      public IZvitOleDbDataParameter  CreateParameter()
      {
         // The new parameter is added to the command before it is wrapped, so setting members
         // through the returned wrapper changes the command's own parameter.
         IDbDataParameter  prm = _Cmd.CreateParameter();
         _Cmd.Parameters.Add( prm );

         return new ZvitOleDbDataParameter( prm );
      }

      public int ExecuteNonQuery()
      {
         return _Cmd.ExecuteNonQuery();
      }

      public IZvitOleDbDataReader ExecuteReader()
      {
          
          return new ZvitOleDbDataReader( _Cmd.ExecuteReader() );
      }

      public IZvitOleDbDataReader ExecuteReader( int behavior )
      {
         return new ZvitOleDbDataReader( _Cmd.ExecuteReader( ( CommandBehavior )behavior ) );
      }

      public object ExecuteScalar()
      {
         return _Cmd.ExecuteScalar();
      }

      public void Prepare()
      {
         _Cmd.Prepare();
      }

      public void Dispose()
      {
         // Disposing is set first so the command's Sponsor stops renewing even if the provider
         // Dispose throws. Afterwards, members that use _Cmd throw NullReferenceException.
         Disposing = true;

         if ( _Cmd != null )
         {
            _Cmd.Dispose();
            _Cmd = null;
         }

         Disposed = true;
      }

      #region IZvitOleDbCommand Members

      CommandType  IZvitOleDbCommand.CommandType
      {
         get
         {
            return _Cmd.CommandType;
         }
         set
         {
            _Cmd.CommandType = value; 
         }
      }
      
      Param IZvitOleDbCommand.CreateParameter()
      {
         throw new NotSupportedException();
      }


      public void UpdateParams( List<CrossDomainParam> prms )
      {
         // Existing parameters are dropped first, so the list replaces them; an empty list leaves
         // the command with none.
         _Cmd.Parameters.Clear();

         foreach ( CrossDomainParam p in prms )
         {
            IDbDataParameter prm = _Cmd.CreateParameter();

            prm.ParameterName = p.ParameterName;

            // DbType is set only when given; otherwise the provider's own type handling applies to
            // the value.
            if ( p.DbType.HasValue )
               prm.DbType = p.DbType.Value;

            prm.Direction = p.Direction;
            prm.SourceColumn = p.SourceColumn;
            prm.SourceVersion = p.SourceVersion;
            prm.Value = p.Value;

            _Cmd.Parameters.Add( prm );

         }
      }
      #endregion


      /// <summary>
      /// Lease values can be set only while the lease is Initial, on first marshaling. With the
      /// defaults, the lease starts at one hour and each call extends it to at least 30 minutes.
      /// When it lapses, the Sponsor adds two seconds at a time until Dispose begins.
      /// </summary>
      public override object InitializeLifetimeService()
      {
         ILease lease = ( ILease )base.InitializeLifetimeService();
         if ( lease.CurrentState == LeaseState.Initial )
         {
            lease.InitialLeaseTime = Config.Cfg.InitInterwal;
            lease.RenewOnCallTime = Config.Cfg.CallRenewInterval;
            lease.SponsorshipTimeout = TimeSpan.FromMinutes( 2 );

            _Sponsor = new Sponsor( this );

            lease.Register( _Sponsor );
         }
         return lease;
      }

      public bool Disposing { get; set; }
      public bool Disposed { get; set; }
   }
}
