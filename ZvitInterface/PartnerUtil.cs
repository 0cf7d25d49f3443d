using System.Text.RegularExpressions;

namespace ZvitInterface
{
	/// <summary>The rules of a partner's fields that the card checks.</summary>
	public static class PartnerUtil
	{
		/// <summary>A branch (filial) code of a partner: letters and digits only.</summary>
		public static readonly Regex DEPT_REGEXP = new Regex(@"^[0-9A-Za-zА-Яа-яІіЇїЄєҐґ]+$");
	}
}
