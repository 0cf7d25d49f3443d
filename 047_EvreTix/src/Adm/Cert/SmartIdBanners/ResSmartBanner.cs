using System.Drawing;

namespace EvreTix.Adm.Cert.SmartIdBanners
{
	/// <summary>
	/// The pictures of the Smart ID banners. The first commit holds none of them: each is drawn as in
	/// EvreTix.Properties.Resources.
	/// </summary>
	internal static class ResSmartBanner
	{
		internal static Bitmap bannerCertButtonDefaultGr
		{
			get { return Properties.Resources.Draw("bannerCertButtonDefaultGr"); }
		}

		internal static Bitmap bannerCertButtonHoverGr
		{
			get { return Properties.Resources.Draw("bannerCertButtonHoverGr"); }
		}

		internal static Bitmap SmartBannerExt1
		{
			get { return Properties.Resources.Draw("SmartBannerExt1"); }
		}
	}
}
