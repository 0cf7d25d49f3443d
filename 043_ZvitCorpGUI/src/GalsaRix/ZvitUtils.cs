using System;
using System.Text;

namespace ZvitCorpGUI.GalsaRix
{
    /// <summary>The text of a failure for the user: the messages of the exception and its inner ones, one a line.</summary>
    internal static class ZvitUtils
    {
        public static string GetExceptionMessages(Exception ex)
        {
            return Collect(ex, false);
        }

        /// <summary>As GetExceptionMessages, each message followed by its stack trace.</summary>
        public static string GetExceptionAllMessages(Exception ex)
        {
            return Collect(ex, true);
        }

        private static string Collect(Exception ex, bool withStack)
        {
            StringBuilder text = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (text.Length > 0)
                    text.AppendLine();
                text.Append(e.Message);
                if (withStack && !string.IsNullOrEmpty(e.StackTrace))
                    text.AppendLine().Append(e.StackTrace);
            }
            return text.ToString();
        }
    }
}
