/*
 * Stores string key/value pairs and converts them to and from text, with one key=value line per
 * entry separated by '\n'.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Remoting.Messaging;

namespace MELVILIA.Config
{
    public class ApplicationInfo : Dictionary<String, String>
    {
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (String key in this.Keys)
            {
                sb.AppendFormat("{0}={1}\n", key, this[key]);
            }
            return sb.ToString();
        }

        public static ApplicationInfo FromString(string data)
        {
            ApplicationInfo ai = new ApplicationInfo();
            foreach (string item in data.Split('\n'))
            {
                // Blank lines, lines with no '=' and lines that start with '=' (an empty key) are
                // skipped.
                if (item.Trim() != "" && item.IndexOf('=') > 0)
                {
                    string key = item.Substring(0, item.IndexOf('='));
                    // Splitting at the first '=' lets values contain '=', so "a=b=c" gives key "a"
                    // and value "b=c"; a repeated key keeps its last value.
                    string val = item.Remove(0, item.IndexOf('=') + 1);

                    ai[key] = val;
                }
            }

            return ai;
        }

    }

}
