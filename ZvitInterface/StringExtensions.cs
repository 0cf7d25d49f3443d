namespace ZvitInterface
{
	/// <summary>
	/// Comparisons of the texts of a document's card, such as its notation against the stored one.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// True when both texts are the same, a null text and an empty one counting as the same.
		/// </summary>
		public static bool CompareEmptyAndNullTheSame(this string value, string other)
		{
			if (string.IsNullOrEmpty(value))
				return string.IsNullOrEmpty(other);
			return value == other;
		}

		/// <summary>
		/// The text with its places filled by the values, as string.Format fills them (UCDocEdit's
		/// SignCmplIsEmpty.Fmt(name), which UCDocEdit2 writes as string.Format(SignCmplIsEmpty, name)).
		/// </summary>
		public static string Fmt(this string format, params object[] args)
		{
			return string.Format(format, args);
		}

		/// <summary>
		/// True when the template's code is a bank document's (NaklFunction.IsBankDoc; UCDoc.6 asks it of the
		/// card's code as <c>CharCode.IsBankDoc()</c>).
		/// </summary>
		public static bool IsBankDoc(this string charCode)
		{
			return NaklFunction.IsBankDoc(charCode);
		}
	}
}
