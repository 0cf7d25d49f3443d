using System.Drawing;

namespace EvreTix.Properties
{
	/// <summary>
	/// The pictures of the news view (WebSupport2). The first commit holds none of them: each is drawn as Resources
	/// draws its pictures.
	/// </summary>
	internal static class MeNewsRes
	{
		internal static Bitmap M_E_Doc_Assistance
		{
			get { return Resources.Draw("M_E_Doc_Assistance"); }
		}

		internal static Bitmap MeNewsBBIcon
		{
			get { return Resources.Draw("MeNewsBBIcon"); }
		}

		internal static Bitmap MeNewsClearSearch
		{
			get { return Resources.Draw("MeNewsClearSearch"); }
		}

		internal static Bitmap MeNewsClnIcon
		{
			get { return Resources.Draw("MeNewsClnIcon"); }
		}

		internal static Bitmap MeNewsSearch
		{
			get { return Resources.Draw("MeNewsSearch"); }
		}

		internal static Bitmap MeNewsVBIcon
		{
			get { return Resources.Draw("MeNewsVBIcon"); }
		}
	}
}
