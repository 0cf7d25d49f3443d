using System.Drawing;

namespace ZvitCorpGUI.Properties
{
	/// <summary>
	/// The texts and pictures of ZvitCorpGUI that its files read. The first commit holds none of them: each text is the
	/// plain wording of its name, each picture is drawn as a small tile in a colour taken from the name, with the name's
	/// first letter, and empty16x16 is an empty 16x16 picture, as its name says.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap _4
		{
			get { return Draw("_4"); }
		}

		internal static string AskedToConfirmDeletion
		{
			get { return "Asked to confirm deletion"; }
		}

		internal static string AskSaveData
		{
			get { return "Ask save data"; }
		}

		internal static Bitmap closesmall
		{
			get { return Draw("closesmall"); }
		}

		internal static Bitmap empty16x16
		{
			get { return new Bitmap(16, 16); }
		}

		internal static string FilialLicInvalid
		{
			get { return "Filial lic invalid"; }
		}

		internal static string NotSelectedForms
		{
			get { return "Not selected forms"; }
		}

		internal static string ScriptSample
		{
			get { return "Script sample"; }
		}

		internal static string UCConsProp
		{
			get { return "Cons prop"; }
		}

		internal static string UCConsRst
		{
			get { return "Cons rst"; }
		}

		internal static string Wait
		{
			get { return "Wait"; }
		}

		private static Bitmap Draw(string name)
		{
			int hash = 0;
			foreach (char c in name)
				hash = hash * 31 + c;
			Color tile = Color.FromArgb(255, 80 + (hash & 0x7F), 80 + ((hash >> 7) & 0x7F), 80 + ((hash >> 14) & 0x7F));
			Bitmap image = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(image))
			using (SolidBrush body = new SolidBrush(tile))
			using (Font font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold, GraphicsUnit.Pixel))
			{
				g.Clear(Color.Transparent);
				g.FillRectangle(body, 1, 1, 14, 14);
				g.DrawString(name.TrimStart('_').Substring(0, 1).ToUpperInvariant(), font, Brushes.White, 3, 3);
			}
			return image;
		}
	}
}
