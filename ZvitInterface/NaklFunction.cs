using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklFunction
	{
		public static readonly DateTime Date01012011 = new DateTime(2011, 1, 1);
		public static readonly DateTime Date01012012 = new DateTime(2012, 1, 1);
		public static readonly DateTime Date01012014 = new DateTime(2014, 1, 1);
		public static readonly DateTime Date01012015 = new DateTime(2015, 1, 1);
		public static readonly DateTime Date01012016 = new DateTime(2016, 1, 1);
		public static readonly DateTime Date01022015 = new DateTime(2015, 2, 1);
		public static readonly DateTime Date01032012 = new DateTime(2012, 3, 1);
		public static readonly DateTime Date01032013 = new DateTime(2013, 3, 1);
		public static readonly DateTime Date01032014 = new DateTime(2014, 3, 1);
		public static readonly DateTime Date01042014 = new DateTime(2014, 4, 1);
		public static readonly DateTime Date01122014 = new DateTime(2014, 12, 1);
	}
}
