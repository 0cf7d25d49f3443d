using System.Drawing;

namespace ZvitCorpGUI.Properties
{
	/// <summary>
	/// The texts and pictures of ZvitCorpGUI that its files read. The first commit holds none of them: each text is the
	/// plain wording of its name in Ukrainian, each picture is drawn as a small tile in a colour taken from the name, with the name's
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
			get { return "Видалити вибрані записи?"; }
		}

		internal static string AskSaveData
		{
			get { return "Зберегти зміни?"; }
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
			get { return "Ліцензія філії недійсна."; }
		}

		internal static string NotSelectedForms
		{
			get { return "Не вибрано жодної форми."; }
		}

		internal static string ScriptSample
		{
			get { return "' Зразок сценарію консолідації"; }
		}

		internal static string UCConsProp
		{
			get { return "Налаштування консолідації"; }
		}

		internal static string UCConsRst
		{
			get { return "Консолідація звітності"; }
		}

		internal static string Wait
		{
			get { return "Зачекайте..."; }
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
