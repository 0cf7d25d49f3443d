/*
 * Wraps a provider parameter so its properties can be read and written by reference across
 * remoting, with enum-typed properties exposed as ints. Changes go straight to the wrapped
 * parameter. When a command's CreateParameter built the wrapper, that parameter already belongs to
 * the command.
 */
using System;

using System.Data;
using ZvitOleDbBorder;

namespace ZvitOleDbComWrapper
{
   public class ZvitOleDbDataParameter : MarshalByRefObject , IZvitOleDbDataParameter, ICloneable
   {
      private IDbDataParameter  _Prm;

      internal ZvitOleDbDataParameter( IDbDataParameter  prm )
      {
         _Prm = prm;
      }

      #region IZvitOleDbDataParameter Members

      /// <summary>
      /// Casting an int to an enum does no range check; for example, 11 becomes DbType.Int32.
      /// </summary>
      public int DbType
      {
         get
         {
            return ( int )_Prm.DbType;
         }
         set
         {
            _Prm.DbType = (System.Data.DbType)value;
         }
      }

      /// <summary>
      /// Values follow ParameterDirection: 1 is Input, 2 Output, 3 InputOutput and 6 ReturnValue.
      /// </summary>
      public int Direction
      {
         get
         {
            return ( int )_Prm.Direction;
         }
         set
         {
            _Prm.Direction = ( ParameterDirection )value;
         }
      }

      public bool IsNullable
      {
         get
         {
            return _Prm.IsNullable;
         }
      }

      public string ParameterName
      {
         get
         {
            return _Prm.ParameterName;
         }
         set
         {
            _Prm.ParameterName = value;
         }
      }

      public string SourceColumn
      {
         get
         {
            return _Prm.SourceColumn;
         }
         set
         {
            _Prm.SourceColumn = value;
         }
      }

      /// <summary>
      /// Values follow DataRowVersion, such as 256 for Original and 512 for Current.
      /// </summary>
      public int SourceVersion
      {
         get
         {
            return ( int )_Prm.SourceVersion;
         }
         set
         {
            _Prm.SourceVersion = ( DataRowVersion )value;
         }
      }

      public object Value
      {
         get
         {
            return _Prm.Value;
         }
         set
         {
            _Prm.Value = value;
         }
      }

      public byte Precision
      {
         get
         {
            return _Prm.Precision;
         }
         set
         {
            _Prm.Precision = value;
         }
      }

      public byte Scale
      {
         get
         {
            return _Prm.Scale;
         }
         set
         {
            _Prm.Scale = value;
         }
      }

      public int Size
      {
         get
         {
            return _Prm.Size;
         }
         set
         {
            _Prm.Size = value;
         }
      }

      /// <summary>
      /// Returns the wrapped provider parameter itself, not a copy.
      /// </summary>
      public object NativeObject
      {
         get { return _Prm; }
      }

      /// <summary>
      /// The clone wraps a copy of the provider parameter that belongs to no command. If the
      /// wrapped object is not ICloneable, the cast yields null and Clone throws
      /// NullReferenceException.
      /// </summary>
      public object Clone()
      {
         return new ZvitOleDbDataParameter( ( _Prm as ICloneable ).Clone() as IDbDataParameter );
      }

      #endregion
   }
}
