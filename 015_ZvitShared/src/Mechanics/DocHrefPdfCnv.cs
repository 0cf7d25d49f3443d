/*
 * Renders an RTF report template to a PDF or to page bitmaps, with signature images drawn in for
 * the document's signers, and declares serializable classes that carry a document, its appendixes
 * and its route records. Both exports first call AddDefaultImages, which matches each signer's
 * certificate to an image entry by DRFO or EDRPOU, adds missing entries, fills empty image data,
 * and sets route-table sides. CreateFormatter then orders the images by signer position, drops
 * duplicates, marks each as the firm's own or a contractor's, and builds the formatter the
 * renderer reads. Only the PDF export takes the shared static lock around rendering.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.DocEngine;
using ZvitInterface.RTFDoc;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using System.Drawing;
using System.Drawing.Text;
using ZvitInterface.Properties;
using System.Linq;
using System.IO;
using System.Drawing.Imaging;

namespace ZvitShared.Mechanics
{
	[Serializable]
	public class DocHrefDoc
	{
		public string TmplId { get; set; }//Id шаблононого документа
		public string TmplOwnerEdrpou { get; set; }//ЄДРПОУ контрольного органа документа
		public string TmplName { get; set; }// Наименование шаблононого документа
		public string Charcode { get; set; }// Новый код документа
		public long FormCode { get; set; } // Код документа, по которому будет искаться соответствие в функциональной таблице
		public string Edrpou { get; set; }
		public string Dept { get; set; }
		public string Name { get; set; }
		public string PEdrpou { get; set; }
		public string PDept { get; set; }
		public string PName { get; set; }
		public string DocName { get; set; }
		public string DocNum { get; set; }
		public DateTime? DocDate { get; set; }
		public decimal? DocSum { get; set; }
		public string DocId { get; set; }
		public string OutId { get; set; }

		public string GrpId { get; set; }
		public bool CanAcceptDoc { get; set; }

		// Внутренняя переменная модуля, надо ли документ перепроверять (AULoadDocumentModel)
		public bool NeedAutoEdition { get; set; }

		//подпись документа
		public string DocSignFileName { get; set; }
		public byte[] DocSignData { get; set; }

		//квитки
		public byte[] DocKvt { get; set; }
		public string DocKvtText { get; set; }
		public DocSendStt? DocKvtStatus { get; set; }

		/// <summary>
		/// True only when DocRouteTable is non-null and holds at least one record.
		/// </summary>
		public bool IsMultiside => DocRouteTable?.Any() ?? false;

		public IEnumerable<DocHrefDocAppendix> Appendixes { get; set; }
		public IList<SignImageInfo> Images { get; set; }

		public IList<DocHrefRouteRecord> DocRouteTable { get; set; }
	}

	[Serializable]
	public class DocHrefDocAppendix
	{
		public string FileName { get; set; }
		public bool IsDocVisual { get; set; }
		public bool IsCades { get; set; }
		public byte[] Value { get; set; }
	}

	[Serializable]
	public class DocHrefRouteRecord
	{
		public string Edrpou { get; set; }
		public string Dept { get; set; }
		public string Name { get; set; }
		public string Inn { get; set; }
		public int Position { get; set; }
	}
}

namespace ZvitShared.Mechanics
{
	public class DocHrefSignIfo
	{
		public string Title { get; set; }
		public UAExtCertInfo? CertInfo { get; set; }
		public byte[] Cert { get; set; }
		/// <summary>
		/// GetSignersText prints the timestamp only when this is 0 and TSPTime is not
		/// DateTime.MinValue.
		/// </summary>
		public int TSPStatus { get; set; }
		public DateTime TSPTime { get; set; }
		public int OCSPStatus { get; set; }
		public DateTime OCSPRevokeTime { get; set; }

		public DocHrefSignIfo()
		{
			TSPStatus = 1;//STATUS.NotSigned
			OCSPStatus = 2;//STATUS.Valid
		}
	}

	public class DocHrefPdfCnv
	{
		/// <summary>
		/// Equality compares SignState, Drfo (ordinal) and Side, and the hash combines the same
		/// three fields. CreateFormatter uses it to drop duplicate images.
		/// </summary>
		private class SignImageInfoEqualityComparer : IEqualityComparer<SignImageInfo>
		{
			public bool Equals(SignImageInfo x, SignImageInfo y)
			{
				return x.SignState == y.SignState && string.Compare(x.Drfo, y.Drfo, StringComparison.Ordinal) == 0 && x.Side == y.Side;
			}

			public int GetHashCode(SignImageInfo obj)
			{
				return (int)obj.SignState ^ obj.Drfo.GetHashCode() ^ obj.Side.GetHashCode();
			}
		}

		/// <summary>
		/// Static, so every instance shares it. Only ExportToPdf takes it, which lets one PDF
		/// render run at a time.
		/// </summary>
		private static object _lock = new object();

		/// <summary>
		/// Label width in pixels. The text wraps to this width, and the bitmap height grows to fit
		/// it.
		/// </summary>
		private const int DEF_SIGNIMG_WIDTH = 95;

		/// <summary>
		/// Returns null for null or empty text. Otherwise it measures first on a throwaway 1x1
		/// bitmap to get the wrapped height, then draws on a bitmap of exactly that size. The
		/// caller owns and disposes the result.
		/// </summary>
		private Bitmap GetImg(string textToDraw, int reportDPI)
		{
			if (String.IsNullOrEmpty(textToDraw))
				return null;
			//создаем Bitmap для подсчета линий
			Bitmap mapTemp = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
			Bitmap map;
			Font font = new Font("Arial", 8, FontStyle.Italic);
			//создаем графику из битмэпа
			using (Graphics oGraphics = Graphics.FromImage(mapTemp))
			{
				oGraphics.TextRenderingHint
					= TextRenderingHint.SystemDefault;
				oGraphics.PageUnit = GraphicsUnit.Pixel;
				// Passing a width makes MeasureString wrap. A name that wraps to two lines gives
				// about two line heights, and Math.Ceiling rounds that up to whole pixels.
				SizeF sizeF = oGraphics.MeasureString(
					textToDraw, font, (int)DEF_SIGNIMG_WIDTH);
				//Высота маленьк. квадрата = высота текста
				map = new Bitmap((int)DEF_SIGNIMG_WIDTH, (int)(Math.Ceiling(sizeF.Height)), PixelFormat.Format32bppArgb);
			}
			mapTemp.Dispose();

			using (Graphics graph = Graphics.FromImage(map))
			{
				graph.TextRenderingHint = TextRenderingHint.SystemDefault;
				graph.PageUnit = GraphicsUnit.Pixel;
				// The light fill makes the label show as a visible box on the page.
				graph.Clear(Color.FromArgb(240, 245, 245));
				graph.DrawString(
					textToDraw, font, Brushes.DarkBlue,
					new RectangleF(0, 0, DEF_SIGNIMG_WIDTH, map.Height));

			}
			font.Dispose();
			return map;
		}

		/// <summary>
		/// Encodes the label as BMP bytes. For empty text it returns null, and the using block
		/// tolerates the null bitmap.
		/// </summary>
		private byte[] GetImgFileBuffer(string textToDraw, int reportDPI)
		{
			using (Bitmap map = GetImg(textToDraw, reportDPI))
			{
				if (map == null)
					return null;

				using (MemoryStream mem = new MemoryStream())
				{
					map.Save(mem, System.Drawing.Imaging.ImageFormat.Bmp);
					return mem.ToArray();
				}
			}
		}

		/// <summary>
		/// Mutates the SignImageInfo objects in place, so it must run before CreateFormatter reads
		/// their Data and Side.
		/// </summary>
		private void AddDefaultImages(List<DocHrefSignIfo> signers, List<SignImageInfo> signImages, IList<DocHrefRouteRecord> docRouteTable = null)
		{
			if (signers == null)
				return;

			if (signImages == null)
				signImages = new List<SignImageInfo>();

			// Any exception is logged and swallowed, so the export still proceeds with whatever
			// images were prepared before the failure.
			try
			{
				foreach (var signer in signers)
				{
					SignImageInfo signImage = null;
					if (signer.CertInfo != null)
					{
						foreach (var si in signImages)
						{
							// A match is DRFO equal to Drfo, or an empty DRFO with EDRPOU equal to
							// Drfo, or DRFO equal to EDRPOU with Drfo equal to either. The loop
							// keeps the last match, but stops early at a match with empty data so
							// that entry gets filled below.
							if (si.Drfo == signer.CertInfo.Value.DRFO ||
								string.IsNullOrEmpty(signer.CertInfo.Value.DRFO) && si.Drfo == signer.CertInfo.Value.EDRPOU ||
								signer.CertInfo.Value.DRFO == signer.CertInfo.Value.EDRPOU && si.Drfo == signer.CertInfo.Value.EDRPOU)
							{
								signImage = si;
								if (signImage.Data == null || signImage.Data.Length == 0)
									break;
							}
						}
						// Nothing happens when a matched image already has data.
						if (signImage == null || signImage.Data == null || signImage.Data.Length == 0)
						{
							if (signImage == null)
							{
								// The new entry is keyed by DRFO, or by EDRPOU when DRFO is empty,
								// and its SignState comes from the certificate Type.
								signImage = new SignImageInfo()
								{
									SignState = (DocSignState)signer.CertInfo.Value.Type,
									Drfo = string.IsNullOrEmpty(signer.CertInfo.Value.DRFO)
										? signer.CertInfo.Value.EDRPOU : signer.CertInfo.Value.DRFO,
									Name = signer.CertInfo.Value.Surname + " " + signer.CertInfo.Value.GivenName,
									PosName = signer.CertInfo.Value.Title
								};
								signImages.Add(signImage);
							}
							if (signImage.Data == null || signImage.Data.Length == 0)
							{
								// Stamps get the bundled PNG. Other signers get a drawn label of
								// "ЕП " plus their name, rendered at 96.
								if (signImage.SignState == DocSignState.SignState_Stamp)
									signImage.Data = Resources.Stamp_png;
								else
									signImage.Data = GetImgFileBuffer("ЕП " + signImage.Name, 96);
							}
						}
					}
				}
				// Only images whose Side is negative and whose Drfo equals the signer's DRFO are
				// placed. The loop has no break, so the last matching route index wins: for route
				// EDRPOUs [A, B, A] and signer EDRPOU A, Side becomes 2. This runs only when a
				// route table is passed, which is the PDF path.
				foreach (var signer in signers)
				{
					foreach (var signImage in signImages)
					{
						if (signImage.Side < 0 && docRouteTable != null && signImage.Drfo == signer.CertInfo?.DRFO)
						{
							for (int index = 0; index < docRouteTable.Count; index++)
							{
								if (docRouteTable[index].Edrpou == signer.CertInfo?.EDRPOU)
								{
									signImage.Side = index;
								}
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				Logger.LogException(exc);
			}
		}

		private FormattedValuesProviderBase CreateFormatter(string charCode, RTFDocument rtfDoc, DocSendStt statusImage,
			string firmEdrpou, List<DocHrefSignIfo> signers, List<SignImageInfo> signImages,
			bool fillSignersInfo)
		{
			FormattedValuesProviderBase formatter = new DocHrefFormattedValuesProvider(true, charCode, rtfDoc, statusImage);

			// Images print only when the list is non-empty, and status stamps only when a status
			// other than None is given.
			formatter.PrintSignImages = signImages != null && signImages.Count != 0;
			formatter.PrintStatusStamps = statusImage != DocSendStt.None;

			List<ReportSignerItem> signerImages = new List<ReportSignerItem>();
			if (signImages != null && firmEdrpou != null && signers != null)
			{
				//сортируем подписанты по порядку согласования
				signImages.Sort((SignImageInfo pre, SignImageInfo next) =>
				{
					var first = signers.Where(s => s.CertInfo != null &&
						(s.CertInfo.Value.EDRPOU == pre.Drfo ||
						s.CertInfo.Value.DRFO == pre.Drfo)).FirstOrDefault();
					var last = signers.Where(s => s.CertInfo != null &&
						(s.CertInfo.Value.EDRPOU == next.Drfo ||
						s.CertInfo.Value.DRFO == next.Drfo)).FirstOrDefault();
					var firstIdx = first == null ? int.MaxValue : signers.IndexOf(first);
					var lastIdx = last == null ? int.MaxValue : signers.IndexOf(last);
					return firstIdx.CompareTo(lastIdx);
				});
				// Distinct keeps the first image of each SignState/Drfo/Side trio in the sorted
				// order.
				foreach (var si in signImages.Distinct(new SignImageInfoEqualityComparer()))
				{
					RTFDocRoute zrr = default;
					foreach (var signer in signers)
					{
						// The first matching signer decides the route: Institution when its EDRPOU
						// or DRFO equals firmEdrpou, otherwise Contractor.
						if (signer.CertInfo != null &&
							(si.Drfo == signer.CertInfo.Value.EDRPOU || si.Drfo == signer.CertInfo.Value.DRFO))
						{
							if (signer.CertInfo.Value.EDRPOU == firmEdrpou || signer.CertInfo.Value.DRFO == firmEdrpou)
							{
								zrr = RTFDocRoute.Institution;
								break;
							}
							zrr = RTFDocRoute.Contractor;
							break;
						}
					}
					// When no signer matched, zrr stays default and the image is skipped.
					// IsOutgoing marks images from the firm itself.
					if (zrr != default)
						signerImages.Add(new ReportSignerItem()
						{
							ImageData = si.Data,
							IsStamp = si.SignState == DocSignState.SignState_Stamp,
							SignerName = si.Name,
							PosName = si.PosName,
							IsOutgoing = zrr == RTFDocRoute.Institution,
							Side = si.Side
						});
				}
			}
			formatter.SignerImages = signerImages;
			// With the flag off, the description is an empty string, whether or not signers exist.
			formatter.SignsDescription = fillSignersInfo ? FillSignersInfo(signers) : string.Empty;
			// Called last, after SignerImages and SignsDescription are assigned.
			formatter.FillTempStorage();
			return formatter;
		}

		private string FillSignersInfo(List<DocHrefSignIfo> signers)
		{
			if (signers == null)
				return string.Empty;
			return GetSignersText(signers);
		}

		/// <summary>
		/// The header has no line break, so the first entry follows it directly. Each signer with a
		/// certificate adds one line: the id (DRFO, or EDRPOU when DRFO is empty), name, title,
		/// issuer, serial and optional time. Signers without a certificate are skipped.
		/// </summary>
		private string GetSignersText(List<DocHrefSignIfo> signers)
		{
			StringBuilder text = new StringBuilder("Підписи документа:");
			foreach (var signer in signers)
			{
				if (signer.CertInfo != null)
				{
					text.AppendFormat("{0}; {1}; {2}; {3}; SN: {4};{5}",
						string.IsNullOrEmpty(signer.CertInfo.Value.DRFO) ? signer.CertInfo.Value.EDRPOU : signer.CertInfo.Value.DRFO,
						signer.CertInfo.Value.Name,
						signer.CertInfo.Value.Title,
						signer.CertInfo.Value.issuer,
						signer.CertInfo.Value.serialNumber,
						(signer.TSPStatus == 0 && signer.TSPTime != DateTime.MinValue) ? (" Time " + signer.TSPTime.ToString()) : "");
					text.AppendLine();
				}
			}
			return text.ToString();
		}

		/// <summary>
		/// Images are prepared before the formatter is built, because the formatter copies their
		/// Data and Side.
		/// </summary>
		public byte[] ExportToPdf(string charCode, RTFDocument rtfDoc, DocSendStt statusImage, string firmEdrpou,
			List<DocHrefSignIfo> signers, List<SignImageInfo> signImages, bool fillSignersInfo,
			IList<DocHrefRouteRecord> docRouteTable = null)
		{
			AddDefaultImages(signers, signImages, docRouteTable);
			var formatter = CreateFormatter(charCode, rtfDoc, statusImage,firmEdrpou, signers, signImages, fillSignersInfo);
			// The lock covers only the renderer's lifetime. Image preparation and formatter
			// creation run outside it.
			lock (_lock)
			{
				using (Renderer renderer = new Renderer())
				{
					renderer.GoalIsPDF = true;
					renderer.ForPrint = true;
					renderer.ReadOnly = true;

					// The template text comes from rtfDoc.RTFReport.RTFShema, and the reader is
					// closed once the template is loaded.
					using (var sr = new System.IO.StringReader(rtfDoc.RTFReport.RTFShema))
					{
						renderer.LoadTemplate(formatter, sr, -1);
					}
					// Render and then Draw must both run before PDFFile is read.
					renderer.Render();
					renderer.Draw();
					return renderer.PDFFile;
				}
			}
		}

		/// <summary>
		/// No route table is passed here, so image Sides stay as given, and rendering runs without
		/// the lock.
		/// </summary>
		public Bitmap[] ExportToImage(string charCode, RTFDocument rtfDoc, DocSendStt statusImage, string firmEdrpou,
			List<DocHrefSignIfo> signers, List<SignImageInfo> signImages, bool fillSignersInfo)
		{
			AddDefaultImages(signers, signImages);
			var formatter = CreateFormatter(charCode, rtfDoc, statusImage, firmEdrpou, signers, signImages, fillSignersInfo);
			using (Renderer renderer = new Renderer())
			{
				renderer.GoalIsPDF = false;
				renderer.ForPrint = true;
				renderer.ReadOnly = true;
				// Keeps the rendered bitmaps alive after the renderer is disposed, and the caller
				// then owns them.
				renderer.DisposeBitmaps = false;
				using (var sr = new System.IO.StringReader(rtfDoc.RTFReport.RTFShema))
				{
					renderer.LoadTemplate(formatter, sr, -1);
				}
				renderer.Render();
				renderer.Draw();
				return renderer.RenderedBitmaps;
			}
		}
	}
}
