using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ZvitInterface.Properties
{
	/// <summary>
	/// The texts and pictures of ZvitInterface that the callers read. The first commit holds none of them: each text is
	/// the plain wording of its name in Ukrainian with the places the callers' string.Format fills, and the pictures are drawn.
	/// </summary>
	public static class Resources
	{
		public static string AutoCreated
		{
			get { return "Створено автоматично"; }
		}

		public static string ErrCantLoadCertif
		{
			get { return "Не вдалося завантажити сертифікат контрагента {0}"; }
		}

		public static string ErrCantResolveID
		{
			get { return "Не вдалося визначити контрагента за кодом {0}"; }
		}

		public static string ErrDocFlowCheckFailed
		{
			get { return "Не вдалося перевірити участь контрагента {0} в документообігу"; }
		}

		public static string ErrDocFlowDenied
		{
			get { return "Контрагент {0} не бере участі в документообігу"; }
		}

		public static string ErrNoPartnerData
		{
			get { return "Немає даних про місцезнаходження контрагента"; }
		}

		public static string ImpDBFInfo
		{
			get { return "Імпорт таблиці {0} з {1}..."; }
		}

		public static string KeyCrypt
		{
			get { return "ключ шифрування"; }
		}

		public static string KeySign
		{
			get { return "ключ підпису"; }
		}

		public static string KeyUni
		{
			get { return "універсальний ключ"; }
		}

		public static string TokenUserPinLocked
		{
			get { return "Пароль носія заблоковано"; }
		}

		/// <summary>A closed folder: a plain yellow folder glyph.</summary>
		public static Bitmap folder_closed
		{
			get { return DrawFolder(false); }
		}

		/// <summary>An open folder: the folder glyph with its flap drawn open.</summary>
		public static Bitmap folder
		{
			get { return DrawFolder(true); }
		}

		/// <summary>The picture of the firm's stamp put on printed documents, as PNG data: a plain round stamp.</summary>
		public static byte[] Stamp_png
		{
			get
			{
				using (Bitmap stamp = new Bitmap(120, 120))
				using (Graphics g = Graphics.FromImage(stamp))
				using (Pen pen = new Pen(Color.FromArgb(40, 60, 160), 3))
				using (MemoryStream png = new MemoryStream())
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.Clear(Color.Transparent);
					g.DrawEllipse(pen, 4, 4, 111, 111);
					g.DrawEllipse(pen, 22, 22, 75, 75);
					stamp.Save(png, ImageFormat.Png);
					return png.ToArray();
				}
			}
		}

		private static Bitmap DrawFolder(bool open)
		{
			Bitmap image = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(image))
			using (SolidBrush body = new SolidBrush(Color.FromArgb(240, 200, 80)))
			using (Pen edge = new Pen(Color.FromArgb(160, 120, 30)))
			{
				g.Clear(Color.Transparent);
				g.FillRectangle(body, 1, 3, 6, 2);
				g.FillRectangle(body, 1, 5, 14, 9);
				g.DrawRectangle(edge, 1, 5, 14, 9);
				if (open)
					g.DrawLine(edge, 3, 8, 15, 8);
			}
			return image;
		}
	}
}
