using System;
using System.Windows.Forms;
using System.Globalization;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;

namespace MELVILIA.Document.Script.VB
{
	internal partial class ZEnvImpl
    {
		#region Функции и процедуры общего назначения
		/// <summary>
		/// Возвращает день месяца указанной даты.
		/// </summary>
		/// <param name="date">Дата для анализа.</param>
		/// <returns>День месяца.</returns>
		public int Day(DateTime date)
		{
			return date.Day;
		}

		/// <summary>
		/// Возвращает месяц указанной даты.
		/// </summary>
		/// <param name="date">Дата для анализа.</param>
		/// <returns>Месяц.</returns>
		public int Month(DateTime date)
		{
			return date.Month;
		}

		/// <summary>
		/// Возвращает год указанной даты.
		/// </summary>
		/// <param name="date">Дата для анализа.</param>
		/// <returns>Год.</returns>
		public int Year(DateTime date)
		{
			return date.Year;
		}

		/// <summary>
		/// Выводит сообщение об ошибке по реквизиту.
		/// </summary>
		/// <param name="Mes">Текст сообщения</param>
		/// <param name="FieldName">Имя реквизита</param>
		public void ErrorMessage(string Mes, string FieldName)
		{
			// Scripts may write table fields as "table|field"; the trace expects ':' as the
			// separator. A null FieldName throws here.
			FieldName = FieldName.Replace('|', ':');
			_ZDoc.Trace_ErrorMessage(Mes, FieldName);
		}

		/// <summary>
		/// Получить дату периода документа.
		/// </summary>
		/// <returns>Дата периода.</returns>
		public DateTime get_PerDate()
		{
			return ZDoc.get_PerDate();
		}

		/// <summary>
		/// Выводит информационное сообщение по реквизиту.
		/// </summary>
		/// <param name="Mes">Текст сообщения</param>
		/// <param name="FieldName">Имя реквизита</param>
		public void InfoMessage(string Mes, string FieldName)
		{
			FieldName = FieldName.Replace('|', ':');
			_ZDoc.Trace_InfoMessage(Mes, FieldName);
		}

		/// <summary>
		/// Выводит предупреждение по реквизиту.
		/// </summary>
		/// <param name="Mes">Текст сообщения</param>
		/// <param name="FieldName">Имя реквизита</param>
		public void WarnMessage(string Mes, string FieldName)
		{
			FieldName = FieldName.Replace('|', ':');
			_ZDoc.Trace_WarnMessage(Mes, FieldName);
		}

		/// <summary>
		/// Присоединяет указанное количество месяцев к указанной дате и время.
		/// Если результат выходит за границы месяца, то
		/// возвращается количество дней в последнем месяце.
		/// </summary>
		/// <param name="date">Дата и время, к которой нужно присоединить месяцы.</param>
		/// <param name="Incr">Положительное или отрицательное количество месяцев для присоединения.</param>
		/// <returns>datetime, представляющий месяц.</returns>
		public DateTime DateMonth(DateTime date, int Incr)
		{
			// В случае превышения возбуждается исключение
			return date.AddMonths(Incr);
		}

		/// <summary>
		/// Возвращает DateTime со значениями year (год), month (месяц) и day (день) и временем 00:00:00 (полночь).
		/// </summary>
		/// <param name="Year">Значение для аргумента year.</param>
		/// <param name="Month">Значение для аргумента month.</param>
		/// <param name="Day">Значение для аргумента day.</param>
		/// <returns></returns>
		public DateTime DateSerial(int Year, int Month, int Day)
		{
			// В случае превышения границ значений возбуждается исключение
			return new DateTime(Year, Month, Day);
		}

		/// <summary>
		/// Преобразует представление строки, содержащее дату, в DateTime
		/// с использованием форматирования даты для инвариантной культуры.
		/// </summary>
		/// <param name="DateStr">Строка, содержащая дату для преобразования.</param>
		/// <returns>DateTime, созданная с использованием форматирования даты для инвариантной культуры.</returns>
		public DateTime DateValue(string DateStr)
		{
			try
			{
				// Parsing uses the invariant culture, so day/month order does not depend on the
				// machine's locale.
				return System.Convert.ToDateTime(DateStr, CultureInfo.InvariantCulture);
			}
			catch
			{
			}
			// An unparsable or null string gives DateTime.MinValue rather than an exception, so
			// scripts must test for that value.
			return DateTime.MinValue;
		}

		/// <summary>
		/// Возвращает DateTime, содержащий текущую дату.
		/// </summary>
		/// <returns>Объект DateTime, набор компонент которого содержит текущего локальную дату.</returns>
		public DateTime Today()
		{
			return DateTime.Today;
		}

		/// <summary>
		/// Возвращает день недели для указанной даты (1..7).
		/// </summary>
		/// <param name="date">Дата для анализа.</param>
		/// <returns>Значение, представляющий день недели (1..7)</returns>
		public int WeekDay(DateTime date)
		{
			// DayOfWeek counts Sunday as 0, so this gives Sunday = 1 through Saturday = 7.
			return (int)(date.DayOfWeek + 1);
		}

		/// <summary>
		/// Не реализовано в .Net, зато используется во всех скриптах!!!
		/// </summary>
		/// <param name="pScriptKernel"></param>
		public void SetlpData(long pScriptKernel)
		{
			// В новом ядре для совместимости со старыми скриптами не реализуется
		}

		/// <summary>
		/// Возвращает модуль числа
		/// </summary>
		/// <param name="Par">Аргумент</param>
		/// <returns>Модуль</returns>
		public double Abs(double Par)
		{
			return Math.Abs(Par);
		}

		/// <summary>
		/// Возвращает модуль числа в строковом представлении
		/// </summary>
		/// <param name="Par">Аргумент в строковом представлении</param>
		/// <returns>Строковое представление модуля</returns>
		public string StrAbs(string Par)
		{
			decimal value;
			// Parsing uses the current culture; text that does not parse is returned unchanged.
			if (decimal.TryParse(Par, out value))
			{
				return Math.Abs(value).ToString();
			}
			return Par;
		}
		/// <summary>
		/// ЭТИ ФУНКЦИИ БОЛЬШЕ НЕ ИСПОЛЬЗУЮТСЯ
		/// StrSum(StrAbs(num))=num
		/// Вывод: округление делать при выводе в печатную форму анкеты
		/// </summary>
		public string StrSum(string Par1, string Par2)
		{
			decimal a, b;
			if (decimal.TryParse(Par1, out a) && decimal.TryParse(Par2, out b))
			{
				return (a + b).ToString();
			}
			return "0";
		}
		public string StrDiff(string Par1, string Par2)
		{
			decimal a, b;
			if (decimal.TryParse(Par1, out a) && decimal.TryParse(Par2, out b))
			{
				return (a - b).ToString();
			}
			return "0";
		}
		public string StrMulti(string Par1, string Par2)
		{
			decimal a, b;
			if (decimal.TryParse(Par1, out a) && decimal.TryParse(Par2, out b))
			{
				return (a * b).ToString();
			}
			return "0";
		}
		public string StrDiv(string Par1, string Par2)
		{
			decimal a, b;
			if (decimal.TryParse(Par1, out a) && decimal.TryParse(Par2, out b))
			{
				// Division by zero or input that does not parse both return "0".
				if (b != decimal.Zero) return (a / b).ToString();
			}
			return "0";
		}

		/// <summary>
		/// Значение поля из текущей журнальной записи
		/// </summary>
		/// <param name="FldName">Имя поля</param>
		/// <param name="CharCode">Аббревиатура документа</param>
		/// <param name="Cnd">Условие отбора</param>
		/// <returns>Значение поля</returns>
		public double DocVal(string FldName, string CharCode, string Cnd)
		{
			// The organisation id is read from the document attribute id_org; a missing or
			// non-numeric value makes Convert throw.
			long code = Convert.ToInt64(this._ZDoc.Doc.GetAttribute("id_org"));
			return ZApplication.AppImpl.DocVal(FldName, CharCode, _ZDoc.get_PerDate(), this._ZDoc.get_PerType(), Cnd, _ZDoc.get_CardCode(), code);
		}
		/// <summary>
		/// Предыдущее значение поля 
		/// </summary>
		/// <param name="FldName">Имя поля</param>
		/// <param name="CharCode">Аббревиатура документа</param>
		/// <param name="Cnd">Условие отбора</param>
		/// <returns>Значение поля</returns>
		public double PrevVal(string FldName, string CharCode, string Cnd)
		{
			long code = Convert.ToInt64(this._ZDoc.Doc.GetAttribute("id_org"));
			// Same lookup as DocVal, but for the period one step before the document's period, as
			// given by the period type.
			return ZApplication.AppImpl.DocVal(FldName, CharCode, ZPeriodInfo.ModifiedPeriod(_ZDoc.get_PerDate(), _ZDoc.get_PerType(), -1), this._ZDoc.get_PerType(), Cnd, _ZDoc.get_CardCode(), code);
		}

		/// <summary>
		/// Возвращает значение первого параметра, если приведение первого параметра к логическому значению истинно,
		/// в противном случае значение второго параметра.
		/// </summary>
		/// <param name="LogVar">Логическая переменная</param>
		/// <param name="ParamTrue">Значение первого параметра, если приведение первого параметра к логическому значению истинно.</param>
		/// <param name="ParamFalse">Значение возвращаемое, если условие ложно.</param>
		/// <returns>Значение первого параметра, если приведение первого параметра к логическому значению истинно,
		/// в противном случае значение второго параметра.</returns>
		public object IIF(string LogVar, object ParamTrue, object ParamFalse)
		{
			// An empty condition counts as true.
			if (string.IsNullOrEmpty(LogVar))
			{
				return ParamTrue;
			}
			// The condition is evaluated by wrapping it in a small VB script that assigns RESULT,
			// so any VB expression valid in the script context is accepted.
			string script = " If " + LogVar + " Then\nRESULT = True\nElse\nRESULT = False\nEnd If";
			FieldScript fldScript = new FieldScript("RESULT", string.Empty, this);
			fldScript.RunInternalScript(script);
			if (Convert.ToBoolean(fldScript.InternalValue))
			{
				return ParamTrue;
			}
			return ParamFalse;
		}

		/// <summary>
		/// Возвращает объект DateTime, набор компонент которого указывает
		/// текущую дату и время, выраженные в местном времени.
		/// </summary>
		/// <returns>Объект DateTime, набор компонент которого содержит текущее местное время.</returns>
		public DateTime Now()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// Возвращает значение первого параметра, возведенного к степени.
		/// </summary>
		/// <param name="Par">Параметр</param>
		/// <param name="Pow">Степень</param>
		/// <returns>Значение первого параметра, возведенного к степени.</returns>
		public int Power(int Par, int Pow)
		{
			// Computed in double and cast to int, so fractional results (negative Pow) are
			// truncated and out-of-range results do not throw.
			return (int)Math.Pow((double)Par, (double)Pow);
		}

		/// <summary>
		/// Возвращает остаток от целочисленного деления двух чисел
		/// </summary>
		/// <param name="Par1">Делимое.</param>
		/// <param name="Par2">Делитель.</param>
		/// <returns>Целочисленный остаток от деления Par1 на Par2.</returns>
		public int RDiv(int Par1, int Par2)
		{
			// The sign follows the dividend, like C# %: RDiv(-7, 3) = -1. Par2 = 0 throws
			// DivideByZeroException.
			return (Par1 - (Par1 / Par2) * Par2);
		}
		public string Roman(Int64 Par, int ParType)
		{
			return string.Empty;
		}

		/// <summary>
		/// Возвращает число, округленное до указанного числа десятичных разрядов.
		/// </summary>
		/// <param name="Par">Число, округляемое до положительного значения precision.</param>
		/// <param name="Rz">Число дробных цифр в возвращаемом значении, находится в диапазоне от 0 до 15.</param>
		/// <returns>Округленное число.</returns>
		public double Round(double Par, int Rz)
		{
			try
			{
				// Rounds through decimal with away-from-zero midpoints, so 2.5 becomes 3 and 0.125
				// at 2 digits becomes 0.13. Values outside decimal range or a bad Rz give 0.
				return (double)(Math.Round(Convert.ToDecimal(Par), (int)Rz, MidpointRounding.AwayFromZero));
			}
			catch
			{
			}
			return (double)0;
		}

		/// <summary>
		/// Возвращает число, округленное до указанного числа десятичных разрядов.
		/// </summary>
		/// <param name="Par">Число, округляемое до положительного значения precision.</param>
		/// <param name="Rz">Число дробных цифр в возвращаемом значении, находится в диапазоне от 0 до 15.</param>
		/// <returns>Округленное число.</returns>
		public double RoundVal(double Par, int Rz)
		{
			return Round(Par, Rz);
		}

		/// <summary>
		/// Возвращает сумму реквизитов диапазона
		/// </summary>
		/// <param name="NamePart">Наименование поля</param>
		/// <param name="FromIndex">Начальный индекс</param>
		/// <param name="ToIndex">Конечный индекс</param>
		/// <returns>Сумма диапазона</returns>
		public double SumRange(string NamePart, int FromIndex, int ToIndex)
		{
			return SumRange(NamePart, FromIndex, ToIndex, false);
		}
		/// <summary>
		/// Возвращает сумму реквизитов диапазона
		/// </summary>
		/// <param name="NamePart">Наименование поля</param>
		/// <param name="FromIndex">Начальный индекс</param>
		/// <param name="ToIndex">Конечный индекс</param>
		/// <param name="EmptyIgnore">Пустые считать нулями или игнорировать</param>
		/// <returns>Сумма диапазона</returns>
		public double SumRange(string NamePart, int FromIndex, int ToIndex, bool EmptyIgnore)
		{
			return this._ZDoc.SumByRange(NamePart, FromIndex, ToIndex, EmptyIgnore);
		}
		/// <summary>
		/// Сумма реквизита по всем строкам таблицы
		/// </summary>
		/// <param name="FldName">Имя реквизита</param>
		/// <returns>Сумма по всем строкам таблицы</returns>
		public double SumTab(string FldName)
		{
			string tableName = string.Empty;
			// The field is first looked up among main-document properties, then in each table
			// part; a field found in neither gives 0.
			if (this.VDoc.GetPropertyInfoByName(FldName) != null)
			{
				tableName = "MAIN";
			}
			else
			{
				foreach (PropertyInfo pInfo in this.VDoc.Class.Properties)
				{
					if (pInfo.Type == TypeProperty.typeTable && pInfo.GetPropertyByName(FldName) != null)
					{
						tableName = pInfo.Name;
						break;
					}
				}
			}
			if (string.IsNullOrEmpty(tableName))
			{
				return 0;
			}
			// Row index 1 is passed to DataSets.
			return (double)Convert.ToDouble(this._ZDoc.DataSets(tableName, 1).get_FldVal(FldName));
		}
		/// <summary>
		/// Сгиб числа (отбрасывание дробной части).
		/// </summary>
		/// <param name="Par">Вещественное число</param>
		/// <returns>Целочисленное</returns>
		public int Trunc(double Par)
		{
			try
			{
				// Values beyond the int range, or NaN, return 0 instead of throwing.
				return System.Convert.ToInt32(Math.Truncate(Par));
			}
			catch
			{
			}
			return 0;
		}
		#endregion

		public int GetDogIntervalCount(int intvlType)
		{
			return _ZDoc.GetDogIntervalCount(intvlType);
		}

		public int GetDogIntervalCount(System.DateTime dateFrom, System.DateTime dateTo, int intvlType)
		{
			return _ZDoc.GetDogIntervalCount(dateFrom, dateTo, intvlType);
		}

		/// <summary>
		/// Возвращает максимальное из всех аргументов.
		/// </summary>
		public double Max(double Param1, double Param2, double Param3, double Param4, double Param5)
		{
			return Math.Max(Math.Max(Math.Max(Math.Max(Param1, Param2), Param3), Param4), Param5);
		}

		/// <summary>
		/// Возвращает максимальное из всех аргументов.
		/// </summary>
		public double Max(double Param1, double Param2, double Param3, double Param4)
		{
			return Math.Max(Math.Max(Math.Max(Param1, Param2), Param3), Param4);
		}

		/// <summary>
		/// Возвращает максимальное из всех аргументов.
		/// </summary>
		public double Max(double Param1, double Param2, double Param3)
		{
			return Math.Max(Math.Max(Param1, Param2), Param3);
		}
		
		/// <summary>
		/// Возвращает максимальное из всех аргументов.
		/// </summary>
		public double Max(double Param1, double Param2)
		{
			return Math.Max(Param1, Param2);
		}

		/// <summary>
		/// Возвращает минимальное из всех аргументов.
		/// </summary>
		public double Min(double Param1, double Param2, double Param3, double Param4, double Param5)
		{
			return Math.Min(Math.Min(Math.Min(Math.Min(Param1, Param2), Param3), Param4), Param5);
		}

		/// <summary>
		/// Возвращает минимальное из всех аргументов.
		/// </summary>
		public double Min(double Param1, double Param2, double Param3, double Param4)
		{
			return Math.Min(Math.Min(Math.Min(Param1, Param2), Param3), Param4);
		}

		/// <summary>
		/// Возвращает минимальное из всех аргументов.
		/// </summary>
		public double Min(double Param1, double Param2, double Param3)
		{
			return Math.Min(Math.Min(Param1, Param2), Param3);
		}

		/// <summary>
		/// Возвращает минимальное из всех аргументов.
		/// </summary>
		public double Min(double Param1, double Param2)
		{
			return Math.Min(Param1, Param2);
		}

		/// <summary>
		/// Возвращает сумму со словами.
		/// </summary>
		/// <param name="val">Вещественная сумма.</param>
		/// <returns>Строка - сумма со словами.</returns>
		public string Grivna(double val)
		{
			return Grivna(val, false);
		}
		/// <summary>
		/// Возвращает сумму со словами.
		/// </summary>
		/// <param name="val">Вещественная сумма.</param>
		/// <param name="addNames">Добавлять ли денежнорд единицу (грн., коп. или крб., коп.).</param>
		/// <returns>Строка - сумма со словами.</returns>
		public string Grivna(double val, bool addNames)
		{
			return Grivna(val, addNames, 2);
		}
		/// <summary>
		/// Возвращает сумму со словами.
		/// </summary>
		/// <param name="val">Вещественная сумма.</param>
		/// <param name="addNames">Добавлять ли денежнорд единицу (грн., коп. или крб., коп.).</param>
		/// <param name="digits">Количество знаков после запятой - рубли (которые с копейками) или тыс.руб. или млн. руб.</param>
		/// <returns>Строка - сумма со словами.</returns>
		public string Grivna(double val, bool addNames, int digits)
		{
			// Zero gives an empty string, not a spelled-out zero.
			if (val == 0.0)
			{
				return string.Empty;
			}
			// Rounding happens here away from zero before the conversion to words; any failure in
			// that conversion returns an empty string.
			val = (double)Math.Round(Convert.ToDecimal(val), digits, MidpointRounding.AwayFromZero);
			string ret = string.Empty;
			try
			{
				ret = MELVILIA.Report.Control.UkrCurrency.Str(val, addNames, digits, "ua");
			}
			catch
			{
			}
			return ret;
		}

		public void TabDSFirst(int TabNum)
		{
		}

		public bool TabDSNext(int TabNum)
		{
			return false;
		}
	}
}
