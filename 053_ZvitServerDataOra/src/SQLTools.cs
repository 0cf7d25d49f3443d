/*
 * Splices caller-supplied filter text into SQL at marker comments, either in a plain string or in
 * place on an OracleCommand's text; an empty filter erases its markers.
 */
using System;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
{
    public static class SQLTools
    {
        static public string InsertFilters(string sql, string filter)
        {
            string f = filter == "" ? "" : "("+filter+")";
            string af = filter == "" ? "" : " and ("+filter+")";
            string of = filter == "" ? "" : " or ("+filter+")";

            return sql.Replace("/*FILTER*/", f).Replace("/*AND_FILTER*/", af).Replace("/*OR_FILTER*/", of);
        }

        public static void InsertFilters(OracleCommand cmd, string filter)
        {
            cmd.CommandText = InsertFilters(cmd.CommandText, filter);
        }


        static public string InsertFilters2(string sql, string filter1, string filter2)
        {
            string f = filter1 == "" ? "" : "(" + filter1 + ")";
            string af = filter1 == "" ? "" : " and (" + filter1 + ")";
            string of = filter1 == "" ? "" : " or (" + filter1 + ")";

            string f2 = filter2 == "" ? "" : "(" + filter2 + ")";
            string af2 = filter2 == "" ? "" : " and (" + filter2 + ")";
            string of2 = filter2 == "" ? "" : " or (" + filter2 + ")";

            return sql.Replace("/*FILTER*/", f).Replace("/*FILTER2*/", f2)
                .Replace("/*AND_FILTER*/", af).Replace("/*AND_FILTER2*/", af2)
                .Replace("/*OR_FILTER*/", of).Replace("/*OR_FILTER2*/", of2);
        }

        public static void InsertFilters2(OracleCommand cmd, string filter1, string filter2)
        {
            cmd.CommandText = InsertFilters2(cmd.CommandText, filter1, filter2);
        }

    }
}
