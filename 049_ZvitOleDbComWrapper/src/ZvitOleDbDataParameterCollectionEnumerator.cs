/*
 * Walks a parameter collection across remoting, wrapping each parameter as it is read.
 */
using System;
using System.Collections;
using System.Data;

namespace ZvitOleDbComWrapper
{
   public class ZvitOleDbDataParameterCollectionEnumerator : MarshalByRefObject,  IEnumerator 
   {
      private IEnumerator  _Enm;

      public ZvitOleDbDataParameterCollectionEnumerator( IEnumerator enm )
      {
         _Enm = enm;
      }

      #region IEnumerator Members

      public object Current
      {
         get
         {
            // Every read of Current builds a new wrapper, and an item that is not a parameter
            // becomes a wrapper around null.
            return new ZvitOleDbDataParameter( _Enm.Current as IDbDataParameter  );
         }
      }

      public bool MoveNext()
      {
         return _Enm.MoveNext();
      }

      public void Reset()
      {
         _Enm.Reset();
      }

      #endregion


   }
}
