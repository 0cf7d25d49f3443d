using System.Text;

namespace EvreTix.IntegratonSystems
{
	/// <summary>
	/// The descriptions (RTF) that the integration page shows for each accounting system. The first commit holds none of
	/// them: each is the plain wording its name and its place of use give.
	/// </summary>
	internal static class Resource
	{
		/// <summary>1C, with the module connected: where to get the processing for 1C.</summary>
		internal static byte[] onecdow => Rtf("Інтеграція з 1С", "Модуль «Інтеграція з обліковими системами» підключено. Завантажте обробку для 1С кнопкою «Завантажити» та підключіть її у Вашій конфігурації 1С.");

		/// <summary>1C, with the module not connected: the offer to buy it.</summary>
		internal static byte[] onecbuy => Rtf("Інтеграція з 1С", "Обмін документами між MiveNo та 1С потребує модуля «Інтеграція з обліковими системами». Придбати його можна кнопкою «Придбати».");

		internal static byte[] sap => Rtf("Інтеграція з SAP", "Для підключення обміну документами з SAP залиште заявку: вкажіть телефон і адресу електронної пошти та натисніть «Надіслати запит».");

		internal static byte[] ispro => Rtf("Інтеграція з ISPRO", "Для підключення обміну документами з ISPRO залиште заявку: вкажіть телефон і адресу електронної пошти та натисніть «Надіслати запит».");

		internal static byte[] com => Rtf("Інтеграція через COM", "Модуль «Інтеграція з обліковими системами» дає Вашій обліковій системі доступ до MiveNo через COM-інтерфейс. Придбати його можна кнопкою «Придбати».");

		private static byte[] Rtf(string caption, string text)
		{
			StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Verdana;}}\f0\fs24\b ");
			Escape(rtf, caption);
			rtf.Append(@"\b0\par\fs20\par ");
			Escape(rtf, text);
			rtf.Append(@"\par}");
			return Encoding.ASCII.GetBytes(rtf.ToString());
		}

		private static void Escape(StringBuilder rtf, string text)
		{
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}')
					rtf.Append('\\').Append(c);
				else if (c < 128)
					rtf.Append(c);
				else
					rtf.Append(@"\u").Append((short)c).Append('?');
			}
		}
	}
}
