using System.Collections.Generic;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
	/// <summary>
	/// The correction of the invoices' responsible person (FormCorrectDocRP) takes a certificate of the signing set only
	/// when the name field names its owner: surname with initials or the full name agree, another person does not.
	/// </summary>
	public class NaklCorrectRPNameTests
	{
		[Fact]
		public void TheNameFieldFindsOnlyItsOwnersCertificates()
		{
			var own = new CertInfo { SignerName = "Іваненко Петро Степанович", Serial = "A1" };
			var other = new CertInfo { SignerName = "Іваненко Павло Іванович", Serial = "B2" };
			var set = new List<CertInfo> { own, other };
			var parser = new NameFieldParser();

			Assert.Equal(new[] { own }, parser.FindCertifMatches("Іваненко П.С.", set));
			Assert.Equal(new[] { own }, parser.FindCertifMatches("П. С. Іваненко", set));
			Assert.Equal(new[] { other }, parser.FindCertifMatches("іваненко  павло іванович", set));
			Assert.Empty(parser.FindCertifMatches("Петренко П.С.", set));
		}
	}
}
