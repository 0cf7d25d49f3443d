using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using QRCoder;
using ZvitInterface;
using ZvitInterface.MessageParsingData;
using ZvitShared.MessageParsing;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// The signers of a document as QR codes printed on it in place of their descriptions: one code for each
    /// signer, holding the document's card, the firm, and the signer's name, position, codes and certificate.
    /// </summary>
    public static class SignersInfoQR
    {
        private const int PixelsPerModule = 3;

        public static void FillSignersInfo_QR(OpInfo opInfo, long cardCode, ZDocumentImplData docData, CtxBase ctx, ref List<Image> qrImageList)
        {
            List<Image> images;
            FillSignersInfo_QR(opInfo, cardCode, docData, ctx.FirmCode, out images);
            qrImageList = images;
        }

        /// <summary>The QR images of the signers of a signed block (the card's journal data, parsed as its operation block).</summary>
        public static void FillSignersInfo_QR(byte[] signData, long cardCode, ZDocumentImplData docData, long firmCode, out List<Image> qrImageList)
        {
            OpInfo opInfo;
            DocOpParser.ParseOpBlock(signData, false, out opInfo, true, true);
            FillSignersInfo_QR(opInfo, cardCode, docData, firmCode, out qrImageList);
        }

        /// <summary>One image for each signer of opInfo; an empty list where it has none.</summary>
        public static void FillSignersInfo_QR(OpInfo opInfo, long cardCode, ZDocumentImplData docData, long firmCode, out List<Image> qrImageList)
        {
            qrImageList = new List<Image>();
            if (opInfo == null || opInfo.Signers == null)
                return;
            using (QRCodeGenerator generator = new QRCodeGenerator())
            {
                foreach (OpSigner signer in opInfo.Signers)
                {
                    StringBuilder text = new StringBuilder();
                    text.AppendLine("CARD=" + cardCode);
                    text.AppendLine("FIRM=" + firmCode);
                    text.AppendLine("NAME=" + signer.Name);
                    text.AppendLine("TITLE=" + signer.Title);
                    text.AppendLine("EDRPOU=" + signer.EDRPOU);
                    text.AppendLine("DRFO=" + signer.DRFO);
                    text.AppendLine("SN=" + (signer.SN ?? signer.Serial));
                    text.Append("ISSUER=" + signer.Issuer);
                    using (QRCodeData data = generator.CreateQrCode(text.ToString(), QRCodeGenerator.ECCLevel.M, true))
                    using (QRCode code = new QRCode(data))
                        qrImageList.Add(code.GetGraphic(PixelsPerModule));
                }
            }
        }
    }
}
