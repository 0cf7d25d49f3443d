/*
 * Spells an int out in Ukrainian words. f_NumToStrUA walks the decimal digits in groups of three,
 * from the highest group down. For each nonzero group it writes the hundreds, then the tens or
 * teens, then the units, followed by the matching form of тисяча or of a million-scale word. The
 * gender index picks the forms used for one and two.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace MELVILIA.Report.Control
{
    public static class Utl
    {
        #region Convert number to string

        /// <summary>
        /// Gender indexes into the arrays of words for one and two: 0 masculine, 1 feminine, 2
        /// neuter.
        /// </summary>
        private const int MAL = 0;
        private const int FEM = 1;
        private const int NEU = 2;
        
        private const int BLOCKS = 3;

        /// <summary>
        /// Преобразует значение x в строковое представление
        /// </summary>
        /// <param name="val">Преобразуемое число</param>
        /// <param name="Str">Возвращаемая строка</param>
        /// <param name="Gender">Род, в котором вернуть число</param>
        private static void f_NumToStrUA(int val, ref string Str, int Gender)
        {
            string sVal = val.ToString(CultureInfo.InvariantCulture);
            string[] fMale = { "один", "одна", "одно" };
            string[] fFemale = { "два", "дві" };
            string[] Number = { "три", "чотири", "п'ять", "шість", "сім", "вісім", "дев'ять" };
            string[] numbers_teens = { "десять", "одинадцять", "дванадцять", "тринадцять", "чотирнадцять", "п'ятнадцять", "шістнадцять", "сімнадцять", "вісімнадцять", "дев'ятнадцять" };
            string[] numbers_tens = { "двадцять", "тридцять", "сорок", "п'ятдесят", "шістдесят", "сімдесят", "вісімдесят", "дев'яносто" };
            string[] numbers_hundreds = { "сто", "двісті", "триста", "чотириста", "п'ятсот", "шістсот", "сімсот", "вісімсот", "дев'ятсот" };
            string[] Thousand = { "тисяча", "тисячі", "тисяч" };

            string[] Million = { "мільйон", "мільярд", "трильйон" };
            string[] Million_Sfx = { "и", "ів" };

            int DigitsRest;
            int ThreeDigit1;
            int ThreeDigit2;
            int triple = 0;

            int ind;
            int Block;
            string sPow = string.Empty;
            
            DigitsRest = 0;

            // Any gender outside 0 to 2 falls back to 0.
            if (Gender > 2 || Gender < 0)
                Gender = 0;

            // Zero skips the loop entirely. triple stays 0, so the zero word is set at the end.
            if (sVal == "0")
            {
                Block = -1;
            }
            else
            {
                // Block is the index of the highest three-digit group: 0 units, 1 thousands, 2
                // millions and so on. When the length is not a multiple of three, DigitsRest
                // becomes negative so the first group reads virtual leading zeros. For 12345 the
                // length is 5, DigitsRest is 2 - 3 = -1, and Block is 1.
                DigitsRest = sVal.Length % 3;
                Block = (sVal.Length - 1) / 3;

                if (DigitsRest > 0)
                {
                    DigitsRest = DigitsRest - 3;
                }
            }

            while (Block >= 0)
            {
                // A group whose three digits are all zero is skipped, with no digit words and no
                // scale word. Negative positions count as zero.
                if ((DigitsRest < 0 || sVal[DigitsRest] == '0') && (DigitsRest + 1 < 0 || sVal[DigitsRest+1] == '0') && (sVal[DigitsRest + 2] == '0') || Block >= 5)
                {
                    DigitsRest += 3;
                    Block--;
                    continue;
                }

                // Units take the caller's gender, thousands the feminine form, and higher scales
                // the masculine form.
                if (Block == 0)
                    ind = Gender;
                else
                    ind = Block == 1 ? FEM : MAL;

                // Hundreds digit. For 12345 the first group starts at position -1, so this digit
                // is 0.
                if (DigitsRest < 0)
                    ThreeDigit1 = 0;
                else
                    ThreeDigit1 = sVal[DigitsRest] - '0';

                DigitsRest++;

                if (ThreeDigit1 > 0)
                {
                    if (triple > 0)
                        Str += " ";
                    Str += numbers_hundreds[ThreeDigit1 - 1];
                    triple = 1;
                }

                if (DigitsRest < 0)
                    ThreeDigit1 = 0;
                else
                    ThreeDigit1 = sVal[DigitsRest] - '0';

                DigitsRest++;

                ThreeDigit2 = sVal[DigitsRest] - '0';
                DigitsRest++;

                // A tens digit of 1 gives a teen word chosen by the units digit. The first group
                // of 12345 reads tens 1 and units 2, which gives дванадцять.
                if (ThreeDigit1 == 1)
                {
                    if (triple > 0)
                        Str += " ";
                    Str += numbers_teens[ThreeDigit2];
                    triple = 1;
                }
                else
                {
                    if (ThreeDigit1 > 1)
                    {
                        if (triple > 0)
                            Str += " ";
                        Str += numbers_tens[ThreeDigit1 - 2];
                        triple = 1;
                    }
                    
                    if (ThreeDigit2 > 0)
                    {
                        if (triple > 0)
                            Str += " ";

                        if (ThreeDigit2 == 1)
                        {
                            sPow = fMale[ind];
                        }
                        else if (ThreeDigit2 == 2)
                        {
                            // ind & 1 maps neuter (2) to 0, so a neuter two uses the masculine
                            // form два.
                            sPow = fFemale[ind & 1];
                        }
                        else
                        {
                            sPow = Number[ThreeDigit2 - 3];
                        }


                        Str += sPow;
                        triple = 1;
                    }
                }

                if ((Block > 0) && (triple == 1))
                {
                    // Form of the scale word: teens and units of 0 or 5 to 9 give the third form
                    // (тисяч, мільйонів), units 1 the first, and units 2 to 4 the second. So 12345
                    // gets тисяч, and after its last group it reads дванадцять тисяч триста сорок
                    // п'ять.
                    if ((ThreeDigit1 == 1) || (ThreeDigit2 >= 5) || (ThreeDigit2 == 0))
                    {
                        ind = 2;
                    }
                    else if (ThreeDigit2 == 1)
                    {
                        ind = 0;
                    }
                    else
                    {
                        ind = 1;
                    }

                    if (Block == 1)
                    {
                        Str += " ";
                        Str += Thousand[ind];
                    }
                    else
                    {
                        Str += " ";
                        // Blocks 2, 3 and 4 select мільйон, мільярд and трильйон. The suffix adds
                        // и for the second form and ів for the third.
                        Str += Million[Block - 2];

                        if (ind > 0)
                            Str += Million_Sfx[ind - 1];
                    }
                }
                Block--;
            }

            // Str is replaced rather than appended to when nothing was written. Otherwise the
            // words were appended to whatever Str held on entry.
            if (triple == 0)
                Str = "ноль";
        }

        #endregion
    }
}
