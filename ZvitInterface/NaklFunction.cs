using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklFunction
	{
		/// <summary>
		/// 1 March 2013, from which the tax invoices are kept in their newer form.
		/// </summary>
		public static readonly DateTime Date01032013 = new DateTime(2013, 3, 1);
	}
}
