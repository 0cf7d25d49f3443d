using System.Windows.Forms;

namespace EvreTix.YourTime
{
	/// <summary>
	/// The browser the wrapper of the time service shows its pages in.
	/// </summary>
	public class MyWebBrowser : WebBrowser
	{
	}
}
