using System;
using System.Collections.Generic;
using System.Text;

namespace MELVILIA.Report.Control
{
    /// <summary>
    /// Writes one group of three digits (the value's last three) in words, Ukrainian ("ua") or Russian ("ru"),
    /// followed by the rank or currency name in the form the number asks for (one, two..four, five and more).
    /// </summary>
    public static class UkrNumber
    {
        private static readonly Dictionary<string, string[][]> words = new Dictionary<string, string[][]>()
        {
            { "ua", new string[][] {
                new string[] { "", "сто ", "двісті ", "триста ", "чотириста ", "п'ятсот ", "шістсот ", "сімсот ", "вісімсот ", "дев'ятсот " },
                new string[] { "", "десять ", "двадцять ", "тридцять ", "сорок ", "п'ятдесят ", "шістдесят ", "сімдесят ", "вісімдесят ", "дев'яносто " },
                new string[] { "", "один ", "два ", "три ", "чотири ", "п'ять ", "шість ", "сім ", "вісім ", "дев'ять " },
                new string[] { "", "одна ", "дві ", "три ", "чотири ", "п'ять ", "шість ", "сім ", "вісім ", "дев'ять " },
                new string[] { "десять ", "одинадцять ", "дванадцять ", "тринадцять ", "чотирнадцять ", "п'ятнадцять ", "шістнадцять ", "сімнадцять ", "вісімнадцять ", "дев'ятнадцять " } } },
            { "ru", new string[][] {
                new string[] { "", "сто ", "двести ", "триста ", "четыреста ", "пятьсот ", "шестьсот ", "семьсот ", "восемьсот ", "девятьсот " },
                new string[] { "", "десять ", "двадцать ", "тридцать ", "сорок ", "пятьдесят ", "шестьдесят ", "семьдесят ", "восемьдесят ", "девяносто " },
                new string[] { "", "один ", "два ", "три ", "четыре ", "пять ", "шесть ", "семь ", "восемь ", "девять " },
                new string[] { "", "одна ", "две ", "три ", "четыре ", "пять ", "шесть ", "семь ", "восемь ", "девять " },
                new string[] { "десять ", "одиннадцать ", "двенадцать ", "тринадцать ", "четырнадцать ", "пятнадцать ", "шестнадцать ", "семнадцать ", "восемнадцать ", "девятнадцать " } } }
        };

        /// <summary>The last three digits of val in words and the name that follows them; "" when they are 0.</summary>
        public static string Str(long val, bool male, string one, string two, string five, string lang)
        {
            string[][] w = words.ContainsKey(lang) ? words[lang] : words["ua"];
            int num = (int)(val % 1000);
            if (num == 0)
                return "";
            StringBuilder r = new StringBuilder(w[0][num / 100]);
            if (num % 100 >= 10 && num % 100 < 20)
                r.Append(w[4][num % 10]);
            else
            {
                r.Append(w[1][num % 100 / 10]);
                r.Append(w[male ? 2 : 3][num % 10]);
            }
            r.Append(Case(num, one, two, five));
            if (r.Length > 0 && r[r.Length - 1] != ' ')
                r.Append(' ');
            return r.ToString();
        }

        /// <summary>The form of a name that the number asks for: 1, 21 -> one; 2..4, 22 -> two; 0, 5..20 -> five.</summary>
        public static string Case(long val, string one, string two, string five)
        {
            long t = val % 100 > 20 ? val % 10 : val % 20;
            switch (t)
            {
                case 1: return one;
                case 2:
                case 3:
                case 4: return two;
                default: return five;
            }
        }
    }
}
