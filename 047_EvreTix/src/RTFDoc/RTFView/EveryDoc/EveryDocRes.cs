using System.Drawing;

namespace EvreTix.RTFDoc.RTFView.EveryDoc
{
	/// <summary>
	/// The pictures of the views of any-format documents: the icon of each kind of attached file and the download
	/// button (grey while there is nothing to download). The first commit holds none of them: each is drawn as the
	/// assembly's other pictures are.
	/// </summary>
	internal static class EveryDocRes
	{
		internal static Bitmap EvDocDoc
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocDoc"); }
		}

		internal static Bitmap EvDocDocx
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocDocx"); }
		}

		internal static Bitmap EvDocDownload
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocDownload"); }
		}

		internal static Bitmap EvDocDownloadGray
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocDownloadGray"); }
		}

		internal static Bitmap EvDocJpeg
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocJpeg"); }
		}

		internal static Bitmap EvDocJpg
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocJpg"); }
		}

		internal static Bitmap EvDocPdf
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocPdf"); }
		}

		internal static Bitmap EvDocPng
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocPng"); }
		}

		internal static Bitmap EvDocRtf
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocRtf"); }
		}

		internal static Bitmap EvDocTxt
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocTxt"); }
		}

		internal static Bitmap EvDocUnk
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocUnk"); }
		}

		internal static Bitmap EvDocXls
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocXls"); }
		}

		internal static Bitmap EvDocXlsx
		{
			get { return EvreTix.Properties.Resources.Draw("EvDocXlsx"); }
		}
	}
}
