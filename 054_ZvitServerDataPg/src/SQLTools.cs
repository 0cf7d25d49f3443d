/*
 * Expands filter markers in SQL text. Each marker is replaced with the filter in brackets, either
 * bare, after " and " or after " or ". An empty filter removes the marker. The command overloads
 * rewrite CommandText in place.
 */
using System;
using Npgsql;

namespace ZvitServerDataPg
{
    public static class SQLTools
    {

          public static string InsertFilters(string sql, string filter)
          {
            string s = filter == "" ? "" : "(" + filter + ")";
            string a = filter == "" ? "" : " and (" + filter + ")";
            string o = filter == "" ? "" : " or (" + filter + ")";

            return sql.Replace("/*FILTER*/", s).Replace("/*AND_FILTER*/", a).Replace("/*OR_FILTER*/", o);
          }

          public static string InsertFilters2(string sql, string filter1, string filter2)
          {
            string s1 = filter1 == "" ? "" : "(" + filter1 + ")";
            string a1 = filter1 == "" ? "" : " and (" + filter1 + ")";
            string o1 = filter1 == "" ? "" : " or (" + filter1 + ")";
            string s2 = filter2 == "" ? "" : "(" + filter2 + ")";
            string a2 = filter2 == "" ? "" : " and (" + filter2 + ")";
            string o2 = filter2 == "" ? "" : " or (" + filter2 + ")";

            return sql
              .Replace("/*FILTER*/", s1).Replace("/*FILTER2*/", s2)
              .Replace("/*AND_FILTER*/", a1).Replace("/*AND_FILTER2*/", a2)
              .Replace("/*OR_FILTER*/", o1).Replace("/*OR_FILTER2*/", o2);
          }

          public static void InsertFilters(NpgsqlCommand cmd, string filter)
          {
              cmd.CommandText = InsertFilters(cmd.CommandText, filter);
          }

          public static void InsertFilters2(NpgsqlCommand cmd, string filter1, string filter2)
          {
              cmd.CommandText = InsertFilters2(cmd.CommandText, filter1, filter2);
          }
    }
}
