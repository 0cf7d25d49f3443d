using MELVILIA.Document.Script.VB;
using Xunit;

namespace Tests.EvreTix
{
	/// <summary>
	/// A document script's HTMLrepair: the engine's ZApplication calls the client's HTML editor (EvreTix.Ifrs.FormEditHTML)
	/// by name, which puts the markup right as well-formed XHTML.
	/// </summary>
	public class HtmlRepairTests
	{
		[Fact]
		public void ScriptRepairsHtmlThroughTheClientsEditor()
		{
			Assert.NotNull(typeof(global::EvreTix.Ifrs.FormEditHTML).Assembly);
			Assert.Equal("<p>one<br />two</p>", ZApplication.HTMLrepair("<p>one<br>two"));
		}
	}
}
