/*
 * Supplies the personal account windows with fixed Ukrainian wording for questions, load and save
 * errors, notices and labels, plus two small bitmaps. Every member is a read-only static getter
 * with no shared state, so callers may read them in any order and as often as they like.
 */
using System.Drawing;

namespace PayGUI.PayLicSchet
{
    /// <summary>
    /// The texts and pictures of the personal account's windows that the callers read. The first commit holds
    /// none of them: each text is the plain wording of its name in Ukrainian, as PayGUI.Properties.Resources
    /// words its texts, and each picture is a blank 16 by 16 bitmap, new at each read.
    /// </summary>
    internal static class ResourceLS
    {
        /// <summary>
        /// The Ask texts are yes-or-no questions ending in a question mark, suited to a prompt
        /// before clearing, deleting or saving. The getter returns the same literal on every read,
        /// with no culture or resource lookup.
        /// </summary>
        internal static string AskClearPhoto
        {
            get { return "Очистити фотографію?"; }
        }

        internal static string AskDelAccount
        {
            get { return "Видалити рахунок?"; }
        }

        internal static string AskDelCatZO
        {
            get { return "Видалити категорію застрахованої особи?"; }
        }

        internal static string AskDelCharge
        {
            get { return "Видалити нарахування?"; }
        }

        internal static string AskDelDeducate
        {
            get { return "Видалити утримання?"; }
        }

        internal static string AskDelExp
        {
            get { return "Видалити запис стажу?"; }
        }

        internal static string AskDelIndPrices
        {
            get { return "Видалити індексацію?"; }
        }

        internal static string AskDelPilgi
        {
            get { return "Видалити пільгу?"; }
        }

        internal static string AskDelSeniority
        {
            get { return "Видалити запис вислуги років?"; }
        }

        internal static string AskSaveLS
        {
            get { return "Зберегти зміни особового рахунку?"; }
        }

        /// <summary>
        /// Error texts name only the operation, loading or saving, and the data it concerned. They
        /// carry nothing about the cause, so any exception detail must be added by the caller.
        /// </summary>
        internal static string ErrorClearPhoto
        {
            get { return "Помилка очищення фотографії"; }
        }

        internal static string ErrorLoadCharge
        {
            get { return "Помилка завантаження нарахувань"; }
        }

        internal static string ErrorLoadDeducate
        {
            get { return "Помилка завантаження утримань"; }
        }

        internal static string ErrorLoadFund
        {
            get { return "Помилка завантаження фондів"; }
        }

        internal static string ErrorLoadIndPrices
        {
            get { return "Помилка завантаження індексації"; }
        }

        internal static string ErrorLoadLS
        {
            get { return "Помилка завантаження особового рахунку"; }
        }

        internal static string ErrorLoadPhoto
        {
            get { return "Помилка завантаження фотографії"; }
        }

        internal static string ErrorLoadPilgi
        {
            get { return "Помилка завантаження пільг"; }
        }

        internal static string ErrorLoadSeniority
        {
            get { return "Помилка завантаження вислуги років"; }
        }

        internal static string ErrorSaveCatZO
        {
            get { return "Помилка збереження категорії застрахованої особи"; }
        }

        internal static string ErrorSaveCharge
        {
            get { return "Помилка збереження нарахувань"; }
        }

        internal static string ErrorSaveDeducate
        {
            get { return "Помилка збереження утримань"; }
        }

        internal static string ErrorSaveFund
        {
            get { return "Помилка збереження фондів"; }
        }

        internal static string ErrorSaveIndPrices
        {
            get { return "Помилка збереження індексації"; }
        }

        internal static string ErrorSaveLS
        {
            get { return "Помилка збереження особового рахунку"; }
        }

        internal static string ErrorSavePhoto
        {
            get { return "Помилка збереження фотографії"; }
        }

        internal static string ErrorSavePilgi
        {
            get { return "Помилка збереження пільг"; }
        }

        internal static string ErrorSaveSeniority
        {
            get { return "Помилка збереження вислуги років"; }
        }

        /// <summary>
        /// Unlike the Ask texts, the Msg texts end without a question mark and state a condition
        /// rather than ask about one.
        /// </summary>
        internal static string MsgDateBegNull
        {
            get { return "Не вказано дату початку"; }
        }

        internal static string MsgPilgiExists
        {
            get { return "Така пільга вже є"; }
        }

        internal static string MsgSeniorityExists
        {
            get { return "Такий запис вислуги років вже є"; }
        }

        internal static string NameLSShort
        {
            get { return "Особовий рахунок"; }
        }

        /// <summary>
        /// SexMen and SexWomen are two distinct literals, so text compared against either one tells
        /// the two apart.
        /// </summary>
        internal static string SexMen
        {
            get { return "Чоловіча"; }
        }

        internal static string SexWomen
        {
            get { return "Жіноча"; }
        }

        /// <summary>
        /// TextCalculate ends with a colon, so it reads as a label ahead of whatever follows it.
        /// TextDays, TextHours, TextPercent and TextSum are single words with no punctuation.
        /// </summary>
        internal static string TextCalculate
        {
            get { return "Розраховувати:"; }
        }

        internal static string TextDays
        {
            get { return "Дні"; }
        }

        internal static string TextHours
        {
            get { return "Години"; }
        }

        internal static string TextPercent
        {
            get { return "Відсоток"; }
        }

        internal static string TextSum
        {
            get { return "Сума"; }
        }

        /// <summary>
        /// Each read builds a new 32-bit ARGB bitmap whose pixels all start fully transparent, so
        /// nothing is visible when it is drawn. The caller owns the instance and disposes of it,
        /// since a Bitmap holds a GDI+ handle.
        /// </summary>
        internal static Bitmap Dots
        {
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// Two reads of home give two separate objects, so comparing them by reference is false. A
        /// caller that shows it repeatedly allocates a new bitmap each time unless it keeps one.
        /// </summary>
        internal static Bitmap home
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
