using DevExpress.Utils.Svg;

namespace EvreTix
{
	/// <summary>
	/// The SVG pictures of EvreTix that its files read (the administration console's pages still being moved or built).
	/// The first commit holds none of them: each is drawn as IconsSvg draws its icons.
	/// </summary>
	internal static class ImagesSvg
	{
		internal static SvgImage MovingModule { get { return IconsSvg.Draw("MovingModule"); } }
		internal static SvgImage UnderDevelopmentModule { get { return IconsSvg.Draw("UnderDevelopmentModule"); } }
	}
}
