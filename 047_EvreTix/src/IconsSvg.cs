using System.IO;
using System.Text;
using DevExpress.Utils.Svg;

namespace EvreTix
{
	/// <summary>
	/// The SVG icons of EvreTix that its files read (the administration console's menu). The first commit holds none of
	/// them: each is drawn, as the pictures of Properties.Resources are: a tile in a colour taken from the name, with
	/// the name's first letter.
	/// </summary>
	internal static class IconsSvg
	{
		internal static SvgImage AISettingsInfoIcon { get { return Draw("AISettingsInfoIcon"); } }
		internal static SvgImage DataBase { get { return Draw("DataBase"); } }
		internal static SvgImage HardDrives { get { return Draw("HardDrives"); } }
		internal static SvgImage LockKeyOpen { get { return Draw("LockKeyOpen"); } }
		internal static SvgImage Mail { get { return Draw("Mail"); } }
		internal static SvgImage Notebook { get { return Draw("Notebook"); } }
		internal static SvgImage One_timeOperations { get { return Draw("One_timeOperations"); } }
		internal static SvgImage RecurringOperations { get { return Draw("RecurringOperations"); } }
		internal static SvgImage ShieldCheckered { get { return Draw("ShieldCheckered"); } }
		internal static SvgImage SysLog { get { return Draw("SysLog"); } }
		internal static SvgImage SysLogSettings { get { return Draw("SysLogSettings"); } }

		internal static SvgImage Draw(string name)
		{
			int hash = 0;
			foreach (char c in name)
				hash = hash * 31 + c;
			string svg = string.Format("<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 16 16\"><rect x=\"1\" y=\"1\" width=\"14\" height=\"14\" fill=\"#{0:X2}{1:X2}{2:X2}\"/><text x=\"4\" y=\"12\" font-size=\"10\" fill=\"#FFFFFF\">{3}</text></svg>",
				80 + (hash & 0x7F), 80 + ((hash >> 7) & 0x7F), 80 + ((hash >> 14) & 0x7F), name.Substring(0, 1).ToUpperInvariant());
			return SvgImage.FromStream(new MemoryStream(Encoding.UTF8.GetBytes(svg)));
		}
	}
}
