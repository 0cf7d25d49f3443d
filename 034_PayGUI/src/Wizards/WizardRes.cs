namespace PayGUI.Wizards
{
    /// <summary>
    /// The texts of the payroll's wizards (the first-run set-up of a firm, the choice of kinds of pay) that the
    /// callers read. The first commit holds none of them: each is the plain wording of its name in Ukrainian, as
    /// PayGUI.Properties.Resources words its texts. ErrorEmptyField is followed by the field's name in quotes.
    /// </summary>
    internal static class WizardRes
    {
        internal static string ButtonHelp
        {
            get { return "Довідка"; }
        }

        internal static string ButtonPrev
        {
            get { return "< Назад"; }
        }

        internal static string ButtonNext
        {
            get { return "Далі >"; }
        }

        internal static string ButtonEnd
        {
            get { return "Завершити"; }
        }

        internal static string ButtonExec
        {
            get { return "Виконати"; }
        }

        internal static string ButtonCancel
        {
            get { return "Скасувати"; }
        }

        internal static string ButtonSave
        {
            get { return "Зберегти"; }
        }

        internal static string InitFirmCaption
        {
            get { return "Початкове налаштування підприємства"; }
        }

        internal static string WizardTerminate
        {
            get { return "Перервати роботу майстра?"; }
        }

        internal static string ErrorEmptyField
        {
            get { return "Не заповнено поле "; }
        }

        internal static string ErrorChargeChoice
        {
            get { return "Не вибрано вид нарахування"; }
        }

        internal static string ErrorDeducateChoice
        {
            get { return "Не вибрано вид утримання"; }
        }

        internal static string MsgLetVoCharge
        {
            get { return "Вид оплати вже є серед нарахувань"; }
        }

        internal static string MsgLetVoDeducate
        {
            get { return "Вид оплати вже є серед утримань"; }
        }

        internal static string ChargeAdd
        {
            get { return "Додавання нарахування"; }
        }

        internal static string ChargeEdit
        {
            get { return "Редагування нарахування"; }
        }

        internal static string DeducateAdd
        {
            get { return "Додавання утримання"; }
        }

        internal static string DeducateEdit
        {
            get { return "Редагування утримання"; }
        }
    }
}
