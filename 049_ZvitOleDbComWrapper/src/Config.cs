using System;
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

            if ( File.Exists( cfgFile ) )
               foreach ( string[] line in Array.ConvertAll( File.ReadAllLines( cfgFile ), x => x.Split( '=' ) ) )
                  if ( line.Length > 1 )
                     switch ( line[0].ToLower() )
                     {
                        case "init":
                           InitInterwal = TimeSpan.FromSeconds( Convert.ToInt32( line[1] ) );
                           break;
                        case "directcall":
                           CallRenewInterval = TimeSpan.FromSeconds( Convert.ToInt32( line[1] ) );
                           break;
                        case "anycall":
                           AnyCallRenewInterval = TimeSpan.FromSeconds( Convert.ToInt32( line[1] ) );
                           break;
                     }

         }
         catch { }
      }
   }
}
