namespace BackupManager
{
    /// <summary>
    /// Команди обміну повідомленнями для WM_COPYDATA.
    /// d_mes_mess_contr
    /// </summary>
    public enum CopyDataCommand
    {
        /// <summary>Відсутня команда.</summary>
        None = 0,
        /// <summary>Виконати команду.</summary>
        CmdRunCommand = 1,
        /// <summary>Завантажити список ДОВІДНИКІВ для даного користувача.</summary>
        CmdLoadDemoOrgList = 2,
        /// <summary>Закрити споріднений процес.</summary>
        CmdShowCloseWnd = 3,
        /// <summary>зберегти інформацію про поточного користувача</summary>
        CmdSaveUserProxy = 4,
        /// <summary>Завантажити список довідників</summary>
        CmdLoadOrgList = 5,
        /// <summary>Завантажити інфрмацію про поточний довідник</summary>
        CmdCurrentOrg = 6,
        /// <summary>Скопіювати АЛЛЛ</summary>
        CmdReceiveAll = 7,
        /// <summary>Отримати список користувачів</summary>
        CmdLoadAllUser = 9,
        /// <summary>Отримати список користувачів із правами тому , для наборів даних якого є права</summary>
        CmdLoadOrgListUserinform = 10,
        /// <summary>Остання дата отриманної пошти</summary>
        CmdLastMailReciveDate = 11,
        /// <summary>Отримати список користувачів</summary>
        CmdGetBackupUsers = 12,
    }


}
