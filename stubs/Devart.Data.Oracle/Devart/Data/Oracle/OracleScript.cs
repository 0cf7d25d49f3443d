// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.Collections.Generic;
using System.Text;
using Devart.Common;

namespace Devart.Data.Oracle
{
    /// <summary>An SQL script split into its statements: a line holding only "/" ends a PL/SQL block,
    /// and outside such blocks a ";" that is not inside quotes ends a statement.</summary>
    public class OracleScript
    {
        public OracleScript(string scriptText) { ScriptText = scriptText ?? ""; }

        public string ScriptText { get; set; }

        public List<SqlStatement> Statements { get { return Split(ScriptText); } }

        private static List<SqlStatement> Split(string text)
        {
            var result = new List<SqlStatement>();
            var current = new StringBuilder();
            bool inBlock = false;
            foreach (string rawLine in text.Replace("\r\n", "\n").Split('\n'))
            {
                string line = rawLine.TrimEnd();
                string head = line.TrimStart().ToUpperInvariant();
                if (line.Trim() == "/") { Flush(current, result); inBlock = false; continue; }
                if (current.Length == 0 && (head.StartsWith("BEGIN") || head.StartsWith("DECLARE") || head.StartsWith("CREATE OR REPLACE") && !head.Contains(" VIEW ")))
                    inBlock = true;
                if (inBlock) { current.Append(line).Append('\n'); continue; }
                bool quoted = false;
                foreach (char c in line)
                {
                    if (c == '\'') quoted = !quoted;
                    if (c == ';' && !quoted) { Flush(current, result); continue; }
                    current.Append(c);
                }
                current.Append('\n');
            }
            Flush(current, result);
            return result;
        }

        private static void Flush(StringBuilder current, List<SqlStatement> result)
        {
            string s = current.ToString().Trim();
            if (s.Length > 0) result.Add(new SqlStatement(s));
            current.Clear();
        }
    }
}
