/*
 * Holds the remoting lease intervals that the wrapper objects use, starting from built-in defaults
 * and overriding them from an OleSrv.ini file beside the application. The single instance is
 * created on first access to Cfg, so the file is read once per application domain.
 */
using System;
using System.Diagnostics;
using System.IO;


namespace ZvitOleDbComWrapper
{
   public class Config
   {

      private static Config _Cfg;

      public static Config Cfg
      {
         get
         {
            if ( _Cfg == null )
               lock( typeof( Config ) )
                  if ( _Cfg == null )
                     _Cfg = new Config();

            return _Cfg;
         }
      }

      public TimeSpan InitInterwal { get; set; }
      public TimeSpan CallRenewInterval { get; set; }
      public TimeSpan AnyCallRenewInterval { get; set; }

      private Config()
      {
         InitInterwal = TimeSpan.FromHours( 1 );
         CallRenewInterval = TimeSpan.FromMinutes( 30 );
         AnyCallRenewInterval = TimeSpan.FromMinutes( 30 );

         try
         {
            string cfgFile = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "OleSrv.ini" );

            // A missing file keeps the defaults. Each line is split on '=' and its key lowercased,
            // so "init=600" sets InitInterwal to 600 seconds, ten minutes. Keys are not trimmed,
            // so "init =600" is ignored, and lines without '=' are skipped.
            if ( File.Exists( cfgFile ) )
               foreach ( string[] line in Array.ConvertAll( File.ReadAllLines( cfgFile ), x => x.Split( '=' ) ) )
                  if ( line.Length > 1 )
                     switch ( line[0].ToLower() )
                     {
                        case "init":
                           InitInterwal = ParseSeconds( line[1], InitInterwal );
                           break;
                        case "directcall":
                           CallRenewInterval = ParseSeconds( line[1], CallRenewInterval );
                           break;
                        case "anycall":
                           AnyCallRenewInterval = ParseSeconds( line[1], AnyCallRenewInterval );
                           break;
                     }

         }
         catch { }
      }

      private static TimeSpan ParseSeconds( string value, TimeSpan current )
      {
         int seconds;
         if ( int.TryParse( value, out seconds ) )
            return TimeSpan.FromSeconds( seconds );

         Trace.TraceWarning( "OleSrv.ini: invalid interval value '{0}' ignored.", value );
         return current;
      }
   }
}
