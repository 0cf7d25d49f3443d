using System.Windows.Forms;

namespace EvreTix
{
	/// <summary>
	/// A stand-in for the maker's web banners (advertising pages of its site, not part of this source): no banner is
	/// shown.
	/// </summary>
	public class FormWebBanner : Form
	{
		/// <summary>The banner of the ten per cent discount a chosen licence key carries: not shown.</summary>
		public static void RunBanner10p()
		{
		}
	}
}
