namespace ZvitDocFlowGUI.SignSettings
{
	/// <summary>
	/// The texts of the signing settings that its files read. The first commit holds none of them: each is the plain
	/// wording of its name, with the place that the callers' string.Format fills (the settings' or signer's name).
	/// </summary>
	internal static class PDocSSRes
	{
		internal static string ErrAutoResponse
		{
			get { return "Невірні налаштування автоматичної відповіді."; }
		}

		internal static string ErrDuplRecord
		{
			get { return "Такий запис уже існує."; }
		}

		internal static string ErrNoName
		{
			get { return "Не вказано назву налаштування."; }
		}

		internal static string ErrNoPersons
		{
			get { return "У налаштуванні «{0}» не вказано жодної особи."; }
		}

		internal static string ErrNoRoute
		{
			get { return "Не вказано маршрут підписання."; }
		}

		internal static string ErrNoSignersDrfo
		{
			get { return "Не вказано код ДРФО підписанта."; }
		}

		internal static string ModuleCaption
		{
			get { return "Налаштування підписання"; }
		}

		internal static string QueryDel
		{
			get { return "Видалити вибраний запис?"; }
		}

		internal static string QueryDelCondition
		{
			get { return "Видалити умову?"; }
		}

		internal static string QueryDelSignCmpl
		{
			get { return "Видалити комплект підписів «{0}»?"; }
		}

		internal static string QuerySave
		{
			get { return "Зберегти зміни?"; }
		}
	}
}
