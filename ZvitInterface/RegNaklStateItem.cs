/*
 * One serializable state, with its error text and untyped data object.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class RegNaklStateItem
	{
		public string ErrorInfo;
		public object dtData;
		public ZvitInterface.RegNaklState regNaklState;
	}
}
