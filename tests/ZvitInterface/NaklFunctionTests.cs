using System.Collections.Generic;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitInterface
{
	/// <summary>
	/// The tax invoices' rules tell a form by its character code on the server: the register of tax invoices by its
	/// group, a tax invoice of a form above the 7th by its version.
	/// </summary>
	public class NaklFunctionTests
	{
		private static readonly Dictionary<long, string> CharCodes = new Dictionary<long, string>
		{
			{ 11505, "J1201505" }, { 11507, "F1201507" }, { 11008, "J1201008" }, { 11007, "J1201007" }, { 11210, "F1201210" },
			{ 10101, "J0200119" }
		};

		[Fact]
		public void RegisterAndLaterInvoiceFormsAreToldByTheCharacterCode()
		{
			using (new ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", args => CharCodes[(long)args[0]]))
			{
				Assert.True(NaklFunction.IsRNNForm(11505));
				Assert.True(NaklFunction.IsRNNForm(11507));
				Assert.False(NaklFunction.IsRNNForm(11008));

				Assert.True(NaklFunction.IsHigherThen7NaklForm(11008));
				Assert.True(NaklFunction.IsHigherThen7NaklForm(11210));
				Assert.False(NaklFunction.IsHigherThen7NaklForm(11007));
				Assert.False(NaklFunction.IsHigherThen7NaklForm(11507));
				Assert.False(NaklFunction.IsHigherThen7NaklForm(10101));
			}
		}
	}
}
