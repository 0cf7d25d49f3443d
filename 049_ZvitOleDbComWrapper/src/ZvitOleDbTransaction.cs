/*
 * Wraps a provider transaction together with its raw connection so it can be committed or rolled
 * back by reference across remoting.
 */
using System;
using System.Data;

namespace ZvitOleDbComWrapper
{
   public class ZvitOleDbTransaction : MarshalByRefObject, IDbTransaction
   {
      private IDbConnection  _Con;
      private IDbTransaction _Trans;

      internal ZvitOleDbTransaction( IDbConnection  con, IDbTransaction  trans )
      {
         _Con = con;
         _Trans = trans;
      }

      #region ZvitOleDbTransaction Members


      /// <summary>
      /// The isolation level comes back as an int, for example 4096 for ReadCommitted; the
      /// IDbTransaction form throws NotSupportedException.
      /// </summary>
      public int IsolationLevel
      {
         get
         {
            return ( int )_Trans.IsolationLevel;
         }
      }

      public void Commit()
      {
         _Trans.Commit();
      }

      public void Rollback()
      {
         _Trans.Rollback();
      }

      #endregion

      #region IDbTransaction Members

      /// <summary>
      /// After disposal, Commit and Rollback throw NullReferenceException and Connection returns
      /// null.
      /// </summary>
      public void Dispose()
      {
         _Con = null;
         if ( _Trans != null )
         {
            _Trans.Dispose();
            _Trans = null;
         }
      }


       /// <summary>
       /// Returns the raw provider connection, not the ZvitOleDbConnection wrapper.
       /// </summary>
       public IDbConnection Connection
       {
           get
           {
               return _Con;
           }
           internal set
           {
               _Con = value;
           }
       }

       System.Data.IsolationLevel IDbTransaction.IsolationLevel
       {
           get { throw new System.NotSupportedException(); }
       }

       #endregion
   }
}
