/*
 * Checks the key password rules (length, kinds of characters, expiry) and the helpers that tell
 * passports from tax numbers and check personal names, asserting on return values alone.
 */
using System;
using Xunit;
using ZvitInterface;
using ZvitInterface.Adm;

namespace Tests.ZvitInterface
{
	public class PasswordPolicyTests
	{
		[Fact]
		public void KeyPasswordIsCheckedForLengthAndForThreeKindsOfCharacters()
		{
			SignSecureParams policy = new SignSecureParams { MinLength = 8, IsComplexPass = true };

			Assert.False(policy.CheckPassword("Ab1"));
			// Nine characters, but only lower case and a digit, which is two kinds, so complexity
			// refuses it.
			Assert.False(policy.CheckPassword("abcdefgh1"));
			Assert.True(policy.CheckPassword("abcdEFG1"));
			// A symbol counts as a kind of its own: "!" with lower case and a digit passes without
			// any upper case.
			Assert.True(policy.CheckPassword("abcdefg!1"));

			policy.IsComplexPass = false;
			Assert.True(policy.CheckPassword("abcdefgh"));
			// Cyrillic letters are expected to count in the complexity check.
			Assert.True(new SecureParams().IsPassIsComplex("Пароль-1"));
		}

		[Fact]
		public void KeyPasswordExpiresItsLifetimeAfterItWasChanged()
		{
			SignSecureParams policy = new SignSecureParams();
			Assert.Null(policy.GetPassExpiredDate(DateTime.Today));

			policy.PassExpire = 30;
			// Changed 31 days ago with a 30-day lifetime: -31 + 30 gives yesterday, already past.
			DateTime? expires = policy.GetPassExpiredDate(DateTime.Today.AddDays(-31));
			Assert.Equal(DateTime.Today.AddDays(-1), expires);
			Assert.True(SignSecureParams.CheckPasswordExpired(expires));
			Assert.False(SignSecureParams.CheckPasswordExpired(policy.GetPassExpiredDate(DateTime.Today)));
			Assert.False(SignSecureParams.ValidateSmartIdPassword("Ab1!"));
		}

		[Fact]
		public void TaxNumberIsCheckedAndAPassportStandsForIt()
		{
			Assert.True(OrgHelper.IsPassport("АВ123456"));
			Assert.True(OrgHelper.IsPassport("123456789"));
			Assert.False(OrgHelper.IsPassport("1234567890"));
			Assert.False(OrgHelper.IsPassport("AB123456"));
			// The third character is the Cyrillic letter З, not a digit, and the result is
			// expected to be true.
			Assert.True(OrgHelper.ContainsNoDigits("12З45"));

			string message;
			// The two numbers differ only in the last digit; one passes and the other fails with a
			// message.
			Assert.True(ZMonthPersValidate.CheckIPN("1234567899", out message));
			Assert.False(ZMonthPersValidate.CheckIPN("1234567890", out message));
			Assert.NotEmpty(message);
			Assert.True(ZMonthPersValidate.CheckIPN(ZMonthPersValidate.FormatINN("АВ123456"), out message));
			Assert.Equal("АВ123456", ZMonthPersValidate.DropPassportBK("БКАВ123456"));
			Assert.Empty(ZMonthPersValidate.CheckFIO("Мар'яна-Ївга"));
			Assert.NotEmpty(ZMonthPersValidate.CheckFIO("Mariya"));
		}
	}
}
