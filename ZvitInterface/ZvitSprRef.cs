using System;

namespace ZvitInterface
{
	/// <summary>
	/// A field's reference to another reference book: the book (Dict), its code and name fields, whether
	/// the field is only shown (IsVirtual), and the source the value is taken from.
	/// </summary>
	[Serializable]
	public class ZvitSprRef
	{
		public string Dict;
		public string Code;
		public string Name;
		public bool IsVirtual;
		public string Source;

		public ZvitSprRef(string dict, string code, string name, bool isVirtual, string source)
		{
			Dict = dict;
			Code = code;
			Name = name;
			IsVirtual = isVirtual;
			Source = source;
		}
	}
}
