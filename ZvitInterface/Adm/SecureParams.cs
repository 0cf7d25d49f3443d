using System;
using System.Linq;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// The password policy of the program's users, as the administrator sets it (UCSecure binds its editors to
	/// these properties) and as the password changes check it.
	/// </summary>
	[Serializable]
	public class SecureParams
	{
		public const int MIN_MINLENGTH = 6;
		public const int MAX_MINLENGTH = 32;
		public const int MIN_PASSEXPIRE = 1;
		public const int MAX_PASSEXPIRE = 365;

		public bool IsSecure { get; set; }

		public int MinLength { get; set; } = MIN_MINLENGTH;

		public int PassExpire { get; set; }

		public int TryCount { get; set; }

		public bool IsComplexPass { get; set; }

		public bool IsActiveDirectory { get; set; }

		public bool IsOnlyActiveDirectory { get; set; }

		public bool IsPassActiveDirectory { get; set; }

		public string DomenActiveDirectory { get; set; }

		public bool IsAutoUpdateUsersFromActiveDirectory { get; set; }

		/// <summary>
		/// Minutes between the updates of the users from the directory; 0 when they are not updated.
		/// </summary>
		public int AutoUpdateUsersFromActiveDirectory { get; set; }

		/// <summary>
		/// True when the password holds characters of at least three of the four kinds: capital letters, small
		/// letters, digits and other characters.
		/// </summary>
		public bool IsPassIsComplex(string password)
		{
			return CharacterKinds(password) >= 3;
		}

		internal static int CharacterKinds(string password)
		{
			if (string.IsNullOrEmpty(password))
				return 0;
			int kinds = 0;
			if (password.Any(char.IsUpper))
				kinds++;
			if (password.Any(char.IsLower))
				kinds++;
			if (password.Any(char.IsDigit))
				kinds++;
			if (password.Any(c => !char.IsLetterOrDigit(c)))
				kinds++;
			return kinds;
		}
	}
}
