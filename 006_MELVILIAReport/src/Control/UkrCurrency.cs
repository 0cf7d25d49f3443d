/*
 * Spells a money amount out in Ukrainian or Russian words. The currency noun forms come either
 * from a registry filled in the static constructor or from a CurrencyInfo built on the spot. Every
 * Str overload ends in the twelve-argument Str. That method splits the amount into a whole part
 * and a fraction scaled by 10^digit. It builds the whole part group by group with UkrNumber.Str
 * and the per-language scale words in rank, then appends the fraction digits and their noun from
 * UkrNumber.Case.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using System.Collections.Generic;

namespace MELVILIA.Report.Control
{
    /// <summary>
    /// Noun forms for one currency: the senior forms go with the whole part and the junior forms
    /// with the fraction. male is passed as the gender flag for the whole part, and zero is the
    /// word written when that part is 0.
    /// </summary>
    public class CurrencyInfo
    {
        public bool male { get; set; }
        public string seniorOne { get; set; }
        public string seniorTwo { get; set; }
        public string seniorFive { get; set; }
        public string juniorOne { get; set; }
        public string juniorTwo { get; set; }
        public string juniorFive { get; set; }
        public string zero { get; set; }
    }

    public class UkrCurrency
    {
        /// <summary>
        /// Registry of CurrencyInfo by code. It is static and shared by every caller.
        /// </summary>
        private static HybridDictionary currencies;
        private static Dictionary<string,string[]> rank;

        static UkrCurrency()
        {
            currencies = new HybridDictionary();
            // For each language, indexes 0 to 14 hold five scale levels from thousands upward,
            // three forms each, and index 15 holds the minus prefix with its trailing space. Only
            // "ua" and "ru" are present.
            rank = new Dictionary<string, string[]>()
            {
                { "ua", new string[]{"тисяча","тисячі", "тисяч","мільйон","мільйона","мільйонів","мільярд","мільярда", "мільярдів","трильйон","трильйона", "трильйонів","трилиард","трилиарда", "трилиардів","мінус "}},
                { "ru", new string[]{"тысяча","тысячи", "тысяч","миллион","миллиона","миллионов","миллиард","миллиарда" , "миллиардов","триллион","триллиона" , "триллионов","триллиард ","триллиарда",  "триллиардов","минус "}}
            };

            Register("UKR", false, "гривня", "гривні", "гривень", "копійка", "копійки", "копійок", "нуль" );
            Register("RUR", true, "рубль", "рубля", "рублей", "копейка", "копейки", "копеек", "ноль");
            Register("EUR", true, "євро", "євро", "євро", "євроцент", "євроцента", "євроцентів", "нуль");
            Register("USD", true, "долар", "долара", "доларів", "цент", "цента", "центів", "нуль");
        }

        /// <summary>
        /// HybridDictionary.Add throws ArgumentException for a code that is already present, so
        /// registering UKR, RUR, EUR or USD again fails.
        /// </summary>
        public static void Register(string currency, bool male, string seniorOne, string seniorTwo,  string seniorFive, string juniorOne, string juniorTwo, string juniorFive, string zero)
        {
            CurrencyInfo ci = new CurrencyInfo();
            ci.male = male;
            ci.seniorOne = seniorOne;
            ci.seniorTwo = seniorTwo;
            ci.seniorFive = seniorFive;
            ci.juniorOne = juniorOne;
            ci.juniorTwo = juniorTwo;
            ci.juniorFive = juniorFive;
            ci.zero = zero;
            currencies.Add(currency, ci);
        }

        public static CurrencyInfo CreateCustomCurrencyInfo(bool male, string seniorOne, string seniorTwo, string seniorFive, string juniorOne, string juniorTwo, string juniorFive, string zero)
        {
            return new CurrencyInfo() { male = male, seniorOne = seniorOne, seniorTwo = seniorTwo, seniorFive = seniorFive, 
            juniorOne = juniorOne, juniorTwo = juniorTwo, juniorFive = juniorFive, zero = zero };
        }

        public static CurrencyInfo CreateShortUkrCurrencyInfo()
        {
            return CreateCustomCurrencyInfo(false, "грн.", "грн.", "грн.", "коп.", "коп.", "коп.", "нуль");
        }

        public static CurrencyInfo CreateLongUkrCurrencyInfo()
        {
            return CreateCustomCurrencyInfo(false, "гривня", "гривні", "гривень", "копійка", "копійки", "копійок", "нуль");
        }

        public static CurrencyInfo CreateShortUkrRusCurrencyInfo()
        {
            return CreateCustomCurrencyInfo(false, "грн.", "грн.", "грн.", "коп.", "коп.", "коп.", "ноль");
        }

        public static CurrencyInfo CreateLongUkrRusCurrencyInfo()
        {
            return CreateCustomCurrencyInfo(false,  "гривна", "гривны", "гривен", "копейка", "копейки", "копеек", "ноль");
        }

        public static string Str(double val)
        {
            return Str(val, "UKR", true, 2, "ua");
        }

        public static string Str(double val, bool has_currency, int digit, string lang)
        {
            return Str(val, has_currency, digit, false, lang);
        }

        public static string Str(double val, bool has_currency, int digit, bool useShortCurrency, string lang)
        {
            // Always builds hryvnia word forms per call, Russian for lang "ru" and Ukrainian
            // otherwise. The registry is not consulted.
            CurrencyInfo currInfo = null;
            if (useShortCurrency)
            {
                if (lang == "ru")
                    currInfo = CreateShortUkrRusCurrencyInfo();
                else
                    currInfo = CreateShortUkrCurrencyInfo();
            }
            else if (lang == "ru")
            {
                currInfo = CreateLongUkrRusCurrencyInfo();
            }
            else
            {
                currInfo = CreateLongUkrCurrencyInfo();
            }

            return Str(val, has_currency, digit, currInfo, lang);
        }

        public static string Str(double val, bool has_currency, int digit, CurrencyInfo currInfo, string lang)
        {
            // Uses the given currency info directly. Without one, the registered "UKR" entry
            // is used.
            if (currInfo != null)
            {
                return Str(val, currInfo.male, currInfo.seniorOne, currInfo.seniorTwo, currInfo.seniorFive, currInfo.juniorOne, currInfo.juniorTwo, currInfo.juniorFive, currInfo.zero, has_currency, digit, lang);
            }
            return Str(val, "UKR", has_currency, digit, lang);
        }

        public static string Str(double val, string currency, bool has_currency, int digit, string lang)
        {
            // An unregistered code throws here, outside the try block of the main overload, so the
            // exception reaches the caller.
            if (!currencies.Contains(currency))
                throw new ArgumentOutOfRangeException("currency", "Валюта \"" + currency + "\" не зареєстрована");
            CurrencyInfo ci = (CurrencyInfo)currencies[currency];
            return Str(val, ci.male, ci.seniorOne, ci.seniorTwo, ci.seniorFive, ci.juniorOne, ci.juniorTwo, ci.juniorFive, ci.zero, has_currency, digit, lang);
        }

        public static string Str(double val, bool male, string seniorOne, string seniorTwo, string seniorFive, string juniorOne, string juniorTwo, string juniorFive, string zero, bool has_currency, int digit, string lang)
        {
            bool neg = false;
            if (val < 0)
            {
                val = -val;
                neg = true;
            }

            // The whole part cur is truncated, and sub is the fraction times 10^digit, also
            // truncated. For example, 12.34 with digit 2 gives cur 12 and sub 34.
            decimal d = (decimal)val;
            long cur = (long)val, sub;
            // When the whole part is zero, the whole decimal is the fraction, so both branches
            // compute the same value.
            if (cur == 0)
                sub = (long)((d) * Convert.ToDecimal(Math.Pow(10, digit)));
            else
                sub = (long)((d - cur) * Convert.ToDecimal(Math.Pow(10, digit)));
            StringBuilder s = new StringBuilder();
            try
            {
                // A zero whole part starts with the currency's zero word, for example "нуль".
                if (cur == 0)
                    { s.Append(zero); s.Append(" "); }
                // When the lowest three digits are not all zero, UkrNumber.Str gets the unreduced
                // cur together with the currency forms, which are blanked when has_currency is
                // false. Otherwise only seniorFive is written, or nothing.
                if (cur % 1000 != 0)
                {
                    if (has_currency)
                        s.Append(UkrNumber.Str(cur, male, seniorOne, seniorTwo, seniorFive, lang));
                    else
                        s.Append(UkrNumber.Str(cur, male, "", "", "", lang));
                }
                else
                    if (has_currency)
                    s.Append(seniorFive);
                else
                    s.Append("");

                // Each step drops the lowest three digits and inserts the next group, with its
                // scale word, in front of the text built so far. Thousands pass false as the
                // gender flag, and the higher levels pass true.
                cur /= 1000;
                s.Insert(0, UkrNumber.Str(cur, false, rank[lang][0], rank[lang][1], rank[lang][2], lang));

                cur /= 1000;
                s.Insert(0, UkrNumber.Str(cur, true, rank[lang][3], rank[lang][4], rank[lang][5], lang));

                cur /= 1000;
                s.Insert(0, UkrNumber.Str(cur, true, rank[lang][6], rank[lang][7], rank[lang][8], lang));

                cur /= 1000;
                s.Insert(0, UkrNumber.Str(cur, true, rank[lang][9], rank[lang][10], rank[lang][11], lang));

                cur /= 1000;
                s.Insert(0, UkrNumber.Str(cur, true, rank[lang][12], rank[lang][13], rank[lang][14], lang));
                // Negative input was made positive above and gets only the word prefix here.
                if (neg)
                    s.Insert(0, rank[lang][15]);

                // Without currency nouns, the fraction is set off by a comma.
                if (!has_currency && digit > 0)
                    s.Append(", ");
                if (digit > 0)
                {
                    string format = " ";
                    // Only the zero is inside the loop, and the trailing space is added once after
                    // it. Digit 2 therefore gives the format " 00 ", and sub 5 is written as " 05
                    // ".
                    for (int i = 0; i < digit; i++)
                        format += "0"; format += " ";
                    s.Append(sub.ToString(format));
                }
                if (has_currency && digit > 0)
                    s.Append(UkrNumber.Case(sub, juniorOne, juniorTwo, juniorFive));

                s[0] = Char.ToUpper(s[0]);

                // Doubled spaces left by empty parts collapse to one, and spaces before commas are
                // removed.
                return s.ToString().Replace("  ", " ").Replace(" ,", ",").Trim();
            }
            catch
            {
                // Any exception yields an empty string. For example, a lang other than "ua" or
                // "ru" makes rank[lang] throw KeyNotFoundException.
                return String.Empty;
            }
        }
    }
}
