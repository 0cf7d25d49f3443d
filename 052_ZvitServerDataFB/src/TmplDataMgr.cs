/*
 * Holds SQLTools, which fills filter markers in SQL text: each marker becomes the caller's
 * condition in parentheses, optionally prefixed with and or or, and disappears when the filter is
 * empty. The FbCommand overloads rewrite a command's CommandText in place.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataFB
{
    public class TmplDataMgr : IZTemplateData
    {
    }

   public static class SQLTools
   {
      public static string InsertFilters(string sql, string filter)
      {
         var f1 = filter == "" ? "" : "(" + filter + ")";
         var f2 = filter == "" ? "" : " and (" + filter + ")";
         var f3 = filter == "" ? "" : " or (" + filter + ")";
         return
            sql.
               Replace("/*FILTER*/", f1).
               Replace("/*AND_FILTER*/", f2).
               Replace("/*OR_FILTER*/", f3);
      }

      /// <summary>
      /// Same scheme with two filters: the markers ending in 2 take filter2, and no marker contains
      /// another, so the order of replacement doesn't change the result.
      /// </summary>
      public static string InsertFilters2(string sql, string filter1, string filter2)
      {
         var f1v1 = filter1 == "" ? "" : "(" + filter1 + ")";
         var f1v2 = filter1 == "" ? "" : " and (" + filter1 + ")";
         var f1v3 = filter1 == "" ? "" : " or (" + filter1 + ")";

         var f2v1 = filter2 == "" ? "" : "(" + filter2 + ")";
         var f2v2 = filter2 == "" ? "" : " and (" + filter2 + ")";
         var f2v3 = filter2 == "" ? "" : " or (" + filter2 + ")";

         sql = sql.Replace("/*FILTER*/", f1v1);
         return sql.
            Replace("/*FILTER2*/", f2v1).
            Replace("/*AND_FILTER*/", f1v2).
            Replace("/*AND_FILTER2*/", f2v2).
            Replace("/*OR_FILTER*/", f1v3).
            Replace("/*OR_FILTER2*/", f2v3);
      }

      public static void InsertFilters(FbCommand cmd, string filter)
      {
         cmd.CommandText = InsertFilters(cmd.CommandText, filter);
      }

      public static void InsertFilters2(FbCommand cmd, string filter1, string filter2)
      {
         cmd.CommandText = InsertFilters2(cmd.CommandText, filter1, filter2);
      }
   }
}
