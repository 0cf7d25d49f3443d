using System;

namespace ZvitInterface
{
	/// <summary>
	/// The password policy of the signing keys: the least length, whether the password must be complex, and how
	/// many days it lives (0: not set).
	/// </summary>
	[Serializable]
	public class SignSecureParams
	{
		public const int MIN_MINLENGTH = 6;
		public const int MAX_MINLENGTH = 32;
		public const int MIN_PASSEXPIRE = 1;
		public const int MAX_PASSEXPIRE = 365;

		/// <summary>
		/// The least length of a Smart ID password.
		/// </summary>
		private const int SmartIdMinLength = 8;

		public bool IsComplexPass;
		public bool IsSecureSign;
		public int MinLength;
		public int PassExpire;

		public bool IsLongEnough(string password)
		{
			return (password ?? string.Empty).Length >= MinLength;
		}

		/// <summary>
		/// True when the password holds characters of at least three of the four kinds: capital letters, small
		/// letters, digits and other characters.
		/// </summary>
		public bool IsPassIsComplex(string password)
		{
			return Adm.SecureParams.CharacterKinds(password) >= 3;
		}

		/// <summary>
		/// The password is long enough and, where the policy asks for it, complex.
		/// </summary>
		public bool CheckPassword(string password)
		{
			return IsLongEnough(password) && (!IsComplexPass || IsPassIsComplex(password));
		}

		public bool PassExpireSet()
		{
			return PassExpire > 0;
		}

		public void SetminMinLength()
		{
			MinLength = MIN_MINLENGTH;
		}

		public void SetminPassExpire()
		{
			PassExpire = MIN_PASSEXPIRE;
		}

		/// <summary>
		/// The day the password set on passDateChange expires; none when it was never set or no lifetime is set.
		/// </summary>
		public DateTime? GetPassExpiredDate(DateTime? passDateChange)
		{
			if (passDateChange == null || !PassExpireSet())
				return null;
			return passDateChange.Value.Date.AddDays(PassExpire);
		}

		public static bool CheckPasswordExpired(DateTime? pwdExpireDate)
		{
			return pwdExpireDate != null && pwdExpireDate.Value <= DateTime.Today;
		}

		/// <summary>
		/// A Smart ID password has at least eight characters of at least three of the four kinds.
		/// </summary>
		public static bool ValidateSmartIdPassword(string password)
		{
			return (password ?? string.Empty).Length >= SmartIdMinLength && Adm.SecureParams.CharacterKinds(password) >= 3;
		}
	}
}
