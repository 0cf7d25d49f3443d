using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;

namespace ZvitInterface
{
	[Serializable]
	public class DocSignHelper
	{
		// The names of the signers' kinds. The first commit holds no texts for them; each is the plain wording of
		// its name.
		public static string DirString
		{
			get { return "Dir"; }
		}

		public static string BuhString
		{
			get { return "Buh"; }
		}

		public static string StampCertType
		{
			get { return "Stamp cert type"; }
		}

		public static string EmployeeString
		{
			get { return "Employee"; }
		}

		public static string RegistratorString
		{
			get { return "Registrator"; }
		}

		public static string SignAnybodyNotStampString
		{
			get { return "Sign anybody not stamp"; }
		}

		public static string PhysString
		{
			get { return "Phys"; }
		}
	
		/// <summary>The width of a signature's label, in pixels at 96 dpi.</summary>
		private const int SignImageWidth = 95;

		/// <summary>
		/// The picture (PNG) of a signature that has no image of its own: its text in dark blue italics, wrapped to the
		/// label's width at the given resolution, on a light background or, with transparentBackground, on none.
		/// The signer's kind is the one the label stands for; each kind is drawn alike.
		/// </summary>
		public static byte[] GetImgFileBuffer(string textToDraw, DocSignState signState, int dpi, bool transparentBackground = false)
		{
			if (String.IsNullOrEmpty(textToDraw))
				return null;
			int width = SignImageWidth * dpi / 96;
			using (Font font = new Font("Arial", 8, FontStyle.Italic))
			{
				SizeF size;
				using (Bitmap measure = new Bitmap(1, 1, PixelFormat.Format32bppArgb))
				{
					measure.SetResolution(dpi, dpi);
					using (Graphics graphics = Graphics.FromImage(measure))
					{
						graphics.PageUnit = GraphicsUnit.Pixel;
						size = graphics.MeasureString(textToDraw, font, width);
					}
				}
				using (Bitmap map = new Bitmap(width, (int)Math.Ceiling(size.Height), PixelFormat.Format32bppArgb))
				{
					map.SetResolution(dpi, dpi);
					using (Graphics graphics = Graphics.FromImage(map))
					{
						graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
						graphics.PageUnit = GraphicsUnit.Pixel;
						graphics.Clear(transparentBackground ? Color.Transparent : Color.FromArgb(240, 245, 245));
						graphics.DrawString(textToDraw, font, Brushes.DarkBlue, new RectangleF(0, 0, width, map.Height));
					}
					using (MemoryStream stream = new MemoryStream())
					{
						map.Save(stream, ImageFormat.Png);
						return stream.ToArray();
					}
				}
			}
		}

		/// <summary>
		/// The sign queue of the firm for the subsystem's documents: its signing stages in order, as the firm's
		/// sign settings on the server give them (the list the editor reads through ISignSettings.GetSignInfoList).
		/// </summary>
		public static SignInfo[] CreateSignQueueList(long firmCode, ZFormPartSubSys subSystemType = default)
		{
			return MELVILIA.Config.MELVILIAEnvironment.GetObject<ISignSettings>().GetSignInfoList(firmCode, subSystemType);
		}
	}
}
