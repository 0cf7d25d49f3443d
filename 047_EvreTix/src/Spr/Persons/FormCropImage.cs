using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using ZvitClientInterface;

namespace EvreTix.Spr.Persons
{
	/// <summary>
	/// The choice of a picture file (a person's signature) and of the part of it that is kept: the part drawn with the
	/// mouse, or the whole picture when none is drawn.
	/// </summary>
	public class FormCropImage : FormZBase
	{
		private readonly Bitmap image;
		private readonly PictureBox pbImage;
		private Point start;
		private Rectangle selection;

		private FormCropImage(Bitmap image)
		{
			this.image = image;
			pbImage = new PictureBox { Dock = DockStyle.Fill, Image = image, SizeMode = PictureBoxSizeMode.Zoom };
			pbImage.MouseDown += (s, e) => { start = e.Location; selection = Rectangle.Empty; pbImage.Invalidate(); };
			pbImage.MouseMove += (s, e) =>
			{
				if (e.Button != MouseButtons.Left) return;
				selection = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
				pbImage.Invalidate();
			};
			pbImage.Paint += (s, e) => { if (!selection.IsEmpty) e.Graphics.DrawRectangle(Pens.Red, selection); };
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
			pnlButtons.Controls.Add(btnOK);
			pnlButtons.Controls.Add(btnCancel);
			Controls.Add(pbImage);
			Controls.Add(pnlButtons);
			Text = "Виберіть частину зображення";
			ClientSize = new Size(480, 360);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>The drawn part in the picture's own pixels (the picture box shows it zoomed and centred).</summary>
		private Rectangle SelectionInImage()
		{
			float scale = Math.Min((float)pbImage.ClientSize.Width / image.Width, (float)pbImage.ClientSize.Height / image.Height);
			float offsetX = (pbImage.ClientSize.Width - image.Width * scale) / 2;
			float offsetY = (pbImage.ClientSize.Height - image.Height * scale) / 2;
			Rectangle rect = Rectangle.FromLTRB(
				(int)((selection.Left - offsetX) / scale), (int)((selection.Top - offsetY) / scale),
				(int)((selection.Right - offsetX) / scale), (int)((selection.Bottom - offsetY) / scale));
			rect.Intersect(new Rectangle(0, 0, image.Width, image.Height));
			return rect;
		}

		/// <summary>The chosen picture's bytes (PNG when a part was drawn), or null when nothing is chosen.</summary>
		public static byte[] ChooseFileForEdit()
		{
			using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Зображення (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
			{
				if (dlg.ShowDialog() != DialogResult.OK)
					return null;
				byte[] data = File.ReadAllBytes(dlg.FileName);
				using (Bitmap bmp = new Bitmap(new MemoryStream(data)))
				using (FormCropImage frm = new FormCropImage(bmp))
				{
					if (frm.ShowDialog() != DialogResult.OK)
						return null;
					if (frm.selection.Width < 2 || frm.selection.Height < 2)
						return data;
					Rectangle part = frm.SelectionInImage();
					if (part.Width < 1 || part.Height < 1)
						return data;
					using (Bitmap cropped = bmp.Clone(part, bmp.PixelFormat))
					using (MemoryStream ms = new MemoryStream())
					{
						cropped.Save(ms, ImageFormat.Png);
						return ms.ToArray();
					}
				}
			}
		}
	}
}
