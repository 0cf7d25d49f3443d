using System.Collections.Generic;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitInterface
{
	/// <summary>The joint report's parts are told by the form's group: J05001 (F05001) the main part, J0510N appendix N.</summary>
	public class Esv1DfFunctionsTests
	{
		[Fact]
		public void ThePartsAreToldByTheGroup()
		{
			var charCodes = new Dictionary<long, string> { { 1, "F0500107" }, { 3, "J0510306" }, { 8, "J1201008" } };
			using (new ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", args => charCodes[(long)args[0]]))
			{
				Assert.True(Esv1DfFunctions.IsYrForm(1));
				Assert.True(Esv1DfFunctions.IsDod3Form(3));
				Assert.False(Esv1DfFunctions.IsDod1Form(3));
				Assert.True(Esv1DfFunctions.IsEsv1DfForm(3));
				Assert.False(Esv1DfFunctions.IsEsv1DfForm(8));
			}
		}
	}
}
