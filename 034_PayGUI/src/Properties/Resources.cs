/*
 * Gives the PayGUI screens fixed Ukrainian prompts, error messages, captions and 16 by 16 images
 * through read-only static properties. The class holds no state and does no lookup by culture, so
 * every read gives the same wording whatever the interface language. Each text getter returns a
 * string literal. Each image getter builds a new Bitmap on every read, so two reads never share
 * one, and the caller that receives a Bitmap holds a disposable GDI+ object that it can dispose
 * once done.
 */
using System.Drawing;

namespace PayGUI.Properties
{
    /// <summary>
    /// The texts and pictures of PayGUI that the callers read. The first commit holds none of them: each text is
    /// the plain wording of its name in Ukrainian, as the subsystem's other texts are, and each picture is a blank
    /// 16 by 16 bitmap, new at each read as a designer's resource class hands them out.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The Ask texts are single questions ending in a question mark, each naming what a delete
        /// would remove, here a document.
        /// </summary>
        internal static string AskDelDoc
        {
            get { return "Видалити документ?"; }
        }

        internal static string AskDelFilter
        {
            get { return "Видалити фільтр?"; }
        }

        internal static string AskDelGroup
        {
            get { return "Видалити групу?"; }
        }

        internal static string AskDelOper
        {
            get { return "Видалити операцію?"; }
        }

        internal static string AskDelPosting
        {
            get { return "Видалити проводку?"; }
        }

        /// <summary>
        /// Plural, unlike its neighbours: it names the selected records as a whole rather than one
        /// object.
        /// </summary>
        internal static string AskDelRecords
        {
            get { return "Видалити вибрані записи?"; }
        }

        internal static string AskDelTmpl
        {
            get { return "Видалити шаблон?"; }
        }

        internal static string AskDelVo
        {
            get { return "Видалити вид оплати?"; }
        }

        /// <summary>
        /// The two save questions differ in scope: this one names the timesheet, while AskSaveTools
        /// asks about changes in general.
        /// </summary>
        internal static string AskSaveBoard
        {
            get { return "Зберегти зміни табеля?"; }
        }

        internal static string AskSaveTools
        {
            get { return "Зберегти зміни?"; }
        }

        /// <summary>
        /// The three Capt texts share one base wording, and the PP and SS variants add a suffix
        /// after a comma, for payments and for sums.
        /// </summary>
        internal static string CaptLic
        {
            get { return "Особовий рахунок"; }
        }

        internal static string CaptLicPP
        {
            get { return "Особовий рахунок, виплати"; }
        }

        internal static string CaptLicSS
        {
            get { return "Особовий рахунок, суми"; }
        }

        /// <summary>
        /// Except for ErrorTmplExists, the Error texts are complete sentences with no trailing
        /// space or colon, so anything a caller appends runs straight on.
        /// WizardRes.ErrorEmptyField, by contrast, ends in a space.
        /// </summary>
        internal static string ErrorCreateFirm
        {
            get { return "Не вдалося створити підприємство"; }
        }

        internal static string ErrorEditOper
        {
            get { return "Не вдалося змінити операцію"; }
        }

        internal static string ErrorEmptyField
        {
            get { return "Не заповнено обов'язкове поле"; }
        }

        internal static string ErrorFormatNumber
        {
            get { return "Невірний формат числа"; }
        }

        internal static string ErrorLoadFile
        {
            get { return "Не вдалося завантажити файл"; }
        }

        internal static string ErrorSetNormHours
        {
            get { return "Не вдалося встановити норму годин"; }
        }

        /// <summary>
        /// The one error text that ends in a colon, with no space after it, so a caller that
        /// appends a template name has to supply the separator.
        /// </summary>
        internal static string ErrorTmplExists
        {
            get { return "Шаблон вже існує:"; }
        }

        /// <summary>
        /// The Fund and Graphic texts pair a not-given message with an already-exists message for
        /// the same field.
        /// </summary>
        internal static string FundCharcodeEmpty
        {
            get { return "Не вказано код фонду"; }
        }

        internal static string FundCharcodeExist
        {
            get { return "Фонд з таким кодом вже існує"; }
        }

        internal static string FundNameEmpty
        {
            get { return "Не вказано назву фонду"; }
        }

        internal static string GraphicNameEmpty
        {
            get { return "Не вказано назву графіка"; }
        }

        internal static string GraphicNameExist
        {
            get { return "Графік з такою назвою вже існує"; }
        }

        /// <summary>
        /// Worded as a statement rather than a question or an error, naming a payment as
        /// non-system.
        /// </summary>
        internal static string InfoNotSysPayment
        {
            get { return "Не системна виплата"; }
        }

        /// <summary>
        /// MsgCalcVoByDays and MsgCalcVoByHours differ only in the unit, days or hours.
        /// </summary>
        internal static string MsgCalcVoByDays
        {
            get { return "Розраховується за днями"; }
        }

        internal static string MsgCalcVoByHours
        {
            get { return "Розраховується за годинами"; }
        }

        internal static string MsgExistScheme
        {
            get { return "Схема вже існує"; }
        }

        /// <summary>
        /// Both not-found texts are statements with no placeholder, so they name the kind of object
        /// but never the search term.
        /// </summary>
        internal static string MsgFindPersonEmpty
        {
            get { return "Працівника не знайдено"; }
        }

        internal static string MsgFindVoEmpty
        {
            get { return "Вид оплати не знайдено"; }
        }

        /// <summary>
        /// The Name texts are bare nouns or short noun phrases with no trailing punctuation.
        /// </summary>
        internal static string NameCharge
        {
            get { return "Нарахування"; }
        }

        internal static string NameDeducate
        {
            get { return "Утримання"; }
        }

        internal static string NameExplan
        {
            get { return "Роз'яснення"; }
        }

        internal static string NameFund
        {
            get { return "Фонди"; }
        }

        internal static string NameLeave
        {
            get { return "Відпустки"; }
        }

        internal static string NameLic
        {
            get { return "Лікарняні"; }
        }

        /// <summary>
        /// The NameRep texts read as accounting, documents, forms and personal accounts.
        /// </summary>
        internal static string NameRepBuh
        {
            get { return "Бухгалтерія"; }
        }

        internal static string NameRepDoc
        {
            get { return "Документи"; }
        }

        internal static string NameRepForm
        {
            get { return "Форми"; }
        }

        internal static string NameRepLic
        {
            get { return "Особові рахунки"; }
        }

        internal static string SaveOrgDataStr
        {
            get { return "Збереження даних підприємства"; }
        }

        internal static string SchemeName
        {
            get { return "Схема"; }
        }

        internal static string SocPrivilage
        {
            get { return "Соціальна пільга"; }
        }

        internal static string TmplName
        {
            get { return "Шаблон"; }
        }

        /// <summary>
        /// The Vo texts are short verb phrases in the infinitive, e.g. VoAdd is "Додати". VoDelHand
        /// narrows deleting to entries typed in by hand.
        /// </summary>
        internal static string VoAdd
        {
            get { return "Додати"; }
        }

        internal static string VoCalcReturn
        {
            get { return "Розрахувати повернення"; }
        }

        /// <summary>
        /// Unlike the other Vo texts, this is an error statement, not an action label.
        /// </summary>
        internal static string VoCharcodeExist
        {
            get { return "Вид оплати з таким кодом вже існує"; }
        }

        internal static string VoDel
        {
            get { return "Видалити"; }
        }

        internal static string VoDelHand
        {
            get { return "Видалити введені вручну"; }
        }

        internal static string VoEdit
        {
            get { return "Редагувати"; }
        }

        internal static string VoRecalcDed
        {
            get { return "Перерахувати утримання"; }
        }

        /// <summary>
        /// Every image getter from here on builds the same blank 16 by 16 content, so the names
        /// make no difference in pixels. Repeated reads, for instance in a loop, allocate a new
        /// Bitmap each time.
        /// </summary>
        internal static Bitmap branch
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap branch_delete
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap branch_element
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap check2
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap delete3
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap element_add
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap element_delete
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap element_preferences
        {
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// Identical to every other image here, even though it is the only name that says empty.
        /// </summary>
        internal static Bitmap empty16x16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap folder
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap folder_closed
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap gnome_session_switch
        {
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// The four resultset images are as blank as the rest, so nothing in their pixels tells
        /// first, previous, next and last apart.
        /// </summary>
        internal static Bitmap resultset_first
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap resultset_last
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap resultset_next
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap resultset_previous
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
