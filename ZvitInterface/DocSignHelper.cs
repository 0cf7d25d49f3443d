using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using ZvitData;
using ZvitInterface.UniCrypt;

namespace ZvitInterface
{
	[Serializable]
	public class DocSignHelper
	{
		// The names of the signers' kinds. The first commit holds no texts for them; each is the plain wording of
		// its name.
		public static string DirString
		{
			get { return "Керівник"; }
		}

		public static string BuhString
		{
			get { return "Бухгалтер"; }
		}

		public static string StampCertType
		{
			get { return "Печатка"; }
		}

		public static string EmployeeString
		{
			get { return "Співробітник"; }
		}

		public static string RegistratorString
		{
			get { return "Реєстратор"; }
		}

		public static string SignAnybodyNotStampString
		{
			get { return "Будь-хто, крім печатки"; }
		}

		public static string PhysString
		{
			get { return "Фізична особа"; }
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

		/// <summary>
		/// The picture (PNG) of a firm's stamp that has no image of its own: the firm's name and its EDRPOU code on two
		/// lines, drawn as a signature's label is.
		/// </summary>
		public static byte[] GetStampImageData(string name, string edrpou)
		{
			return GetImgFileBuffer((name ?? String.Empty) + Environment.NewLine + (edrpou ?? String.Empty), DocSignState.Stamp, 96);
		}

		/// <summary>
		/// A certificate's description for the journal and the messages: its serial number and its term.
		/// Empty when the row or its serial is missing.
		/// </summary>
		public static string GetCertDescr(CertDS.CERTIFRow certRow)
		{
			if (certRow == null || certRow.RowState == DataRowState.Deleted || certRow.RowState == DataRowState.Detached
				|| certRow.IsNull("SERIAL"))
				return String.Empty;
			string descr = certRow["SERIAL"].ToString();
			if (!certRow.IsNull("DTFROM") && !certRow.IsNull("DTEND"))
				descr += String.Format(" ({0:dd.MM.yyyy} - {1:dd.MM.yyyy})", certRow["DTFROM"], certRow["DTEND"]);
			return descr;
		}

		/// <summary>
		/// The name of the set of signatures that signs the subsystem's documents. The set of the tax invoices (dn)
		/// and of the primary documents (unddoc) carry the names the signing settings give them; any other set is
		/// named by its subsystem.
		/// </summary>
		public static string GetSignCmplName(ZFormPartSubSys subSys)
		{
			switch (subSys)
			{
				case ZFormPartSubSys.dn:
					return "Податкові накладні, Додаток 2 та Первинні документи";
				case ZFormPartSubSys.unddoc:
					return "Первинні документи";
				default:
					return subSys.ToString();
			}
		}

		/// <summary>
		/// Writes a signature made on a document to its signing row: the number of signatures made (signNum) and the
		/// signer's kind. With saveDocSign the row goes to the server (IReps.SaveDocSignRow); with saveDocStatus the
		/// document's status becomes Signed; with addJournalOper the signature is entered in the document's journal
		/// under the user's login and the signer's name is stored as the document's signer. Returns the document's
		/// status after the signature. The network version saves through the same server object.
		/// </summary>
		public static DocSendStt SaveDocSignRow(RepDS.DOCSIGNRow docSignRow, DoneSignInfo doneSignInfo, int signNum, string userLogin,
			bool isNetRealization, bool saveDocSign = true, bool saveDocStatus = true, bool addJournalOper = false)
		{
			IReps reps = ObjHelper.GetReps;
			docSignRow.SIGNNUM = signNum;
			if (doneSignInfo != null)
				docSignRow.SIGNTYPE = (int)doneSignInfo.SignState;
			DocSendStt sendStt = DocSendStt.Signed;
			if (saveDocSign)
				reps.SaveDocSignRow(docSignRow.Table as RepDS.DOCSIGNDataTable);
			if (docSignRow.IsCARDCODENull())
				return sendStt;
			if (saveDocStatus)
				reps.SaveDocSTT(docSignRow.CARDCODE, (int)sendStt);
			if (addJournalOper)
			{
				reps.AddCardJournalOper(docSignRow.CARDCODE, docSignRow.IsFILENAMENull() ? null : docSignRow.FILENAME, OperFileType.none,
					sendStt, null, null, 0, 0, doneSignInfo?.CertSk?.CertEDRPOU, null, userLogin);
				string signerName = doneSignInfo?.SignerName ?? doneSignInfo?.CertSk?.SignerName;
				if (!String.IsNullOrEmpty(signerName))
					reps.SaveDocSigner(docSignRow.CARDCODE, signerName);
			}
			return sendStt;
		}

		/// <summary>
		/// Stores the pictures of the signatures made on an outgoing document of the firm: the server draws them from the
		/// signers' certificates (IReps.SaveDocSignImages, route 2, outgoing).
		/// </summary>
		public static void SaveSignImages(long cardCode, long orgCode, List<DoneSignInfo> doneSignInfoList)
		{
			List<UAExtCertInfo> signCertList = new List<UAExtCertInfo>();
			if (doneSignInfoList != null)
			{
				foreach (DoneSignInfo doneSignInfo in doneSignInfoList)
				{
					UAExtCertInfo certInfo = default(UAExtCertInfo);
					if (doneSignInfo?.CertSk?.Cert != null && UniCryptWrapper.UCL_Cert_GetExtStructB(doneSignInfo.CertSk.Cert, ref certInfo) == 0)
						signCertList.Add(certInfo);
				}
			}
			ObjHelper.GetReps.SaveDocSignImages(orgCode, cardCode, null, signCertList, false, 2);
		}

		/// <summary>The signer of a stage named by its role, as the props tab lists the signatures still missing.</summary>
		public static string SignerName(DocSignState state)
		{
			switch (state)
			{
				case DocSignState.Director: return "директор";
				case DocSignState.Buh:
				case DocSignState.Accountant: return "бухгалтер";
				case DocSignState.Stamp: return "печатка";
				case DocSignState.Employee: return "співробітник";
				case DocSignState.Reader:
				case DocSignState.Other:
				case DocSignState.ControllerIncToSign: return "відповідальна особа";
				default: return state.ToString();
			}
		}

		/// <summary>
		/// Whether the document's signing row holds every signature that the organisation's signing settings for the
		/// subsystem ask for: its count of signatures (SIGNNUM) reaches the settings' stages; never with no row.
		/// </summary>
		public static bool IsAllSignMake(long idOrg, RepDS.DOCSIGNRow signRow, ZFormPartSubSys subSys)
		{
			if (signRow == null || signRow.IsSIGNNUMNull())
				return false;
			SignInfo[] stages = ObjHelper.SignSettings.GetSignInfoList(idOrg, subSys);
			return signRow.SIGNNUM >= (stages == null ? 0 : stages.Length);
		}
	}
}
