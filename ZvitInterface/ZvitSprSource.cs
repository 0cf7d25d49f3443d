using System;

namespace ZvitInterface
{
	/// <summary>
	/// A field whose values come from a group (GrpSpr) of another reference book (Dict), by its value field.
	/// </summary>
	[Serializable]
	public class ZvitSprSource
	{
		public string Dict;
		public string Value;
		public string GrpSpr;

		public ZvitSprSource(string dict, string value, string grpSpr)
		{
			Dict = dict;
			Value = value;
			GrpSpr = grpSpr;
		}
	}
}
