namespace PayGUI.PayEnv
{
    /// <summary>
    /// The payroll windows' fixed queries, by their SQLTXT names.
    /// </summary>
    public static class SQLCommandTxt
    {
        /// <summary>
        /// SQLGetPeriod: the earliest month the payroll has calculated (MinPer), the start of the windows' period lists.
        /// </summary>
        public static string GetSQLText(SQLTXT txt)
        {
            switch (txt)
            {
                case SQLTXT.SQLGetPeriod:
                    return "SELECT MIN(DT_RP) AS MinPer FROM ZRPCALCVO";
                default:
                    return string.Empty;
            }
        }
    }
}
