// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
namespace Devart.Data.Oracle
{
    /// <summary>The session's national settings that new connections take.</summary>
    public class OracleGlobalization
    {
        private static OracleGlobalization _application = new OracleGlobalization();

        public string NumericCharacters { get; set; } = ", ";

        public string DateFormat { get; set; } = "DD.MM.RR";

        public string Language { get; set; } = "AMERICAN";

        public static OracleGlobalization GetApplicationInfo() { return (OracleGlobalization)_application.MemberwiseClone(); }

        public static void SetApplicationInfo(OracleGlobalization info) { _application = (OracleGlobalization)info.MemberwiseClone(); }
    }
}
