/*
 * Turns RTF list level text into a composite format string with {0}, {1} placeholders. It also
 * records, in order, the two-digit number read from each escape that became a placeholder.
 * FormatString stays empty until Parse runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MELVILIA.DocEngine
{
	public class ListNumberTemplate
    {
        public string FormatString
        {
            get
            {
                return this._FormatString;
            }
        }

        //  читаемый вид, например "%1)."

        // unicode %1%2%3%4%5%6%7%8%9 = номера уровней
        public List<int> LevelNumbers
        {
            get
            {
                return this._LevelNumbers;
            }
        }

        /// <summary>
        /// Text between escapes is copied as is. A backslash-u escape becomes a single '-', and
        /// everything up to the next '?' is skipped. Every other escape spans four characters: the
        /// first one is dropped, and each later one becomes the next placeholder. For example
        /// \'03\'00.\'01) gives {0}.{1}) with level numbers 0 and 1. LevelNumbers is not cleared,
        /// so a second call appends to the numbers of the first.
        /// </summary>
        public void Parse(string raw)
        {
            var start = 0;
            var sb = new StringBuilder();
            var formatIndex = 0;
            bool firstSymbol = true;
            for (int i = 0; i < raw.Length; i++)
            {
                if (raw[i] == '\\')
                {
                    if (i > start)
                    {
                        sb.Append(raw.Substring(start, i - start));
                    }
                    if (raw[i + 1] == 'u')
                    {
                        // Если юникодный, то ищем следующий вопросительный знак
                        var idx = raw.IndexOf('?', i);
                        sb.Append('-'); // костыль
                        start = idx + 1;
                    }
                    else
                    {
                        if (!firstSymbol)
                        {
                            sb.Append("{");
                           
                            sb.Append(formatIndex++);
                            
                            sb.Append("}");
                            
                            // The two characters after the backslash and the one following it are
                            // parsed as a decimal number; non-digits make Convert.ToInt16 throw.
                            LevelNumbers.Add(Convert.ToInt16(raw.Substring(i + 2, 2)));
                        }
                        else
                        {
                            firstSymbol = false;
                        }
                        start = i + 4;
                    }
                }
            }

            if (start < raw.Length)
            {
                sb.Append(raw.Substring(start, raw.Length - start));
            }

            this._FormatString = sb.ToString();
        }

        private string _FormatString = string.Empty;

        private List<int> _LevelNumbers = new List<int>();
        
    }
}
