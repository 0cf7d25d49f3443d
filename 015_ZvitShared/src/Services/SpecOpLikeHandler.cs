using System.Text;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using ZvitShared.EDI;
using ZvitShared.Helpers;

namespace ZvitShared.Services
{
	/// <summary>
	/// The handling of the exchange through the special operator's platform for the firm of the context it is made with.
	/// </summary>
	public class SpecOpLikeHandler
	{
		public SpecOpLikeHandler(Ctx context)
		{
			Ctx = context;
		}

		public Ctx Ctx { get; private set; }

		/// <summary>
		/// The firm's id for the exchange operator: its EDRPOU (with "-" and the department where it has one) signed with
		/// the firm's key of mail receiving; null when the signature fails (the crypto library's stand-in refuses). The
		/// operator object changes nothing that a file shows (thin evidence).
		/// </summary>
		public static byte[] MakeSignedId(string edrpou, string dept, byte[] cert, byte[] sk, UADongleId token, string pwd, ISpecOp specOp)
		{
			byte[] id = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(dept) ? edrpou : edrpou + "-" + dept);
			byte[] signedId;
			return UniCryptWrapper.MakeSign(id, out signedId, sk, token, cert, pwd, PrgInteropMode.Default) == 0 ? signedId : null;
		}

		/// <summary>
		/// The block of a message for the exchange operator: the data under a mail header made of the operator's
		/// transport header (file, sender, receiver, the document's marks, the data's version, the answer's name),
		/// packed, signed and encrypted where the key and certificates are given (MailMsgBlock); 0, or -1 when the block
		/// could not be made.
		/// </summary>
		public static int MakeBlock(long userId, bool useOcspTsp, bool useCades, TTransHd hd, byte[] rcvCert, byte[] senderCert, byte[] sKeyBuffer,
			UADongleId token, byte[] data, string sKeyPwd, out byte[] block)
		{
			MailHeader header = new MailHeader();
			header.SetValue(MailHeader.HeaderKeys.FileName, hd.FILENAME);
			header.SetValue(MailHeader.HeaderKeys.SndrEDRPOU, hd.EDRPOU);
			header.SetValue(MailHeader.HeaderKeys.SndrDept, hd.DEPT);
			header.SetValue(MailHeader.HeaderKeys.TYPE, hd.TYPE.ToString());
			header.SetValue(MailHeader.HeaderKeys.RcvrEDRPOU, hd.RCV_EDRPOU);
			header.SetValue(MailHeader.HeaderKeys.RcvrDept, hd.RCV_DEPT);
			header.SetValue(MailHeader.HeaderKeys.TemplateName, hd.CharCode);
			header.SetValue(MailHeader.HeaderKeys.MELVILIADocId, hd.GUID);
			header.SetValue(MailHeader.HeaderKeys.DocName, hd.DocName);
			header.SetValue(MailHeader.HeaderKeys.DocDate, hd.DocDate);
			header.SetValue(MailHeader.HeaderKeys.HdrDocNum, hd.DocNum);
			if (hd.VER_DATA > 0)
				header.SdoDocVer = hd.VER_DATA;
			header.SetValue(MailHeader.HeaderKeys.RcvMsgId, hd.ANSWERID);
			block = MailMsgBlock.MakeBlock(userId, header, data, rcvCert, senderCert, sKeyBuffer, token, sKeyPwd, useOcspTsp, true, useCades);
			return block == null ? -1 : 0;
		}
	}
}
