/*
 * Supplies the monitor's texts and pictures as static properties read by name. Because each read
 * of a picture property yields a separate Bitmap, a caller owns what it gets, may dispose it, and
 * two reads never give the same object.
 */
using System.Drawing;

namespace APMonitor.Properties
{
    /// <summary>
    /// The texts and pictures of APMonitor that the callers read. The first commit holds none of them: each text is
    /// the plain wording of its name in Ukrainian, as the monitor's other texts are, and each picture is a blank
    /// 16 by 16 bitmap (the windows' icon is the system's application icon), new at each read as a designer's
    /// resource class hands them out.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap addOrg
        {
            // Every picture property below follows this pattern. Keeping one in a field avoids
            // building a new bitmap on each read.
            get { return new Bitmap(16, 16); }
        }

        internal static string DetachFromServer
        {
            // Ends in a question mark, so it serves as the text of a confirmation prompt.
            get { return "Відключитися від сервісу автоматичної обробки?"; }
        }

        internal static Bitmap erase
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap erase_norm
        {
            get { return new Bitmap(16, 16); }
        }

        internal static string ErrorHappened
        {
            // Ends with a colon and a space, so the error's own message can be appended directly.
            get { return "Виникла помилка: "; }
        }

        internal static string ErrorMessageForMail
        {
            // Holds a {0} placeholder, so it must go through string.Format with at least one
            // argument or the braces show as they stand.
            get { return "Монітор автоматичної обробки не зміг з'єднатися з сервером: {0}"; }
        }

        internal static Bitmap excl
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap export
        {
            get { return new Bitmap(16, 16); }
        }

        internal static string FailedStartProtoCaption
        {
            get { return "Протокол невдалого запуску"; }
        }

        internal static string FBEmbedNetInstallError
        {
            get { return "Мережева версія з вбудованою базою даних Firebird не підтримує роботу монітора автоматичної обробки з іншого комп'ютера"; }
        }

        internal static Bitmap filterOff
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap filterOn
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap find
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap help
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap itemStart
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap itemStop
        {
            get { return new Bitmap(16, 16); }
        }

        internal static string NamedTokenWrongPassword
        {
            get { return "Невірний пароль до ключа на токені"; }
        }

        internal static string NotFoundToken
        {
            get { return "Токен не знайдено. Під'єднайте токен і повторіть спробу"; }
        }

        internal static Icon prog
        {
            // The one picture not built per read: it is the system's application icon, not a new
            // bitmap.
            get { return SystemIcons.Application; }
        }

        internal static string ServerConnectError
        {
            get { return "Помилка з'єднання з сервером"; }
        }

        internal static string ServiceContactLost
        {
            // The trailing space lets a name or detail be appended without adding a separator.
            get { return "Втрачено зв'язок із сервісом автоматичної обробки "; }
        }

        internal static Bitmap settings
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap ShowPass
        {
            get { return new Bitmap(16, 16); }
        }

        internal static string StopServer
        {
            // A question, used like DetachFromServer as a confirmation prompt.
            get { return "Зупинити автоматичну обробку всіх організацій?"; }
        }

        internal static string TimeoutExceeded
        {
            get { return "Час очікування відповіді сервера вичерпано"; }
        }

        internal static string TokenUserPinFinalTry
        {
            // A question, so the caller asks for a yes or no before it tries the last PIN attempt.
            get { return "Залишилася остання спроба введення PIN-коду токена, після невдалої токен буде заблоковано. Продовжити?"; }
        }

        internal static string TokenUserPinLocked
        {
            get { return "PIN-код токена заблоковано"; }
        }

        internal static string TokenWrongPassword
        {
            get { return "Невірний PIN-код токена"; }
        }

        internal static string TokenWrongPasswordBlocked
        {
            get { return "Невірний PIN-код токена. Токен заблоковано"; }
        }

        internal static string Wait
        {
            get { return "Зачекайте..."; }
        }
    }
}
