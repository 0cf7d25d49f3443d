/*
 * Static helpers that validate user-entered text with regular expressions (Latin and Cyrillic
 * letters, phone characters, email addresses), count the digits in a phone string, and build a
 * department name for the current firm. The patterns are kept as strings and exposed through
 * read-only properties so other code can reuse them. Several are compiled once into shared static
 * Regex instances, while the phone and email patterns are matched through static Regex calls.
 * Email text can be checked per keystroke or as a whole.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraEditors;
using System.Data;
using ZvitInterface;

namespace EvreTix.Org
{
    public class OrgFunc
    {
        private static readonly string patternLatin = @"[a-zA-Z]+";
        private static readonly string patternLatinAndDigits = @"[a-zA-Z0-9]+";
        /// <summary>
        /// Anchored at both ends, so the whole string must consist of the listed letters, comma,
        /// space, dot or hyphen, with at least one character.
        /// </summary>
        private static readonly string patternCyrLatCommon = @"^[a-zA-Zа-яА-Яєїё, .-]+$";
        private static readonly string patterLatinAndCyrilic = @"[a-zA-Zа-яА-Я]+";
        private static readonly string patterPhone = @"^[0-9()+-. ]*$";
        private static readonly string patterCyrilic = @"[а-яА-Я]+";
        private static readonly string patternNotLatinOrDigit = @"[^a-zA-Z0-9]+";
        private static readonly string patternEmail = @".+@.+\..+";
        /// <summary>
        /// Contains Ukrainian and Russian letters and punctuation, so a single key character found
        /// here is rejected by EmailSymbolCheck.
        /// </summary>
        private static readonly string BanSymbolsForEmail = @"!#$%^&*=+;,:?№/""()<>~'іІїЇєЄёЁ`";

        static Regex regex = new Regex(patternLatin);
        static Regex regexLatinAndDigits = new Regex(patternLatinAndDigits);
        static Regex regexLatinAndCyrilic = new Regex(patterLatinAndCyrilic);
        /// <summary>
        /// Static field initializers run in textual order, so these two properties already return
        /// the pattern strings declared above; moving these fields above those strings would pass
        /// null to the Regex constructor.
        /// </summary>
        static Regex regexCyrLatCommon = new Regex(OrgFunc.PatternCyrLatCommon);
        static Regex regexCyrilic = new Regex(OrgFunc.PatternCyrilic);

        public static string PatternLatin
        {
            get { return patternLatin; }
        }

        public static string PatternLatinAndDigits
        {
            get { return patternLatinAndDigits; }
        }

        public static string PatternCyrLatCommon
        {
            get { return patternCyrLatCommon; }
        }

        public static string PatterPhone
        {
            get { return patterPhone; }
        }

        public static string PatternCyrilic
        {
            get { return patterCyrilic; }
        }
        public static string PatternNotLatinOrDigit
        {
            get { return patternNotLatinOrDigit; }
        }

        /// <summary>
        /// Returns false for a banned symbol or any Cyrillic letter in the range а-я or А-Я, and
        /// true otherwise.
        /// </summary>
        public static bool EmailSymbolCheck(string KeyChar)
        {
            if (BanSymbolsForEmail.Contains(KeyChar))
            {
                return false;
            }
            if (regexCyrilic.IsMatch(KeyChar))
            {
                return false;
            }
            return true;
        }
        public static string PatternEmail
        {
            get { return patternEmail; }
        }

        /// <summary>
        /// Перевірка на наявність латинських символів
        /// </summary>
        public static bool ContainsLatinChar(string str)
        {
            // The pattern is unanchored, so one Latin letter anywhere in the string is enough for
            // true.
            return regex.IsMatch(str);
        }

        public static bool ContainsDigitAndLatinChar(string str)
        {
            return regexLatinAndDigits.IsMatch(str);
        }
        /// <summary>
        /// Перевірка на наявність латинських та кириличних символів з урахуванням загальноприйнятих символів
        /// </summary>
        public static bool ContainsCyrLatCommon(string str)
        {
            // Unlike the Contains helpers above, this succeeds only when every character belongs
            // to the allowed set.
            return regexCyrLatCommon.IsMatch(str);
        }

        /// <summary>
        /// Перевірка на наявність потенційно дозволених символів
        /// </summary>
        public static bool ContainsCyrilicAndLatinChar(string str)
        {
            return regexLatinAndCyrilic.IsMatch(str);
        }

        /// <summary>
        /// Перевірка на наявність недопустимих символів в телефоні
        /// </summary>
        public static bool PhoneCheck(string str)
        {
            return Regex.IsMatch(str, patterPhone);
        }

        public static bool EMailCheck(string str)
        {
            return Regex.IsMatch(str, patternEmail) && str.All(c => EmailSymbolCheck(c.ToString()));
        }
        /// <summary>
        /// In key-press mode only charVal, the typed character, is tested against ctrlEmailText,
        /// the current text; otherwise the whole ctrlEmailText is validated.
        /// </summary>
        public static bool EMailCheckEx(string ctrlEmailText, string charVal = null, bool isKeyPresMode = false)
        {
            if (isKeyPresMode)
            {
                // Allows letters, digits, dot, underscore, @, and backspace (\b inside a character
                // class), and rejects a second @ when the text already has one.
                return Regex.Match(charVal, @"[\b._@a-zа-я0-9іїєё]", RegexOptions.IgnoreCase).Success && //розташовуємо в порядку ймовірності першачності
                      (charVal != "@" || !ctrlEmailText.Contains("@"));
            }
            else
            {
                if (Regex.IsMatch(ctrlEmailText, patternEmail) &&
                    !Regex.Match(ctrlEmailText, @"[^\b._@a-zа-я0-9іїєё]", RegexOptions.IgnoreCase).Success)
                {
                    return ctrlEmailText.ToCharArray().Where(c => c == '@').Count() <= 1;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Отримати довжину телефонного рядка, без урахування символів
        /// </summary>
        public static int GetLengthDigitOnly(string firm_phone)
        {
            StringBuilder clearPhone = new StringBuilder();

            clearPhone.Append(firm_phone.Trim());

            // Removing a character shifts the rest left, so i is decremented to recheck the same
            // index; "(044) 123-45" keeps 04412345 and returns 8.
            for (int i = 0; i < clearPhone.Length; i++)
            {
                if (!Char.IsDigit(clearPhone[i]))
                {
                    clearPhone.Remove(i, 1);
                    i--;
                }
            }
            return clearPhone.Length;
        }

        public static string GetDeptNaklName()
        {
            string res = String.Empty;
            // Requests the ISDEPT, HIGHERORGNAME and NAME values for the current firm, read back
            // by position 0, 1 and 2.
            object[] pos = ObjHelper.GetOrg.GetOrgFieldsByCode(ZvitClientInterface.Client.Globals.CurrentFirm, new string[] { "ISDEPT", "HIGHERORGNAME", "NAME" });
            // A name is built only when ISDEPT converts to 1; otherwise the empty result is
            // returned.
            if (pos != null && pos.Length > 0 && pos[0]!=null && pos[0] != DBNull.Value && Convert.ToInt32(pos[0]) == 1)
            {
                StringBuilder sb = new StringBuilder();
                if (pos[1] != null && pos[1] != DBNull.Value)
                {
                    sb.Append(pos[1]);
                }
                // The slash and the following space are always added, so a missing part leaves its
                // place empty, giving for example "Head/Branch 2".
                sb.Append(@"/");
                if (pos[2] != null && pos[2] != DBNull.Value)
                {
                    sb.Append(pos[2]);
                }
                sb.Append(@" ");
                sb.Append(ZvitClientInterface.Client.Globals.CurrentFirmDept);
                res = sb.ToString();
                sb.Length = 0;
            }
            return res;
        }
    }
}
