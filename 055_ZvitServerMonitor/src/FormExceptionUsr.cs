using System;
using System.Windows.Forms;

namespace ZvitServerMonitor
{
    /// <summary>
    /// Tells that a user's settings folder of the monitor could not be brought to the new version.
    /// </summary>
    public class FormExceptionUsr : FormException
    {
        public FormExceptionUsr(string folder)
            : base(new UnauthorizedAccessException("Не вдалося оновити налаштування користувача в папці " + folder
                + ". Перевірте права доступу до неї."))
        {
        }

        public static void ShowExceptionEx(string folder)
        {
            using (FormExceptionUsr form = new FormExceptionUsr(folder))
                form.ShowDialog(Globals.MainMonitorWindow);
        }
    }
}
