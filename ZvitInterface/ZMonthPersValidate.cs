using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZMonthPersValidate
	{
		public static readonly DateTime Date01_2013 = new DateTime(2013, 1, 1);
		public static readonly DateTime Date01_2014 = new DateTime(2014, 1, 1);
		public static readonly DateTime Date01_2016 = new DateTime(2016, 1, 1);
		public static readonly DateTime Date01_2019 = new DateTime(2019, 1, 1);
		public static readonly DateTime Date01_2021 = new DateTime(2021, 1, 1);
		public static readonly DateTime Date01_2023 = new DateTime(2023, 1, 1);
		public static readonly DateTime Date01_2024 = new DateTime(2024, 1, 1);
		public static readonly DateTime Date01_2025 = new DateTime(2025, 1, 1);
		public static readonly DateTime Date04_2021 = new DateTime(2021, 4, 1);
		public static readonly DateTime Date04_2024 = new DateTime(2024, 4, 1);
		public static readonly DateTime Date05_2015 = new DateTime(2015, 5, 1);
		public static readonly DateTime Date07_2013 = new DateTime(2013, 7, 1);
		public static readonly DateTime Date07_2020 = new DateTime(2020, 7, 1);
		public static readonly DateTime Date08_2018 = new DateTime(2018, 8, 1);
		public static readonly DateTime Date09_2013 = new DateTime(2013, 9, 1);
		public static readonly DateTime Date10_2022 = new DateTime(2022, 10, 1);
		public static readonly DateTime Date10_2024 = new DateTime(2024, 10, 1);
		public static readonly DateTime Date12_2012 = new DateTime(2012, 12, 1);
		public static readonly DateTime Date12_2013 = new DateTime(2013, 12, 1);
		public static readonly DateTime Date12_2014 = new DateTime(2014, 12, 1);
		public static readonly DateTime Date12_2015 = new DateTime(2015, 12, 1);
	}
}
