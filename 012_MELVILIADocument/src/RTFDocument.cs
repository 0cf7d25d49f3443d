/*
 * Models reporting periods and an RTF-based document, and moves that document to and from Base64
 * binary strings. ZPeriodInfo describes one period. Its static helpers work out a period's first
 * and last day, its localized full or short name from resource tables, and a date moved by whole
 * periods. PeriodTypeList builds a fixed, display-ready array of period kinds. RTFDocument extends
 * VisualDocument with an RTF report schema, structure and data XML strings, a clause dictionary,
 * signature queues and route sides. These are filled through SetParam, persisted under named
 * SerializationInfo keys that the deserialization constructor reads back by the same names, and
 * wrapped by the Base64 helpers.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.ComponentModel;


using MELVILIA.Common;
using MELVILIA.Document.Script;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Script.VB;
using MELVILIA.Config;
using MELVILIA.Report;

namespace MELVILIA.Document
{
	/// <summary>
	/// One reporting period: a display name, a description, a month, a starting month, a period
	/// kind, a bold flag and a numeric date; ToString gives the description so list controls show
	/// it.
	/// </summary>
	[Serializable]
	public class ZPeriodInfo
	{
		/// <summary>
		/// Parameterless constructor leaves every property at its default, with null strings and
		/// zero numbers.
		/// </summary>
		public ZPeriodInfo()
		{
		}

		public ZPeriodInfo(string per_name
			, string per_desc
			, short per_month
			, short per_month_beg
			, ZPeriodType per_type
			, bool bold
			, double per_date)
		{
			this.PerName = per_name;
			this.PerDesc = per_desc;
			this.PerMonth = per_month;
			this.PerMonthBeg = per_month_beg;
			this.PerType = per_type;
			this.Bold = bold;
			this.PerDate = per_date;
		}

		public string PerName { get; set; }

		public string PerDesc { get; set; }

		public short PerMonth { get; set; }

		public short PerMonthBeg { get; set; }

		public ZPeriodType PerType { get; set; }

		public bool Bold { get; set; }

		public double PerDate { get; set; }

		public override string ToString()
		{
			return PerDesc;
		}

		/// <summary>
		/// For month, quarter, half-year, nine-month and year kinds, returns the first day of
		/// PerMonth in the given year, so PerMonth must lie in 1..12 or DateTime throws; for any
		/// other kind returns the current local time.
		/// </summary>
		public DateTime GetPerDate(int year)
		{
			if (this.PerType == ZPeriodType.dptMonth
				|| this.PerType == ZPeriodType.dptHalfYear
				|| this.PerType == ZPeriodType.dptQuarter
				|| this.PerType == ZPeriodType.dptYear
				|| this.PerType == ZPeriodType.dpt9Mnth)
			{
				// Example: PerMonth 6 with year 2024 gives 2024-06-01 whatever the period kind
				// among these five.
				return new DateTime(year, this.PerMonth, 1);
			}

			return DateTime.Now;
		}

		/// <summary>
		/// Получить имя периода по дате и типу периода
		/// </summary>
		/// <param name="date"></param>
		/// <param name="pertype"></param>
		/// <returns></returns>
		public static string GetPeriodAnsiName(DateTime date, ZPeriodType pertype)
		{
			return GetPeriodAnsiName(date, pertype, false);
		}

		/// <summary>
		/// Получить имя периода по дате и типу периода
		/// </summary>
		/// <param name="date"></param>
		/// <param name="pertype"></param>
		/// <param name="addYear">Добавлять к имени периода имя года</param>
		/// <returns></returns>
		public static string GetPeriodAnsiName(DateTime date, ZPeriodType pertype, bool addYear)
		{
			return GetPeriodAnsiName(date, pertype, addYear, false, false);
		}

		/// <summary>
		/// Получить имя периода по дате и типу периода
		/// </summary>
		/// <param name="date"></param>
		/// <param name="pertype"></param>
		/// <param name="addYear">Добавлять к имени периода имя года</param>
		/// <returns></returns>
		public static string GetPeriodAnsiName(DateTime date, ZPeriodType pertype, bool addYear, bool isArabic, bool addYr)
		{
			// The long date string is the fallback, kept for day, week, ten-day kinds and for
			// quarter dates whose month is not 3, 6, 9 or 12.
			string pername = date.ToLongDateString();
			switch (pertype)
			{
				// MON_PER_NM holds twelve names, so Month 1..12 maps to index 0..11.
				case ZPeriodType.dptMonth: { pername = MON_PER_NM[date.Month - 1]; break; }
				case ZPeriodType.dptQuarter:
					{
						// Only quarter-end months are matched; for example a quarter date in May
						// keeps the long date string.
						switch (date.Month)
						{
							case 3: 
								{				
									// isArabic picks the numeral placed into the PeriodNameQ
									// format: "1" instead of "I" for the first quarter, and so on.
									pername = string.Format(PeriodsResource.PeriodNameQ, isArabic ? "1" : "I");
									break; 
								}
							case 6: 
								{ 
									pername = string.Format(PeriodsResource.PeriodNameQ, isArabic ? "2" : "II");
									break; 
								}
							case 9: 
								{ 
									pername = string.Format(PeriodsResource.PeriodNameQ, isArabic ? "3" : "III");
									break; 
								}
							case 12:
								{ 
									pername = string.Format(PeriodsResource.PeriodNameQ, isArabic ? "4" : "IV");
									break; 
								}
						}
						break;
					}
				case ZPeriodType.dptHalfYear:
					{
						// Months 1..6 select the first half-year name, 7..12 the second.
						if (date.Month < 7)
						{
							pername = HY_PER_NM[0];
						}
						else
						{
							pername = HY_PER_NM[1];
						}
						break;
					}
				case ZPeriodType.dpt9Mnth: { pername = NM_PER_NM[0]; break; }
				case ZPeriodType.dptYear: { pername = Y_PER_NM[0]; break; }
			}
			// addYear appends a space and the four-digit year, e.g. name + " 2024"; addYr then
			// appends its suffix after that, so both together give name, year, suffix.
			if (addYear)
			{
				pername = pername + " " + date.Year.ToString();
			}
			if (addYr)
			{
				pername += " р.";
			}

			return pername;
		}

		/// <summary>
		/// Получить имя периода по дате и типу периода
		/// </summary>
		/// <param name="date"></param>
		/// <param name="pertype"></param>
		/// <param name="addYear">Добавлять к имени периода имя года</param>
		/// <returns></returns>
		public static string GetPeriodShName(DateTime date, ZPeriodType pertype, bool addYear)
		{
			// Same selection as GetPeriodAnsiName but reads the short-name tables and has no
			// numeral or suffix options.
			string pername = date.ToLongDateString();
			switch (pertype)
			{
				case ZPeriodType.dptMonth: { pername = MON_PER_NMSH[date.Month - 1]; break; }
				case ZPeriodType.dptQuarter:
					{
						switch (date.Month)
						{
							case 3: { pername = QR_PER_NMSH[0]; break; }
							case 6: { pername = QR_PER_NMSH[1]; break; }
							case 9: { pername = QR_PER_NMSH[2]; break; }
							case 12: { pername = QR_PER_NMSH[3]; break; }
						}
						break;
					}
				case ZPeriodType.dptHalfYear:
					{
						if (date.Month < 7)
						{
							pername = HY_PER_NMSH[0];
						}
						else
						{
							pername = HY_PER_NMSH[1];
						}
						break;
					}
				case ZPeriodType.dpt9Mnth: { pername = NM_PER_NMSH[0]; break; }
				case ZPeriodType.dptYear: { pername = Y_PER_NMSH[0]; break; }
			}
			if (addYear)
			{
				pername = pername + " " + date.Year.ToString();
			}

			return pername;
		}

		/// <summary>
		/// Получить дату модифицированного периода
		/// </summary>
		/// <param name="per_date"></param>
		/// <param name="per_type"></param>
		/// <param name="per_modifier"></param>
		/// <returns></returns>
		public static DateTime ModifiedPeriod(DateTime per_date, int per_type, int per_modifier)
		{
			// The date is first snapped to its period's anchor, shifted by per_modifier whole
			// periods, then snapped again. per_type codes 0, 10, 20, 25 and 30 step 1, 3, 6, 9 and
			// 12 months. Example: 2023-05-17, code 10, modifier -1 gives 2023-06-01, then
			// 2023-03-01, which stays 2023-03-01.
			DateTime date = GetLastPeriod(per_date, per_type);
			switch (per_type)
			{
				case 0: { date = date.AddMonths(1 * per_modifier); break; }
				case 10: { date = date.AddMonths(3 * per_modifier); break; }
				case 20: { date = date.AddMonths(6 * per_modifier); break; }
				case 25: { date = date.AddMonths(9 * per_modifier); break; }
				case 30: { date = date.AddMonths(12 * per_modifier); break; }
			}
			// The second snap matters for the nine-month code 25: 2023-09-01 plus 9 months is
			// 2024-06-01, which snaps back to 2024-09-01.
			date = GetLastPeriod(date, per_type);

			return date;
		}

		/// <summary>
		/// Snaps a date to the anchor month of its period using the same integer codes as
		/// ModifiedPeriod. Codes below 40 move the day to 1; codes 40 and above keep day and month
		/// unchanged.
		/// </summary>
		public static DateTime GetLastPeriod(DateTime per_date, int per_type)
		{
			int per_month = per_date.Month;
			int per_day = per_date.Day;
			int per_year = per_date.Year;

			if (per_type < 40)
				per_day = 1;

			switch (per_type)
			{
				case 10:
					{
						// Moves the month up to its quarter's last month. Example: May gives r = 5
						// % 3 = 2, so the month becomes 5 + 1 = 6; June gives r = 0 and stays.
						int r = per_date.Month % 3;
						if (r > 0)
							per_month += (3 - r);
						break;
					}
				// Half-year maps to June or December, nine months to September, year to December;
				// the year itself never changes here.
				case 20: { per_month = per_month < 7 ? 6 : 12; break; }
				case 25: { per_month = 9; break; }
				case 30: { per_month = 12; break; }
			}

			return new DateTime(per_year, per_month, per_day);
		}


		/// <summary>
		/// Получить дату начала периода по типу периода и дате
		/// </summary>
		/// <param name="perType"></param>
		/// <param name="perDate"></param>
		/// <returns></returns>
		public static DateTime GetPerBeg(ZPeriodType perType, DateTime perDate)
		{
			// Example: quarter kind with a date in August gives July 1 of that year; half-year
			// with March gives January 1.
			switch (perType)
			{
				case ZPeriodType.dptMonth:
					{
						return new DateTime(perDate.Year, perDate.Month, 1);
					}
				case ZPeriodType.dptQuarter:
					{
						if (perDate.Month < 4)
						{
							return new DateTime(perDate.Year, 1, 1);
						}
						else if (perDate.Month < 7)
						{
							return new DateTime(perDate.Year, 4, 1);
						}
						else if (perDate.Month < 10)
						{
							return new DateTime(perDate.Year, 7, 1);
						}
						else
						{
							return new DateTime(perDate.Year, 10, 1);
						}
					}
				case ZPeriodType.dptHalfYear:
					{
						if (perDate.Month < 7)
						{
							return new DateTime(perDate.Year, 1, 1);
						}
						else
						{
							return new DateTime(perDate.Year, 7, 1);
						}
					}
				case ZPeriodType.dpt9Mnth:
					{
						return new DateTime(perDate.Year, 1, 1);
					}
				case ZPeriodType.dptYear:
					{
						return new DateTime(perDate.Year, 1, 1);
					}
			}
			// Day, week, ten-day and any unlisted kinds fall through to default(DateTime), which
			// equals DateTime.MinValue, so callers have to check for it.
			return default(DateTime);
		}

		/// <summary>
		/// Получить дату окончания периода по типу периода и дате
		/// </summary>
		/// <param name="perType"></param>
		/// <param name="perDate"></param>
		/// <returns></returns>
		public static DateTime GetPerEnd(ZPeriodType perType, DateTime perDate)
		{
			switch (perType)
			{
				case ZPeriodType.dptMonth:
					{
						// The month end is computed as the first of the next month minus one day,
						// which handles leap years: February 2024 gives 2024-03-01, minus one day,
						// 2024-02-29.
						DateTime res = new DateTime(perDate.Year, perDate.Month, 1);
						res = res.AddMonths(1);
						return res.AddDays(-1);
					}
				case ZPeriodType.dptQuarter:
					{
						if (perDate.Month < 4)
						{
							return new DateTime(perDate.Year, 3, 31);
						}
						else if (perDate.Month < 7)
						{
							return new DateTime(perDate.Year, 6, 30);
						}
						else if (perDate.Month < 10)
						{
							return new DateTime(perDate.Year, 9, 30);
						}
						else
						{
							return new DateTime(perDate.Year, 12, 31);
						}
					}
				case ZPeriodType.dptHalfYear:
					{
						if (perDate.Month < 7)
						{
							return new DateTime(perDate.Year, 6, 30);
						}
						else
						{
							return new DateTime(perDate.Year, 12, 31);
						}
					}
				case ZPeriodType.dpt9Mnth:
					{
						return new DateTime(perDate.Year, 9, 30);
					}
				case ZPeriodType.dptYear:
					{
						return new DateTime(perDate.Year, 12, 31);
					}
			}
			// As in GetPerBeg, kinds without a case return default(DateTime).
			return default(DateTime);
		}

		/// <summary>
		/// Short month names indexed by month minus one; read by GetPeriodShName.
		/// </summary>
		private static string[] MON_PER_NMSH = { 
												PeriodsResource.PeriodNameM1SH,
												PeriodsResource.PeriodNameM2SH,
												PeriodsResource.PeriodNameM3SH,
												PeriodsResource.PeriodNameM4SH,
												PeriodsResource.PeriodNameM5SH,
												PeriodsResource.PeriodNameM6SH,
												PeriodsResource.PeriodNameM7SH,
												PeriodsResource.PeriodNameM8SH,
												PeriodsResource.PeriodNameM9SH,
												PeriodsResource.PeriodNameM10SH,
												PeriodsResource.PeriodNameM11SH,
												PeriodsResource.PeriodNameM12SH
											 };

		/// <summary>
		/// Short quarter names in quarter order, indexed 0..3 from the quarter-end month.
		/// </summary>
		private static string[] QR_PER_NMSH =  {
												PeriodsResource.PeriodNameQ1SH,
												PeriodsResource.PeriodNameQ2SH,
												PeriodsResource.PeriodNameQ3SH,
												PeriodsResource.PeriodNameQ4SH
											};

		/// <summary>
		/// Short half-year names: index 0 for months 1..6, index 1 for 7..12.
		/// </summary>
		private static string[] HY_PER_NMSH =  {
												PeriodsResource.PeriodNameH1SH,
												PeriodsResource.PeriodNameH2SH
											};

		/// <summary>
		/// Single-element arrays hold the one short name used for the nine-month and year kinds.
		/// </summary>
		private static string[] NM_PER_NMSH =  {
												PeriodsResource.PeriodName9MSH
											};

		private static string[] Y_PER_NMSH =   {
												PeriodsResource.PeriodNameYSH
											};

		/// <summary>
		/// Full month names indexed by month minus one; read by GetPeriodAnsiName.
		/// </summary>
		private static string[] MON_PER_NM = { 
												PeriodsResource.PeriodNameM1,
												PeriodsResource.PeriodNameM2,
												PeriodsResource.PeriodNameM3,
												PeriodsResource.PeriodNameM4,
												PeriodsResource.PeriodNameM5,
												PeriodsResource.PeriodNameM6,
												PeriodsResource.PeriodNameM7,
												PeriodsResource.PeriodNameM8,
												PeriodsResource.PeriodNameM9,
												PeriodsResource.PeriodNameM10,
												PeriodsResource.PeriodNameM11,
												PeriodsResource.PeriodNameM12
											 };

		private static string[] QR_PER_NM =  {
												PeriodsResource.PeriodNameQ1,
												PeriodsResource.PeriodNameQ2,
												PeriodsResource.PeriodNameQ3,
												PeriodsResource.PeriodNameQ4
											};

		/// <summary>
		/// Full half-year names: index 0 for months 1..6, index 1 for 7..12.
		/// </summary>
		private static string[] HY_PER_NM =  {
												PeriodsResource.PeriodNameH1,
												PeriodsResource.PeriodNameH2
											};

		/// <summary>
		/// Single-element arrays hold the one full name used for the nine-month and year kinds.
		/// </summary>
		private static string[] NM_PER_NM =  {
												PeriodsResource.PeriodName9M
											};

		private static string[] Y_PER_NM =   {
												PeriodsResource.PeriodNameY
											};
	}

	/// <summary>
	/// Builds a fixed array of the eight period kinds, from day to year, each paired with a display
	/// name.
	/// </summary>
	public class PeriodTypeList
	{
		/// <summary>
		/// Pairs a display name with a ZPeriodType; ToString returns the name so a bound list shows
		/// it.
		/// </summary>
		public class PeriodType
		{
			public PeriodType(string per_type_name, ZPeriodType per_type_kind)
			{
				perTypeName = per_type_name;
				perTypeKind = per_type_kind;
			}

			private string perTypeName;

			private ZPeriodType perTypeKind;

			public ZPeriodType PerTypeKind
			{
				get { return perTypeKind; }
			}

			public string PerTypeName
			{
				get { return perTypeName; }
			}
			public override string ToString()
			{
				return perTypeName;
			}
		}

		public PeriodTypeList()
		{
			// The array is sized for exactly the eight entries set below at indexes 0..7, in order
			// of growing period length.
			perTypeList = new object[8];
			perTypeList.SetValue(
				new PeriodType("День", ZPeriodType.dptDay),
				0
				);
			perTypeList.SetValue(
				new PeriodType("Тиждень", ZPeriodType.dptWeek),
				1
				);
			perTypeList.SetValue(
				new PeriodType("Декада", ZPeriodType.dptTenDays),
				2
				);
			perTypeList.SetValue(
				new PeriodType("Місяць", ZPeriodType.dptMonth),
				3
				);
			perTypeList.SetValue(
				new PeriodType("Квартал", ZPeriodType.dptQuarter),
				4
				);
			perTypeList.SetValue(
				new PeriodType("Півроку", ZPeriodType.dptHalfYear),
				5
				);
			perTypeList.SetValue(
				new PeriodType("9 місяців", ZPeriodType.dpt9Mnth),
				6
				);
			perTypeList.SetValue(
				new PeriodType("Рік", ZPeriodType.dptYear),
				7
				);
		}

		private object[] perTypeList;

		public object[] PerTypeList
		{
			get { return perTypeList; }
		}
	}


	/// <summary>
	/// RTF документы
	/// </summary>
	[Serializable]
	public class RTFDocument : VisualDocument, ISerializable, ISignQueueProp
	{
		#region Приватные и защищенные

		/// <summary>
		/// Очередь резолюций ЭЦП
		/// </summary>
		protected Queue<int> _SignQueueList;

		/// <summary>
		/// Очередь резолюций ЭЦП для DRFO стороны(Стороны по отправке данных)
		/// </summary>
		protected Queue<string> _SignQueueDRFOList;

		/// <summary>
		/// Очередь резолюций ЭЦП стороны получателя
		/// </summary>
		protected Queue<int> _SignQueueListReceiver;

		/// <summary>
		///  Очередь резолюций ЭЦП for EDRPOU sides
		/// </summary>
		/// <remarks>of 25.12.20</remarks>
		protected List<string> _ExchangeSidesEDRPOU;

		/// <summary>
		///  Очередь резолюций ЭЦП for DEPT sides
		/// </summary>
		/// <remarks>of 25.12.20</remarks>
		protected List<string> _ExchangeSidesDEPT;

		/// <summary>
		/// Схема rtf-документа
		/// </summary>
		protected RTFReportShema _RtfShema;

		/// <summary>
		/// Структура rtf-документа
		/// </summary>
		protected string _RtfMShema;

		/// <summary>
		/// Данные rtf-документа
		/// </summary>
		protected string _RtfOpShema;

		/// <summary>
		/// Мета-данные условий выполнения адмистратор-процессов
		/// </summary>
		protected Dictionary<string, string> _RtfClauseShema;

		/// <summary>
		///  Схема нумерации документов
		/// </summary>
		protected int _NumerationScheme;

		#endregion Приватные и защищенные

		#region Публичные и общедоступные

		/// <summary>
		/// Схема rtf-документа
		/// </summary>
		public virtual RTFReportShema RTFReport { get { return _RtfShema; } }

		/// <summary>
		/// Структура rtf-документа
		/// </summary>
		public virtual string RtfMShema { get { return _RtfMShema; } }

		/// <summary>
		/// Данные rtf-документа
		/// </summary>
		public virtual string RtfOpShema { get { return _RtfOpShema; } }

		/// <summary>
		/// Мета-данные условий выполнения адмистратор-процессов
		/// </summary>
		public virtual Dictionary<string, string> RtfClauseShema
		{
			// When no clause dictionary is stored, a fresh empty one is returned on each call, so
			// items added to it are not kept by the document.
			get
			{
				if (_RtfClauseShema == null)
					return new Dictionary<string, string>();
				return _RtfClauseShema;
			}
		}

		/// <summary>
		/// Очередь резолюций ЭЦП
		/// </summary>
		public virtual Queue<int> SignQueueList
		{
			get { return _SignQueueList; }
			// Assigning a queue whose count differs from the stored DRFO list drops that list,
			// keeping the two queues parallel. Example: a DRFO list of 3 and a new queue of 2
			// leaves the DRFO list null; assigning null keeps it.
			protected set
			{
				if (value != null && _SignQueueDRFOList != null && _SignQueueDRFOList.Count != value.Count)
				{
					_SignQueueDRFOList = null;
				}
				_SignQueueList = value;
			}
		}

		/// <summary>
		/// Стороны маршрута документа по ЕДРПОУ
		/// </summary>
		/// <remarks>of 25.12.20</remarks>
		public virtual List<string> ExchangeSidesEDRPOU
		{
			get { return _ExchangeSidesEDRPOU; }
			protected set { _ExchangeSidesEDRPOU = value; }
		}

		/// <summary>
		/// Стороны маршрута документа по подразделениям
		/// </summary>
		/// <remarks>of 25.12.20</remarks>
		public virtual List<string> ExchangeSidesDEPT
		{
			get { return _ExchangeSidesDEPT; }
			protected set { _ExchangeSidesDEPT = value; }
		}

		/// <summary>
		/// Список ИНН резолюций ЭЦП
		/// </summary>
		public virtual Queue<string> SignQueueDRFOList
		{
			get { return _SignQueueDRFOList; }
		}

		/// <summary>
		/// Очередь резолюций Сторона получателя
		/// </summary>
		public virtual Queue<int> SignQueueListReciever
		{
			get { return _SignQueueListReceiver; }
			protected set { _SignQueueListReceiver = value; }
		}
		/// <summary>
		///  Схема нумерации документов
		/// </summary>
		public virtual int NumerationScheme
		{
			get { return _NumerationScheme; }
			set { _NumerationScheme = value; }
		}

		public bool TSPOCSP
		{
			// True only when the doc_tspocsp attribute exists and equals "1". The key check runs
			// first, so a missing attribute yields false instead of a failed lookup.
			get
			{
				return Attributes.ContainsKey("doc_tspocsp") && Attributes["doc_tspocsp"] == "1";
			}
		}

		#endregion Публичные и общедоступные

		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public RTFDocument() : base(false) { }

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		/// <param name="is_new">Признак нового документа</param>
		public RTFDocument(bool is_new) : base(is_new) { }

		/// <summary>
		/// Установка параметра
		/// </summary>
		/// <param name="name">Имя параметра</param>
		/// <param name="value">Значение параметра</param>
		protected override void SetParam(string name, object value)
		{
			// These parameter names differ from the serialization keys, e.g. "signqueue" here
			// versus "sign-queue" in GetObjectData.
			switch (name)
			{
				// A value that is not an RTFReportShema still leaves a non-null schema, built from
				// null.
				case "rtfreport": { _RtfShema = value as RTFReportShema ?? new RTFReportShema(null); break; }
				// Goes through the SignQueueList setter, so order matters: a DRFO list set before
				// this may be dropped if its count differs, while one set after it is kept.
				case "signqueue": { SignQueueList = value as Queue<int>; break; }
				case "sign-queue-drfo-list": { _SignQueueDRFOList = value as Queue<string>; break; }
				case "sign-queue-receiver": { SignQueueListReciever = value as Queue<int>; break; }
				case "doc-route-sides-edrpou": { ExchangeSidesEDRPOU = value as List<string>; break; }
				case "doc-route-sides-dept": { ExchangeSidesDEPT = value as List<string>; break; }
				// An XmlDocument is stored as its OuterXml and a string as is; any other value,
				// including null, becomes an empty string.
				case "mshema": { _RtfMShema = value is XmlDocument ? ((XmlDocument)value).OuterXml : value as string ?? String.Empty; break; }
				case "opshema": { _RtfOpShema = value is XmlDocument ? ((XmlDocument)value).OuterXml : value as string ?? String.Empty; break; }
				case "clauseshema":
					{
						// Any value that is not a string-to-string dictionary clears the stored
						// clause schema.
						if (value is Dictionary<string, string>)
							_RtfClauseShema = (Dictionary<string, string>)value;
						else
							_RtfClauseShema = null;
						break;
					}
				// Unknown names pass to VisualDocument so its own parameters still apply.
				default: { base.SetParam(name, value); break; }
			}
		}

		/// <summary>
		/// Восстанавливает документ из сериализованных данных: схему rtf-документа,
		/// очереди резолюций ЭЦП, стороны маршрута, структуру, данные и схему нумерации.
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public RTFDocument(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The report schema reads its own entries from the same SerializationInfo that the
			// base class has already read.
			_RtfShema = new RTFReportShema(info, context);

			// Entries are enumerated rather than fetched by name, so a stream lacking a key leaves
			// that field unset instead of making GetValue throw.
			foreach (SerializationEntry entry in info)
			{
				if (entry.Name == "sign-queue" || entry.Name == "sign-queue-receiver")
				{
					object _val = info.GetValue(entry.Name, typeof(Queue<int>));
					if (_val != null)
					{
						if (entry.Name == "sign-queue")
						{
							_SignQueueList = (Queue<int>)_val;
						}
						else
						{
							_SignQueueListReceiver = (Queue<int>)_val;
						}
					}
				}
				else if (entry.Name == "sign-queue-drfo-list")
				{
					object _val = info.GetValue(entry.Name, typeof(Queue<string>));
					if (_val != null)
					{
						_SignQueueDRFOList = (Queue<string>)_val;
					}
				}
				else if (entry.Name == "doc-route-sides-edrpou")
				{
					object _val = info.GetValue(entry.Name, typeof(List<string>));
					if (_val != null)
					{
						// Route sides go through their property setters, unlike the queues above,
						// which are stored straight into fields and so skip the DRFO count check.
						ExchangeSidesEDRPOU = (List<string>)_val;
					}
				}
				else if (entry.Name == "doc-route-sides-dept")
				{
					object _val = info.GetValue(entry.Name, typeof(List<string>));
					if (_val != null)
					{
						ExchangeSidesDEPT = (List<string>)_val;
					}
				}
				else if (entry.Name == "m-shema")
				{
					_RtfMShema = info.GetString("m-shema");
				}
				else if (entry.Name == "op-shema")
				{
					_RtfOpShema = info.GetString("op-shema");
				}
				else if (entry.Name == "clause-shema")
				{
					object _val = info.GetValue("clause-shema", typeof(Dictionary<string, string>));
					if (_val != null)
					{
						_RtfClauseShema = (Dictionary<string, string>)_val;
					}
				}
				else if (entry.Name == "num-scheme")
				{
					object _val = info.GetValue("num-scheme", typeof(int));
					if (_val != null)
					{
						// The stored boxed int is converted back to the numeration scheme.
						_NumerationScheme = Convert.ToInt32(_val);
					}
				}
			}

		}

		#endregion Конструкторы

		#region Методы ISerializable

		/// <summary>
		/// Сохраняет в информацию данные класса
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Base data goes first, then the report schema adds its entries to the same info, so
			// their names must not clash with the keys below. _RtfShema must be non-null here.
			base.GetObjectData(info, context);
			_RtfShema.GetObjectData(info, context);
			// Key names must stay equal to those matched in the deserialization constructor and in
			// SignSettDeserializationProvider, which reads "sign-queue" and "sign-queue-receiver".
			info.AddValue("sign-queue", this._SignQueueList, typeof(Queue<int>));
			info.AddValue("m-shema", this._RtfMShema, typeof(String));
			info.AddValue("op-shema", this._RtfOpShema, typeof(String));
			info.AddValue("clause-shema", this._RtfClauseShema, typeof(Dictionary<string, string>));
			info.AddValue("num-scheme", this._NumerationScheme, typeof(int));
			info.AddValue("sign-queue-drfo-list", this._SignQueueDRFOList, typeof(Queue<string>));
			info.AddValue("sign-queue-receiver", this._SignQueueListReceiver, typeof(Queue<int>));
			info.AddValue("doc-route-sides-edrpou", this._ExchangeSidesEDRPOU, typeof(List<string>));
			info.AddValue("doc-route-sides-dept", this._ExchangeSidesDEPT, typeof(List<string>));
		}

		#endregion

		/// <summary>
		/// Заполнить данные из двоичного представления данных документа, сериализованных в строку
		/// </summary>
		/// <param name="data">Строка с двоичными данными</param>
		/// <returns>RTFDocument</returns>
		public static RTFDocument FromBinaryRTFString(string data)
		{
			// Inverse of ToBinaryString: Base64 is decoded and deserialized with a binder built
			// from the assemblies of RTFDocument and ReportShema. Malformed Base64 throws
			// FormatException, and a root object of another type gives null.
			BinaryFormatter binFormatter = new BinaryFormatter();
			binFormatter.Binder = new KnownTypesBinder(typeof(RTFDocument).Assembly, typeof(ReportShema).Assembly);
			using (MemoryStream mStream = new MemoryStream(Convert.FromBase64String(data)))
			{
				return binFormatter.Deserialize(mStream) as RTFDocument;
			}
		}

		/// <summary>
		/// Получить очередь резолюций ЭЦП из двоичного представления данных документа, сериализованных в строку
		/// </summary>
		/// <param name="data">Строка с двоичными данными</param>
		/// <param name="signerType">0 - Автор документа; 1 - Сторона получатель.</param>
		/// <returns>Очередь резолюций ЭЦП</returns>
		public static Queue<int> GetSignQueueList(string data, int signerType)
		{
			BinaryFormatter binFormatter = new BinaryFormatter();
			ISignQueueProp doc;
			Queue<int> queue = null;
			using (MemoryStream mStream = new MemoryStream(Convert.FromBase64String(data)))
			{
				// This binder swaps RTFDocument for SignSettDeserializationProvider, so only the
				// two signature queues are rebuilt, not the whole document.
				binFormatter.Binder = new SignSettDeserializationBinder();
				doc = binFormatter.Deserialize(mStream) as ISignQueueProp;
			}
			// signerType 0 reads the author's queue and 1 the receiving side's; any other value
			// returns null.
			if (signerType == 0)
			{
				queue = doc.SignQueueList;
			}
			else if (signerType == 1)
			{
				queue = doc.SignQueueListReciever;
			}
			return queue;
		}

		/// <summary>
		/// Создает из документа данные в бинарном представлении
		/// </summary>
		public override string ToBinaryString()
		{
			// Serializes the whole document through GetObjectData and wraps the bytes as Base64,
			// which FromBinaryRTFString turns back into an RTFDocument.
			using (MemoryStream mStream = new MemoryStream())
			{
				BinaryFormatter binFormatter = new BinaryFormatter();
				binFormatter.Serialize(mStream, this);
				return Convert.ToBase64String(mStream.ToArray());
			}
		}

		/// <summary>
		/// Создает из документа данные в бинарном представлении без данных
		/// </summary>
		public string ToBinaryStringWithOutData()
		{
			using (MemoryStream mStream = new MemoryStream())
			{
				BinaryFormatter binFormatter = new BinaryFormatter();
				try
				{
					// The inherited flag is raised only while Serialize runs and lowered in
					// finally, so an exception cannot leave it set for later serializations.
					_NotSerializeData = true;
					binFormatter.Serialize(mStream, this);
				}
				finally
				{
					_NotSerializeData = false;
				}
				return Convert.ToBase64String(mStream.ToArray());
			}
		}

		#region Методы IDocument

		/// <summary>
		/// Очистить и перекомпилировать скрипт
		/// </summary>
		public virtual void ReInitScript()
		{
			// The script is cleared before compiling, so the result reflects only the current
			// source.
			ClearScript();
			Compile();
		}

		/// <summary>
		/// Создает пустую таблицу согласно мета-описанию документа. Таблица создается только, если
		/// для нее не был создан объект.
		/// </summary>
		/// <param name="tableName">Таблица</param>
		public virtual void InitNewTable(string tableName)
		{
			// A table object is created only for a table-typed property with this exact name whose
			// value is still null; an unknown name or an existing table does nothing.
			foreach (PropertyInfo pi in Class.Properties)
			{
				if (GetValue(pi) == null && pi.Type == TypeProperty.typeTable && pi.Name == tableName)
				{
					DocumentTable dt = new DocumentTable();
					// Document and property info are attached before SetValue, so the table knows
					// its owner and columns when stored.
					dt.prDocument = Doc;
					dt.prPropertyInfo = pi;
					SetValue(pi, dt);
					// A new table gets one starting row, and each column whose IsAutoIncType is
					// true gets AutoIncStart in that row 0; columns with no value or false are
					// left empty.
					if (dt.GetRowCount() == 0)
					{
						dt.NewRow();
					}
					foreach (PropertyInfo pri in dt.Properties)
					{
						if (pri.IsAutoIncType.HasValue)
						{
							if (pri.IsAutoIncType.Value)
							{
								dt.GetRow(0).SetValue(pri, pri.AutoIncStart);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Удалить таблицу из кеша
		/// </summary>
		/// <remarks>of 04.04.19</remarks>
		/// <param name="tableName">Наименование таблицы</param>
		public virtual void RemoveTableFromCash(string tableName)
		{
			// A missing cache or absent key is a no-op, so removing twice is harmless.
			if (_TableList == null)
				return;

			if (_TableList.ContainsKey(tableName))
			{
				_TableList.Remove(tableName);
			}
		}

		/// <summary>
		/// Установить значение поля документа с учетом словарей и справочников
		/// </summary>
		/// <param name="table">Имя таблицы, в которой хранится поле. Для основных данных
		/// передается "MAIN".</param>
		/// <param name="row">Номер строки таблицы.</param>
		/// <param name="name">Имя поля.</param>
		/// <param name="value">Новое значение.</param>
		/// <returns>Возвращает установленное значение поля.</returns>
		public override string SetTableField(string table, int row, string name, string value)
		{
			AbstractDocumentRow dr = null;
			PropertyInfo pri = null;
			// "MAIN" targets the document's own fields; any other name is a table. A missing table
			// or row returns the input unchanged and sets nothing.
			if (table != "MAIN")
			{
				IDocumentTable idt = GetTable(table);
				if (idt == null)
				{
					return value;
				}

				IDocumentRow idr = idt.GetRow(row);
				if (idr == null)
				{
					return value;
				}
				// A row that is not a DocumentRow leaves dr null, so nothing is set and the input
				// is returned.
				dr = idr as DocumentRow;

				pri = idt.GetPropertyByName(name);
			}
			else
			{
				dr = this;

				pri = Class.GetPropertyByName(name);
			}

			if (dr != null && pri != null)
			{
				Script.VBDocumentScript script = prScript as Script.VBDocumentScript;
				// Dictionary handling applies to fields bound to a dictionary with a sub-field
				// name, and to VB dictionary fields.
				if ((!String.IsNullOrEmpty(pri.Dictionary) && !String.IsNullOrEmpty(pri.DicFieldName))
					|| pri.Type == TypeProperty.typeVBDictionary)
				{
					string subFieldName = pri.DicFieldName ?? string.Empty;
					subFieldName = subFieldName.ToLower();

					if (script != null)
					{
						// The script sees the raw dictionary XML while the value is set;
						// DictionaryValue is cleared after SetValue below.
						script.DictionaryValue = value;
						script.isExecAfterSpr = true;
					}

					if (value != null)
					{
						string dicValue = value;

						if (script != null)
						{
							// Scripts run after the dictionary pick only when the XML carries
							// "<ExtData>".
							script.isExecAfterSpr = value.Contains("<ExtData>");
						}

						// The dictionary-value element's name attribute becomes the stored value.
						// Example: for name "A" and value "7" on a float field without a script,
						// the result is "7"; with a script, "A" is kept, and an empty name becomes
						// null.
						XmlNode xnvalue = XmlUtils.LoadXml(value).SelectSingleNode("dictionary-value");
						if (xnvalue != null)
						{
							value = xnvalue.Attributes["name"].Value;

							if ((pri.Type == TypeProperty.typeVBDictionary && (pri.DicType == TypeProperty.typeFloat || pri.DicType == TypeProperty.typeNumber)) ||
								(pri.Type == TypeProperty.typeFloat || pri.Type == TypeProperty.typeNumber))
							{
								if (script == null)
								{
									if (xnvalue.Attributes["value"] != null)
										value = xnvalue.Attributes["value"].Value;
								}
								else
								{
									if (value == string.Empty)
										value = null;
								}
							}

							// A sub-field of "name" or "value" overrides the choice above with
							// that attribute.
							if (subFieldName == "name" || subFieldName == "value")
							{
								value = xnvalue.Attributes[subFieldName].Value;
							}
						}

						// With extended data, the chosen sub-field is read from the dictionary
						// dataset and sibling fields are filled from it, with scripting off until
						// finally restores the previous flag. If the sub-field is missing, the
						// early return skips the SetValue below and leaves DictionaryValue set.
						if (subFieldName != string.Empty && dicValue.Contains("<ExtData>"))
						{
							bool _isScriptAllow = false;
							try
							{
								if (script != null)
								{
									_isScriptAllow = script.isScriptAllow;
									script.isScriptAllow = false;
								}

								ZDataSetSpr sprds = new ZDataSetSpr();
								sprds.XMLValueDictionary = dicValue;
								if (sprds.get_FldVal(subFieldName) == null)
								{
									return value;
								}

								value = sprds.get_FldVal(subFieldName).ToString();

								// Without a group index (null or negative), siblings are the row's
								// other properties bound to the same dictionary; with one, they
								// are all properties of that group in this table that have a
								// sub-field name.
								if (pri.GroupIdx == null || pri.GroupIdx.Value < 0)
								{
									foreach (PropertyInfo pri_item in dr.Properties)
									{
										if (pri_item.Dictionary == pri.Dictionary && pri_item.Name != pri.Name &&
											!String.IsNullOrEmpty(pri_item.DicFieldName))
										{
											dr.SetValue(pri_item, sprds.get_FldVal(pri_item.DicFieldName));
										}
									}
								}
								else
								{
									foreach (PropertyInfo pri_item in Class.GetPropertiesByGroupIdx(pri.GroupIdx.Value, table))
									{
										if (!String.IsNullOrEmpty(pri_item.DicFieldName))
										{
											dr.SetValue(pri_item, sprds.get_FldVal(pri_item.DicFieldName));
										}
									}
								}
							}
							finally
							{
								if (script != null)
								{
									script.isScriptAllow = _isScriptAllow;
								}
							}
						}
					}
				}

				// устанавливаем значение
				dr.SetValue(name, value);

				if (script != null)
				{
					script.DictionaryValue = null;
				}
			}

			return value;
		}

		/// <summary>
		/// Keeps the route's sides from being lost: the lists of the sides' EDRPOU codes and departments are made when
		/// missing, and the departments' list gets an empty department for each side it lacks, so that every side's
		/// record stands in both lists (the designer calls it before it shows and saves a template).
		/// </summary>
		public virtual void FixNoLosingSidesRecords()
		{
			// Missing lists are created first so the padding loop never touches null.
			if (_ExchangeSidesEDRPOU == null)
				_ExchangeSidesEDRPOU = new List<string>();
			if (_ExchangeSidesDEPT == null)
				_ExchangeSidesDEPT = new List<string>();
			// Pads departments with empty strings to match the EDRPOU count. Example: 3 codes and
			// 1 department gets 2 empty entries; a longer department list is not trimmed.
			while (_ExchangeSidesDEPT.Count < _ExchangeSidesEDRPOU.Count)
				_ExchangeSidesDEPT.Add(string.Empty);
		}

		/// <summary>
		/// Builds a default structure XML from the class metadata and stores it as the RTF
		/// structure string.
		/// </summary>
		public virtual void GenerateDefaultMShema()
		{
			using (MemoryStream mStream = new MemoryStream())
			{
				// The writer encodes in code page 1251 and the bytes are decoded with the same
				// page below, so the XML declaration and the text agree.
				using (XmlTextWriter mshWriter = new XmlTextWriter(mStream, Encoding.GetEncoding(1251)))
				{
					mshWriter.Formatting = Formatting.Indented;
					mshWriter.Indentation = 2;
					mshWriter.WriteStartDocument();
					mshWriter.WriteStartElement("Shema");
					mshWriter.WriteStartElement("Item");
					mshWriter.WriteAttributeString("Kind", "Group");
					mshWriter.WriteAttributeString("Description", "Основні дані документа");
					// The first Group item holds a Strip for each non-table property. A property
					// is skipped only when it has an "ineform" extended property that converts to
					// false; a value Convert.ToBoolean cannot parse throws.
					foreach (PropertyXInfo pi in Class.Properties)
					{
						if (pi.Type != TypeProperty.typeTable)
						{
							if (!pi.ExtendedProperties.Contains("ineform") || Convert.ToBoolean(pi.ExtendedProperties["ineform"]))
							{
								mshWriter.WriteStartElement("Item");
								mshWriter.WriteAttributeString("Kind", "Strip");
								mshWriter.WriteAttributeString("Name", pi.Name);
								mshWriter.WriteAttributeString("Description", pi.Description);
								mshWriter.WriteEndElement();
							}
						}
					}
					mshWriter.WriteEndElement();

					// Each table adds a Separator item, then a Table item holding a Strip for each
					// of its columns, all after the main group.
					foreach (PropertyXInfo pi in Class.Properties)
					{
						if (pi.Type == TypeProperty.typeTable)
						{
							mshWriter.WriteStartElement("Item");
							mshWriter.WriteAttributeString("Kind", "Separator");
							mshWriter.WriteEndElement();
							mshWriter.WriteStartElement("Item");
							mshWriter.WriteAttributeString("Kind", "Table");
							mshWriter.WriteAttributeString("Name", pi.Name);
							mshWriter.WriteAttributeString("Description", pi.Description);
							foreach (PropertyInfo tpi in pi.PropertyTable)
							{
								mshWriter.WriteStartElement("Item");
								mshWriter.WriteAttributeString("Kind", "Strip");
								mshWriter.WriteAttributeString("Name", tpi.Name);
								mshWriter.WriteAttributeString("Description", tpi.Description);
								mshWriter.WriteEndElement();
							}
							mshWriter.WriteEndElement();
						}
					}
					mshWriter.WriteEndElement();
					mshWriter.WriteEndDocument();
				}
				// Read after the writer's using block ends, so its output is flushed;
				// MemoryStream.ToArray still works after the writer closes the stream.
				_RtfMShema = Encoding.GetEncoding(1251).GetString(mStream.ToArray());
			}
		}

		/// <summary>
		/// Returns the largest non-negative group index among main fields and table columns, never
		/// less than 1. Example: indexes 0, 3 and -1 give 3; only 0 gives 1. A table property
		/// without a table object throws InvalidOperationException.
		/// </summary>
		public virtual int GetMaxGrpIndex()
		{
			int maxGrpIdx = 1;
			foreach (PropertyInfo pi in Class.Properties)
			{
				if (pi.Type == TypeProperty.typeTable)
				{
					IDocumentTable idt = GetTable(pi.Name);
					if (idt == null)
					{
						throw new InvalidOperationException("Table" + pi.Name + " does not exists");
					}

					foreach (PropertyInfo tpi in idt.Properties)
					{
						if (tpi.GroupIdx != null && tpi.GroupIdx.Value >= 0 && maxGrpIdx < tpi.GroupIdx.Value)
						{
							maxGrpIdx = tpi.GroupIdx.Value;
						}
					}
				}
				else if (pi.GroupIdx != null && pi.GroupIdx.Value >= 0 && maxGrpIdx < pi.GroupIdx.Value)
				{
					maxGrpIdx = pi.GroupIdx.Value;
				}
			}
			return maxGrpIdx;
		}
		#endregion
	}
}
